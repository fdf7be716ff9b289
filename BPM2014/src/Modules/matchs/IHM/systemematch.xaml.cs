/*
 * Lets the user pick the match's next play (a Systeme) from a nested context menu, preview it as
 * an animation on canvas1, and then validate or cancel it as the next choice. The constructor
 * labels the buttons and builds the menu once from the match data. Clicking a system item saves
 * the owner's current speed in SauvegardeSystemeVitesse, pauses the match and loads the system
 * into a VisualiserSysteme. The test button starts a DispatcherTimer whose ticks move the
 * attacker, defender and ball pawns one frame at a time, sharing the frame counter EnCoursSysteme.
 * Validating writes the system id to ChoixFuturSysteme and resumes the match at the saved speed;
 * cancelling sets it to -1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using BPM2014_METIER.Systemes;
using System.Windows;
using BPM2014.Modules.systemes;
using BPM2014_METIER.Matchs.Joue;
using MemoireLangue;
using Transverse;
using Helper = Transverse.Helper;
using Transverse.Helper;





namespace BPM2014.Modules.matchs.IHM
{
    /// <summary>
    /// Logique d'interaction pour SystemeMatch.xaml
    /// </summary>
    public partial class SystemeMatch : UserControl
    {
        /// <summary>
        /// Match data used to count and list the systems for the menu, and the target of the chosen
        /// system id (ChoixFuturSysteme).
        /// </summary>
        BPM2014_METIER.Matchs.Joue.MatchJoue _M;
        /// <summary>
        /// Owning match control: its Vitesse pauses and sets the speed, SauvegardeSystemeVitesse
        /// carries the speed from selection to validation, and Timer1 tells whether the match clock
        /// runs.
        /// </summary>
        Match_UC _match;
        /// <summary>
        /// Preview timer. Charger_Systeme replaces it with a new instance that has the Tick
        /// handler, so this first instance has no handler and starting it before any system is
        /// loaded animates nothing.
        /// </summary>
        public System.Windows.Threading.DispatcherTimer timer1 = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Stays null until a system is loaded; the tick handler and button3_Click check for null
        /// before using it.
        /// </summary>
        VisualiserSysteme _visualisation;
        private int _IDS;
        /// <summary>
        /// Index of the preview frame being drawn; reset to 0 when a system is loaded and each time
        /// the test starts, and advanced by one per tick.
        /// </summary>
        int EnCoursSysteme;
        /// <summary>
        /// Localized position names; only the first five are used, as the attacker pawn labels in
        /// ChargerVisualisationSysteme.
        /// </summary>
        string[] postes = new string[] { Langue.GetStringFromResources("POSTE_1"), Langue.GetStringFromResources("POSTE_2"), Langue.GetStringFromResources("POSTE_3"), Langue.GetStringFromResources("POSTE_4"), Langue.GetStringFromResources("POSTE_5"), Langue.GetStringFromResources("POSTE_6"), Langue.GetStringFromResources("POSTE_7") };

        /// <summary>
        /// References are stored before RemplirContext runs, because the menu counts and lists come
        /// from _M. Any exception is logged, so the control can still appear with a partial menu.
        /// </summary>
        public SystemeMatch(BPM2014_METIER.Matchs.Joue.MatchJoue M,Match_UC match)
        {
            _M = M;
            _match = match;
            InitializeComponent();
            try
            {
                // button4 starts as the test button with no Tag; Convert.ToInt32 turns the null
                // Tag into 0, so its first click starts the preview.
                ressource_design.InitialiserBouton(button4, Langue.GetStringFromResources("NEWSYS_TESTER"));
                ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("NEWSYS_VALIDER"));
                ressource_design.InitialiserBouton(annuler, Langue.GetStringFromResources("NEWSYS_ANNULER"));
                ressource_design.InitialiserBouton(button1, Langue.GetStringFromResources("MATCH_PROCHAIN_SYSTEME"));
                RemplirContext();
               
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Attaches context1 to button1 and opens it placed below the button, at no extra offset.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            button1.ContextMenu = context1;
            ContextMenuService.SetPlacement(button1.ContextMenu, PlacementMode.Bottom);
            Point pt = button1.PointToScreen(new Point(0, 0));
            ContextMenuService.SetPlacementRectangle(button1.ContextMenu, new Rect(pt.X, pt.Y, 14, button1.ActualHeight - 1));
            ContextMenuService.SetHorizontalOffset(button1.ContextMenu, 0);
            ContextMenuService.SetVerticalOffset(button1.ContextMenu, 0);
            context1.IsOpen = true;
        }

        /// <summary>
        /// Click handler of every system item in the menu. The match is paused even when the item's
        /// Tag is null and no system is loaded.
        /// </summary>
        void SelectionSysteme(object sender, RoutedEventArgs e)
        {
            try
            {
                // The speed is read before ActiverPause so that button3_Click can restore the
                // speed the match had before this selection.
                _match.SauvegardeSystemeVitesse = _match.Vitesse.GetVitesseActuelle();
                _match.Vitesse.ActiverPause();
                
                MenuItem m = (MenuItem)sender;
                // The Tag is the Systeme stored on the item in RemplirContext.
                Systeme S = (Systeme)m.Tag;
                if (S != null)
                {
                    ChangerSysteme(S);
                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Builds a four-level menu: attack formation (j), defense type (i), ending (fin) with its
        /// system count, then player position (poste) with its count, and finally one item per
        /// system. That is 2 × 5 × 4 × 5 = 200 position items, each with its own query to _M. Each
        /// defense branch has its own try, so a failure drops only that branch and the rest of the
        /// menu is kept. The menu is built only once, in the constructor, so the counts are those
        /// at that moment.
        /// </summary>
        private void RemplirContext()
        {
            // Clearing first lets the menu be rebuilt without duplicating its entries.
            context1.Items.Clear();
            context1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
            try
            {

                // j is the formation index passed to the queries and used as the suffix of the
                // FORMATION_ATTAQUE_ key, the same key that Charger_Systeme builds from
                // FormationDepart.
                for (int j = 0; j <= 1; j++)
                {
                    MenuItem mj1;
                    mj1 = new MenuItem();
                    mj1.Header = Langue.GetStringFromResources("FORMATION_ATTAQUE_" + j);
                    mj1.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    // i is the defense code; the headers match the TypeDeDefense labels shown in
                    // Charger_Systeme for codes 0 to 4.
                    for (int i = 0; i <= 4; i++)
                    {
                        try
                        {
                            MenuItem mi;
                            mi = new MenuItem();
                            mi.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");

                            switch (i)
                            {
                                case 0:
                                    mi.Header = Langue.GetStringFromResources("NEWSYS_INDIV_DEMI");
                                    break;
                                case 1:
                                    mi.Header = Langue.GetStringFromResources("NEWSYS_INDIV_TOUT");
                                    break;
                                case 2:
                                    mi.Header = Langue.GetStringFromResources("NEWSYS_ZONE_23");
                                    break;
                                case 3:
                                    mi.Header = Langue.GetStringFromResources("NEWSYS_ZONE_32");
                                    break;
                                case 4:
                                    mi.Header = Langue.GetStringFromResources("NEWSYS_ZONE_131");
                                    break;

                                case 5:
                                    mi.Header = Langue.GetStringFromResources("ZONE_PRESS");
                                    break;
                            }
                            for (int fin = 0; fin <= 3; fin++)
                            {
                                MenuItem mifin;
                                mifin = new MenuItem();
                                mifin.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");

                                switch (fin)
                                {
                                    case 0:
                                        mifin.Header = Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS");
                                        break;
                                    case 1:
                                        mifin.Header = Langue.GetStringFromResources("LISTE_AFFICHAGE_2PTS");
                                        break;
                                    case 2:
                                        mifin.Header = Langue.GetStringFromResources("LISTE_AFFICHAGE_PEN");
                                        break;
                                    case 3:
                                        mifin.Header = Langue.GetStringFromResources("LISTE_AFFICHAGE_TINT");
                                        break;
                                }
                                // The bracketed count for this ending, e.g. "[3]", is queried with
                                // the arguments (fin, j, i).
                                int nb = _M.CompterLeNbDeSystemesSelonLaFin(fin, j, i);
                                mifin.Header = mifin.Header + " [" + nb + "]";
                           
                                for (int poste = 1; poste <= 5; poste++)
                                {
                                    MenuItem miposte;
                                    miposte = new MenuItem();
                                    miposte.Header = Langue.GetStringFromResources("POSTE_" + poste);
                                    miposte.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");                          
                                    // This query takes its arguments in a different order, (fin,
                                    // poste, j, i); the list size is the bracketed count and its
                                    // items become the leaves.
                                    List<Systeme> listys = _M.ChercherTousLesSystemesSelonLeJoueurFormationFinEtDefense(fin, poste, j, i);
                                    miposte.Header = miposte.Header + " [" + listys.Count + "]";
                                    for (int s = 0; s < listys.Count; s++)
                                    {
                                        MenuItem misys;
                                        misys = new MenuItem();
                                        misys.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");

                                        // Base duration times 60 (the preview timer's interval in
                                        // milliseconds) divided by 1000 gives seconds, rounded to
                                        // one decimal: a base of 250 gives 15 s.
                                        double d = listys[s].GetDureeSystemeBase() * 60 / 1000d;
                                        d = Math.Round(d, 1); //on ajoute le temps
                                        misys.Header = listys[s].Nom + "  " + d.ToString() + " s";

                                        // The handler and the Tag work as a pair: SelectionSysteme
                                        // casts the Tag back to the system to load.
                                        misys.Click += new RoutedEventHandler(SelectionSysteme);
                                        misys.Tag = listys[s];
                                        miposte.Items.Add(misys);
                                    }
                                    mifin.Items.Add(miposte);
                                }
                                mi.Items.Add(mifin);
                            }
                            mj1.Items.Add(mi);
                        }
                        catch (Exception exc)
                        {
                            Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
                        }
                    }
                    context1.Items.Add(mj1);

                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Draws one preview frame per tick until the frame index passes encours[0], then stops the
        /// timer and puts button4 back in its test state. Model X is measured up from the bottom
        /// and Y across, so Top is the canvas height minus the pawn offset (22 for players, 12 for
        /// the ball) minus X: with a height of 404 and X of 100, Top is 282.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                if (_visualisation != null)
                {
                    double hauteur = canvas1.ActualHeight;
                    if (EnCoursSysteme <= _visualisation.encours[0])
                    {
                        for (int i = 1; i <= 5; i++)
                        {
                            // A player whose path has ended before this frame stays on its last
                            // frame, encours[i].
                            if (_visualisation.GetDureeFromJoueur(i) >= EnCoursSysteme)
                            {
                                double x = _visualisation.X[i][EnCoursSysteme];
                                double y = _visualisation.Y[i][EnCoursSysteme];
                                _visualisation.JoueursAttaquants[i].Margin = new Thickness { Left = y, Top = hauteur - 22 - x };
                            }
                            else
                            {
                                double xf = _visualisation.X[i][_visualisation.encours[i]];
                                double yf = _visualisation.Y[i][_visualisation.encours[i]];
                                _visualisation.JoueursAttaquants[i].Margin = new Thickness { Left = yf, Top = hauteur - 22 - xf };
                            }

                        }


                        double xb = _visualisation.X_B[EnCoursSysteme];
                        double yb = _visualisation.Y_B[EnCoursSysteme];
                        int larg = _visualisation.LargeurBalle[EnCoursSysteme];
                        // A ball coordinate of zero or below at this frame makes the ball stay at
                        // its last frame, encours[0], with that frame's size.
                        if (xb <= 0 || yb <= 0)
                        {
                            xb = _visualisation.X_B[_visualisation.encours[0]];
                            yb = _visualisation.Y_B[_visualisation.encours[0]];
                            larg = _visualisation.LargeurBalle[_visualisation.encours[0]];
                        }
                        _visualisation.BallePion.SetSize(larg);
                        _visualisation.BallePion.Margin = new Thickness { Left = yb, Top = hauteur - 12 - xb };
                        for (int i = 1; i <= 5; i++)
                        {
                            // Defenders use encoursD[i] both as their last frame and as the frame
                            // they stay on once it is passed.
                            if (_visualisation.encoursD[i] >= EnCoursSysteme)
                            {
                                _visualisation.JoueursDefenseurs[i].Margin = new Thickness { Left = _visualisation.YD[i][EnCoursSysteme], Top = hauteur - 22 - _visualisation.XD[i][EnCoursSysteme] };
                            }
                            else
                            {
                                _visualisation.JoueursDefenseurs[i].Margin = new Thickness { Left = _visualisation.YD[i][_visualisation.encoursD[i]], Top = hauteur - 22 - _visualisation.XD[i][_visualisation.encoursD[i]] };
                            }

                        }
                        // The preview lasts encours[0] + 1 ticks of 60 ms: with encours[0] = 99
                        // that is 100 ticks, about 6 s.
                        EnCoursSysteme += 1;
                    }
                    else
                    {
                        // Tag 0 makes the next button4 click start again from frame 0.
                        timer1.IsEnabled = false;
                        button4.Content = Langue.GetStringFromResources("NEWSYS_TESTER");
                        button4.Tag = 0;
                    }
                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception("Probleme pour visualiser le système,",exc);
            }
        }

        /// <summary>
        /// Clears the four description labels and removes every pawn from the canvas before a new
        /// system is drawn.
        /// </summary>
        private void NettoyerSysteme()
        {
            label6.Text = "";
            label8.Text = "";
            label10.Text = "";
            label12.Text = "";
            canvas1.Children.Clear();
        }

       

        /// <summary>
        /// Needs _visualisation to be set, which Charger_Systeme does just before calling it. It
        /// builds the pawns and places each one at its start position.
        /// </summary>
        private void ChargerVisualisationSysteme()
        {
            try
            {
                NettoyerSysteme();
                // Index 0 of both arrays is an empty placeholder, because the players are numbered
                // 1 to 5 in the loops below and in the tick handler.
                _visualisation.InitialiserJoueurs(new string[] { "", postes[0], postes[1], postes[2], postes[3], postes[4] }, new string[] { "", "", "", "", "", "" }, System.Windows.Media.Colors.White, System.Windows.Media.Colors.Black, System.Windows.Media.Colors.LightBlue,System.Windows.Media.Colors.Black,System.Windows.Media.Colors.Orange);
                // Called before the defender positions XD and YD are read below.
                _visualisation.CalculerPositionsDeBase();
                double hauteur = canvas1.ActualHeight;
                // ActualHeight is 0 before the canvas has been laid out; 404 is used instead so
                // the pawns are not placed above the canvas.
                if (hauteur == 0)
                {
                    hauteur = 404;
                }
                for (int i = 1; i < _visualisation.JoueursAttaquants.Length; i++)
                {
                    // Attackers start at the first objective of their sequence, not at their first
                    // frame of X and Y.
                    _visualisation.JoueursAttaquants[i].Margin = new Thickness { Left = _visualisation._systeme.ListeSequencesSysteme.ObjectifsJoueurs[i][0].PositionAAtteindre.Y, Top = hauteur - 22 - _visualisation._systeme.ListeSequencesSysteme.ObjectifsJoueurs[i][0].PositionAAtteindre.X };
                    canvas1.Children.Add(_visualisation.JoueursAttaquants[i]);
                }
                for (int i = 1; i < _visualisation.JoueursDefenseurs.Length; i++)
                {
                    _visualisation.JoueursDefenseurs[i].Margin = new Thickness { Left = _visualisation.YD[i][0], Top = hauteur - 22 - _visualisation.XD[i][0] };
                    canvas1.Children.Add(_visualisation.JoueursDefenseurs[i]);
                }

                _visualisation.BallePion.Margin = new Thickness { Left = _visualisation.JoueursAttaquants[1].Margin.Top-5, Top = hauteur - 22 - _visualisation.JoueursAttaquants[1].Margin.Left+5 };
                canvas1.Children.Add(_visualisation.BallePion);

            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Replaces the preview with the given system and fills the labels, without starting the
        /// animation; button4 starts it. It shows the validate button, hides cancel and shows
        /// panel6. button4's Tag is left as it was, so if a preview was running its next click runs
        /// the stop branch.
        /// </summary>
        void Charger_Systeme(Systeme _sys)
        {
            try
            {
                 _visualisation = new VisualiserSysteme(_sys);
                 ChargerVisualisationSysteme();
                 button3.Visibility = Utils.GetVisibilityFromBool(true);
                 annuler.Visibility = Utils.GetVisibilityFromBool(false);
                 panel6.Visibility = Utils.GetVisibilityFromBool(true);
                if (timer1 != null)
                {
                    // Errors from stopping the old timer are ignored so that loading goes on.
                    try { timer1.Stop(); }
                    catch{}
                }
                // The old timer is stopped and dropped, so only the new timer, with its single
                // Tick handler, drives the canvas.
                timer1 = new System.Windows.Threading.DispatcherTimer();
                timer1.Tick += new EventHandler(timer2_Tick);
                // 60 ms per frame, the same factor used for the durations shown in the menu.
                timer1.Interval = TimeSpan.FromMilliseconds(60);

                EnCoursSysteme = 0;
                label6.Text = _sys.Nom;
                label8.Text = "";
                label14.Text = "";
                String s = "";
                // Maps the defense code to the same label the menu uses; an unknown code leaves
                // the label empty.
                switch (_sys.TypeDeDefense)
                {
                    case 0:
                        s = Langue.GetStringFromResources("NEWSYS_INDIV_DEMI");
                        break;
                    case 1:
                        s = Langue.GetStringFromResources("NEWSYS_INDIV_TOUT");
                        break;
                    case 2:
                        s = Langue.GetStringFromResources("NEWSYS_ZONE_23");
                        break;
                    case 3:
                        s = Langue.GetStringFromResources("NEWSYS_ZONE_32");
                        break;
                    case 4:
                        s = Langue.GetStringFromResources("NEWSYS_ZONE_131");
                        break;
                    case 5:
                        s = Langue.GetStringFromResources("ZONE_PRESS");
                        break;

                }
                label10.Text = s;
                // The formation label uses the same key as the menu's first level.
                label12.Text = Langue.GetStringFromResources("FORMATION_ATTAQUE_" + _sys.FormationDepart);
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Entry point for showing a system; SelectionSysteme calls it, and it logs errors under
        /// its own method name.
        /// </summary>
        public void ChangerSysteme(Systeme _sys)
        {
            try
            {
                Charger_Systeme(_sys);
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Toggles the preview through Tag: 1 means running, so the click stops it; any other value
        /// starts it from frame 0, so every test replays from the beginning.
        /// </summary>
        private void button4_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Convert.ToInt32(button4.Tag) == 1)
                {
                    timer1.Stop();
                    button4.Content = Langue.GetStringFromResources("NEWSYS_TESTER");
                    button4.Tag = 0;
                }
                else
                {
                    EnCoursSysteme = 0;
                    timer1.Start();
                    button4.Content = Langue.GetStringFromResources("SYSTEME_STOP");
                    button4.Tag = 1;
                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc,this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
      
            }
        }

        /// <summary>
        /// -1 clears the next system choice; the validate button is shown again so a choice can be
        /// made.
        /// </summary>
        private void annuler_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                annuler.Visibility = Utils.GetVisibilityFromBool(false);
                _M.ChoixFuturSysteme = -1;
                button3.Visibility = Utils.GetVisibilityFromBool(true);
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Stops the preview and records the shown play as the next one. If the match clock was
        /// running it is paused; the match is then resumed at the speed saved when the menu item was
        /// clicked, unless it was paused then.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The preview is stopped before the choice is recorded.
                timer1.IsEnabled = false;

                if (_visualisation != null)
                {
                    // matchenpause is true when the match was running when the menu item was
                    // clicked (the menu paused it), and is also set when the running clock is
                    // paused here.
                    bool matchenpause = _match.SauvegardeSystemeVitesse > 0;
                    if (_match.Timer1.IsEnabled)
                    {
                        _match.Vitesse.ActiverPause();
                        matchenpause = true;
                    }

                    // Only the system id is stored; the match reads it later through
                    // ChoixFuturSysteme.
                    _M.ChoixFuturSysteme = _visualisation._systeme.IdSysteme;
                    
                    if (matchenpause) //si le match était arrèté on va le relancer 
                    {
                        // A saved speed of 0 or 1 resumes at speed 1, 2 at speed 2, and any other
                        // value, e.g. 4, at speed 4.
                        if (_match.SauvegardeSystemeVitesse <= 1)
                        {
                            _match.Vitesse.ActiverVitesse1();
                        }
                        else if (_match.SauvegardeSystemeVitesse == 2)
                        {
                            _match.Vitesse.ActiverVitesse2();
                        }
                        else
                        {
                            _match.Vitesse.ActiverVitesse4();
                        }
                    }
                    // Hidden until another system is loaded or cancel is clicked.
                    button3.Visibility = Utils.GetVisibilityFromBool(false);
                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

        }


    }
}

/*
 * Shows one season's award winners for a fixed league, stored as rows of DYN_recompenses: best
 * player, and for the yearly view the defender and young player, plus two five-player teams. The
 * view is chosen by a type (by round, by month or by year), and the date, journee and phase fields
 * are the keys for that view. Every path ends the same way: the type's navigation or menu handler
 * updates those keys, GetVariables turns them into query values for the type, and Remplir rebuilds
 * the headings and the winner links. Name and picture clicks go to handlers on the parent
 * recompenses_championnat.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Transverse.Helper;
using WELVIVO;
using System.Data.SqlServerCe;
using BPM2014.SVC;
using BPM2014.SVC.Joueurs;
using CONSTANTES.Championnats;

namespace BPM2014
{
    public partial class recompenses_euroleague : UserControl
    {
        /// <summary>
        /// The size-one arrays and the size-five arrays are replaced in the constructor by arrays
        /// of the real labels, so Remplir always writes into the displayed TextBlocks.
        /// </summary>
        TextBlock[] NomMVP = new TextBlock[1];
        TextBlock[] NomMVPEtranger = new TextBlock[1];
        TextBlock[] NomDefenseur= new TextBlock[1];
        TextBlock[] NomJeune = new TextBlock[1];
        TextBlock[] NomCinq_1 = new TextBlock[5];
        TextBlock[] NomCinq_2 = new TextBlock[5];

        /// <summary>
        /// Parent control; it supplies the league whose calendar is read and the click handlers
        /// that open a player.
        /// </summary>
        recompenses_championnat _rc;
        int type_actuel;
        /// <summary>
        /// Query key whose meaning depends on the type: the phase (1 or 2) by round, the calendar
        /// year by month, 0 by year.
        /// </summary>
        int phase;
        /// <summary>
        /// Query key paired with phase: the round number by round, the month number (1 to 12) by
        /// month, 0 by year.
        /// </summary>
        int journee;
        /// <summary>
        /// Reference date; the month and year views are moved by shifting it, and it also gives the
        /// season start year for the query.
        /// </summary>
        DateTime date;
        /// <summary>
        /// Suffix added to every resource key, so the women's game ("_1") gets its own wording for
        /// the headings.
        /// </summary>
        string femme = "";

        public recompenses_euroleague(recompenses_championnat rc)
        {
            _rc = rc;

            InitializeComponent();

            // Set before any heading is read, because every resource key below uses the suffix.
            if (MemoireService.getSexePartie() == 1)
                femme = "_1";

            // Index 0 of these arrays is the single slot used for each individual award. The team
            // arrays list their labels in reverse, so the first player of a team goes into label45
            // and label55.
            NomMVP = new TextBlock[] { label_1 };
            NomDefenseur = new TextBlock[] { label25 };
            NomJeune = new TextBlock[] { label35 };
            NomCinq_1 = new TextBlock[] { label45, label44, label43, label42, label41 };
            NomCinq_2 = new TextBlock[] { label55, label54, label53, label52, label51 };

            ressource_design.InitialiserBouton(button3, MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE"));

            textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_MVP_NAT" + femme);
            textBlock4.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_DEFENSEUR" + femme);
            textBlock5.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_JEUNE" + femme);
            textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ1" + femme);
            textBlock7.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ2" + femme);

            // With type 0, Remplir leaves the headings set above unless 0 equals one of its switch
            // cases, and the query filters on type 0.
            type_actuel = 0;

            date = Memoire.Partie.Partie_Memoire.DateActuelle;

            // Only the three individual-award pictures are clickable; Remplir stores the player id
            // in each picture's Tag for the parent handler.
            pictureBox2.MouseDown += new MouseButtonEventHandler(rc._clicImageJoueur);
            pictureBox4.MouseDown += new MouseButtonEventHandler(rc._clicImageJoueur);
            pictureBox5.MouseDown += new MouseButtonEventHandler(rc._clicImageJoueur);

            // The calendar call returns the current round first and the phase second for the
            // current date.
            int[] avancementFini = Calendrier_SVC.GetAvancementFini(rc._ligue.cp.id, date);
            
            journee = avancementFini[0];
            phase = avancementFini[1];

            // Clamp so the view stays within the two phases the navigation knows. A returned phase
            // 3 shows phase 2, round 14 (the last round the right arrow allows). Phase 0 with
            // round 0 becomes round 1.
            if (phase > 2)
            {
                phase = 2;
                journee = 14;
            }
            else if (phase == 0 && journee == 0)
                journee = 1;

            // The menu is built once here; its items later switch the type through mi1_Click.
            RemplirContexte();

            GetVariables(type_actuel);

            Remplir(type_actuel);
        }

        /// <summary>
        /// Writes the headings for the type, then reads the matching award rows. Each award block
        /// has its own try: a null or missing column makes the int cast throw and hides only that
        /// block's panel. Any other failure, such as the connection, is logged by the outer catch.
        /// </summary>
        private void Remplir(int type)
        {
            try
            {
                SqlCeConnection cnn;
                SqlCeCommand cmd;
                IDataReader dr;
                int nbRecompenses = 0;
                int id;
                Hyperlink joueurEnCours;

                switch (type)
                {
                    case MemoireRecompenses.TYPE_JOURNEE:

                        if (phase == 1)
                            textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("REGULIERE");
                        else if (phase == 2)
                            textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("EUROLEAGUE_TOP16");

                        // Adds the round number after the phase label, for example the regular
                        // season label followed by the round label and 7.
                        textBlock1.Text += "       " + MemoireLangue.Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + journee + "    ";

                        textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_MVP_JOURNEE" + femme);
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ1_JOURNEE" + femme);
                        textBlock7.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ2_JOURNEE" + femme);

                        break;

                    case MemoireRecompenses.TYPE_MOIS:

                        // The "y" format gives the current culture's year-and-month pattern for
                        // the reference date.
                        textBlock1.Text = date.ToString("y", System.Globalization.CultureInfo.CurrentCulture);
                        textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_MVP_MOIS" + femme);
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ1_MOIS" + femme);
                        textBlock7.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ2_MOIS" + femme);
                        
                        break;

                    case MemoireRecompenses.TYPE_ANNEE:

                        // The season is printed as its start year over the next year, for example
                        // 2014/2015 from the start year 2014.
                        textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("CARRIERE_0") + "  "
                            + Calculs.GetAnneeDebut(date) + "/" + (Calculs.GetAnneeDebut(date) + 1);
                        textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_MVP_ANNEE" + femme);
                        textBlock4.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_DEFENSEUR" + femme);
                        textBlock5.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_JEUNE" + femme);
                        textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ1" + femme);
                        textBlock7.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ2" + femme);
                        
                        break;
                }
                
                cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cnn.Open();

                // The league id is concatenated as a constant and the varying keys are bound as
                // parameters. @type comes from type_actuel, which every caller passes as type.
                cmd = new SqlCeCommand("SELECT * FROM DYN_recompenses" +
                    " WHERE journee=@journee AND idl=" + Championnats_CONSTANTES.ID_EUROLEAGUE + " AND phase=@phase AND annee=@annee AND type=@type", cnn);
                cmd.Parameters.AddWithValue("@journee", journee);
                cmd.Parameters.AddWithValue("@phase", phase);
                // Rows are matched to a season by start year. For the month type this sits beside
                // phase, which holds the calendar year, so March 2015 queries journee 3, phase
                // 2015 and the season start year.
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut(date));
                cmd.Parameters.AddWithValue("@type", type_actuel);
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Reset on every row and incremented at its end, so after the loop the count
                    // is 1 if any row matched and 0 if none. With several rows, each later row
                    // overwrites the same labels.
                    nbRecompenses = 0;

                    //MVP NAT A---------------------------------------------------
                    try
                    {
                        // A database null cannot be cast to int; the catch below then hides the
                        // whole best-player panel.
                        id = (int)dr["mvp_nat"];

                        // Clearing first stops the links from earlier calls piling up in the same
                        // label.
                        NomMVP[nbRecompenses].Inlines.Clear();

                        joueurEnCours = new Hyperlink();
                        joueurEnCours.IsEnabled = true;
                        joueurEnCours.Tag = id;
                        // The id in the link's Tag is what the parent handler uses to open the
                        // player.
                        joueurEnCours.Click += new RoutedEventHandler(_rc._clicHyperlinkJoueur);
                        joueurEnCours.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id));
                        ressource_design.InitialiserHyperLink(joueurEnCours);
                        NomMVP[nbRecompenses].Inlines.Add(joueurEnCours);
                        NomMVP[nbRecompenses].Tag = id;

                        pictureBox2.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id));
                        pictureBox2.Tag = id;

                        panel2.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch
                    {
                        panel2.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    // Best defender and young player exist only in the yearly view; the round and
                    // month views hide both panels.
                    if (type_actuel == MemoireRecompenses.TYPE_ANNEE)
                    {
                        //DEFENSEUR A---------------------------------------------------
                        try
                        {
                            id = (int)dr["defenseur"];

                            NomDefenseur[nbRecompenses].Inlines.Clear();

                            joueurEnCours = new Hyperlink();
                            joueurEnCours.IsEnabled = true;
                            joueurEnCours.Tag = id;
                            joueurEnCours.Click += new RoutedEventHandler(_rc._clicHyperlinkJoueur);
                            joueurEnCours.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id));
                            ressource_design.InitialiserHyperLink(joueurEnCours);
                            NomDefenseur[nbRecompenses].Inlines.Add(joueurEnCours);
                            NomDefenseur[nbRecompenses].Tag = id;

                            pictureBox4.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id));
                            pictureBox4.Tag = id;

                            panel4.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            panel4.Visibility = Utils.GetVisibilityFromBool(false);
                        }

                        //JEUNE A---------------------------------------------------
                        try
                        {
                            id = (int)dr["jeune"];

                            NomJeune[nbRecompenses].Inlines.Clear();

                            joueurEnCours = new Hyperlink();
                            joueurEnCours.IsEnabled = true;
                            joueurEnCours.Tag = id;
                            joueurEnCours.Click += new RoutedEventHandler(_rc._clicHyperlinkJoueur);
                            joueurEnCours.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id));
                            ressource_design.InitialiserHyperLink(joueurEnCours);
                            NomJeune[nbRecompenses].Inlines.Add(joueurEnCours);
                            NomJeune[nbRecompenses].Tag = id;

                            pictureBox5.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id));
                            pictureBox5.Tag = id;

                            panel5.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            panel5.Visibility = Utils.GetVisibilityFromBool(false);
                        }
                    }
                    else
                    {
                        panel5.Visibility = Utils.GetVisibilityFromBool(false);
                        panel4.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    

                    //CINQ1 A---------------------------------------------------
                    try
                    {
                        // The first team reads columns cinq_1 to cinq_5 into the five labels. If
                        // one column fails, the panel is hidden, but labels already filled before
                        // the failure keep their new links.
                        for (int i = 0; i < 5; i++)
                        {
                            id = (int)dr["cinq_" + (i + 1).ToString()];

                            NomCinq_1[i].Inlines.Clear();

                            joueurEnCours = new Hyperlink();
                            joueurEnCours.IsEnabled = true;
                            joueurEnCours.Tag = id;
                            joueurEnCours.Click += new RoutedEventHandler(_rc._clicHyperlinkJoueur);
                            joueurEnCours.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id));
                            ressource_design.InitialiserHyperLink(joueurEnCours);
                            NomCinq_1[i].Inlines.Add(joueurEnCours);
                            NomCinq_1[i].Tag = id;

                        }

                        panel6.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch
                    {
                        panel6.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    //CINQ2 A---------------------------------------------------
                    try
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            // The second team uses columns cinq2_1 to cinq2_5 and follows the same
                            // rule as the first team.
                            id = (int)dr["cinq2_" + (i + 1).ToString()];

                            NomCinq_2[i].Inlines.Clear();

                            joueurEnCours = new Hyperlink();
                            joueurEnCours.IsEnabled = true;
                            joueurEnCours.Tag = id;
                            joueurEnCours.Click += new RoutedEventHandler(_rc._clicHyperlinkJoueur);
                            joueurEnCours.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id));
                            ressource_design.InitialiserHyperLink(joueurEnCours);
                            NomCinq_2[i].Inlines.Add(joueurEnCours);
                            NomCinq_2[i].Tag = id;

                        }

                        panel7.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch
                    {
                        panel7.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    // Shown once any row is read; hidden again after the loop only when no row
                    // matched.
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(true);
                    nbRecompenses++;
                }

                dr.Dispose();

                // When nothing matches, the labels keep their previous content, but the whole
                // results area is hidden.
                if (nbRecompenses == 0)
                {
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(false);
                }
                
                cnn.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir récompenses euroleague,", e);
            }
        }

        /// <summary>
        /// Turns the navigation state into the journee and phase query keys. The round and week
        /// types keep the keys already set by navigation. The month type takes them from the date's
        /// month and year. The year type zeroes them, so only the season year and the type select
        /// the row.
        /// </summary>
        private void GetVariables(int type)
        {
            if (type == MemoireRecompenses.TYPE_JOURNEE)
            {
                return;
            }
            else if (type == MemoireRecompenses.TYPE_SEMAINE)
            {
                return;
            }
            else if (type == MemoireRecompenses.TYPE_MOIS)
            {
                journee = date.Month;
                phase = date.Year;
            }
            else if (type == MemoireRecompenses.TYPE_ANNEE)
            {
                journee = 0;
                phase = 0;
            }
        }

        /// <summary>
        /// Steps one period back. By round, the round drops until it reaches 0, then resets to 1 in
        /// the previous phase, never below phase 1. From phase 2, round 1, this lands on phase 1,
        /// round 1. The other types shift the date, and GetVariables then rederives the keys before
        /// the refill.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case MemoireRecompenses.TYPE_JOURNEE:

                    journee--;

                    if (journee <= 0)
                    {
                        journee = 1;
                        phase--;

                        if (phase <= 0)
                        {
                            phase = 1;
                        }
                    }

                    break;

                case MemoireRecompenses.TYPE_SEMAINE:

                    date = date.AddDays(-7);

                    break;

                case MemoireRecompenses.TYPE_MOIS:

                    date = date.AddMonths(-1);

                    break;

                case MemoireRecompenses.TYPE_ANNEE:

                    date = date.AddYears(-1);

                    break;
            }

            GetVariables(type_actuel);

            Remplir(type_actuel);
        }

        /// <summary>
        /// Steps one period forward. By round, phase 1 runs through round 10 and then jumps to
        /// phase 2, round 1; phase 2 stops at round 14. Any other phase is left unchanged. The
        /// date-based types shift the date by a week, a month or a year.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case MemoireRecompenses.TYPE_JOURNEE:

                    if (phase == 1)
                    {
                        if (journee < 10)
                            journee++;
                        else
                        {
                            journee = 1;
                            phase = 2;
                        }
                    }
                    else if (phase == 2)
                    {
                        if (journee < 14)
                            journee++;
                    }

                    break;

                case MemoireRecompenses.TYPE_SEMAINE:

                    date = date.AddDays(7);

                    break;

                case MemoireRecompenses.TYPE_MOIS:

                    date = date.AddMonths(1);

                    break;

                case MemoireRecompenses.TYPE_ANNEE:

                    date = date.AddYears(1);

                    break;
            }

            // Must run before Remplir so the month and year keys match the moved date.
            GetVariables(type_actuel);

            Remplir(type_actuel);
        }

        /// <summary>
        /// Fills the type menu with three items. The text array and the type array are parallel and
        /// must keep the same order and length, since each item's Tag comes from the type at the
        /// same index. Styles come from resources found through frmSaisiesBoutons._This, and any
        /// failure is logged.
        /// </summary>
        private void RemplirContexte()
        {
            try
            {
                context1.Items.Clear();
                context1.Style = (System.Windows.Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                String[] textContext;
                int[] type;
                int i;
                MenuItem item;

                textContext = new string[] { MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE_TOP_JOURNEE"), MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE_TOP_MOIS"), MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE_TOP_ANNEE") };
                type = new int[] { MemoireRecompenses.TYPE_JOURNEE, MemoireRecompenses.TYPE_MOIS, MemoireRecompenses.TYPE_ANNEE };

                for (i = 0; i < textContext.Length; i++)
                {
                    item = new MenuItem();
                    item.Tag = type[i];
                    item.Header = textContext[i];
                    item.Click += new RoutedEventHandler(mi1_Click);
                    item.Style = (System.Windows.Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    context1.Items.Add(item);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le contexte menu récompenses euroleague,", e);
            }
        }

        /// <summary>
        /// Switches to the type stored in the clicked item's Tag, then resets the navigation from
        /// the current game date, so earlier arrow moves are discarded.
        /// </summary>
        private void mi1_Click(object sender, RoutedEventArgs e)
        {
            MenuItem m = (MenuItem)sender;
            type_actuel = Convert.ToInt32(m.Tag);

            date = Memoire.Partie.Partie_Memoire.DateActuelle;
            
            // The month view starts one month before the current date.
            if (type_actuel == MemoireRecompenses.TYPE_MOIS)
                date = date.AddMonths(-1);

            if (type_actuel == MemoireRecompenses.TYPE_JOURNEE)
            {
                // The round view recomputes round and phase from the calendar with the same clamp
                // as the constructor.
                int[] avancementFini = Calendrier_SVC.GetAvancementFini(_rc._ligue.cp.id, date);

                journee = avancementFini[0];
                phase = avancementFini[1];

                if (phase > 2)
                {
                    phase = 2;
                    journee = 14;
                }
                else if (phase == 0 && journee == 0)
                    journee = 1;
            }

            GetVariables(type_actuel);

            Remplir(type_actuel);
        }

        /// <summary>
        /// Attaches the type menu to the button and opens it below the button.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.button3.ContextMenu = this.context1;

                ContextMenuService.SetPlacement(this.button3.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);

                Point point = this.button3.PointToScreen(new Point(0, 0));
                // The placement area starts at the button's top-left screen point, is 14 wide and
                // one pixel shorter than the button. With Bottom placement and zero offsets, the
                // menu opens just under the button.
                ContextMenuService.SetPlacementRectangle(this.button3.ContextMenu, new Rect(point.X, point.Y, 14, this.button3.ActualHeight - 1));

                ContextMenuService.SetHorizontalOffset(this.button3.ContextMenu, 0);
                ContextMenuService.SetVerticalOffset(this.button3.ContextMenu, 0);
                this.context1.IsOpen = true;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }
    }
}

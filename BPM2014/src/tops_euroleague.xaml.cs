/*
 * Shows a league's leaders in six statistics (evaluation, points, passes, rebounds, interceptions,
 * blocks), each with a player name link, an average rounded to one decimal and a photo, all read
 * from the DYN_recompenses table. The control keeps a view type, a reference date and a
 * journee/phase pair whose meaning depends on that type. The constructor and the menu handler set
 * the starting point from the current game date and the calendar progress. The arrow handlers then
 * move that point. Each of these calls GetVariables before Remplir, so the query always runs with
 * keys that match the type. Clicks on names and photos go to handlers of the parent
 * tops_championnat.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data.SqlServerCe;
using Transverse.Helper;
using Memoire;
using Partie = Memoire.Partie;
using WELVIVO;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour tops_euroleague.xaml
    /// </summary>
    public partial class tops_euroleague : UserControl
    {
        #region Variables locales
        /// <summary>
        /// Parent view that supplies the league id used in queries (_ligue.cp.id) and the click
        /// handlers for player links and photos.
        /// </summary>
        private tops_championnat _tc = null;
        /// <summary>
        /// Each of these arrays is replaced in the constructor by a one-element array that wraps a
        /// single label, and only index 0 is ever used.
        /// </summary>
        private TextBlock[] NomEval = new TextBlock[1];
        private TextBlock[] NomPts = new TextBlock[1];
        private TextBlock[] NomPasses = new TextBlock[1];
        private TextBlock[] NomRebonds = new TextBlock[1];
        private TextBlock[] NomInt = new TextBlock[1];
        private TextBlock[] NomContre = new TextBlock[1];
        private TextBlock[] ValeurEval = new TextBlock[1];
        private TextBlock[] ValeurPts = new TextBlock[1];
        private TextBlock[] ValeurPasses = new TextBlock[1];
        private TextBlock[] ValeurRebonds = new TextBlock[1];
        private TextBlock[] ValeurInt = new TextBlock[1];
        private TextBlock[] ValeurContre = new TextBlock[1];

        /// <summary>
        /// View type: 0 is by matchday, 1 steps the date by weeks, 2 is by month and 3 is by
        /// season. The menu offers only 0, 2 and 3.
        /// </summary>
        private int type_actuel;
        /// <summary>
        /// For type 0 these are the matchday and phase. For type 2 GetVariables stores the previous
        /// month's number and year in them. For type 3 both are 0.
        /// </summary>
        private int phase, journee;
        /// <summary>
        /// Reference date moved by the arrows. For types 2 and 3, journee and phase are derived
        /// from it.
        /// </summary>
        private DateTime date;
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        public tops_euroleague(tops_championnat tc)
        {
            _tc = tc;
            InitializeComponent();

            // Wrap each designer label in a one-slot array so Remplir can address every category
            // the same way, through index 0.
            NomEval = new TextBlock[] { label_1 };
            ValeurEval = new TextBlock[] { label1 };
            NomPts = new TextBlock[] { label15 };
            ValeurPts = new TextBlock[] { label10 };
            NomPasses = new TextBlock[] { label25 };
            ValeurPasses = new TextBlock[] { label20 };
            NomRebonds = new TextBlock[] { label35 };
            ValeurRebonds = new TextBlock[] { label30 };
            NomInt = new TextBlock[] { label45 };
            ValeurInt = new TextBlock[] { label40 };
            NomContre = new TextBlock[] { label55 };
            ValeurContre = new TextBlock[] { label50 };

            ressource_design.InitialiserBouton(button3, MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE"));
            textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("DERNIERE_EVAL");
            textBlock3.Text = MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_POINTS");
            textBlock4.Text = MemoireLangue.Langue.GetStringFromResources("CARRIERE_T_9");
            textBlock5.Text = MemoireLangue.Langue.GetStringFromResources("CARRIERE_T_7");
            textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("CARRIERE_T_8");
            textBlock7.Text = MemoireLangue.Langue.GetStringFromResources("CARRIERE_T_10");


            type_actuel = 0;
            date = Partie.Partie_Memoire.DateActuelle;

            // Remplir stores the shown player's id in each picture's Tag, so every photo can share
            // the parent's single handler.
            pictureBox2.MouseDown += new MouseButtonEventHandler(_tc._clicImageJoueur);
            pictureBox3.MouseDown += new MouseButtonEventHandler(_tc._clicImageJoueur);
            pictureBox4.MouseDown += new MouseButtonEventHandler(_tc._clicImageJoueur);
            pictureBox5.MouseDown += new MouseButtonEventHandler(_tc._clicImageJoueur);
            pictureBox6.MouseDown += new MouseButtonEventHandler(_tc._clicImageJoueur);
            pictureBox7.MouseDown += new MouseButtonEventHandler(_tc._clicImageJoueur);

            // The first element is read as the matchday and the second as the phase.
            int[] AL2 = Calendrier_SVC.GetAvancementFini(_tc._ligue.cp.id, date);
            journee = AL2[0];
            phase = AL2[1];

            // A phase above 2 is pinned to phase 2, matchday 14, which is the furthest point the
            // right arrow can reach. For example, [3, 4] becomes phase 2, matchday 14.
            if (phase > 2)
            {
                phase = 2;
                journee = 14;
            }
            else if (phase <= 1 && journee == 0)
            {
                journee = 1;
                phase = 1;
            }

            // The menu is built first. GetVariables then adjusts journee and phase for the type,
            // and only after that does Remplir query with them.
            RemplirContexte();
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }
        #endregion

        #region Remplissage
        /// <summary>
        /// Remplissage de la page
        /// </summary>
        private void Remplir(int type)
        {
            // Any failure while building the header or reading the database is only logged, and
            // the labels keep what they showed before.
            try
            {
                switch (type)
                {
                    case 0:
                        // For type 0 the header gives the phase name and the matchday number. A
                        // phase other than 1 or 2 leaves the earlier text, and the matchday is
                        // appended to it.
                        if (phase == 1)
                            textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("REGULIERE");
                        else if (phase == 2)
                            textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("EUROLEAGUE_TOP16");
                        textBlock1.Text += "       " + MemoireLangue.Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + journee + "    ";
                        break;
                    case 2:
                        // Shows the month before the reference date, matching the month
                        // GetVariables uses as the key. The "y" pattern is the culture's
                        // year-month format, and its first letter is uppercased because some
                        // cultures write month names in lowercase.
                        textBlock1.Text = date.AddMonths(-1).ToString("y").Substring(0, 1).ToUpper() + date.AddMonths(-1).ToString("y").Substring(1);
                        break;
                    case 3:
                        // Season label made of the start year and the next year, for example 2013
                        // gives "2013/2014".
                        textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("CARRIERE_0") + "  " + Calculs.GetAnneeDebut(date) + "/" + (Calculs.GetAnneeDebut(date) + 1);
                        break;
                }

                int i = 0;
                SqlCeConnection connexion = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connexion.Open();
                SqlCeCommand command = new SqlCeCommand("SELECT * FROM DYN_recompenses WHERE journee=@journee AND idl=@idl AND phase=@phase AND annee=@annee AND type=@type", connexion);
                command.Parameters.AddWithValue("@journee", journee);
                command.Parameters.AddWithValue("@idl", _tc._ligue.cp.id);
                command.Parameters.AddWithValue("@phase", phase);
                command.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut(date));
                // Filters on the field type_actuel rather than the parameter. The two are equal in
                // every call here, because GetVariables assigns the field before each Remplir.
                command.Parameters.AddWithValue("@type", type_actuel);
                System.Data.IDataReader leitor = command.ExecuteReader();
                while (leitor.Read())
                {
                    // The counter is reset for every row, so all rows write into the same slot and
                    // the last matching row is the one shown. After the loop it only tells whether
                    // at least one row was read.
                    i = 0;
                    // Each statistic column holds a player id, and the column with the _moyenne
                    // suffix holds that player's average.
                    int idj = (int)leitor["points"];
                    NomPts[i].Inlines.Clear();
                    Hyperlink newLink = new Hyperlink();
                    newLink.IsEnabled = true;
                    newLink.Tag = idj;
                    newLink.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    newLink.Inlines.Add(Joueurs_SVC.RechercherNomJoueur(idj, false));
                    ressource_design.InitialiserHyperLink(newLink);
                    NomPts[i].Inlines.Add(newLink);
                    NomPts[i].Tag = idj;
                    ValeurPts[i].Text = Math.Round((double)leitor["points_moyenne"], 1).ToString();
                    pictureBox3.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(idj));
                    pictureBox3.Tag = idj;

                    // The same steps repeat for each category: a fresh hyperlink tagged with the
                    // player id, the rounded average, and the photo whose Tag carries the id for
                    // the click handler.
                    idj = (int)leitor["eval"];
                    NomEval[i].Inlines.Clear();
                    newLink = new Hyperlink();
                    newLink.IsEnabled = true;
                    newLink.Tag = idj;
                    newLink.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    newLink.Inlines.Add(Joueurs_SVC.RechercherNomJoueur(idj, false));
                    ressource_design.InitialiserHyperLink(newLink);
                    NomEval[i].Inlines.Add(newLink);
                    NomEval[i].Tag = idj;
                    ValeurEval[i].Text = Math.Round((double)leitor["eval_moyenne"], 1).ToString();
                    pictureBox2.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(idj));
                    pictureBox2.Tag = idj;

                    idj = (int)leitor["passes"];
                    NomPasses[i].Inlines.Clear();
                    newLink = new Hyperlink();
                    newLink.IsEnabled = true;
                    newLink.Tag = idj;
                    newLink.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    newLink.Inlines.Add(Joueurs_SVC.RechercherNomJoueur(idj, false));
                    ressource_design.InitialiserHyperLink(newLink);
                    NomPasses[i].Inlines.Add(newLink);
                    NomPasses[i].Tag = idj;
                    ValeurPasses[i].Text = Math.Round((double)leitor["passes_moyenne"], 1).ToString();
                    pictureBox4.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(idj));
                    pictureBox4.Tag = idj;

                    idj = (int)leitor["rebonds"];
                    NomRebonds[i].Inlines.Clear();
                    newLink = new Hyperlink();
                    newLink.IsEnabled = true;
                    newLink.Tag = idj;
                    newLink.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    newLink.Inlines.Add(Joueurs_SVC.RechercherNomJoueur(idj, false));
                    ressource_design.InitialiserHyperLink(newLink);
                    NomRebonds[i].Inlines.Add(newLink);
                    NomRebonds[i].Tag = idj;
                    ValeurRebonds[i].Text = Math.Round((double)leitor["rebonds_moyenne"], 1).ToString();
                    pictureBox5.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(idj));
                    pictureBox5.Tag = idj;

                    idj = (int)leitor["interceptions"];
                    NomInt[i].Inlines.Clear();
                    newLink = new Hyperlink();
                    newLink.IsEnabled = true;
                    newLink.Tag = idj;
                    newLink.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    newLink.Inlines.Add(Joueurs_SVC.RechercherNomJoueur(idj, false));
                    ressource_design.InitialiserHyperLink(newLink);
                    NomInt[i].Inlines.Add(newLink);
                    NomInt[i].Tag = idj;
                    ValeurInt[i].Text = Math.Round((double)leitor["interceptions_moyenne"], 1).ToString();
                    pictureBox6.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(idj));
                    pictureBox6.Tag = idj;

                    idj = (int)leitor["contres"];
                    NomContre[i].Inlines.Clear();
                    newLink = new Hyperlink();
                    newLink.IsEnabled = true;
                    newLink.Tag = idj;
                    newLink.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    newLink.Inlines.Add(Joueurs_SVC.RechercherNomJoueur(idj, false));
                    ressource_design.InitialiserHyperLink(newLink);
                    NomContre[i].Inlines.Add(newLink);
                    NomContre[i].Tag = idj;
                    // This average column is read as contres_moyennes, with a trailing s, unlike
                    // the other columns.
                    ValeurContre[i].Text = Math.Round((double)leitor["contres_moyennes"], 1).ToString();
                    pictureBox7.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(idj));
                    pictureBox7.Tag = idj;
                    
                    // The block is shown only once a row has been read. With no row, the check
                    // after the loop hides it, so values from an earlier period are not left
                    // visible.
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(true);
                    i++;
                }
                // The reader is disposed before the connection is closed.
                leitor.Dispose();

                if (i == 0)
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(false);
                connexion.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir tops euroleague,", e);
            }
        }
        #endregion

        #region Changements de journées et type d'infos
        /// <summary>
        /// Avoir les variables en fonction du type
        /// </summary>
        private void GetVariables(int type)
        {
            // Types 0 and 1 keep the current journee and phase. Type 2 turns the date into
            // month-and-year keys: a date in January 2015 gives journee 12 and phase 2014.
            switch (type)
            {
                case 0:
                case 1:
                    break;
                case 2:
                    journee = date.AddMonths(-1).Month;
                    phase = date.AddMonths(-1).Year;
                    break;
                case 3:
                    journee = 0;
                    phase = 0;
                    break;
            }
            // Recording the type here keeps the type_actuel field equal to the argument that
            // Remplir receives next.
            type_actuel = type;
        }

        /// <summary>
        /// Gestion du clic sur le bouton de gauche
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    // Moving back below matchday 1 sets the matchday to 1 and lowers the phase by
                    // one, but never below 1. For example, phase 2, matchday 1 becomes phase 1,
                    // matchday 1, and phase 1, matchday 1 does not move.
                    journee--;
                    if (journee <= 0)
                    {
                        journee = 1;
                        phase--;
                        if (phase <= 0)
                            phase = 1;
                    }
                    break;
                case 1:
                    // For the date-based types only the date moves here. GetVariables then derives
                    // the query keys from the new date.
                    date = date.AddDays(-7);
                    break;
                case 2:
                    date = date.AddMonths(-1);
                    break;
                case 3:
                    date = date.AddYears(-1);
                    break;
            }

            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Gestion du clic sur le bouton de droite
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    // Phase 1 runs up to matchday 10, and the next step goes to phase 2, matchday
                    // 1. Phase 2 stops at matchday 14. For example, phase 1, matchday 10 becomes
                    // phase 2, matchday 1.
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
                // No upper limit applies here, so the date can move past the current game date. A
                // period with no stored row just hides the content.
                case 1:
                    date = date.AddDays(7);
                    break;
                case 2:
                    date = date.AddMonths(1);
                    break;
                case 3:
                    date = date.AddYears(1);
                    break;
            }

            GetVariables(type_actuel);
            Remplir(type_actuel);
        }
        #endregion

        #region Evenement
        private void RemplirContexte()
        {
            try
            {
                // The items are cleared first, so building the menu again does not duplicate
                // entries.
                context1.Items.Clear();
                context1.Style = (System.Windows.Style)frmSaisiesBoutons._This.FindResource("StyleContext");
                string[] values = new string[]
                {
                   MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE_TOP_JOURNEE"),
                   MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE_TOP_MOIS"),
                   MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE_TOP_ANNEE")
                };

                // Each tag is the view type code used by GetVariables and Remplir, in the same
                // order as the labels above.
                int[] tags = new int[] { 0, 2, 3 };
                for (int i = 0; i < values.Length; i++)
                {
                    MenuItem mi1 = new MenuItem();
                    mi1.Tag = tags[i];
                    mi1.Header = values[i];
                    // Every item shares one handler, which reads the type from the item's Tag.
                    mi1.Click += new RoutedEventHandler(mi1_Click);
                    mi1.Style = (System.Windows.Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    context1.Items.Add(mi1);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le contexte menu tops euroleague,", e);
            }
        }
        /// <summary>
        /// Selection d'un item context menu : affichage
        /// </summary>
        private void mi1_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            type_actuel = Convert.ToInt32(mi.Tag);
            // Choosing a view restarts from the current game date. For type 0, journee and phase
            // are set again here from that date, because GetVariables does not touch them for that type.
            date = Partie.Partie_Memoire.DateActuelle;
            if (type_actuel == 0)
            {
                // These are the same steps and the same clamping the constructor uses to choose
                // the starting matchday and phase.
                int[] AL2 = Calendrier_SVC.GetAvancementFini(_tc._ligue.cp.id, date);
                journee = AL2[0];
                phase = AL2[1];
                if (phase > 2)
                {
                    phase = 2;
                    journee = 14;
                }
                else if (phase <= 1 && journee == 0)
                {
                    journee = 1;
                    phase = 1;
                }
            }

            // For types 2 and 3, this derives the keys from the reset date before the page is
            // refilled.
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The menu is attached to the button on each click, so its placement settings
                // apply to the button.
                button3.ContextMenu = this.context1;
                ContextMenuService.SetPlacement(button3.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
                Point point = button3.PointToScreen(new Point(0, 0));
                // Places the menu below a rectangle built from the button's screen origin, 14 wide
                // and one unit shorter than the button.
                ContextMenuService.SetPlacementRectangle(button3.ContextMenu, new Rect(point.X, point.Y, 14, button3.ActualHeight - 1));
                ContextMenuService.SetHorizontalOffset(button3.ContextMenu, 0);
                ContextMenuService.SetVerticalOffset(button3.ContextMenu, 0);
                // The menu is opened from code, so a plain click is enough to show it.
                context1.IsOpen = true;
            }
            catch (Exception ex)
            {
                // Errors are logged with the class and method name, and nothing is rethrown.
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
        #endregion

    }
}

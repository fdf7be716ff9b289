/*
 * A WPF view that shows cup leaders in six categories: rating, points, assists, rebounds, steals
 * and blocks. It can show them by matchday, by month or by season. The constructor wires the XAML
 * labels into one-slot arrays, builds the mode menu and sets the starting matchday and phase from
 * the finished calendar progress. Every navigation or mode change follows the same order: update
 * date or journee/phase, call GetVariables to turn them into query keys, then call Remplir.
 * Remplir reads the matching DYN_recompenses row and fills names, averages and photos. The leaders
 * block is hidden when no row matches.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using BPM2014.SVC;
using MemoireLangue;
using System.Data.SqlServerCe;
using Memoire.Partie;
using System.Globalization;
using BPM2014.SVC.Joueurs;

namespace BPM2014
{
    public partial class tops_eurocup
    {
        /// <summary>
        /// Parent view. It supplies the league id used to look up calendar progress and awards,
        /// plus the click handlers for player names and photos.
        /// </summary>
        private tops_championnat _tc;
        /// <summary>
        /// Display mode: 0 matchday, 1 week, 2 month, 3 season. The mode menu only offers 0, 2 and
        /// 3; the navigation handlers also handle 1.
        /// </summary>
        private int type_actuel;
        /// <summary>
        /// In matchday mode this is the phase (0 or 1). GetVariables reuses it as a query key: the
        /// year in month mode and 0 in season mode.
        /// </summary>
        private int phase;
        /// <summary>
        /// Matchday 1–6 within the phase in matchday mode. It holds the month number in month mode
        /// and 0 in season mode.
        /// </summary>
        private int journee;
        /// <summary>
        /// Reference date moved by the arrows in week, month and season modes. Remplir always
        /// derives the award year from it.
        /// </summary>
        private DateTime date;
        public tops_eurocup(tops_championnat tc)
        {
            _tc = tc;
            InitializeComponent();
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
            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("LIGUE_TYPE"));
            textBlock2.Text = Langue.GetStringFromResources("DERNIERE_EVAL");
            textBlock3.Text = Langue.GetStringFromResources("CLASSEMENT_POINTS");
            textBlock4.Text = Langue.GetStringFromResources("CARRIERE_T_9");
            textBlock5.Text = Langue.GetStringFromResources("CARRIERE_T_7");
            textBlock6.Text = Langue.GetStringFromResources("CARRIERE_T_8");
            textBlock7.Text = Langue.GetStringFromResources("CARRIERE_T_10");
            type_actuel = 0;
            date = Partie_Memoire.DateActuelle;
            // The picture clicks go to the parent's handler. Remplir stores the shown player's id
            // in each picture's Tag.
            pictureBox2.MouseDown += _tc._clicImageJoueur;
            pictureBox3.MouseDown += _tc._clicImageJoueur;
            pictureBox4.MouseDown += _tc._clicImageJoueur;
            pictureBox5.MouseDown += _tc._clicImageJoueur;
            pictureBox6.MouseDown += _tc._clicImageJoueur;
            pictureBox7.MouseDown += _tc._clicImageJoueur;
            // The first element is the matchday and the second the phase, both taken from matches
            // already played at the current game date.
            int[] tab = Calendrier_SVC.GetAvancementFini(_tc._ligue.cp.id, date);
            journee = tab[0];
            phase = tab[1];
            // Progress past phase 1 is shown as the last matchday (6) of phase 1. If nothing has
            // been played yet (0, 0), the view starts at matchday 1 of phase 0.
            if (phase > 1)
            {
                phase = 1;
                journee = 6;
            }
            else if (phase == 0 && journee == 0)
            {
                journee = 1;
            }
            // The menu must exist before the first fill. GetVariables runs before Remplir so the
            // query keys match the mode.
            RemplirContexte();
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }
        /// <summary>
        /// Placeholder arrays. The constructor body runs after these initializers and replaces each
        /// with a one-element array wrapping its XAML label, so index 0 is the only slot Remplir
        /// uses.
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
        /// Sets the header for the mode, then runs the award query with the current journee, phase,
        /// season start year and type_actuel. For matchday mode the header is the phase name
        /// followed by the matchday number. Any exception is logged and the screen keeps its
        /// previous content.
        /// </summary>
        private void Remplir(int type)
        {
            try
            {
                switch (type)
                {
                    case 0:
                        if (phase == 0) { textBlock1.Text = Langue.GetStringFromResources("REGULIERE"); }
                        else if (phase == 1) { textBlock1.Text = Langue.GetStringFromResources("EUROLEAGUE_TOP16"); }
                        textBlock1.Text += "       " + Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + journee + "    ";
                        break;
                    case 2:
                        // Formats the previous month as a year-month string and uppercases its
                        // first character. Some cultures give month names in lowercase, for
                        // example French.
                        textBlock1.Text = date.AddMonths(-1).ToString("y", CultureInfo.CurrentCulture).Substring(0, 1).ToUpper() + date.AddMonths(-1).ToString("y", CultureInfo.CurrentCulture).Substring(1);
                        break;
                    case 3:
                        // Season label as start year, a slash, then start year plus one, for
                        // example Y/Y+1.
                        textBlock1.Text = Langue.GetStringFromResources("CARRIERE_0") +
                            "  " + Calculs.GetAnneeDebut(date) + "/" + (Calculs.GetAnneeDebut(date) + 1);
                        break;

                }
                // A new connection is opened on every fill.
                SqlCeConnection con = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                con.Open();
                IDbCommand cmd;
                SqlCeCommand cmdCe = new SqlCeCommand("SELECT * FROM DYN_recompenses WHERE journee=@journee"
                    + " AND idl=@idl AND phase=@phase"
                    + " AND annee=@annee AND type=@type", con);
                cmdCe.Parameters.AddWithValue("@journee", journee);
                cmdCe.Parameters.AddWithValue("@idl", _tc._ligue.cp.id);
                cmdCe.Parameters.AddWithValue("@phase", phase);
                cmdCe.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut(date));
                // Uses type_actuel rather than the type argument. Every caller runs
                // GetVariables(type) first, which sets type_actuel to type, so both values are the
                // same.
                cmdCe.Parameters.AddWithValue("@type", type_actuel);
                cmd = cmdCe;
                IDataReader reader = cmd.ExecuteReader();
                // After the loop, i is 1 if at least one row was read and 0 otherwise. The 0 case
                // is what hides the block further down.
                int i = 0;
                while (reader.Read())
                {
                    // i is reset on every row, so each row writes slot 0. If several rows match,
                    // the last row read is the one shown.
                    i = 0;
                    // The category columns hold player ids; the matching *_moyenne columns hold
                    // the average shown beside the name.
                    int j = (int)reader["points"];
                    NomPts[i].Inlines.Clear();
                    Hyperlink hl = new Hyperlink();
                    hl.IsEnabled = true;
                    // The hyperlink's Tag carries the player id for the parent's click handler.
                    // The label and picture Tags get the same id.
                    hl.Tag = j;
                    hl.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    hl.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(j, false));
                    ressource_design.InitialiserHyperLink(hl);
                    NomPts[i].Inlines.Add(hl);
                    NomPts[i].Tag = j;
                    // The average is rounded to one decimal and formatted with the current
                    // culture, so 17.46 shows as 17.5.
                    ValeurPts[i].Text = Math.Round((double)reader["points_moyenne"], 1).ToString();
                    pictureBox3.Source = Transverse.Helper.Utils.GetImageSourceFromString(
                                        Joueurs_SVC.RechercherLienPhoto(j));
                    pictureBox3.Tag = j;
                    // The same steps repeat for each category: read the id, rebuild the link, set
                    // the rounded average, then load the photo into that category's picture.
                    j = (int)reader["eval"];
                    NomEval[i].Inlines.Clear();
                    hl = new Hyperlink();
                    hl.IsEnabled = true;
                    hl.Tag = j;
                    hl.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    hl.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(j, false));
                    ressource_design.InitialiserHyperLink(hl);
                    NomEval[i].Inlines.Add(hl);
                    NomEval[i].Tag = j;
                    ValeurEval[i].Text = Math.Round((double)reader["eval_moyenne"], 1).ToString();
                    pictureBox2.Source = Transverse.Helper.Utils.GetImageSourceFromString(
                                        Joueurs_SVC.RechercherLienPhoto(j));
                    pictureBox2.Tag = j;
                    j = (int)reader["passes"];
                    NomPasses[i].Inlines.Clear();
                    hl = new Hyperlink();
                    hl.IsEnabled = true;
                    hl.Tag = j;
                    hl.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    hl.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(j, false));
                    ressource_design.InitialiserHyperLink(hl);
                    NomPasses[i].Inlines.Add(hl);
                    NomPasses[i].Tag = j;
                    ValeurPasses[i].Text = Math.Round((double)reader["passes_moyenne"], 1).ToString();
                    pictureBox4.Source = Transverse.Helper.Utils.GetImageSourceFromString(
                                        Joueurs_SVC.RechercherLienPhoto(j));
                    pictureBox4.Tag = j;
                    j = (int)reader["rebonds"];
                    NomRebonds[i].Inlines.Clear();
                    hl = new Hyperlink();
                    hl.IsEnabled = true;
                    hl.Tag = j;
                    hl.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    hl.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(j, false));
                    ressource_design.InitialiserHyperLink(hl);
                    NomRebonds[i].Inlines.Add(hl);
                    NomRebonds[i].Tag = j;
                    ValeurRebonds[i].Text = Math.Round((double)reader["rebonds_moyenne"], 1).ToString();
                    pictureBox5.Source = Transverse.Helper.Utils.GetImageSourceFromString(
                                        Joueurs_SVC.RechercherLienPhoto(j));
                    pictureBox5.Tag = j;
                    j = (int)reader["interceptions"];
                    NomInt[i].Inlines.Clear();
                    hl = new Hyperlink();
                    hl.IsEnabled = true;
                    hl.Tag = j;
                    hl.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    hl.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(j, false));
                    ressource_design.InitialiserHyperLink(hl);
                    NomInt[i].Inlines.Add(hl);
                    NomInt[i].Tag = j;
                    ValeurInt[i].Text = Math.Round((double)reader["interceptions_moyenne"], 1).ToString();
                    pictureBox6.Source = Transverse.Helper.Utils.GetImageSourceFromString(
                                        Joueurs_SVC.RechercherLienPhoto(j));
                    pictureBox6.Tag = j;
                    j = (int)reader["contres"];
                    NomContre[i].Inlines.Clear();
                    hl = new Hyperlink();
                    hl.IsEnabled = true;
                    hl.Tag = j;
                    hl.Click += new RoutedEventHandler(_tc._clicHyperlinkJoueur);
                    hl.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(j, false));
                    ressource_design.InitialiserHyperLink(hl);
                    NomContre[i].Inlines.Add(hl);
                    NomContre[i].Tag = j;
                    // This average column is named contres_moyennes, with an s, unlike the other
                    // *_moyenne columns.
                    ValeurContre[i].Text = Math.Round((double)reader["contres_moyennes"], 1).ToString();
                    pictureBox7.Source = Transverse.Helper.Utils.GetImageSourceFromString(
                                        Joueurs_SVC.RechercherLienPhoto(j));
                    pictureBox7.Tag = j;

                    // The block is made visible on every row read, so a previous empty result is
                    // undone as soon as one row exists.
                    contenu_tops.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true); 
                    i++;
                }
                reader.Dispose();
                // No matching row means no award data for this period, so the whole block is
                // collapsed.
                if (i == 0)
                {
                    contenu_tops.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                }
                con.Close();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour remplir tops eurocup,", ex);
            }
        }

        /// <summary>
        /// Turns the mode and date into the journee/phase keys used by the query. Matchday mode
        /// keeps its navigated values. Week mode leaves them unchanged.
        /// </summary>
        private void GetVariables(int type)
        {
            switch (type)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    // Month mode targets the month before date. If date is in January, this gives
                    // journee 12 and phase set to the previous year.
                    journee = date.AddMonths(-1).Month;
                    phase = date.AddMonths(-1).Year;
                    break;
                case 3:
                    // Season mode has no matchday or phase, so both keys are zero and only the
                    // year derived from date selects the row.
                    journee = 0;
                    phase = 0;
                    break;
            }
            type_actuel = type;
        }

        /// <summary>
        /// Steps back one period. In matchday mode, going below matchday 1 moves to matchday 1 of
        /// the previous phase, and phase never drops below 0. From phase 1 matchday 1 this gives
        /// phase 0 matchday 1; from phase 0 matchday 1 nothing changes.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    journee--;
                    if (journee <= 0)
                    {
                        journee = 1;
                        phase--;
                        if (phase <= 0)
                        {
                            phase = 0;
                        }
                    }
                    break;
                case 1:
                    date = date.AddDays(-7);
                    break;
                case 2:
                    date = date.AddMonths(-1);
                    break;
                case 3:
                    date = date.AddYears(-1);
                    break;
            }
            // GetVariables must run after the date moves so the month and season keys follow the
            // new date.
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Steps forward one period. In matchday mode, phase 0 matchday 6 moves to phase 1 matchday
        /// 1. Phase 1 stops at matchday 6, since each phase here has six matchdays.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    if (phase == 0)
                    {
                        if (journee < 6)
                        {
                            journee++;
                        }
                        else
                        {
                            journee = 1;
                            phase = 1;
                        }
                    }
                    else if (phase == 1)
                    {
                        if (journee < 6)
                        {
                           journee++;
                        }
                    }
                    break;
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

        /// <summary>
        /// Builds the mode menu. Each item's Tag is the type code from tab_en, which is read back
        /// in mi1_Click. Items are cleared first so the menu does not grow if this method runs
        /// again.
        /// </summary>
        private void RemplirContexte()
        {
            try
            {
                context1.Items.Clear();
                context1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
                string[] tab = { Langue.GetStringFromResources("LIGUE_TYPE_TOP_JOURNEE"), 
                    Langue.GetStringFromResources("LIGUE_TYPE_TOP_MOIS"),
                    Langue.GetStringFromResources("LIGUE_TYPE_TOP_ANNEE")};
                // Parallel to tab: the labels for matchday, month and season map to codes 0, 2 and
                // 3.
                int[] tab_en = { 0, 2, 3, };
                MenuItem mi;
                for (int i = 0; i < tab.Length; i++)
                {
                    mi = new MenuItem();
                    mi.Tag = tab_en[i];
                    mi.Header = tab[i];
                    mi.Click += mi1_Click;
                    mi.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    context1.Items.Add(mi);
                }
            }
            catch (Exception eCC)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour remplir le contexte menu tops eurocup,", eCC);
            }
        }
        private void mi1_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            type_actuel = Convert.ToInt32(mi.Tag);
            // Switching mode always restarts from the current game date. In matchday mode
            // journee/phase restart from the finished progress at that date.
            date = Partie_Memoire.DateActuelle;
            // Same clamping as in the constructor: progress past phase 1 becomes phase 1 matchday
            // 6, and no progress becomes matchday 1.
            if (type_actuel == 0)
            {
                int[] tab = Calendrier_SVC.GetAvancementFini(_tc._ligue.cp.id, date);
                journee = tab[0];
                phase = tab[1];
                if (phase > 1)
                {
                    phase = 1;
                    journee = 6;
                }
                else if (phase == 0 && journee == 0)
                {
                    journee = 1;
                }
            }
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Opens the mode menu just under the button. The placement rectangle starts at the
        /// button's top-left corner in screen coordinates, is 14 wide and one pixel shorter than
        /// the button.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                button3.ContextMenu = context1;
                button3.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                Point p = button3.PointToScreen(new Point(0, 0));
                button3.ContextMenu.PlacementRectangle = new Rect(p.X, p.Y, 14, button3.ActualHeight - 1);
                button3.ContextMenu.HorizontalOffset = 0;
                button3.ContextMenu.VerticalOffset = 0;
                context1.IsOpen = true;
            }
            catch (Exception eC)
            {
                Transverse.Helper.Monitoring.Exception(eC,
                    this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }
    }
}

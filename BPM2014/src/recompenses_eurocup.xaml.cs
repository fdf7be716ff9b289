/*
 * Shows a competition's award winners (MVP, best defender, best young player and two five-player
 * teams) for a matchday, a month or a season, read from the DYN_recompenses table. The constructor
 * picks the starting matchday from the last finished one and builds the view menu. It then calls
 * GetVariables and Remplir, and every later change (arrow clicks, menu choice) repeats that same
 * order. The fields type_actuel, date, journee and phase are shared by all methods, and the
 * meaning of journee and phase changes with the view. GetVariables must therefore run before
 * Remplir so that the query gets the right values. Player names become hyperlinks and pictures
 * become clickable, and the owning recompenses_championnat handles both kinds of click.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WELVIVO;
using System.Data.SqlServerCe;
using System.Data;
using Transverse.Helper;
using BPM2014.SVC.Joueurs;
using System.Windows.Documents;
using Memoire.Partie;
using MemoireLangue;
using Transverse.Modules.Ressources;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for recompenses_eurocup.xaml
    /// </summary>
    public partial class recompenses_eurocup : UserControl
    {
        /// <summary>
        /// Owner control. It supplies the league id for the calendar lookup and the click handlers
        /// for player links and pictures.
        /// </summary>
        private recompenses_championnat _rc;

        /// <summary>
        /// Current view, a TypeContexte value taken from the menu item tags. It starts at 0, the
        /// tag of the first (matchday) menu entry.
        /// </summary>
        private int type_actuel;
        /// <summary>
        /// Meaning depends on the view: 0 or 1 (two phases of six matchdays) in the matchday view,
        /// the calendar year in the month view, and 0 in the season view. The value goes straight
        /// into the query's phase column.
        /// </summary>
        private int phase;
        /// <summary>
        /// Matchday 1 to 6 in the matchday view, month number 1 to 12 in the month view, and 0 in
        /// the season view.
        /// </summary>
        private int journee;
        /// <summary>
        /// Reference date for the month and season views. Its season start year fills the query's
        /// annee column in every view.
        /// </summary>
        private DateTime date;

        /// <summary>
        /// Display targets for each award, filled in the constructor. Single-winner awards use
        /// index 0 only, because Remplir writes to index j and resets it to 0 for each row.
        /// </summary>
        private TextBlock[] NomMVP = new TextBlock[1];
        private TextBlock[] NomMVPEtranger = new TextBlock[1];
        private TextBlock[] NomDefenseur = new TextBlock[1];
        private TextBlock[] NomJeune = new TextBlock[1];
        private TextBlock[] NomCinq_1 = new TextBlock[5];
        private TextBlock[] NomCinq_2 = new TextBlock[5];

        /// <summary>
        /// Suffix added to every award resource key. It is "_1" in a women's game, so for example
        /// RECOMPENSES_JEUNE becomes RECOMPENSES_JEUNE_1.
        /// </summary>
        private string femme = "";

        public recompenses_eurocup(recompenses_championnat rc)
        {
            _rc = rc;
            InitializeComponent();

            if (MemoireService.getSexePartie() == CONSTANTES.Joueurs.Joueurs_CONSTANTES.SEXE_FEMININ)
                femme = "_1";

            NomMVP = new TextBlock[] { label_1 };
            NomDefenseur = new TextBlock[] { label25 };
            NomJeune = new TextBlock[] { label35 };
            // Team labels in the order Remplir fills them: cinq_1 goes to label45 and cinq_5 goes
            // to label41; the second team follows the same pattern.
            NomCinq_1 = new TextBlock[] { label45, label44, label43, label42, label41 };
            NomCinq_2 = new TextBlock[] { label55, label54, label53, label52, label51 };

            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("LIGUE_TYPE"));

            // These season titles are only initial values, because Remplir overwrites them for the
            // chosen view.
            textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_NAT" + (string)(femme));
            textBlock4.Text = Langue.GetStringFromResources("RECOMPENSES_DEFENSEUR" + (string)(femme));
            textBlock5.Text = Langue.GetStringFromResources("RECOMPENSES_JEUNE" + (string)(femme));
            textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1" + (string)(femme));
            textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2" + (string)(femme));
            type_actuel = 0;
            date = Partie_Memoire.DateActuelle;

            // Picture clicks go to the owner's handler, which finds the player id in the picture's
            // Tag set by Remplir.
            pictureBox2.MouseDown += _rc._clicImageJoueur;
            pictureBox4.MouseDown += _rc._clicImageJoueur;
            pictureBox5.MouseDown += _rc._clicImageJoueur;

            // Index 0 holds the last finished matchday of this league at the current game date,
            // and index 1 holds its phase.
            int[] av = SVC.Calendrier_SVC.GetAvancementFini(_rc._ligue.cp.id, date);
            journee = av[0];
            phase = av[1];
            // Only phases 0 and 1 are shown, each with six matchdays. A later phase is clamped to
            // the last matchday of phase 1, so (3, 2) becomes journee 6, phase 1. Before any
            // matchday has finished, (0, 0) starts on matchday 1.
            if (phase > 1)
            {
                phase = 1;
                journee = 6;
            }
            else if (phase == 0 && journee == 0)
            {
                journee = 1;
            }
            // GetVariables must run before Remplir so the counters match the view that Remplir
            // queries.
            RemplirContexte();
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Sets the titles for the view, reads the award row for the current counters, and fills
        /// names, pictures and panels. Any error is logged and swallowed.
        /// </summary>
        private void Remplir(int type)
        {
            try
            {
                switch (type)
                {
                    case (int)TypeContexte.JOURNEE:
                        // Phase 0 gets the regular-season title and phase 1 the top-16 title, then
                        // the matchday number is appended, for example "... 4".
                        if (phase == 0)
                            textBlock1.Text = Langue.GetStringFromResources("REGULIERE");
                        else if (phase == 1)
                            textBlock1.Text = Langue.GetStringFromResources("EUROLEAGUE_TOP16");
                        textBlock1.Text += "       " + Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + journee + "    ";
                        textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_JOURNEE" + (string)(femme));
                        // Defender and young-player awards are read only for the season view, so
                        // their titles are blanked here and their panels are hidden below.
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1_JOURNEE" + (string)(femme));
                        textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2_JOURNEE" + (string)(femme));
                        break;
                    case (int)TypeContexte.JOURNEE_HEBDO:
                        break;
                    case (int)TypeContexte.MOIS:
                        // The "y" format is the current culture's year-month pattern, so the title
                        // shows the month and year of date.
                        textBlock1.Text = date.ToString("y", CultureInfo.CurrentCulture);
                        textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_MOIS" + (string)(femme));
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1_MOIS" + (string)(femme));
                        textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2_MOIS" + (string)(femme));
                        break;
                    case (int)TypeContexte.ANNEE:
                        // Shows the season start year and the next one, so a start year of 2014
                        // gives "2014/2015".
                        textBlock1.Text = Langue.GetStringFromResources("CARRIERE_0") + "  " + Calculs.GetAnneeDebut(date) + "/" + (Calculs.GetAnneeDebut(date) + 1);
                        textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_ANNEE" + (string)(femme));
                        textBlock4.Text = Langue.GetStringFromResources("RECOMPENSES_DEFENSEUR" + (string)(femme));
                        textBlock5.Text = Langue.GetStringFromResources("RECOMPENSES_JEUNE" + (string)(femme));
                        textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1" + (string)(femme));
                        textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2" + (string)(femme));
                        break;
                }

                SqlCeConnection con = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                con.Open();

                // journee and phase hold the matchday and phase, the month and year, or 0 and 0,
                // depending on the view. The idl value is fixed at 49. The filter uses type_actuel
                // rather than the type parameter, and every caller passes type_actuel, so the two
                // agree.
                IDbCommand cmdSELECT = new SqlCeCommand("SELECT * FROM DYN_recompenses WHERE journee=" + journee + " AND idl=49 AND phase=" + phase + " AND annee=" + Calculs.GetAnneeDebut(date) + " AND type=" + type_actuel, con);
                IDataReader drSELECT = cmdSELECT.ExecuteReader();
                int j = 0;
                while (drSELECT.Read())
                {
                    // j is reset for every row, so each row writes to index 0. If several rows
                    // match, the last row read is what stays displayed.
                    j = 0;

                    int idmvp = 0;

                    // Each award has its own try block. When the cell cannot be cast to int (for
                    // example a DBNull), the cast throws and only that award's panel is hidden.
                    try
                    {
                        idmvp = (int)drSELECT["mvp_nat"];
                        // Clearing first stops names from piling up across refreshes.
                        NomMVP[j].Inlines.Clear();
                        Hyperlink hyp = new Hyperlink();
                        hyp.IsEnabled = true;
                        // The Tag carries the player id that the owner's click handler reads.
                        hyp.Tag = idmvp;
                        hyp.Click += new RoutedEventHandler(_rc._clicHyperlinkJoueur);
                        hyp.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(idmvp));
                        ressource_design.InitialiserHyperLink(hyp);
                        NomMVP[j].Inlines.Add(hyp);

                        NomMVP[j].Tag = idmvp;

                        pictureBox2.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(idmvp));
                        pictureBox2.Tag = idmvp;

                        panel2.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch { panel2.Visibility = Utils.GetVisibilityFromBool(false); }

                    // The other views hide both the defender and young-player panels instead.
                    if (type_actuel == (int)TypeContexte.ANNEE)
                    {
                        try
                        {
                            idmvp = (int)drSELECT["defenseur"];
                            NomDefenseur[j].Inlines.Clear();
                            Hyperlink hyp = new Hyperlink();
                            hyp.IsEnabled = true;
                            hyp.Tag = idmvp;
                            hyp.Click += new RoutedEventHandler(_rc._clicHyperlinkJoueur);
                            hyp.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(idmvp));
                            ressource_design.InitialiserHyperLink(hyp);
                            NomDefenseur[j].Inlines.Add(hyp);

                            NomDefenseur[j].Tag = idmvp;

                            pictureBox4.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(idmvp));
                            pictureBox4.Tag = idmvp;

                            panel4.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch { panel4.Visibility = Utils.GetVisibilityFromBool(false); }

                        try
                        {
                            idmvp = (int)drSELECT["jeune"];
                            NomJeune[j].Inlines.Clear();
                            Hyperlink hyp = new Hyperlink();
                            hyp.IsEnabled = true;
                            hyp.Tag = idmvp;
                            hyp.Click += new RoutedEventHandler(_rc._clicHyperlinkJoueur);
                            hyp.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(idmvp));
                            ressource_design.InitialiserHyperLink(hyp);
                            NomJeune[j].Inlines.Add(hyp);

                            NomJeune[j].Tag = idmvp;

                            pictureBox5.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(idmvp));
                            pictureBox5.Tag = idmvp;

                            panel5.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch { panel5.Visibility = Utils.GetVisibilityFromBool(false); }
                    }
                    else
                    {
                        panel5.Visibility = Utils.GetVisibilityFromBool(false);
                        panel4.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    // If any of the five columns fails, the whole panel is hidden, even though
                    // labels filled by earlier columns already show new names.
                    try
                    {
                        for (int k = 0; k < 5; k++)
                        {
                            // For example, k = 2 reads column cinq_3 into label43.
                            idmvp = (int)drSELECT["cinq_" + (k + 1).ToString()];
                            NomCinq_1[k].Inlines.Clear();
                            Hyperlink hyp = new Hyperlink();
                            hyp.IsEnabled = true;
                            hyp.Tag = idmvp;
                            hyp.Click += new RoutedEventHandler(_rc._clicHyperlinkJoueur);
                            hyp.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(idmvp));
                            ressource_design.InitialiserHyperLink(hyp);
                            NomCinq_1[k].Inlines.Add(hyp);
                            NomCinq_1[k].Tag = idmvp;
                        }
                        panel6.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch { panel6.Visibility = Utils.GetVisibilityFromBool(false); }

                    try
                    {
                        for (int k = 0; k < 5; k++)
                        {
                            idmvp = (int)drSELECT["cinq2_" + (k + 1).ToString()];
                            NomCinq_2[k].Inlines.Clear();
                            Hyperlink hyp = new Hyperlink();
                            hyp.IsEnabled = true;
                            hyp.Tag = idmvp;
                            hyp.Click += new RoutedEventHandler(_rc._clicHyperlinkJoueur);
                            hyp.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(idmvp));
                            ressource_design.InitialiserHyperLink(hyp);
                            NomCinq_2[k].Inlines.Add(hyp);
                            NomCinq_2[k].Tag = idmvp;
                        }
                        panel7.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch { panel7.Visibility = Utils.GetVisibilityFromBool(false); }

                    // At least one row was found, so the whole award area is shown.
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(true);

                    // After the loop, j is 1 if any row was read and 0 otherwise.
                    j++;
                }
                drSELECT.Dispose();

                // When no row matches, the whole award area is hidden, which also hides the names
                // left from the previous result.
                if (j == 0)
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(false);

                con.Close();
            }
            catch (Exception ex)
            {
                // The display keeps whatever was updated before the failure.
                Monitoring.Exception("Probleme pour remplir récompenses eurocup,",ex);
            }
        }

        /// <summary>
        /// Turns date into the counters the query needs for the calendar views. The matchday view
        /// returns unchanged, because only the arrows and the menu move its counters. For example,
        /// a date in March 2015 gives journee 3, phase 2015.
        /// </summary>
        private void GetVariables(int type)
        {
            switch (type)
            {
                case (int)TypeContexte.JOURNEE:
                    return;
                case (int)TypeContexte.JOURNEE_HEBDO:
                    return;
                case (int)TypeContexte.MOIS:
                    {
                        // The month view looks up the month of "date", the same month as the title.
                        journee = date.Month;
                        phase = date.Year;
                        break;
                    }
                case (int)TypeContexte.ANNEE:
                    // Season rows are matched with journee and phase both 0.
                    journee = 0;
                    phase = 0;
                    break;
            }
        }

        /// <summary>
        /// Steps back one unit of the current view, then recomputes the counters and redraws.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case (int)TypeContexte.JOURNEE:
                    journee--;
                    // Going back from matchday 1 lands on matchday 1 of the previous phase, not
                    // its matchday 6. So (phase 1, matchday 1) becomes (phase 0, matchday 1), and
                    // (phase 0, matchday 1) stays where it is.
                    if (journee <= 0)
                    {
                        journee = 1;
                        phase--;
                        if (phase <= 0)
                            phase = 0;
                    }
                    break;
                case (int)TypeContexte.JOURNEE_HEBDO:
                    date = date.AddDays(-7);
                    break;
                case (int)TypeContexte.MOIS:
                    // GetVariables then derives the new month and year, so January 2015 minus one
                    // month gives journee 12, phase 2014.
                    date = date.AddMonths(-1);
                    break;
                case (int)TypeContexte.ANNEE:
                    date = date.AddYears(-1);
                    break;
            }

            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Steps forward one unit of the current view, then recomputes the counters and redraws.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case (int)TypeContexte.JOURNEE:
                    // Phase 0 runs through matchdays 1 to 6 and then continues at matchday 1 of
                    // phase 1. Phase 1 stops at matchday 6, so (1, 6) is the last position, the
                    // same one the constructor clamps to.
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
                            journee++;
                    }
                    break;
                case (int)TypeContexte.JOURNEE_HEBDO:
                    date = date.AddDays(7);
                    break;
                case (int)TypeContexte.MOIS:
                    date = date.AddMonths(1);
                    break;
                case (int)TypeContexte.ANNEE:
                    date = date.AddYears(1);
                    break;
            }

            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Builds the three-entry view menu. Each entry's Tag holds the value that mi1_Click stores
        /// in type_actuel.
        /// </summary>
        private void RemplirContexte()
        {
            try
            {
                context1.Items.Clear();

                // Styles come from the resources of frmSaisiesBoutons._This. A missing resource
                // throws, which is logged and leaves the menu partly built.
                context1.Style = (System.Windows.Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                string[] saisie = {
                                      Langue.GetStringFromResources("LIGUE_TYPE_TOP_JOURNEE"),
                                      Langue.GetStringFromResources("LIGUE_TYPE_TOP_MOIS"),
                                      Langue.GetStringFromResources("LIGUE_TYPE_TOP_ANNEE")
                                  };

                // The matchday entry is tagged 0, the same value the constructor starts with.
                int[] AvecDate = { 0, (int)TypeContexte.MOIS, (int)TypeContexte.ANNEE };
                for (int i = 0; i < saisie.Length; i++)
                {
                    MenuItem mi = new MenuItem();
                    mi.Tag = AvecDate[i];
                    mi.Header = saisie[i];
                    mi.Click += new RoutedEventHandler(mi1_Click);

                    mi.Style = (System.Windows.Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");

                    context1.Items.Add(mi);
                }
            }
            catch(Exception ex)
            {
                Monitoring.Exception("Probleme pour remplir le contexte menu récompenses eurocup,", ex);
            }
        }

        private void mi1_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            // Convert.ToInt32 reads the boxed int stored in the tag by RemplirContexte.
            type_actuel = Convert.ToInt32(mi.Tag);

            // Changing view always starts again from the current game date. The matchday counters
            // are set again from the last finished matchday, as in the constructor.
            date = Partie_Memoire.DateActuelle;
            // The month view opens on the previous month, so a game date in May shows April.
            if (type_actuel == (int)TypeContexte.MOIS)
                date = date.AddMonths(-1);
            // The matchday view takes its counters from the last finished matchday, with the same
            // clamping as the constructor. The season view keeps the current date, and
            // GetVariables zeroes its counters.
            if (type_actuel == (int)TypeContexte.JOURNEE)
            {
                int[] av = SVC.Calendrier_SVC.GetAvancementFini(_rc._ligue.cp.id, date);
                journee = av[0];
                phase = av[1];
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
        /// Opens the view menu on a normal click, placed below the button.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.button3.ContextMenu = this.context1;
                ContextMenuService.SetPlacement(this.button3.ContextMenu, PlacementMode.Bottom);

                Point screenPoint = button3.PointToScreen(new Point(0, 0));
                // The placement rectangle starts at the button's screen position and is 14 wide
                // and one unit shorter than the button.
                ContextMenuService.SetPlacementRectangle(this.button3.ContextMenu, new Rect(screenPoint.X, screenPoint.Y, 14, this.button3.ActualHeight - 1));

                // You can specify offsets for the context menu if your positioning requirements are pixel sensitive
                ContextMenuService.SetHorizontalOffset(this.button3.ContextMenu, 0);
                ContextMenuService.SetVerticalOffset(this.button3.ContextMenu, 0);

                this.context1.IsOpen = true;
            }
            catch (Exception _e)
            {
                Monitoring.Exception(_e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }
    }
}

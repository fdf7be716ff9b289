/*
 * Shows a league's top player in six statistic categories for a chosen week, month or season, with
 * each player's name as a link, the player's average and photo. The constructor binds the labels,
 * photo click handlers and period menu, then calls GetVariables and then Remplir. All methods
 * share four fields: date, type_actuel, journee and phase. GetVariables turns date and the mode
 * into journee and phase, and Remplir uses them to query DYN_recompenses, so GetVariables must
 * always run first. The previous/next buttons move date and the period menu resets it, and each
 * then calls that same pair.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using MemoireLangue;
using Memoire;
using Memoire.Partie;
using WELVIVO;
using System.Windows.Documents;
using Transverse;
using Transverse.Helper;
using BPM2014.SVC;

/// <summary>
/// Voici la partie graphique des tops NBA
/// </summary>

namespace BPM2014
{
    public partial class tops_NBA : UserControl
    {
        /// <summary>
        /// Supplies the league id (_ligue.cp.id), the match spacing rule used in mode 0, and the
        /// shared click handlers for player names and photos.
        /// </summary>
        tops_championnat _tc;

        /// <summary>
        /// phase and journee are the period keys passed to the query; only GetVariables sets them,
        /// and their meaning depends on the mode.
        /// </summary>
        int phase;
        int journee;
        /// <summary>
        /// Reference date of the displayed period: it starts at the current game date, the arrow
        /// buttons move it and the menu resets it.
        /// </summary>
        DateTime date;

        public tops_NBA(tops_championnat tc)
        {
            _tc = tc;

            InitializeComponent();

            // Each array holds a single TextBlock, replacing the field-initializer arrays, so
            // Remplir only ever writes index 0.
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

            // Opens in weekly mode (1) at the raw current date, without the move to Sunday that
            // mi1_Click applies.
            type_actuel = 1;
            date = Partie_Memoire.DateActuelle;

            // All six photos share one handler; Remplir stores the shown player's id in each
            // picture's Tag.
            pictureBox2.MouseDown += _tc._clicImageJoueur;
            pictureBox3.MouseDown += _tc._clicImageJoueur;
            pictureBox4.MouseDown += _tc._clicImageJoueur;
            pictureBox5.MouseDown += _tc._clicImageJoueur;
            pictureBox6.MouseDown += _tc._clicImageJoueur;
            pictureBox7.MouseDown += _tc._clicImageJoueur;


            // The menu is built first, and GetVariables must set journee and phase before Remplir
            // reads them.
            RemplirContexte();

            GetVariables(type_actuel);
            Remplir(type_actuel);

        }

        /// <summary>
        /// Mode: 0 between matchdays, 1 week, 2 month, 3 season. Remplir's query reads this field
        /// rather than its type parameter, and they match only because GetVariables assigns it.
        /// </summary>
        int type_actuel = 1;

        TextBlock[] NomEval = new TextBlock[1];
        TextBlock[] NomPts = new TextBlock[1];
        TextBlock[] NomPasses = new TextBlock[1];
        TextBlock[] NomRebonds = new TextBlock[1];
        TextBlock[] NomInt = new TextBlock[1];
        TextBlock[] NomContre = new TextBlock[1];

        TextBlock[] ValeurEval = new TextBlock[1];
        TextBlock[] ValeurPts = new TextBlock[1];
        TextBlock[] ValeurPasses = new TextBlock[1];
        TextBlock[] ValeurRebonds = new TextBlock[1];
        TextBlock[] ValeurInt = new TextBlock[1];
        TextBlock[] ValeurContre = new TextBlock[1];

        

        /// <summary>
        /// Remplis les tops
        /// </summary>
        /// <param name="type"></param>
        void Remplir(int type)
        {
            try
            {
                // Sets the period header only; the data lookup below is the same for every mode.
                switch (type)
                {
                    case 1
                            ://hebdomadaire
                        int num_semaine_debut = Utils.GetWeekNumber(date);


                        // Header runs from the first date of the week to a date exactly seven days
                        // later, e.g. a week starting on the 10th shows the 10th through the 17th.
                        textBlock1.Text =
                            Utils.GetFirstDateOfWeek(date.Year, num_semaine_debut).ToString("d", System.Globalization.CultureInfo.CurrentCulture)
                            + "  -  "
                            +
                            Utils.GetFirstDateOfWeek(date.Year, num_semaine_debut).AddDays(7).ToString("d", System.Globalization.CultureInfo.CurrentCulture);
                        break;
                    case 2
                            ://mensuel
                        textBlock1.Text = date.ToString("y", System.Globalization.CultureInfo.CurrentCulture).Substring(0, 1).ToUpper() + date.ToString("y", System.Globalization.CultureInfo.CurrentCulture).Substring(1);
                        break;
                    case 3
                            ://annuel
                        textBlock1.Text = Langue.GetStringFromResources("CARRIERE_0") + "  " + Calculs.GetAnneeDebut(date) + "/" + (Calculs.GetAnneeDebut(date) + 1);
                        break;
                    // Mode 0 leaves the previous header text in place.
                    case 0
                            ://entre 2 journées
                        break;
                }

                // A new connection is opened on each refill and closed after reading.
                SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cnn.Open();

                SqlCeCommand cmd = new SqlCeCommand(
                    "SELECT * FROM DYN_recompenses WHERE journee=@journee AND idl=@idl AND phase=@phase AND annee=@annee AND type=@type", cnn);
                cmd.Parameters.AddWithValue("@journee", journee);
                cmd.Parameters.AddWithValue("@idl", _tc._ligue.cp.id);
                cmd.Parameters.AddWithValue("@phase", phase);
                // annee always comes from GetAnneeDebut, separately from phase, which in the week
                // and month modes is the calendar year.
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut(date));
                cmd.Parameters.AddWithValue("@type", type_actuel);
                IDataReader dr = cmd.ExecuteReader();
                // Flags whether any row was read. It is reset to 0 at the start of each row and
                // incremented at the end, so after the loop it is 1 if rows came back and 0 if
                // none did. Every row writes to index 0, so the last row wins.
                int i = 0;


                while (dr.Read())
                {
                    i = 0;

                    // Each category column holds a player id; the same steps follow for all six: a
                    // link with the short name, the rounded average and the photo.
                    int idp = (int)dr["points"];
                    NomPts[i].Inlines.Clear();
                    Hyperlink h = new Hyperlink();
                    h.IsEnabled = true;
                    h.Tag = idp;
                    // The link's Tag carries the player id into the shared handler.
                    h.Click += _tc._clicHyperlinkJoueur.Invoke;
                    h.Inlines.Add(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idp, false));
                    ressource_design.InitialiserHyperLink(h);
                    NomPts[i].Inlines.Add(h);

                    NomPts[i].Tag = idp;
                    // Average rounded to one decimal, e.g. 18.46 shows as 18.5.
                    ValeurPts[i].Text = Math.Round((double)dr["points_moyenne"], 1).ToString();
                    pictureBox3.Source = Utils.GetImageSourceFromString(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherLienPhoto(idp));
                    // The photo's Tag holds the same id as the link, for _clicImageJoueur.
                    pictureBox3.Tag = idp;
                    //Valeure por le label Eval
                    idp = (int)dr["eval"];
                    NomEval[i].Inlines.Clear();
                    h = new Hyperlink();
                    h.IsEnabled = true;
                    h.Tag = idp;
                    h.Click += _tc._clicHyperlinkJoueur.Invoke;
                    h.Inlines.Add(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idp, false));
                    ressource_design.InitialiserHyperLink(h);
                    NomEval[i].Inlines.Add(h);

                    NomEval[i].Tag = idp;
                    ValeurEval[i].Text = Math.Round((double)dr["eval_moyenne"], 1).ToString();
                    pictureBox2.Source = Utils.GetImageSourceFromString(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherLienPhoto(idp));
                    pictureBox2.Tag = idp;

                    //Valeure por le label Passe
                    idp = (int)dr["passes"];
                    NomPasses[i].Inlines.Clear();
                    h = new Hyperlink();
                    h.IsEnabled = true;
                    h.Tag = idp;
                    h.Click += _tc._clicHyperlinkJoueur.Invoke;
                    h.Inlines.Add(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idp, false));
                    ressource_design.InitialiserHyperLink(h);
                    NomPasses[i].Inlines.Add(h);
                    NomPasses[i].Tag = idp;
                    ValeurPasses[i].Text = Math.Round((double)dr["passes_moyenne"], 1).ToString();
                    pictureBox4.Source = Utils.GetImageSourceFromString(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherLienPhoto(idp));
                    pictureBox4.Tag = idp;

                    //Valeure por le label rebond
                    idp = (int)dr["rebonds"];
                    NomRebonds[i].Inlines.Clear();
                    h = new Hyperlink();
                    h.IsEnabled = true;
                    h.Tag = idp;
                    h.Click += _tc._clicHyperlinkJoueur.Invoke;
                    h.Inlines.Add(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idp, false));
                    ressource_design.InitialiserHyperLink(h);
                    NomRebonds[i].Inlines.Add(h);
                    NomRebonds[i].Tag = idp;
                    ValeurRebonds[i].Text = Math.Round((double)dr["rebonds_moyenne"], 1).ToString();
                    pictureBox5.Source = Utils.GetImageSourceFromString(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherLienPhoto(idp));
                    pictureBox5.Tag = idp;

                    //Valeure por le label interception
                    idp = (int)dr["interceptions"];
                    NomInt[i].Inlines.Clear();
                    h = new Hyperlink();
                    h.IsEnabled = true;
                    h.Tag = idp;
                    h.Click += _tc._clicHyperlinkJoueur.Invoke;
                    h.Inlines.Add(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idp, false));
                    ressource_design.InitialiserHyperLink(h);
                    NomInt[i].Inlines.Add(h);
                    NomInt[i].Tag = idp;
                    ValeurInt[i].Text = Math.Round((double)dr["interceptions_moyenne"], 1).ToString();
                    pictureBox6.Source = Utils.GetImageSourceFromString(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherLienPhoto(idp));
                    pictureBox6.Tag = idp;

                    //Valeure por le label contre
                    idp = (int)dr["contres"];
                    NomContre[i].Inlines.Clear();
                    h = new Hyperlink();
                    h.IsEnabled = true;
                    h.Tag = idp;
                    h.Click += _tc._clicHyperlinkJoueur.Invoke;
                    h.Inlines.Add(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idp, false));
                    ressource_design.InitialiserHyperLink(h);
                    NomContre[i].Inlines.Add(h);
                    NomContre[i].Tag = idp;
                    ValeurContre[i].Text = Math.Round((double)dr["contres_moyennes"], 1).ToString();
                    pictureBox7.Source = Utils.GetImageSourceFromString(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherLienPhoto(idp));
                    pictureBox7.Tag = idp;

                    // Content becomes visible as soon as one row has been read.
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(true);

                    i++;
                }
                //fin du remplissage

                dr.Dispose();

                // With no rows, labels keep the previous period's values, so the whole block is
                // hidden rather than showing stale players.
                if (i == 0)
                {
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(false);
                }

                cnn.Close();

            }
            catch (Exception ex)
            {
                // Errors are logged, and the control keeps whatever it showed before.
                Transverse.Helper.Monitoring.Exception("Probleme pour remplir tops NBA,", ex);
            }
        }

        void GetVariables(int type)
        {
            if (type == 0)
            {
                // Mode 0 takes journee from element 0 and phase from element 1 of the league's
                // calendar progress at date.
                int[] avancement = Calendrier_SVC.GetAvancementFini(_tc._ligue.cp.id, date);

                journee = avancement[0];
                phase = avancement[1];

            }
            else if (type == 1)
            {
                // Week mode keys on the week number and the calendar year of date.
                journee = Utils.GetWeekNumber(date);
                phase = date.Year;
            }
            else if (type == 2)
            {
                // Month mode looks up the month of date. For example, 15 March 2014 gives
                // journee 3 and phase 2014, and 10 January 2014 gives journee 1 and phase 2014.
                // Both values come from date, so the year follows the month
                // across January.
                journee = date.Month;
                phase = date.Year;
            }
            else if (type == 3)
            {
                // Season mode sets both keys to 0, so only annee, idl and type select the rows.
                journee = 0;
                phase = 0;
            }

            // Any other type leaves journee and phase unchanged but still records the mode.
            type_actuel = type;
        }

        /// <summary>
        /// Bouton précédent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            // Steps date back one period of the current mode, then recomputes the keys and
            // refills.
            switch (type_actuel)
            {
                case 0:
                    // In mode 0 one step is the league's day gap between matches.
                    date = date.AddDays(-_tc._ligue.cp.regles.ecart_match);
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

            GetVariables(type_actuel);
            Remplir(type_actuel);
        }


        /// <summary>
        /// Bouton suivant
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            // Mirror of the previous button: moves date forward by one period of the current mode.
            switch (type_actuel)
            {
                case 0:
                    date = date.AddDays(_tc._ligue.cp.regles.ecart_match);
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

        void RemplirContexte()
        {
            try
            {
                // Clearing first keeps repeated calls from duplicating the entries.
                context1.Items.Clear();


                // Styles come from frmSaisiesBoutons._This; FindResource throws if a key is
                // missing, which the catch below logs.
                context1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                string[] mb_libelle = { Langue.GetStringFromResources("LIGUE_TYPE_TOP_SEMAINE"), Langue.GetStringFromResources("LIGUE_TYPE_TOP_MOIS"), Langue.GetStringFromResources("LIGUE_TYPE_TOP_ANNEE") };
                // The tags are indexed in parallel with the labels, so both arrays must keep the
                // same length and order. Mode 0 is not offered here.
                int[] mb_type = { 1, 2, 3 };
                for (int i = 0; i < mb_libelle.Length; i++)
                {
                    MenuItem mi = new MenuItem();
                    mi.Tag = mb_type[i];
                    mi.Header = mb_libelle[i];
                    // Every entry shares one handler, which reads the mode back from Tag.
                    mi.Click += mi1_Click;
                    mi.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    context1.Items.Add(mi);
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour remplir le contexte menu tops championnats NBA,", ex);
            }
        }

        void mi1_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            // Tag holds 1, 2 or 3 as set in RemplirContexte.
            type_actuel = Convert.ToInt32(mi.Tag);

            // Choosing a mode always restarts from the current game date.
            date = Partie_Memoire.DateActuelle;

            if (type_actuel == 2)
            {
                // Month mode shows the previous month, e.g. a game date of 15 March gives 15
                // February, so journee becomes 2.
                date = date.AddMonths(-1);
            }
            else if (type_actuel == 1)
            {
                // DayOfWeek 0 is Sunday: a Wednesday moves forward four days, and a Sunday stays
                // as it is.
                while ((int)date.DayOfWeek != 0)
                {
                    //on va au dimanche
                    date = date.AddDays(1);
                }
            }
            // Season mode keeps the current date unchanged.
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The menu is attached on each click before it is opened.
                button3.ContextMenu = context1;
                System.Windows.Controls.ContextMenuService.SetPlacement(button3.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
                Point relativePoint = button3.PointToScreen(new Point(0, 0));
                // The placement rectangle starts at the button's screen origin, is 14 wide and one
                // pixel shorter than the button, and the menu opens below it.
                System.Windows.Controls.ContextMenuService.SetPlacementRectangle(button3.ContextMenu, new Rect(relativePoint.X, relativePoint.Y, 14, button3.ActualHeight - 1));
                System.Windows.Controls.ContextMenuService.SetHorizontalOffset(button3.ContextMenu, 0);
                System.Windows.Controls.ContextMenuService.SetVerticalOffset(button3.ContextMenu, 0);
                // Opening it in code shows the menu on a normal click.
                context1.IsOpen = true;
            }
            catch (Exception ex)
            {
                // Failures are logged with the type and method name.
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
    }
}

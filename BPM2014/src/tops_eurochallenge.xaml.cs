/*
 * Shows, for one league, the best player in each of six statistics (evaluation, points, passes,
 * rebounds, interceptions, blocks) over a matchday, a month or a season, each with a name link, an
 * average and a photo. The selected period lives in the shared fields type_actuel, date, journee
 * and phase. The menu handler and the two arrow handlers change those fields, then always call
 * GetVariables followed by Remplir. GetVariables turns date into the journee/phase keys for the
 * month and year views, and Remplir uses them to title the view and to query DYN_recompenses.
 * Every shown name and photo carries the player id and hands clicks to the parent
 * tops_championnat.
 */
#region

using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using BPM2014.SVC.Joueurs;
using WELVIVO;
using Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;

#endregion

namespace BPM2014
{
    public partial class tops_eurochallenge : UserControl
    {
        #region Attributs
        /// <summary>
        /// Parent control; supplies the league id (_ligue.cp.id) used in every query and the click
        /// handlers for player links and photos.
        /// </summary>
        private readonly tops_championnat _tc;
        /// <summary>
        /// View kind: 0 matchday, 2 month, 3 season, matching the menu Tags and the cases in
        /// GetVariables and Remplir.
        /// </summary>
        private int type_actuel;
        /// <summary>
        /// Each name/value array holds one slot, and Remplir only writes index 0; the constructor
        /// replaces these placeholders with the XAML labels.
        /// </summary>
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
        /// Together with journee, this forms the period key sent to DYN_recompenses: matchday view
        /// uses matchday number and phase, month view uses month number and calendar year, and
        /// season view uses 0 and 0.
        /// </summary>
        private int phase;
        private int journee;
        /// <summary>
        /// Reference date: the month view uses the month before it, the season view uses its season
        /// start year, and the arrows move it.
        /// </summary>
        private DateTime date;

        #endregion

        public tops_eurochallenge(tops_championnat tc)
        {
            _tc = tc;
            InitializeComponent();

            // Names and values are paired per statistic, so index 0 of NomX and ValeurX always
            // describe the same player.
            NomEval = new[] {label_1};
            ValeurEval = new[] {label1};
            NomPts = new[] {label15};
            ValeurPts = new[] {label10};
            NomPasses = new[] {label25};
            ValeurPasses = new[] {label20};
            NomRebonds = new[] {label35};
            ValeurRebonds = new[] {label30};
            NomInt = new[] {label45};
            ValeurInt = new[] {label40};
            NomContre = new[] {label55};
            ValeurContre = new[] {label50};

            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("LIGUE_TYPE"));
            textBlock2.Text = Langue.GetStringFromResources("DERNIERE_EVAL");
            textBlock3.Text = Langue.GetStringFromResources("CLASSEMENT_POINTS");
            textBlock4.Text = Langue.GetStringFromResources("CARRIERE_T_9");
            textBlock5.Text = Langue.GetStringFromResources("CARRIERE_T_7");
            textBlock6.Text = Langue.GetStringFromResources("CARRIERE_T_8");
            textBlock7.Text = Langue.GetStringFromResources("CARRIERE_T_10");

            type_actuel = 0;
            // The view starts from the current in-game date.
            date = Partie_Memoire.DateActuelle;

            // Remplir sets each picture's Tag to the id of the player it shows, so these shared
            // handlers receive a tagged image.
            pictureBox2.MouseDown += _tc._clicImageJoueur;
            pictureBox3.MouseDown += _tc._clicImageJoueur;
            pictureBox4.MouseDown += _tc._clicImageJoueur;
            pictureBox5.MouseDown += _tc._clicImageJoueur;
            pictureBox6.MouseDown += _tc._clicImageJoueur;
            pictureBox7.MouseDown += _tc._clicImageJoueur;
            // Index 0 is the last completed matchday and index 1 its phase.
            int[] avancement = BPM2014.SVC.Calendrier_SVC.GetAvancementFini(_tc._ligue.cp.id, date);
            journee = avancement[0];
            phase = avancement[1];
            // Anything past phase 1 is shown as phase 1 matchday 6, the last step the right arrow
            // can reach; before any matchday is played (0, 0), matchday 1 is shown instead.
            if (phase > 1)
            {
                phase = 1; journee = 6;
            }
            else if ((phase == 0) && (journee == 0))
            {
                journee = 1;
            }

            // The menu is built first, then the keys are derived, then the data is loaded. Remplir
            // depends on the keys GetVariables sets.
            RemplirContexte();
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        #region Fonctions

        /// <summary>
        /// Remplir la fiche
        /// </summary>
        /// <param name="type">type</param>
        private void Remplir(int type)
        {
            try
            {
                switch (type)
                {
                    case 0:
                                 {
                                     // Phase 1 is shown as regular season and phase 2 as top 16;
                                     // for phase 0 no label is set, so only the matchday text is
                                     // shown.
                                     textBlock1.Text = "";
                                     if (phase == 1)
                                     {
                                         textBlock1.Text = Langue.GetStringFromResources("REGULIERE");
                                     } else if (phase == 2)
                                     {
                                         textBlock1.Text = Langue.GetStringFromResources("EUROLEAGUE_TOP16");
                                     }
                                     textBlock1.Text += "       " + Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + journee + "    ";
                                     break;
                                 }
                    case 2:
                                 {
                                     // Uses the previous month, matching the key GetVariables
                                     // derives, formatted with the culture's year-month pattern
                                     // and given a capital first letter, e.g. fr-FR "février 2014"
                                     // becomes "Février 2014".
                                     textBlock1.Text = date.AddMonths(-1).ToString("y", CultureInfo.CurrentCulture).Substring(0, 1).ToUpper() +
                                                       date.AddMonths(-1).ToString("y", CultureInfo.CurrentCulture).Substring(1);
                                     break;
                                 }
                    case 3:
                                 {
                                     // Season label from the start year, e.g. a start year of 2013
                                     // gives "2013/2014".
                                     textBlock1.Text = Langue.GetStringFromResources("CARRIERE_0") + "  " + Calculs.GetAnneeDebut(date) + "/" +
                                                       (Calculs.GetAnneeDebut(date) + 1);
                                     break;
                                 }
                }
                SqlCeConnection connect = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connect.Open();

                // At most one row is expected per league, period key, season and view kind.
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM DYN_recompenses WHERE journee=@journee AND idl=@idl AND phase=@phase" +
                                                " AND annee=@annee AND type=@type", connect);
                cmd.Parameters.AddWithValue("@journee", journee);
                cmd.Parameters.AddWithValue("@idl", _tc._ligue.cp.id);
                cmd.Parameters.AddWithValue("@phase", phase);
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut(date));
                // Filters on the field rather than the parameter; GetVariables has just set
                // type_actuel to the same value before each call in this file.
                cmd.Parameters.AddWithValue("@type", type_actuel);

                IDataReader dr = cmd.ExecuteReader();
                int i = 0;
                while (dr.Read())
                {
                    // The index is reset for every row, so each row writes slot 0 and a later row
                    // overwrites an earlier one; after the loop i is 1 if any row was read and 0
                    // otherwise.
                    i = 0;
                    // Each statistic column stores a player id; unboxing needs an int, and a
                    // DBNull value throws InvalidCastException, which the catch below logs.
                    int id_joueur = (int)dr["points"];
                    NomPts[i].Inlines.Clear();
                    System.Windows.Documents.Hyperlink _note = new System.Windows.Documents.Hyperlink();
                        _note.IsEnabled = true;
                        _note.Tag = id_joueur;
                        // Clicking the name runs the parent's player handler; the Tag carries the
                        // player id.
                        _note.Click += _tc._clicHyperlinkJoueur.Invoke;
                    _note.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_joueur, false));
                        ressource_design.InitialiserHyperLink(_note);
                    NomPts[i].Inlines.Add(_note);
                    NomPts[i].Tag = id_joueur;
                    // Shows the average rounded to one decimal with current-culture formatting,
                    // e.g. 17.46 becomes "17.5" (or "17,5").
                    ValeurPts[i].Text = Math.Round((double)dr["points_moyenne"], 1).ToString();

                    pictureBox3.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id_joueur));
                    pictureBox3.Tag = id_joueur;

                   // The same pattern repeats for each remaining statistic, each with its own
                   // label pair and picture.
                   id_joueur = (int)dr["eval"];
                    NomEval[i].Inlines.Clear();
                    System.Windows.Documents.Hyperlink _note1 = new System.Windows.Documents.Hyperlink();
                        _note1.IsEnabled = true;
                        _note1.Tag = id_joueur;
                        _note1.Click += _tc._clicHyperlinkJoueur.Invoke;
                    _note1.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_joueur, false));
                        ressource_design.InitialiserHyperLink(_note1);
                    NomEval[i].Inlines.Add(_note1);
                    NomEval[i].Tag = id_joueur;
                    ValeurEval[i].Text = Math.Round((double)dr["eval_moyenne"], 1).ToString();
                    pictureBox2.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id_joueur));
                    pictureBox2.Tag = id_joueur;

                    id_joueur = (int)dr["passes"];
                    NomPasses[i].Inlines.Clear();
                    System.Windows.Documents.Hyperlink _note2 = new System.Windows.Documents.Hyperlink();
                        _note2.IsEnabled = true;
                        _note2.Tag = id_joueur;
                        _note2.Click += _tc._clicHyperlinkJoueur.Invoke;
                    _note2.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_joueur, false));
                        ressource_design.InitialiserHyperLink(_note2);
                    NomPasses[i].Inlines.Add(_note2);
                    NomPasses[i].Tag = id_joueur;
                    ValeurPasses[i].Text = Math.Round((double)dr["passes_moyenne"], 1).ToString();
                    pictureBox4.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id_joueur));
                    pictureBox4.Tag = id_joueur;

                    id_joueur = (int)dr["rebonds"];
                    NomRebonds[i].Inlines.Clear();
                    System.Windows.Documents.Hyperlink _note3 = new System.Windows.Documents.Hyperlink();
                        _note3.IsEnabled = true;
                        _note3.Tag = id_joueur;
                        _note3.Click += _tc._clicHyperlinkJoueur.Invoke;
                    _note3.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_joueur, false));
                        ressource_design.InitialiserHyperLink(_note3);
                    NomRebonds[i].Inlines.Add(_note3);
                    NomRebonds[i].Tag = id_joueur;
                    ValeurRebonds[i].Text = Math.Round((double)dr["rebonds_moyenne"], 1).ToString();
                    pictureBox5.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id_joueur));
                    pictureBox5.Tag = id_joueur;

                    id_joueur = (int)dr["interceptions"];
                    NomInt[i].Inlines.Clear();
                    System.Windows.Documents.Hyperlink _note4 = new System.Windows.Documents.Hyperlink();
                        _note4.IsEnabled = true;
                        _note4.Tag = id_joueur;
                        _note4.Click += _tc._clicHyperlinkJoueur.Invoke;
                    _note4.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_joueur, false));
                        ressource_design.InitialiserHyperLink(_note4);
                    NomInt[i].Inlines.Add(_note4);
                    NomInt[i].Tag = id_joueur;
                    ValeurInt[i].Text = Math.Round((double)dr["interceptions_moyenne"], 1).ToString();
                    pictureBox6.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id_joueur));
                    pictureBox6.Tag = id_joueur;

                    id_joueur = (int)dr["contres"];
                    NomContre[i].Inlines.Clear();
                    System.Windows.Documents.Hyperlink _note5 = new System.Windows.Documents.Hyperlink();
                        _note5.IsEnabled = true;
                        _note5.Tag = id_joueur;
                        _note5.Click += _tc._clicHyperlinkJoueur.Invoke;
                    _note5.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_joueur, false));
                        ressource_design.InitialiserHyperLink(_note5);
                    NomContre[i].Inlines.Add(_note5);
                    NomContre[i].Tag = id_joueur;
                    ValeurContre[i].Text = Math.Round((double)dr["contres_moyennes"], 1).ToString();
                    pictureBox7.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id_joueur));
                    pictureBox7.Tag = id_joueur;
                    // The results panel is shown as soon as one row has been rendered.
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(true);
                    i++;
                }
                dr.Dispose();
                // With no row for the period, the panel is hidden, leaving the previous names and
                // photos unseen rather than cleared.
                if (i == 0)
                {
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(false);
                }
                connect.Close();
            }
            catch (Exception o)
            {
                // Any failure (connection, query or cast) is logged and leaves the labels partly
                // updated.
                Monitoring.Exception("Probleme pour remplir tops eurochallenge,", o);
            }
        }

        /// <summary>
        /// Positionne les variables journee phase selon le type
        /// </summary>
        /// <param name="type">Le type</param>
        private void GetVariables(int type)
        {
            switch (type)
            {
                // Matchday view keeps journee and phase as set by the constructor, the menu or the
                // arrow buttons.
                case 0:
                case 1:
                    break;
                case 2:     // Le mois
                    // Month view points to the previous month, e.g. date 15 March 2014 gives
                    // journee 2 and phase 2014; January rolls back to December of the previous
                    // year.
                    journee = date.AddMonths(-1).Month;
                    phase = date.AddMonths(-1).Year;
                    break;
                case 3:     // L'annee
                    // Season view uses zero keys; the season itself is picked by the annee
                    // parameter in Remplir.
                    journee = 0;
                    phase = 0;
                    break;
            }
            // Records the view kind that Remplir's query reads.
            type_actuel = type;
        }

        /// <summary>
        /// Date précédente
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    // Steps back one matchday; below 1 it moves to matchday 1 of the previous
                    // phase, never below phase 0, e.g. phase 1 matchday 1 becomes phase 0 matchday
                    // 1.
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
                    // Moves the date one week back; GetVariables leaves journee and phase
                    // unchanged for this kind.
                    date = date.AddDays(-7);
                    break;
                case 2:
                    // Moving the date changes the month GetVariables derives, e.g. March to
                    // February gives the January key.
                    date = date.AddMonths(-1);
                    break;
                case 3:
                    date = date.AddYears(-1);
                    break;
            }
            // Keys are re-derived from the new date before the refill, so the month and season
            // views follow the arrow.
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Date prochaine
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    // In phase 0 the matchday grows to 6, and the next click jumps to phase 1
                    // matchday 1.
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
                    else if ((phase == 1) && (journee < 6))
                    {
                        // Phase 1 stops at matchday 6, the same ceiling the constructor clamps to;
                        // after that the click changes nothing but still reloads the view.
                        journee++;

                    }
                    break;
                case 1:
                    date = date.AddDays(7);
                    break;
                case 2:
                    date = date.AddMonths(1);
                    break;
                // Moves forward one season; nothing caps how far ahead the date can go.
                case 3:
                    date = date.AddYears(1);
                    break;
            }
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Remplir le contexte
        /// </summary>
        private void RemplirContexte()
        {
            try
            {
                // Clearing first keeps the three entries from being duplicated if the menu is
                // built again.
                context1.Items.Clear();
                context1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                string[] libelle = { Langue.GetStringFromResources("LIGUE_TYPE_TOP_JOURNEE"), Langue.GetStringFromResources("LIGUE_TYPE_TOP_MOIS"), Langue.GetStringFromResources("LIGUE_TYPE_TOP_ANNEE") };
                // Parallel to libelle: each entry's Tag is the view kind mi1_Click switches to.
                // Kind 1 is not offered.
                int[] id = { 0, 2, 3 };
                for (int i = 0; i < libelle.Length; i++)
                {
                    System.Windows.Controls.MenuItem contextMenuItem = new System.Windows.Controls.MenuItem();
                    contextMenuItem.Tag = id[i];
                    contextMenuItem.Header = libelle[i];
                    contextMenuItem.Click += mi1_Click;
                    // Both styles are looked up in the resources of frmSaisiesBoutons._This, so
                    // that instance must exist before this control is built.
                    contextMenuItem.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    context1.Items.Add(contextMenuItem);
                }
            }
            catch (Exception o)
            {
                Monitoring.Exception("Probleme pour remplir le contexte menu tops eurochllange,", o);
            }
        }

        /// <summary>
        /// Ouvrir le contexte
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void mi1_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.MenuItem m = (System.Windows.Controls.MenuItem)sender;
            // The Tag holds the boxed int set in RemplirContexte.
            type_actuel = Convert.ToInt32(m.Tag);
            // Each switch resets the view to the current in-game date, dropping any arrow
            // navigation.
            date = Partie_Memoire.DateActuelle;
            // Only the matchday view reloads progress from the calendar, with the same clamping as
            // the constructor; the month and season keys come from GetVariables.
            if (type_actuel == 0)
            {
                int[] avancement = BPM2014.SVC.Calendrier_SVC.GetAvancementFini(_tc._ligue.cp.id, date);
                journee = avancement[0];
                phase = avancement[1];
                if (phase > 1)
                {
                    phase = 1; journee = 6;
                }
                else if ((phase == 0) && (journee == 0))
                {
                    journee = 1;
                }
            }
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Context disponible
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The menu is attached and opened on a plain click, not only on right-click.
                button3.ContextMenu = context1;
                ContextMenuService.SetPlacement(button3.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
                Point p = button3.PointToScreen(new Point(0, 0));
                // Placement rectangle at the button's screen origin, 14 wide and one unit shorter
                // than the button, combined with Bottom placement.
                ContextMenuService.SetPlacementRectangle(button3.ContextMenu, new Rect(p.X, p.Y, 14, button3.ActualHeight - 1));
                ContextMenuService.SetHorizontalOffset(button3.ContextMenu, 0);
                ContextMenuService.SetVerticalOffset(button3.ContextMenu, 0);
                // Opening the menu here is what shows it; choosing an entry then runs mi1_Click.
                context1.IsOpen = true;
            }
            catch (Exception err)
            {
                // Logs the error with the control type and method name; the menu just stays
                // closed.
                Monitoring.Exception(err, GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        #endregion
    }
}

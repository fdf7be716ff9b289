/*
 * Shows a league's basketball award winners (two conference MVPs, best defender, young player,
 * sixth man and up to three five-player teams) for a chosen period, read from the DYN_recompenses
 * table of a SQL Server Compact database. The period kind is held in type_actuel and the position
 * within it in date. GetVariables turns date into the journee and phase query keys, then Remplir
 * writes the headers and runs the query that fills the names, photos and panels. The constructor,
 * the arrow handlers and the menu handler each move date or the type and then call GetVariables
 * before Remplir, because Remplir reads the fields GetVariables sets. Click handling for player
 * names and photos is delegated to the parent recompenses_championnat.
 */
using System;
using BPM2014.SVC.Joueurs;
using WELVIVO;
using Memoire;
using Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BPM2014
{
    public partial class recompenses_NBA : UserControl
    {
        /// <summary>
        /// Period kind: 1 week, 2 month, 3 season. Remplir and both arrow handlers also handle 0
        /// (matchday), but the menu only assigns tags 1 to 3.
        /// </summary>
        private int type_actuel = 1;
        /// <summary>
        /// Query key set by GetVariables: the year for weeks and months, 0 for a season.
        /// </summary>
        private int phase;
        /// <summary>
        /// Query key set by GetVariables: the week number, the month number (1 to 12), or 0 for a
        /// season.
        /// </summary>
        private int journee;
        /// <summary>
        /// Cursor date inside the shown period. It starts at the game's current date and the arrow
        /// buttons move it by one period.
        /// </summary>
        private DateTime date;
        private recompenses_championnat _rc;
        /// <summary>
        /// Suffix added to every resource key. It becomes "_1" when the game's sex setting is 1,
        /// which selects the alternate wording of each label.
        /// </summary>
        private string femme = "";

        // nomJoueurs

        private TextBlock[] NomMVPOuest = new TextBlock[1];
        private TextBlock[] NomMVPEst = new TextBlock[1];
        private TextBlock[] NomDefenseur = new TextBlock[1];
        private TextBlock[] NomJeune = new TextBlock[1];
        private TextBlock[] Nom6Homme = new TextBlock[1];
        /// <summary>
        /// Five slots, one per team member, filled from columns cinq_1..cinq_5. The constructor
        /// replaces these placeholder arrays with the real labels.
        /// </summary>
        private TextBlock[] NomCinq_1 = new TextBlock[5];
        private TextBlock[] NomCinq_2 = new TextBlock[5];
        private TextBlock[] NomCinq_3 = new TextBlock[5];

        public recompenses_NBA(recompenses_championnat rc)
        {
            _rc = rc;
            InitializeComponent();

            if (MemoireService.getSexePartie() == 1)
            {
                femme = "_1";
            }

            NomMVPOuest = new[] { label_1 };
            NomMVPEst = new[] { label15 };
            NomDefenseur = new[] { label25 };
            NomJeune = new[] { label35 };
            Nom6Homme = new[] { label350 };
            // Labels are listed in reverse, so column cinq_1 goes to label45 and cinq_5 goes to
            // label41.
            NomCinq_1 = new[] { label45, label44, label43, label42, label41 };
            NomCinq_2 = new[] { label55, label54, label53, label52, label51 };
            NomCinq_3 = new[] { label550, label540, label530, label520, label510 };

            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("LIGUE_TYPE"));

            textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_NAT" + femme);
            textBlock3.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_ETRANGER" + femme);
            textBlock4.Text = Langue.GetStringFromResources("RECOMPENSES_DEFENSEUR" + femme);
            textBlock5.Text = Langue.GetStringFromResources("RECOMPENSES_JEUNE" + femme);
            textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1" + femme);
            textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2" + femme);
            type_actuel = 1;
            date = Partie_Memoire.DateActuelle;
            // Remplir stores the player id in each picture's Tag, so the parent's shared handler
            // can tell which player was clicked.
            pictureBox2.MouseDown += _rc._clicImageJoueur;
            pictureBox3.MouseDown += _rc._clicImageJoueur;
            pictureBox4.MouseDown += _rc._clicImageJoueur;
            pictureBox5.MouseDown += _rc._clicImageJoueur;
            pictureBox50.MouseDown += _rc._clicImageJoueur;

            // The context menu is built once here and reused by button3_Click.
            RemplirContexte();

            // GetVariables must run first, because Remplir's query reads the journee and phase it
            // sets.
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Writes the period headers for the given type, then loads the matching DYN_recompenses
        /// row and fills each award slot. An award is shown only if its column casts to an int and
        /// the name and photo lookups succeed; otherwise its panel is hidden. The switch reads the
        /// parameter, while the query and the column choices read type_actuel, and every caller
        /// passes type_actuel.
        /// </summary>
        private void Remplir(int type)
        {
            try
            {
                
                switch (type)
                {
                    case 0:
                        textBlock1.Text = Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + journee +
                                          "    ";
                        textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_OUEST" + femme);
                        textBlock3.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_EST" + femme);
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1_JOURNEE" + femme);
                        textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2_JOURNEE" + femme);
                        break;

                    case 1:
                        // Week header: from the first date of date's week to seven days later,
                        // which is the first day of the following week. A week starting on the 6th
                        // shows "6 - 13" in the current culture's short date format.
                        var semaine = Utils.GetWeekNumber(date);
                        textBlock1.Text = Utils.GetFirstDateOfWeek(date.Year, semaine).ToString(
                            "d",
                            System.Globalization.CultureInfo.CurrentCulture) + "  -  " +
                                          Utils.GetFirstDateOfWeek(date.Year, semaine).AddDays(7).ToString(
                                              "d",
                                              System.Globalization.CultureInfo.CurrentCulture);
                        textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_OUEST" + femme);
                        textBlock3.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_EST" + femme);
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1_SEMAINE" + femme);
                        textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2_SEMAINE" + femme);
                        break;

                    case 2:
                        // The "y" standard format gives the culture's year-month pattern, for
                        // example "March 2015" under en-US.
                        textBlock1.Text = date.ToString("y", System.Globalization.CultureInfo.CurrentCulture);
                        textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_OUEST" + femme);
                        textBlock3.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_EST" + femme);
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1_MOIS" + femme);
                        textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2_MOIS" + femme);
                        break;

                    case 3:
                        // The season is labelled by its start year and the next one, so a
                        // GetAnneeDebut result of 2014 gives "2014/2015".
                        textBlock1.Text = Langue.GetStringFromResources("CARRIERE_0") + "  " +
                                          Calculs.GetAnneeDebut(date) + "/" + (Calculs.GetAnneeDebut(date) + 1);
                        // textBlock3 is left unchanged in this case, but its panel3 is hidden
                        // below for season mode anyway.
                        textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_ANNEE" + femme);
                        textBlock4.Text = Langue.GetStringFromResources("RECOMPENSES_DEFENSEUR" + femme);
                        textBlock5.Text = Langue.GetStringFromResources("RECOMPENSE_ROOKIE" + femme);
                        textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1" + femme);
                        textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2" + femme);
                        textBlock70.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ3" + femme);
                        textBlock50.Text = Langue.GetStringFromResources("RECOMPENSES_6HOMME" + femme);
                        break;
                }

                SqlCeConnection con = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                con.Open();
                // The five parameters identify a single award row. If several rows match, each one
                // overwrites the same labels, so the last row read is what stays on screen.
                SqlCeCommand com = new SqlCeCommand(
                    "SELECT * FROM DYN_recompenses WHERE journee=@journee AND idl=@idl" +
                    " AND phase=@phase AND annee=@annee AND type=@type",
                    con);
                com.Parameters.AddWithValue("@journee", journee);
                com.Parameters.AddWithValue("@idl", _rc._ligue.cp.id);
                com.Parameters.AddWithValue("@phase", phase);
                // annee always comes from the season start year of date, so in season mode
                // (journee and phase both 0) it alone picks the season.
                com.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut(date));
                com.Parameters.AddWithValue("@type", type_actuel);
                SqlCeDataReader reader = com.ExecuteReader();

                // j is reset to 0 at the start of each row and incremented at the end. After the
                // loop it is 1 if any row was read and 0 if none was, which drives the empty check
                // below.
                int j = 0;
                while (reader.Read())
                {
                    j = 0;

                    int id = 0;
                    // The east MVP (column mvp_etranger) exists only for week, month and matchday
                    // periods; in season mode its panel is always hidden.
                    if (type_actuel < 3)
                    {
                        try
                        {
                            // The (int) cast throws when the column holds DBNull, and the catch
                            // then hides the panel. An award with no winner therefore simply
                            // disappears instead of showing a stale name.
                            id = (int) reader["mvp_etranger"];
                            NomMVPEst[j].Inlines.Clear();
                            // The id is kept in the link's Tag, which is how the parent's click
                            // handler can identify the player.
                            Hyperlink hyperLink = new Hyperlink { IsEnabled = true };
                            hyperLink.Click += _rc._clicHyperlinkJoueur.Invoke;
                            hyperLink.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id, false));
                            hyperLink.Tag = id;
                            ressource_design.InitialiserHyperLink(hyperLink);
                            NomMVPEst[j].Inlines.Add(hyperLink);
                            NomMVPEst[j].Tag = id;
                            pictureBox3.Source =
                                Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id));
                            pictureBox3.Tag = id;
                            panel3.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            panel3.Visibility = Utils.GetVisibilityFromBool(false);
                        }
                    }
                    else
                    {
                        panel3.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    try
                    {
                        // The west MVP slot is filled for every period type. In season mode its
                        // header (textBlock2) reads as the season MVP instead.
                        id = (int) reader["mvp_nat"];
                        NomMVPOuest[j].Inlines.Clear();
                        Hyperlink hyperLink = new Hyperlink { IsEnabled = true, Tag = id };
                        hyperLink.Click += _rc._clicHyperlinkJoueur.Invoke;
                        hyperLink.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id, false));
                        ressource_design.InitialiserHyperLink(hyperLink);
                        NomMVPOuest[j].Inlines.Add(hyperLink);
                        NomMVPOuest[j].Tag = id;
                        pictureBox2.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id));
                        pictureBox2.Tag = id;
                        panel2.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch
                    {
                        panel2.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    // Defender, young player and sixth man are season-only awards; for shorter
                    // periods their three panels are hidden.
                    if (type_actuel == 3)
                    {
                        try
                        {
                            id = (int) reader["defenseur"];
                            NomDefenseur[j].Inlines.Clear();
                            Hyperlink hyperLink = new Hyperlink { IsEnabled = true, Tag = id };
                            hyperLink.Click += _rc._clicHyperlinkJoueur.Invoke;
                            hyperLink.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id, false));
                            ressource_design.InitialiserHyperLink(hyperLink);
                            NomDefenseur[j].Inlines.Add(hyperLink);
                            NomDefenseur[j].Tag = id;
                            pictureBox4.Source =
                                Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id));
                            pictureBox4.Tag = id;
                            panel4.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            panel4.Visibility = Utils.GetVisibilityFromBool(false);
                        }

                        try
                        {
                            id = (int) reader["jeune"];
                            NomJeune[j].Inlines.Clear();
                            Hyperlink hyperLink = new Hyperlink { IsEnabled = true, Tag = id };
                            hyperLink.Click += _rc._clicHyperlinkJoueur.Invoke;
                            hyperLink.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id, false));
                            ressource_design.InitialiserHyperLink(hyperLink);
                            NomJeune[j].Inlines.Add(hyperLink);
                            NomJeune[j].Tag = id;
                            pictureBox5.Source =
                                Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id));
                            pictureBox5.Tag = id;
                            panel5.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            panel5.Visibility = Utils.GetVisibilityFromBool(false);
                        }

                        try
                        {
                            id = (int) reader["sixieme_homme"];
                            Nom6Homme[j].Inlines.Clear();
                            Hyperlink hyperLink = new Hyperlink { IsEnabled = true, Tag = id };
                            hyperLink.Click += _rc._clicHyperlinkJoueur.Invoke;
                            hyperLink.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id, false));
                            ressource_design.InitialiserHyperLink(hyperLink);
                            Nom6Homme[j].Inlines.Add(hyperLink);
                            Nom6Homme[j].Tag = id;
                            pictureBox50.Source =
                                Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id));
                            pictureBox50.Tag = id;
                            panel50.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            panel50.Visibility = Utils.GetVisibilityFromBool(false);
                        }
                    }
                    else
                    {
                        panel5.Visibility = Utils.GetVisibilityFromBool(false);
                        panel4.Visibility = Utils.GetVisibilityFromBool(false);
                        panel50.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    try
                    {
                        // If any of the five casts or lookups throws partway through, the members
                        // already filled keep their new links, but the whole team panel is hidden.
                        for (int i = 0; i < 5; i++)
                        {
                            id = (int) reader["cinq_" + (i + 1)];
                            NomCinq_1[i].Inlines.Clear();
                            Hyperlink hyperLink = new Hyperlink { IsEnabled = true, Tag = id };
                            hyperLink.Click += _rc._clicHyperlinkJoueur.Invoke;
                            hyperLink.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id, false));
                            ressource_design.InitialiserHyperLink(hyperLink);
                            NomCinq_1[i].Inlines.Add(hyperLink);
                            NomCinq_1[i].Tag = id;
                        }
                        panel6.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch
                    {
                        panel6.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    try
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            id = (int) reader["cinq2_" + (i + 1)];
                            NomCinq_2[i].Inlines.Clear();
                            Hyperlink hyperLink = new Hyperlink { IsEnabled = true, Tag = id };
                            hyperLink.Click += _rc._clicHyperlinkJoueur.Invoke;
                            hyperLink.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id, false));
                            ressource_design.InitialiserHyperLink(hyperLink);
                            NomCinq_2[i].Inlines.Add(hyperLink);
                            NomCinq_2[i].Tag = id;
                        }
                        panel7.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch
                    {
                        panel7.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    // The third team exists only for the season; otherwise panel70 is hidden.
                    if (type_actuel == 3)
                    {
                        try
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                id = (int) reader["cinq3_" + (i + 1)];
                                NomCinq_3[i].Inlines.Clear();
                                Hyperlink hyperLink = new Hyperlink { IsEnabled = true, Tag = id };
                                hyperLink.Click += _rc._clicHyperlinkJoueur.Invoke;
                                hyperLink.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id, false));
                                ressource_design.InitialiserHyperLink(hyperLink);
                                NomCinq_3[i].Inlines.Add(hyperLink);
                                NomCinq_3[i].Tag = id;
                            }
                            panel70.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            panel70.Visibility = Utils.GetVisibilityFromBool(false);
                        }
                    }
                    else
                    {
                        panel70.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    // Becomes visible once at least one row has been processed.
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(true);

                    j++;
                }
                reader.Close();

                // With no row, the award labels keep whatever an earlier period left in them, but
                // the whole container is hidden so none of it shows.
                if (j == 0)
                {
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(false);
                }

                con.Close();
            }
            catch (Exception e)
            {
                // Any failure outside the per-award try blocks, such as opening the connection or
                // running the query, ends up here and is logged. The screen then keeps its
                // previous content.
                Monitoring.Exception("Probleme pour remplir récompenses championnats NBAs,", e);
            }
        }

        /// <summary>
        /// Converts date into the query keys for the given type. Type 0 returns without changing
        /// them, so the matchday view reuses whatever journee and phase were set last. For example,
        /// type 2 with date 15 March 2015 gives journee 3 and phase 2015.
        /// </summary>
        private void GetVariables(int type)
        {
            if (type == 0)
            {
                return;
            }
            if (type == 1)
            {
                // The week number comes from Utils.GetWeekNumber, while phase is the calendar year
                // of date.
                journee = Utils.GetWeekNumber(date);
                phase = date.Year;
                return;
            }
            if (type == 2)
            {
                journee = date.Month;
                phase = date.Year;
                return;
            }
            if (type == 3)
            {
                // Season rows are stored with journee and phase at 0; the season itself is chosen
                // by annee in Remplir.
                journee = 0;
                phase = 0;
                return;
            }
        }

        /// <summary>
        /// Steps back one period and reloads. Type 0 moves by the league's ecart_match days.
        /// AddMonths clamps the day, so 31 March minus one month gives the last day of February.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    date = date.AddDays(-_rc._ligue.cp.regles.ecart_match);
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
        /// Mirror of ellipse_gauche_Click that moves forward one period, with the same day clamping
        /// for months.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                 case 0:
                    date = date.AddDays(_rc._ligue.cp.regles.ecart_match);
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
        /// Clears and rebuilds the period menu so it never holds duplicate items. The styles are
        /// looked up on the frmSaisiesBoutons._This instance; FindResource throws when a key is
        /// missing, and that error is caught and logged.
        /// </summary>
        private void RemplirContexte()
        {
            try
            {
                context1.Items.Clear();
                context1.Style = (Style) frmSaisiesBoutons._This.FindResource("StyleContext");

                string[] nomsTypes = new string[]
                {
                    Langue.GetStringFromResources("LIGUE_TYPE_TOP_SEMAINE"), //0
                    Langue.GetStringFromResources("LIGUE_TYPE_TOP_MOIS"), //1
                    Langue.GetStringFromResources("LIGUE_TYPE_TOP_ANNEE") //2
                };

                // Item i gets tag i + 1, so the week, month and season entries map to type_actuel
                // values 1, 2 and 3.
                int[] tag = new int[] {1, 2, 3};

                for (int i = 0; i < nomsTypes.Length; i++)
                {
                    MenuItem mi1 = new MenuItem { Tag = tag[i], Header = nomsTypes[i] };
                    mi1.Click += mi1_Click;
                    mi1.Style = (Style) frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    context1.Items.Add(mi1);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le contexte menu récompenses championnats NBA,", e);
            }
        }

        /// <summary>
        /// Switches to the type stored in the clicked item's Tag and resets the cursor to the
        /// game's current date before adjusting it for the new type.
        /// </summary>
        private void mi1_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi1 = (MenuItem) sender;
            type_actuel = Convert.ToInt32(mi1.Tag);
            date = Partie_Memoire.DateActuelle;

            if (type_actuel == 2)
            {
                // Month mode opens on the previous month rather than the current one.
                date = date.AddMonths(-1);
            }
            else if (type_actuel == 1)
            {
                // Week mode moves forward to the next Sunday, or stays put if today is already
                // Sunday. A Wednesday, for example, advances four days.
                while (date.DayOfWeek != DayOfWeek.Sunday)
                {
                    date = date.AddDays(1);
                }
            }

            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Opens the period menu just below button3. The placement rectangle is built from the
        /// button's screen position, 14 wide and one pixel shorter than the button. Any exception
        /// is logged together with this type and method name.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                button3.ContextMenu = context1;
                ContextMenuService.SetPlacement(button3.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
                System.Windows.Point point1 = button3.PointToScreen(new System.Windows.Point(0, 0));
                ContextMenuService.SetPlacementRectangle(button3.ContextMenu, new Rect(point1.X, point1.Y, 14, button3.ActualHeight - 1));
                ContextMenuService.SetHorizontalOffset(button3.ContextMenu, 0);
                ContextMenuService.SetVerticalOffset(button3.ContextMenu, 0);
                context1.IsOpen = true;
            }
            catch (Exception exc)
            {
                Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
    }
}

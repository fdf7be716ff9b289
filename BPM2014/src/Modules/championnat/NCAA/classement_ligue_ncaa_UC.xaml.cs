/*
 * A WPF user control that shows two NCAA conference standings, one per tab, each with its own
 * conference picker. The constructor builds one conference menu item per conference in each
 * picker, localizes both grids, fills them, then picks the starting tab from the championship's
 * progress value and a remembered tab index. RemplirSR and RemplirSR2 run the same steps on
 * separate state: they read the selected conference's standings, then query each team's played
 * matches to compute average points for and against, leaving out exact 30-0 and 0-30 scores. They
 * shade the first eight rows. Chosen conferences are written to Ncaa_DOMAINE so a new instance
 * reopens on them, and clicking a team cell opens the parent's team menu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Classes;
using CommonControls;
using Transverse.Helper;
using System.Windows.Media;
using BPM2014.DOMAINES.Championnats;
using System.Drawing;
using BPM2014_METIER.Championnats;

using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;

namespace BPM2014.Modules.championnat.NCAA
{
    public partial class classement_ligue_ncaa_UC : UserControl
    {
        /// <summary>
        /// Count of top rows shaded with CPlay; each fill method sets it to 8 before building rows.
        /// </summary>
        private int Playoff;
        /// <summary>
        /// Parent standings screen; supplies the championship id and rules, the calendar click
        /// handler and the shared team context menu context2.
        /// </summary>
        private classement_ligue _cl;

        /// <summary>
        /// Background for rows whose zero-based position is below Playoff.
        /// </summary>
        private System.Drawing.Color CPlay = System.Drawing.Color.FromArgb(204, 233, 255);
        private System.Drawing.Color CPromu = System.Drawing.Color.FromArgb(147, 255, 102);
        private System.Drawing.Color CRel = System.Drawing.Color.FromArgb(255, 104, 104);

        /// <summary>
        /// Conference shown in the first tab and its counterpart for the second tab; both start at
        /// 1, are overridden from Ncaa_DOMAINE in the constructor, and are changed by mi_Click and
        /// mi2_Click.
        /// </summary>
        private int id_conference_sr = 1;
        private int id_conference_sr2 = 1;

        /// <summary>
        /// Rebuilt on every RemplirSR call and bound to dataGrid1; _DataTop16 is the same for
        /// RemplirSR2 and dataGrid2.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ListeEquipeClassementLigue> _Data;
        public System.Collections.ObjectModel.ObservableCollection<ListeEquipeClassementLigue> _DataTop16;

        /// <summary>
        /// Loaded once in the constructor; feeds both conference menus and the lookup that turns a
        /// selected id into the title text, so it must be set before either fill method runs.
        /// </summary>
        List<Conference_ncaa> listeConf;

        /// <summary>
        /// _cl is assigned first because the calendar buttons subscribe to its handler and both
        /// fill methods read its championship.
        /// </summary>
        public classement_ligue_ncaa_UC(classement_ligue cl)
        {
            _cl = cl;
            this.InitializeComponent();
            // Two tabs, the second labelled as the regular season followed by " 2".
            ressource_design.InitialiserTabControl(tabControl, new String[] { MemoireLangue.Langue.GetStringFromResources("REGULIERE"), MemoireLangue.Langue.GetStringFromResources("REGULIERE") + " 2" }, null);

            ressource_design.InitialiserBouton(button_calendrier_sr, MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            // Both calendar buttons share the parent's handler.
            button_calendrier_sr.Click += new RoutedEventHandler(_cl._cliccalendrier);
            ressource_design.InitialiserBouton(button_calendrier_top16, MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            button_calendrier_top16.Click += new RoutedEventHandler(_cl._cliccalendrier);

            ressource_design.InitialiserBouton(button_groupe_sr, MemoireLangue.Langue.GetStringFromResources("CONFERENCE"));
            ressource_design.InitialiserBouton(button_groupe_sr2, MemoireLangue.Langue.GetStringFromResources("CONFERENCE"));

            contextMenu1.Items.Clear();
            contextMenu1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
            contextMenu2.Items.Clear();
            contextMenu2.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
            // Each conference yields one item in each menu; the item's Tag holds the conference Id
            // that the click handlers read back.
            listeConf = Ncaa_SVC.getConferencesNCAA(1);
            for (int i = 0; i < listeConf.Count; i++)
            {
                System.Windows.Controls.MenuItem mi = new System.Windows.Controls.MenuItem();
                mi.Header = listeConf[i].Nom;
                mi.Click += new RoutedEventHandler(mi_Click);
                mi.Tag = listeConf[i].Id;
                mi.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                contextMenu1.Items.Add(mi);

                System.Windows.Controls.MenuItem mi2 = new System.Windows.Controls.MenuItem();
                mi2.Header = listeConf[i].Nom;
                mi2.Click += new RoutedEventHandler(mi2_Click);
                mi2.Tag = listeConf[i].Id;
                mi2.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                contextMenu2.Items.Add(mi2);
            }

            // Only stored values above 1 replace the default; 0 or a negative value keeps 1, and a
            // stored 1 gives the same result as the default.
            if (Ncaa_DOMAINE.ConferenceConsultee > 1)
            {
                id_conference_sr = Ncaa_DOMAINE.ConferenceConsultee;
            }
            if (Ncaa_DOMAINE.Conference2Consultee > 1)
            {
                id_conference_sr2 = Ncaa_DOMAINE.Conference2Consultee;
            }

            // Column 0 gets its header before InitialiserDataGrid and columns 2 to 7 after it;
            // column 1 gets no header text.
            dataGrid1.Columns[0].Header = "°";
            ressource_design.InitialiserDataGrid(dataGrid1);
            dataGrid1.Columns[2].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NOM");
            dataGrid1.Columns[3].Header = MemoireLangue.Langue.GetStringFromResources("STAT_COLONNE_2");
            dataGrid1.Columns[4].Header = MemoireLangue.Langue.GetStringFromResources("ABREV_VICTOIRE");
            dataGrid1.Columns[5].Header = MemoireLangue.Langue.GetStringFromResources("ABREV_DEFAITE");
            dataGrid1.Columns[6].Header = MemoireLangue.Langue.GetStringFromResources("PTS_POUR"); ;
            dataGrid1.Columns[7].Header = MemoireLangue.Langue.GetStringFromResources("PTS_CONTRE");

            // One tooltip per column index 0 to 7, with an empty entry at index 1 to line up with
            // the headerless column.
            String[] tooltips = { MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_POSITION"), "", MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_NOM"), 
                                   MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_POINTS"), MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_VIC"), 
                                   MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_DEF"), MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_ATT"),
                                   MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_CON")};

            for (int i = 0; i < tooltips.Length; i++)
            {
                ToolTip tt = new ToolTip();
                tt.Content = tooltips[i];
                ToolTipService.SetToolTip(dataGrid1.Columns[i], tt);
            }

            dataGrid2.Columns[0].Header = "°";
            ressource_design.InitialiserDataGrid(dataGrid2);
            dataGrid2.Columns[2].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NOM");
            dataGrid2.Columns[3].Header = MemoireLangue.Langue.GetStringFromResources("STAT_COLONNE_2");
            dataGrid2.Columns[4].Header = MemoireLangue.Langue.GetStringFromResources("ABREV_VICTOIRE");
            dataGrid2.Columns[5].Header = MemoireLangue.Langue.GetStringFromResources("ABREV_DEFAITE");
            dataGrid2.Columns[6].Header = MemoireLangue.Langue.GetStringFromResources("PTS_POUR"); ;
            dataGrid2.Columns[7].Header = MemoireLangue.Langue.GetStringFromResources("PTS_CONTRE");

            for (int i = 0; i < tooltips.Length; i++)
            {
                ToolTip tt = new ToolTip();
                tt.Content = tooltips[i];
                ToolTipService.SetToolTip(dataGrid2.Columns[i], tt);
            }

            // Both grids are filled before the tab choice below, so whichever tab ends up visible
            // already has data.
            RemplirSR();
            RemplirSR2();
            try
            {
                // Reads the championship's progress value: 0 selects the first tab and hides the
                // second, anything else selects the second tab. Convert.ToInt32 turns a null
                // scalar (no row) into 0, so a championship with no progress row also hides the
                // second tab.
                System.Data.SqlServerCe.SqlCeConnection connexion = new System.Data.SqlServerCe.SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                connexion.Open();
                System.Data.SqlServerCe.SqlCeCommand cmdavc = new System.Data.SqlServerCe.SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=@id_championnat", connexion);
                cmdavc.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);
                int avancement = Convert.ToInt32(cmdavc.ExecuteScalar());
                if (avancement == 0)
                {
                    tabControl.SelectedIndex = 0;
                    tabitem_sr2.Visibility = Visibility.Collapsed;
                }
                else
                {
                    tabControl.SelectedIndex = 1;
                }
                // A remembered tab index from Ncaa_DOMAINE overrides the progress-based choice
                // whenever it is below the tab count, even if that tab was just collapsed.
                if (Ncaa_DOMAINE.OngletClassement < tabControl.Items.Count)
                {
                    tabControl.SelectedIndex = Ncaa_DOMAINE.OngletClassement;
                }
                connexion.Close();
            }
            catch
            {
                // Any database or conversion failure falls back to the first tab; the second tab
                // keeps its default visibility in that case.
                tabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reads the conference id from the clicked item's Tag, stores it in Ncaa_DOMAINE for later
        /// instances, then refills the first grid.
        /// </summary>
        private void mi_Click(Object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.MenuItem mi = (System.Windows.Controls.MenuItem)sender;
            id_conference_sr = Convert.ToInt32(mi.Tag);
            Ncaa_DOMAINE.ConferenceConsultee = id_conference_sr;
            RemplirSR();
        }

        /// <summary>
        /// Same as mi_Click for the second tab's conference, grid and stored value.
        /// </summary>
        private void mi2_Click(Object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.MenuItem mi = (System.Windows.Controls.MenuItem)sender;
            id_conference_sr2 = Convert.ToInt32(mi.Tag);
            Ncaa_DOMAINE.Conference2Consultee = id_conference_sr2;
            RemplirSR2();
        }

        /// <summary>
        /// Opens its own connection, sets the title from listeConf, then builds one row per team of
        /// id_conference_sr, running a second query per team for the scoring averages.
        /// </summary>
        public void RemplirSR()
        {
            try
            {
                System.Data.SqlServerCe.SqlCeConnection connexion = new System.Data.SqlServerCe.SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                connexion.Open();

                // If no conference in listeConf matches the id, textBlock1 keeps its previous
                // text.
                for(int i=0;i<listeConf.Count;i++)
                {
                    if(listeConf[i].Id == id_conference_sr)
                    {
                        textBlock1.Text = listeConf[i].Nom;
                    }
                }

                int Jclasse = _cl._championnats.regles.match_nb;
                Playoff = 8;
                // Rows arrive ordered by position_conf, but the displayed rank Clt is a plain
                // 1-based counter, so gaps or ties in position_conf are not shown.
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT position_conf, victoire, defaite, points, idt FROM DYN_classement_divisions WHERE idl=@idl AND conf=@conf ORDER BY position_conf ASC", connexion);
                cmd.Parameters.AddWithValue("@idl", _cl._championnats.id);
                cmd.Parameters.AddWithValue("@conf", id_conference_sr);
                // ItemsSource is cleared first because WPF refuses Items.Clear while an
                // ItemsSource is bound.
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                _Data = new System.Collections.ObjectModel.ObservableCollection<ListeEquipeClassementLigue>();
                int Position = 0;
                IDataReader read = cmd.ExecuteReader();
                while (read.Read())
                {
                    int Clt = Position + 1;
                    int idt = (int)read["idt"];

                    int Pts = Convert.ToInt32(read["points"]);

                    int Victoire = Convert.ToInt32(read["victoire"]);
                    int Defaite = Convert.ToInt32(read["defaite"]);

                    // Non-archived, non-cup matches of this competition that have a result and
                    // where the team played home or away; the same team id is bound to both
                    // parameters.
                    System.Data.SqlServerCe.SqlCeCommand cmdM = new System.Data.SqlServerCe.SqlCeCommand("SELECT home_score, away_score, equipe_home, equipe_away FROM DYN_resultat, DYN_calendrier WHERE DYN_resultat.id_match=DYN_calendrier.match_id AND DYN_calendrier.archives=0 AND DYN_calendrier.competition_id=@idl AND DYN_calendrier.coupe=0 AND (DYN_calendrier.equipe_home=@home OR DYN_calendrier.equipe_away=@away) AND DYN_calendrier.Archives=0", connexion);
                    cmdM.Parameters.AddWithValue("@idl", _cl._championnats.id);
                    cmdM.Parameters.AddWithValue("@home", (int)read["idt"]);
                    cmdM.Parameters.AddWithValue("@away", (int)read["idt"]);
                    IDataReader readM = cmdM.ExecuteReader();
                    int PtsPour = 0;
                    int PtsCon = 0;
                    int nb = 0;
                    while (readM.Read())
                    {
                        // Orients each score to the team: as home team its points for are
                        // home_score, otherwise away_score. For example, a 70-82 match with the
                        // team away adds 82 to PtsPour and 70 to PtsCon.
                        if (Convert.ToInt32(readM["equipe_home"]) == (int)read["idt"])
                        {
                            // Matches scored exactly 30-0 or 0-30 are left out of both sums and
                            // out of the match count nb.
                            if (!(Convert.ToInt32(readM["home_score"]) == 30 && Convert.ToInt32(readM["away_score"]) == 0) &&
                                !(Convert.ToInt32(readM["home_score"]) == 0 && Convert.ToInt32(readM["away_score"]) == 30))
                            {
                                nb++;
                                PtsPour += Convert.ToInt32(readM["home_score"]);
                                PtsCon += Convert.ToInt32(readM["away_score"]);
                            }
                        }
                        else
                        {
                            if (!(Convert.ToInt32(readM["home_score"]) == 30 && Convert.ToInt32(readM["away_score"]) == 0) &&
                                !(Convert.ToInt32(readM["home_score"]) == 0 && Convert.ToInt32(readM["away_score"]) == 30))
                            {
                                nb++;
                                PtsCon += Convert.ToInt32(readM["home_score"]);
                                PtsPour += Convert.ToInt32(readM["away_score"]);
                            }
                        }
                    }
                    readM.Dispose();
                    cmdM.Dispose();
                    double MPts;
                    double MAtt;
                    // Averages are rounded to one decimal, e.g. PtsPour 245 over nb 3 gives
                    // 81.666…, shown as 81.7. With no counted match both stay 0 instead of
                    // dividing by zero.
                    if (nb > 0)
                    {
                        MPts = Math.Round(Convert.ToDouble((double)PtsPour / nb), 1);
                        MAtt = Math.Round(Convert.ToDouble((double)PtsCon / nb), 1);
                    }
                    else
                    {
                        MPts = 0;
                        MAtt = 0;
                    }

                    System.Windows.Media.Brush pourcl = Utils.BrushFromColor(System.Windows.Media.Colors.Transparent);
                    // Position is zero-based, so Position < 8 shades ranks 1 to 8.
                    if (Position < Playoff)
                    {
                        pourcl = Utils.BrushFromDrawingColor(CPlay);
                    }

                    BPM2014_METIER.Equipes.Equipe eq = Equipes_SVC.RechercherEquipeParId(idt, false);
                    // Games played is wins plus losses from the standings table, not nb, so
                    // matches left out of the averages still count here; 10 wins and 5 losses give
                    // 15.
                    ListeEquipeClassementLigue ss = new ListeEquipeClassementLigue(eq,
                        (Victoire + Defaite), Victoire, Defaite, MPts, MAtt, pourcl, Clt);

                    _Data.Add(ss);
                    Position += 1;
                }
                read.Dispose();
                // The new collection is bound only after all rows are built, so the grid shows
                // nothing while the queries run.
                dataGrid1.ItemsSource = _Data;
                // The control is its own binding source, which exposes the public collections to
                // XAML bindings.
                this.DataContext = this;

                connexion.Close();
            }
            catch (Exception ee)
            {
                // Any failure is logged; since ItemsSource was already cleared, the grid may stay
                // empty or keep no rows from this call.
                Monitoring.Exception("Pb remplir classement sr NCAA",ee);
            }
        }

        /// <summary>
        /// Same steps as RemplirSR, but driven by id_conference_sr2 and writing to textBlock2,
        /// dataGrid2 and _DataTop16.
        /// </summary>
        public void RemplirSR2()
        {
            try
            {
                System.Data.SqlServerCe.SqlCeConnection connexion = new System.Data.SqlServerCe.SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                connexion.Open();

                for (int i = 0; i < listeConf.Count; i++)
                {
                    if (listeConf[i].Id == id_conference_sr2)
                    {
                        textBlock2.Text = listeConf[i].Nom;
                    }
                }

                int Jclasse = _cl._championnats.regles.match_nb;
                // Same eight-row shading threshold as the first tab.
                Playoff =8;
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT position_conf, victoire, defaite, points, idt FROM DYN_classement_divisions WHERE idl=@idl AND conf=@conf ORDER BY position_conf ASC", connexion);
                cmd.Parameters.AddWithValue("@idl", _cl._championnats.id);
                cmd.Parameters.AddWithValue("@conf", id_conference_sr2);
                dataGrid2.ItemsSource = null;
                dataGrid2.Items.Clear();
                _DataTop16 = new System.Collections.ObjectModel.ObservableCollection<ListeEquipeClassementLigue>();
                int Position = 0;
                IDataReader read = cmd.ExecuteReader();
                while (read.Read())
                {
                    int Clt = Position + 1;
                    int idt = (int)read["idt"];

                    int Pts = Convert.ToInt32(read["points"]);

                    int Victoire = Convert.ToInt32(read["victoire"]);
                    int Defaite = Convert.ToInt32(read["defaite"]);

                    // Per-team match query, identical to the first tab's, bound to the same team
                    // id twice.
                    System.Data.SqlServerCe.SqlCeCommand cmdM = new System.Data.SqlServerCe.SqlCeCommand("SELECT home_score, away_score, equipe_home, equipe_away FROM DYN_resultat, DYN_calendrier WHERE DYN_resultat.id_match=DYN_calendrier.match_id AND DYN_calendrier.archives=0 AND DYN_calendrier.competition_id=@idl AND DYN_calendrier.coupe=0 AND (DYN_calendrier.equipe_home=@home OR DYN_calendrier.equipe_away=@away) AND DYN_calendrier.Archives=0", connexion);
                    cmdM.Parameters.AddWithValue("@idl", _cl._championnats.id);
                    cmdM.Parameters.AddWithValue("@home", (int)read["idt"]);
                    cmdM.Parameters.AddWithValue("@away", (int)read["idt"]);
                    IDataReader readM = cmdM.ExecuteReader();
                    int PtsPour = 0;
                    int PtsCon = 0;
                    int nb = 0;
                    while (readM.Read())
                    {
                        // Home matches count home_score as points for; otherwise the away score
                        // is.
                        if (Convert.ToInt32(readM["equipe_home"]) == (int)read["idt"])
                        {
                            // Exact 30-0 and 0-30 results are excluded here as well.
                            if (!(Convert.ToInt32(readM["home_score"]) == 30 && Convert.ToInt32(readM["away_score"]) == 0) &&
                                !(Convert.ToInt32(readM["home_score"]) == 0 && Convert.ToInt32(readM["away_score"]) == 30))
                            {
                                nb++;
                                PtsPour += Convert.ToInt32(readM["home_score"]);
                                PtsCon += Convert.ToInt32(readM["away_score"]);
                            }
                        }
                        else
                        {
                            if (!(Convert.ToInt32(readM["home_score"]) == 30 && Convert.ToInt32(readM["away_score"]) == 0) &&
                                !(Convert.ToInt32(readM["home_score"]) == 0 && Convert.ToInt32(readM["away_score"]) == 30))
                            {
                                nb++;
                                PtsCon += Convert.ToInt32(readM["home_score"]);
                                PtsPour += Convert.ToInt32(readM["away_score"]);
                            }
                        }
                    }
                    readM.Dispose();
                    cmdM.Dispose();
                    double MPts;
                    double MAtt;
                    // One-decimal averages, or 0 when no match was counted.
                    if (nb > 0)
                    {
                        MPts = Math.Round(Convert.ToDouble((double)PtsPour / nb), 1);
                        MAtt = Math.Round(Convert.ToDouble((double)PtsCon / nb), 1);
                    }
                    else
                    {
                        MPts = 0;
                        MAtt = 0;
                    }

                    System.Windows.Media.Brush pourcl = Utils.BrushFromColor(System.Windows.Media.Colors.Transparent);
                    // Ranks 1 to 8 get the CPlay background.
                    if (Position < Playoff)
                    {
                        pourcl = Utils.BrushFromDrawingColor(CPlay);
                    }

                    BPM2014_METIER.Equipes.Equipe eq = Equipes_SVC.RechercherEquipeParId(idt, false);
                    ListeEquipeClassementLigue ss = new ListeEquipeClassementLigue(eq,
                        (Victoire + Defaite), Victoire, Defaite, MPts, MAtt, pourcl, Clt);

                    _DataTop16.Add(ss);
                    Position += 1;
                }
                read.Dispose();
                // Bound only after every row is built.
                dataGrid2.ItemsSource = _DataTop16;
                this.DataContext = this;

                connexion.Close();
            }
            catch (Exception ee)
            {
                // Failures are logged and the second grid may be left empty.
                Monitoring.Exception("Pb remplir classement sr ncaa",ee);
            }
        }

        /// <summary>
        /// Records the selected tab in Ncaa_DOMAINE.OngletCalendrier; any index other than 0 or 1,
        /// such as -1 with nothing selected, leaves the stored value unchanged.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabControl.SelectedIndex == 0)
            {
                Ncaa_DOMAINE.OngletCalendrier = 0;
            }
            else if (tabControl.SelectedIndex == 1)
            {
                Ncaa_DOMAINE.OngletCalendrier = 1;
            }
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element until it finds a cell or a column
        /// header; header clicks and clicks outside any cell do nothing.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // vérification que le click ne se passe pas sur une case vide
            var dep = (DependencyObject)e.OriginalSource;
            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            // Reached the tree root without a cell or header, so the click was on empty space.
            if (dep == null)
                return;

            if (dep is DataGridCell)
            {

                // From the cell, climbs further to its row to reach the bound team item.
                while ((dep != null) && !(dep is DataGridRow))
                {
                    dep = VisualTreeHelper.GetParent(dep);
                }

                DataGridRow row = dep as DataGridRow;

                // The parent's shared context menu is attached to the row, the team id is stored
                // in frmSaisiesBoutons.Equipei, the menu items are rebuilt for that team, and the
                // menu is opened at once.
                row.ContextMenu = _cl.context2;
                // Assumes the row's item is a ListeEquipeClassementLigue, as both fill methods
                // bind.
                frmSaisiesBoutons.Equipei = (row.Item as ListeEquipeClassementLigue).Id;
                equipe_detail.setMenuItems(_cl.context2, frmSaisiesBoutons._This.afficher_equipe_detail_liste, frmSaisiesBoutons._This.afficher_equipe_detail_liste_j, frmSaisiesBoutons._This.afficher_espoir_liste, frmSaisiesBoutons.Equipei);
                _cl.context2.IsOpen = true;
            }

        }

        /// <summary>
        /// Opens the first tab's conference menu; picking an item runs mi_Click.
        /// </summary>
        private void button_groupe_sr_Click(object sender, RoutedEventArgs e)
        {
            contextMenu1.IsOpen = true;
        }

        /// <summary>
        /// Opens the second tab's conference menu; picking an item runs mi2_Click.
        /// </summary>
        private void button_groupe_sr2_Click(object sender, RoutedEventArgs e)
        {
            contextMenu2.IsOpen = true;
        }
    }
}

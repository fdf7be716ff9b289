/*
 * Shows a two-tab ranking for a European league: one tab ranks a chosen regular-season group
 * (groups 1–4, lettered A–D) and the other a chosen second-phase group (groups 5–6, lettered E–F).
 * Each fill reads the group's ranking rows for the current start year from a SQL Server Compact
 * database. For each team it then scans the non-cup, non-archived results, keeps only matches
 * listed for that phase, and averages points scored and conceded. The group menus change the
 * stored group number and refill the table. The owning classement_ligue control supplies the
 * championship, the calendar click handler and the team context menu, and the stored avancement
 * value decides which tab is shown first.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BPM2014.SVC.Equipes;
using Transverse.Helper;
using BPM2014.DOMAINES;
using BPM2014.DOMAINES.Championnats;
using System.Windows.Threading;
using MemoireLangue;
using WELVIVO;
using MessageBox = System.Windows.MessageBox;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour classement_ligue_euroleague.xaml
    /// </summary>
    public partial class classement_ligue_euroleague : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Qualification counts copied from the championship rules at the start of each fill; Promu
        /// and Playoff decide row highlighting, and Relegue is refreshed alongside them.
        /// </summary>
        int Promu, Relegue, Playoff;
        /// <summary>
        /// Owning ranking control; the constructor, both fills and the row-click handler read its
        /// championship, its calendar click handler and its shared context menu.
        /// </summary>
        private classement_ligue _cl;
        /// <summary>
        /// Background for rows whose rank is within the playoff count, applied only when the
        /// promotion test for that rank did not match first; CPromu below is used for qualifying
        /// top ranks.
        /// </summary>
        private System.Drawing.Color CPlay = System.Drawing.Color.FromArgb(204,233,255);
        private System.Drawing.Color CPromu = System.Drawing.Color.FromArgb(147,255,102);
        private System.Drawing.Color CRel = System.Drawing.Color.FromArgb(255,104,104);
        /// <summary>
        /// Regular-season group on display, 1 to 4; it indexes lettres_sr after subtracting 1, so a
        /// value outside that range makes RemplirSR throw inside its try block, log, and leave the
        /// grid unfilled.
        /// </summary>
        private int _groupe_sr = 1;
        /// <summary>
        /// Second-phase group on display, 5 or 6, used as-is in the groupe filter of the query;
        /// RemplirTop16 subtracts 5 to pick its letter, so 6 gives "F".
        /// </summary>
        private int _groupe_top16 = 5;

        /// <summary>
        /// Display letters indexed by group number minus 1 for the regular season and minus 5 for
        /// the second phase.
        /// </summary>
        string[] lettres_sr = { "A", "B", "C", "D" };
        string[] lettres_top16 = { "E", "F" };
        public classement_ligue_euroleague(classement_ligue cl)
        {
            // _cl is stored before the buttons are wired and before the fills run, because both
            // read it.
            this._cl=cl;
            InitializeComponent();
            ressource_design.InitialiserTabControl(this.tabControl,new string[]{Langue.GetStringFromResources("REGULIERE"), Langue.GetStringFromResources("EUROLEAGUE_TOP16")}, null);
            ressource_design.InitialiserBouton(this.button_calendrier_sr, Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            // Both calendar buttons share the owner's handler; tabControl_SelectionChanged records
            // in Euroleague_DOMAINE.OngletCalendrier which tab was active.
            this.button_calendrier_sr.Click +=this._cl . _cliccalendrier;
            ressource_design.InitialiserBouton(this.button_calendrier_top16, Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            this.button_calendrier_top16.Click += this._cl._cliccalendrier;
            ressource_design.InitialiserBouton(this.button_groupe_sr, Langue.GetStringFromResources("CLASSEMENT_GROUPE"));
            ressource_design.InitialiserBouton(this.button_groupe_top16, Langue.GetStringFromResources("CLASSEMENT_GROUPE"));
            // One menu entry per regular-season group; its Tag carries the group number 1–4, which
            // mi_Click converts and stores.
            for (int i = 0; i < 4; i++)
            {
                MenuItem mi = new MenuItem();
                mi.Header = Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_sr[i];
                mi.Click += new RoutedEventHandler(mi_Click);
                mi.Tag = i+1;
                this.contextMenu1.Items.Add(mi);
            }
            // Tags 5 and 6 are the group numbers the second-phase ranking table is filtered on.
            for (int i = 0; i < 2; i++)
            {
                MenuItem mi = new MenuItem();
                mi.Header = Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_top16[i];
                mi.Click += new RoutedEventHandler(mi2_Click);
                mi.Tag = i+5;
                this.contextMenu2.Items.Add(mi);
            }

            this.dataGrid1.Columns[0].Header = "°";
            ressource_design.InitialiserDataGrid(this.dataGrid1);
            this.dataGrid1.Columns[2].Header = Langue.GetStringFromResources("LISTE_NOM");
            this.dataGrid1.Columns[3].Header = Langue.GetStringFromResources("STAT_COLONNE_2");
            this.dataGrid1.Columns[4].Header = Langue.GetStringFromResources("ABREV_VICTOIRE");
            this.dataGrid1.Columns[5].Header = Langue.GetStringFromResources("ABREV_DEFAITE");
            this.dataGrid1.Columns[6].Header = Langue.GetStringFromResources("PTS_POUR");
            this.dataGrid1.Columns[7].Header = Langue.GetStringFromResources("PTS_CONTRE");
            // Eight tooltip texts, one per column 0–7 in order; column 1 gets an empty tooltip,
            // and the same array is reused for dataGrid2.
            string[] s = { Langue.GetStringFromResources("CLASSEMENT_POSITION"), "", Langue.GetStringFromResources("LISTE_COLONNE_NOM"), Langue.GetStringFromResources("CLASSEMENT_POINTS"), Langue.GetStringFromResources("CLASSEMENT_VIC"), Langue.GetStringFromResources("CLASSEMENT_DEF"), Langue.GetStringFromResources("CLASSEMENT_ATT"), Langue.GetStringFromResources("CLASSEMENT_CON") };
            for (int i = 0; i < s.Length; i++)
            {
                ToolTip t = new ToolTip();
                t.Content = s[i];
                ToolTipService.SetToolTip(this.dataGrid1.Columns[i], t);
            }
            this.dataGrid2.Columns[0].Header = "°";
            ressource_design.InitialiserDataGrid(this.dataGrid2);
            this.dataGrid2.Columns[2].Header = Langue.GetStringFromResources("LISTE_NOM");
            this.dataGrid2.Columns[3].Header = Langue.GetStringFromResources("STAT_COLONNE_2");
            this.dataGrid2.Columns[4].Header = Langue.GetStringFromResources("ABREV_VICTOIRE");
            this.dataGrid2.Columns[5].Header = Langue.GetStringFromResources("ABREV_DEFAITE");
            this.dataGrid2.Columns[6].Header = Langue.GetStringFromResources("PTS_POUR");
            this.dataGrid2.Columns[7].Header = Langue.GetStringFromResources("PTS_CONTRE");        
            for (int i = 0; i < s.Length; i++)
            {
                ToolTip t = new ToolTip();
                t.Content = s[i];
                ToolTipService.SetToolTip(this.dataGrid2.Columns[i], t);
            }
            // Both tables are filled before a tab is chosen, each on its default group (1 and 5).
            RemplirSR();
            RemplirTop16();
            // Starts by reporting the first tab; the tab selection handler updates this value on
            // later changes.
            Euroleague_DOMAINE.OngletCalendrier = 1;
            try
            {
                SqlCeConnection conn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                conn.Open();
                IDbCommand cmd;
                cmd = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=" + _cl._championnats.id, conn);
                // ExecuteScalar returns null when the championship has no avancement row, and
                // Convert.ToInt32 turns null into 0, which takes the first branch below.
                int avancement = System.Convert.ToInt32(cmd.ExecuteScalar());
                // Avancement 0 or 1 selects the regular-season tab and hides the second-phase tab;
                // any other value selects the second-phase tab.
                if (avancement == 0 || avancement == 1)
                {

                    this.tabControl.SelectedIndex = 0;
                    this.tabitem_top16.Visibility = Utils.GetVisibilityFromBool(false);
                }
                else
                {
                    this.tabControl.SelectedIndex = 1;
                }
                // A tab index remembered in Euroleague_DOMAINE.OngletClassement overrides the
                // choice above when it is in range; Items.Count still counts a hidden tab, so with
                // two tabs a stored 0 or 1 is always applied.
                if (Euroleague_DOMAINE.OngletClassement < this.tabControl.Items.Count)
                {
                    this.tabControl.SelectedIndex = Euroleague_DOMAINE.OngletClassement;
                }
                conn.Close();
            }
            catch
            {
                // Any failure opening the database or reading avancement falls back to the first
                // tab and leaves the second tab's visibility unchanged.
                this.tabControl.SelectedIndex = 0;
            }


        }
        /// <summary>
        /// Switches the regular-season table to the group held in the clicked item's Tag and
        /// rebuilds it.
        /// </summary>
        void mi_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            this._groupe_sr = System.Convert.ToInt32(mi.Tag);
            RemplirSR();
        }
        /// <summary>
        /// Same as mi_Click for the second-phase table, with Tags 5 or 6.
        /// </summary>
        void mi2_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            this._groupe_top16 = System.Convert.ToInt32(mi.Tag);
            RemplirTop16();
        }
        public ObservableCollection<ListeEquipeClassementLigue> _Data;
        /// <summary>
        /// Rebuilds dataGrid1 for _groupe_sr: reads the ranked teams in position order, derives
        /// per-team averages from counted results, picks a row brush, and binds the new collection;
        /// any exception is logged and leaves the grid as it was after the clear.
        /// </summary>
        public void RemplirSR()
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                conn.Open();
                this.textBlock1.Text = Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_sr[this._groupe_sr - 1];
                int pt1 = 0;
                int pt2 = 0;
                int pt3 = 0;
                var champ = this._cl._championnats;
                // The rules are reread on every fill, so a change to the championship rules shows
                // after the next group switch.
                this.Relegue = champ.regles.relegue_nb;
                this.Playoff = champ.regles.playoff_nb_equipe;
                this.Promu = champ.regles.promu_nb;
                pt1 = champ.regles.type_promu1;
                pt2 = champ.regles.type_promu2;
                pt3 = champ.regles.type_promu3;
                IDbCommand cmd;
                cmd = new SqlCeCommand("SELECT position, victoire, defaite, points, idt FROM DYN_classement_euroleague_saison_reguliere WHERE idl=" + this._cl._championnats.id + " AND groupe=" + this._groupe_sr +" AND annee="+ Calculs.GetAnneeDebut() + " ORDER BY position ASC", conn);
                // ItemsSource must be cleared before Items.Clear, because WPF throws when Items is
                // modified while ItemsSource is set.
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                this._Data = new ObservableCollection<ListeEquipeClassementLigue>();
                // Display rank counted from 1 in read order; the ORDER BY position keeps it
                // aligned with the stored positions, and it drives the highlighting below.
                int n = 0;
                IDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    n++;
                    int idt = (int) dr["idt"];
                    int pts = System.Convert.ToInt32(dr["points"]);
                    int won = System.Convert.ToInt32(dr["victoire"]);
                    int lost = System.Convert.ToInt32(dr["defaite"]);
                    // Lists every non-cup, non-archived result of this competition in which the
                    // team played at home or away; a second reader on the same connection is
                    // opened while the ranking reader is still open.
                    IDbCommand cmd2 = new SqlCeCommand("SELECT id_match, home_score, away_score, equipe_home, equipe_away FROM DYN_resultat, DYN_calendrier WHERE DYN_resultat.id_match=DYN_calendrier.match_id AND DYN_calendrier.competition_id=" + this._cl._championnats.id + " AND DYN_calendrier.coupe=0 AND (DYN_calendrier.equipe_home=" + (int) dr["idt"] + " OR DYN_calendrier.equipe_away=" + (int)dr["idt"] +")  AND DYN_calendrier.Archives=0", conn);
                     IDataReader dr2 = cmd2.ExecuteReader();
                     int score = 0, score_av = 0, nb_j = 0;
                     while (dr2.Read())
                     {
                         int id_match = System.Convert.ToInt32(dr2["id_match"]);
                         // Keeps a result only when its match id appears in the regular-season
                         // match table for the current start year, so results from other phases of
                         // the competition are not counted.
                         IDbCommand cmd3 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_euroleague_saison_reguliere WHERE id_match=" + id_match + " AND annee=" + Calculs.GetAnneeDebut()+"", conn);
                         if (System.Convert.ToInt32(cmd3.ExecuteScalar()) > 0)
                         {
                             // Decides the team's side: when it is the home team, home_score
                             // counts as scored and away_score as conceded; otherwise the two are
                             // swapped.
                             if (System.Convert.ToInt32(dr2["equipe_home"]) == (int)((IDataRecord)dr)["idt"])
                             {
                                 // A result of exactly 30–0 or 0–30 is left out of both the match
                                 // count and the totals, so it does not affect the averages.
                                 if ((System.Convert.ToInt32(dr2["home_score"]) != 30 || System.Convert.ToInt32(dr2["away_score"]) != 0) && (System.Convert.ToInt32(dr2["home_score"]) != 0 || System.Convert.ToInt32(dr2["away_score"]) != 30))
                                 {
                                     nb_j++;
                                     score += System.Convert.ToInt32(dr2["home_score"]);
                                     score_av += System.Convert.ToInt32(dr2["away_score"]);
                                 }
                             }
                             else
                             {
                                 if ((System.Convert.ToInt32(dr2["home_score"]) != 30 || System.Convert.ToInt32(dr2["away_score"]) != 0) && (System.Convert.ToInt32(dr2["home_score"]) != 0 || System.Convert.ToInt32(dr2["away_score"]) != 30))
                                 {
                                     nb_j++;
                                     score_av += System.Convert.ToInt32(dr2["home_score"]);
                                     score += System.Convert.ToInt32(dr2["away_score"]);
                                 } 
                             }
                         }
                         cmd3.Dispose();
                     }
                     dr2.Dispose();
                     cmd2.Dispose();
                     double avg=0, avg_av=0;
                     // With no counted matches both averages stay 0, which avoids dividing by
                     // zero; otherwise each total is divided by nb_j and rounded to one decimal,
                     // e.g. 245 points over 3 matches gives 81.7.
                     if (nb_j > 0)
                     {
                         avg= System.Math.Round(System.Convert.ToDouble((double)score / (double)nb_j),1);
                         avg_av = System.Math.Round(System.Convert.ToDouble((double)score_av / (double)nb_j),1);
                     }
                     // Rank 1, 2 or 3 gets the promotion brush only when Promu reaches that rank
                     // and its type_promu value is 0; otherwise any rank up to Playoff gets the
                     // playoff brush, e.g. Promu=1, type_promu1=1, Playoff=4 gives rank 1 the
                     // playoff brush, and rank 5 stays transparent.
                     Brush b = Utils.BrushFromColor(Colors.Transparent);
                     if (n == 1 && this.Promu >= 1 && pt1 == 0)
                     {
                         b = Utils.BrushFromDrawingColor(this.CPromu);
                     }
                     else if (n == 2 && this.Promu >= 2 && pt2 == 0)
                     {
                         b = Utils.BrushFromDrawingColor(this.CPromu);
                     }
                     else if (n == 3 && this.Promu >= 3 && pt3 == 0)
                     {
                         b = Utils.BrushFromDrawingColor(this.CPromu);
                     }
                     else if (n <= this.Playoff)
                     {
                         b = Utils.BrushFromDrawingColor(this.CPlay);
                     }
                     // Games played is won plus lost from the ranking row, not nb_j, so excluded
                     // results still count toward it while being left out of the averages.
                     ListeEquipeClassementLigue lecl = new ListeEquipeClassementLigue(Equipes_SVC.RechercherEquipeParId(idt, false), won + lost, won, lost, avg, avg_av, b, n);
                     _Data.Add(lecl);
                }
                dr.Dispose();
                dataGrid1.ItemsSource = _Data;
                // DataContext is set to the control itself so that markup bindings can reach the
                // public collections.
                this.DataContext = this;
                conn.Close();
            }
            catch(Exception excep)
            {
                Monitoring.Exception("Pb remplir classement sr euroleague",excep);
            }

        }
        /// <summary>
        /// Second-phase rows bound to dataGrid2; replaced by a new collection on each RemplirTop16
        /// call.
        /// </summary>
        public ObservableCollection<ListeEquipeClassementLigue> _DataTop16;
        /// <summary>
        /// Same computation as RemplirSR, applied to the second-phase ranking table and match list
        /// for _groupe_top16, filling dataGrid2.
        /// </summary>
        public void RemplirTop16()
        {
            try
            {
                SqlCeConnection conn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                conn.Open();
                // Group 5 or 6 becomes index 0 or 1 here; any other value throws and is logged by
                // the catch below.
                this.textBlock2.Text = Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_top16[this._groupe_top16-5];
                int pt1 = 0;
                int pt2 = 0;
                int pt3 = 0;
                var champ =this._cl._championnats;
                this.Relegue = champ.regles.relegue_nb;
                this.Playoff = champ.regles.playoff_nb_equipe;
                this.Promu = champ.regles.promu_nb;
                pt1 = champ.regles.type_promu1;
                pt2 = champ.regles.type_promu2;
                pt3 = champ.regles.type_promu3;
                IDbCommand cmd;
                // The groupe filter uses the raw value 5 or 6, not the letter index.
                cmd = new SqlCeCommand("SELECT position, victoire, defaite, points, idt FROM DYN_classement_euroleague_top16 WHERE idl=" + this._cl._championnats.id + " AND groupe=" + this._groupe_top16 + " AND annee=" + Calculs.GetAnneeDebut() + " ORDER BY position ASC", conn);
                dataGrid2.ItemsSource = null;
                dataGrid2.Items.Clear();
                this._DataTop16= new ObservableCollection<ListeEquipeClassementLigue>();
                int n = 0;
                IDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    n++;
                    int idt = (int)dr["idt"];
                    int pts = System.Convert.ToInt32(dr["points"]);
                    int won = System.Convert.ToInt32(dr["victoire"]);
                    int lost = System.Convert.ToInt32(dr["defaite"]);
                    IDbCommand cmd2 = new SqlCeCommand("SELECT id_match, home_score, away_score, equipe_home, equipe_away FROM DYN_resultat, DYN_calendrier WHERE DYN_resultat.id_match=DYN_calendrier.match_id AND DYN_calendrier.competition_id=" + this._cl._championnats.id + " AND DYN_calendrier.coupe=0 AND (DYN_calendrier.equipe_home=" + (int)dr["idt"] + " OR DYN_calendrier.equipe_away=" + (int)dr["idt"] + ") AND DYN_calendrier.archives=0", conn);
                    IDataReader dr2 = cmd2.ExecuteReader();
                    int score = 0, score_av = 0, nb_j = 0;
                    while (dr2.Read())
                    {
                        int id_match = System.Convert.ToInt32(dr2["id_match"]);
                        // Only matches listed in the second-phase match table for the current
                        // start year are counted toward this table's averages.
                        IDbCommand cmd3 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_euroleague_top16 WHERE id_match=" + id_match + "  AND annee=" + Calculs.GetAnneeDebut()+"", conn);
                        if (System.Convert.ToInt32(cmd3.ExecuteScalar()) > 0)
                        {
                            if (System.Convert.ToInt32(dr2["equipe_home"]) == (int)((IDataRecord)dr)["idt"])
                            {
                                if ((System.Convert.ToInt32(dr2["home_score"]) != 30 || System.Convert.ToInt32(dr2["away_score"]) != 0) && (System.Convert.ToInt32(dr2["home_score"]) != 0 || System.Convert.ToInt32(dr2["away_score"]) != 30))
                                {
                                    nb_j++;
                                    score += System.Convert.ToInt32(dr2["home_score"]);
                                    score_av += System.Convert.ToInt32(dr2["away_score"]);
                                }
                            }
                            else
                            {
                                if ((System.Convert.ToInt32(dr2["home_score"]) != 30 || System.Convert.ToInt32(dr2["away_score"]) != 0) && (System.Convert.ToInt32(dr2["home_score"]) != 0 || System.Convert.ToInt32(dr2["away_score"]) != 30))
                                {
                                    nb_j++;
                                    score_av += System.Convert.ToInt32(dr2["home_score"]);
                                    score += System.Convert.ToInt32(dr2["away_score"]);
                                }
                            }
                        }
                    }
                    dr2.Dispose();
                    cmd2.Dispose();
                    double avg = 0, avg_av = 0;
                    if (nb_j > 0)
                    {
                        avg = System.Math.Round(System.Convert.ToDouble((double)score / (double)nb_j),1);
                        avg_av = System.Math.Round(System.Convert.ToDouble((double)score_av / (double)nb_j),1);
                    }
                    Brush b = Utils.BrushFromColor(Colors.Transparent);
                    if (n == 1 && this.Promu >= 1 && pt1 == 0)
                    {
                        b = Utils.BrushFromDrawingColor(this.CPromu);
                    }
                    else if (n == 2 && this.Promu >= 2 && pt2 == 0)
                    {
                        b = Utils.BrushFromDrawingColor(this.CPromu);
                    }
                    else if (n == 3 && this.Promu >= 3 && pt3 == 0)
                    {
                        b = Utils.BrushFromDrawingColor(this.CPromu);
                    }
                    else if (n <= this.Playoff)
                    {
                        b = Utils.BrushFromDrawingColor(this.CPlay);
                    }
                    ListeEquipeClassementLigue lecl = new ListeEquipeClassementLigue(Equipes_SVC.RechercherEquipeParId(idt, false), won + lost, won, lost, avg, avg_av, b, n);
                    this._DataTop16.Add(lecl);
                }
                dr.Dispose();
                dataGrid2.ItemsSource = _DataTop16;
                this.DataContext = this;
                conn.Close();
            }
            catch (Exception excep)
            {
                Monitoring.Exception("Pb remplir classement sr euroleague", excep);
            }

        }

        /// <summary>
        /// Records the active tab in Euroleague_DOMAINE.OngletCalendrier as 1 or 2; the index is
        /// read from the tab control rather than from the event arguments, and any other index
        /// leaves the value as it was.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.tabControl.SelectedIndex == 0)
            {
                Euroleague_DOMAINE.OngletCalendrier = 1;

            }
            else if (this.tabControl.SelectedIndex == 1)
            {
                Euroleague_DOMAINE.OngletCalendrier = 2;
            }
        }
        /// <summary>
        /// On a click on a data row, opens the owner's shared team context menu for that row's
        /// team; clicks on column headers or outside cells do nothing.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The click source may be any element drawn inside a cell, such as a text block, so
            // its visual parents are walked upward.
            DependencyObject dep = (DependencyObject)e.OriginalSource;

            // iteratively traverse the visual tree
            while ((dep != null) &&
                   !(dep is DataGridCell) &&
                   !(dep is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            if (dep == null)
                return;

            // A header hit also stops the first walk, but only a cell continues to the row lookup.
            if (dep is DataGridCell)
            {
                // navigate further up the tree
                while ((dep != null) && !(dep is DataGridRow))
                {
                    dep = VisualTreeHelper.GetParent(dep);
                }

                DataGridRow lbi = dep as DataGridRow;
                // The context menu is shared with the owner, so it is attached to the clicked row
                // and then filled for that row's team before being opened.
                lbi.ContextMenu = this._cl.context2;
                // The selected team id is stored in the static frmSaisiesBoutons.Equipei and is
                // also passed explicitly to setMenuItems.
                frmSaisiesBoutons.Equipei = (lbi.Item as ListeEquipeClassementLigue).Id;
                equipe_detail.setMenuItems(this._cl.context2, frmSaisiesBoutons._This.afficher_equipe_detail_liste, frmSaisiesBoutons._This.afficher_equipe_detail_liste_j, frmSaisiesBoutons._This.afficher_espoir_liste, frmSaisiesBoutons.Equipei);
                this._cl.context2.IsOpen = true;

            }
        }
        /// <summary>
        /// Opens the regular-season group menu built in the constructor; choosing an entry triggers
        /// mi_Click.
        /// </summary>
        private void button_groupe_sr_Click(object sender, RoutedEventArgs e)
        {
            this.contextMenu1.IsOpen = true;
        }
        /// <summary>
        /// Opens the second-phase group menu; choosing an entry triggers mi2_Click.
        /// </summary>
        private void button_groupe_top16_Click(object sender, RoutedEventArgs e)
        {
            this.contextMenu2.IsOpen = true;
        }

    }
}

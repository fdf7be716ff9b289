/*
 * Shows the standings of a Eurocup-style competition in two tabs: the regular-season groups and
 * the top 16 groups. Both tables are read from the local SQL Server Compact database. The
 * constructor localises the tabs, buttons, grid headers and tooltips, and builds one context-menu
 * entry per group. It then fills both grids and picks the starting tab from the championship's
 * progress value. RemplirSR and RemplirTop16 follow the same steps: read the ranked rows for the
 * chosen group and year, average each team's scored and conceded points over matching games,
 * colour each row by the promotion and playoff rules, and bind the list to the grid. Menu clicks
 * change the group and refill the matching grid, and a cell click opens the parent's team context
 * menu.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using WELVIVO;
using BPM2014_METIER.Championnats;
using BPM2014.DOMAINES.Championnats;
using BPM2014.SVC.Equipes;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour classement_ligue_eurocup.xaml
    /// </summary>
    public partial class classement_ligue_eurocup : UserControl
    {
        /// <summary>
        /// Row background colours for the grid items: CPlay marks playoff places and CPromu marks
        /// promoted places. They are System.Drawing colours, so the fill methods convert them with
        /// Utils.BrushFromDrawingColor before use.
        /// </summary>
        System.Drawing.Color CPlay = System.Drawing.Color.FromArgb(204, 233, 255);
        System.Drawing.Color CPromu = System.Drawing.Color.FromArgb(147, 255, 102);
        System.Drawing.Color CRel = System.Drawing.Color.FromArgb(255, 104, 104);

        /// <summary>
        /// Item lists bound to dataGrid1 and dataGrid2. Each fill builds a new collection instead
        /// of editing the old one, so a reference kept from before a refill no longer follows the
        /// grid.
        /// </summary>
        public ObservableCollection<ListeEquipeClassementLigue> _Data;
        public ObservableCollection<ListeEquipeClassementLigue> _DataTop16;

        /// <summary>
        /// Currently shown group numbers: regular-season groups run 1 to 8 and top 16 groups 9 to
        /// 12, matching the menu item Tags. The labels index the letter arrays with _groupe_sr - 1
        /// and _groupe_top16 - 9, so a value outside those ranges throws inside the fill's try
        /// block and the grid is not rebound.
        /// </summary>
        int _groupe_sr = 1;
        int _groupe_top16 = 9;

        /// <summary>
        /// Rule counts copied from the championship rules at the start of each fill; Promu and
        /// Playoff decide the row colours.
        /// </summary>
        int Promu;
        int Relegue;
        int Playoff;

        /// <summary>
        /// Letters shown after the group label; entry i belongs to group i + 1 in the first array
        /// and group i + 9 in the second.
        /// </summary>
        string[] lettres_sr = new string[] { "A", "B", "C", "D", "E", "F", "G", "H" };
        string[] lettres_top16 = new string[] { "I", "J", "K", "L" };

        /// <summary>
        /// Parent standings control, which supplies the championship, the calendar click handler
        /// and the shared team context menu.
        /// </summary>
        classement_ligue _cl;

        /// <summary>
        /// The parent's _championnats must already be set, since both fills and the progress query
        /// read its id and rules.
        /// </summary>
        public classement_ligue_eurocup(classement_ligue cl)
        {
            _cl = cl;

            // Must run before any control access below, because the named controls only exist once
            // the XAML has loaded.
            InitializeComponent();
            ressource_design.InitialiserTabControl(tabControl, new string[] { MemoireLangue.Langue.GetStringFromResources("REGULIERE"), MemoireLangue.Langue.GetStringFromResources("EUROLEAGUE_TOP16") }, null);
            ressource_design.InitialiserBouton(button_calendrier_sr, MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            // Both calendar buttons reuse the parent's handler, so the calendar opens the same way
            // from either tab.
            button_calendrier_sr.Click += _cl._cliccalendrier;
            ressource_design.InitialiserBouton(button_calendrier_top16, MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            button_calendrier_top16.Click += _cl._cliccalendrier;

            ressource_design.InitialiserBouton(button_groupe_sr, MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_GROUPE"));
            ressource_design.InitialiserBouton(button_groupe_top16, MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_GROUPE"));

            // One menu item per regular-season group; the Tag carries the group number 1 to 8 that
            // mi_Click reads back.
            for (int i = 0; i < 8; i++)
            {
                MenuItem mi = new MenuItem();
                mi.Header = MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_sr[i];
                mi.Click += mi_Click;
                mi.Tag = i + 1;
                contextMenu1.Items.Add(mi);
            }
            // Top 16 items carry Tags 9 to 12, so the first item, lettered I, selects group 9.
            for (int i = 0; i < 4; i++)
            {
                MenuItem mi = new MenuItem();
                mi.Header = MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_top16[i];
                mi.Click += mi2_Click;
                mi.Tag = i + 9;
                contextMenu2.Items.Add(mi);
            }



            // Column 0 gets its header before InitialiserDataGrid and columns 2 to 7 after it;
            // column 1 keeps whatever header that call leaves, and its tooltip text below is
            // empty.
            dataGrid1.Columns[0].Header = "°";
            ressource_design.InitialiserDataGrid(dataGrid1);
            dataGrid1.Columns[2].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NOM");
            dataGrid1.Columns[3].Header = MemoireLangue.Langue.GetStringFromResources("STAT_COLONNE_2");
            dataGrid1.Columns[4].Header = MemoireLangue.Langue.GetStringFromResources("ABREV_VICTOIRE");
            dataGrid1.Columns[5].Header = MemoireLangue.Langue.GetStringFromResources("ABREV_DEFAITE");
            dataGrid1.Columns[6].Header = MemoireLangue.Langue.GetStringFromResources("PTS_POUR");
            dataGrid1.Columns[7].Header = MemoireLangue.Langue.GetStringFromResources("PTS_CONTRE");

            //Tooltip sur les entêtes
            string[] Lstr_TTip_Header = new string[]{
                MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_POSITION"),
                "",
                MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_NOM"),
                MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_POINTS"),
                MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_VIC"),
                MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_DEF"),
                MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_ATT"),
                MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_CON")
            };

            // The tooltip array has eight entries, one for each column index 0 to 7, so the grid
            // needs at least eight columns or this loop throws.
            for (int i = 0; i < Lstr_TTip_Header.Length; i++)
            {
                ToolTip tt = new ToolTip();
                tt.Content = Lstr_TTip_Header[i];
                ToolTipService.SetToolTip(dataGrid1.Columns[i], tt);
            }



            // The top 16 grid is set up the same way and reuses the same tooltip texts.
            dataGrid2.Columns[0].Header = "°";
            ressource_design.InitialiserDataGrid(dataGrid2);
            dataGrid2.Columns[2].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NOM");
            dataGrid2.Columns[3].Header = MemoireLangue.Langue.GetStringFromResources("STAT_COLONNE_2");
            dataGrid2.Columns[4].Header = MemoireLangue.Langue.GetStringFromResources("ABREV_VICTOIRE");
            dataGrid2.Columns[5].Header = MemoireLangue.Langue.GetStringFromResources("ABREV_DEFAITE");
            dataGrid2.Columns[6].Header = MemoireLangue.Langue.GetStringFromResources("PTS_POUR");
            dataGrid2.Columns[7].Header = MemoireLangue.Langue.GetStringFromResources("PTS_CONTRE");

            for (int i = 0; i < Lstr_TTip_Header.Length; i++)
            {
                ToolTip tt = new ToolTip();
                tt.Content = Lstr_TTip_Header[i];
                ToolTipService.SetToolTip(dataGrid2.Columns[i], tt);
            }

            // Both grids are filled up front with the default groups 1 and 9, so switching tabs
            // needs no further load.
            RemplirSR();
            RemplirTop16();

            // Starts the calendar on the second phase; tabControl_SelectionChanged updates this
            // value as the user changes tabs.
            Eurocup_DOMAINE.OngletCalendrier = 1;

            try
            {
                SqlCeConnection Lcon_c = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                Lcon_c.Open();

                // Reads the championship's progress value. ExecuteScalar gives null when no row
                // exists, and Convert.ToInt32 turns that into 0, which is handled as the
                // regular-season case.
                SqlCeCommand Lidb_avancement = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=@id_championnat", Lcon_c);
                Lidb_avancement.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);
                int avancement = Convert.ToInt32(Lidb_avancement.ExecuteScalar());

                // With progress 0 the top 16 tab is hidden and the regular season is shown; any
                // other value opens on the top 16 tab.
                if (avancement == 0)
                {
                    tabControl.SelectedIndex = 0;
                    tabitem_top16.Visibility = Utils.GetVisibilityFromBool((bool?)false);
                }
                else
                {
                    tabControl.SelectedIndex = 1;
                }

                // A stored OngletClassement index replaces that choice when it names an existing
                // tab. Items.Count also counts the hidden tab, so an index of 1 passes this test
                // even when the top 16 tab is collapsed.
                if (Eurocup_DOMAINE.OngletClassement < tabControl.Items.Count)
                {
                    tabControl.SelectedIndex = Eurocup_DOMAINE.OngletClassement;
                }

                Lcon_c.Close();
            }
            catch
            {
                // Any failure while opening the connection or querying progress falls back to the
                // first tab.
                tabControl.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Group menu handler: the clicked item's Tag becomes the current group and the matching
        /// grid is rebuilt; mi2_Click does the same for the top 16.
        /// </summary>
        void mi_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            _groupe_sr = Convert.ToInt32(mi.Tag);
            RemplirSR();
        }

        void mi2_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            _groupe_top16 = Convert.ToInt32(mi.Tag);
            RemplirTop16();
        }

        /// <summary>
        /// Rebuilds the regular-season grid for _groupe_sr and the current starting year. Order
        /// comes from the standings table, while the point averages are computed per team with
        /// nested queries on the same open connection. Any exception is logged through
        /// Monitoring.Exception and the method returns without rebinding the grid.
        /// </summary>
        public void RemplirSR()
        {
            try
            {

                System.Data.SqlServerCe.SqlCeConnection Lcon_c = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                Lcon_c.Open();
                // The label is set before the query runs, so it already names the chosen group
                // even if the load then fails.
                textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_sr[_groupe_sr - 1];

                int typepts1 = 0;
                int typepts2 = 0;
                int typepts3 = 0;
                Championnat Lchampionnat = _cl._championnats;

                // Rules are read again on every fill, so changed championship rules show on the
                // next group selection.
                Relegue = Lchampionnat.regles.relegue_nb;
                Playoff = Lchampionnat.regles.playoff_nb_equipe;
                Promu = Lchampionnat.regles.promu_nb;

                typepts1 = Lchampionnat.regles.type_promu1;
                typepts2 = Lchampionnat.regles.type_promu2;
                typepts3 = Lchampionnat.regles.type_promu3;

                // Rows come in ascending position order, but the displayed position is rebuilt
                // from read order (compt + 1), not taken from the position column.
                SqlCeCommand Lidb_classementligue = new SqlCeCommand("SELECT position, victoire, defaite, points, idt FROM DYN_classement_eurocup_saison_reguliere WHERE idl=@idl"
                    + " AND groupe=@groupe AND annee=@annee"
                    + " ORDER BY position ASC", Lcon_c);
                Lidb_classementligue.Parameters.AddWithValue("@idl", _cl._championnats.id);
                Lidb_classementligue.Parameters.AddWithValue("@groupe", _groupe_sr);
                Lidb_classementligue.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());

                // ItemsSource is cleared before Items.Clear, because WPF does not allow direct
                // Items changes while a source is bound.
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                _Data = new ObservableCollection<ListeEquipeClassementLigue>();


                int compt = 0;
                IDataReader Lids_classementligue = Lidb_classementligue.ExecuteReader();
                while (Lids_classementligue.Read())
                {
                    int position = compt + 1;
                    int idequipe = (int)Lids_classementligue["idt"];
                    int points = Convert.ToInt32(Lids_classementligue["points"]);
                    int victoire = Convert.ToInt32(Lids_classementligue["victoire"]);
                    int defaite = Convert.ToInt32(Lids_classementligue["defaite"]);

                    //On recupère tous les matchs dont l'équipe a joué
                    SqlCeCommand Lidb_calendrier = new SqlCeCommand("SELECT id_match, home_score, away_score, equipe_home, equipe_away FROM DYN_resultat, DYN_calendrier WHERE DYN_resultat.id_match=DYN_calendrier.match_id AND DYN_calendrier.competition_id=@competition_id AND DYN_calendrier.coupe=0 AND (DYN_calendrier.equipe_home=@equipe_home OR DYN_calendrier.equipe_away=@equipe_away)  AND DYN_calendrier.Archives=0", Lcon_c);
                    Lidb_calendrier.Parameters.AddWithValue("@competition_id", _cl._championnats.id);
                    Lidb_calendrier.Parameters.AddWithValue("@equipe_home", (int)Lids_classementligue["idt"]);
                    Lidb_calendrier.Parameters.AddWithValue("@equipe_away", (int)Lids_classementligue["idt"]);

                    IDataReader Lids_calendrier = Lidb_calendrier.ExecuteReader();
                    int ptspour = 0;
                    int ptscontre = 0;
                    int nb_matchs = 0;

                    while (Lids_calendrier.Read())
                    {
                        int idmatch = Convert.ToInt32(Lids_calendrier["id_match"]);
                        //Verifier si match saison reguliere
                        SqlCeCommand Lidb_verif = new SqlCeCommand("SELECT COUNT(*) FROM DYN_eurocup_saison_reguliere WHERE id_match=@id_match AND annee=@annee", Lcon_c);
                        Lidb_verif.Parameters.AddWithValue("@id_match", idmatch);
                        Lidb_verif.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                        int nb_verif = Convert.ToInt32(Lidb_verif.ExecuteScalar());
                        Lidb_verif.Dispose();
                        if (nb_verif > 0)
                        {

                            // For home games, home_score counts as points for and away_score as
                            // points against; away games swap the two. A scoreline of exactly 30-0
                            // or 0-30 is skipped and does not count as a game.
                            if (Convert.ToInt32(Lids_calendrier["equipe_home"]) == (int)Lids_classementligue["idt"])
                            {
                                if ((Convert.ToInt32(Lids_calendrier["home_score"]) == 30 && Convert.ToInt32(Lids_calendrier["away_score"]) == 0) || (Convert.ToInt32(Lids_calendrier["home_score"]) == 0 && Convert.ToInt32(Lids_calendrier["away_score"]) == 30)) { continue; }
                                nb_matchs++;
                                ptspour += Convert.ToInt32(Lids_calendrier["home_score"]);
                                ptscontre += Convert.ToInt32(Lids_calendrier["away_score"]);
                            }
                            else
                            {
                                if ((Convert.ToInt32(Lids_calendrier["home_score"]) == 30 && Convert.ToInt32(Lids_calendrier["away_score"]) == 0) || (Convert.ToInt32(Lids_calendrier["home_score"]) == 0 && Convert.ToInt32(Lids_calendrier["away_score"]) == 30)) { continue; }
                                nb_matchs++;
                                ptscontre += Convert.ToInt32(Lids_calendrier["home_score"]);
                                ptspour += Convert.ToInt32(Lids_calendrier["away_score"]);
                            }
                        }
                    }
                    // The game list reader and command are disposed for each team before the next
                    // team's query is built.
                    Lids_calendrier.Dispose();
                    Lidb_calendrier.Dispose();
                    double ptsponderepour = 0;
                    double ptsponderecontre = 0;
                    if (nb_matchs > 0)
                    {
                        // Averages are rounded to one decimal: 245 points over 3 counted games
                        // gives 81.666… and shows as 81.7. A team with no counted games keeps 0
                        // for both values.
                        ptsponderepour = Math.Round(Convert.ToDouble(ptspour / (double)nb_matchs), 1);
                        ptsponderecontre = Math.Round(Convert.ToDouble(ptscontre / (double)nb_matchs), 1);
                    }
                    Brush p = Utils.BrushFromColor(Colors.Transparent);

                    // The first three places can get CPromu when Promu reaches that place and its
                    // type_promu value is 0; otherwise any place below Playoff gets CPlay. With
                    // Promu 1, type_promu1 0 and Playoff 4, row 1 gets CPromu, rows 2 to 4 get
                    // CPlay and the rest stay transparent.
                    if (compt == 0 && Promu >= 1 && typepts1 == 0)
                    {
                        p = Utils.BrushFromDrawingColor(CPromu);
                    }
                    else if (compt == 1 && Promu >= 2 && typepts2 == 0)
                    {
                        p = Utils.BrushFromDrawingColor(CPromu);
                    }
                    else if (compt == 2 && Promu >= 3 && typepts3 == 0)
                    {
                        p = Utils.BrushFromDrawingColor(CPromu);
                    }
                    else if (compt < Playoff)
                    {
                        p = Utils.BrushFromDrawingColor(CPlay);
                    }

                    // Games played is wins plus losses from the standings row, so it can differ
                    // from nb_matchs, which drives the averages and excludes the skipped
                    // scorelines. The team object is looked up by id once per row.
                    ListeEquipeClassementLigue cel = new ListeEquipeClassementLigue(Equipes_SVC.RechercherEquipeParId(idequipe, false), victoire + defaite, victoire, defaite, ptsponderepour, ptsponderecontre, p, position);
                    _Data.Add(cel);
                    compt++;
                }
                Lids_classementligue.Dispose();

                dataGrid1.ItemsSource = _Data;
                // DataContext points at the control itself, so XAML bindings on its public members
                // resolve.
                this.DataContext = this;

                Lcon_c.Close();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Pb remplir classement sr eurocup", ex);
            }
        }

        /// <summary>
        /// Follows the same steps as RemplirSR for the top 16 standings of _groupe_top16. The only
        /// difference is that games are checked against the top 16 phase table. Colour rules and
        /// averages are identical.
        /// </summary>
        public void RemplirTop16()
        {
            try
            {

                System.Data.SqlServerCe.SqlCeConnection Lcon_c = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                Lcon_c.Open();
                // Group 9 maps to index 0, so group 11 is labelled with lettres_top16[2], which is
                // K.
                textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_top16[_groupe_top16 - 9];

                int typepts1 = 0;
                int typepts2 = 0;
                int typepts3 = 0;
                Championnat Lchampionnat = _cl._championnats;

                Relegue = Lchampionnat.regles.relegue_nb;
                Playoff = Lchampionnat.regles.playoff_nb_equipe;
                Promu = Lchampionnat.regles.promu_nb;

                typepts1 = Lchampionnat.regles.type_promu1;
                typepts2 = Lchampionnat.regles.type_promu2;
                typepts3 = Lchampionnat.regles.type_promu3;

                SqlCeCommand Lidb_classementligue = new SqlCeCommand("SELECT position, victoire, defaite, points, idt FROM DYN_classement_eurocup_top16 WHERE idl=@idl"
                    + " AND groupe=@groupe AND annee=@annee"
                    + " ORDER BY position ASC", Lcon_c);
                Lidb_classementligue.Parameters.AddWithValue("@idl", _cl._championnats.id);
                Lidb_classementligue.Parameters.AddWithValue("@groupe", _groupe_top16);
                Lidb_classementligue.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());

                dataGrid2.ItemsSource = null;
                dataGrid2.Items.Clear();
                _DataTop16 = new ObservableCollection<ListeEquipeClassementLigue>();


                int compt = 0;
                IDataReader Lids_classementligue = Lidb_classementligue.ExecuteReader();
                while (Lids_classementligue.Read())
                {
                    int position = compt + 1;
                    int idequipe = (int)Lids_classementligue["idt"];
                    int points = Convert.ToInt32(Lids_classementligue["points"]);
                    int victoire = Convert.ToInt32(Lids_classementligue["victoire"]);
                    int defaite = Convert.ToInt32(Lids_classementligue["defaite"]);

                    //On recupère tous les matchs dont l'équipe a joué
                    SqlCeCommand Lidb_calendrier = new SqlCeCommand("SELECT id_match, home_score, away_score, equipe_home, equipe_away FROM DYN_resultat, DYN_calendrier WHERE DYN_resultat.id_match=DYN_calendrier.match_id AND DYN_calendrier.competition_id=@competition_id AND DYN_calendrier.coupe=0 AND (DYN_calendrier.equipe_home=@equipe_home OR DYN_calendrier.equipe_away=@equipe_away) AND DYN_calendrier.archives=0", Lcon_c);
                    Lidb_calendrier.Parameters.AddWithValue("@competition_id", _cl._championnats.id);
                    Lidb_calendrier.Parameters.AddWithValue("@equipe_home", (int)Lids_classementligue["idt"]);
                    Lidb_calendrier.Parameters.AddWithValue("@equipe_away", (int)Lids_classementligue["idt"]);

                    IDataReader Lids_calendrier = Lidb_calendrier.ExecuteReader();
                    int ptspour = 0;
                    int ptscontre = 0;
                    int nb_matchs = 0;

                    while (Lids_calendrier.Read())
                    {
                        int idmatch = Convert.ToInt32(Lids_calendrier["id_match"]);
                        //Verifier si match saison reguliere
                        SqlCeCommand Lidb_verif = new SqlCeCommand("SELECT COUNT(*) FROM DYN_eurocup_top16 WHERE id_match=@id_match AND annee=@annee", Lcon_c);
                        Lidb_verif.Parameters.AddWithValue("@id_match", idmatch);
                        Lidb_verif.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());

                        if (Convert.ToInt32(Lidb_verif.ExecuteScalar()) > 0)
                        {

                            if (Convert.ToInt32(Lids_calendrier["equipe_home"]) == (int)Lids_classementligue["idt"])
                            {
                                if ((Convert.ToInt32(Lids_calendrier["home_score"]) == 30 && Convert.ToInt32(Lids_calendrier["away_score"]) == 0) || (Convert.ToInt32(Lids_calendrier["home_score"]) == 0 && Convert.ToInt32(Lids_calendrier["away_score"]) == 30)) { continue; }
                                nb_matchs++;
                                ptspour += Convert.ToInt32(Lids_calendrier["home_score"]);
                                ptscontre += Convert.ToInt32(Lids_calendrier["away_score"]);
                            }
                            else
                            {
                                if ((Convert.ToInt32(Lids_calendrier["home_score"]) == 30 && Convert.ToInt32(Lids_calendrier["away_score"]) == 0) || (Convert.ToInt32(Lids_calendrier["home_score"]) == 0 && Convert.ToInt32(Lids_calendrier["away_score"]) == 30)) { continue; }
                                nb_matchs++;
                                ptscontre += Convert.ToInt32(Lids_calendrier["home_score"]);
                                ptspour += Convert.ToInt32(Lids_calendrier["away_score"]);
                            }
                        }
                    }
                    Lids_calendrier.Dispose();
                    Lidb_calendrier.Dispose();
                    double ptsponderepour = 0;
                    double ptsponderecontre = 0;
                    if (nb_matchs > 0)
                    {
                        ptsponderepour = Math.Round(Convert.ToDouble(ptspour / (double)nb_matchs), 1);
                        ptsponderecontre = Math.Round(Convert.ToDouble(ptscontre / (double)nb_matchs), 1);
                    }
                    Brush p = Utils.BrushFromColor(Colors.Transparent);

                    if (compt == 0 && Promu >= 1 && typepts1 == 0)
                    {
                        p = Utils.BrushFromDrawingColor(CPromu);
                    }
                    else if (compt == 1 && Promu >= 2 && typepts2 == 0)
                    {
                        p = Utils.BrushFromDrawingColor(CPromu);
                    }
                    else if (compt == 2 && Promu >= 3 && typepts3 == 0)
                    {
                        p = Utils.BrushFromDrawingColor(CPromu);
                    }
                    else if (compt < Playoff)
                    {
                        p = Utils.BrushFromDrawingColor(CPlay);
                    }

                    ListeEquipeClassementLigue cel = new ListeEquipeClassementLigue(Equipes_SVC.RechercherEquipeParId(idequipe, false), victoire + defaite, victoire, defaite, ptsponderepour, ptsponderecontre, p, position);
                    _DataTop16.Add(cel);
                    compt++;
                }
                Lids_classementligue.Dispose();

                dataGrid2.ItemsSource = _DataTop16;
                this.DataContext = this;

                Lcon_c.Close();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Pb remplir classement top16 sr eurocup", ex);
            }
        }

        /// <summary>
        /// Records which phase tab is active so the calendar opens on the same phase. Only indexes
        /// 0 and 1 are written; any other index leaves the value unchanged.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabControl.SelectedIndex == 0) { Eurocup_DOMAINE.OngletCalendrier = 0; }
            else if (tabControl.SelectedIndex == 1) { Eurocup_DOMAINE.OngletCalendrier = 1; }
        }

        /// <summary>
        /// A click on a standings row opens the parent's team menu for that team. Clicks on a
        /// column header or outside any cell do nothing.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dep = (DependencyObject)e.OriginalSource;

            // iteratively traverse the visual tree
            while ((dep != null) &&
                    !(dep is DataGridCell) &&
                    !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }
            if (dep == null)
            {
                return;
            }
            if (dep is DataGridCell)
            {
                // navigate further up the tree
                while ((dep != null) && !(dep is DataGridRow))
                {
                    dep = VisualTreeHelper.GetParent(dep);
                }
                DataGridRow row = dep as DataGridRow;
                row.ContextMenu = _cl.context2;
                // The team id is stored in the static frmSaisiesBoutons.Equipei before the menu
                // items are built, and the same id is passed to setMenuItems.
                frmSaisiesBoutons.Equipei = (row.Item as ListeEquipeClassementLigue).Id;
                equipe_detail.setMenuItems(_cl.context2, frmSaisiesBoutons._This.afficher_equipe_detail_liste, frmSaisiesBoutons._This.afficher_equipe_detail_liste_j, frmSaisiesBoutons._This.afficher_espoir_liste, frmSaisiesBoutons.Equipei);

                _cl.context2.IsOpen = true;

            }
        }

        /// <summary>
        /// The group buttons only open their menus; the group change itself happens in mi_Click and
        /// mi2_Click.
        /// </summary>
        private void button_groupe_sr_Click(object sender, RoutedEventArgs e)
        {
            contextMenu1.IsOpen = true;
        }
        private void button_groupe_top16_Click(object sender, RoutedEventArgs e)
        {
            contextMenu2.IsOpen = true;
        }

    }
}

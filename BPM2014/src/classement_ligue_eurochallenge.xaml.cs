/*
 * Shows the EuroChallenge league standings in two tabs, one for the regular-season groups and one
 * for the Top 16 groups, each with its own grid and group picker. The constructor sets up the
 * labels, the group menus and the grids, then fills both tables. It reads the championship's
 * progress from the database to choose which tab opens. RemplirSR and RemplirTop16 read one
 * group's standings, work out each team's average points scored and conceded from the stored
 * results, and colour the rows using the league rules. Tab changes are written to
 * Eurochallenge_DOMAINE.OngletCalendrier, and clicking a row opens the parent's team context menu.
 */
using BPM2014.DOMAINES.Championnats;
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Championnats;
using MemoireLangue;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour classement_ligue_eurochallenge.xaml
    /// </summary>
    public partial class classement_ligue_eurochallenge : UserControl
    {

        /// <summary>
        /// Background colour for rows that reach the playoff zone and are not already coloured as
        /// promoted.
        /// </summary>
        private System.Drawing.Color CPlay = System.Drawing.Color.FromArgb(204,233,255);
        /// <summary>
        /// Background colour for rows that the rules mark as promoted (first, second or third
        /// place).
        /// </summary>
        private System.Drawing.Color CPromu = System.Drawing.Color.FromArgb(147,255,102);
        private System.Drawing.Color CRel = System.Drawing.Color.FromArgb(255, 104, 104);

        /// <summary>
        /// Copies of the championship rules, overwritten each time RemplirSR or RemplirTop16 runs,
        /// so they always hold the rules of the last fill.
        /// </summary>
        private int Promu;
        private int Relegue;
        private int Playoff;

        /// <summary>
        /// Parent standings control: it supplies the championship (id and rules), the calendar
        /// click handler and the context2 menu opened on row clicks.
        /// </summary>
        private classement_ligue _cl;

        /// <summary>
        /// Regular-season group letters, indexed by group number minus one, so group 1 shows as A
        /// and group 8 as H.
        /// </summary>
        private string[] lettres_sr = { "A", "B", "C", "D", "E", "F", "G", "H" };
        private string[] lettres_top16 = { "I", "J", "K", "L" };
        
        /// <summary>
        /// Rows of the regular-season grid. RemplirSR replaces this collection on every fill, so
        /// other code must not keep a reference to an old instance.
        /// </summary>
        public ObservableCollection<ListeEquipeClassementLigue> _Data;
        /// <summary>
        /// Rows of the Top 16 grid, replaced by RemplirTop16 on every fill in the same way.
        /// </summary>
        public ObservableCollection<ListeEquipeClassementLigue> _DataTop16;

        /// <summary>
        /// constructeur du classement de la saison régulière et du top16
        /// </summary>
        /// <param name="cl">Le classement de ligue parent</param>
        public classement_ligue_eurochallenge(classement_ligue cl)
        {
            // Stored before anything else because the button wiring and both fills below read the
            // championship and handlers from the parent.
            _cl = cl;
            
            InitializeComponent();
            // tab        
            ressource_design.InitialiserTabControl(
               tabControl,
               new string[]{
                   Langue.GetStringFromResources("REGULIERE"),           
                   Langue.GetStringFromResources("EUROLEAGUE_TOP16")                               
               },
               null);

            ressource_design.InitialiserBouton(button_calendrier_sr, Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            // Both calendar buttons use the parent's handler. The handler can tell which phase to
            // show from Eurochallenge_DOMAINE.OngletCalendrier, which this control keeps in step
            // with the selected tab.
            button_calendrier_sr.Click += new RoutedEventHandler(_cl._cliccalendrier);
            ressource_design.InitialiserBouton(button_calendrier_top16, Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            button_calendrier_top16.Click += new RoutedEventHandler(_cl._cliccalendrier);

          
            // The group buttons only get their label here. Their click handlers open contextMenu1
            // or contextMenu2, which are filled just below.
            ressource_design.InitialiserBouton(button_groupe_sr, Langue.GetStringFromResources("CLASSEMENT_GROUPE"));
            ressource_design.InitialiserBouton(button_groupe_top16, Langue.GetStringFromResources("CLASSEMENT_GROUPE"));

            // Builds eight regular-season group entries. Each Tag holds the group number used in
            // the database query, not the letter.
            for (int i = 0; i < 8; i++)
            {
                MenuItem mi = new MenuItem();
                mi.Header = Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_sr[i];
                mi.Click += mi_Click;
                // Tag runs from 1 to 8. mi_Click turns it into _groupe_sr, and
                // lettres_sr[_groupe_sr - 1] turns it back into a letter.
                mi.Tag = i + 1;
                contextMenu1.Items.Add(mi);
            }

            for (int i = 0; i < 4; i++)
            {
                MenuItem mi = new MenuItem();
                mi.Header = Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_top16[i];
                mi.Click += mi2_Click;
                // Top 16 groups are numbered after the regular-season ones, so the tags run from 9
                // to 12. The same numbers are sent as @groupe to the Top 16 table.
                mi.Tag = i + 9;
                contextMenu2.Items.Add(mi);
            }



            dataGrid1.Columns[0].Header = "°";            
            ressource_design.InitialiserDataGrid(dataGrid1);
            dataGrid1.Columns[2].Header = Langue.GetStringFromResources("LISTE_NOM");
            dataGrid1.Columns[3].Header = Langue.GetStringFromResources("STAT_COLONNE_2");
            dataGrid1.Columns[4].Header = Langue.GetStringFromResources("ABREV_VICTOIRE");
            dataGrid1.Columns[5].Header = Langue.GetStringFromResources("ABREV_DEFAITE");
            dataGrid1.Columns[6].Header = Langue.GetStringFromResources("PTS_POUR");
            dataGrid1.Columns[7].Header = Langue.GetStringFromResources("PTS_CONTRE");

            // One tooltip for each of the eight grid columns, in column order. Column 1 gets an
            // empty string because it has no header text.
            string[] header_tooltip = { Langue.GetStringFromResources("CLASSEMENT_POSITION"),
                                        "",
                                        Langue.GetStringFromResources("LISTE_COLONNE_NOM"),
                                        Langue.GetStringFromResources("CLASSEMENT_POINTS"),
                                        Langue.GetStringFromResources("CLASSEMENT_VIC"),
                                        Langue.GetStringFromResources("CLASSEMENT_DEF"),
                                        Langue.GetStringFromResources("CLASSEMENT_ATT"),
                                        Langue.GetStringFromResources("CLASSEMENT_CON")};
            // The loop relies on the grid having at least as many columns as this array holds
            // entries. Otherwise Columns[i] throws.
            for (int i = 0; i < header_tooltip.Length; i++)
            {
                ToolTip tt = new ToolTip();
                tt.Content = header_tooltip[i];
                ToolTipService.SetToolTip(dataGrid1.Columns[i], tt);
            }



            dataGrid2.Columns[0].Header = "°";            
            ressource_design.InitialiserDataGrid(dataGrid2);
            dataGrid2.Columns[2].Header = Langue.GetStringFromResources("LISTE_NOM");
            dataGrid2.Columns[3].Header = Langue.GetStringFromResources("STAT_COLONNE_2");
            dataGrid2.Columns[4].Header = Langue.GetStringFromResources("ABREV_VICTOIRE");
            dataGrid2.Columns[5].Header = Langue.GetStringFromResources("ABREV_DEFAITE");
            dataGrid2.Columns[6].Header = Langue.GetStringFromResources("PTS_POUR");
            dataGrid2.Columns[7].Header = Langue.GetStringFromResources("PTS_CONTRE");

            // The same tooltip texts are reused, so both grids must keep the same column layout.
            for (int i = 0; i < header_tooltip.Length; i++)
            {
                ToolTip tt = new ToolTip();
                tt.Content = header_tooltip[i];
                ToolTipService.SetToolTip(dataGrid2.Columns[i], tt);

            }

            // Both tables are filled at once with the default groups, group 1 (A) for the regular
            // season and group 9 (I) for the Top 16.
            RemplirSR();
            RemplirTop16();

            // Starts on the Top 16 calendar tab. When tabControl_SelectionChanged fires it
            // replaces this with the selected tab's index.
            DOMAINES.Championnats.Eurochallenge_DOMAINE.OngletCalendrier = 1;

   
            try
            {
                // Reads how far the championship has progressed, to decide which tab opens.
                SqlCeConnection sqlCon = new SqlCeConnection(
                    WELVIVO.Connexion_Bdd.ConnexionString);
                sqlCon.Open();
                SqlCeCommand sqlCom = new SqlCeCommand(
                         "SELECT avancement " +
                         "FROM avancement_championnat " +
                         "WHERE id_championnat=@id_championnat", sqlCon);
                sqlCom.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);


                // If no row matches, ExecuteScalar returns null and Convert.ToInt32(null) gives 0,
                // so a championship with no progress record counts as not started.
                int avancement = Convert.ToInt32(sqlCom.ExecuteScalar());

                // Progress 0 means the Top 16 has not begun, so the regular season is shown and
                // the Top 16 tab is hidden. Any other value opens the Top 16 tab.
                if (avancement == 0)
                {
                    tabControl.SelectedIndex = 0;
                    tabitem_top16.Visibility = Utils.GetVisibilityFromBool(false);
                }
                else
                {
                    tabControl.SelectedIndex = 1;
                }
                // A stored tab index wins over the progress-based choice whenever it is a valid
                // index. With two tabs, a stored 0 or 1 always replaces the choice made above.
                if (DOMAINES.Championnats.Eurochallenge_DOMAINE.OngletClassement < tabControl.Items.Count)
                {
                    tabControl.SelectedIndex =
                        DOMAINES.Championnats.Eurochallenge_DOMAINE.OngletClassement;
                }

                sqlCon.Close();
            }
            catch
            {
                // Any database failure falls back to the regular-season tab. The Top 16 tab keeps
                // its default visibility.
                tabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Switches the regular-season grid to the group stored in the clicked item's Tag (1 to 8)
        /// and reloads it.
        /// </summary>
        void mi_Click(object sender, RoutedEventArgs e)
        {
            MenuItem m = (MenuItem)sender;
            _groupe_sr = Convert.ToInt32(m.Tag);
            RemplirSR();
        }

        /// <summary>
        /// Switches the Top 16 grid to the group stored in the clicked item's Tag (9 to 12) and
        /// reloads it.
        /// </summary>
        void mi2_Click(object sender, RoutedEventArgs e)
        {
            MenuItem m = (MenuItem)sender;
            _groupe_top16 = Convert.ToInt32(m.Tag);
            RemplirTop16();
        }

        /// <summary>
        /// Current regular-season group number. It starts at 1 (A) and is changed only by mi_Click.
        /// </summary>
        int _groupe_sr = 1;
        /// <summary>
        /// Rebuilds dataGrid1 for _groupe_sr and the current season year. It reads the group's rows
        /// in position order, computes per-team averages from the results, picks a row colour, then
        /// binds the new collection.
        /// </summary>
        public void RemplirSR()
        {
            try
            {

                SqlCeConnection sqlCon = new SqlCeConnection(
                    WELVIVO.Connexion_Bdd.ConnexionString);
                sqlCon.Open();

                // The heading letter comes from the same group number used in the query, so the
                // label and the rows stay in step.
                textBlock1.Text = Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_sr[_groupe_sr - 1];      


                int promu1 = 0;
                int promu2 = 0;
                int promu3 = 0;

                // Règles des ligues
                Championnat c = _cl._championnats;
                
                // The rules are read again on every fill, so a change in c.regles shows up the
                // next time a group is picked.
                Relegue         = c.regles.relegue_nb;
                Playoff         = c.regles.playoff_nb_equipe;
                Promu           = c.regles.promu_nb;
                promu1          = c.regles.type_promu1;
                promu2          = c.regles.type_promu2;
                promu3          = c.regles.type_promu3;

               
                
                // MAJ
                SqlCeCommand sqlCom = new SqlCeCommand(
                         "SELECT position, victoire, defaite, points, idt " +
                         "FROM DYN_classement_eurochallenge_saison_reguliere " +                         
                         "WHERE idl=@idl" + 
                         " AND groupe=@groupe" + 
                         " AND annee=@annee" + 
                         " ORDER BY position ASC", sqlCon);
                // Rows are filtered by championship, group number and season start year. ORDER BY
                // position makes the reading order the displayed rank.
                sqlCom.Parameters.AddWithValue("@idl", _cl._championnats.id);
                sqlCom.Parameters.AddWithValue("@groupe", _groupe_sr);
                sqlCom.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());

                // REMPLISSAGE DE LA DATAGRID
                dataGrid1.ItemsSource = null;
                // ItemsSource is cleared first. WPF does not allow Items.Clear while an
                // ItemsSource is bound.
                dataGrid1.Items.Clear();
                _Data = new ObservableCollection<ListeEquipeClassementLigue>();



                // j is the zero-based row index used to choose colours. i = j + 1 is the rank
                // shown.
                int j = 0;
                IDataReader dr = sqlCom.ExecuteReader();


                while (dr.Read())
                {
                    int i = j + 1;

                    int idequipe = (int)dr["idt"];

                    int points = Convert.ToInt32(dr["points"]);
                    int victoire = Convert.ToInt32(dr["victoire"]);
                    int defaite = Convert.ToInt32(dr["defaite"]);

                    // For each team, fetch every non-cup, non-archived result in this competition
                    // where the team played at home or away. Results from both phases come back
                    // here and are split below.
                    SqlCeCommand sqlCom2 = new SqlCeCommand(
                         "SELECT id_match, home_score, away_score, equipe_home, equipe_away " +
                         "FROM DYN_resultat, DYN_calendrier " +
                         "WHERE DYN_resultat.id_match=DYN_calendrier.match_id " +
                         " AND DYN_calendrier.competition_id=@competition_id" +
                         " AND DYN_calendrier.coupe=0 " +
                         " AND (DYN_calendrier.equipe_home=@equipe_home OR DYN_calendrier.equipe_away=@equipe_away)" +
                         " AND DYN_calendrier.Archives=0", sqlCon);
                    sqlCom2.Parameters.AddWithValue("@competition_id", _cl._championnats.id);
                    // The same team id fills both placeholders because the OR condition needs each
                    // one bound separately.
                    sqlCom2.Parameters.AddWithValue("@equipe_home", (int)dr["idt"]);
                    sqlCom2.Parameters.AddWithValue("@equipe_away", (int)dr["idt"]);

                    

                    IDataReader dr2 = sqlCom2.ExecuteReader();
                    int homescore = 0;
                    int awayscore = 0;
                    int nb = 0;
                    while (dr2.Read())
                    {

                        int id_match = Convert.ToInt32(dr2["id_match"]);
                        // A result counts for the regular season only if its match id appears in
                        // DYN_eurochallenge_saison_reguliere for the current year. This separates
                        // it from Top 16 matches of the same competition.
                        SqlCeCommand x = new SqlCeCommand(
                             "SELECT COUNT(*) " +
                             "FROM DYN_eurochallenge_saison_reguliere " +
                             "WHERE id_match=@id_match" + 
                              " AND annee=@annee", sqlCon);
                        x.Parameters.AddWithValue("@id_match", id_match);
                        x.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                        



                    // Within a counted match, a 30-0 or 0-30 score is left out of both the match
                    // count and the totals, whichever side the team was on.
                    if (Convert.ToInt32(x.ExecuteScalar()) > 0)
                        {
                            // si c'est forfait
                            if (Convert.ToInt32(dr2["equipe_home"]) == (int)dr["idt"])
                            {
                                // on ne compte pas le match si on a déjà le forfait et que l'autre est revenu à 30
                                if (!((Convert.ToInt32(dr2["home_score"]) == 30 &&
                                    Convert.ToInt32(dr2["away_score"]) == 0) ||
                                    (Convert.ToInt32(dr2["home_score"]) == 0 &&
                                    Convert.ToInt32(dr2["away_score"]) == 30)))
                                {
                                    // The team was at home, so home_score is its own score and
                                    // away_score is what it conceded.
                                    nb++;
                                    homescore += Convert.ToInt32(dr2["home_score"]);
                                    awayscore += Convert.ToInt32(dr2["away_score"]);
                                }
                            }
                            else
                            {
                                // on ne compte pas le match si on a déjà le forfait et que l'autre est revenu à 30
                                if (!((Convert.ToInt32(dr2["home_score"]) == 30 &&
                                    Convert.ToInt32(dr2["away_score"]) == 0) ||
                                    (Convert.ToInt32(dr2["home_score"]) == 0 &&
                                    Convert.ToInt32(dr2["away_score"]) == 30)))
                                {
                                    // The team was away, so the columns are swapped. Its own score
                                    // (away_score) goes to homescore and the conceded home_score
                                    // goes to awayscore.
                                    nb++;
                                    awayscore += Convert.ToInt32(dr2["home_score"]);
                                    homescore += Convert.ToInt32(dr2["away_score"]);
                                }
                            }
                        }
                        x.Dispose();
                    }
                    dr2.Dispose();
                    sqlCom2.Dispose();

                    // Averages per counted match, to one decimal. Example: 80-70 at home, 65-72
                    // away and a 30-0 forfeit give nb = 2, homescore = 80 + 72 = 152, awayscore =
                    // 70 + 65 = 135, so off = 76.0 and def = 67.5. With no counted match both stay
                    // 0, which avoids dividing by zero.
                    double off = 0;
                    double def = 0;
                    if (nb > 0)
                    {
                        off = Math.Round(Convert.ToDouble(homescore) / nb, 1);
                        def = Math.Round(Convert.ToDouble(awayscore) / nb, 1);
                    }
                    Brush b = Utils.BrushFromColor(System.Windows.Media.Colors.Transparent);
                    // Colour rules by row index. Rows 0, 1 and 2 are promoted only if Promu covers
                    // that many places and the matching type_promu is 0. Any other row below
                    // Playoff gets the playoff colour. Example: Promu = 1, type_promu1 = 0,
                    // Playoff = 4 colours row 0 as promoted, rows 1 to 3 as playoff and the rest
                    // stay transparent.
                    if (j == 0 && Promu >= 1 && promu1 == 0)
                    {
                        b = Utils.BrushFromDrawingColor(CPromu);
                    }
                    // 2 promus
                    else if (j == 1 && Promu >= 2 && promu2 == 0)
                    {
                        b = Utils.BrushFromDrawingColor(CPromu);
                    }
                    else if (j == 2 && Promu >= 3 && promu3 == 0)
                    {
                        b = Utils.BrushFromDrawingColor(CPromu);
                    }
                    else if (j < Playoff)
                    {
                        // A top row that fails its promotion test also ends up here, so it gets
                        // the playoff colour when its index is below Playoff.
                        b = Utils.BrushFromDrawingColor(CPlay);
                    }

                    // Games played is derived as wins plus losses. The rank passed last is the
                    // reading order, not the stored position column.
                    ListeEquipeClassementLigue elcl = new ListeEquipeClassementLigue(
                        Equipes_SVC.RechercherEquipeParId(idequipe, false),
                        victoire + defaite,
                        victoire,
                        defaite,
                        off,
                        def,
                        b,
                        i);

                    _Data.Add(elcl);

                    j++;

                }

                dr.Dispose();

                // The grid is bound only after every row is built, so it never shows a partly
                // filled group. DataContext is set to this control so XAML bindings can reach its
                // public collections.
                dataGrid1.ItemsSource = _Data;
                this.DataContext = this;

                sqlCon.Close();



            }
            catch (Exception e)
            {
                // Any failure is sent to Monitoring.Exception. If it happens after the grid was
                // cleared, the grid stays empty until the next successful fill.
                Transverse.Helper.Monitoring.Exception("Pb remplir classement sr eurochallenge", e);
            }
        }

        /// <summary>
        /// Current Top 16 group number. It starts at 9 (I) and is changed only by mi2_Click.
        /// </summary>
        int _groupe_top16 = 9;

        /// <summary>
        /// Same steps as RemplirSR, applied to dataGrid2. The standings come from
        /// DYN_classement_eurochallenge_top16, and a match counts only if its id is listed in
        /// DYN_eurochallenge_top16 for the current year.
        /// </summary>
        public void RemplirTop16()
        {
            try
            {

                SqlCeConnection sqlCon = new SqlCeConnection(
                    WELVIVO.Connexion_Bdd.ConnexionString);
                sqlCon.Open();

                // Group numbers 9 to 12 are shifted by nine to index lettres_top16. A value
                // outside that range would throw here and end up in the catch.
                textBlock2.Text = Langue.GetStringFromResources("CLASSEMENT_GROUPE") + " " + lettres_top16[_groupe_top16 - 9];


                int promu1 = 0;
                int promu2 = 0;
                int promu3 = 0;

                // Règles des ligues
                Championnat c = _cl._championnats;

                Relegue = c.regles.relegue_nb;
                Playoff = c.regles.playoff_nb_equipe;
                Promu = c.regles.promu_nb;
                promu1 = c.regles.type_promu1;
                promu2 = c.regles.type_promu2;
                promu3 = c.regles.type_promu3;



                // MAJ
                SqlCeCommand sqlCom = new SqlCeCommand(
                         "SELECT position, victoire, defaite, points, idt " +
                         "FROM DYN_classement_eurochallenge_top16 " +
                         "WHERE idl=@idl" +
                         " AND groupe=@groupe" +
                         " AND annee=@annee" +
                         " ORDER BY position ASC", sqlCon);
                sqlCom.Parameters.AddWithValue("@idl", _cl._championnats.id);
                // Top 16 groups are queried with their raw numbers 9 to 12, matching the menu
                // tags.
                sqlCom.Parameters.AddWithValue("@groupe", _groupe_top16);
                sqlCom.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());

                // REMPLISSAGE DE LA DATAGRID
                dataGrid2.ItemsSource = null;
                dataGrid2.Items.Clear();
                _DataTop16 = new ObservableCollection<ListeEquipeClassementLigue>();



                int j = 0;
                IDataReader dr = sqlCom.ExecuteReader();


                while (dr.Read())
                {
                    int i = j + 1;

                    int idequipe = (int)dr["idt"];

                    int points = Convert.ToInt32(dr["points"]);
                    int victoire = Convert.ToInt32(dr["victoire"]);
                    int defaite = Convert.ToInt32(dr["defaite"]);
                    SqlCeCommand sqlCom2 = new SqlCeCommand(
                          "SELECT id_match, home_score, away_score, equipe_home, equipe_away " +
                         "FROM DYN_resultat, DYN_calendrier " +
                         "WHERE DYN_resultat.id_match=DYN_calendrier.match_id " +
                         " AND DYN_calendrier.competition_id=@competition_id" +
                         " AND DYN_calendrier.coupe=0 " +
                         " AND (DYN_calendrier.equipe_home=@equipe_home OR DYN_calendrier.equipe_away=@equipe_away)" +
                         " AND DYN_calendrier.archives=0", sqlCon);
                    sqlCom2.Parameters.AddWithValue("@competition_id", _cl._championnats.id);
                    sqlCom2.Parameters.AddWithValue("@equipe_home", (int)dr["idt"]);
                    sqlCom2.Parameters.AddWithValue("@equipe_away", (int)dr["idt"]);

                    IDataReader dr2 = sqlCom2.ExecuteReader();
                    int homescore = 0;
                    int awayscore = 0;
                    int nb = 0;
                    while (dr2.Read())
                    {

                        int id_match = Convert.ToInt32(dr2["id_match"]);
                        // Keeps only results whose match belongs to the Top 16 of the current
                        // season. Regular-season games of the same competition are skipped.
                        SqlCeCommand x = new SqlCeCommand(
                             "SELECT COUNT(*) " +
                             "FROM DYN_eurochallenge_top16 " +
                             "WHERE id_match=@id_match" +
                              " AND annee=@annee", sqlCon);
                        x.Parameters.AddWithValue("@id_match", id_match);
                        x.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());




                        // The 30-0 and 0-30 exclusion works as in RemplirSR: such matches add
                        // nothing to nb or the totals.
                        if (Convert.ToInt32(x.ExecuteScalar()) > 0)
                        {
                            // si c'est forfait
                            if (Convert.ToInt32(dr2["equipe_home"]) == (int)dr["idt"])
                            {
                                // on ne compte pas le match si on a déjà le forfait et que l'autre est revenu à 30
                                if (!((Convert.ToInt32(dr2["home_score"]) == 30 &&
                                    Convert.ToInt32(dr2["away_score"]) == 0) ||
                                    (Convert.ToInt32(dr2["home_score"]) == 0 &&
                                    Convert.ToInt32(dr2["away_score"]) == 30)))
                                {
                                    nb++;
                                    homescore += Convert.ToInt32(dr2["home_score"]);
                                    awayscore += Convert.ToInt32(dr2["away_score"]);
                                }
                            }
                            else
                            {
                                // on ne compte pas le match si on a déjà le forfait et que l'autre est revenu à 30
                                if (!((Convert.ToInt32(dr2["home_score"]) == 30 &&
                                    Convert.ToInt32(dr2["away_score"]) == 0) ||
                                    (Convert.ToInt32(dr2["home_score"]) == 0 &&
                                    Convert.ToInt32(dr2["away_score"]) == 30)))
                                {
                                    // Away side: the team's own score is away_score, so the
                                    // columns are swapped as in the regular-season fill.
                                    nb++;
                                    awayscore += Convert.ToInt32(dr2["home_score"]);
                                    homescore += Convert.ToInt32(dr2["away_score"]);
                                }
                            }

                        }
                    }
                    dr2.Dispose();
                    sqlCom2.Dispose();

                    double off = 0;
                    double def = 0;
                    if (nb > 0)
                    {
                        // Same rounding as RemplirSR, to one decimal. Both averages are 0 when no
                        // match was counted.
                        off = Math.Round(Convert.ToDouble(homescore) / nb, 1);
                        def = Math.Round(Convert.ToDouble(awayscore) / nb, 1);
                    }
                    Brush b = Utils.BrushFromColor(System.Windows.Media.Colors.Transparent);
                    // Uses the same promotion and playoff colouring as the regular-season grid,
                    // with the same rules.
                    if (j == 0 && Promu >= 1 && promu1 == 0)
                    {
                        b = Utils.BrushFromDrawingColor(CPromu);
                    }
                    // 2 promus
                    else if (j == 1 && Promu >= 2 && promu2 == 0)
                    {
                        b = Utils.BrushFromDrawingColor(CPromu);
                    }
                    else if (j == 2 && Promu >= 3 && promu3 == 0)
                    {
                        b = Utils.BrushFromDrawingColor(CPromu);
                    }
                    else if (j < Playoff)
                    {
                        b = Utils.BrushFromDrawingColor(CPlay);
                    }

                    ListeEquipeClassementLigue elcl = new ListeEquipeClassementLigue(
                        Equipes_SVC.RechercherEquipeParId(idequipe, false),
                        victoire + defaite,
                        victoire,
                        defaite,                        
                        off,
                        def,
                        b,
                        i);

                    _DataTop16.Add(elcl);

                    j++;

                }

                dr.Dispose();

                // Binds the new collection in a single step, as in RemplirSR.
                dataGrid2.ItemsSource = _DataTop16;
                this.DataContext = this;

                sqlCon.Close();



            }
            catch (Exception e)
            {
                // Failures are logged and the Top 16 grid is left in whatever state the fill
                // reached.
                Transverse.Helper.Monitoring.Exception("Pb remplir classement top16 sr eurochallenge", e);
            }
        }

    

        /// <summary>
        /// Mirrors the selected tab into OngletCalendrier (0 for the regular season, 1 for the Top
        /// 16) so the shared calendar handler opens the matching phase. Other indexes leave the
        /// value unchanged.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabControl.SelectedIndex == 0)
            {
                // Saison régulière
                DOMAINES.Championnats.Eurochallenge_DOMAINE.OngletCalendrier = 0;
            }
            else if (tabControl.SelectedIndex == 1)
            {
                // top16
                DOMAINES.Championnats.Eurochallenge_DOMAINE.OngletCalendrier = 1;
            }
           
        }

        /// <summary>
        /// Opens the parent's team context menu for the clicked row. Clicks on column headers or
        /// outside any cell are ignored.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var dep = (DependencyObject)e.OriginalSource;
            
            // iteratively traverse the visual tree upwards looking for the clicked row            
            while ((dep != null) &&
                !(dep is DataGridCell) &&
                !(dep is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                // Starts from the element actually hit, which can be a text block inside a cell,
                // and climbs until it meets a cell, a column header or the root.
                dep = VisualTreeHelper.GetParent(dep);
            }

            // Reaching the root without meeting a cell or header means the click was on empty grid
            // space.
            if (dep == null)
                return;

            if (dep is DataGridCell)
            {
                // iteratively traverse the visual tree
                while ((dep != null) && !(dep is DataGridRow)) { dep = VisualTreeHelper.GetParent(dep); }


                // From the cell, the climb continues to its row. The row's Item is the
                // ListeEquipeClassementLigue built by the fill methods.
                DataGridRow row = dep as DataGridRow;

                // The shared context2 menu is attached to the clicked row before it is opened.
                row.ContextMenu = _cl.context2;

                // The selected team id is stored in the static frmSaisiesBoutons.Equipei, and the
                // menu actions read it from there.
                frmSaisiesBoutons.Equipei = (row.Item as ListeEquipeClassementLigue).Id;

                // Rebuilds the menu items for this team before opening, so the menu always targets
                // the row just clicked.
                equipe_detail.setMenuItems(_cl.context2, frmSaisiesBoutons._This.afficher_equipe_detail_liste, frmSaisiesBoutons._This.afficher_equipe_detail_liste_j, frmSaisiesBoutons._This.afficher_espoir_liste, frmSaisiesBoutons.Equipei);
                // ouverte à la main
                _cl.context2.IsOpen = true;
            }
        }        

        /// <summary>
        /// Opens the regular-season group menu built in the constructor. Picking an entry runs
        /// mi_Click.
        /// </summary>
        private void button_groupe_sr_Click(object sender, RoutedEventArgs e)
        {
            contextMenu1.IsOpen = true;
        }

        /// <summary>
        /// Opens the Top 16 group menu. Picking an entry runs mi2_Click.
        /// </summary>
        private void button_groupe_top16_Click(object sender, RoutedEventArgs e)
        {
            contextMenu2.IsOpen = true;
        }
    }
}

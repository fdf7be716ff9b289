/*
 * Shows the league statistics of one championship in two grids that take turns on screen: a team
 * table (dataGrid1) and a per-player season table (dataGrid2). The constructor picks the
 * championship id, sets localized labels, headers and tooltips, and fills the team view first.
 * button1.Tag records which view is showing (1 means teams, 0 means players); the toggle button
 * and the championship menu both read it to decide which fill method to run again.
 * RemplirCollectif reads stored team averages joined with the standings, while RemplirIndiv reads
 * each player's match rows and averages them in code. Clicking a cell in either grid stores the
 * player or team id in frmSaisiesBoutons and opens a context menu for that row.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using Transverse.Helper;

using MemoireLangue;
using Memoire.Partie;

using WELVIVO;
using BPM2014_METIER.Championnats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Championnats;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for stat_ligue.xaml
    /// </summary>
    public partial class stat_ligue : UserControl
    {

        /// <summary>
        /// Player rows bound to dataGrid2; RemplirIndiv replaces the whole collection on each call
        /// instead of editing the old one.
        /// </summary>
        public ObservableCollection<CarriereJoueur> _DataIndiv { get; set; }
        /// <summary>
        /// Starts at 25; ChangerNbJoueur may overwrite it from label1.Text, and RemplirIndiv then
        /// clamps it to the range 5 to 200.
        /// </summary>
        private Int32 NBJoueurs = 25;
        /// <summary>
        /// Championship id bound as a query parameter by both fill methods; the constructor sets it
        /// first and mi2_click can replace it later.
        /// </summary>
        private Int32 IDL;
        /// <summary>
        /// Looked up from IDL; its NomChamp is shown in textBlock1, so it must be reloaded whenever
        /// IDL changes.
        /// </summary>
        private Championnat _championnat;
        /// <summary>
        /// Team rows bound to dataGrid1, rebuilt from scratch by each RemplirCollectif call.
        /// </summary>
        public ObservableCollection<StatLiguesEquipe> _DataCollectif { get; set; }


        // Constructeur avec la liste à afficher
        public stat_ligue(Int32 idl)
        {
            // The named controls only exist after InitializeComponent, so every later step depends
            // on this call running first.
            InitializeComponent();

            // A zero or negative idl means no league was passed, so the league stored in
            // frmSaisiesBoutons.LigueJoueur is used instead.
            if(idl > 0)
            {
                IDL = idl;
            }
            else
            {
                IDL = frmSaisiesBoutons.LigueJoueur;
            }

            // This must follow the choice of IDL, because textBlock1 below reads
            // _championnat.NomChamp.
            _championnat = Championnats_SVC.RechercherChampionnatParId(IDL, false);

            // Initialisation des composants
            ressource_design.InitialiserBouton(button1, Langue.GetStringFromResources("STATLIGUE_INDIV"));
            // Tag 1 marks the team view, which is shown first, so the button offers the player
            // view; RemplirCollectif sets the same value again.
            button1.Tag = 1;

            ressource_design.InitialiserBouton(button2, Langue.GetStringFromResources("STATLIGUE_CHANGER"));

            label1.Text = Langue.GetStringFromResources("STATLIGUE_NB") + " :";

            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CHAMP"));

            textBlock1.Text = Langue.GetStringFromResources("ONGLET_STAT") + " : " + _championnat.NomChamp;

            // The text box stays hidden in both views; the two fill methods hide it again or leave
            // it hidden.
            textBox1.Visibility = Utils.GetVisibilityFromBool(false);

            // Each championship menu item is wired to mi2_click, which reads the chosen
            // championship id from the item's Tag.
            Calculs.RemplirContextChampionnats(context1, mi2_click, 0, true, true);

            ressource_design.InitialiserDataGrid(dataGrid2);
            ressource_design.InitialiserDataGrid(dataGrid1);

            // The column objects are reused by every refill, so headers and tooltips are set only
            // once, here.
            InitialiserTableauIndiv();
            InitialiserTableauColl();

            // The team view is filled first, which matches button1.Tag = 1 set above.
            RemplirCollectif();
        }

        // Initialiser le tableau INDIV
        private void InitialiserTableauIndiv()
        {
            // Expects at least 14 columns in dataGrid2; an index out of range is caught and
            // logged, and the headers after it stay unset.
            try
            {
                dataGrid2.Columns[0].Header = Langue.GetStringFromResources("LISTE_NOM");
                dataGrid2.Columns[1].Header = Langue.GetStringFromResources("CARRIERE_1");
                dataGrid2.Columns[2].Header = Langue.GetStringFromResources("CARRIERE_2");
                dataGrid2.Columns[3].Header = Langue.GetStringFromResources("CARRIERE_3");
                dataGrid2.Columns[4].Header = Langue.GetStringFromResources("CARRIERE_4");
                dataGrid2.Columns[5].Header = Langue.GetStringFromResources("CARRIERE_5");
                dataGrid2.Columns[6].Header = Langue.GetStringFromResources("CARRIERE_6");
                dataGrid2.Columns[7].Header = Langue.GetStringFromResources("CARRIERE_7");
                dataGrid2.Columns[8].Header = Langue.GetStringFromResources("CARRIERE_8");
                dataGrid2.Columns[9].Header = Langue.GetStringFromResources("CARRIERE_9");
                dataGrid2.Columns[10].Header = Langue.GetStringFromResources("CARRIERE_10");
                dataGrid2.Columns[11].Header = Langue.GetStringFromResources("CARRIERE_11");
                dataGrid2.Columns[12].Header = Langue.GetStringFromResources("CARRIERE_12");
                dataGrid2.Columns[13].Header = Langue.GetStringFromResources("CARRIERE_13");

                // Tri
                dataGrid2.ColumnFromDisplayIndex(3).SortDirection = System.ComponentModel.ListSortDirection.Descending;

                // Column i gets the tooltip key "CARRIERE_" + i, the same key as its header, so
                // column 5 reads CARRIERE_5 in both places; column 0 uses a different key and is
                // handled after the loop.
                for (Int32 i = 1; i < dataGrid2.Columns.Count; i++)
                {
                    ToolTip t = new ToolTip();
                    t.Content = Langue.GetStringFromResources("CARRIERE_" + i);
                    ToolTipService.SetToolTip(dataGrid2.Columns[i], t);
                }
                ToolTip t1 = new ToolTip();
                t1.Content = Langue.GetStringFromResources("LISTE_NOM");
                ToolTipService.SetToolTip(dataGrid2.Columns[0], t1);
            }
            catch (System.Exception e1)
            {
                Monitoring.Exception("Problème pour initialiser le tableau indiv", e1);
            }
        }

        // Initialiser le tableau COLLECTIF
        private void InitialiserTableauColl()
        {
            // In this grid the resource keys do not follow the column index; for example column 14
            // takes CARRIERE_13 and columns 2 to 5 take STATLIGUE keys.
            try
            {
                dataGrid1.Columns[0].Header = Langue.GetStringFromResources("CARRIERE_1");
                dataGrid1.Columns[1].Header = Langue.GetStringFromResources("CARRIERE_2");
                dataGrid1.Columns[2].Header = Langue.GetStringFromResources("STATLIGUE_VIC");
                dataGrid1.Columns[3].Header = Langue.GetStringFromResources("STATLIGUE_DEF");
                dataGrid1.Columns[4].Header = Langue.GetStringFromResources("STATLIGUE_ATT");
                dataGrid1.Columns[5].Header = Langue.GetStringFromResources("STATLIGUE_DEF");
                dataGrid1.Columns[6].Header = Langue.GetStringFromResources("CARRIERE_4");
                dataGrid1.Columns[7].Header = Langue.GetStringFromResources("CARRIERE_5");
                dataGrid1.Columns[8].Header = Langue.GetStringFromResources("CARRIERE_6");
                dataGrid1.Columns[9].Header = Langue.GetStringFromResources("CARRIERE_7");
                dataGrid1.Columns[10].Header = Langue.GetStringFromResources("CARRIERE_8");
                dataGrid1.Columns[11].Header = Langue.GetStringFromResources("CARRIERE_9");
                dataGrid1.Columns[12].Header = Langue.GetStringFromResources("CARRIERE_10");
                dataGrid1.Columns[13].Header = Langue.GetStringFromResources("CARRIERE_11");
                dataGrid1.Columns[14].Header = Langue.GetStringFromResources("CARRIERE_13");

                // Fifteen tooltip texts, one per column from 0 to 14, in the same order as the
                // headers above.
                String[] ElementInfoBulle = { Langue.GetStringFromResources("CARRIERE_T_1"), Langue.GetStringFromResources("CARRIERE_T_2"), Langue.GetStringFromResources("CLASSEMENT_VIC"), Langue.GetStringFromResources("CLASSEMENT_DEF"), Langue.GetStringFromResources("STAT_ATTAQUE"), Langue.GetStringFromResources("STAT_DEFENSE"), Langue.GetStringFromResources("CARRIERE_T_4"), Langue.GetStringFromResources("CARRIERE_T_5"), Langue.GetStringFromResources("CARRIERE_T_6"), Langue.GetStringFromResources("CARRIERE_T_7"), Langue.GetStringFromResources("CARRIERE_T_8"), Langue.GetStringFromResources("CARRIERE_T_9"), Langue.GetStringFromResources("CARRIERE_T_10"), Langue.GetStringFromResources("CARRIERE_T_11"), Langue.GetStringFromResources("CARRIERE_T_12") };

                // The array is indexed by column position, so a grid with more than 15 columns
                // throws here; the catch logs it and the remaining tooltips stay unset.
                for (Int32 i = 0; i < dataGrid1.Columns.Count; i++)
                {
                    ToolTip t = new ToolTip();
                    t.Content = ElementInfoBulle[i];
                    ToolTipService.SetToolTip(dataGrid1.Columns[i], t);
                }
            }
            catch (System.Exception e1)
            {
                Monitoring.Exception("Problème pour initialiser le tableau indiv", e1);
            }
        }

        // Remplir le tableau des joueurs
        private void RemplirIndiv()
        {
            try
            {
                // Makes the control itself the binding source, so its public collection properties
                // can be bound by name.
                this.DataContext = this;

                // Player view: the count controls and the team grid are hidden and only dataGrid2
                // is shown.
                label1.Visibility = Utils.GetVisibilityFromBool(false);
                button2.Visibility = Utils.GetVisibilityFromBool(false);
                dataGrid2.Visibility = Utils.GetVisibilityFromBool(true);
                textBox1.Visibility = Utils.GetVisibilityFromBool(false);

                dataGrid1.Visibility = Utils.GetVisibilityFromBool(false);

                // Tag 0 marks the player view, so button1_Click and mi2_click know to refill this
                // grid, and the button now offers the team view.
                button1.Tag = 0;
                ressource_design.InitialiserBouton(button1, Langue.GetStringFromResources("STATLIGUE_COL"));

                // Clamp: a request of 2 becomes 5 and a request of 300 becomes 200.
                if (NBJoueurs < 5) { NBJoueurs = 5; }
                if (NBJoueurs > 200) { NBJoueurs = 200; }

                // d1 and d2 bound the season window used to pick match dates; they are replaced
                // below whenever a season can be worked out.
                DateTime d1 = Partie_Memoire.DateActuelle;
                DateTime d2 = Partie_Memoire.DateActuelle;

                bool utiliser_date = true;
                // Seasons run from 1 August to 1 July. On 15 Oct 2014 the window is 1 Aug 2014 to
                // 1 Jul 2015, and on 10 Mar 2015 it is the same. A date in July matches neither
                // branch, so nothing is reloaded and the grid keeps its earlier contents.
                if (Partie_Memoire.DateActuelle.Month > 7)
                {
                    d1 = new DateTime(Partie_Memoire.DateActuelle.Year, 8, 1);
                    d2 = new DateTime(Partie_Memoire.DateActuelle.Year + 1, 7, 1);
                }
                else if (Partie_Memoire.DateActuelle.Month <= 6)
                {
                    d1 = new DateTime(Partie_Memoire.DateActuelle.Year - 1, 8, 1);
                    d2 = new DateTime(Partie_Memoire.DateActuelle.Year, 7, 1);
                }
                else
                {
                    utiliser_date = false;
                }

                // The query and the grid refresh both run only when a season window was found.
                if (utiliser_date)
                {
                    // Réinitialiser le Data
                    dataGrid2.ItemsSource = null;
                    // ItemsSource is cleared before the new collection is built, so the grid does
                    // not show the old rows while they are replaced.
                    _DataIndiv = new ObservableCollection<CarriereJoueur>();

                    // Actualiser la page
                    dataGrid2.IsEnabled = false; // rend la grid inactive

                    // The inner try makes sure dataGrid2 is enabled again below even when a query
                    // fails.
                    try
                    {
                        // On remplit les stats :
                        SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                        cnn.Open();

                        // By default, players are those whose team belongs to championship
                        // @filtre.
                        String cond = @"WHERE DYN_joueur.team_id IN (SELECT id_equipe FROM DYN_equipe WHERE championnat_id=@filtre)";
                        Int32 filtre = IDL;

                        // For NCAA, players are limited to teams in the same conference as the
                        // user's team (Partie_Memoire.Equipe_id), so @filtre holds a conference id
                        // instead of a championship id.
                        if (IDL == Championnats_CONSTANTES.ID_NCAA)
                        {
                            int id_conf = Ncaa_SVC.getConferenceNCAAByEquipe(Partie_Memoire.Equipe_id);
                            cond = @"WHERE DYN_joueur.team_id IN (SELECT id_equipe FROM STA_NCAA_Universites WHERE conference=@filtre)";
                            filtre = id_conf;
                        }

                        // Only fixed text is joined into the SQL; the filter value itself is
                        // always passed as a parameter.
                        SqlCeCommand cmd = new SqlCeCommand(@"SELECT  DYN_joueur.joueur_prenom, DYN_joueur.joueur_nom, DYN_joueur.joueur_id 
                                             FROM DYN_joueur 
                                             " + cond + @" ", cnn);
                        cmd.Parameters.Add(new SqlCeParameter("@filtre", filtre));

                        // This player reader stays open while each per-player stat command below
                        // runs on the same connection.
                        IDataReader dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            Int32 i = Convert.ToInt32(dr["joueur_id"]);

                            // For each player, takes the non-cup stat rows of championship IDL
                            // whose match is a non-cup fixture of the same competition dated
                            // strictly between d1 and d2. A match dated exactly at d1 or d2 is
                            // left out. This holds in the NCAA case too, since @idl is still IDL.
                            SqlCeCommand cmdtemp2 = new SqlCeCommand(@"SELECT *
														 FROM DYN_stat 
														 WHERE id_joueur=@id_joueur AND DYN_stat.coupe = 0 AND DYN_stat.id_championnat=@idl AND match_id IN (SELECT match_id FROM DYN_calendrier WHERE date>@date AND date<@date1 " +
                                                                       @" AND DYN_calendrier.coupe=0 AND DYN_calendrier.competition_id=@idl2 )", cnn);

                            cmdtemp2.Parameters.Add(new SqlCeParameter("@id_joueur", i));
                            cmdtemp2.Parameters.Add(new SqlCeParameter("@idl", IDL));
                            cmdtemp2.Parameters.Add(new SqlCeParameter("@idl2", IDL));

                            // The dates are given an explicit DateTime type so the window is
                            // compared as dates.
                            SqlCeParameter param1 = new SqlCeParameter("@date", SqlDbType.DateTime);
                            param1.Value = d1;
                            cmdtemp2.Parameters.Add(param1);

                            SqlCeParameter param2 = new SqlCeParameter("@date1", SqlDbType.DateTime);
                            param2.Value = d2;
                            cmdtemp2.Parameters.Add(param2);

                            IDataReader dr2 = cmdtemp2.ExecuteReader();

                            // Running totals for one player; they are reset for each player row.
                            Int32 nb_match = 0;
                            Int32 nb_3pts_tente = 0;
                            Int32 nb_3pts_reussi = 0;
                            Int32 nb_tir_tente = 0;
                            Int32 nb_tir_reussi = 0;
                            Int32 nb_lf_tente = 0;
                            Int32 nb_lf_reussi = 0;

                            Int32 nb_interception = 0;
                            Int32 nb_rebond_off = 0;
                            Int32 nb_rebond_def = 0;
                            Int32 nb_balle_perdue = 0;
                            Int32 nb_faute_provoquee = 0;
                            Int32 nb_faute = 0;
                            Int32 nb_minute = 0;
                            Int32 nb_passe_decisive = 0;
                            Int32 nb_contre = 0;
                            Int32 nb_evaluation = 0;
                            Int32 nb_points = 0;

                            // Each stat row stands for one match, so nb_match counts rows and each
                            // counter adds that match's value.
                            while (dr2.Read())
                            {
                                nb_match++;
                                nb_3pts_tente += Convert.ToInt32(dr2["trois_pts_tente"]);
                                nb_3pts_reussi += Convert.ToInt32(dr2["trois_pts_reussi"]);
                                nb_tir_tente += Convert.ToInt32(dr2["tir_tente"]);
                                nb_tir_reussi += Convert.ToInt32(dr2["tir_reussi"]);
                                nb_lf_tente += Convert.ToInt32(dr2["lf_tente"]);
                                nb_lf_reussi += Convert.ToInt32(dr2["lf_reussi"]);
                                nb_interception += Convert.ToInt32(dr2["interception"]);
                                nb_rebond_off += Convert.ToInt32(dr2["rebond_off"]);
                                nb_rebond_def += Convert.ToInt32(dr2["rebond_def"]);
                                nb_balle_perdue += Convert.ToInt32(dr2["balle_perdue"]);
                                nb_faute_provoquee += Convert.ToInt32(dr2["faute_provoquee"]);
                                nb_faute += Convert.ToInt32(dr2["faute"]);
                                nb_minute += Convert.ToInt32(dr2["minute"]);
                                nb_passe_decisive += Convert.ToInt32(dr2["passe_decisive"]);
                                nb_contre += Convert.ToInt32(dr2["contre"]);
                                nb_evaluation += Convert.ToInt32(dr2["evaluation"]);
                                nb_points += Convert.ToInt32(dr2["points"]);
                            }

                            // The stat reader is released before the next player's command runs.
                            dr2.Dispose();

                            // Percentages are on a 0 to 100 scale with one decimal, and stay 0
                            // when there were no attempts. For example, 7 made out of 15 attempts
                            // gives 46.7.
                            Double pourcentage_1 = 0;
                            if(nb_tir_tente > 0)
                            {
                                pourcentage_1 = Math.Round((nb_tir_reussi * 100.0) / nb_tir_tente, 1);
                            }
                            Double pourcentage_3 = 0;
                            if(nb_3pts_tente > 0)
                            {
                                pourcentage_3 = Math.Round((nb_3pts_reussi * 100.0) / nb_3pts_tente, 1);
                            }
                            Double pourcentage_2 = 0;
                            if(nb_lf_tente > 0)
                            {
                                pourcentage_2 = Math.Round((nb_lf_reussi * 100.0) / nb_lf_tente, 1);
                            }

                            // Players with no matching row in the window are left out of the grid
                            // altogether.
                            if (nb_match > 0)
                            {
                                // The team shown comes from a separate lookup on the player id,
                                // not from the stat rows.
                                Int32 team_idf = Joueurs_SVC.RechercherEquipeIdJoueur(i, false);
                                // Per-match averages are rounded to one decimal; 95 points over 6
                                // matches gives 15.8333, shown as 15.8. Rebounds add offensive and
                                // defensive.
                                Double pts = Math.Round((double)nb_points / (double)nb_match, 1);
                                Double reb = Math.Round((double)(nb_rebond_def + nb_rebond_off) / (double)nb_match, 1);
                                Double inter = Math.Round((double)nb_interception / (double)nb_match, 1);
                                Double pass = Math.Round((double)nb_passe_decisive / (double)nb_match, 1);
                                Double contre = Math.Round((double)nb_contre / (double)nb_match, 1);
                                Double bperdue = Math.Round((double)nb_balle_perdue / (double)nb_match, 1);
                                Double minute = Math.Round((double)nb_minute / (double)nb_match, 1);
                                Double eval = Math.Round((double)nb_evaluation / (double)nb_match, 1);



                                // The percentages are passed in the order field goals,
                                // three-pointers, free throws; the player id i is the last
                                // argument.
                                CarriereJoueur c = new CarriereJoueur(team_idf, "",
                                    Equipes_SVC.RechercherEquipeParId(team_idf, false).NomCourtEquipe, nb_match, pts, pourcentage_1, pourcentage_3, pourcentage_2,
                                    reb, inter, pass, contre, bperdue, minute, eval, i);
                                _DataIndiv.Add(c);
                            }
                        }

                        dr.Dispose();

                        // WPF requires the Items collection to be empty before ItemsSource is
                        // assigned.
                        dataGrid2.Items.Clear();
                        dataGrid2.ItemsSource = _DataIndiv;

                        // Rows are ordered by the default view's sort on the Points property,
                        // descending; SortDirection on a column only draws the arrow in the
                        // header.
                        ICollectionView cw = CollectionViewSource.GetDefaultView(dataGrid2.ItemsSource);
                        cw.SortDescriptions.Clear();
                        cw.SortDescriptions.Add(new SortDescription("Points", ListSortDirection.Descending));
                        cw.Refresh();


                        // FIN de la récupération des stats joueurs
                        cnn.Close();
                    }
                    catch (Exception e1)
                    {
                        // On failure the grid keeps whatever rows were added before the error, or
                        // none.
                        Monitoring.Exception(e1, "stat_ligue > RemplirIndiv");
                    }

                    // Runs whether the query succeeded or failed, so the grid never stays
                    // disabled.
                    dataGrid2.IsEnabled = true;
                }
            }
            catch (Exception e1)
            {
                Monitoring.Exception("Probleme pour remplir le tableau d'indiv", e1);
            }
        }

        // Remplir le tableau des equipes
        private void RemplirCollectif()
        {
            try
            {
                // Same binding source as in RemplirIndiv.
                this.DataContext = this;

                label1.Visibility = Utils.GetVisibilityFromBool(false);
                button2.Visibility = Utils.GetVisibilityFromBool(false);

                // Tag 1 marks the team view, and button1 now offers the player view.
                button1.Tag = 1;
                ressource_design.InitialiserBouton(button1, Langue.GetStringFromResources("STATLIGUE_INDIV"));

                dataGrid2.Visibility = Utils.GetVisibilityFromBool(false);
                dataGrid1.Visibility = Utils.GetVisibilityFromBool(true);

                // Unbinds the grid before a fresh collection is built for it.
                dataGrid1.ItemsSource = null;
                _DataCollectif = new ObservableCollection<StatLiguesEquipe>();

                try
                {
                    SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    cnn.Open();

                    // Checks that stored non-cup team averages exist for this championship; if
                    // none exist, the grid is bound to an empty collection.
                    IDbCommand cmdtemp = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE id_championnat=@idl AND coupe=0", cnn);
                    cmdtemp.Parameters.Add(new SqlCeParameter("@idl", IDL));
                    if (Convert.ToInt32(cmdtemp.ExecuteScalar()) > 0)
                    {
                        Int32 i = 0;
                        IDbCommand cmdtemp2 = new SqlCeCommand("", cnn);

                        // NBA and NCAA rank teams from division standings sorted by most wins;
                        // other leagues use the stored position in DYN_classement, in ascending
                        // order.
                        if (IDL == Championnats_CONSTANTES.ID_NBA || IDL == Championnats_CONSTANTES.ID_NCAA)
                        {
                            cmdtemp2 = new SqlCeCommand(@"SELECT DYN_stat_equipe_moyenne.*, DYN_equipe.nom_court_equipe, DYN_classement_divisions.victoire, DYN_classement_divisions.defaite FROM DYN_stat_equipe_moyenne, DYN_equipe, DYN_classement_divisions 
											 WHERE DYN_classement_divisions.idt=DYN_equipe.id_equipe AND DYN_classement_divisions.idl=@idl AND DYN_stat_equipe_moyenne.id_championnat=@idl2" +
                                                           @" AND DYN_stat_equipe_moyenne.coupe=0 AND DYN_stat_equipe_moyenne.id_equipe=DYN_equipe.id_equipe 
											 ORDER BY DYN_classement_divisions.victoire DESC", cnn);
                        }
                        else
                        {
                            cmdtemp2 = new SqlCeCommand(@"SELECT DYN_stat_equipe_moyenne.*, DYN_equipe.nom_court_equipe, DYN_classement.victoire, DYN_classement.defaite, DYN_classement.position FROM DYN_stat_equipe_moyenne, DYN_equipe, DYN_classement 
											 WHERE DYN_classement.id_equipe=DYN_equipe.id_equipe AND DYN_classement.id_champ=@idl AND DYN_stat_equipe_moyenne.id_championnat=@idl2" +
                                                              @" AND DYN_stat_equipe_moyenne.coupe=0 AND DYN_stat_equipe_moyenne.id_equipe=DYN_equipe.id_equipe 
											 ORDER BY DYN_classement.position ASC", cnn);
                        }

                        // Both placeholders receive the same IDL, one for the standings table and
                        // one for the averages table.
                        cmdtemp2.Parameters.Add(new SqlCeParameter("@idl", IDL));
                        cmdtemp2.Parameters.Add(new SqlCeParameter("@idl2", IDL));

                        IDataReader dr2 = cmdtemp2.ExecuteReader();
                        while (dr2.Read())
                        {
                            // For NBA and NCAA the rank follows the row order, so the team with
                            // the most wins gets 1 and the next gets 2; other leagues read the
                            // stored position.
                            Int32 position = i + 1;
                            if (IDL != Championnats_CONSTANTES.ID_NBA && IDL != Championnats_CONSTANTES.ID_NCAA)
                            {
                                position = Convert.ToInt32(dr2["position"]);
                            }
                            // id_equipe is unboxed with a direct cast, so it must come back as a
                            // 32-bit integer. Attack and defense are rounded to whole numbers,
                            // percentages to one decimal, and rebounds are offensive plus
                            // defensive per match.
                            StatLiguesEquipe c1 = new StatLiguesEquipe((Int32)dr2["id_equipe"],
                                Convert.ToInt32(dr2["total_match"]), Convert.ToInt32(dr2["victoire"]),
                                Convert.ToInt32(dr2["defaite"]), Math.Round(Convert.ToDouble(dr2["attaque"]), 0),
                                Math.Round(Convert.ToDouble(dr2["defense"]), 0), position, 0,
                                Math.Round(Convert.ToDouble(dr2["pourcent_2"]), 1),
                                Math.Round(Convert.ToDouble(dr2["pourcent_3"]), 1),
                                Math.Round(Convert.ToDouble(dr2["pourcent_1"]), 1),
                                Convert.ToDouble(dr2["rebond_off_match"]) + Convert.ToDouble(dr2["rebond_def_match"]),
                                Convert.ToDouble(dr2["interception_match"]),
                                Convert.ToDouble(dr2["passe_match"]),
                                Convert.ToDouble(dr2["contre_match"]),
                                Convert.ToDouble(dr2["balle_perdue_match"]),
                                Convert.ToDouble(dr2["eval_match"]));
                            _DataCollectif.Add(c1);
                            i++;
                        }
                        dr2.Dispose();
                    }

                    // The grid is bound here even when the count was zero, which shows an empty
                    // table.
                    dataGrid1.ItemsSource = _DataCollectif;

                    cnn.Close();
                }
                catch (Exception e1)
                {
                    Monitoring.Exception("Pb remplir col", e1);
                }
            }
            catch (Exception e1)
            {
                Monitoring.Exception("Probleme pour remplir le tableau collective", e1);
            }
        }

        // Changer le nombre de joueur
        private void ChangerNbJoueur()
        {
            try
            {
                try
                {
                    // Text that is not a number leaves NBJoueurs unchanged, because the exception
                    // is swallowed.
                    NBJoueurs = Convert.ToInt32(label1.Text);
                }
                catch { }

                // The player grid is refilled whether the parse worked or not.
                this.RemplirIndiv();
            }
            catch (Exception e1)
            {
                Monitoring.Exception("Probleme pour changer le nombre de joueur", e1);
            }
        }
        #region Evenements

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Tag 0 means the player view is showing, so a click switches to the team view, and
            // the other way round.
            if ((Int32)button1.Tag == 0)
            {
                button1.Tag = 1;
                RemplirCollectif();
            }
            else
            {
                button1.Tag = 0;
                RemplirIndiv();
            }
        }

        // Touche dans la zone de texte
        private void textBox1_KeyDown_1(object sender, KeyEventArgs e)
        {
            // Only the Enter key applies the new player count; other keys are ignored.
            if (e.Key == Key.Enter)
            {
                ChangerNbJoueur();
            }
        }

        // Changer le nb de joueur
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Same action as pressing Enter in the text box.
            ChangerNbJoueur();
        }

        #region Menu Championnats
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            // Placer le menu contextuel
            button3.ContextMenu = context1;
            // The menu opens below a rectangle that starts at button3's screen position and is 130
            // wide and as tall as the button.
            context1.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            Point p1 = button3.PointToScreen(new Point(0, 0));
            context1.PlacementRectangle = new Rect(p1.X, p1.Y, 130, button3.ActualHeight);
            context1.HorizontalOffset = 0;
            context1.VerticalOffset = 0;
            context1.IsOpen = true;
        }

        private void mi2_click(object sender, RoutedEventArgs e)
        {
            // The sender is always a menu item added by RemplirContextChampionnats, and its Tag
            // holds the championship id.
            MenuItem mi = (MenuItem)sender;

            // Le regle ici on sait que dans le tag on a un l'id du bouton
            IDL = Convert.ToInt32(mi.Tag);
            // The chosen league is also stored in frmSaisiesBoutons.LigueIDLooked.
            frmSaisiesBoutons.LigueIDLooked = IDL;
            // checkBox1 is checked and then unchecked, so it ends unchecked; any handlers on those
            // events run in that order.
            checkBox1.IsChecked = true;
            checkBox1.IsChecked = false;
            // on tient compte du championnat choisi
            _championnat = Championnats_SVC.RechercherChampionnatParId(IDL, false);
            textBlock1.Text = Langue.GetStringFromResources("ONGLET_STAT") + " : " + _championnat.NomChamp;


            // Refills whichever view is showing, now for the new championship.
            if ((Int32)button1.Tag == 0)
            {
                RemplirIndiv();
            }
            else
            {
                RemplirCollectif();
            }
        }
        #endregion
        #region Évènements des DataGrid

        // Evenement sur le Datagrid2
        private void dataGrid2_MouseEnter(object sender, MouseEventArgs e)
        {
            // Takes focus on hover so the grid receives keyboard input without a click first.
            dataGrid2.Focus();
        }

        private void dataGrid2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Climbs the visual tree from the clicked element until it reaches a cell or a column
            // header.
            DependencyObject v = (DependencyObject)e.OriginalSource;
            while (v != null && !(v is DataGridCell || v is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                v = VisualTreeHelper.GetParent(v);
            }

            // A click outside any cell or header does nothing; a header click falls through
            // without opening a menu.
            if (v == null) return;

            if (v is DataGridCell)
            {
                // Climbs further to the row so its bound CarriereJoueur can be read.
                while (v != null && !(v is DataGridRow))
                {
                    v = VisualTreeHelper.GetParent(v);
                }

                DataGridRow row = v as DataGridRow;


                // The player menu is attached to the clicked row and given the StyleContext style.
                row.ContextMenu = contextIndiv;
                contextIndiv.Style = (Style)FindResource("StyleContext");

                // The selected player id is kept in frmSaisiesBoutons.Joueuri and is also passed,
                // with the player's sex, to setMenuItems together with the three frmSaisiesBoutons
                // handlers.
                frmSaisiesBoutons.Joueuri = (row.Item as CarriereJoueur)._id_joueur;

                joueur_detail.setMenuItems(contextIndiv,
                    frmSaisiesBoutons._This.afficher_joueur_detail_liste,
                    frmSaisiesBoutons._This.afficher_observer_liste,
                    frmSaisiesBoutons._This.afficher_transfert_liste,
                    Joueurs_SVC.RechercherSexeJoueur(frmSaisiesBoutons.Joueuri, false),
                    frmSaisiesBoutons.Joueuri);

                // The menu is opened from code because this handler runs on a left click.
                contextIndiv.IsOpen = true;
            }
        }

        // Evenement sur le DataGrid1
        private void dataGrid1_MouseEnter(object sender, MouseEventArgs e)
        {
            // Same focus behaviour as dataGrid2.
            dataGrid1.Focus();
        }

        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Same walk up the visual tree as in the player grid: to a cell or a header.
            DependencyObject v = (DependencyObject)e.OriginalSource;
            while (v != null && !(v is DataGridCell || v is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                v = VisualTreeHelper.GetParent(v);
            }

            // A click outside a cell or header opens nothing.
            if (v == null) return;

            if (v is DataGridCell)
            {
                // Climbs to the row that holds the StatLiguesEquipe.
                while (v != null && !(v is DataGridRow))
                {
                    v = VisualTreeHelper.GetParent(v);
                }

                DataGridRow row = v as DataGridRow;

                // The team menu is attached to the clicked row.
                row.ContextMenu = contextCollectif;

                // The team id is stored in frmSaisiesBoutons.Equipei and also passed to
                // setMenuItems with the three team handlers.
                frmSaisiesBoutons.Equipei = (row.Item as StatLiguesEquipe)._id_equipe;

                equipe_detail.setMenuItems(contextCollectif,
                                    frmSaisiesBoutons._This.afficher_equipe_detail_liste,
                                    frmSaisiesBoutons._This.afficher_equipe_detail_liste_j,
                                    frmSaisiesBoutons._This.afficher_espoir_autre,
                                    (row.Item as StatLiguesEquipe)._id_equipe);

                // Opened from code because this handler runs on a left click.
                contextCollectif.IsOpen = true;
            }
        }

        #endregion
        #endregion
    }
}

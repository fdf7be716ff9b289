/*
 * Builds a post-match statistics view for one match id. The constructor loads the match and both
 * teams, then RemplirVariablesStats opens a SQL Server CE connection and fills the two
 * Equipe_stats in T (index 0 home, 1 away) with per-player rows from DYN_stat. On the way it makes
 * the jersey colours differ, draws the score header, the per-team leaders and the homme_match
 * block. Only when that succeeds does the constructor run RemplirStat (player grids),
 * CreerGraphique (two comparison series) and Versus (competition caption and logo); otherwise the
 * tabs and header are hidden and an error pop-up appears. T, Dac, noms and valeurs are shared
 * state that later steps read, so the call order matters.
 */
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.PaysSVC;
using WELVIVO;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs;
using MemoireLangue;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace BPM2014
{
    public partial class match_stat : UserControl{
        /// <summary>
        /// Per-team pair of statistics grids: row 0 is the home side (dataGrid4, dataGrid1), row 1
        /// the away side (dataGrid3, dataGrid2); column 0 takes the shorter header set and column 1
        /// the longer one, as NomDatagrid and RemplirStat index it.
        /// </summary>
        private DataGrid[][] Dac;
        /// <summary>
        /// Chart rows for Serie1 and Serie2, rebuilt by CreerGraphique; each category appears
        /// twice, home entry first, then away.
        /// </summary>
        public ObservableCollection<ScoreData> _DataStats { get; set; }
        public ObservableCollection<ScoreData> _DataStats2 { get; set; }
        /// <summary>
        /// Match loaded in the constructor; its equipeHome, equipeAway, type, coupe, competitionId,
        /// pays_id and match_id drive every later step.
        /// </summary>
        private CalendrierMatch _cm;
        /// <summary>
        /// _e1 is the home team and _e2 the away team, both fetched by id from _cm; only _e1.Sexe
        /// decides the resource-key suffix and the sex passed to the player context menu.
        /// </summary>
        public Equipe _e1;
        public Equipe _e2;
        /// <summary>
        /// 2×6 arrays of leader name and value text blocks, row 0 home and row 1 away; they are
        /// only built in AfficherTops and must exist before CalculdesTops writes to them.
        /// </summary>
        private TextBlock[][] noms;
        private TextBlock[][] valeurs;
        /// <summary>
        /// Both slots start null and are only filled in RemplirVariablesStats when both team ids
        /// are positive; index 0 is home and 1 away throughout.
        /// </summary>
        public Equipe_stats[] T = new Equipe_stats[2];
        /// <summary>
        /// Each team gets two collections holding the same JoueurMatch objects, one per grid of
        /// that team.
        /// </summary>
        public ObservableCollection<JoueurMatch> _DataHome1, _DataHome2;
        public ObservableCollection<JoueurMatch> _DataAway1, _DataAway2;
        /// <summary>
        /// Suffix appended to resource keys such as JOUEURS and HOMME_DU_MATCH; it stays empty
        /// unless the home team has Sexe 1, where it becomes "_1".
        /// </summary>
        private String femme = "";
        /// <summary>
        /// One menu reused for every player row; its items are rebuilt on each cell click.
        /// </summary>
        public ContextMenu contextjoueur;
        /// <summary>
        /// Navigation handlers supplied by the caller, attached to the team logos and hyperlinks,
        /// the competition logo and the player hyperlinks.
        /// </summary>
        private RoutedEventHandler _clicEquipeHyperlink;
        private MouseButtonEventHandler _clicEquipeImage;
        private MouseButtonEventHandler _clicChampionnatImage;
        private RoutedEventHandler _clicJoueurHyperlink;

        /// <summary>
        /// mi is the match id; all loading happens here, so the control is either populated or in
        /// its error state when construction returns.
        /// </summary>
        public match_stat(Int32 mi, RoutedEventHandler clicEquipeHyperlink, MouseButtonEventHandler clicEquipeImage, MouseButtonEventHandler clicChampionnatImage, RoutedEventHandler clicJoueurHyperlink){
            InitializeComponent();
            _clicEquipeHyperlink = clicEquipeHyperlink; 
            _clicEquipeImage = clicEquipeImage;
            _clicChampionnatImage = clicChampionnatImage;
            _clicJoueurHyperlink = clicJoueurHyperlink;
            contextjoueur = new ContextMenu();
            // Publishes the match id through a static field on frmSaisiesBoutons before any
            // loading starts.
            frmSaisiesBoutons.Matchi = mi;
            _cm = Calendrier_SVC.RechercherMatchFromId(mi);
            _e1 = Equipes_SVC.RechercherEquipeParId(_cm.equipeHome);
            _e2 = Equipes_SVC.RechercherEquipeParId(_cm.equipeAway);
            // Only Sexe equal to 1 switches to the "_1" resource keys; any other value keeps the
            // default ones.
            if (_e1.Sexe == 1){
                femme = "_1";
            }
            // Four tab headers: two localized labels around the home and away abbreviated names,
            // in that order.
            ressource_design.InitialiserTabControl(tabControl1, new string[] { Langue.GetStringFromResources("MATCH_COMPARAISON"), _e1.abrev_nom, _e2.abrev_nom, Langue.GetStringFromResources("MATCH_STAT_COMPARAISON") });
            // Dac has to exist before NomDatagrid and RemplirStat, which only reach the grids
            // through it.
            Dac = new DataGrid[][] { 
                new DataGrid[] {dataGrid4,dataGrid1 },
                new DataGrid[] {dataGrid3,dataGrid2 }
            };
            NomDatagrid();
            // RemplirVariablesStats fills T and the header; the remaining builders read T, so they
            // run only when it returns true.
            if (RemplirVariablesStats(mi))
            {
                RemplirStat();
                CreerGraphique();
                Versus();
                tabControl1.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
            }
            else 
            {
                // On failure T may be null or partly filled, so nothing that reads it runs; the
                // tabs and score header are hidden and a localized error pop-up is raised instead.
                tabControl1.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                textBlock_home.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                textBlock_away.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                textBlock_score.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("PB_STAT"), Langue.GetStringFromResources("POPUP_ERREUR"));
            }
        }

        /// <summary>
        /// Sets the competition caption and logo from _cm: a match of type 2 with no competition
        /// hides the bilan texts and the logo, a cup (coupe &gt; 0) shows a cup caption and the
        /// country flag, and any other match shows the championship name with a clickable logo.
        /// Each image step has its own catch that hides the logo when loading fails; anything else
        /// is logged by the outer catch.
        /// </summary>
        public void Versus()
        {
            try
            {
                // Both conditions are needed: type 2 with a non-zero competitionId falls through
                // to the cup or championship branches.
                if (_cm.type == 2 && _cm.competitionId == 0)
                {
                    // Versus runs after AfficherTops, so this hides the BilanHome and BilanAway
                    // texts it may already have filled.
                    BilanHome.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                    BilanAway.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                    try
                    {
                        textBlock_rencontre.Text = Langue.GetStringFromResources("AMICAL");
                    }
                    catch
                    {
                        textBlock_rencontre.Text = "";
                    }
                    image_logo.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                }
                else
                {
                    if (_cm.coupe > 0) // COUPE
                    {
                        try
                        {
                            // The key is built per country, e.g. pays_id 12 reads COUPE_12; if the
                            // lookup throws, the literal "Coupe" is used.
                            textBlock_rencontre.Text = Langue.GetStringFromResources("COUPE_" + _cm.pays_id);
                        }
                        catch
                        {
                            textBlock_rencontre.Text = "Coupe";
                        }
                        try
                        {
                            // The cup logo is the flag of the match's country, shown at its
                            // natural size through Stretch.None.
                            image_logo.Source = (ImageSource)Transverse.Helper.Utils.GetImageSourceFromString(Pays_SVC.GetPaysFromId(_cm.pays_id).GetLienDrapeau());
                            image_logo.Stretch = Stretch.None;
                        }
                        catch
                        {
                            image_logo.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                        }
                    }
                    else
                    {
                        // This lookup has no catch of its own, so a failure lands in the outer
                        // catch and leaves the caption and logo as they were.
                        textBlock_rencontre.Text = Championnats_SVC.RechercherChampionnatParId(_cm.competitionId).NomChamp;
                        try
                        {
                            // Tag holds the competition id next to the shared
                            // _clicChampionnatImage handler; the handler and hand cursor are only
                            // attached after the source loads, so a failed logo is hidden without
                            // becoming clickable.
                            image_logo.Tag = _cm.competitionId;
                            image_logo.Source = (ImageSource)Transverse.Helper.Utils.GetImageSourceFromString(Championnats_SVC.GetLienLogo(_cm.competitionId));
                            image_logo.MouseDown += _clicChampionnatImage;
                            image_logo.Cursor = Cursors.Hand;
                        }
                        catch
                        {
                            image_logo.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Erreur Versus", ex);
            }
        }

    //#######################################################################################################
    //#                                                                                                     #
    //#                                         NomDatagrid                                                 #
    //#                                                                                                     #
    //#######################################################################################################
        public void NomDatagrid(){
            // k lives outside the loop so the catch can report which team index (0 home, 1 away)
            // failed.
            Int32 k = 0;
            try{
                // Applies the shared grid styling to all four grids before headers and tooltips
                // are written.
                ressource_design.InitialiserDataGrid(dataGrid1);
                ressource_design.InitialiserDataGrid(dataGrid2);
                ressource_design.InitialiserDataGrid(dataGrid3);
                ressource_design.InitialiserDataGrid(dataGrid4);
                // Tooltip texts for the first grid of each team, one per column in order; with
                // eight entries that grid needs at least eight columns.
                String[] affichage_grid4 = { Langue.GetStringFromResources("LISTE_COLONNE_NOM"), Langue.GetStringFromResources("STATS_POINTS"),
                                                 Langue.GetStringFromResources("CARRIERE_T_4"), Langue.GetStringFromResources("STAT_PER2"), 
                                                 Langue.GetStringFromResources("STATS_POINTS_3PTS"), Langue.GetStringFromResources("STAT_PER3"), 
                                                 Langue.GetStringFromResources("LISTE_AFFICHAGE_LF"), Langue.GetStringFromResources("STAT_PER1")};
                // Tooltip texts for the second grid of each team, eleven entries matching columns
                // 0 to 10.
                String[] affichage_grid1 = { Langue.GetStringFromResources("LISTE_COLONNE_NOM"), Langue.GetStringFromResources("CARRIERE_T_8"),
                                                 Langue.GetStringFromResources("CARRIERE_T_9"), Langue.GetStringFromResources("CARRIERE_T_11"),
                                                 Langue.GetStringFromResources("STATS_FAUTES"), Langue.GetStringFromResources("STATS_FAUTES_PROV"),
                                                 Langue.GetStringFromResources("STATS_REBONDS_DEF"), Langue.GetStringFromResources("STATS_REBONDS_OFF"),
                                                 Langue.GetStringFromResources("CARRIERE_T_10"), Langue.GetStringFromResources("DERNIERE_EVAL")
                                                 ,Langue.GetStringFromResources("CARRIERE_T_12")};
                // Both teams' grids get identical headers and tooltips.
                for (; k <= 1; k++){
                    Dac[k][0].Columns[0].Header = Langue.GetStringFromResources("LISTE_COLONNE_NOM");
                    Dac[k][1].Columns[0].Header = Langue.GetStringFromResources("LISTE_COLONNE_NOM");
                    // Columns 1 to 7 take consecutive keys: the first grid gets
                    // STAT_COLONNE_(i+1), the second STAT_COLONNE_(i+8); e.g. i = 1 gives
                    // STAT_COLONNE_2 and STAT_COLONNE_9, i = 7 gives STAT_COLONNE_8 and
                    // STAT_COLONNE_15.
                    for (Int32 i = 1; i <= 7; i++){
                        Int32 j = i + 1;
                        Dac[k][0].Columns[i].Header = Langue.GetStringFromResources("STAT_COLONNE_" + j.ToString());
                        Int32 zz = i + 8;
                        Dac[k][1].Columns[i].Header = Langue.GetStringFromResources("STAT_COLONNE_" + zz.ToString());    
                    }
                    // The second grid continues the sequence on columns 8 to 10 with
                    // STAT_COLONNE_16 to 18, so its headers run without gaps from 9 to 18.
                    Dac[k][1].Columns[8].Header = Langue.GetStringFromResources("STAT_COLONNE_16");
                    Dac[k][1].Columns[9].Header = Langue.GetStringFromResources("STAT_COLONNE_17");

                    Dac[k][1].Columns[10].Header = Langue.GetStringFromResources("STAT_COLONNE_18");
                    
                    // Each column gets its own new ToolTip holding the matching text.
                    for (Int32 i = 0; i < affichage_grid4.Length; i++){
                        ToolTip tooltip = new ToolTip();
                        tooltip.Content = affichage_grid4[i];
                        ToolTipService.SetToolTip(Dac[k][0].Columns[i], tooltip);
                    }
                    for (Int32 i = 0; i < affichage_grid1.Length; i++){
                        ToolTip tooltip = new ToolTip();
                        tooltip.Content = affichage_grid1[i];
                        ToolTipService.SetToolTip(Dac[k][1].Columns[i], tooltip);
                    }
                }
            }catch(Exception ex){
                Transverse.Helper.Monitoring.Exception("match stat Pb colonne " + k.ToString(), ex);
            }
        }
    //#######################################################################################################
    //#                                                                                                     #
    //#                                         MatchParMatch                                               #
    //#                                                                                                     #
    //#######################################################################################################
        private void MatchParMatch(Int32 scorehome, Int32 scoreaway){
            try{
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                try{
                    // Tag holds the team id next to the shared _clicEquipeImage handler.
                    image_home.Tag = _e1.IdEquipe;
                    image_home.Source = (ImageSource)Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(_e1.abrev_logo));
                    image_home.MouseDown += _clicEquipeImage;
                    image_home.Cursor = Cursors.Hand;
                }
                catch
                {
                    image_home.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                }
                try
                {
                    image_away.Tag = _e2.IdEquipe;
                    image_away.Source = (ImageSource)Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(_e2.abrev_logo));
                    image_away.MouseDown += _clicEquipeImage;
                    image_away.Cursor = Cursors.Hand;
                }
                catch
                {
                    image_away.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                }
                // Two spaces either side of the dash, e.g. 85 and 78 give "85  -  78".
                textBlock_score.Text = scorehome.ToString() + "  -  " + scoreaway.ToString();
                textBlock_home.Inlines.Clear();
                // Inlines are cleared first so the hyperlink replaces earlier content; it is built
                // from the short name, the shared _clicEquipeHyperlink handler and the team id.
                textBlock_home.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { _e1.NomCourtEquipe }, new RoutedEventHandler[] { _clicEquipeHyperlink }, new Int32[] { _e1.IdEquipe }));
                textBlock_away.Inlines.Clear();
                textBlock_away.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { _e2.NomCourtEquipe }, new RoutedEventHandler[] { _clicEquipeHyperlink }, new Int32[] { _e2.IdEquipe }));
                connev.Close();
            }catch(Exception ex){ Transverse.Helper.Monitoring.Exception("Pb Match par match", ex); }
        }
        /// <summary>
        /// Writes the leader-table labels and team names, the bilan texts for championship matches,
        /// then builds the name/value text block arrays and hands off to CalculdesTops and
        /// AfficherHommeDuMatch, reusing the caller's open connection.
        /// </summary>
        private void AfficherTops(SqlCeConnection connev){
            try{
                textBlock1.Text = Langue.GetStringFromResources("STAT_COLONNE_2");
                textBlock2.Text = Langue.GetStringFromResources("STAT_RBD");
                textBlock3.Text = Langue.GetStringFromResources("STAT_COLONNE_10");
                textBlock4.Text = Langue.GetStringFromResources("STAT_COLONNE_9");
                textBlock5.Text = Langue.GetStringFromResources("STAT_COLONNE_16");
                textBlock6.Text = Langue.GetStringFromResources("STAT_COLONNE_11");
                // Team names here come from T rather than from _e1 and _e2.
                equipe_home.Text = T[0]._Equipe.NomCourtEquipe;
                equipe_away.Text = T[1]._Equipe.NomCourtEquipe;
                // Only matches with coupe 0 ask Equipes_SVC.GetBilanEquipe, passing competitionId,
                // the team id and the match; cup matches blank both texts.
                if (_cm.coupe == 0){
                     BilanHome.Text = Equipes_SVC.GetBilanEquipe(_cm.competitionId, T[0]._Equipe.IdEquipe, _cm, connev);
                     BilanAway.Text = Equipes_SVC.GetBilanEquipe(_cm.competitionId, T[1]._Equipe.IdEquipe, _cm, connev);
                }else {
                    BilanHome.Text = "";
                    BilanAway.Text = "";
                }
                // Row 0 home, row 1 away; slots follow the order CalculdesTops fills them: Points,
                // RebondDef + RebondOff, PasseDecisive, Interception, Contre, BallePerdue.
                noms = new TextBlock[][] { 
                    new TextBlock[]{ nom_home_1, nom_home_2, nom_home_3, nom_home_4, nom_home_5, nom_home_6},
                    new TextBlock[]{ nom_away_1, nom_away_2, nom_away_3, nom_away_4, nom_away_5, nom_away_6}};
                valeurs = new TextBlock[][] { 
                    new TextBlock[]{ valeur_home_1, valeur_home_2, valeur_home_3, valeur_home_4, valeur_home_5, valeur_home_6},
                    new TextBlock[]{ valeur_away_1, valeur_away_2, valeur_away_3, valeur_away_4, valeur_away_5, valeur_away_6 }};
                // Needs noms and valeurs built just above, and T already filled with the player
                // stats.
                CalculdesTops();
                AfficherHommeDuMatch(connev);
            }catch(Exception ex){ Transverse.Helper.Monitoring.Exception("Probleme pour afficher les tops", ex); }
        }
        /// <summary>
        /// For each team, finds the leader in six counting stats in one pass over the first
        /// NbJoueurs players, tracking the best value, its player index and how many players share
        /// it. A single leader becomes a player hyperlink, a tie shows the count with the localized
        /// JOUEURS word, and no leader leaves the name empty; the best value is written either way.
        /// </summary>
        private void CalculdesTops(){
            try{
                for (Int32 i = 0; i <= 1; i++){
                    // CalculerEvaluation runs on the team before the scan; CalculerStat runs again
                    // at the end of the team's pass.
                    T[i].CalculerEvaluation();
                    // Leader indexes start at -1 (none) and best values at 0, so a stat of 0 or
                    // less never sets an index.
                    Int32 pt = -1, reb = -1, per = -1, bp = -1, cs = -1, itc = -1;
                    Int32 v_pt = 0, v_reb = 0, v_p = 0, v_per = 0, v_c = 0, v_i = 0,
                        n_pt = 0, n_reb = 0, n_p = 0, n_c = 0 ,n_i = 0, n_per = 0;
                    Int32 g = 0, maxgeneral;
                    try{
                        for (; g <= T[i].NbJoueurs - 1; g++){
                            maxgeneral = T[i].Joueurs[g].Stats.Points;
                            // A tie is tested before a new maximum, and players at 0 tie with the
                            // starting value. E.g. points 0, 5, 5: the first makes n_pt 1 with pt
                            // still -1, the second sets v_pt 5, pt 1, n_pt 1, the third raises
                            // n_pt to 2, so the label reads "2 " plus JOUEURS and the value 5.
                            if (v_pt == maxgeneral){
                                n_pt++;
                            } else if (v_pt < maxgeneral){
                                v_pt = T[i].Joueurs[g].Stats.Points;
                                pt = g;
                                n_pt = 1;
                            }
                            // Rebounds are compared as RebondDef + RebondOff summed per player.
                            if (v_reb == (T[i].Joueurs[g].Stats.RebondDef + T[i].Joueurs[g].Stats.RebondOff)){
                                n_reb++;
                            } else if (v_reb < (T[i].Joueurs[g].Stats.RebondDef + T[i].Joueurs[g].Stats.RebondOff)){
                                v_reb = T[i].Joueurs[g].Stats.RebondDef + T[i].Joueurs[g].Stats.RebondOff;
                                reb = g;
                                n_reb = 1;
                            }
                            if (v_per == T[i].Joueurs[g].Stats.BallePerdue){
                                n_per++;
                            } else if (v_per < T[i].Joueurs[g].Stats.BallePerdue){
                                v_per = T[i].Joueurs[g].Stats.BallePerdue;
                                per = g;
                                n_per = 1;
                            }
                            if (v_p == T[i].Joueurs[g].Stats.PasseDecisive){
                                n_p++;
                            } else if (v_p < T[i].Joueurs[g].Stats.PasseDecisive){
                                v_p = T[i].Joueurs[g].Stats.PasseDecisive;
                                bp = g;
                                n_p = 1;
                            }
                            if (v_c == T[i].Joueurs[g].Stats.Contre){
                                n_c++;
                            } else if (v_c < T[i].Joueurs[g].Stats.Contre){
                                v_c = T[i].Joueurs[g].Stats.Contre;
                                cs = g;
                                n_c = 1;
                            }
                            if (v_i == T[i].Joueurs[g].Stats.Interception){
                                n_i++;
                            } else if (v_i < T[i].Joueurs[g].Stats.Interception){
                                v_i = T[i].Joueurs[g].Stats.Interception;
                                itc = g;
                                n_i = 1;
                            }
                        }
                    }catch (Exception ex){ Transverse.Helper.Monitoring.Exception("Sous problème dans maj interface g=" + g + " erreur=", ex); }
                    String nom = "";
                    Int32 idjoueur = 0;
                    // Three outcomes: several players at the best value show the count; one leader
                    // with an index shows a hyperlink; otherwise the name is blank, e.g. a single
                    // player with 0 points leaves n_pt 1 and pt -1.
                    if (n_pt > 1){
                        nom = n_pt + " " + Langue.GetStringFromResources("JOUEURS" + femme);
                        noms[i][0].Text = nom;
                    } else if (pt >= 0){
                        // Name is first name then last name from the JoueurEtatCivil cast of
                        // EtatCivil; IdJoueur goes into the link built for _clicJoueurHyperlink.
                        nom = ((JoueurEtatCivil)T[i].Joueurs[pt].ObjetJoueur.EtatCivil).Joueur_prenom + " " + ((JoueurEtatCivil)T[i].Joueurs[pt].ObjetJoueur.EtatCivil).Joueur_nom;
                        idjoueur = ((JoueurEtatCivil)T[i].Joueurs[pt].ObjetJoueur.EtatCivil).IdJoueur;
                        noms[i][0].Inlines.Clear();
                        noms[i][0].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { nom }, new RoutedEventHandler[] { _clicJoueurHyperlink }, new Int32[] { idjoueur }));
                    }else{
                        nom = "";
                        noms[i][0].Text = nom;
                    }
                    // The value is written in every case, so a zero stat still shows 0 even when
                    // the name is blank.
                    valeurs[i][0].Text = v_pt.ToString();
                    nom = "";
                    // Slots 1 to 5 repeat the same three-way choice for rebounds, PasseDecisive,
                    // Interception, Contre and BallePerdue.
                    if (n_reb > 1){
                        nom = n_reb + " " + Langue.GetStringFromResources("JOUEURS" + femme);
                        noms[i][1].Text = nom;
                    } else if (reb >= 0){
                        nom = ((JoueurEtatCivil)T[i].Joueurs[reb].ObjetJoueur.EtatCivil).Joueur_prenom + " " + ((JoueurEtatCivil)T[i].Joueurs[reb].ObjetJoueur.EtatCivil).Joueur_nom;
                        idjoueur = ((JoueurEtatCivil)T[i].Joueurs[reb].ObjetJoueur.EtatCivil).IdJoueur;
                        noms[i][1].Inlines.Clear();
                        noms[i][1].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { nom }, new RoutedEventHandler[] { _clicJoueurHyperlink }, new Int32[] { idjoueur }));
                    }else{
                        nom = "";
                        noms[i][1].Text = nom;
                    }
                    valeurs[i][1].Text = v_reb.ToString();
                    nom = "";
                    if (n_p > 1){
                        nom = n_p + " " + Langue.GetStringFromResources("JOUEURS" + femme);
                        noms[i][2].Text = nom;
                    } else if (bp >= 0){
                        nom = ((JoueurEtatCivil)T[i].Joueurs[bp].ObjetJoueur.EtatCivil).Joueur_prenom + " " + ((JoueurEtatCivil)T[i].Joueurs[bp].ObjetJoueur.EtatCivil).Joueur_nom;
                        idjoueur = ((JoueurEtatCivil)T[i].Joueurs[bp].ObjetJoueur.EtatCivil).IdJoueur;
                        noms[i][2].Inlines.Clear();
                        noms[i][2].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { nom }, new RoutedEventHandler[] { _clicJoueurHyperlink }, new Int32[] { idjoueur }));
                    }else{
                        nom = "";
                        noms[i][2].Text = nom;
                    }
                    valeurs[i][2].Text = v_p.ToString();
                    nom = "";
                    if (n_i > 1){
                        nom = n_i + " " + Langue.GetStringFromResources("JOUEURS" + femme);
                        noms[i][3].Text = nom;
                    } else if (itc >= 0){
                        nom = ((JoueurEtatCivil)T[i].Joueurs[itc].ObjetJoueur.EtatCivil).Joueur_prenom + " " + ((JoueurEtatCivil)T[i].Joueurs[itc].ObjetJoueur.EtatCivil).Joueur_nom;
                        idjoueur = ((JoueurEtatCivil)T[i].Joueurs[itc].ObjetJoueur.EtatCivil).IdJoueur;
                        noms[i][3].Inlines.Clear();
                        noms[i][3].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { nom }, new RoutedEventHandler[] { _clicJoueurHyperlink }, new Int32[] { idjoueur }));
                    }else{
                        nom = "";
                        noms[i][3].Text = nom;
                    }
                    valeurs[i][3].Text = v_i.ToString();
                    nom = "";
                    if (n_c > 1){
                        nom = n_c + " " + Langue.GetStringFromResources("JOUEURS" + femme);
                        noms[i][4].Text = nom;
                    } else if (cs >= 0){
                        nom = ((JoueurEtatCivil)T[i].Joueurs[cs].ObjetJoueur.EtatCivil).Joueur_prenom + " " + ((JoueurEtatCivil)T[i].Joueurs[cs].ObjetJoueur.EtatCivil).Joueur_nom;
                        idjoueur = ((JoueurEtatCivil)T[i].Joueurs[cs].ObjetJoueur.EtatCivil).IdJoueur;
                        noms[i][4].Inlines.Clear();
                        noms[i][4].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { nom }, new RoutedEventHandler[] { _clicJoueurHyperlink }, new Int32[] { idjoueur }));
                    }else{
                        nom= "";
                        noms[i][4].Text = nom;
                    }
                    valeurs[i][4].Text = v_c.ToString();
                    nom = "";
                    if (n_per > 1){
                        nom = n_per + " " + Langue.GetStringFromResources("JOUEURS" + femme);
                        noms[i][5].Text = nom;
                    } else if (per >= 0){
                        nom = ((JoueurEtatCivil)T[i].Joueurs[per].ObjetJoueur.EtatCivil).Joueur_prenom + " " + ((JoueurEtatCivil)T[i].Joueurs[per].ObjetJoueur.EtatCivil).Joueur_nom;
                        idjoueur = ((JoueurEtatCivil)T[i].Joueurs[per].ObjetJoueur.EtatCivil).IdJoueur;
                        noms[i][5].Inlines.Clear();
                        noms[i][5].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { nom }, new RoutedEventHandler[] { _clicJoueurHyperlink }, new Int32[] { idjoueur }));
                    }
                    else
                    {
                        nom = "";
                        noms[i][5].Text = nom;
                    }
                    valeurs[i][5].Text = v_per.ToString();
                    // CalculerStat is called again for this team, after the one in
                    // RemplirVariablesStats.
                    T[i].CalculerStat();
                }
            }catch (Exception ex){ Transverse.Helper.Monitoring.Exception("Probleme pour calculer les tops", ex); }
        }
        /// <summary>
        /// Makes the two jersey colours differ by swapping CouleurMaillot and CouleurTexte: away
        /// first, then home, then away again, and as a last resort fixed blue and red jerseys with
        /// white text. E.g. home (A, B) and away (A, A): the away swap changes nothing, the home
        /// swap gives (B, A), which differs from A, so it stops there. If all four colours are
        /// equal every swap is a no-op and the fixed colours apply.
        /// </summary>
        private void VerifierMaillot(){
            if (T[0].CouleurMaillot == T[1].CouleurMaillot){
                Color cou = T[1].CouleurMaillot;
                T[1].CouleurMaillot = T[1].CouleurTexte;
                T[1].CouleurTexte = cou;
                if (T[0].CouleurMaillot == T[1].CouleurMaillot){
                    Color couleurMaillot = T[0].CouleurMaillot;
                    T[0].CouleurMaillot = T[0].CouleurTexte;
                    T[0].CouleurTexte = couleurMaillot;
                    if (T[0].CouleurMaillot == T[1].CouleurMaillot){
                        // This third swap puts the away colours back in their first order, so the
                        // pair tried here is home swapped against away unswapped.
                        Color couleurMaillot2 = T[1].CouleurMaillot;
                        T[1].CouleurMaillot = T[1].CouleurTexte;
                        T[1].CouleurTexte = couleurMaillot2;
                        if (T[0].CouleurMaillot == T[1].CouleurMaillot){
                            // Reached only when every swap still leaves equal jersey colours.
                            T[0].CouleurMaillot = Colors.Blue;
                            T[1].CouleurMaillot = Colors.Red;
                            T[0].CouleurTexte = Colors.White;
                            T[1].CouleurTexte = Colors.White;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows the homme_match player stored for this match in DYN_resultat: photo, full name as
        /// a hyperlink, and points, rebounds and PasseDecisive taken from the stats already loaded
        /// in T. A stored value of 0 or less hides the whole grid_homme_match block.
        /// </summary>
        private void AfficherHommeDuMatch(SqlCeConnection connev)
        {
            try
            {
                // The label key gets the femme suffix, so matches of a Sexe 1 home team read
                // HOMME_DU_MATCH_1.
                textBlock_homme_match.Text = Langue.GetStringFromResources("HOMME_DU_MATCH" + femme) + " :";
                SqlCeCommand csFinal = new SqlCeCommand("SELECT homme_match FROM DYN_resultat WHERE id_match=@id_match", connev);
                csFinal.Parameters.AddWithValue("@id_match", _cm.match_id);
                // ExecuteScalar gives null when no row matches, which Convert.ToInt32 turns into
                // 0, so that case takes the hiding branch.
                int hommematch = Convert.ToInt32(csFinal.ExecuteScalar());
                if (hommematch > 0)
                {
                    // Photo and full name are looked up by id through Joueurs_SVC, whether or not
                    // the player is found in T below.
                    pictureBox_homme_match.Source = (ImageSource)Transverse.Helper.Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(hommematch));
                    String nom_temp = Joueurs_SVC.RechercherNomCompletJoueur(hommematch);
                    textBlock_homme_match_nom.Inlines.Clear();
                    textBlock_homme_match_nom.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { nom_temp }, new RoutedEventHandler[] { _clicJoueurHyperlink }, new Int32[] { hommematch }));
                    for (int i = 0; i <= 1; i++)
                    {
                        // Scans the whole Joueurs array rather than NbJoueurs, which is why null
                        // slots are checked.
                        for (int j = 0; j < T[i].Joueurs.Length; j++)
                        {
                            if (T[i].Joueurs[j] != null &&
                                ((JoueurEtatCivil)T[i].Joueurs[j].ObjetJoueur.EtatCivil).IdJoueur == hommematch)
                            {
                                textBlock_homme_match_pts.Text = T[i].Joueurs[j].Stats.Points + " " + Langue.GetStringFromResources("STATS_POINTS");
                                textBlock_homme_match_rebonds.Text = (T[i].Joueurs[j].Stats.RebondDef + T[i].Joueurs[j].Stats.RebondOff) +" "+ Langue.GetStringFromResources("STAT_REBOND");
                                textBlock_homme_match_pd.Text = T[i].Joueurs[j].Stats.PasseDecisive + " " + Langue.GetStringFromResources("CARRIERE_T_9");
                                // Ends both loops at the first match: j jumps past the end and i
                                // is set to 1 so the outer increment leaves it at 2. If the player
                                // is in neither team, the three stat texts are left unchanged.
                                j = T[i].Joueurs.Length;
                                i = 1;
                            }
                        }
                    }
                }
                else
                {
                    grid_homme_match.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour afficher l'homme du match,", ex);
            }
        }
    //#######################################################################################################
    //#                                                                                                     #
    //#                                         RemplirVariablesStats                                                #
    //#                                                                                                     #
    //#######################################################################################################
        public Boolean RemplirVariablesStats(Int32 mi){
            try{
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                SqlCeCommand csFinal = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat WHERE match_id=@match_id", connev);
                csFinal.Parameters.AddWithValue("@match_id", mi);
                // Zero stat rows for the match means nothing to show, and the constructor switches
                // to its error state.
                if (Convert.ToInt32(csFinal.ExecuteScalar()) == 0)
                {
                    return false;
                }
                csFinal.Dispose();
                Int32 t1 = _cm.equipeHome;
                Int32 t2 = _cm.equipeAway;
                // If either id is not positive T stays null; VerifierMaillot then throws on T[0],
                // and the catch turns that into false.
                if (t1 > 0 && t2 > 0){
                    T[0] = new Equipe_stats(connev, t1, 0, mi);
                    T[1] = new Equipe_stats(connev, t2, 1, mi);
                }
                // Runs before CreerGraphique so the bars and legend use the adjusted jerseys.
                VerifierMaillot();
                // Index 0 is the home score and 1 the away score.
                Int32[] scores = Calendrier_SVC.RechercherResultatMatch(mi);
                int scorehome = scores[0];
                int scoreaway = scores[1];
                MatchParMatch(scorehome, scoreaway);
                for (Int32 team = 0; team <= 1; team++){
                    // For each of the first NbJoueurs players a count query filters on match,
                    // player and team; the full row is read only when it is positive, otherwise
                    // that player's Stats stay as they were.
                    for (Int32 k = 0; k < T[team].NbJoueurs; k++){
                        SqlCeCommand csStat = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat WHERE match_id=@match_id AND id_joueur=@id_joueur AND id_equipe=@id_equipe", connev);
                        csStat.Parameters.AddWithValue("@match_id", mi);
                        csStat.Parameters.AddWithValue("@id_joueur", ((JoueurEtatCivil)T[team].Joueurs[k].ObjetJoueur.EtatCivil).IdJoueur);
                        csStat.Parameters.AddWithValue("@id_equipe", T[team]._Equipe.IdEquipe);
                        if (Convert.ToInt32(csStat.ExecuteScalar()) > 0){
                            SqlCeCommand commandfinal = new SqlCeCommand("SELECT * FROM DYN_stat WHERE match_id=@match_id AND id_joueur=@id_joueur AND id_equipe=@id_equipe", connev);
                            commandfinal.Parameters.AddWithValue("@match_id", mi);
                            commandfinal.Parameters.AddWithValue("@id_joueur", ((JoueurEtatCivil)T[team].Joueurs[k].ObjetJoueur.EtatCivil).IdJoueur);
                            commandfinal.Parameters.AddWithValue("@id_equipe", T[team]._Equipe.IdEquipe);
                            IDataReader jsonsql = commandfinal.ExecuteReader();
                            // Every DYN_stat column is copied into Stats; if several rows match,
                            // the last one read wins.
                            while (jsonsql.Read()){
                                T[team].Joueurs[k].Stats.Minute = Convert.ToInt32(jsonsql["minute"]);
                                T[team].Joueurs[k].Stats.Points = Convert.ToInt32(jsonsql["points"]);
                                T[team].Joueurs[k].Stats.TirTente = Convert.ToInt32(jsonsql["tir_tente"]);
                                T[team].Joueurs[k].Stats.TirReussi = Convert.ToInt32(jsonsql["tir_reussi"]);
                                T[team].Joueurs[k].Stats.TroisPtsTente = Convert.ToInt32(jsonsql["trois_pts_tente"]);
                                T[team].Joueurs[k].Stats.TroisPtsReussi = Convert.ToInt32(jsonsql["trois_pts_reussi"]);
                                T[team].Joueurs[k].Stats.LfTente = Convert.ToInt32(jsonsql["lf_tente"]);
                                T[team].Joueurs[k].Stats.LfReussi = Convert.ToInt32(jsonsql["lf_reussi"]);
                                T[team].Joueurs[k].Stats.RebondDef = Convert.ToInt32(jsonsql["rebond_def"]);
                                T[team].Joueurs[k].Stats.RebondOff = Convert.ToInt32(jsonsql["rebond_off"]);
                                T[team].Joueurs[k].Stats.Contre = Convert.ToInt32(jsonsql["contre"]);
                                T[team].Joueurs[k].Stats.PasseDecisive = Convert.ToInt32(jsonsql["passe_decisive"]);
                                T[team].Joueurs[k].Stats.Interception = Convert.ToInt32(jsonsql["interception"]);
                                T[team].Joueurs[k].Stats.Faute = Convert.ToInt32(jsonsql["faute"]);
                                T[team].Joueurs[k].Stats.FauteProvoquee = Convert.ToInt32(jsonsql["faute_provoquee"]);
                                T[team].Joueurs[k].Stats.BallePerdue = Convert.ToInt32(jsonsql["balle_perdue"]);
                                T[team].Joueurs[k].Stats.Eval = Convert.ToInt32(jsonsql["evaluation"]);
                            }
                            jsonsql.Dispose();
                            commandfinal.Dispose();
                        }
                        csStat.Dispose();
                    }
                    // CalculerStat runs once per team after all its players are filled, before
                    // AfficherTops reads T.
                    T[team].CalculerStat();
                }
                AfficherTops(connev);
                connev.Close();
                return true;
            }catch(Exception ex){
                Transverse.Helper.Monitoring.Exception("Probleme pour remplirVariables Stats", ex);
                return false;
            }
        }
    //#######################################################################################################
    //#                                                                                                     #
    //#                                         RemplirStat                                                 #
    //#                                                                                                     #
    //#######################################################################################################
        public void RemplirStat()
        {
            try{
                Int32 team, k;
                // DataContext is the control itself so XAML bindings reach the public collections.
                this.DataContext = this;
                for (team = 0; team <= 1; team++){
                    // ItemsSource is cleared before Items.Clear(), since WPF refuses to change
                    // Items while an ItemsSource is set.
                    Dac[team][0].ItemsSource = null;
                    Dac[team][0].Items.Clear();
                    Dac[team][1].ItemsSource = null;
                    Dac[team][1].Items.Clear();
                }
                k = 0;
                _DataHome1 = new ObservableCollection<JoueurMatch>();
                _DataHome2 = new ObservableCollection<JoueurMatch>();
                _DataAway1 = new ObservableCollection<JoueurMatch>();
                _DataAway2 = new ObservableCollection<JoueurMatch>();
                // Null slots within NbJoueurs are skipped, so a grid can have fewer rows than
                // NbJoueurs.
                for (; k < T[0].NbJoueurs; k++){
                    if (T[0].Joueurs[k] != null){
                        _DataHome1.Add(T[0].Joueurs[k]);
                        _DataHome2.Add(T[0].Joueurs[k]);
                    }
                }
                Dac[0][0].ItemsSource = _DataHome1;
                Dac[0][0].Cursor = Cursors.Hand;
                Dac[0][1].ItemsSource = _DataHome2;
                Dac[0][1].Cursor = Cursors.Hand;
                k = 0;
                for (; k < T[1].NbJoueurs; k++){
                    if (T[1].Joueurs[k] != null){
                        _DataAway1.Add(T[1].Joueurs[k]);
                        _DataAway2.Add(T[1].Joueurs[k]);
                    }
                }
                Dac[1][0].ItemsSource = _DataAway1;
                Dac[1][0].Cursor = Cursors.Hand;
                Dac[1][1].ItemsSource = _DataAway2;
                Dac[1][1].Cursor = Cursors.Hand;
            }catch (Exception ex){ Transverse.Helper.Monitoring.Exception("Pb pour remplir grid match stat", ex); }
        }
        /// <summary>
        /// Builds the two comparison series from team totals in T: _DataStats takes the shooting
        /// percentages, PasseDecisive and both rebound kinds, _DataStats2 takes Interception,
        /// Contre, BallePerdue, Faute, FauteProvoquee and Eval, 12 entries each. Each category adds
        /// the home entry then the away one, coloured with their jersey colours after
        /// VerifierMaillot.
        /// </summary>
        public void CreerGraphique()
        {
            this.DataContext = this;
            // Series are detached before the collections are replaced and only reattached once the
            // lists are full.
            Serie1.ItemsSource = null;
            Serie2.ItemsSource = null;
            _DataStats2 = new ObservableCollection<ScoreData>();
            _DataStats = new ObservableCollection<ScoreData>();
            try{
                // Legend rectangles use the same jersey colours as the bars, labelled with each
                // abbreviated team name.
                rectangle_home.Fill = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot);
                rectangle_away.Fill = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot);
                textBlock_rectangle_home.Text = T[0]._Equipe.abrev_nom;
                textBlock_rectangle_away.Text = T[1]._Equipe.abrev_nom;
                // Player holds the localized category label shared by both entries of a pair; e.g.
                // the STAT_COLONNE_3 label appears twice, first with T[0]'s _Pourcentage2pts, then
                // with T[1]'s.
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("STAT_COLONNE_3"), Score = T[0].Stats._Pourcentage2pts, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("STAT_COLONNE_3"), Score = T[1].Stats._Pourcentage2pts, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS"), Score = T[0].Stats._Pourcentage3pts, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS"), Score = T[1].Stats._Pourcentage3pts, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("STAT_COLONNE_7"), Score = T[0].Stats._PourcentageLf, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("STAT_COLONNE_7"), Score = T[1].Stats._PourcentageLf, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("STAT_PASSE"), Score = T[0].Stats._PasseDecisive, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("STAT_PASSE"), Score = T[1].Stats._PasseDecisive, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_GRAPH_RDEF"), Score = T[0].Stats._RebondDef, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_GRAPH_RDEF"), Score = T[1].Stats._RebondDef, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_GRAPH_ROFF"), Score = T[0].Stats._RebondOff, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_GRAPH_ROFF"), Score = T[1].Stats._RebondOff, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });

                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_GRAPH_INTER"), Score = T[0].Stats._Interception, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_GRAPH_INTER"), Score = T[1].Stats._Interception, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_CON"), Score = T[0].Stats._Contre, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_CON"), Score = T[1].Stats._Contre, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("STAT_COLONNE_11"), Score = T[0].Stats._BallePerdue, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("STAT_COLONNE_11"), Score = T[1].Stats._BallePerdue, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTE"), Score = T[0].Stats._Faute, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTE"), Score = T[1].Stats._Faute, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTEP"), Score = T[0].Stats._FauteProvoquee, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTEP"), Score = T[1].Stats._FauteProvoquee, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("STAT_COLONNE_17"), Score = T[0].Stats._Eval, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[0].CouleurMaillot) });
                _DataStats2.Add(new ScoreData() { Player = Langue.GetStringFromResources("STAT_COLONNE_17"), Score = T[1].Stats._Eval, GradeColor = Transverse.Helper.Utils.BrushFromColor(T[1].CouleurMaillot) });

                // Assigned last, so a failure partway leaves both series empty rather than half
                // filled.
                Serie1.ItemsSource = _DataStats;
                Serie2.ItemsSource = _DataStats2;
            }catch(Exception ex){
                Transverse.Helper.Monitoring.Exception("Remplir comparaison erreur,", ex);
            }
        }
        /// <summary>
        /// Each grid takes keyboard focus when the pointer enters it.
        /// </summary>
        private void dataGrid1_MouseEnter(object sender, MouseEventArgs e){
            dataGrid1.Focus();
        }
        private void dataGrid4_MouseEnter(object sender, MouseEventArgs e){
            dataGrid4.Focus();
        }
        private void dataGrid3_MouseEnter(object sender, MouseEventArgs e){
            dataGrid3.Focus();
        }
        private void dataGrid2_MouseEnter(object sender, MouseEventArgs e){
            dataGrid2.Focus();
        }
        /// <summary>
        /// Handles a left-button release in a player grid through e.OriginalSource, so it works
        /// whichever grid raised it. It climbs the visual tree to the nearest cell or column
        /// header; clicks on neither, or on a header, do nothing.
        /// </summary>
        private void dataGrid4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e){
            DependencyObject source = (DependencyObject)e.OriginalSource;
            while (source != null && !(source is DataGridCell) && !(source is DataGridColumnHeader)){
                source = VisualTreeHelper.GetParent(source);
            }
            if (source == null){
                return;
            }
            // From the cell it climbs to the owning row, whose Item is the JoueurMatch bound by
            // RemplirStat.
            if (source is DataGridCell){
                while (source != null && !(source is DataGridRow)){
                    source = VisualTreeHelper.GetParent(source);
                }
                DataGridRow row = source as DataGridRow;
                // The shared menu is attached to this row and styled from the StyleContext
                // resource.
                row.ContextMenu = contextjoueur;
                contextjoueur.Style = (Style)this.FindResource("StyleContext");
                    // Static Joueuri is set before the items are rebuilt, and the same id goes to
                    // setMenuItems; _e1.Sexe is passed for players of either team.
                    frmSaisiesBoutons.Joueuri = ((JoueurEtatCivil)(row.Item as JoueurMatch).ObjetJoueur.EtatCivil).IdJoueur;
                    joueur_detail.setMenuItems(contextjoueur, frmSaisiesBoutons._This.afficher_joueur_detail_liste, frmSaisiesBoutons._This.afficher_observer_liste, frmSaisiesBoutons._This.afficher_transfert_liste, _e1.Sexe, frmSaisiesBoutons.Joueuri);
                // Opening it here shows the menu on the left-button release.
                contextjoueur.IsOpen = true;
            }
        } 
    }
}

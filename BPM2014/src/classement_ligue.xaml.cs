/*
 * Shows a championship's standings inside a WPF user control. classement_ligue works out the
 * championship id, either given directly or looked up from a team id when team is 1, and loads the
 * Championnat through the service layer. It then places in grid_classement a dedicated sub-control
 * for EuroLeague, EuroCup, EuroChallenge, NBA or NCAA, or classement_ligue_normal for any other
 * league. Each sub-control receives the parent and reads its _championnats and click handlers.
 * classement_ligue_normal queries standings and results from the SQL CE database and binds one
 * coloured ListeEquipeClassementLigue per team to its grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Data.SqlServerCe;
using MemoireLangue;
using BPM2014_METIER;
using BPM2014;
using System.Data;
using System.IO;
using System.Reflection;
using WELVIVO;
using Transverse;
using Helper = Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour classement_ligue.xaml
    /// </summary>

    public partial class classement_ligue : UserControl
    {
     
        /// <summary>
        /// Id of the championship being shown; stays 0 until the constructor assigns it, and is
        /// replaced whenever another championship is picked from context1.
        /// </summary>
        private int IDL = 0;
        /// <summary>
        /// Championship loaded by ChargerClassement; the sub-controls read it, e.g.
        /// classement_ligue_normal takes its rules and id from here, so it must be set before a
        /// sub-control is built.
        /// </summary>
        public BPM2014_METIER.Championnats.Championnat _championnats;

        /// <summary>
        /// Handlers passed in by the caller and kept public so the sub-controls can attach them to
        /// their own elements, as classement_ligue_normal does with _cliccalendrier.
        /// </summary>
        public System.Windows.Input.MouseButtonEventHandler _clicchamp;
        public System.Windows.Input.MouseButtonEventHandler _clicchampimage;
        public System.Windows.Input.MouseButtonEventHandler _clicequipe;
        public System.Windows.RoutedEventHandler _clicstats;
        public System.Windows.RoutedEventHandler _clicequipeRouted;
        public System.Windows.RoutedEventHandler _clicstatsRouted;
        public System.Windows.RoutedEventHandler _cliccalendrier;
        public System.Windows.Input.MouseButtonEventHandler _clicImageEquipe;
        /// <summary>
        /// Shared menu that classement_ligue_normal attaches to a clicked row and fills with team
        /// actions.
        /// </summary>
        public ContextMenu context2 = new ContextMenu();

        /// <summary>
        /// Reloads _championnats for the current IDL, then swaps grid_classement's only child for
        /// the control matching that championship; Clear comes before Add so only one standings
        /// view is ever shown.
        /// </summary>
        private void ChargerClassement(SqlCeConnection connev)
        {
            // Also publishes the id in frmSaisiesBoutons.LigueIDLooked, which the constructor and
            // Changer_championnat set too.
            _championnats = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(IDL, false); frmSaisiesBoutons.LigueIDLooked = IDL;
            // Championships that have their own layout are matched against the constants in turn;
            // any id not listed falls to the final else and gets the generic table.
            if (IDL == Championnats_CONSTANTES.ID_EUROLEAGUE)
            {
                classement_ligue_euroleague main = new classement_ligue_euroleague(this);
                grid_classement.Children.Clear();
                grid_classement.Children.Add(main);
            }
            else if (IDL == Championnats_CONSTANTES.ID_EUROCUP)
            {
                classement_ligue_eurocup cl = new classement_ligue_eurocup(this);
                grid_classement.Children.Clear();
                grid_classement.Children.Add(cl);
            }
            else if (IDL == Championnats_CONSTANTES.ID_EUROCHALLENGE)
            {
                classement_ligue_eurochallenge cl = new classement_ligue_eurochallenge(this);
                grid_classement.Children.Clear();
                grid_classement.Children.Add(cl);
            }
            else if (IDL == Championnats_CONSTANTES.ID_NBA)
            {
                classement_ligue_NBA cl = new classement_ligue_NBA(this);
                grid_classement.Children.Clear();
                grid_classement.Children.Add(cl);
            }
            else if (IDL == Championnats_CONSTANTES.ID_NCAA)
            {
                BPM2014.Modules.championnat.NCAA.classement_ligue_ncaa_UC cl = new Modules.championnat.NCAA.classement_ligue_ncaa_UC(this);
                grid_classement.Children.Clear();
                grid_classement.Children.Add(cl);
            }
            else
            {
                classement_ligue_normal cl = new classement_ligue_normal(this);
                grid_classement.Children.Clear();
                grid_classement.Children.Add(cl);
            }
            // The header is filled after the sub-control so it reflects the championship just
            // loaded.
            RemplirHaut();
        }

        /// <summary>
        /// When team is 1, idl is treated as a team id and the team's championship is shown
        /// instead; any other value means idl is already a championship id.
        /// </summary>
        public classement_ligue(int idl, int team, System.Windows.Input.MouseButtonEventHandler ClicChamp, RoutedEventHandler ClicCalendrier, System.Windows.Input.MouseButtonEventHandler ClicEquipe, RoutedEventHandler ClicStats, RoutedEventHandler clicequiperouted, System.Windows.Input.MouseButtonEventHandler mbe, RoutedEventHandler clicstatrouted, System.Windows.Input.MouseButtonEventHandler ClicChampImage)
        {
            InitializeComponent();


            _clicchamp = ClicChamp;
            _clicequipe = ClicEquipe;
            _clicchampimage = ClicChampImage;
            _clicstats = ClicStats;
            _clicequipeRouted = clicequiperouted;
            _clicstatsRouted = clicstatrouted;
            this._cliccalendrier = ClicCalendrier;
            _clicImageEquipe = mbe;

            // IDL is still 0 at this point; ChargerClassement sets LigueIDLooked again once the
            // real id is known.
            frmSaisiesBoutons.LigueIDLooked = IDL;

            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CHAMP"));

            try
            {

                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);



                connev.Open();

                // IDL must be set before the handlers, the logo Tag and ChargerClassement use it
                // below.
                IDL = idl;

                if (team == 1)
                {

                    IDL = BPM2014.SVC.Equipes.Equipes_SVC.RechercherChampionnatIdFromEquipe(idl, false);
                }

                // The header title and logo forward clicks to the caller's handlers; the logo's
                // Tag carries the championship id for them.
                this.textBlock1.MouseDown += _clicchamp;
                this.image_logo.MouseDown += _clicchampimage;
                this.image_logo.Tag = IDL;

                ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CHAMP"));


                // Any exception from here on is caught below and logged, leaving the control
                // without standings or a filled championship menu.
                ChargerClassement(connev);


                // Fills the championship picker; each item's Tag is read as the new id by
                // Changer_championnat.
                Calculs.RemplirContextChampionnats(this.context1, new RoutedEventHandler(Changer_championnat), 0, true, true);


                connev.Close();
            }
            catch (Exception ex)
            {
                // Errors are logged only, so the control still appears, possibly empty.
                Helper.Monitoring.Exception("Pb classement ligue", ex);
            }
        }
        /// <summary>
        /// Handles a choice in the championship menu: the item's Tag becomes the new IDL and the
        /// whole view is rebuilt through ChargerClassement.
        /// </summary>
        private void Changer_championnat(object sender, RoutedEventArgs e)
        {
            var mnu = (MenuItem)sender;
            IDL = Convert.ToInt32(mnu.Tag);
            frmSaisiesBoutons.LigueIDLooked = IDL;

            //Astuce pour refresh!
            checkBox1.IsChecked = true;
            checkBox1.IsChecked = false;




            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                // Kept in step with IDL so the logo click handler receives the newly chosen
                // championship.
                image_logo.Tag = IDL;

                ChargerClassement(connev);

                connev.Close();

            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour changer de championnats classement_ligue", ex);
            }
        }
        /// <summary>
        /// Opens the championship menu directly under button3 instead of at the mouse position.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
           
            button3.ContextMenu = context1;

            context1.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            Point li = button3.PointToScreen(new Point(0, 0));
            // The placement rectangle starts at the button's screen origin with a fixed width of
            // 130 and the button's height, so with Bottom placement the menu opens just below the
            // button.
            context1.PlacementRectangle = new Rect(li.X, li.Y, 130, button3.ActualHeight);
            context1.HorizontalOffset = 0;
            context1.VerticalOffset = 0;
            context1.IsOpen = true;


        }

        /// <summary>
        /// Shows the championship name and logo above the standings; if getting the logo path or
        /// image throws, the logo is hidden rather than the error escaping.
        /// </summary>
        private void RemplirHaut()
        {
            textBlock1.Text = _championnats.NomChamp;

            image_logo.Cursor = Cursors.Hand;
            textBlock1.Cursor = Cursors.Hand;

            try
            {
                image_logo.Visibility = Helper.Utils.GetVisibilityFromBool(true);
                // The logo path is built from the championship's AbrevLogo by the service layer.
                image_logo.Source = Helper.Utils.GetImageSourceFromString(BPM2014.SVC.Championnats.Championnats_SVC.GetLienLogo(_championnats.AbrevLogo));
            }

            catch
            {
                image_logo.Visibility = Helper.Utils.GetVisibilityFromBool(false);

            }
        }
    }


    /// <summary>
    /// One row of the standings grid; values are set once by the constructor and exposed as
    /// properties for data binding.
    /// </summary>
    public class ListeEquipeClassementLigue
    {
        private string _imgsource;

        /// <summary>
        /// Nom de l'équipe
        /// </summary>
        private string _NomEquipe;

        /// <summary>
        /// Position de l'équipe dans le classement
        /// </summary>
        private int _id;

        /// <summary>
        /// Nombre de match joués
        /// </summary>
        private int _joue;

        /// <summary>
        /// Nombre de victoires
        /// </summary>
        private int _victoires;

        /// <summary>
        /// Nombre de défaites
        /// </summary>
        private int _defaites;

        /// <summary>
        /// Points effectif
        /// </summary>
        private int _points;

        /// <summary>
        /// Attaque
        /// </summary>
        private double _attaque;

        /// <summary>
        /// Défense
        /// </summary>
        private double _defense;

        /// <summary>
        /// Couleur d'arrière plan
        /// </summary>
        private System.Windows.Media.Brush _backColor;

        /// <summary>
        /// Position
        /// </summary>
        private int _position;

        /// <summary>
        /// ajoue is the matches played, avic and adef the wins and losses, att and def the average
        /// points scored and conceded, pos the 1-based displayed rank.
        /// </summary>
        public ListeEquipeClassementLigue(BPM2014_METIER.Equipes.Equipe me, int ajoue, int avic, int adef, double att, double def, System.Windows.Media.Brush _color, int pos)
        {
            _id = me.IdEquipe;
            _NomEquipe = me.NomCourtEquipe;

            // If no logo file exists at the service-provided path, a transparent image next to the
            // running assembly is used so the image column still binds to a real file.
            _imgsource = BPM2014.SVC.Equipes.Equipes_SVC.GetLinkLogo(me.abrev_logo);
            if (!File.Exists(_imgsource))
            {

                _imgsource = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\images\transp.png";
            }





            _joue = ajoue;
            _victoires = avic;
            _defaites = adef;
            _attaque = att;
            _defense = def;
            // Two points per win and one per loss, e.g. 10 wins and 4 losses give 24 points.
            _points = _victoires * 2 + _defaites;
            _backColor = _color;
            _position = pos;
        }

        /// <summary>
        /// Nom de l'équipe
        /// </summary>
        public string NomEquipe
        {
            get
            {
                return _NomEquipe;
            }
            set
            {
                _NomEquipe = value;
            }
        }

        /// <summary>
        /// Full path of the team logo, or of the transparent fallback image.
        /// </summary>
        public string imgsource
        {
            get
            {
                return _imgsource;
            }
            set
            {
                _imgsource = value;
            }
        }

        /// <summary>
        /// Position de l'équipe dans le classement
        /// </summary>
        public int Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }

        /// <summary>
        /// Holds the team's IdEquipe despite the field's comment; the grid click handler reads it
        /// to select the team.
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Points effectif
        /// </summary>
        public int Points
        {
            get
            {
                return _points;
            }
            set
            {
                _points = value;
            }
        }

        /// <summary>
        /// Formats Pourcentage with the default double conversion and appends " %".
        /// </summary>
        public string PourcentageStr
        {
            get
            {
                return this.Pourcentage + " %";
            }
        }

        /// <summary>
        /// Wins divided by matches played, e.g. 10 wins in 14 matches gives about 0.714; returns 0
        /// when no match has been played to avoid dividing by zero.
        /// </summary>
        public double Pourcentage
        {
            get
            {
                if (_joue > 0)
                {
                    return ((double)_victoires) / ((double)_joue);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Nombre de victoires
        /// </summary>
        public int Victoires
        {
            get
            {
                return _victoires;
            }
            set
            {
                _victoires = value;
            }
        }

        /// <summary>
        /// Nombre de défaites
        /// </summary>
        public int Defaites
        {
            get
            {
                return _defaites;
            }
            set
            {
                _defaites = value;
            }
        }

        /// <summary>
        /// Nombre de match joués
        /// </summary>
        public int MatchJoues
        {
            get
            {
                return _joue;
            }
            set
            {
                _joue = value;
            }
        }

        /// <summary>
        /// Attaque
        /// </summary>
        public double Attaque
        {
            get
            {
                return _attaque;
            }
            set
            {
                _attaque = value;
            }
        }

        /// <summary>
        /// Défense
        /// </summary>
        public double Defense
        {
            get
            {
                return _defense;
            }
            set
            {
                _defense = value;
            }
        }

        /// <summary>
        /// Couleur d'arrière plan
        /// </summary>
        public System.Windows.Media.Brush BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
            }
        }

    }


    /// <summary>
    /// Logique d'interaction pour classement_ligue_normal.xaml
    /// </summary>
    public partial class classement_ligue_normal : UserControl
    {
        /// <summary>
        /// Counts read from the championship rules in Remplir: promoted places, relegated places
        /// and playoff places.
        /// </summary>
        private int Promu;
        private int Relegue;
        private int Playoff;
        private classement_ligue _cl;

        /// <summary>
        /// Row colours: light blue marks playoff places, green promoted places, red relegated
        /// places.
        /// </summary>
        private System.Drawing.Color CPlay = System.Drawing.Color.FromArgb(204, 233, 255);//lightblue
        private System.Drawing.Color CPromu = System.Drawing.Color.FromArgb(147, 255, 102);//green
        private System.Drawing.Color CRel = System.Drawing.Color.FromArgb(255, 104, 104);//red





        /// <summary>
        /// Bound to dataGrid1 and rebuilt from scratch on every Remplir call.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ListeEquipeClassementLigue> _Data;

        

        /// <summary>
        /// Needs the parent classement_ligue with _championnats already loaded, since Remplir reads
        /// its rules and id straight away.
        /// </summary>
        public classement_ligue_normal(classement_ligue cl)
        {
            _cl = cl;
            InitializeComponent();

            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));

            // The calendar button uses the handler supplied to the parent control.
            button3.Click += _cl._cliccalendrier;

            dataGrid1.Columns[0].Header = "°";
          
            ressource_design.InitialiserDataGrid(dataGrid1);


            dataGrid1.Columns[2].Header = Langue.GetStringFromResources("LISTE_NOM");
            dataGrid1.Columns[3].Header = Langue.GetStringFromResources("STAT_COLONNE_2");
            dataGrid1.Columns[4].Header = Langue.GetStringFromResources("ABREV_VICTOIRE");
            dataGrid1.Columns[5].Header = Langue.GetStringFromResources("ABREV_DEFAITE");
            dataGrid1.Columns[6].Header = Langue.GetStringFromResources("PTS_POUR");
            dataGrid1.Columns[7].Header = Langue.GetStringFromResources("PTS_CONTRE");



            


            Remplir();

            // Column tooltips follow column order, so tab must list one entry per column from 0
            // upwards; column 1 gets an empty tooltip.
            string[] tab = { Langue.GetStringFromResources("CLASSEMENT_POSITION"), "", Langue.GetStringFromResources("LISTE_COLONNE_NOM"), Langue.GetStringFromResources("CLASSEMENT_POINTS"), Langue.GetStringFromResources("CLASSEMENT_VIC"), Langue.GetStringFromResources("CLASSEMENT_DEF"), Langue.GetStringFromResources("CLASSEMENT_ATT"), Langue.GetStringFromResources("CLASSEMENT_CON") };
            for (int i=0;i < tab.Length;i++)
            {
                ToolTip theToolTip = new ToolTip();
                theToolTip.Content = tab[i];
                ToolTipService.SetToolTip(dataGrid1.Columns[i], theToolTip);
            }

        }

        


        /// <summary>
        /// Builds the table: reads standings ordered by position, computes each team's scoring
        /// averages from its results, picks a zone colour, then marks the last Relegue rows red and
        /// binds the list.
        /// </summary>
        private void Remplir()
        {
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                int type_promu1 = 0, type_promu2 = 0, type_promu3 = 0;




                BPM2014_METIER.Championnats.Championnat cv = _cl._championnats;


                // Rules come from the parent's loaded championship, so the colours follow
                // whichever championship is currently shown.
                Relegue = cv.regles.relegue_nb;
                Playoff = cv.regles.playoff_nb_equipe;
                Promu = cv.regles.promu_nb;

                type_promu1 = cv.regles.type_promu1;
                type_promu2 = cv.regles.type_promu2;
                type_promu3 = cv.regles.type_promu3;
        

                // Standings joined to team names; rows arrive sorted by position, and their order
                // alone drives the colours and displayed rank below.
                SqlCeCommand com9 = new SqlCeCommand("SELECT position, victoire, defaite, points, nom_court_equipe, DYN_classement.id_equipe FROM DYN_classement, DYN_equipe WHERE DYN_classement.id_champ=@id_champ AND DYN_classement.id_equipe=DYN_equipe.id_equipe ORDER BY position ASC", connev);
                com9.Parameters.AddWithValue("@id_champ", _cl._championnats.id);



                // ItemsSource is cleared first because WPF does not allow Items.Clear while an
                // ItemsSource is set.
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                _Data = new System.Collections.ObjectModel.ObservableCollection<ListeEquipeClassementLigue>();

                int cpt = 0;
                IDataReader res = com9.ExecuteReader();
                while (res.Read())
                {

                    
                    

                    // Displayed rank comes from the row counter, so the first row read is rank 1
                    // whatever the stored position says.
                    int It = cpt + 1;

                    int IDE = (Int32)res["id_equipe"];

                    System.Convert.ToInt32(res["points"]);
                    int vic = (Int32)System.Convert.ToInt32(res["victoire"]);

                    int def = (Int32)System.Convert.ToInt32(res["defaite"]);


                    // Results of the team's league matches in this competition (coupe = 0,
                    // archives = 0), whether it played at home or away; both parameters carry the
                    // same team id.
                    SqlCeCommand com_pts = new SqlCeCommand("SELECT home_score, away_score, equipe_home, equipe_away FROM DYN_resultat, DYN_calendrier WHERE DYN_resultat.id_match=DYN_calendrier.match_id AND DYN_calendrier.competition_id=@competition_id AND DYN_calendrier.coupe=0 AND (DYN_calendrier.equipe_home=@equipe_home OR DYN_calendrier.equipe_away=@equipe_away) AND DYN_calendrier.archives=0", connev);
                    com_pts.Parameters.AddWithValue("@competition_id", _cl._championnats.id);
                    com_pts.Parameters.AddWithValue("@equipe_home", (Int32)res["id_equipe"]);
                    com_pts.Parameters.AddWithValue("@equipe_away", (Int32)res["id_equipe"]);

                    IDataReader resu = com_pts.ExecuteReader();
                    int pour = 0;
                    int contre = 0;
                    int joue_match = 0;
                    while (resu.Read())
                    {
                        // Scores are counted from the team's side: home score as points for when
                        // it played at home, otherwise the away score.
                        if ((Int32)System.Convert.ToInt32(resu["equipe_home"]) == (Int32)res["id_equipe"])
                        {
                            // Matches ending 30–0 or 0–30 are skipped entirely: they add nothing
                            // to the points and do not count as played for the averages.
                            if (System.Convert.ToInt32(resu["home_score"]) != 30 || System.Convert.ToInt32(resu["away_score"]) != 0)
                            {





                                if (System.Convert.ToInt32(resu["home_score"]) != 0 || System.Convert.ToInt32(resu["away_score"]) != 30)
                                {
                                    joue_match++;
                                    pour += (Int32)System.Convert.ToInt32(resu["home_score"]);
                                    contre += (Int32)System.Convert.ToInt32(resu["away_score"]);
                                }
                            }
                        }
                        else
                        {
                            if (System.Convert.ToInt32(resu["home_score"]) != 30 || System.Convert.ToInt32(resu["away_score"]) != 0)
                            {
                                if (System.Convert.ToInt32(resu["home_score"]) != 0 || System.Convert.ToInt32(resu["away_score"]) != 30)
                                {
                                    joue_match++;
                                    contre += (Int32)System.Convert.ToInt32(resu["home_score"]);
                                    pour += (Int32)System.Convert.ToInt32(resu["away_score"]);
                                }
                            }
                        }

                    }
                    resu.Dispose();
                    com_pts.Dispose();

                    // Averages per counted match, rounded to one decimal, e.g. 245 points over 3
                    // matches gives 81.7; both stay 0 when no match was counted.
                    double att = 0;
                    double def_o = 0;
                    if (joue_match > 0)
                    {
                        att = Math.Round(pour / (double)joue_match, 1);
                        def_o = Math.Round(contre / (double)joue_match, 1);

                    }

                    // Rows default to a transparent background when they are in no promotion or
                    // playoff zone.
                    System.Windows.Media.Brush _color = Helper.Utils.BrushFromColor(System.Windows.Media.Colors.Transparent);

                    // Each of the first three rows is green only if Promu reaches its place and
                    // the matching type_promu is 0; otherwise the row can still fall into the
                    // playoff check. Example: Promu 1, type_promu1 0, Playoff 4 gives row 0 green
                    // and rows 1 to 3 light blue.
                    if (cpt == 0 && Promu >= 1 && type_promu1 == 0)
                    {
                        _color = Helper.Utils.BrushFromDrawingColor(CPromu);
                    }//Si premier est promu
                    else if (cpt == 1 && Promu >= 2 && type_promu2 == 0)
                    {
                        _color = Helper.Utils.BrushFromDrawingColor(CPromu);//Vert clair,Si second est promu
                    }
                    else if (cpt == 2 && Promu >= 3 && type_promu3 == 0)
                    {
                        _color = Helper.Utils.BrushFromDrawingColor(CPromu);//Si deuxieme et derniere division est promu
                    }
                    else if (cpt < Playoff)
                    {
                        _color = Helper.Utils.BrushFromDrawingColor(CPlay);
                    }
                   

                    // Matches played is passed as wins plus losses from the standings, not the
                    // count of results kept above.
                    ListeEquipeClassementLigue m = new ListeEquipeClassementLigue(SVC.Equipes.Equipes_SVC.RechercherEquipeParId(IDE, false), (Int32)vic + (Int32)def, vic, def, att, def_o, _color, It);

                    _Data.Add(m);

                    

                    cpt++;



                }
                res.Dispose();




                // Relegation colouring runs afterwards and overwrites any earlier colour on the
                // bottom rows.
                cpt = _Data.Count - 1;

                // Walks up from the last row, colouring Relegue rows red: with 10 teams and
                // Relegue 2, cpt goes 9 then 8 and stops at 7. Relegue 0 colours nothing, and cpt
                // >= 0 stops the loop when Relegue exceeds the team count.
                while (cpt > _Data.Count - 1 - Relegue && cpt >= 0)
                {
                    _Data[cpt].BackColor = Helper.Utils.BrushFromDrawingColor(CRel);
                    cpt--;
                }

                // Binding happens only after every colour is final, so the grid shows the
                // completed list.
                dataGrid1.ItemsSource = _Data;
                this.DataContext = this;


                connev.Close();


            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Pb remplir", ex);
              
            }


        }



        /// <summary>
        /// On a left click on a data cell, opens the parent's shared menu with actions for that
        /// row's team; clicks on column headers or outside any cell do nothing.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject parent = (DependencyObject)e.OriginalSource;

            // Climbs the visual tree from the clicked element until it reaches a cell or a column
            // header, or runs out of parents.
            while (parent != null
                && !(parent is DataGridCell)
                && !(parent is DataGridColumnHeader))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            if (parent == null)
                return;

            if (parent is DataGridCell)
            {

                // From the cell it keeps climbing to the row that holds its bound
                // ListeEquipeClassementLigue.
                while (parent != null && !(parent is DataGridRow))
                {
                    parent = VisualTreeHelper.GetParent(parent);
                }

                DataGridRow current_row = parent as DataGridRow;


                // The selected team id is stored in frmSaisiesBoutons.Equipei before the menu is
                // filled, and the same id is passed to setMenuItems.
                current_row.ContextMenu = this._cl.context2;
                frmSaisiesBoutons.Equipei = (current_row.Item as ListeEquipeClassementLigue).Id;


                // Rebuilds context2's items for this team with the main window's detail, player
                // and youth list handlers, then opens it.
                equipe_detail.setMenuItems(this._cl.context2, frmSaisiesBoutons._This.afficher_equipe_detail_liste, frmSaisiesBoutons._This.afficher_equipe_detail_liste_j, frmSaisiesBoutons._This.afficher_espoir_liste, frmSaisiesBoutons.Equipei);
              
                this._cl.context2.IsOpen = true;

            }

        }

    }
}

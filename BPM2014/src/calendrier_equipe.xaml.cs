/*
 * Two WPF user controls that show match calendars. calendrier_equipe shows a month calendar for
 * one team: it queries DYN_calendrier for the team's home or away matches in the displayed month
 * and places each match on the calendar. When a day is clicked, it writes the chosen match or team
 * id into static fields on frmSaisiesBoutons and then calls one of the handlers passed to its
 * constructor. calendrier_ligue resolves a league id, hosts the league-specific calendar control
 * that matches it, and fills the header with the league name and logo. A context menu lets the
 * user switch league, which reloads the hosted calendar and the header.
 */
namespace BPM2014
{
    using MemoireLangue;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Transverse.Helper;
    using CONSTANTES.Championnats;

    /// <summary>
    /// Logique d'interaction pour calendrier_equipe.xaml
    /// </summary>
    public partial class calendrier_equipe : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Team id whose matches are listed; bound to both the home and the away query parameters
        /// and compared with equipe_home to set the home flag.
        /// </summary>
        private int IDT;

        /// <summary>
        /// July 1 of the year the current season began, as computed in the constructor.
        /// </summary>
        private DateTime ComparaisonSaison;

        private calendrier _calendrier;

        /// <summary>
        /// Day cell from the most recent JourChoisi call; the logo and team MouseDown handlers
        /// below read it, so they need a day to have been chosen first.
        /// </summary>
        private calendrier_jour _cj;

        public RoutedEventHandler AfficherEquipe;

        public RoutedEventHandler AfficherChampionnat;

        public RoutedEventHandler AfficherStats;

        public calendrier_equipe(int idt, RoutedEventHandler equ, RoutedEventHandler champ, RoutedEventHandler Stats)
        {
            InitializeComponent();  // chargement des composants de la fenetre

            IDT = idt; AfficherEquipe = equ; AfficherChampionnat = champ; AfficherStats = Stats;
            // Months January to June belong to a season that began the previous year: March 2015
            // gives 2014, October 2014 stays 2014.
            int saison = Memoire.Partie.Partie_Memoire.DateActuelle.Year;
            if (Memoire.Partie.Partie_Memoire.DateActuelle.Month >= 1)
                if (Memoire.Partie.Partie_Memoire.DateActuelle.Month < 7)
                    saison--;

            ComparaisonSaison = new DateTime(saison, 7, 1);

            // The calendar calls MatchChanged to ask for a reload and JourChoisi when a day is
            // clicked.
            _calendrier = new calendrier(MatchChanged, JourChoisi);
            // The month shown here is read back through _calendrier._date in RemplirMatchs, so the
            // calendar is filled before matches are queried.
            _calendrier.Remplir(Memoire.Partie.Partie_Memoire.DateActuelle);
            Calendar.Children.Add(_calendrier);

            // The match detail grid starts hidden.
            grid_match.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);


            // Loads the matches for the month the calendar was just filled with.
            RemplirMatchs();
        }

        private void RemplirMatchs()
        {
            try
            {
                SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                cn.Open();
                DateTime date1, date2;
                // The window runs from the first of the shown month, inclusive, to the first of
                // the next month, exclusive: a _date of 2014-12-17 gives [2014-12-01, 2015-01-01),
                // since AddMonths rolls the year.
                date1 = new DateTime(_calendrier._date.Year, _calendrier._date.Month, 1);
                date2 = date1.AddMonths(1);
                // The same team id is bound to two separately named parameters, one for each side
                // of the OR.
                string sql = "SELECT * FROM DYN_calendrier WHERE (equipe_home=@idt1 OR equipe_away=@idt2) AND DYN_calendrier.date>=@d1 AND DYN_calendrier.date<@d2";

                IDbCommand cmd = new SqlCeCommand(sql, cn);
                SqlCeParameter pe1 = new SqlCeParameter("@idt1", System.Data.SqlDbType.Int); pe1.Value = IDT; cmd.Parameters.Add(pe1);
                SqlCeParameter pe2 = new SqlCeParameter("@idt2", System.Data.SqlDbType.Int); pe2.Value = IDT; cmd.Parameters.Add(pe2);
                SqlCeParameter p1 = new SqlCeParameter("@d1", System.Data.SqlDbType.DateTime); p1.Value = date1; cmd.Parameters.Add(p1);
                SqlCeParameter p2 = new SqlCeParameter("@d2", System.Data.SqlDbType.DateTime); p2.Value = date2; cmd.Parameters.Add(p2);

                IDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // A row that fails a cast or conversion (for example a NULL column) is
                    // skipped, and the remaining rows are still placed.
                    try
                    {
                        // True when the shown team plays at home; SetMatch receives it so the day
                        // cell knows which side is the opponent.
                        bool dom = IDT == (int)dr["equipe_home"];
                        _calendrier.SetMatch(Convert.ToDateTime(dr["date"]), (int)dr["match_id"], (int)dr["equipe_home"], (int)dr["equipe_away"], dom, (int)dr["competition_id"], (int)dr["coupe"], (int)dr["pays_id"]);
                    }
                    catch { }
                }
                dr.Dispose();
                cmd.Dispose();
                cn.Close();
            }
            catch (Exception ex)
            {
                // Any failure to open or query the database is logged, and the calendar keeps
                // whatever it already showed.
                Monitoring.Exception("Probleme chargement du calendrier de l'équipe", ex);
            }
        }

        /// <summary>
        /// Callback from the calendar; reloads the matches for the month now shown.
        /// </summary>
        public void MatchChanged(object sender, PropertyChangedEventArgs e)
        {
            RemplirMatchs();
        }

        /// <summary>
        /// Expects sender to be a calendrier_jour. If the day already has a result, the stats view
        /// opens for that match; otherwise the opponent's team view opens. When the shown team is
        /// at home the opponent is the away side, and otherwise the home side.
        /// </summary>
        public void JourChoisi(object sender, MouseButtonEventArgs e)
        {
            try
            {
                _cj = (calendrier_jour)sender;

                if (_cj.resultat_existe > 0)
                {
                    frmSaisiesBoutons.Matchi = _cj._id_match;
                    AfficherStats(null, null);
                    return;
                }
                else
                {
                    if (_cj._domicile)
                        frmSaisiesBoutons.Equipei = _cj._id_away;
                    else
                        frmSaisiesBoutons.Equipei = _cj._id_home;
                    AfficherEquipe(null, null);
                }


            } catch (Exception ex)
            {
                Monitoring.Exception("Pb pour jour choisi,", ex);
            }
        }

        /// <summary>
        /// The Label's Tag carries the team id; a zero or negative id does nothing.
        /// </summary>
        private void NomEquipe_Click(object sender, EventArgs e)
        {
            Label s = (Label)sender;
            int id_equipe = Convert.ToInt32(s.Tag);
            if (id_equipe > 0)
            {
                frmSaisiesBoutons.Equipei = id_equipe;
                AfficherEquipe(null, null);
            }
        }

        /// <summary>
        /// Opens the home team of the last chosen day, but only when its id is positive.
        /// </summary>
        private void image_home_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_cj._id_home > 0)
            {
                frmSaisiesBoutons.Equipei = _cj._id_home;
                AfficherEquipe(null, null);
            }
        }

        private void textBlock_away_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_cj._id_away > 0)
            {
                frmSaisiesBoutons.Equipei = _cj._id_away;
                AfficherEquipe(null, null);
            }
        }

        /// <summary>
        /// Only non-cup competitions (_coupe == 0) open the league view, using the competition id
        /// of the last chosen day.
        /// </summary>
        private void image_logo_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_cj._coupe == 0)
            {
                frmSaisiesBoutons.LigueIDLooked = _cj._id_competition;
                AfficherChampionnat(null, null);
            }
        }
    }

    /// <summary>
    /// Logique d'interaction pour calendrier_ligue.xaml
    /// </summary>
    public partial class calendrier_ligue : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// League shown; when the constructor is given a team id, it holds the league looked up for
        /// that team, and it changes when another league is picked from the menu.
        /// </summary>
        public int IDL;
        public int Conference;
        /// <summary>
        /// Loaded by ChargerCalendrier and read by RemplirHaut for the header name, id and logo.
        /// </summary>
        public BPM2014_METIER.Championnats.Championnat _championnats;

        /// <summary>
        /// Host-supplied click handlers, kept in public fields so that the per-league calendar
        /// controls, which receive this instance, can wire them.
        /// </summary>
        public System.Windows.Input.MouseButtonEventHandler _clicchamp;
        public System.Windows.Input.MouseButtonEventHandler _clicchampimage;
        public System.Windows.Input.MouseButtonEventHandler _clicequipe;
        public System.Windows.Input.MouseButtonEventHandler _clicImageEquipe;
        public System.Windows.RoutedEventHandler _clicstats;
        public System.Windows.RoutedEventHandler _clicequipeRouted;
        public System.Windows.RoutedEventHandler _clicstatsRouted;
        public System.Windows.RoutedEventHandler _clicclassement;

        public calendrier_ligue(int idl, int team, System.Windows.Input.MouseButtonEventHandler ClicChamp, System.Windows.RoutedEventHandler ClicClassement, System.Windows.Input.MouseButtonEventHandler ClicEquipe, System.Windows.RoutedEventHandler ClicStats, System.Windows.RoutedEventHandler clicequiperouted, System.Windows.Input.MouseButtonEventHandler mbe, System.Windows.RoutedEventHandler clicstatrouted, System.Windows.Input.MouseButtonEventHandler ClicChampImage)
        {
            InitializeComponent();  // chargement des composants de la fenetre

            _clicchamp = ClicChamp;
            _clicchampimage = ClicChampImage;
            _clicequipe = ClicEquipe;
            _clicstats = ClicStats;
            _clicequipeRouted = clicequiperouted;
            _clicstatsRouted = clicstatrouted;
            _clicclassement = ClicClassement;
            _clicImageEquipe = mbe;

            try
            {
                SqlCeConnection connev = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                connev.Open();
                IDL = idl;

                // si on a en entree l'id d'une equipe et non d'un championnat on remplace..
                if (team == 1)
                    IDL = SVC.Equipes.Equipes_SVC.RechercherChampionnatIdFromEquipe(idl, false);

                // The title and the logo carry the league id in Tag, so the shared click handlers
                // can tell which league was clicked.
                textBlock1.MouseDown += ClicChamp;
                image_logo.MouseDown += ClicChampImage;
                image_logo.Tag = IDL;
                textBlock1.Tag = IDL;

                ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CHAMP"));

                // Loads the hosted calendar and the header first, then fills context1 with leagues
                // whose menu items call Changer_championnat.
                ChargerCalendrier(connev);
                Calculs.RemplirContextChampionnats(context1, Changer_championnat, 0, true, true);
                connev.Close();
            }
            catch (Exception ex)
            { Monitoring.Exception("Probleme charger calendrier_ligue", ex); }
        }

        private void ChargerCalendrier(SqlCeConnection connev)
        {
            _championnats = SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(IDL, false);
            frmSaisiesBoutons.LigueIDLooked = IDL;
            // Euroleague, Eurocup, Eurochallenge, NBA and NCAA each get their own calendar
            // control; any other id gets the normal one.
            if (IDL == Championnats_CONSTANTES.ID_EUROLEAGUE)
            {
                calendrier_ligue_euroleague _cale2 = new calendrier_ligue_euroleague(this);
                // Clearing first keeps exactly one calendar control in the grid when
                // ChargerCalendrier runs again after a league change.
                grid_calendrier.Children.Clear();
                grid_calendrier.Children.Add(_cale2);
            }
            else if (IDL == Championnats_CONSTANTES.ID_EUROCUP)
            {
                calendrier_ligue_eurocup _cale2 = new calendrier_ligue_eurocup(this);
                grid_calendrier.Children.Clear();
                grid_calendrier.Children.Add(_cale2);
            }
            else if (IDL == Championnats_CONSTANTES.ID_EUROCHALLENGE)
            {
                calendrier_ligue_eurochallenge _cale2 = new calendrier_ligue_eurochallenge(this);
                grid_calendrier.Children.Clear();
                grid_calendrier.Children.Add(_cale2);
            }
            else if (IDL == Championnats_CONSTANTES.ID_NBA)
            {
                calendrier_ligue_NBA _cale2 = new calendrier_ligue_NBA(this);
                grid_calendrier.Children.Clear();
                grid_calendrier.Children.Add(_cale2);
            }
            else if (IDL == Championnats_CONSTANTES.ID_NCAA)
            {
                Modules.championnat.NCAA.calendrier_ligue_NCAA _cale2 = new Modules.championnat.NCAA.calendrier_ligue_NCAA(this);
                grid_calendrier.Children.Clear();
                grid_calendrier.Children.Add(_cale2);
            }
            else
            {
                calendrier_ligue_normal _cale2 = new calendrier_ligue_normal(this);
                grid_calendrier.Children.Clear();
                grid_calendrier.Children.Add(_cale2);
            }

            // Runs after _championnats is loaded, since the header reads it.
            RemplirHaut();
        }

        /// <summary>
        /// The MenuItem's Tag holds the chosen league id; the tags are updated before reloading so
        /// the click handlers see the new league.
        /// </summary>
        private void Changer_championnat(object sender, RoutedEventArgs e)
        {
            MenuItem m = (MenuItem)sender;
            IDL = Convert.ToInt32(m.Tag);
            frmSaisiesBoutons.LigueIDLooked = IDL;
            image_logo.Tag = IDL;
            textBlock1.Tag = IDL;

            // Setting true then false raises Checked and then Unchecked on checkBox4, leaving it
            // unchecked.
            checkBox4.IsChecked = true;
            checkBox4.IsChecked = false;
            try
            {

                SqlCeConnection connev = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                connev.Open();
                image_logo.Tag = IDL;
                ChargerCalendrier(connev);

                connev.Close();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour changer de championnats calendrier_ligue", ex);
            }
        }

        private void RemplirHaut()
        {
            // The mouse cursor becomes a hand over the title and the logo, since both are
            // clickable.
            textBlock1.Text = _championnats.NomChamp;
            image_logo.Cursor = System.Windows.Input.Cursors.Hand;
            frmSaisiesBoutons.LigueIDLooked = _championnats.id;
            textBlock1.Cursor = System.Windows.Input.Cursors.Hand;
            // If the logo link or image cannot be resolved, the logo is hidden instead of the
            // error propagating.
            try
            {
                image_logo.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                image_logo.Source = Transverse.Helper.Utils.GetImageSourceFromString(SVC.Championnats.Championnats_SVC.GetLienLogo(_championnats.AbrevLogo));
            }
            catch
            {
                image_logo.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            }
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            // Attaches context1 to button3 and anchors it below the button, using a 130-wide
            // placement rectangle at the button's screen position and zero offsets, then opens it.
            button3.ContextMenu = context1;

            ContextMenuService.SetPlacement(button3.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
            Point screenPoint = button3.PointToScreen(new Point(0, 0));
            ContextMenuService.SetPlacementRectangle(button3.ContextMenu, new Rect(screenPoint.X, screenPoint.Y, 130, button3.ActualHeight));
            ContextMenuService.SetHorizontalOffset(button3.ContextMenu, 0);
            ContextMenuService.SetVerticalOffset(button3.ContextMenu, 0);

            context1.IsOpen = true;
        }
    }
}

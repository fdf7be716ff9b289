using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using BPM2014.Modules.matchs;
using BPM2014.Modules.matchs.IHM;
using BPM2014.Modules.matchs.IHM.Tactiques;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes.ElementsSystemes;
using MemoireLangue;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Le match en direct : héberge les panneaux de Modules/matchs/IHM, fait avancer le MatchJoue
    /// au rythme de Timer1 (la vitesse est réglée par VitesseMatch), gère les temps morts, les
    /// changements et la fin du match, enregistrée comme un match simulé. checkBox1 est cochée
    /// quand l'utilisateur quitte le match (frmSaisiesBoutons.RetourMatch). En réseau, l'hôte fait
    /// avancer le match et l'envoie ; l'invité envoie le sien quand il y prévoit un changement,
    /// change une tactique ou demande un temps mort, et l'hôte y prend ses coups
    /// (ThreadClientMatch.routineEcouteMatch).
    /// </summary>
    public partial class Match_UC : UserControl
    {
        /// <summary>Le match en cours (lu par les panneaux, remplacé par ThreadClientMatch chez l'invité).</summary>
        public static MatchJoue _match;

        /// <summary>L'écran du match en cours, que MajDonneesReseau rafraîchit.</summary>
        private static Match_UC _ecran;

        /// <summary>Ticks du moteur calculés à chaque fois que l'affichage a rattrapé le match.</summary>
        private const int NB_TICKS = 10;

        /// <summary>Durée d'un temps mort, en minutes.</summary>
        private const double DUREE_TEMPS_MORT = 1;

        public DispatcherTimer Timer1 = new DispatcherTimer();
        public int TempsMortEnCours = 0;
        public int SauvegardeSystemeVitesse = 1;

        public TerrainMatch Terrain;
        public VitesseMatch Vitesse;
        public EffectifMatch[] Effectif = new EffectifMatch[2];
        public FatigueMatch Fatigue;
        public TactiquesOffMatch TactiquesOffensives;
        public TactiquesDefMatch TactiquesDefensives;

        private ScoreMatch_UC _score;
        private CommentairesMatch _commentaires;
        private StatsMatch[] _stats = new StatsMatch[2];
        private TopScoreur _topScoreur;
        private ScoreEvolutionMatch _evolution;
        private ComparaisonStats _comparaison;
        private SystemeMatch _systemes;
        private TempsMort_UC _tempsMort;

        /// <summary>Rang de l'équipe de l'utilisateur (0 domicile, 1 extérieur).</summary>
        private int _rang;
        /// <summary>Prochain tick du match à afficher.</summary>
        private int _lecture = 0;
        /// <summary>Prochain commentaire à afficher.</summary>
        private int _commentaire = 0;
        private bool _termine = false;
        /// <summary>Les changements prévus et tactiques de l'invité tels que l'hôte les connaît (dernier match reçu ou envoyé).</summary>
        private string _changementsConnus;

        /// <summary>
        /// Le match du jour de l'utilisateur, monté à partir de ce que le prématch a enregistré.
        /// </summary>
        public Match_UC(int id_match)
        {
            InitializeComponent();
            try
            {
                MatchJoue m = MatchEnDirect.Creer(id_match);
                Demarrer(m, m.Score.UserId);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
                button_fin.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Le match en réseau reçu de l'autre joueur ; rang_utilisateur 0 pour celui qui l'héberge
        /// (il le fait avancer et l'envoie), 1 pour l'invité.
        /// </summary>
        public Match_UC(MatchJoue m, int rang_utilisateur)
        {
            InitializeComponent();
            try
            {
                m.reseau = true;
                Demarrer(m, rang_utilisateur);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
                button_fin.Visibility = Visibility.Visible;
            }
        }

        private void Demarrer(MatchJoue m, int rang_utilisateur)
        {
            _rang = rang_utilisateur;
            m.Score.UserId = _rang;
            m.VerifierMaillot();
            _match = m;
            _ecran = this;
            button_temps_mort.Content = Langue.GetStringFromResources("TEMPS_MORT");
            CreerPanneaux();
            // chez l'invité, une tactique changée dans un onglet, au clic ou à la touche relâchés
            // (après le changement ; un curseur tiré envoie une fois, pas à chaque valeur)
            if (m.reseau && _rang != 0)
                foreach (RoutedEvent r in new[] { MouseUpEvent, KeyUpEvent })
                    tabControl_gauche.AddHandler(r, new RoutedEventHandler(Effectif_SelectionChanged), true);
            Timer1.Tick += new EventHandler(Timer1_Tick);
            Vitesse.ActiverVitesse1();
        }

        /// <summary>
        /// Pose les panneaux du match, tous sur le même MatchJoue.
        /// </summary>
        private void CreerPanneaux()
        {
            MatchJoue m = _match;
            grid_score.Children.Clear();
            grid_vitesse.Children.Clear();
            grid_terrain.Children.Clear();
            grid_commentaires.Children.Clear();

            Terrain = new TerrainMatch(m, this);
            grid_terrain.Children.Add(Terrain);
            _score = new ScoreMatch_UC(m);
            grid_score.Children.Add(_score);
            Vitesse = new VitesseMatch(m, this);
            grid_vitesse.Children.Add(Vitesse);
            _commentaires = new CommentairesMatch(_rang, m);
            grid_commentaires.Children.Add(_commentaires);

            // Les tactiques et la fatigue suivent les lignes de l'effectif : l'effectif d'abord.
            Effectif[0] = new EffectifMatch(0, m, this);
            Effectif[1] = new EffectifMatch(1, m, this);
            if (m.reseau && _rang != 0)
            {
                // après le clic traité par l'effectif (son gestionnaire vient du XAML, avant celui-ci)
                _changementsConnus = ChangementsPrevus;
                Effectif[_rang].dataGrid1.SelectionChanged += Effectif_SelectionChanged;
            }
            tab_effectif.Content = Effectif[_rang];
            tab_effectif_adverse.Content = Effectif[1 - _rang];
            Fatigue = new FatigueMatch(_rang, m);
            tab_fatigue.Content = Fatigue;
            TactiquesOffensives = new TactiquesOffMatch(m, this);
            tab_tactique_off.Content = TactiquesOffensives;
            TactiquesDefensives = new TactiquesDefMatch(m, this);
            tab_tactique_def.Content = TactiquesDefensives;
            _systemes = new SystemeMatch(m, this);
            tab_systeme.Content = _systemes;

            _stats[0] = new StatsMatch(_rang, m);
            tab_stats.Content = _stats[0];
            _stats[1] = new StatsMatch(1 - _rang, m);
            tab_stats_adverse.Content = _stats[1];
            _topScoreur = new TopScoreur(m);
            tab_top.Content = _topScoreur;
            _evolution = new ScoreEvolutionMatch(m);
            tab_evolution.Content = _evolution;
            _comparaison = new ComparaisonStats(m);
            tab_comparaison.Content = _comparaison;
        }

        /// <summary>
        /// Un pas de Timer1 : le tick suivant est affiché ; quand l'affichage a rattrapé le match,
        /// le moteur avance (chez l'hôte en réseau, qui envoie alors le match à l'invité).
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                MatchJoue m = _match;
                lock (m)
                {
                    if (_lecture >= m.BallonDuMatch.GetEnCours())
                    {
                        if (m.Score.IsMatchTermine)
                        {
                            FinDuMatch();
                            return;
                        }
                        if (!m.reseau || _rang == 0)
                        {
                            Simuler(m);
                        }
                    }
                    if (_lecture < m.BallonDuMatch.GetEnCours())
                    {
                        AfficherTick(m, _lecture);
                        _lecture++;
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        private void Simuler(MatchJoue m)
        {
            m.SimulerUnTick(NB_TICKS);
            switch (m.EtatDuMatch)
            {
                case MatchJoue.CONSTANTE_EXPULSES:
                case MatchJoue.CONSTANTE_BLESSES:
                    // Un joueur de l'utilisateur doit sortir : le match attend qu'il choisisse un
                    // remplaçant dans l'effectif ; la reprise (VitesseMatch) fait les changements.
                    for (int j = 0; j < m.Equipes[_rang].NbJoueur; j++)
                    {
                        if (m.Equipes[_rang].Joueurs[j].Blesse >= 2)
                            Effectif[_rang].SetBlesse(m.Equipes[_rang].Joueurs[j].ObjetJoueur.EtatCivil.IdJoueur);
                    }
                    Vitesse.ActiverPause();
                    tab_effectif.IsSelected = true;
                    break;
                case MatchJoue.CONSTANTE_TEMPS_MORT_EN_COURS:
                    DebuterTempsMort();
                    break;
            }
            if (m.DesChangementsOntIlsEteEffectues)
            {
                MajInterfaceApresChangements();
            }
            if (m.reseau && m.EtatDuMatch != MatchJoue.CONSTANTE_AUCUN_EVT)
            {
                ThreadClientMatch.envoyerMessage(new SerialisationInfoMatch(m));
            }
        }

        /// <summary>
        /// Les cinq joueurs de chaque équipe et la balle à leur place de ce tick, le tableau de
        /// score de ce tick et les commentaires arrivés jusque-là ; les statistiques chaque seconde.
        /// </summary>
        private void AfficherTick(MatchJoue m, int tick)
        {
            for (int e = 0; e < 2; e++)
            {
                for (int j = 0; j < 5 && j < m.Equipes[e].NbJoueur; j++)
                {
                    JoueurMatchJoue joueur = m.Equipes[e].Joueurs[j];
                    Position p = joueur.GetPositionFromTicks(tick);
                    if (p != null)
                        Terrain.DeplacerPion(e, joueur.ObjetJoueur.EtatCivil.IdJoueur, p.X, p.Y);
                }
            }
            Terrain.DeplacerBalle(m.BallonDuMatch.GetPositionFromTicks(tick), m.BallonDuMatch.GetLargeurBalleFromTicks(tick));
            _score.Rafraichir(m.Score.GetEtatScoreFromTick(tick));
            while (_commentaire < m.Score.ListeDesCommentaires.Count && m.Score.ListeDesCommentaires[_commentaire].EnCoursBalleDebut <= tick)
            {
                _commentaires.AddComment(m.Score.ListeDesCommentaires[_commentaire]);
                _commentaire++;
            }
            if (tick % 25 == 0)
            {
                MajStatistiques();
            }
        }

        private void MajStatistiques()
        {
            _stats[0].Update();
            _stats[1].Update();
            _topScoreur.MAJ();
            _evolution.Update();
            _comparaison.Update();
            Fatigue.RemplirDatagrid();
            Effectif[0].Update();
            Effectif[1].Update();
        }

        /// <summary>
        /// Après des changements, les lignes de l'effectif, de la fatigue, des tactiques et les
        /// pions du terrain suivent les nouveaux joueurs.
        /// </summary>
        public void MajInterfaceApresChangements()
        {
            try
            {
                Effectif[0].RemplirDatagrid();
                Effectif[1].RemplirDatagrid();
                Fatigue.RemplirDatagrid();
                TactiquesOffensives.ListRefresh();
                TactiquesDefensives.List2Refresh();
                Terrain.RefreshPions();
                _stats[0].RemplirDatagrid();
                _stats[1].RemplirDatagrid();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>Ce que l'hôte prend de l'équipe de l'invité (MatchEnDirect.AppliquerCoupsInvite).</summary>
        private string ChangementsPrevus
        {
            get
            {
                EquipeMatchJoue e = _match.Equipes[_rang];
                return string.Join(",", _match.Score.Changement[_rang]) + ";" + e.DureePossession + "," + e.Type_formation + "," + e.DistanceTirs + "," + e.TypeDefense + ";"
                    + string.Join(";", Array.ConvertAll(e.Joueurs, j => "" + j.TroisPtsAutorisation + j.DeuxptsAutorisation + j.PenetrationAutorisation + j.TirInterieurAutorisation + j.AgressiviteDefensive + "," + j.DefenseurPoste));
            }
        }

        /// <summary>
        /// L'invité a prévu ou annulé un changement dans son effectif, ou changé une tactique : il
        /// envoie son match à l'hôte.
        /// </summary>
        private void Effectif_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (ChangementsPrevus != _changementsConnus)
            {
                EnvoyerMatchInvite();
            }
        }

        private void EnvoyerMatchInvite()
        {
            _changementsConnus = ChangementsPrevus;
            ThreadClientMatch.envoyerMessage(new SerialisationInfoMatch(_match));
        }

        /// <summary>
        /// Un joueur reçoit le match de l'autre (ThreadClientMatch) : l'invité celui que l'hôte fait
        /// avancer, auquel l'écran passe ; l'hôte celui où l'invité a joué ses coups, qu'il a pris
        /// dans le sien.
        /// </summary>
        public static void MajDonneesReseau(bool recu)
        {
            Match_UC ecran = _ecran;
            if (!recu || ecran == null)
                return;
            ecran.Dispatcher.BeginInvoke(new Action(delegate()
            {
                try
                {
                    lock (_match)
                    {
                        // le match reprend à la vitesse choisie par ce joueur, ou reste en pause
                        int vitesse = ecran.Vitesse.GetVitesseActuelle();
                        _match.reseau = true;
                        _match.Score.UserId = ecran._rang;
                        ecran.CreerPanneaux();
                        if (vitesse > 0)
                            ecran.Vitesse.ActiverVitesse(vitesse);
                        else
                            ecran.Vitesse.ActiverPause();
                    }
                }
                catch (Exception e)
                {
                    Monitoring.Exception(e, "Match_UC > MajDonneesReseau");
                }
            }));
        }

        #region Temps morts

        /// <summary>
        /// L'utilisateur demande un temps mort : il est pris au prochain arrêt de jeu (ou à la
        /// prochaine remise en jeu de son équipe), s'il lui en reste.
        /// </summary>
        private void button_temps_mort_Click(object sender, RoutedEventArgs e)
        {
            MatchJoue m = _match;
            int restants = _rang == 0 ? m.Score.TempsmortHome : m.Score.TempsmortAway;
            if (restants > 0 && m.Score.TempsMortDemande < 0 && !m.Score.IsMatchTermine)
            {
                m.Score.TempsMortDemande = _rang;
                if (m.reseau && _rang != 0)
                {
                    EnvoyerMatchInvite();
                }
            }
        }

        private void DebuterTempsMort()
        {
            SauvegardeSystemeVitesse = Vitesse.GetVitesseActuelle();
            Vitesse.ActiverPause();
            TempsMortEnCours = 1;
            _match.ActionIAPendantTempsMort();
            _tempsMort = new TempsMort_UC(DUREE_TEMPS_MORT, _match);
            _tempsMort.checkBox1.Checked += new RoutedEventHandler(FinTempsMort);
            grid_temps_mort.Children.Clear();
            grid_temps_mort.Children.Add(_tempsMort);
            grid_temps_mort.Visibility = Visibility.Visible;
            _tempsMort.ActiverTm();
        }

        /// <summary>
        /// Fin du temps mort : les changements décidés pendant sont faits, le match reprend à la
        /// vitesse d'avant.
        /// </summary>
        private void FinTempsMort(object sender, RoutedEventArgs e)
        {
            try
            {
                _tempsMort.timer4.Stop();
                grid_temps_mort.Children.Clear();
                grid_temps_mort.Visibility = Visibility.Collapsed;
                TempsMortEnCours = 0;
                _match.GererChangements();
                MajInterfaceApresChangements();
                Vitesse.ActiverVitesse(SauvegardeSystemeVitesse);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        #endregion

        /// <summary>
        /// Le match est fini et tout est affiché : il est enregistré (résultat, statistiques,
        /// classement), puis l'utilisateur peut quitter.
        /// </summary>
        private void FinDuMatch()
        {
            if (_termine)
                return;
            _termine = true;
            Vitesse.ActiverPause();
            MajStatistiques();
            SVC.Steam.Steam_SVC.AjouterAchievementFinDematch(_match);
            if (!_match.reseau)
            {
                MatchEnDirect.Enregistrer(_match);
            }
            else if (_rang == 0)
            {
                ThreadClientMatch.envoyerMessage(new SerialisationInfoMatch(_match));
            }
            button_temps_mort.Visibility = Visibility.Collapsed;
            button_fin.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Retour au jeu : les interviews d'après-match et le résumé (avec la feuille de match)
        /// attendent dans la messagerie.
        /// </summary>
        private void button_fin_Click(object sender, RoutedEventArgs e)
        {
            Timer1.Stop();
            if (_match != null && _match.reseau)
            {
                ThreadClientMatch._stop = true;
            }
            _ecran = null;
            _match = null;
            checkBox1.IsChecked = true;
        }
    }
}

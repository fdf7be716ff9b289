/*
 * Keeps the running state of a simulated game: scores, team fouls, timeouts left, ball possession,
 * attacking sides, and the game clock and 24-second clock, both counted in milliseconds. A caller
 * opens each period with ResetLesInformationsDebutQuartTemps, moves time forward with
 * FairePasserLeTemps and passes scoring or foul events through AjouterStatistiques.
 * AjouterEtatScoreActuel saves the current figures into a list, and each entry's position in that
 * list is its tick. GetEtatScoreFromTick reads those entries back, and comments are stored and
 * read the same way. Possession is used as an index into the two-entry side array, so it has to be
 * 0 or 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using BPM2014_METIER.Equipes;
using Helper = Transverse.Helper;

namespace BPM2014_METIER.Matchs.Joue
{
    [Serializable]
    public class ScoreMatch
    {

        public string LogoChamp;
        public string Rencontre;

        /// <summary>
        /// Shot clock in milliseconds. It starts at 24 * 1000 = 24000, is restored by
        /// ResetTempsRestant24Secondes and is lowered by FairePasserLeTemps.
        /// </summary>
        private int _horloge24 = 24 * 1000;
        /// <summary>
        /// Time left in the current period, in milliseconds. The 600000 set here is replaced at
        /// each period start with a value built from QuartTempsMax.
        /// </summary>
        private int _quartTempsTime = 10 * 60 * 1000;
        /// <summary>
        /// Period number. It stays 0 until the first call to ResetLesInformationsDebutQuartTemps
        /// raises it to 1.
        /// </summary>
        private int QuartTemps = 0;
        private int _tempsEcoule = 0;
        /// <summary>
        /// Team that gets the ball at the next period start. ChercherLEquipeQuiFaitLaRemiseEnJeu
        /// gives that team possession and then switches this field to the other team.
        /// </summary>
        private int _balleRemiseEnJeu = 0;
        /// <summary>
        /// Attacking side for each team index, read with the team that has the ball as the index.
        /// Entry 0 starts true and entry 1 false, and both are flipped together, so they stay
        /// opposite unless the array is replaced through Droite.
        /// </summary>
        private bool[] _droite = { true, false };

        private int ScoreHome = 0;
        private int ScoreAway = 0;
        private int _FauteHome = 0;
        private int _FauteAway = 0;
        private int _possessionBalle = 0;
        private int _userId;

        /// <summary>
        /// -1 means no timeout is pending. It is set back to -1 at each period start.
        /// </summary>
        private int _tempsMortDemande = -1;
        
        public int Horloge24
        {
            get { return _horloge24; }
            set{ _horloge24 = value; }
        }

        public int QuartTempsTime
        {
            get { return _quartTempsTime; }
            set { _quartTempsTime = value; }
        }

        public int TempsEcoule
        {
            get { return _tempsEcoule; }
            set { _tempsEcoule = value; }
        }

        public int BalleRemiseEnJeu
        {
            get { return _balleRemiseEnJeu; }
            set { _balleRemiseEnJeu = value; }
        }

        // Liste des commentaires lies a la simulation graphique en cours
        public List < Commentaire > ListeDesCommentaires { get; set; }

        public bool[] Droite
        {
            get { return _droite; }
            set { _droite = value; }
        }

        public string BilanHome = "";
        public string BilanAway = "";

        /// <summary>
        /// Five-entry arrays that Changement points to. If one of these fields is given a new array
        /// later, Changement keeps pointing at the old one.
        /// </summary>
        public int[] ChangementHome = new int[5];
        public int[] ChangementAway = new int[5];
        /// <summary>
        /// Changements demandés par équipe : Changement[0] est ChangementHome, Changement[1]
        /// ChangementAway (voir FaireLesChangements).
        /// </summary>
        public int[][] Changement = new int[2][];

        public int FauteHome { get { return _FauteHome; } }
        public int FauteAway { get { return _FauteAway; } }

        /// <summary>
        /// Each team starts the game with two timeouts. RemettreNbTempsMorts refills the counts
        /// when a new period begins.
        /// </summary>
        private int _tempsmortHome = 2;
        private int _tempsmortAway = 2;
        private int _sangFroid = 1;

        public int TempsmortHome
        {
            get { return _tempsmortHome; }
            set { _tempsmortHome = value; }
        }

        public int TempsmortAway
        {
            get { return _tempsmortAway; }
            set { _tempsmortAway = value; }
        }

        public bool IsMatchTermine { get; set; }

        public int SangFroid
        {
            get { return _sangFroid; }
            set { _sangFroid = value; }
        }

        public int EquipeQuiPossedeLaBalle
        {
            get { return _possessionBalle; }
            set { _possessionBalle = value; }
        }

        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public ArrayList EquipeReussi = new ArrayList();

        public int TempsMortDemande
        {
            get { return _tempsMortDemande; }
            set { _tempsMortDemande = value; }
        }

        // Toutes les etats des scores a chaque tick.
        private List<EtatScore> ListeEtatsScore { get; set; }

        /// <summary>
        /// Period length in minutes. ResetLesInformationsDebutQuartTemps multiplies it by 60 *
        /// 1000, so 10 gives 600000 ms.
        /// </summary>
        private int _quartTempsMax = 10;
        private int _fauteMax = 5;

        public int QuartTempsMax
        {
            get { return _quartTempsMax; }
            set { _quartTempsMax = value; }
        }

        public int FauteMax
        {
            get { return _fauteMax; }
            set { _fauteMax = value; }
        }

        public bool IsTempsDefileActuellement { get; set; }

        /// <summary>
        /// Links Changement to the two per-team change arrays, so both names reach the same
        /// storage.
        /// </summary>
        public ScoreMatch()
        {
            ListeEtatsScore = new List<EtatScore>();
            ListeDesCommentaires = new List<Commentaire>();
            Changement[0] = ChangementHome;
            Changement[1] = ChangementAway;

            IsTempsDefileActuellement = false;
            IsMatchTermine = false;
        }

        /// <summary>
        /// Any value other than 0, not only 1, becomes 0.
        /// </summary>
        public void InverserPossession()
        {
            if (_possessionBalle == 0)
            {
                _possessionBalle = 1;
            }
            else
            {
                _possessionBalle = 0;
            }
        }

        /// <summary>
        /// Swaps which team attacks on the right. Within this class it is called only when the
        /// period number reaches 3.
        /// </summary>
        public void InverserLeCoteDAttaque()
        {
            _droite[0] = !_droite[0];
            _droite[1] = !_droite[1];
        }


        private void AddFauteHome()
        {
            _FauteHome++;
        }

        private void AddFauteAway()
        {
            _FauteAway++;
        }

        private void AddPointsScoreHome( int nb_points )
        {
            ScoreHome += nb_points;
        }

        private void AddPointsScoreAway( int nb_points )
        {
            ScoreAway += nb_points;
        }

        public int GetPointsHome()
        {
            return ScoreHome;
        }

        public int GetPointsAway()
        {
            return ScoreAway;
        }

        /// <summary>
        /// Any rank other than home, including an invalid one, returns the away score.
        /// </summary>
        public int GetPoints(int rang_equipe)
        {
            if (rang_equipe == (int)Match.Rangs.RANG_EQUIPE_HOME)
            { 
                return ScoreHome;
            }
            return ScoreAway;
        }

        public int GetQuartTempsActuel()
        {
            return QuartTemps;
        }

        // Resets le compteur de fautes + effectue l'inverstion de terrain si besoin + les temps morts.
        public void ResetLesInformationsDebutQuartTemps( bool prolongation )
        {
            try
            {
                _tempsMortDemande = -1;
                // Rebuilds the clock from QuartTempsMax: 10 minutes gives 600000 ms, halved to
                // 300000 for an overtime period.
                _quartTempsTime = QuartTempsMax * 60 * 1000;

                if (prolongation)
                {
                    _quartTempsTime = _quartTempsTime / 2;
                }

                // The increment must come before RemettreNbTempsMorts and the side check, because
                // both read the new period number.
                QuartTemps = QuartTemps + 1; 

                // Team fouls are counted per period and restart at zero.
                _FauteAway = 0;
                _FauteHome = 0;
                ChercherLEquipeQuiFaitLaRemiseEnJeu();
                RemettreNbTempsMorts();

                // Sides are swapped only when the third period starts, and later periods keep
                // those sides.
                if (QuartTemps == 3)
                {
                    InverserLeCoteDAttaque();
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        // Cette methode remet a jour le nombre de temps morts.
        private void RemettreNbTempsMorts()
        {
            try
            {
                // Entering period 2, a team with no timeouts left gets 1, and any other count,
                // even a negative one, becomes 2. For example, 0 left gives 1 and 1 left gives 2.
                // Period 1 makes no change and keeps the initial 2.
                if (GetQuartTempsActuel() == 2 )
                {
                    if (_tempsmortHome == 0)
                    {
                        _tempsmortHome = 1;
                    }
                    else
                    {
                        _tempsmortHome = 2;
                    }
                    if (_tempsmortAway == 0)
                    {
                        _tempsmortAway = 1;
                    }
                    else
                    {
                        _tempsmortAway = 2;
                    }
                }
                
                // The third period starts each team with a fresh 2, whatever was left.
                if (GetQuartTempsActuel() == 3 )
                {
                    //match normal
                    _tempsmortHome = 2;
                    _tempsmortAway = 2;
                }
                
                // Period 4 and every overtime period use the same refill rule as period 2.
                if (GetQuartTempsActuel() == 4)
                {
                    if (_tempsmortHome == 0)
                    {
                        _tempsmortHome = 1;
                    }
                    else
                    {
                        _tempsmortHome = 2;
                    }
                    if (_tempsmortAway == 0)
                    {
                        _tempsmortAway = 1;
                    }
                    else
                    {
                        _tempsmortAway = 2;
                    }
                }
                
                if (GetQuartTempsActuel() > 4 )
                {
                    //Prolongation infinie on ajoute 1 temps-mort à chaque équipe.
                    if (_tempsmortHome == 0)
                    {
                        _tempsmortHome = 1;
                    }
                    else
                    {
                        _tempsmortHome = 2;
                    }
                    if (_tempsmortAway == 0)
                    {
                        _tempsmortAway = 1;
                    }
                    else
                    {
                        _tempsmortAway = 2;
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        private void ChercherLEquipeQuiFaitLaRemiseEnJeu()
        {
            // Example: if the stored team is 0, the new period opens with possession 0, and the
            // next period's throw-in goes to the team that GetEquipeAutre returns for 0.
            _possessionBalle = _balleRemiseEnJeu;
            _balleRemiseEnJeu = Match.GetEquipeAutre(_balleRemiseEnJeu); // Home -> Away, Away -> Home, Player -> Opp, Opp -> Player.
        }

        public void AjouterStatistiques( int rang_equipe,  Statistiques statistiques)
        {
            try
            {
                // Points are checked first, so an entry with both points and a foul only updates
                // the score, and an entry with neither changes nothing. Any rank that is not home
                // is credited to the away side.
                if (statistiques.Points > 0)
                {
                    if( rang_equipe == (int)Match.Rangs.RANG_EQUIPE_HOME)
                    {
                        AddPointsScoreHome(statistiques.Points);
                    }
                    else
                    {
                        AddPointsScoreAway(statistiques.Points);
                    }
                }
                else if ( statistiques.Faute > 0 )
                {
                    if ( rang_equipe == (int)Match.Rangs.RANG_EQUIPE_HOME )
                    {
                        AddFauteHome();
                    }
                    else
                    {
                        AddFauteAway();
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        // Renvoi si oui ou non, c'est vers la droite que l'equipe doit tirer au prochain lancer-franc.
        public bool IsDroite()
        {
            bool is_droite = false;

            try
            {
                // If possession is outside 0..1, the indexing throws, the exception is logged and
                // false is returned.
                is_droite = _droite[_possessionBalle];
            }
            catch( Exception e )
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return is_droite;
        }

        // Fait passer le temps.
        public void FairePasserLeTemps( int temps_passe)
        {
            try
            {
                // The three clocks move together and nothing stops them at zero, so the remaining
                // times can go negative.
                _quartTempsTime -= temps_passe;
                _tempsEcoule += temps_passe;
                _horloge24 -= temps_passe;        
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        public int GetTempsRestantQuartTemps()
        {
            return _quartTempsTime;
        }

        public int GetTempsRestant24Secondes()
        {
            return _horloge24;
        }

        public void ResetTempsRestant24Secondes()
        {
            _horloge24 = 1000 * 24;
        }

        public void AjouterEtatScore(EtatScore Es)
        {
            ListeEtatsScore.Add(Es);
        }

        public EtatScore GetEtatScoreFromTick(int tick)
        {
            // When the tick is past the end, this falls back to the last stored state. When
            // nothing has been stored, it returns a 0-0 state.
            EtatScore current_state = new EtatScore(0, 0);

            if (ListeEtatsScore.Count > tick)
            {
                current_state =  ListeEtatsScore[tick];
            }
            else if (ListeEtatsScore.Count > 0)
            {
                current_state = ListeEtatsScore[ListeEtatsScore.Count - 1];
            }

            return current_state;
        }

        public void AjouterEtatScoreActuel()
        {
            // Each call adds one snapshot, so a snapshot's index in the list is its tick, and
            // GetEnCoursEtats gives the next tick number.
            var Es = new EtatScore(GetPointsHome(), GetPointsAway());
            Es.TempsRestantDansLeQuartTemps = GetTempsRestantQuartTemps();
            Es.TempsRestantSurLes24Secondes = GetTempsRestant24Secondes();
            Es.TempsEcoule = _tempsEcoule;
            Es.QuartTempsActuel = QuartTemps;
            Es.FauteHome = FauteHome;
            Es.FauteAway = FauteAway;
            AjouterEtatScore(Es);
        }

        public int GetEnCoursEtats()
        {
            return ListeEtatsScore.Count;
        }

        public void AjouterUnCommentaire(Commentaire commentaire)
        {
            ListeDesCommentaires.Add(commentaire);
        }

        public Commentaire GetCommentaireFromTick(int tick_souhaite)
        {
            // Unlike score states, a tick past the end gives a new empty Commentaire instead of
            // the last stored one.
            Commentaire current_state = new Commentaire();

            if (ListeDesCommentaires.Count > tick_souhaite)
            {
                current_state = ListeDesCommentaires[tick_souhaite];
            }
            else
            {
                current_state = new Commentaire();
            }

            return current_state;
        }

        /// <summary>
        /// As with GetPoints, any rank other than home returns the away fouls.
        /// </summary>
        public int GetFautes(int rang_equipe)
        {
            if (rang_equipe == (int)Match.Rangs.RANG_EQUIPE_HOME)
            {
                return FauteHome;
            }
            return FauteAway;
        }

        /// <summary>
        /// Enlève 1 temps mort à l'équipe sous ce rang.
        /// </summary>
        /// <param name="rang_equipe">Rang de l'équipe.</param>
        public void EnleverUnTempsMort(int rang_equipe)
        {
            try
            {
                // Ranks that match neither home nor away are ignored. Nothing keeps the count at
                // or above zero, so it can go negative.
                if (rang_equipe == (int)Match.Rangs.RANG_EQUIPE_HOME)
                {
                    _tempsmortHome--;
                }
                else if (rang_equipe == (int)Match.Rangs.RANG_EQUIPE_AWAY)
                {
                    _tempsmortAway--;
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        public virtual void SupprimerLesXPremiers( int nbASupprimer )
        {
            try
            {
                // Removing the oldest states shifts every later tick index down by nbASupprimer.
                // If the count is larger than the list, RemoveRange throws, the error is logged
                // and the list is left as it was.
                ListeEtatsScore.RemoveRange(0, nbASupprimer);
            }
            catch ( Exception e )
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        // Renvoi le rang de l'equipe controlee par l'ordinateur.
        public int GetRangIA()
        {
            // The computer-controlled team is whichever team GetEquipeAutre pairs with the user's
            // rank.
            return Match.GetEquipeAutre(_userId);
        }

    }
}

/*
 * Simulates a basketball match tick by tick and takes every decision for the computer-controlled
 * team. SimulerUnTick drives everything. It first deals with ejected or injured players. It then
 * loops: it closes the pending ActionPrecedente (which yields an _actionFuture and re-runs the
 * computer's tactics), applies that future action, lets each player work toward its current
 * objective, moves the clocks, and stores the outcome in EtatDuMatch, which also decides whether
 * the loop continues. Plays (Systeme) are picked from Systemes by defence, remaining time and
 * shooter permissions, then expanded into per-player objective queues for attackers, defenders and
 * bench. Score, Equipes, BallonDuMatch and the shared Aleatoire are the state these methods read
 * and write in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Transverse;
using Helper = Transverse.Helper;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Defense;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using BPM2014_METIER.Systemes.ElementsSystemes.Defense.Zone;
using BPM2014_METIER.Systemes.ElementsSystemes.Defense.Individuelle;
using BPM2014_METIER.Matchs.ActionsPrecedentes;
using BPM2014_METIER.Matchs.Evenements;
using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Matchs.Reqs;
using CONSTANTES.Systemes;

namespace BPM2014_METIER.Matchs.Joue
{
    /// <summary>
    /// Serializable derived Match; the constructor stores each new instance in the static _This,
    /// and every field except the Random behind Aleatoire is serialized with the match.
    /// </summary>
    [Serializable()]
    public class MatchJoue : Match
    {
        /// <summary>
        /// A network match, played on the host: the team that is not the user's is the guest's,
        /// which its own player runs, so the computer makes none of its decisions.
        /// </summary>
        public bool reseau = false;


        /// <summary>
        /// Play to set up next; MettreEnPlaceLeSysteme only asks ChercherUnSystemeAAppliquer for
        /// one while this is null, so a play stored here in advance is reused.
        /// </summary>
        private Systeme _prochainSysteme;
        public Systeme ProchainSysteme
        {
            get { return _prochainSysteme; }
            // A non-null value is also remembered in _dernierSystemeMisEnPlace, so assigning null
            // clears the pending play without losing track of the last one put in place.
            set {
                _prochainSysteme = value;
                if (value != null)
                {
                    _dernierSystemeMisEnPlace = value;
                }
            }
        }
        /// <summary>
        /// Written only by the ProchainSysteme setter, and only with non-null values.
        /// </summary>
        private Systeme _dernierSystemeMisEnPlace;
       

        /// <summary>
        /// IdSysteme of a play the user asked for. ChercherSystemeEnFonctionDuTempsDeLaDefense
        /// honours it only when it is above 0 and the user's team has the ball, and then sets it to
        /// -1 whether or not the id was among the eligible plays, so a request is tried for one
        /// play choice only.
        /// </summary>
        public int ChoixFuturSysteme { get; set; }

        /// <summary>
        /// Values of EtatDuMatch. SimulerUnTick keeps iterating only while the state is
        /// CONSTANTE_AUCUN_EVT, so any other value stops the loop and tells the caller why play
        /// halted.
        /// </summary>
        public const int CONSTANTE_AUCUN_EVT = 0;
        public const int CONSTANTE_QUARTTEMPS_FINI = 1;
        public const int CONSTANTE_ARRET_DE_JEU = 2;
        public const int CONSTANTE_EXPULSES = 3;
        public const int CONSTANTE_BLESSES = 4;
        public const int CONSTANTE_MATCH_TERMINE = 5;
        public const int CONSTANTE_REMISE_EN_JEU = 6;
        public const int CONSTANTE_TEMPS_MORT_EN_COURS = 7;
        public const int CONSTANTE_CHANGEMENTS_EFFECTUES = 8;

        /// <summary>
        /// Two teams indexed by rang 0 and 1; see the Equipes property for the slot layout the
        /// loops rely on.
        /// </summary>
        private EquipeMatchJoue[] _equipes;
        private SalleMatch _salle;
        /// <summary>
        /// Event that stopped or ended play (quarter end, shot clock, time-out...). It must be
        /// closed by SimulerUnTickGererActionPrecedente before play resumes; closing it produces
        /// _actionFuture, which is applied once and then cleared.
        /// </summary>
        private ActionsPrecedentes.ActionTerminee _actionPrecedente;
        private ActionsFutures.ActionFuture _actionFuture;
        private ScoreMatch _score;

        /// <summary>
        /// Reset to false at the start of each SimulerUnTick; if something sets it during an
        /// iteration, that iteration skips applying the future action.
        /// </summary>
        public bool DesChangementsOntIlsEteEffectues { get; set; }
        public int EtatDuMatch { get; set; }

        /// <summary>
        /// A single static slot: building another MatchJoue replaces the reference held here.
        /// </summary>
        public static MatchJoue _This = null;
        
        /// <summary>
        /// Pool of plays searched linearly by every Chercher method; it is not set by the
        /// constructor, so it must be assigned before a play is requested.
        /// </summary>
        public List<Systeme> Systemes;
        public int[] IdSysteme;
        public Ballon BallonDuMatch { get; set; }
        public int EncoursTimer;
        /// <summary>
        /// Pending events, consumed from the front by GererLesEvenements according to each event's
        /// tick.
        /// </summary>
        public List<BPM2014_METIER.Matchs.Evenements.Event> ListeDesEvenements { get; set; }
        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated backing field, since the
        /// attribute cannot be applied to a property.
        /// </summary>
        [field: NonSerialized]
        public Random Aleatoire { get; set; }
        /// <summary>
        /// The Random stays home when the match travels (SerialisationInfoMatch): the match received
        /// gets a new one, so that the host can go on from the match the guest sends.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void ApresReception(System.Runtime.Serialization.StreamingContext contexte)
        {
            Aleatoire = new Random();
        }
        /// <summary>
        /// Sound cues tagged with a ball frame index; AjouterUnBruitage appends without ordering or
        /// removing duplicates.
        /// </summary>
        public List<Bruitage> ListeDesBruitages { get; set; }
        /// <summary>
        /// Adjusts player attribute notes before SetAutorisationsJoueurs compares them with 10.
        /// </summary>
        public Coefficients CoefficientsPourBorner { get; set; }
        #region Constructeur
        /// <summary>
        /// Creates the ball, random source, event and sound lists, a fresh ScoreMatch and the
        /// coefficient helper, with the state set to CONSTANTE_AUCUN_EVT. Equipes, Salle and
        /// Systemes are not set here and must be assigned before any simulation or play search.
        /// </summary>
        public MatchJoue(BPM2014_METIER.Calendrier.CalendrierMatch _cm)
            : base(_cm)
        {
            MatchJoue._This = this;

            BallonDuMatch = new Ballon();
            Aleatoire = new Random();
            ListeDesEvenements = new List<BPM2014_METIER.Matchs.Evenements.Event>();
            _score = new ScoreMatch();
            // The match starts with an unfinished FinQuartTemps pending, so the first
            // SimulerUnTickGererActionPrecedente closes it and runs its end-of-action logic before
            // any player works.
            ActionPrecedente = new FinQuartTemps(false, this);
            EtatDuMatch = CONSTANTE_AUCUN_EVT;

            ListeDesBruitages = new List<Bruitage>();

            CoefficientsPourBorner = new Coefficients(this);
            
        }
        #endregion

        #region Fonctions joueurs

        /// <summary>
        /// Counts plays with the given end type and starting formation. A type_defense of 1 or
        /// less, negatives included, accepts plays whose TypeDeDefense is 0 or 1; any larger value
        /// needs an exact match. Example: type_defense 0 counts plays of defence 0 and 1 together,
        /// while 3 counts only defence 3. If Systemes is null or an element throws, the exception
        /// is logged and the count reached so far is returned (0 when Systemes is null).
        /// </summary>
        public int CompterLeNbDeSystemesSelonLaFin(int type_fin, int Formation,
            int type_defense)
        {
            int nb = 0;
            try
            {
                for (int i = 0; i <= this.Systemes.Count - 1; i++)
                {
                    if (type_defense <= 1)
                    {
                        if (this.Systemes[i].TypeDeFinDuSysteme == type_fin && ((this.Systemes[i].TypeDeDefense == 1) || (this.Systemes[i].TypeDeDefense == 0)) && this.Systemes[i].FormationDepart == Formation)
                        {
                            nb += 1;
                        }
                    }
                    else if (this.Systemes[i].TypeDeFinDuSysteme == type_fin && this.Systemes[i].TypeDeDefense == type_defense && this.Systemes[i].FormationDepart == Formation)
                    {
                        nb += 1;
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Probleme pour compter fin", e);
            }

            return nb;
        }

        /// <summary>
        /// Returns every play whose end type, starting formation and shooter position
        /// (JoueurQuiTire) match, skipping plays with Protection equal to 2. Defences are grouped:
        /// either DEFENSE_INDIV constant selects plays with TypeDeDefense of 1 or less, the press
        /// and 1-3-1 zones select each other's plays, and any other defence needs an exact
        /// TypeDeDefense. Nothing matching, or an error, gives an empty list rather than null.
        /// </summary>
        public List<Systeme> ChercherTousLesSystemesSelonLeJoueurFormationFinEtDefense(int type_fin,
            int poste, int type_formation_depart, int _type_defense)
        {
            List<Systeme> ListeSystemes = new List<Systeme>();
            try
            {
                for (int i = 0; i < Systemes.Count; i++)
                {
                    if (Systemes[i].Protection != 2)
                    {
                        if (_type_defense == Defenses_CONSTANTES.DEFENSE_INDIV_DEMI_TERRAIN || _type_defense == Defenses_CONSTANTES.DEFENSE_INDIV_TOUT_TERRAIN)
                        {
                            if (Systemes[i].TypeDeFinDuSysteme == type_fin
                                && Systemes[i].FormationDepart == type_formation_depart && Systemes[i].TypeDeDefense <= 1
                                && Systemes[i].JoueurQuiTire == poste)
                            {
                                ListeSystemes.Add(Systemes[i]);
                            }
                        }
                        else if (_type_defense == Defenses_CONSTANTES.DEFENSE_ZONE_PRESS || _type_defense == Defenses_CONSTANTES.DEFENSE_ZONE_1_3_1)
                        {
                            if (Systemes[i].TypeDeFinDuSysteme == type_fin
                                && Systemes[i].FormationDepart == type_formation_depart && (Systemes[i].TypeDeDefense == Defenses_CONSTANTES.DEFENSE_ZONE_PRESS || Systemes[i].TypeDeDefense == Defenses_CONSTANTES.DEFENSE_ZONE_1_3_1)
                                && Systemes[i].JoueurQuiTire == poste)
                            {
                                ListeSystemes.Add(Systemes[i]);
                            }
                        }
                        else
                        {
                            if (Systemes[i].TypeDeFinDuSysteme == type_fin
                                && Systemes[i].FormationDepart == type_formation_depart && Systemes[i].TypeDeDefense == _type_defense
                                && Systemes[i].JoueurQuiTire == poste)
                            {
                                ListeSystemes.Add(Systemes[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e,this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return ListeSystemes;
        }

        /// <summary>
        /// Chooses the play for the team with the ball. A first pass keeps plays that fit temps_max
        /// and whose defence is in the same group as _type_defense (both DEFENSE_INDIV constants
        /// accept each other, as do press and 1-3-1; others need equality). From that list the
        /// user's requested play wins; otherwise a weighted walk chooses. When nothing fits, a
        /// second pass widens the time limit. Returns null when no play is found or on error.
        /// </summary>
        private Systeme ChercherSystemeEnFonctionDuTempsDeLaDefense(int temps_max,
            int _type_defense)
        {
            List<Systeme> _systemesDispo = new List<Systeme>();
            Systeme csASelectionner = null;

            try
            {
                for (int i = 0; i < Systemes.Count; i++)
                {
					// Only plays with an end type (TYPE_FIN_3PTS or above; -1 is a play with no
					// shot) qualify in this first pass, and only those short enough to finish
					// before the clock runs out.
					if (Systemes[i].TypeDeFinDuSysteme >= Systemes_CONSTANTES.TYPE_FIN_3PTS
					&& ((Systemes[i].GetDureeSystemeBase() <= temps_max)))
                    {
                        if (_type_defense == Defenses_CONSTANTES.DEFENSE_INDIV_DEMI_TERRAIN
                            || _type_defense == Defenses_CONSTANTES.DEFENSE_INDIV_TOUT_TERRAIN)
                        {
                            if (Systemes[i].TypeDeDefense == Defenses_CONSTANTES.DEFENSE_INDIV_DEMI_TERRAIN
                                ||
                                Systemes[i].TypeDeDefense == Defenses_CONSTANTES.DEFENSE_INDIV_TOUT_TERRAIN)
                            {
                                _systemesDispo.Add(Systemes[i]);
                            }
                        }
                        else if (_type_defense == Defenses_CONSTANTES.DEFENSE_ZONE_PRESS
                            || _type_defense == Defenses_CONSTANTES.DEFENSE_ZONE_1_3_1)
                        {
                            if (Systemes[i].TypeDeDefense == Defenses_CONSTANTES.DEFENSE_ZONE_1_3_1
                                ||
                                Systemes[i].TypeDeDefense == Defenses_CONSTANTES.DEFENSE_ZONE_PRESS)
                            {
                                _systemesDispo.Add(Systemes[i]);
                            }
                        }
                        else
                        {
                            if (_type_defense == Systemes[i].TypeDeDefense)
                            {
                                _systemesDispo.Add(Systemes[i]);
                            }
                        }
                    }
                }

                if (_systemesDispo.Count > 0)
                {
                    // The request is looked up only among plays that passed the time and defence
                    // filter, so a requested play that does not fit the clock or the defence is
                    // silently dropped.
                    if (this.Score.EquipeQuiPossedeLaBalle == Score.UserId && this.ChoixFuturSysteme > 0)
                    {
                        for (int i = 0; i < _systemesDispo.Count && csASelectionner == null; i++)
                        {
                            if (_systemesDispo[i].IdSysteme == ChoixFuturSysteme)
                            {
                                csASelectionner = _systemesDispo[i];
                            }
                        }
                        // Cleared after a single attempt, so a failed request falls back to the
                        // random choice below and is not retried on the next possession.
                        ChoixFuturSysteme = -1;
                    }

                    if (csASelectionner == null)
                    {

                        // Preferred shooter position 1 to 5, weighted by rating; 0 means no
                        // preference, which is also what ChercherLeJoueurQuiVaTirer returns after
                        // an error.
                        int si_aleatoire_possession_pas_joueur_au_hasard = ChercherLeJoueurQuiVaTirer();
                        // Random starting index; the walk below moves forward from here and wraps
                        // to 0, so the eligible plays are visited in a circular order.
                        int i = Aleatoire.Next(0, _systemesDispo.Count);
                        // 0, 1 or 2 for the team with the ball; DureePossessionIA sets it for the
                        // computer's team. Bands: 0 takes plays under 85, 1 those above 80 and
                        // under 140, 2 those above 139. Example: a play lasting 100 fits only band
                        // 1, while one lasting 82 fits bands 0 and 1.
                        int dureePossessionQuiDoitCalculerLuniqueSystemeQuillFaudra = Equipes[Score.EquipeQuiPossedeLaBalle].DureePossession;

                        // At most 110 attempts. An attempt needs the play to fit the duration band
                        // or win a 1-in-4 draw, and (while a preference is set) to have the
                        // preferred shooter; the shooter must then be allowed that shot or win a
                        // 1-in-3 draw. After 110 refusals csASelectionner stays null and the
                        // method returns null.
                        for (int j = 0; csASelectionner == null && j < 110; j++)
                        {
                            // From the 61st attempt on the shooter preference is dropped, so any
                            // shooter can be accepted for the last 50 attempts.
                            if (j == 60)
                            {
                                si_aleatoire_possession_pas_joueur_au_hasard = 0;
                            }

                            //La durée correspond à la durée choisie sur la tablette
                            if (((dureePossessionQuiDoitCalculerLuniqueSystemeQuillFaudra == 0
                                && _systemesDispo[i].GetDureeSystemeBase() < 85)
                                || (dureePossessionQuiDoitCalculerLuniqueSystemeQuillFaudra == 1
                                && _systemesDispo[i].GetDureeSystemeBase() > 80
                                && _systemesDispo[i].GetDureeSystemeBase() < 140)
                                || (dureePossessionQuiDoitCalculerLuniqueSystemeQuillFaudra == 2
                                && _systemesDispo[i].GetDureeSystemeBase() > 139)
                                || Aleatoire.Next(0, 4) == 1)
                                && (si_aleatoire_possession_pas_joueur_au_hasard == 0
                                || _systemesDispo[i].JoueurQuiTire == si_aleatoire_possession_pas_joueur_au_hasard))
                            {
                                //Ce système va se dérouler
                                if (JoueurAutoriseATirer(_systemesDispo[i], Score.EquipeQuiPossedeLaBalle) || Aleatoire.Next(0, 3) == 1)
                                {
                                    // Permission comes from the flags SetAutorisationsJoueurs
                                    // computes; without it the play still runs on a 1-in-3 draw.
                                    csASelectionner = _systemesDispo[i];
                                }
                            }

                            // Example: 4 eligible plays and a start index of 3: attempts look at
                            // 3, 0, 1, 2, 3, 0... until one is accepted or the 110 attempts are
                            // used up.
                            if (csASelectionner == null)
                            {
                                i++;

                                if (i >= _systemesDispo.Count)
                                {
                                    i = 0;


                                }

                            }
                        }
                    }
                }
                else
                {
                    // No play fitted the first filter: the time limit grows by 1 per round, up to
                    // 250 rounds, until some play of the matching defence group fits. This pass
                    // has no end-type filter. Example: temps_max 40 with the shortest matching
                    // play lasting 43: rounds 1 to 3 raise the limit to 43 and every play of that
                    // defence group lasting 43 or less is added at once.
                    for (int j = 0; _systemesDispo.Count == 0 && j < 250; j++)
                    {
                        temps_max += 1;

                        for (int i = 0; i < Systemes.Count; i++)
                        {
                            if (Systemes[i].GetDureeSystemeBase() <= temps_max)
                            {
                                if (_type_defense == Defenses_CONSTANTES.DEFENSE_INDIV_DEMI_TERRAIN
                                    || _type_defense == Defenses_CONSTANTES.DEFENSE_INDIV_TOUT_TERRAIN)
                                {
                                    if (Systemes[i].TypeDeDefense == Defenses_CONSTANTES.DEFENSE_INDIV_DEMI_TERRAIN
                                        ||
                                        Systemes[i].TypeDeDefense == Defenses_CONSTANTES.DEFENSE_INDIV_TOUT_TERRAIN)
                                    {
                                        _systemesDispo.Add(Systemes[i]);
                                    }
                                }
                                else if (_type_defense == Defenses_CONSTANTES.DEFENSE_ZONE_PRESS
                                    || _type_defense == Defenses_CONSTANTES.DEFENSE_ZONE_1_3_1)
                                {
                                    if (Systemes[i].TypeDeDefense == Defenses_CONSTANTES.DEFENSE_ZONE_1_3_1
                                        ||
                                        Systemes[i].TypeDeDefense == Defenses_CONSTANTES.DEFENSE_ZONE_PRESS)
                                    {
                                        _systemesDispo.Add(Systemes[i]);
                                    }
                                }
                                else
                                {
                                    if (_type_defense == Systemes[i].TypeDeDefense)
                                    {
                                        _systemesDispo.Add(Systemes[i]);
                                    }
                                }
                            }
                        }
                    }

                    if (_systemesDispo.Count > 0)
                    {
                        // Uniform choice; the user's request, duration band and shooter
                        // permissions play no part on this path.
                        csASelectionner = _systemesDispo[Aleatoire.Next(0, _systemesDispo.Count)];
                    }

                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return csASelectionner;
        }

        /// <summary>
        /// Draws a shooter position 1 to 5 for the team with the ball, as a lottery where each
        /// on-court player holds tickets in proportion to rating. Returns 0 if anything throws,
        /// which the caller reads as no preference.
        /// </summary>
        private int ChercherLeJoueurQuiVaTirer()
        {
            int joueur = 0;
            try
            {
                List<int> joueurAuHasard = new List<int>();

                for (int i = 0; i < 5; i++)
                {
                    // Weight is Aptitudes.Moyenne times 10 minus 60, floored at 10. Example:
                    // Moyenne 8.5 gives 85 - 60 = 25; Moyenne 6 gives 0, lifted to 10.
                    double moyenne = Equipes[GetRangEquipeQuiALaBalle()].Joueurs[i].ObjetJoueur.Aptitudes.Moyenne * 10 - 60;
                    if (moyenne < 10)
                    {
                        moyenne = 10;
                    }
                    // Next(-5, 15) adds -5 to 14, so the weakest player still keeps at least 5
                    // tickets and the list is never empty. A fractional weight such as 28.4 gives
                    // 29 tickets, since j runs while below it.
                    moyenne += Aleatoire.Next(-5, 15);
                    for (int j = 0; j < moyenne; j++)
                    {
                        joueurAuHasard.Add(i + 1);
                    }
                }

                // Tickets are added per slot in order, so ticket value i + 1 is the 1-based
                // position of slot i.
                joueur = joueurAuHasard[Aleatoire.Next(0, joueurAuHasard.Count)];

            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return joueur;
        }

        /// <summary>
        /// True when the play's shooter holds the permission matching the play's end type.
        /// JoueurQuiTire is 1-based, so position 1 is Joueurs[0]. Other end types give false, and a
        /// JoueurQuiTire of 0 indexes -1, which throws, is logged, and also gives false.
        /// </summary>
        private bool JoueurAutoriseATirer(Systeme systeme, int rang_equipe)
        {
            bool isautorise = false;
            try
            {
                // rang_equipe is expected to be the team running the play, as passed by
                // ChercherSystemeEnFonctionDuTempsDeLaDefense.
                JoueurMatchJoue jmj = Equipes[rang_equipe].Joueurs[systeme.JoueurQuiTire - 1];

                switch (systeme.TypeDeFinDuSysteme)
                {
                    case Systemes_CONSTANTES.TYPE_FIN_3PTS: { if (jmj.TroisPtsAutorisation) { isautorise = true; } break; }
                    case Systemes_CONSTANTES.TYPE_FIN_2PTS: { if (jmj.DeuxptsAutorisation) { isautorise = true; } break; }
                    case Systemes_CONSTANTES.TYPE_FIN_PENETRATION: { if (jmj.PenetrationAutorisation) { isautorise = true; } break; }
                    case Systemes_CONSTANTES.TYPE_FIN_TIR_INTERIEUR: { if (jmj.TirInterieurAutorisation) { isautorise = true; } break; }
                    default: break;
                }
                
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e,this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return isautorise;
        }
        #endregion

        #region Equipes

        /// <summary>
        /// Team 0 and team 1; Score.EquipeQuiPossedeLaBalle holds the rang of the team with the
        /// ball. Every loop here treats Joueurs slots 0 to 4 as the players on court and slots 5 up
        /// to NbJoueur as the bench.
        /// </summary>
        public EquipeMatchJoue[] Equipes
        {
            get { return _equipes; }
            set { _equipes = value; }
        }

        public SalleMatch Salle
        {
            get { return _salle; }
            set { _salle = value; }
        }

        public ActionsPrecedentes.ActionTerminee ActionPrecedente
        {
            get { return _actionPrecedente; }
            set { _actionPrecedente = value; }
        }

        public ScoreMatch Score
        {
            get { return _score; }
            set { _score = value; }
        }


        #endregion

        #region Methodes
        #region Systemes
        /// <summary>
        /// The time limit is the smaller of the shot clock (Horloge24) and the quarter clock, so
        /// the play must fit whichever runs out first. Example: 14 on the shot clock and 9 left in
        /// the quarter gives 9. The defence used for matching is that of the team without the ball.
        /// </summary>
        public Systeme ChercherUnSystemeAAppliquer()
        {
            Systeme cs = null;

            try
            {
                int temps_max = Score.Horloge24;

                if (Score.QuartTempsTime < temps_max)
                {
                    temps_max = Score.QuartTempsTime;
                }

                cs = ChercherSystemeEnFonctionDuTempsDeLaDefense(temps_max,
                    Equipes[GetRangEquipeQuiDefend()].TypeDefense);
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e,this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return cs;
        }
        #endregion

        #region booleens
        public bool IsDroite()
        {
            return Score.IsDroite();
        }
        #endregion

        #region Get Rang equipe
        public int GetRangEquipeQuiALaBalle()
        {
            return Score.EquipeQuiPossedeLaBalle;
        }

        /// <summary>
        /// The defending team is the other rang from the one in possession, as computed by
        /// Match.GetEquipeAutre.
        /// </summary>
        public int GetRangEquipeQuiDefend()
        {
            return Match.GetEquipeAutre(Score.EquipeQuiPossedeLaBalle);
        }
        #endregion

        #region Verifier Expulses et blesses
        /// <summary>
        /// Returns false as soon as one of the ten players on court has Stats.Faute at or above
        /// Score.FauteMax; bench slots are not checked. If an exception interrupts the scan, the
        /// value reached so far is returned, which is true unless a player was already found.
        /// </summary>
        private bool VerifierExpulses()
        {
            bool verif_expulses = true;

            try
            {
                for (int i = 0; i < 2 && verif_expulses != false; i++)
                {
                    for (int j = 0; j < 5 && verif_expulses != false; j++)
                    {
                        if (Equipes[i].Joueurs[j].Stats.Faute >= Score.FauteMax)
                        {
                            verif_expulses = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return verif_expulses;
        }

        /// <summary>
        /// Same scan as VerifierExpulses, on Blesse: only a value of 2 or more stops play here,
        /// while ChangementExpulseBlesseIA replaces any starter whose Blesse is above 0.
        /// </summary>
        private bool VerifierBlesses()
        {
            bool verif_blesses = true;

            try
            {
                for (int i = 0; i < 2 && verif_blesses != false; i++)
                {
                    for (int j = 0; j < 5 && verif_blesses != false; j++)
                    {
                        // Example: Blesse 1 passes this check and play continues; Blesse 2 makes
                        // the method return false.
                        if (Equipes[i].Joueurs[j].Blesse >= 2)
                        {
                            verif_blesses = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return verif_blesses;
        }
        #endregion

        #region Stats
        /// <summary>
        /// Adds _stats to the roster player whose IdJoueur equals id_joueur, scanning the whole
        /// roster up to NbJoueur, bench included. With stats_equipes true the same stats go to the
        /// team totals and the team evaluation is recomputed afterwards, so it reflects them.
        /// </summary>
        public void AjouterStatistiques(Statistiques _stats, int rang_equipe, int id_joueur, bool stats_equipes)
        {
            try
            {
                bool isDejaTrouve = false;

                for (int i = 0; i < Equipes[rang_equipe].NbJoueur && !isDejaTrouve; i++)
                {
                    if (Equipes[rang_equipe].Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur == id_joueur)
                    {
                        Equipes[rang_equipe].Joueurs[i].AddStat(_stats);
                    }
                }

                if (stats_equipes)
                {
                    // Totals are added before CalculerEvaluation so the evaluation includes this
                    // action.
                    Equipes[rang_equipe].AddStat(_stats);
                    Equipes[rang_equipe].CalculerEvaluation(false);
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }
        #endregion

        #region VerifierMaillot
        /// <summary>
        /// Resolves a jersey colour clash by trying swaps in turn: team 1's jersey and text
        /// colours, then team 0's, then team 1's again (restoring its colours), and if all still
        /// clash, blue and red jerseys with white text. Example: both in white jerseys, team 0 with
        /// black text and team 1 with white text: swapping team 1 changes nothing, swapping team 0
        /// gives it a black jersey, and the checks stop.
        /// </summary>
        public void VerifierMaillot()
        {
            if (this.Equipes[0].CouleurMaillot == this.Equipes[1].CouleurMaillot)
            {
                System.Windows.Media.Color maillot = this.Equipes[1].CouleurMaillot;
                this.Equipes[1].CouleurMaillot = this.Equipes[1].CouleurText;
                this.Equipes[1].CouleurText = maillot;
                if (this.Equipes[0].CouleurMaillot == this.Equipes[1].CouleurMaillot)
                {
                    System.Windows.Media.Color maillot1 = this.Equipes[0].CouleurMaillot;
                    this.Equipes[0].CouleurMaillot = this.Equipes[0].CouleurText;
                    this.Equipes[0].CouleurText = maillot1;
                    if (this.Equipes[0].CouleurMaillot == this.Equipes[1].CouleurMaillot)
                    {
                        System.Windows.Media.Color maillot2 = this.Equipes[1].CouleurMaillot;
                        this.Equipes[1].CouleurMaillot = this.Equipes[1].CouleurText;
                        this.Equipes[1].CouleurText = maillot2;
                        if (this.Equipes[0].CouleurMaillot == this.Equipes[1].CouleurMaillot)
                        {
                            this.Equipes[0].CouleurMaillot = System.Windows.Media.Colors.Blue;
                            this.Equipes[1].CouleurMaillot = System.Windows.Media.Colors.Red;
                            this.Equipes[0].CouleurText = System.Windows.Media.Colors.White;
                            this.Equipes[1].CouleurText = System.Windows.Media.Colors.White;
                        }
                    }
                }
            }
        }
        #endregion

        #region Changements
        /// <summary>
        /// Called from SimulerUnTick when play is stopped or a time-out is starting; a new
        /// FaireLesChangements is built on each call, so nothing is kept between stops.
        /// </summary>
        public void GererChangements()
        {
            try
            {
                FaireLesChangements fdc = new FaireLesChangements(this);
                fdc.SOccuperDesChangements();
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }
        #endregion

        #region TempsMort
        /// <summary>
        /// A time-out is due when one is requested (TempsMortDemande 0 or more, holding a team
        /// rang) and either play is stopped (CONSTANTE_ARRET_DE_JEU) or it is a throw-in for the
        /// requesting team. Example: TempsMortDemande 1 with team 0 in possession at a throw-in
        /// gives false; the same request during ARRET_DE_JEU gives true. The request is not cleared
        /// here.
        /// </summary>
        public bool TempsMortAFaire()
        {
            return Score.TempsMortDemande >= 0 && ((Score.TempsMortDemande == Score.EquipeQuiPossedeLaBalle && this.EtatDuMatch == CONSTANTE_REMISE_EN_JEU) || this.EtatDuMatch == CONSTANTE_ARRET_DE_JEU);
        }
        #endregion
        #region SimulerUnTick
        /// <summary>
        /// Advances the match until something stops play. The loop ends when EtatDuMatch leaves
        /// CONSTANTE_AUCUN_EVT, when an ActionPrecedente is pending after the first iteration, or
        /// after nb_ticks_a_simuler + 1 iterations (one iteration for 0). The caller reads the
        /// reason from EtatDuMatch.
        /// </summary>
        public void SimulerUnTick(int nb_ticks_a_simuler)
        {
            // Progress label added to the logged exception message, so a failure shows which step
            // last completed.
            string orientation = "Début Fonction";
            int etat_match = CONSTANTE_AUCUN_EVT;

            try
            {
                // Reset before anything else so a value from the previous call does not block
                // applying the future action.
                DesChangementsOntIlsEteEffectues = false;

                bool verif_actif = true;

                // Ejections are handled before injuries and only one of the two per call. The
                // computer's substitutions are made, then the same check runs again; if it still
                // fails, verif_actif is false, no tick runs, and EtatDuMatch stays
                // CONSTANTE_EXPULSES or CONSTANTE_BLESSES for the caller.
                if (!VerifierExpulses())
                {
                    etat_match = CONSTANTE_EXPULSES;
                    this.EtatDuMatch = etat_match;

                    //Faire les remps de l'ia
                    FaireLesChangementsDeLIA();

                    verif_actif = VerifierExpulses();
                }
                else if (!VerifierBlesses())
                {
                    etat_match = CONSTANTE_BLESSES;
                    this.EtatDuMatch = etat_match;

                    //Faire les remps de l'ia
                    FaireLesChangementsDeLIA();

                    verif_actif = VerifierBlesses();
                }

                if (verif_actif)
                {
                    // Cleared before the loop so a stop state left from an earlier call does not
                    // end the loop at once.
                    etat_match = CONSTANTE_AUCUN_EVT;
                    this.EtatDuMatch = etat_match;

                    #region boucle while
                    // Any pending action ends the loop after the first iteration, so an action
                    // created during an iteration (time-out, shot clock, quarter end) is only
                    // closed by the next call. The update clause re-reads EtatDuMatch, which the
                    // body always sets last.
                    for (int i_ticks = 0; etat_match == CONSTANTE_AUCUN_EVT &&
                        (ActionPrecedente == null || i_ticks == 0)
                        && i_ticks <= nb_ticks_a_simuler; etat_match = EtatDuMatch)
                    {
                        i_ticks += 1;
                        #region Simuler tick Action en cours
                        // Closes the pending action if there is one and returns EtatDuMatch, which
                        // may now be CONSTANTE_EXPULSES or CONSTANTE_BLESSES.
                        int etat_match_actuel = SimulerUnTickGererActionPrecedente();
                        orientation = "Action Précédente terminée";
                        
                        // A due time-out takes priority: substitutions are handled and a TempsMort
                        // becomes the pending action, so the loop stops after this iteration and
                        // the time-out is closed on the next SimulerUnTick.
                        if (TempsMortAFaire())
                        {
                            GererChangements();
                            ActionPrecedente = new TempsMort(false, this);
                            etat_match_actuel = CONSTANTE_TEMPS_MORT_EN_COURS;
                        }
                        else if (etat_match_actuel == CONSTANTE_ARRET_DE_JEU)
                        {
                            GererChangements();
                        }

                        // After a quarter end or time-out the future action is skipped. In any
                        // other state it is applied unless substitutions were made this iteration,
                        // and the state is re-read because applying it can change EtatDuMatch.
                        switch (etat_match_actuel)
                        {
                            case CONSTANTE_QUARTTEMPS_FINI:
                                {
                                    break;
                                }
                            case CONSTANTE_TEMPS_MORT_EN_COURS:
                                {
                                    break;
                                }
                            default:
                                {
                                    if (!DesChangementsOntIlsEteEffectues)
                                    {
                                        SimulerUnTickGererActionFuture();
                                        orientation = "Action Future terminée";
                                        etat_match_actuel = EtatDuMatch;
                                    }
                                    break;
                                }
                        }
                        #endregion

                        // The on-court work runs only when nothing stopped play. Comments read
                        // objectives before players act, passes are synchronised before players
                        // work so passer and receiver move together, and time passes last so the
                        // clocks reflect a completed tick.
                        if (etat_match_actuel == CONSTANTE_AUCUN_EVT)
                        {
                            #region Simuler les ia Action en cours
                            SimulerUnTickGererLesCommentaires();
                            orientation = "Les commentaires ont été gérés";

                            SimulerUnTickSynchroniserLesPasses();
                            orientation = "Passes synchronisées";

                            SimulerUnTickFaireTravaillerTousLesJoueurs();
                            orientation = "Tous les joueurs ont travaillé";

                            #endregion

                            // Returns CONSTANTE_AUCUN_EVT; a clock stop is signalled by the
                            // pending ActionPrecedente it sets, which ends the loop through the
                            // ActionPrecedente check.
                            int etat_tick = SimulerUnTickGererLeTemps();
                            orientation = "Le temps s'est écoulé";

                            #region Retour
                            etat_tick = SimulerUnTickRetour(etat_tick);

                            EtatDuMatch = etat_tick;
                            #endregion
                        }
                        else
                        {
                            // A stop state is stored and ends the loop at the next condition
                            // check.
                            EtatDuMatch = etat_match_actuel;
                        }
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + orientation + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Applies the future action produced when the last action was closed, then clears it so it
        /// runs once. If MettreEnPlaceLAction throws, the field is not cleared and the same action
        /// is tried again on the next call.
        /// </summary>
        private void SimulerUnTickGererActionFuture()
        {
            try
            {
                if (_actionFuture != null)
                {
                    _actionFuture.MettreEnPlaceLAction();
                    _actionFuture = null;
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Adds one commentary line for each player of the team with the ball whose current
        /// objective needs the ball, is at NombreIterations 0 and allows a comment. Each line
        /// carries the ball's current frame, the team rang and TempsEcoule as display time.
        /// </summary>
        private void SimulerUnTickGererLesCommentaires()
        {
            try
            {
                int i_equipe = GetRangEquipeQuiALaBalle();
                // Stops at the first null slot, so players after an empty slot are not considered.
                for (int i = 0; i < 5 && Equipes[i_equipe].Joueurs[i] != null; i++)
                {
                    ObjectifARealiser objectif = Equipes[i_equipe].Joueurs[i].GetObjectifARealiserEnCours();

                    if (objectif != null
                        && objectif.ElementDESystemeAAccomplir.DoitPossederLaBalle && 
                        objectif.ElementDESystemeAAccomplir.NombreIterations == 0 &&
                        objectif.ElementDESystemeAAccomplir.UnCommentaireEstIlPossible)
                    {
                        _score.AjouterUnCommentaire(
                       new Commentaire
                       {
                           EnCoursBalleDebut = this.BallonDuMatch.GetEnCours(),
                           EquipeConcerneeParLeCommentaire = i_equipe,
                           TexteDuCommentaire = objectif.ElementDESystemeAAccomplir.GetCommentaire(new ReqCommentaire
                               {
                                   JoueurConcerne = Equipes[i_equipe].Joueurs[i],
                                   Parent = this,
                                   RangEquipeDuJoueurConcerne = i_equipe
                               }),
                           HeureDAffichageDuCommentaire = this._score.TempsEcoule
                       });
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// While the clock runs, moves it by 60 per iteration, or by less when a clock would reach
        /// zero. Quarter end wins when both the quarter and the shot clock are under 60; the shot
        /// clock alone gives Fin24Secondes; the quarter alone gives FinQuartTemps. Example: quarter
        /// 20, shot clock 50 gives 20 and the quarter ends; quarter 500, shot clock 30 gives 30 and
        /// the shot clock expires.
        /// </summary>
        private int SimulerUnTickGererLeTemps()
        {
            int retour = CONSTANTE_AUCUN_EVT;
            try
            {
                if (_score.IsTempsDefileActuellement)
                {
                    int _temps_stock_stats_quart = _score.GetTempsRestantQuartTemps();
                    int _temps_stock_stats_24 = _score.GetTempsRestant24Secondes();

                    // Default step when neither clock is near zero; the same value is added to the
                    // score clock and to players' time.
                    int time_pass = 60;

                    ActionsPrecedentes.ActionTerminee at = null;

                    if (_temps_stock_stats_quart < 60 && _temps_stock_stats_24 < 60)// arret de temps quart
                    {
                        time_pass = _temps_stock_stats_quart;

                        // Quarter-end sound is tagged one frame before the ball's current frame.
                        AjouterUnBruitage(BallonDuMatch.GetEnCours() - 1, Bruitage.TypeDeBruitage.FIN_QUARTTEMPS);
                        at = new FinQuartTemps(false, this);
                    }
                    else if (_temps_stock_stats_24 < 60)
                    {
                        time_pass = _temps_stock_stats_24;

                        at = new Fin24Secondes(false, this);


                    }
                    else if (60 > _temps_stock_stats_quart)
                    {
                        time_pass = _temps_stock_stats_quart;


                        
                            
                        AjouterUnBruitage(BallonDuMatch.GetEnCours() - 1, Bruitage.TypeDeBruitage.FIN_QUARTTEMPS);
                        at = new FinQuartTemps(false, this);
                        
                    }
                    else
                    {
                        retour = CONSTANTE_AUCUN_EVT;
                    }

                    // Score clock and players' time advance by the same amount, and only while
                    // time is running.
                    _score.FairePasserLeTemps(time_pass);

                    TempsJoueurs(time_pass);

                    // Set after the clock has moved, so the stop is seen by SimulerUnTick's loop
                    // check right after this iteration.
                    if (at != null)
                    {
                        ActionPrecedente = at;
                    }
                }

                // Runs even when the clock is stopped, so a score state is recorded each
                // iteration; VerifierEncours then brings every track to the same frame count.
                _score.AjouterEtatScoreActuel();
                VerifierEncours();
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return retour;
        }

        /// <summary>
        /// Slot 0 to 4 of the first player on the team with the ball whose current objective is a
        /// Passe or needs the ball; the lowest slot wins when several match. Returns -1 when none
        /// matches or on error.
        /// </summary>
        public int GetRangDuJoueurQuiALaBallePourInterception()
        {
            int joueur = -1;
            try
            {
                int rang_equipe = GetRangEquipeQuiALaBalle();

                for (int i = 0; i < 5 && joueur == -1; i++)
                {
                    ObjectifARealiser objectif = null;
                    if ((objectif = Equipes[rang_equipe].Joueurs[i].GetObjectifARealiserEnCours()) != null)
                    {
                        if (objectif.ElementDESystemeAAccomplir is Passe || objectif.ElementDESystemeAAccomplir.DoitPossederLaBalle)
                        {
                            joueur = i;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return joueur;
        }

        /// <summary>
        /// Compares each roster player's frame count (GetEnCours, bench included) and the
        /// score-state count with the ball's; any difference triggers EgaliserLesEncours.
        /// </summary>
        private void VerifierEncours()
        {
            int verification = 0;
            int[][] tab = new int[2][];
            tab[0] = new int[this.Equipes[0].NbJoueur];
            tab[1] = new int[this.Equipes[1].NbJoueur];
            int ballencours = BallonDuMatch.GetEnCours();
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < this.Equipes[i].NbJoueur; j++)
                {
                    if ((tab[i][j] = this.Equipes[i].Joueurs[j].GetEnCours()) != ballencours)
                    {
                        verification++;
                    }
                }
            }
            if (_score.GetEnCoursEtats() != ballencours)
            {
                verification++;
            }
            if (verification > 0)
            {
                EgaliserLesEncours();
            }
        }

        /// <summary>
        /// Pads tracks by repeating their last entry so lagging ones hold still instead of jumping.
        /// Team 0's slot 0 is the reference: the ball is first padded up to it, then players behind
        /// the ball gain one repeated position per round until the reference count reaches the
        /// ball's, then score states are added up to the ball's count.
        /// </summary>
        private void EgaliserLesEncours()
        {
            try
            {
                int pos = this.Equipes[0].Joueurs[0].GetEnCours();
                int ballencours = BallonDuMatch.GetEnCours();
                // Example: ball at 10 frames and slot 0 at 12: two copies of the ball's last
                // position and width are added.
                while (ballencours < pos)
                {
                    BallonDuMatch.AjouterPosition(BallonDuMatch.GetLastPosition(), BallonDuMatch.GetLastLargeurBalle());
                    ballencours = BallonDuMatch.GetEnCours();
                }
                // Example: ball at 12 and slot 0 at 10: two rounds, each adding one copy of the
                // last position and facing point to every player still under 12.
                while (pos < ballencours)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        for (int j = 0; j < this.Equipes[i].NbJoueur; j++)
                        {
                            if ((this.Equipes[i].Joueurs[j].GetEnCours() < ballencours))
                            {
                                this.Equipes[i].Joueurs[j].AjouterPosition(this.Equipes[i].Joueurs[j].GetLastPosition(),
                                    this.Equipes[i].Joueurs[j].GetLastPointRegarde());
                            }
                        }
                    }
                    pos++;
                }
                // Score states are padded with the current score, so the added states all show the
                // same values.
                while (this._score.GetEnCoursEtats() < ballencours)
                {
                    this._score.AjouterEtatScoreActuel();
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Adds elapsed time to the ten players on court; bench slots are not updated.
        /// </summary>
        private void TempsJoueurs(int temps_passe)
        {
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        this.Equipes[i].Joueurs[j].AddMinutes(temps_passe);
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Probleme dans TempsJoueurs" , e);
            }
        }



        private int SimulerUnTickRetour(int retour)
        {
            try
            {
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return retour;
        }

        /// <summary>
        /// Closes the pending action once. The state is reset first so a stop from earlier does not
        /// carry over; FaireFinAction yields the future action; ejections are checked before
        /// injuries; the action is marked finished and dropped; the computer's tactics are then
        /// recomputed. With no unfinished action nothing happens and EtatDuMatch is returned
        /// unchanged.
        /// </summary>
        private int SimulerUnTickGererActionPrecedente()

        {
            try
            {
                if (ActionPrecedente != null && !ActionPrecedente.IsTerminee)
                {
                    EtatDuMatch = CONSTANTE_AUCUN_EVT;

                    // The future action is only stored here; SimulerUnTick applies it later
                    // through SimulerUnTickGererActionFuture, unless the state or substitutions
                    // block it.
                    _actionFuture = ActionPrecedente.FaireFinAction();

                    if (!VerifierExpulses())
                    {
                        EtatDuMatch = CONSTANTE_EXPULSES;

                    }
                    else if (!VerifierBlesses())
                    {
                        EtatDuMatch = CONSTANTE_BLESSES;
                    }


                    // Marked finished before the reference is dropped, so the same object, if held
                    // elsewhere, is not closed a second time here.
                    ActionPrecedente.IsTerminee = true;
                    ActionPrecedente = null;

                    //Tactiques de l'intelligence artificielle
                    FaireLesTactiquesDeLIA();
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return EtatDuMatch;
        }

        /// <summary>
        /// Gives each player with a current objective one step of work, attacking team first, then
        /// defenders, in slot order. FaitTonBoulot gets the opponents and the player's teammates
        /// without himself. A reply can mark the objective reached and set a new ActionPrecedente;
        /// reached objectives are removed. When a ball bring-up ends and no attacker on court is
        /// still bringing it up, the play is set up.
        /// </summary>
        private void SimulerUnTickFaireTravaillerTousLesJoueurs()
        {
            try
            {


                bool termine_montee_balle = false;

                #region Variables
                EquipeMatchJoue equ_a, equ_d;

                equ_a = GetEquipeQuiAttaque();
                equ_d = GetEquipeQuiDefend();

                // _equ[0] is the attacking team and _equ[1] the defending one, so i_autre_equipe
                // always names the opponent of the team being processed.
                EquipeMatchJoue[] _equ = { equ_a, equ_d };
                #endregion


                for (int i_equipe = 0; i_equipe < 2; i_equipe++)
                {
                    int i_autre_equipe = 0;
                    if (i_equipe == 0)
                    {
                        i_autre_equipe = 1;
                    }

                    // The loop goes up to Joueurs.Length, so bench players with objectives (the
                    // waits from AjouterLesObjectifsAuxRemplacants) also work each tick; it stops
                    // at the first null slot.
                    for (int i_joueur = 0; i_joueur < _equ[i_equipe].Joueurs.Length && _equ[i_equipe].Joueurs[i_joueur] != null; i_joueur++)
                    {
                        if (_equ[i_equipe].Joueurs[i_joueur].GetObjectifARealiserEnCours() != null)
                        {
                            Fondamental f = _equ[i_equipe].Joueurs[i_joueur].GetObjectifARealiserEnCours().ElementDESystemeAAccomplir;
                            ReqFaitTonBoulot req = new ReqFaitTonBoulot
                            {
                                Parent = this,
                                JoueurConcerne = _equ[i_equipe].Joueurs[i_joueur],
                                JoueursAdverses = GetJoueursSurLeTerrain(_equ[i_autre_equipe], null),
                                JoueursDeMonEquipe = GetJoueursSurLeTerrain(_equ[i_equipe], _equ[i_equipe].Joueurs[i_joueur]),
                                RangEquipeDuJoueurConcerne = _equ[i_equipe].RangEquipe,
                                AttaqueADroite = Score.Droite
                            };

                            // A reply that sets an ActionPrecedente does not stop this loop; the
                            // remaining players still work and the stop takes effect after this
                            // method returns.
                            SimulerUnTickGererLaFinDuBoulot(f.FaitTonBoulot(req));

                            // EstAtteint may just have been set by SimulerUnTickGererLaFinDuBoulot
                            // from the reply above.
                            if (_equ[i_equipe].Joueurs[i_joueur].GetObjectifARealiserEnCours().EstAtteint)
                            {
                                if (_equ[i_equipe].Joueurs[i_joueur].GetObjectifARealiserEnCours()
                                    .ElementDESystemeAAccomplir is FondamentalOffensif &&
                                    ((FondamentalOffensif)_equ[i_equipe].Joueurs[i_joueur].GetObjectifARealiserEnCours()
                                        .ElementDESystemeAAccomplir).IsMonteeDeBalle)
                                {
                                    // Only noted here; the play is set up after every player has
                                    // worked, so one finished bring-up does not cut the others
                                    // short.
                                    termine_montee_balle = true;
                                }
                                _equ[i_equipe].Joueurs[i_joueur].TerminerLObjectifEnCours();
                            }
                        }

                    }
                }

                if (termine_montee_balle)
                {
                    bool les_joueurs_sont_ils_prets_a_faire_le_systeme = true;

                    int rang_equ_attack = GetRangEquipeQuiALaBalle();

                    // Each attacker on court is expected to hold a FondamentalOffensif as current
                    // objective at this point; one still bringing the ball up delays the play
                    // until a later tick.
                    for (int i = 0; i < 5 && les_joueurs_sont_ils_prets_a_faire_le_systeme != false; i++)
                    {
                        if (((FondamentalOffensif)Equipes[rang_equ_attack].Joueurs[i].
                            GetObjectifARealiserEnCours().ElementDESystemeAAccomplir).IsMonteeDeBalle)
                        {
                            les_joueurs_sont_ils_prets_a_faire_le_systeme = false;
                        }
                    }
                    if (les_joueurs_sont_ils_prets_a_faire_le_systeme)
                    {
                        //Mettre En place les joueurs
                        MettreEnPlaceLeSysteme();
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Keeps passer and receiver in step on the team with the ball. When a pass has not started
        /// (NombreIterations 0), the receiver (DestinatairePasse, 1-based) drops objectives until a
        /// ReceptionPasse is current or the queue is empty; the reverse applies to a receiver
        /// waiting on ExpediteurPasse. Example: slot 0 passing with DestinatairePasse 3: slot 2
        /// discards its pending moves until its ReceptionPasse is current.
        /// </summary>
        private void SimulerUnTickSynchroniserLesPasses()
        {
            try
            {
                int i_equipe = GetRangEquipeQuiALaBalle();

                

                for (int j = 0; j < 5; j++)
                {
                    // Each of the five on court is expected to hold a current objective here.
                    if (Equipes[i_equipe].Joueurs[j].GetObjectifARealiserEnCours().
                                   ElementDESystemeAAccomplir is Passe)
                    {

                        Passe p = ((Passe)Equipes[i_equipe].Joueurs[j].GetObjectifARealiserEnCours()
                            .ElementDESystemeAAccomplir);

                        #region Destinataire Passe
                        //Si la passe est bien en train de se faire(Nombre de tours >0) on libère la personne
                        if (p.NombreIterations == 0)
                        {
                            // The loop also ends on an empty queue, so a receiver without any
                            // ReceptionPasse ends up with no objectives.
                            while (Equipes[i_equipe].Joueurs[p.DestinatairePasse - 1].RechercherCountObjectifs() > 0
                                && !(Equipes[i_equipe].Joueurs[p.DestinatairePasse - 1].
                                GetObjectifARealiserEnCours().ElementDESystemeAAccomplir is ReceptionPasse))
                            {
                                Equipes[i_equipe].Joueurs[p.DestinatairePasse - 1].TerminerLObjectifEnCours();
                            }
                        }
                        #endregion
                    }
                    else if (Equipes[i_equipe].Joueurs[j].GetObjectifARealiserEnCours().
                                   ElementDESystemeAAccomplir is ReceptionPasse)
                    {
                        #region Destinataire Passe
                        //Si la passe est bien en train de se faire(Nombre de tours >0) on libère la personne
                        if (((ReceptionPasse)Equipes[i_equipe].Joueurs[j].GetObjectifARealiserEnCours()
                            .ElementDESystemeAAccomplir).NombreIterations == 0)
                        {
                            // Same rule in the other direction: the passer found through
                            // ExpediteurPasse (1-based) drops objectives until its Passe is
                            // current or none are left.
                            while (Equipes[i_equipe].Joueurs[((ReceptionPasse)Equipes[i_equipe].Joueurs[j].
                                GetObjectifARealiserEnCours().ElementDESystemeAAccomplir).ExpediteurPasse - 1].
                                RechercherCountObjectifs() > 0
                                && !(Equipes[i_equipe].Joueurs[((ReceptionPasse)Equipes[i_equipe].Joueurs[j].
                                GetObjectifARealiserEnCours().ElementDESystemeAAccomplir).ExpediteurPasse - 1].
                                    GetObjectifARealiserEnCours().ElementDESystemeAAccomplir is Passe))
                            {
                                Equipes[i_equipe].Joueurs[((ReceptionPasse)Equipes[i_equipe].Joueurs[j].
                                    GetObjectifARealiserEnCours().ElementDESystemeAAccomplir).ExpediteurPasse - 1].
                                    TerminerLObjectifEnCours();
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Applies one player's reply: marks that player's current objective reached and adopts any
        /// ActionPrecedente from the reply, pointing its Parent at this match. When several replies
        /// in a tick set an action, the last one is kept.
        /// </summary>
        private void SimulerUnTickGererLaFinDuBoulot(RepFaitTonBoulot repFaitTonBoulot)
        {
            try
            {
                if (repFaitTonBoulot.IsAtteint)
                {
                    repFaitTonBoulot.JoueurTraite.GetObjectifARealiserEnCours().EstAtteint = true;
                }

                if (repFaitTonBoulot.ActionPrecedente != null)
                {
                    ActionPrecedente = repFaitTonBoulot.ActionPrecedente;
                    ActionPrecedente.Parent = this;
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }
        #endregion
        
        

        /// <summary>
        /// Slots 0 to 4 of equ, leaving out the player whose IdJoueur matches _joueurAExclure; with
        /// null, all five are returned. Matching is by IdJoueur, not by reference.
        /// </summary>
        public List<JoueurMatchJoue> GetJoueursSurLeTerrain(EquipeMatchJoue equ, JoueurMatchJoue _joueurAExclure)
        {
            List<JoueurMatchJoue> joueurs = new List<JoueurMatchJoue>();

            for (int i = 0; i < 5; i++)
            {
                if (_joueurAExclure == null || _joueurAExclure.ObjetJoueur.EtatCivil.IdJoueur != equ.Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur)
                {
                    joueurs.Add(equ.Joueurs[i]);
                }
            }

            return joueurs;
        }

        public List<JoueurMatchJoue> GetJoueursSurLeTerrain(int rang_equipe, JoueurMatchJoue _joueurAExclure)
        {
            return GetJoueursSurLeTerrain(Equipes[rang_equipe], _joueurAExclure);
        }

        /// <summary>
        /// These two helpers are written for EquipeQuiPossedeLaBalle 0 or 1; for those values they
        /// return opposite teams.
        /// </summary>
        private EquipeMatchJoue GetEquipeQuiAttaque()
        {
            if (_score.EquipeQuiPossedeLaBalle == 0)
            {
                return this.Equipes[0];
            }
            return this.Equipes[1];
        }
        private EquipeMatchJoue GetEquipeQuiDefend()
        {
            if (_score.EquipeQuiPossedeLaBalle == 1)
            {
                return this.Equipes[0];
            }
            else
            {
                return this.Equipes[1];
            }
        }

        #region Mettre en place des trucs
        /// <summary>
        /// Empties every roster player's objective queue, bench included; MettreEnPlaceLeSysteme
        /// calls it first because objectives are otherwise appended after the existing ones.
        /// </summary>
        public void RemettreAZeroLesObjectifsDesJoueurs()
        {
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < Equipes[i].NbJoueur; j++)
                    {
                        Equipes[i].Joueurs[j].EnleverTousLesObjectifs();
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Gives each bench player (slot 5 up) a non-strict wait at its last position with
        /// DureeAttenteEnMs 24000, so bench slots also hold a current objective.
        /// </summary>
        public void AjouterLesObjectifsAuxRemplacants()
        {
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 5; j < Equipes[i].NbJoueur; j++)
                    {
                        Position p = this.Equipes[i].Joueurs[j].GetLastPosition();
                        Equipes[i].Joueurs[j].AjouterObjectifARealiser(new ObjectifARealiser
                        {
                            EstAtteint = false,
                            PositionAAtteindre = p,
                            ElementDESystemeAAccomplir = new AttendreSansBallon
                            {
                                AttenteEffectueeEnMs = 0,
                                DureeAttenteEnMs = 24000,
                                IsAttenteStricte = false
                            }
                        });
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Order matters: queues are emptied, attackers get the play's objectives, defenders their
        /// defence, and bench players a wait. If no play is found, ProchainSysteme stays null and
        /// the attacker step ends in a logged exception, so defenders and bench receive no new
        /// objectives in that case.
        /// </summary>
        public void MettreEnPlaceLeSysteme()
        {
            try
            {
                

                // A play already stored, for example by MettreEnPlaceLaMonteeDeBalle, is kept
                // rather than searched again.
                if (ProchainSysteme == null)
                {
                    ProchainSysteme = ChercherUnSystemeAAppliquer();
                }


                RemettreAZeroLesObjectifsDesJoueurs();

                MettreEnPlaceLesAttaquants(ProchainSysteme);

                MettreEnPlaceLesDefenseurs(ProchainSysteme);

                AjouterLesObjectifsAuxRemplacants();
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }


        /// <summary>
        /// Queues the ball bring-up toward each position's first objective in the play, after
        /// whatever objectives are already queued. Slot 0 dribbles and then waits with the ball;
        /// the other four run without the ball and then wait; each wait is strict with
        /// DureeAttenteEnMs 10000. Defenders and bench are set up too, and the play is stored as
        /// ProchainSysteme so MettreEnPlaceLeSysteme uses it when the bring-up ends.
        /// </summary>
        public void MettreEnPlaceLaMonteeDeBalle(Systeme _systemeAMettreEnPlace)
        {
            try
            {
                int rang_equipe = GetRangEquipeQuiALaBalle();

                for (int i = 0; i < 5; i++)
                {
                    // GetFirstObjectif takes a 1-based position, hence i + 1.
                    Position je = new Position(_systemeAMettreEnPlace.GetFirstObjectif(i + 1).PositionAAtteindre);
                    // Play positions are mirrored with InverserCoordonnees when IsDroite is true.
                    if (IsDroite())
                    {
                        je = InverserCoordonnees(je, false);
                    }

                    int vitesse = 2;

                    // Slot 0 carries the ball: its move is DeplacementOffensifAvecBallon with
                    // speed 1 or 2 (Next(1, 3)), while the others move at 2 or 3 (Next(2, 4)).
                    if (i == 0)
                    {
                        vitesse = Aleatoire.Next(1, 3);
                        Equipes[rang_equipe].Joueurs[i].AjouterObjectifARealiser(new ObjectifARealiser
                        {
                            EstAtteint = false,
                            PositionAAtteindre = je,
                            ElementDESystemeAAccomplir = new DeplacementOffensifAvecBallon
                            {
                                VitesseDeDeplacement = vitesse,
                                PuisJeAllerDehors = false,
                                IsMonteeDeBalle = true,
                                PositionAAtteindre = je
                            }
                        });

                        Equipes[rang_equipe].Joueurs[i].AjouterObjectifARealiser(new ObjectifARealiser
                        {
                            EstAtteint = false,
                            PositionAAtteindre = je,
                            ElementDESystemeAAccomplir = new AttendreAvecBallon
                            {
                                IsMonteeDeBalle = false,
                                AttenteEffectueeEnMs = 0,
                                DureeAttenteEnMs = 10000,
                                IsAttenteStricte = true
                            }
                        });
                    }
                    else
                    {
                        vitesse = Aleatoire.Next(2, 4);
                        Equipes[rang_equipe].Joueurs[i].AjouterObjectifARealiser(new ObjectifARealiser
                        {
                            EstAtteint = false,
                            PositionAAtteindre = je,
                            ElementDESystemeAAccomplir = new DeplacementOffensifSansBallon()
                            {
                                IsMonteeDeBalle = true,
                                VitesseDeDeplacement = vitesse,
                                PuisJeAllerDehors = true,
                                PositionAAtteindre = je
                            }
                        });

                        Equipes[rang_equipe].Joueurs[i].AjouterObjectifARealiser(new ObjectifARealiser
                        {
                            EstAtteint = false,
                            PositionAAtteindre = je,
                            ElementDESystemeAAccomplir = new AttendreSansBallon()
                            {
                                IsMonteeDeBalle = false,
                                AttenteEffectueeEnMs = 0,
                                DureeAttenteEnMs = 10000,
                                IsAttenteStricte = true
                            }
                        });
                    }
                }

                // Defenders are set up here too, so both teams start the bring-up with objectives.
                MettreEnPlaceLesDefenseurs(_systemeAMettreEnPlace);

                AjouterLesObjectifsAuxRemplacants();

                // Stored last; the setter also records it in _dernierSystemeMisEnPlace.
                ProchainSysteme = _systemeAMettreEnPlace;
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Gives each defender on court one objective from its team's TypeDefense: the two man
        /// defences use DefenseurPoste as the player to guard, the four zones use it as the zone
        /// post. A TypeDefense outside these six cases leaves fd null, and the objective is added
        /// with a null element.
        /// </summary>
        private void MettreEnPlaceLesDefenseurs(Systeme _systemeAMettreEnPlace)
        {
            try
            {
                int rang_equip = GetRangEquipeQuiDefend();
                for (int i = 0; i < 5; i++)
                {
                    FondamentalDefensif fd = null;

                    // The defence in force when this runs is used; a later TypeDefense change by
                    // the tactics only applies from the next setup.
                    switch (this.Equipes[rang_equip].TypeDefense)
                    {
                        case Defenses_CONSTANTES.DEFENSE_INDIV_DEMI_TERRAIN:
                            {
                                fd = new IndivDemiTerrain
                                {
                                    JoueurSurLequelJeDefend = this.Equipes[rang_equip].Joueurs[i].DefenseurPoste,
                                };
                                break;
                            }
                        case Defenses_CONSTANTES.DEFENSE_INDIV_TOUT_TERRAIN:
                            {
                                fd = new IndivToutTerrain
                                {
                                    JoueurSurLequelJeDefend = this.Equipes[rang_equip].Joueurs[i].DefenseurPoste
                                };

                                break;
                            }
                        case Defenses_CONSTANTES.DEFENSE_ZONE_1_3_1:
                            {
                                fd = new Zone131
                                {
                                    PosteDeDefense = this.Equipes[rang_equip].Joueurs[i].DefenseurPoste
                                };

                                break;
                            }
                        case Defenses_CONSTANTES.DEFENSE_ZONE_3_2:
                            {
                                fd = new Zone32
                                {
                                    PosteDeDefense = this.Equipes[rang_equip].Joueurs[i].DefenseurPoste
                                };

                                break;
                            }
                        case Defenses_CONSTANTES.DEFENSE_ZONE_2_3:
                            {
                                fd = new Zone23
                                {
                                    PosteDeDefense = this.Equipes[rang_equip].Joueurs[i].DefenseurPoste
                                };

                                break;
                            }
                        case Defenses_CONSTANTES.DEFENSE_ZONE_PRESS:
                            {
                                fd = new ZonePress
                                {
                                    PosteDeDefense = this.Equipes[rang_equip].Joueurs[i].DefenseurPoste
                                };

                                break;
                            }
                    }

                    Equipes[rang_equip].Joueurs[i].AjouterObjectifARealiser(new ObjectifARealiser
                    {
                        ElementDESystemeAAccomplir = fd,
                        EstAtteint = false,
                        PositionAAtteindre = new Position(0, 0)
                    });
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// ObjectifsJoueurs is indexed by 1-based position, so row 0 is skipped and row i is queued
        /// for Joueurs[i - 1]. Each objective passes through InverserLesCoordonnees before being
        /// queued, in the play's order.
        /// </summary>
        private void MettreEnPlaceLesAttaquants(Systeme _systemeAMettreEnPlace)
        {
            try
            {
                int rang_equip = GetRangEquipeQuiALaBalle();

                for (int i = 1; i < _systemeAMettreEnPlace.ListeSequencesSysteme.ObjectifsJoueurs.Length; i++)
                {
                    for (int j = 0; j < _systemeAMettreEnPlace.ListeSequencesSysteme.ObjectifsJoueurs[i].Count; j++)
                    {
                        ObjectifARealiser objectif = (_systemeAMettreEnPlace.ListeSequencesSysteme.ObjectifsJoueurs[i][j]);
                        Equipes[rang_equip].Joueurs[i - 1].AjouterObjectifARealiser(InverserLesCoordonnees(objectif));
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Works on the object returned by ObjectifARealiser.GetCopyObjectif, not on
        /// _objectifDeBase. When IsDroite, mirrors the objective's target and, for offensive moves
        /// with or without the ball, the move's own target too; other element types keep their
        /// coordinates. On error the object is returned as far as it was changed.
        /// </summary>
        private ObjectifARealiser InverserLesCoordonnees(ObjectifARealiser _objectifDeBase)
        {
            ObjectifARealiser oar = ObjectifARealiser.GetCopyObjectif(_objectifDeBase);
            try
            {
                if (IsDroite())
                {
                    oar.PositionAAtteindre = InverserCoordonnees(new Position(oar.PositionAAtteindre), false);

                    if (oar.ElementDESystemeAAccomplir is DeplacementOffensifAvecBallon)
                    {
                        ((DeplacementOffensifAvecBallon)oar.ElementDESystemeAAccomplir).PositionAAtteindre
                            = InverserCoordonnees(new Position(((DeplacementOffensifAvecBallon)oar.ElementDESystemeAAccomplir).PositionAAtteindre),
                            false);
                    }
                    else if (oar.ElementDESystemeAAccomplir is DeplacementOffensifSansBallon)
                    {
                        ((DeplacementOffensifSansBallon)oar.ElementDESystemeAAccomplir).PositionAAtteindre
                            = InverserCoordonnees(new Position(((DeplacementOffensifSansBallon)oar.ElementDESystemeAAccomplir).PositionAAtteindre),
                            false);
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }


            return oar;
        }


        /// <summary>
        /// Places each bench player at the bench spot for its slot, mirrored on X for team 1. The
        /// second point, 100 further along Y, is passed to AjouterPosition as the point the player
        /// looks at.
        /// </summary>
        public void AjouterUnePositionAuxRemplacants()
        {
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 5; j < Equipes[i].NbJoueur; j++)
                    {
                        Position p = Positions_CONSTANTES.GetPositionRemplacantFromRang(j);
                        if (i == 1)
                        {
                            p = InverserCoordonneesX(p, false);
                        }
                        Position p1 = new Position(p.X, p.Y + 100);

                        Equipes[i].Joueurs[j].AjouterPosition(p, p1);

                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }
        #endregion


        
        /// <summary>
        /// Calls SupprimerLesObjectifsSuivants on the player in req and then on each teammate
        /// listed in req.JoueursDeMonEquipe; that list omits the player himself when built by
        /// SimulerUnTickFaireTravaillerTousLesJoueurs.
        /// </summary>
        public void SupprimerTousLesObjectifsSuivants(ReqFaitTonBoulot req)
        {
            try
            {
                req.JoueurConcerne.SupprimerLesObjectifsSuivants(req);

                for (int i = 0; i < req.JoueursDeMonEquipe.Count; i++)
                {
                    req.JoueursDeMonEquipe[i].SupprimerLesObjectifsSuivants(req);
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Applies and removes events from the front of the list while their
        /// TickSurLequelJeMApplique equals tick_actuel.
        /// </summary>
        public void GererLesEvenements(int tick_actuel)
        {
            try
            {
                // Only the front is tested, so the list must stay ordered by tick and each tick
                // must be passed in turn: a front event whose tick differs from tick_actuel ends
                // the loop and holds back everything behind it.
                while (ListeDesEvenements.Count > 0 && ListeDesEvenements[0].TickSurLequelJeMApplique
                    == tick_actuel)
                {
                    ListeDesEvenements[0].AppliquerLEvenement(this);
                    ListeDesEvenements.RemoveAt(0);
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Appends one sound cue tagged with the given ball frame; no check on duplicates or order.
        /// </summary>
        public void AjouterUnBruitage(int encours, Bruitage.TypeDeBruitage type)
        {
            try
            {
                ListeDesBruitages.Add(new Bruitage
                {
                    TypeDeBruitageAFaire = type,
                    EnCoursDuBruitage = encours
                });
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// For every roster player of the team Match.GetEquipeAutre gives for Score.UserId (the
        /// team FaireLesChangementsDeLIA also works on), each shot permission is true when the note
        /// adjusted by CoefficientsPourBorner is 10 or more. JoueurAutoriseATirer reads these flags
        /// when choosing a play.
        /// </summary>
        public void SetAutorisationsJoueurs()
        {
            try
            {
                int rang_user = Match.GetEquipeAutre(this.Score.UserId);

                for (int i = 0; i < Equipes[rang_user].NbJoueur; i++)
                {
                    Equipes[rang_user].Joueurs[i].TroisPtsAutorisation = CoefficientsPourBorner.RetournerLaNoteModifiee(rang_user,
                        Equipes[rang_user].Joueurs[i].ObjetJoueur.Attributs.TroisPtsMatch) >= 10;
                    Equipes[rang_user].Joueurs[i].DeuxptsAutorisation = CoefficientsPourBorner.RetournerLaNoteModifiee(rang_user,
                        Equipes[rang_user].Joueurs[i].ObjetJoueur.Attributs.DeuxPtsMatch) >= 10;
                    Equipes[rang_user].Joueurs[i].PenetrationAutorisation = CoefficientsPourBorner.RetournerLaNoteModifiee(rang_user,
                        Equipes[rang_user].Joueurs[i].ObjetJoueur.Attributs.PenetrationMatch) >= 10;
                    Equipes[rang_user].Joueurs[i].TirInterieurAutorisation = CoefficientsPourBorner.RetournerLaNoteModifiee(rang_user,
                        Equipes[rang_user].Joueurs[i].ObjetJoueur.Attributs.TirInterieurMatch) >= 10;
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Substitutions for the computer-controlled team, in order of priority: first ejected and
        /// injured players, then foul trouble, then poor recent play, then time on court, then
        /// tiredness. nb_remp carries the running count, so later rules make fewer changes once
        /// earlier ones have made some. None in a network match (reseau).
        /// </summary>
        public void FaireLesChangementsDeLIA()
        {
            if (reseau)
                return;
            try
            {
                int autre_rang = Match.GetEquipeAutre(this.Score.UserId);


                // Returns nothing, so replacements for ejected or injured players do not count
                // toward nb_remp and do not limit the later rules.
                ChangementExpulseBlesseIA(autre_rang);

                // Starts the running count that ChangerDernieresActions, ChangerTalent and
                // ChangerFatigue each receive and return.
                int nb_remp = ChangerTropFautes(autre_rang);

                nb_remp = ChangerDernieresActions(autre_rang, nb_remp);

                nb_remp = ChangerTalent(autre_rang, nb_remp);

                nb_remp = ChangerFatigue(autre_rang, nb_remp);
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// For each player on court without a pending change (Score.Changement 0 or less), checks
        /// foul trouble relative to FauteMax and may record a substitution. Returns how many
        /// substitutions it recorded.
        /// </summary>
        private int ChangerTropFautes(int au)
        {
            int nb_remp = 0;
            try
            {
                #region fautes
                // fautemx is FauteMax - 5, so with FauteMax 5 the thresholds below are 1, 2, 3 and
                // 4 fouls, and with FauteMax 6 they are 2, 3, 4 and 5. Each threshold applies only
                // while TempsEcoule is under a limit moved by a random offset.
                for (int i = 0; i < 5; i++)
                {
                    if (this.Score.Changement[au][i] <= 0)
                    {
                        //si faute sur 1
                        int fautemx = this.Score.FauteMax - 5;
                        int in_fauteact = this.Equipes[au].Joueurs[i].Stats.Faute;

                        // Example: one foul above base before about 120000 elapsed (offset -30000
                        // to +90000): Next(1, 6) gives 1 to 5, so 2 chances in 5; two fouls use
                        // 600000 ± 90000 with the same odds; both only take a same-position
                        // substitute.
                        if (in_fauteact == 1 + fautemx && (this.Score.TempsEcoule <= 120000 + this.Aleatoire.Next(1000 * -30, 1000 * 90)))
                        {
                            if (this.Aleatoire.Next(1, 6) <= 2)
                            {
                                int ipost = 0;
                                int in_remplacant = ChercherRemplacant(au, i, ipost);
                                if (in_remplacant > -1)
                                {
                                    ChangerDeuxJoueurs(au, i, in_remplacant);
                                    nb_remp += 1;
                                }
                            }

                        }
                        else if (in_fauteact == fautemx + 2 && (this.Score.TempsEcoule <= 600000 + this.Aleatoire.Next(1000 * -90, 1000 * 90)))
                        {
                            if (this.Aleatoire.Next(1, 6) <= 2)
                            {
                                int ipost = 0;
                                int in_remplacant = ChercherRemplacant(au, i, ipost);
                                if (in_remplacant > -1)
                                {
                                    ChangerDeuxJoueurs(au, i, in_remplacant);
                                    nb_remp += 1;
                                }
                            }
                        }
                        else if (in_fauteact == fautemx + 3 && (this.Score.TempsEcoule <= 1200000 + this.Aleatoire.Next(1000 * -90, 1000 * 90)))
                        {
                            // Three fouls above base, before 1200000 ± 90000: 4 chances in 5, and
                            // 3 in 7 (Next(1, 8)) that a related position is also accepted.
                            if (this.Aleatoire.Next(1, 6) <= 4)
                            {
                                int ipost = 0;
                                if (this.Aleatoire.Next(1, 8) <= 3)
                                {
                                    ipost = 1;
                                }

                                int in_remplacant = ChercherRemplacant(au, i, ipost);
                                if (in_remplacant > -1)
                                {
                                    ChangerDeuxJoueurs(au, i, in_remplacant);
                                    nb_remp += 1;
                                }
                            }
                        }
                        else if (in_fauteact == fautemx + 4 && (this.Score.TempsEcoule <= 1800000 + this.Aleatoire.Next(1000 * -90, 1000 * 90)) && this.Aleatoire.Next(1, 6) <= 4)
                        {
                            int ipost = 0;
                            // Four fouls above base, before 1800000 ± 90000, with 4 chances in 5
                            // tested in the condition itself: Next(1, 11) gives 5 in 10 that a
                            // related position is accepted.
                            if (this.Aleatoire.Next(1, 11) <= 5)
                            {
                                ipost = 1;
                            }
                            int in_remplacant = ChercherRemplacant(au, i, ipost);
                            if (in_remplacant > -1)
                            {
                                ChangerDeuxJoueurs(au, i, in_remplacant);
                                nb_remp += 1;
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return nb_remp;
        }
        
        /// <summary>
        /// Replaces players playing badly. Runs only when fewer than 2 substitutions were made so
        /// far, and keeps scanning while the total stays 2 or less. Returns the updated total.
        /// </summary>
        private int ChangerDernieresActions(int au ,int nb)
        {
            try
            {
                #region derniereaction
                if (nb < 2)
        {
            // A player qualifies when on court, without a pending change, and with more than 8
            // entries in DernieresAction.
            for (int i = 0; i < 5 && nb <= 2; i++)
            {
                if (this.Score.Changement[au][i] <= 0 && this.Equipes[au].Joueurs[i].DernieresAction.Count > 8)
                {
                    int g = 0;
                    int h = this.Equipes[au].Joueurs[i].DernieresAction.Count - 1;
                    int valeur = 0;
                    try
                    {//on isole les 8 dernieres actions ,valeur = note les evaluants

                        // Sums Valeur over the 8 most recent entries, walking back from the last
                        // index. Example: 12 entries gives indices 11 down to 4.
                        for (; g < 8 && h >= 0; g++, h--)
                        {
                            valeur += this.Equipes[au].Joueurs[i].DernieresAction[h].Valeur;
                        }
                    }
                    catch (Exception e)
                    {
                        Helper.Monitoring.Exception(e, "Isolation des dernières actions > " + System.Reflection.MethodInfo.GetCurrentMethod());
                    }

                    // A negative sum gives 1 chance in 4 (Next(0, 4) == 0) of a substitution at
                    // the same position.
                    if (valeur < 0 && this.Aleatoire.Next(0, 4) == 0)
                    {
                        int ipost = 0;
                        int in_remplacant = ChercherRemplacant(au, i, ipost);
                        // Only a sum below -5 widens the search to related positions when no
                        // same-position substitute exists. Example: a sum of -3 with no
                        // same-position substitute keeps the player on court; -7 tries the wider
                        // search.
                        if (in_remplacant == -1 && valeur < -5)
                        {
                            ipost = 1;
                            in_remplacant = ChercherRemplacant(au, i, ipost);
                        }
                        if (in_remplacant > -1)
                        {
                            ChangerDeuxJoueurs(au, i, in_remplacant);
                            nb += 1;
                        }
                    }
                }
            }
        }
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return nb;
        }

        /// <summary>
        /// Runs when fewer than 3 substitutions were made so far and keeps scanning while the total
        /// is 3 or less. A player on court with TempsEcoule minus TempsTerrain above 150000 may be
        /// replaced by a bench player with a higher ObjetJoueur.Moyenne. Returns the updated total.
        /// </summary>
        private int ChangerTalent(int au, int nb)
        {
            try
            {
                #region temps de la pratique
                if (nb < 3)
        {
            int i = 0;
            int fautemx = this.Score.FauteMax - 5;

            for (; i < 5 && nb <= 3; i++)
            {
                // Example: TempsTerrain 300000 and TempsEcoule 460000 gives 160000, above 150000,
                // so this slot is examined.
                if (this.Score.TempsEcoule - this.Equipes[au].Joueurs[i].TempsTerrain > 150000)
                {
                    int inremplace = -1;
                    double jmeilleur = this.Equipes[au].Joueurs[i].ObjetJoueur.Moyenne;

                    if (i == 0)
                    {
                        for (int j = 5; j < this.Equipes[au].NbJoueur; j++)
                        {
                            // A bench candidate needs Fatigue above 91, or above 85 once
                            // TempsEcoule exceeds 2040000 plus 480000 per foul above 5 in FauteMax
                            // (2040000 for FauteMax 5, 2520000 for 6), plus aptitude 80 or more
                            // for the slot's position, not ejected and under FauteMax. jmeilleur
                            // rises with each better candidate, so the highest Moyenne wins.
                            if (this.Equipes[au].Joueurs[j].Fatigue > 91 || (this.Equipes[au].Joueurs[j].Fatigue > 85 && this.Score.TempsEcoule > 2040000 + fautemx * 480000))
                            {
                                if (this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_meneur >= 80 && this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jmeilleur
                                    && !this.Equipes[au].Joueurs[j].IsExpulse && this.Equipes[au].Joueurs[j].Stats.Faute < this.Score.FauteMax)
                                {
                                    jmeilleur = this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne;
                                    inremplace = j;
                                }
                            }
                        }
                        if (inremplace > -1)
                        {
                            ChangerDeuxJoueurs(au, i, inremplace);
                            nb += 1;
                        }
                    }
                    if (i == 1)
                    {
                        for (int j = 5; j < this.Equipes[au].NbJoueur; j++)
                        {
                            if (this.Equipes[au].Joueurs[j].Fatigue > 91 || (this.Equipes[au].Joueurs[j].Fatigue > 85 && this.Score.TempsEcoule > 2040000 + fautemx * 480000))
                            {
                                if (this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_arriere >= 80 && this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jmeilleur
                                    && !this.Equipes[au].Joueurs[j].IsExpulse && this.Equipes[au].Joueurs[j].Stats.Faute < this.Score.FauteMax)
                                {
                                    jmeilleur = this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne;
                                    inremplace = j;
                                }
                            }
                        }
                        if (inremplace > -1)
                        {
                            ChangerDeuxJoueurs(au, i, inremplace);
                            nb += 1;
                        }
                    }
                    // Slot 2 looks for an ailier; slot 3 also looks for an ailier when
                    // Type_formation is 1, and for an interieur when it is 0 (next block). Slots
                    // 0, 1 and 4 use meneur, arriere and pivot.
                    if (i == 2 || (i == 3 && this.Equipes[au].Type_formation == 1))
                    {
                        for (int j = 5; j < this.Equipes[au].NbJoueur; j++)
                        {
                            if (this.Equipes[au].Joueurs[j].Fatigue > 91 || (this.Equipes[au].Joueurs[j].Fatigue > 85 && this.Score.TempsEcoule > 2040000 + fautemx * 480000))
                            {
                                if (this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_ailier >= 80 && this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jmeilleur
                                    && !this.Equipes[au].Joueurs[j].IsExpulse && this.Equipes[au].Joueurs[j].Stats.Faute < this.Score.FauteMax)
                                {
                                    jmeilleur = this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne;
                                    inremplace = j;
                                }
                            }
                        }
                        if (inremplace > -1)
                        {
                            ChangerDeuxJoueurs(au, i, inremplace);
                            nb += 1;
                        }
                    }
                    if (i == 3 && this.Equipes[au].Type_formation == 0)
                    {
                        for (int j = 5; j < this.Equipes[au].NbJoueur; j++)
                        {
                            if (this.Equipes[au].Joueurs[j].Fatigue > 91 || (this.Equipes[au].Joueurs[j].Fatigue > 85 && this.Score.TempsEcoule > 2040000 + fautemx * 480000))
                            {
                                if (this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_interieur >= 80 && this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jmeilleur
                                    && !this.Equipes[au].Joueurs[j].IsExpulse && this.Equipes[au].Joueurs[j].Stats.Faute < this.Score.FauteMax)
                                {
                                    jmeilleur = this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne;
                                    inremplace = j;
                                }
                            }
                        }
                        if (inremplace > -1)
                        {
                            ChangerDeuxJoueurs(au, i, inremplace);
                            nb += 1;
                        }
                    }
                    if (i == 4)
                    {
                        for (int j = 5; j < this.Equipes[au].NbJoueur; j++)
                        {
                            if (this.Equipes[au].Joueurs[j].Fatigue > 91 || (this.Equipes[au].Joueurs[j].Fatigue > 85 && this.Score.TempsEcoule > 2040000 + fautemx * 480000))
                            {
                                if (this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_pivot >= 80 && this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jmeilleur
                                    && !this.Equipes[au].Joueurs[j].IsExpulse && this.Equipes[au].Joueurs[j].Stats.Faute < this.Score.FauteMax)
                                {
                                    jmeilleur = this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne;
                                    inremplace = j;
                                }
                            }
                        }
                        if (inremplace > -1)
                        {
                            ChangerDeuxJoueurs(au, i, inremplace);
                            nb += 1;
                        }
                    }
                }

            }
        }
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return nb;
        }

        /// <summary>
        /// Replaces players on court, without a pending change, whose Fatigue is under 80, each
        /// with 1 chance in 4. Runs only when fewer than 3 substitutions were made so far and keeps
        /// scanning while the total is 3 or less. Returns the updated total.
        /// </summary>
        private int ChangerFatigue(int au, int nb)
        {
            try
            {
                #region fatigue
                if (nb < 3)
        {
            for (int i = 0; i < 5 && nb <= 3; i++)
            {
                if (this.Score.Changement[au][i] <= 0 && this.Equipes[au].Joueurs[i].Fatigue < 80 && this.Aleatoire.Next(0, 4) == 0)
                {
                    int ipost = 0;
                    int in_remplacant = ChercherRemplacant(au, i, ipost);
                    // Only Fatigue under 70 widens the search to related positions when no
                    // same-position substitute was found. Example: Fatigue 75 accepts only the
                    // same position; 65 accepts the wider group.
                    if (in_remplacant == -1 && this.Equipes[au].Joueurs[i].Fatigue < 70)
                    {
                        ipost = 1;
                        in_remplacant = ChercherRemplacant(au, i, ipost);
                    }
                    if (in_remplacant > -1)
                    {
                        ChangerDeuxJoueurs(au, i, in_remplacant);
                        nb += 1;
                    }
                }
            }
        }
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return nb;
        }

        /// <summary>
        /// Looks among bench slots (5 up) for a substitute who is not ejected, is under FauteMax
        /// and has Blesse exactly 0. Returns a bench slot index, or -1 when none qualifies.
        /// </summary>
        private int ChercherRemplacant(int au, int ancienj, int autreposte)
        {
            int in_remplac = -1;
            try
            { //regarde s'il a un joueur assez bon au dessus 80
                // ip is the 1-based position of the outgoing slot: 1 meneur, 2 arriere, 3 ailier,
                // 4 interieur, 5 pivot, each requiring aptitude 80 or more.
                int ip = ancienj + 1;
                int itdc = 0;
                int j = 5;
                double jaugmenter = 0;
                for (; j < this.Equipes[au].NbJoueur; j++)
                {
                    if (!this.Equipes[au].Joueurs[j].IsExpulse && this.Equipes[au].Joueurs[j].Stats.Faute < this.Score.FauteMax && this.Equipes[au].Joueurs[j].Blesse == itdc)
                    {
                        if (ip == 1 && this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_meneur >= 80)
                        {
                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jaugmenter)
                            {
                                in_remplac = j;
                            }
                        }
                        else if (ip == 2 && this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_arriere >= 80)
                        {
                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jaugmenter)
                            {
                                in_remplac = j;
                            }
                        }
                        else if (ip == 3 && this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_ailier >= 80)
                        {
                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jaugmenter)
                            {
                                in_remplac = j;
                            }
                        }
                        else if (ip == 4 && this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_interieur >= 80)
                        {
                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jaugmenter)
                            {
                                in_remplac = j;
                            }
                        }
                        else if (ip == 5 && this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_pivot >= 80)
                        {
                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jaugmenter)
                            {
                                in_remplac = j;
                            }
                        }
                    }
                }
                // With autreposte 1 and no same-position candidate, positions 1 to 3 accept a
                // meneur, arriere or ailier aptitude of 80 or more, and positions 4 and 5 an
                // interieur or pivot one.
                if (autreposte == 1 && in_remplac == -1)
                {//si pas de jour a son poste
                    j = 5;
                    jaugmenter = 0;
                    for (; j < this.Equipes[au].NbJoueur; j++)
                    {
                        if (!this.Equipes[au].Joueurs[j].IsExpulse && this.Equipes[au].Joueurs[j].Stats.Faute < this.Score.FauteMax && this.Equipes[au].Joueurs[j].Blesse == itdc)
                        {
                            if (ip <= 3)
                            {
                                if (this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_meneur >= 80 ||
                                    this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_arriere >= 80 || this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_ailier >= 80)
                                {
                                    if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jaugmenter)
                                    {
                                        in_remplac = j;
                                    }
                                }
                            }
                            if (ip > 3)
                            {
                                if (this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_interieur >= 80 || this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_pivot >= 80)
                                {
                                    if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > jaugmenter)
                                    {
                                        in_remplac = j;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return in_remplac;
        }

        /// <summary>
        /// Moves nobody: it records in Score.Changement that slot ancienj should be replaced by
        /// bench slot remplacant, and the substitute takes over the outgoing player's
        /// AgressiviteDefensive. Example: bench slot 7 for slot 2 stores 8 in
        /// Changement[equipe][2].
        /// </summary>
        private void ChangerDeuxJoueurs(int equipe, int ancienj, int remplacant)
        {
            try
            {
                #region Swap

                // The index is stored plus one, so 0 or less means no pending change, which is the
                // test the Changer methods use.
                this.Equipes[equipe].Joueurs[remplacant].AgressiviteDefensive = this.Equipes[equipe].Joueurs[ancienj].AgressiviteDefensive;
                //repposition
                this.Score.Changement[equipe][ancienj] = remplacant + 1;

                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }
        /// <summary>
        /// Up to 6 rounds, stopping once each ejected or injured player on court has a change. Rounds 0
        /// and 3 look for an exact position match, rounds 1 and 4 look within the same group of
        /// positions, and rounds 2 and 5 accept any bench player. Rounds 0 to 2 use only bench
        /// players with Blesse equal to 0, while rounds 3 to 5 accept Blesse equal to 1.
        /// </summary>
        private void ChangementExpulseBlesseIA(int au)
        {
            try
            {
                #region intExpulsesBlesses
                int blesse = 1;
                int tour = 0;
                // Marks every roster player at or over FauteMax as ejected, bench included, so
                // those players are passed over as substitutes below.
                for (int i = 0; i < this.Equipes[au].NbJoueur; i++)
                {
                    if (this.Equipes[au].Joueurs[i].Stats.Faute >= this.Score.FauteMax)
                    {//si un joueur exclu
                        this.Equipes[au].Joueurs[i].IsExpulse = true;
                    }
                }
                // blesse is reset each round and counts starters still without a pending change. A
                // round that finds a substitute still counted that player, so one more round runs,
                // finds nothing left, and ends the loop with blesse 0.
                for (; blesse != 0 && tour < 6; tour++)
                {//joue pas dans l'equipe actif
                    int i = 0;
                    blesse = 0;
                    for (; i < 5; i++)
                    {
                        if (this.Equipes[au].Joueurs[i].Stats.Faute >= this.Score.FauteMax)
                        {
                            this.Equipes[au].Joueurs[i].IsExpulse = true;
                        }
                        // Any Blesse above 0 counts here, and a starter who already has a pending
                        // change is skipped.
                        if ((this.Equipes[au].Joueurs[i].IsExpulse || this.Equipes[au].Joueurs[i].Blesse > 0) && this.Score.Changement[au][i] <= 0)
                        {
                            blesse++;
                            // 1-based position of the starter: 1 meneur, 2 arriere, 3 ailier, 4
                            // interieur, 5 pivot; rounds 1 and 4 group 1 to 3 and 4 to 5.
                            int guarddirect = i + 1;// poste du joueur a rajouter
                            int itour = 0;// tour +3 pour rechercher remplacant
                            if (tour >= 3)
                            {
                                itour = 1;
                            }

                            // Exact position with aptitude 80 or more. Example: starter in slot 4
                            // gives guarddirect 5, so only bench players with Aptitude_pivot of 80
                            // or more qualify.
                            if (tour == 0 || tour == 3)
                            {
                                int j = 5;
                                int ixjremplace = -1;
                                double remplaceaugmenter = 0;
                                for (; j < this.Equipes[au].NbJoueur; j++)
                                {
                                    if (!this.Equipes[au].Joueurs[j].IsExpulse && this.Equipes[au].Joueurs[j].Blesse == itour)
                                    {
                                        if (guarddirect == 1 && this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_meneur >= 80)
                                        {
                                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > remplaceaugmenter)
                                            {
                                                ixjremplace = j;
                                            }
                                        }
                                        else if (guarddirect == 2 && this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_arriere >= 80)
                                        {
                                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > remplaceaugmenter)
                                            {
                                                ixjremplace = j;
                                            }
                                        }
                                        else if (guarddirect == 3 && this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_ailier >= 80)
                                        {
                                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > remplaceaugmenter)
                                            {
                                                ixjremplace = j;
                                            }
                                        }
                                        else if (guarddirect == 4 && this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_interieur >= 80)
                                        {
                                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > remplaceaugmenter)
                                            {
                                                ixjremplace = j;
                                            }
                                        }
                                        else if (guarddirect == 5 && this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_pivot >= 80)
                                        {
                                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > remplaceaugmenter)
                                            {
                                                ixjremplace = j;
                                            }
                                        }
                                    }
                                }
                                if (ixjremplace > -1)
                                {
                                    ChangerDeuxJoueurs(au, i, ixjremplace);
                                }
                            }
                            else if (tour == 1 || tour == 4)
                            {
                                int j = 5;
                                int ixjremplace = -1;
                                double remplaceaugmenter = 0;
                                for (; j < this.Equipes[au].NbJoueur; j++)
                                {
                                    if (!this.Equipes[au].Joueurs[j].IsExpulse && this.Equipes[au].Joueurs[j].Blesse == itour)
                                    {
                                        if (guarddirect <= 3)
                                        {
                                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_meneur >= 80 ||
                                                this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_arriere >= 80 || this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_ailier >= 80)
                                            {
                                                if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > remplaceaugmenter)
                                                {
                                                    ixjremplace = j;
                                                }
                                            }
                                        }
                                        if (guarddirect > 3)
                                        {
                                            if (this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_interieur >= 80 || this.Equipes[au].Joueurs[j].ObjetJoueur.Aptitudes.Aptitude_pivot >= 80)
                                            {
                                                if (this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > remplaceaugmenter)
                                                {
                                                    ixjremplace = j;
                                                }
                                            }
                                        }
                                    }
                                }
                                if (ixjremplace > -1)
                                {
                                    ChangerDeuxJoueurs(au, i, ixjremplace);
                                }
                            }
                            else if (tour == 2 || tour == 5)
                            {
                                int j = 5;
                                int ixjremplace = -1;
                                double remplaceaugmenter = 0;
                                for (; j < this.Equipes[au].NbJoueur; j++)
                                {
                                    if (!this.Equipes[au].Joueurs[j].IsExpulse && this.Equipes[au].Joueurs[j].Blesse == itour && this.Equipes[au].Joueurs[j].ObjetJoueur.Moyenne > remplaceaugmenter)
                                    {
                                        ixjremplace = j;
                                    }
                                }
                                if (ixjremplace > -1)
                                {
                                    ChangerDeuxJoueurs(au, i, ixjremplace);
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// The order matters. ChangerAgressiviteIA returns the base aggressiveness, which
        /// ChangerAgressiviteQuandTropFautes then uses. The defence is changed before
        /// PasserToutTerrainIA reads it. None in a network match (reseau).
        /// </summary>
        private void FaireLesTactiquesDeLIA()
        {
            if (reseau)
                return;
            try
            {
                int rang_equipe = Match.GetEquipeAutre(Score.UserId);

                #region tactique
                // Returns the base aggressiveness from the coach's TypeJeu and may reset every
                // player's AgressiviteDefensive around it; the base is then passed on for foul
                // adjustments.
                int agressivite = ChangerAgressiviteIA(rang_equipe);

                ChangerDefenseIA(rang_equipe);

                ChangerAgressiviteQuandTropFautes(rang_equipe, agressivite);

                PasserToutTerrainIA(rang_equipe);

                // Sets the possession length band that ChercherSystemeEnFonctionDuTempsDeLaDefense
                // reads for the computer's team.
                DureePossessionIA(rang_equipe);

                // Only sets Score.TempsMortDemande; the time-out itself starts when
                // TempsMortAFaire sees the request during a stop or a throw-in.
                TempsMortIA(rang_equipe);
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Reacts to the user's team's last 7 successful shots once more than 7 are stored and more
        /// than 150000 has passed since the last defence change. The first shot type with more than
        /// 3 of the 7, tested in the order 0, 3, 2, 1, may change TypeDefense with odds set by the
        /// coach's TypeJeu; with no such type the defence is set to 0.
        /// </summary>
        private void ChangerDefenseIA(int au)
        {
            try
            {
                #region changerdefense
                //pourrait etre mieux avec les specialités des joueurs
                if (this.Equipes[this.Score.UserId].DerniersTirsReussis.Count > 7 && this.Score.TempsEcoule - this.Equipes[au].DernierChangementDefense > 150000)
                {
                    // i runs from the last index down to Count - 7 inclusive, which is 7 entries.
                    // Example: Count 10 gives indices 9 to 3. TypeTir must be 0 to 3 and
                    // JoueurPoste 0 to 5 to fit the arrays.
                    int i = this.Equipes[this.Score.UserId].DerniersTirsReussis.Count - 1;
                    int val = this.Equipes[this.Score.UserId].DerniersTirsReussis.Count - 7;
                    int[] tir = new int[4];
                    int[] joueurpos = new int[6];
                    //cherche le dernier type de tir, de joueur
                    for (; i >= val; i--)
                    {
                        LastAction pos = (LastAction)this.Equipes[this.Score.UserId].DerniersTirsReussis[i];
                        tir[pos.TypeTir] += 1;
                        joueurpos[pos.JoueurPoste] += 1;
                    }
                    //si 4 des 7 dernieres actions sont a 3pts
                    if (tir[0] > 3)
                    {
                        // Next(0, 5) gives 0 to 4: coaches with TypeJeu 1 or less switch on 0 or 1
                        // (2 in 5), others only on 0 (1 in 5).
                        int alea = this.Aleatoire.Next(0, 5);
                        if ((alea <= 1 && this.Equipes[au].ObjetCoach.TypeJeu <= 1) || alea == 0)
                        {
                            this.Equipes[au].TypeDefense = 3;
                            this.Equipes[au].DernierChangementDefense = this.Score.TempsEcoule;
                        }
                    }
                    else if (tir[3] > 3)
                    {
                        // Next(0, 13) gives 0 to 12: TypeDefense 2 on alea up to 2 for TypeJeu 1
                        // or less, up to 1 for TypeJeu 2, only 0 otherwise (3, 2 or 1 in 13);
                        // TypeDefense 4 on alea 10 up, 11 up or only 12 for the same coach groups.
                        int alea = this.Aleatoire.Next(0, 13);
                        if ((alea <= 2 && this.Equipes[au].ObjetCoach.TypeJeu <= 1) || (alea <= 1 && this.Equipes[au].ObjetCoach.TypeJeu == 2) || alea == 0)
                        {
                            this.Equipes[au].TypeDefense = 2;
                            this.Equipes[au].DernierChangementDefense = this.Score.TempsEcoule;
                        }
                        else if ((alea >= 10 && this.Equipes[au].ObjetCoach.TypeJeu <= 1) || (alea >= 11 && this.Equipes[au].ObjetCoach.TypeJeu == 2) || alea == 12)
                        {
                            this.Equipes[au].TypeDefense = 4;
                            this.Equipes[au].DernierChangementDefense = this.Score.TempsEcoule;
                        }
                    }
                    else if (tir[2] > 3)
                    {
                        int alea = this.Aleatoire.Next(0, 12);
                        if ((alea <= 2 && this.Equipes[au].ObjetCoach.TypeJeu <= 1) || (alea <= 1 && this.Equipes[au].ObjetCoach.TypeJeu == 2) || alea == 0)
                        {
                            this.Equipes[au].TypeDefense = 2;
                            this.Equipes[au].DernierChangementDefense = this.Score.TempsEcoule;
                        }
                        else if ((alea >= 9 && this.Equipes[au].ObjetCoach.TypeJeu <= 1) || (alea >= 10 && this.Equipes[au].ObjetCoach.TypeJeu == 2) || alea == 11)
                        {
                            this.Equipes[au].TypeDefense = 4;
                            this.Equipes[au].DernierChangementDefense = this.Score.TempsEcoule;
                        }
                    }
                    else if (tir[1] > 3)
                    {
                        int alea = this.Aleatoire.Next(0, 5);
                        if ((alea <= 1 && this.Equipes[au].ObjetCoach.TypeJeu <= 1) || alea == 0)
                        {
                            this.Equipes[au].TypeDefense = 4;
                            this.Equipes[au].DernierChangementDefense = this.Score.TempsEcoule;
                        }
                    }
                    else
                    {
                        // dt
                        this.Equipes[au].TypeDefense = 0;
                        this.Equipes[au].DernierChangementDefense = this.Score.TempsEcoule;
                    }
                    // Uses DernierChangementDefense as possibly just updated above, so this only
                    // applies when no change was made in this call and the last change is over
                    // 330000 old. Then, on 1 in 5, TypeDefense 2 or more goes back to 0, and
                    // anything lower goes to 4 (4 in 5) or 2.
                    if (this.Score.TempsEcoule - this.Equipes[au].DernierChangementDefense > 330000 && this.Aleatoire.Next(0, 5) == 0)
                    {
                        if (this.Equipes[au].TypeDefense >= 2)
                        {
                            this.Equipes[au].TypeDefense = 0;
                        }
                        else
                        {
                            int alea = this.Aleatoire.Next(0, 5);
                            if (alea <= 3)
                            {
                                this.Equipes[au].TypeDefense = 4;
                            }
                            else
                            {
                                this.Equipes[au].TypeDefense = 2;
                            }
                        }
                        this.Equipes[au].DernierChangementDefense = this.Score.TempsEcoule;
                    }
                    //positions de joueurs
                    for (int k = 1; k <= 5; k++)
                    {
                        // A position (JoueurPoste 1 to 5) behind more than 3 of the 7 shots raises
                        // by 7 to 12 the AgressiviteDefensive of the defender whose DefenseurPoste
                        // matches, capped at 100.
                        if (joueurpos[k] > 3)
                        {
                            for (int p = 0; p <= 4; p++)
                            {
                                if (this.Equipes[au].Joueurs[p].DefenseurPoste == k)
                                {
                                    this.Equipes[au].Joueurs[p].AgressiviteDefensive = this.Equipes[au].Joueurs[p].AgressiviteDefensive + this.Aleatoire.Next(7, 13);
                                    if (this.Equipes[au].Joueurs[p].AgressiviteDefensive > 100)
                                    {
                                        this.Equipes[au].Joueurs[p].AgressiviteDefensive = 100;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Base aggressiveness from the coach's TypeJeu. When more than 80000 has passed since
        /// DernierChangementDefense, every roster player's AgressiviteDefensive is reset around the
        /// base according to the score margin: a lead lowers it, a deficit raises it. Returns the
        /// base, or 65 when an exception occurs.
        /// </summary>
        private int ChangerAgressiviteIA(int au)
        {
            try
            {
                int agr = 0;

                // 82, 76, 71, 66 and 60 for TypeJeu 0 to 4; any other value leaves the base at 0.
                switch (this.Equipes[au].ObjetCoach.TypeJeu)
                {
                    case 0: agr = 82; break;
                    case 1: agr = 76; break;
                    case 2: agr = 71; break;
                    case 3: agr = 66; break;
                    case 4: agr = 60; break;
                }

                #region deffrebond
                // Runs before ChangerDefenseIA in FaireLesTactiquesDeLIA, so it reads
                // DernierChangementDefense before this call's possible update.
                if (this.Score.TempsEcoule - this.Equipes[au].DernierChangementDefense > 80000)
                {
                    int rebond = 0;
                    if (au == 0)
                    {
                        rebond = this.Score.GetPointsHome() - this.Score.GetPointsAway();
                    }
                    else
                    {
                        rebond = this.Score.GetPointsAway() - this.Score.GetPointsHome();
                    }
                    // rebond is this team's points minus the opponent's. Margin bands: above 30,
                    // 20, 10 and 0 lower the value; above -10, above -20 and below raise it.
                    if (rebond > 30)
                    {
                        for (int i = 0; i < this.Equipes[au].NbJoueur; i++)
                        {
                            // Example: base 76 and a lead of 35 gives 76 - (10 + -5..5), so 61 to
                            // 71.
                            this.Equipes[au].Joueurs[i].AgressiviteDefensive = agr - (10 + this.Aleatoire.Next(-5, 6));
                        }
                    }
                    else if (rebond > 20)
                    {
                        for (int i = 0; i < this.Equipes[au].NbJoueur; i++)
                        {
                            this.Equipes[au].Joueurs[i].AgressiviteDefensive = agr - (8 + this.Aleatoire.Next(-5, 6));
                        }
                    }
                    else if (rebond > 10)
                    {
                        for (int i = 0; i < this.Equipes[au].NbJoueur; i++)
                        {
                            this.Equipes[au].Joueurs[i].AgressiviteDefensive = agr - (5 + this.Aleatoire.Next(-5, 6));
                        }
                    }
                    else if (rebond > 0)
                    {
                        for (int i = 0; i < this.Equipes[au].NbJoueur; i++)
                        {
                            this.Equipes[au].Joueurs[i].AgressiviteDefensive = agr - (1 + this.Aleatoire.Next(-5, 4));
                        }
                    }
                    else if (rebond > -10)
                    {
                        for (int i = 0; i < this.Equipes[au].NbJoueur; i++)
                        {
                            this.Equipes[au].Joueurs[i].AgressiviteDefensive = agr + (6 + this.Aleatoire.Next(-2, 5));
                        }
                    }
                    else if (rebond > -20)
                    {
                        for (int i = 0; i < this.Equipes[au].NbJoueur; i++)
                        {
                            this.Equipes[au].Joueurs[i].AgressiviteDefensive = agr + (9 + this.Aleatoire.Next(-4, 5));
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.Equipes[au].NbJoueur; i++)
                        {
                            this.Equipes[au].Joueurs[i].AgressiviteDefensive = agr + (11 + this.Aleatoire.Next(-5, 5));
                        }
                    }
                }
                #endregion

                // Returns the base, not the adjusted values, so foul-based settings in
                // ChangerAgressiviteQuandTropFautes start from the coach's level.
                return agr;
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
                return 65;
            }
        }

        /// <summary>
        /// Two steps. First, team fouls may lower every starter's aggressiveness when the margin is
        /// lopsided. Then starters in personal foul trouble are set to the base from
        /// ChangerAgressiviteIA minus 10 or 15, which overrides the first step for them.
        /// </summary>
        private void ChangerAgressiviteQuandTropFautes(int au, int agressivite)
        {
            try
            {
                #region fautesaggressivites
                int fautes = 0;
                if (au == 0)
                {
                    fautes = this.Score.FauteHome;
                }
                else
                {
                    fautes = this.Score.FauteAway;
                }

                int ecart_score = 0;
                if (au == 0)
                {
                    ecart_score = this.Score.GetPointsHome() - this.Score.GetPointsAway();
                }
                else
                {
                    ecart_score = this.Score.GetPointsAway() - this.Score.GetPointsHome();
                }

                // Applies when leading by more than 6 or trailing by more than 8, before quarter 4
                // (GetQuartTempsActuel under 4).
                if (ecart_score > 6 || ecart_score < -8)
                {
                    if (this.Score.GetQuartTempsActuel() < 4)
                    {
                        // Three separate draws can each cut starters by 10: 3 or more team fouls
                        // with QuartTempsTime over 400000 (1 in 4), 4 or more over 312000 (1 in
                        // 5), 5 or more over 252000 (1 in 3). Example: 5 fouls at 420000 can cut
                        // by up to 30.
                        if (fautes >= 3 && this.Score.QuartTempsTime > 400000 && this.Aleatoire.Next(0, 4) == 0)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                this.Equipes[au].Joueurs[i].AgressiviteDefensive = this.Equipes[au].Joueurs[i].AgressiviteDefensive - 10;
                                // A value pushed below 0 is set to 1.
                                if (this.Equipes[au].Joueurs[i].AgressiviteDefensive < 0)
                                {
                                    this.Equipes[au].Joueurs[i].AgressiviteDefensive = 1;
                                }
                            }
                        }
                        if (fautes >= 4 && this.Score.QuartTempsTime > 312000 && this.Aleatoire.Next(0, 5) == 0)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                this.Equipes[au].Joueurs[i].AgressiviteDefensive = this.Equipes[au].Joueurs[i].AgressiviteDefensive - 10;
                                if (this.Equipes[au].Joueurs[i].AgressiviteDefensive < 0)
                                {
                                    this.Equipes[au].Joueurs[i].AgressiviteDefensive = 1;
                                }
                            }
                        }
                        if (fautes >= 5 && this.Score.QuartTempsTime > 252000 && this.Aleatoire.Next(0, 3) == 0)
                        {
                            for (int i = 0; i < 5; i++)
                            {
                                this.Equipes[au].Joueurs[i].AgressiviteDefensive = this.Equipes[au].Joueurs[i].AgressiviteDefensive - 10;
                                if (this.Equipes[au].Joueurs[i].AgressiviteDefensive < 0)
                                {
                                    this.Equipes[au].Joueurs[i].AgressiviteDefensive = 1;
                                }
                            }
                        }
                    }
                }

                // Thresholds use fautemx = FauteMax - 5, and each time limit is shifted by 300000
                // per extra allowed foul. Example: FauteMax 6 gives fautemx 1; a starter with 2
                // fouls before 420000 (offset -30000 to +90000) is set to base - 10.
                for (int i = 0; i < 5; i++)
                {
                    int fautemx = this.Score.FauteMax - 5;
                    int in_fauteact = this.Equipes[au].Joueurs[i].Stats.Faute;
                    // Earlier thresholds win in this else-if chain, and a player under every
                    // threshold keeps the value set above.
                    if (in_fauteact == 1 + fautemx && (this.Score.TempsEcoule <= 120000 + (300000 * fautemx) + this.Aleatoire.Next(1000 * -30, 1000 * 90)))
                    {
                        this.Equipes[au].Joueurs[i].AgressiviteDefensive = agressivite - 10;
                    }
                    else if (in_fauteact == fautemx + 2 && (this.Score.TempsEcoule <= 600000 + (300000 * fautemx) + this.Aleatoire.Next(1000 * -90, 1000 * 90)))
                    {
                        this.Equipes[au].Joueurs[i].AgressiviteDefensive = agressivite - 10;
                    }
                    else if (in_fauteact == fautemx + 3 && (this.Score.TempsEcoule <= 1200000 + (300000 * fautemx) + this.Aleatoire.Next(1000 * -90, 1000 * 90)))
                    {
                        this.Equipes[au].Joueurs[i].AgressiviteDefensive = agressivite - 15;
                    }
                    else if (in_fauteact == fautemx + 4 && (this.Score.TempsEcoule <= 1800000 + (300000 * fautemx) + this.Aleatoire.Next(1000 * -90, 1000 * 90)))
                    {
                        this.Equipes[au].Joueurs[i].AgressiviteDefensive = agressivite - 15;
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Handles switches to and from TypeDefense 1 and 5. When already in 1 or 5, the team falls
        /// back to 0 or 4 when the margin is above -5 and TempsEcoule is at most 2100000.
        /// Otherwise, when more than 55000 has passed since PasserToutTerrain, a trailing team may
        /// switch 0 to 1, or 2 and 4 to 5.
        /// </summary>
        private void PasserToutTerrainIA(int au)
        {
            try
            {
                #region toutterrain
                int def = this.Equipes[au].TypeDefense;
                if (def == 1 || def == 5)
                {
                    int score = 0;
                    if (au == 0)
                    {
                        score = this.Score.GetPointsHome() - this.Score.GetPointsAway();
                    }
                    else
                    {
                        score = this.Score.GetPointsAway() - this.Score.GetPointsHome();
                    }
                    // Example: in TypeDefense 5, trailing by 3 at 1500000 elapsed: the team goes
                    // back to 4 and the time is stamped in PasserToutTerrain.
                    if (score > -5 && this.Score.TempsEcoule <= 2100000)
                    {
                        if (def == 1)
                        {
                            this.Equipes[au].TypeDefense = 0;
                            this.Equipes[au].PasserToutTerrain = this.Score.TempsEcoule;
                        }
                        else
                        {
                            this.Equipes[au].TypeDefense = 4;
                            this.Equipes[au].PasserToutTerrain = this.Score.TempsEcoule;
                        }
                    }
                }
                else if (this.Score.TempsEcoule - this.Equipes[au].PasserToutTerrain > 55000)
                {
                    int score = 0;
                    if (au == 0)
                    {
                        score = this.Score.GetPointsHome() - this.Score.GetPointsAway();
                    }
                    else
                    {
                        score = this.Score.GetPointsAway() - this.Score.GetPointsHome();
                    }
                    // Late in the match means TempsEcoule of at least 2310000 plus 480000 per foul
                    // above 5 in FauteMax; trailing by more than 5 is then enough. Before that,
                    // trailing by more than 9 is needed.
                    if (score < -5 && this.Score.TempsEcoule >= 2310000 + ((this.Score.FauteMax - 5) * 480000))
                    {
                        // Next(8, 12) gives 8 to 11: TypeJeu 1 or less switches on 9 to 11 (3 in
                        // 4), TypeJeu 2 on 10 or 11 (2 in 4), others only on 11 (1 in 4).
                        int alea = this.Aleatoire.Next(8, 12);
                        if ((alea >= 9 && this.Equipes[au].ObjetCoach.TypeJeu <= 1) || (alea >= 10 && this.Equipes[au].ObjetCoach.TypeJeu == 2) || alea == 11)
                        {
                            if (def == 0)
                            {
                                this.Equipes[au].TypeDefense = 1;
                            }
                            else if (def == 4 || def == 2)
                            {
                                this.Equipes[au].TypeDefense = 5;
                            }
                        }
                    }
                    else if (score < -9)
                    {
                        // Next(0, 12) gives 0 to 11, so the same tests give 3, 2 or 1 chances in
                        // 12.
                        int alea = this.Aleatoire.Next(0, 12);
                        if ((alea >= 9 && this.Equipes[au].ObjetCoach.TypeJeu <= 1) || (alea >= 10 && this.Equipes[au].ObjetCoach.TypeJeu == 2) || alea == 11)
                        {
                            if (def == 0)
                            {
                                this.Equipes[au].TypeDefense = 1;
                            }
                            else if (def == 4 || def == 2)
                            {
                                this.Equipes[au].TypeDefense = 5;
                            }
                        }
                    }
                    // Stamped even when no switch happened, so the next attempt waits another
                    // 55000.
                    this.Equipes[au].PasserToutTerrain = this.Score.TempsEcoule;
                }
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// When more than 60000 has passed since the last change, picks possession band 0, 1 or 2
        /// from the margin, then stamps the time.
        /// </summary>
        private void DureePossessionIA(int au)
        {
            try
            {
                #region duree possession
                if (this.Score.TempsEcoule - this.Equipes[au].DernierChangementPossession > 60000)
                {
                    int score = 0;
                    if (au == 0)
                    {
                        score = this.Score.GetPointsHome() - this.Score.GetPointsAway();
                    }
                    else
                    {
                        score = this.Score.GetPointsAway() - this.Score.GetPointsHome();
                    }
                    // Over 14 gives 2; over 7 gives 2 for TypeJeu 1 or less, else 1; over -4 gives
                    // 1; over -10 gives 0 from TempsEcoule 2310000, else 1; over -20 gives 0 from
                    // 1980000, else 1; anything lower gives 0. Example: trailing by 12 at 2000000
                    // gives 0.
                    if (score > 14)
                    {
                        this.Equipes[au].DureePossession = 2;
                    }
                    else if (score > 7)
                    {
                        if (this.Equipes[au].TypeJeu <= 1)
                        {
                            this.Equipes[au].DureePossession = 2;
                        }
                        else
                        {
                            this.Equipes[au].DureePossession = 1;
                        }
                    }
                    else if (score > -4)
                    {
                        this.Equipes[au].DureePossession = 1;
                    }
                    else if (score > -10)
                    {
                        if (this.Score.TempsEcoule >= 2310000)
                        {
                            this.Equipes[au].DureePossession = 0;
                        }
                        else
                        {
                            this.Equipes[au].DureePossession = 1;
                        }
                    }
                    else if (score > -20)
                    {
                        if (this.Score.TempsEcoule >= 1980000)
                        {
                            this.Equipes[au].DureePossession = 0;
                        }
                        else
                        {
                            this.Equipes[au].DureePossession = 1;
                        }
                    }
                    else
                    {
                        this.Equipes[au].DureePossession = 0;
                    }

                    this.Equipes[au].DernierChangementPossession = this.Score.TempsEcoule;
                }
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Asks for a time-out for this team by setting Score.TempsMortDemande. Needs
        /// QuartTempsTime under 516000 and either over 180000 since the team's last time-out, or,
        /// in quarter 2 or from quarter 4 on, QuartTempsTime under 150000 with over 30000 since the
        /// last one.
        /// </summary>
        private void TempsMortIA(int au)
        {
            try
            {
                #region tempsmort
                if (this.Score.QuartTempsTime < 516000)
                {
                    if (this.Score.TempsEcoule - this.Equipes[au].DernierTempsMort > 180000 || ((this.Score.GetQuartTempsActuel() == 2
                        || this.Score.GetQuartTempsActuel() >= 4) && (this.Score.QuartTempsTime < 150000
                        && this.Score.TempsEcoule - this.Equipes[au].DernierTempsMort > 30000)))
                    {
                        int tempsmort = 0;
                        if (au == 0)
                        {
                            tempsmort = this.Score.TempsmortHome;
                        }
                        else
                        {
                            tempsmort = this.Score.TempsmortAway;
                        }
                        // The team must still have time-outs, and Score.EquipeReussi must hold
                        // more than 8 entries.
                        if (tempsmort > 0 && this.Score.EquipeReussi.Count > 8)
                        {
                            int t = this.Score.EquipeReussi.Count - 1;
                            int te = this.Score.EquipeReussi.Count - 8;
                            int tts = 0;
                            // Counts how many of the last 8 entries equal Score.UserId. Example:
                            // Count 20 checks indices 19 down to 12.
                            for (; t >= te; t--)
                            {
                                if ((int)this.Score.EquipeReussi[t] == this.Score.UserId)
                                {
                                    tts++;
                                }
                            }
                            int score = 0;
                            if (au == 0)
                            {
                                score = this.Score.GetPointsHome() - this.Score.GetPointsAway();
                            }
                            else
                            {
                                score = this.Score.GetPointsAway() - this.Score.GetPointsHome();
                            }

                            // 6 or more of 8 always asks; 5 asks on 1 in 6 when trailing by more
                            // than 4; 4 asks on 1 in 6 when trailing by more than 6; fewer never
                            // asks.
                            if (tts > 5)
                            {
                                this.Score.TempsMortDemande = au;
                            }
                            else if (tts == 5)
                            {
                                if (this.Aleatoire.Next(0, 6) == 0 && score < -4)
                                {
                                    this.Score.TempsMortDemande = au;
                                }
                            }
                            else if (tts == 4)
                            {
                                if (this.Aleatoire.Next(0, 6) == 0 && score < -6)
                                {
                                    this.Score.TempsMortDemande = au;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }
        #endregion

        #region methodes generales

        public void ActionIAPendantTempsMort()
        {

        }

        /// <summary>
        /// Next(0, 101) draws 0 to 100, and success means a draw at most pourcentage. Example: 30
        /// succeeds on 31 of 101 draws; 0 still succeeds on a draw of 0, and 100 or more always
        /// succeeds.
        /// </summary>
        public bool GetReussiteFromPourcentage(double pourcentage)
        {
            bool retour = false;
            try
            {
                retour = Aleatoire.Next(0, 101) <= pourcentage;
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return retour;
        }

        /// <summary>
        /// Same test on a 0 to 100000 scale for finer odds. Example: 2500 succeeds on 2501 of
        /// 100001 draws, about 2.5 percent.
        /// </summary>
        public bool GetReussiteFromPourcentage100000(double pourcentage)
        {
            bool retour = false;
            try
            {
                retour = Aleatoire.Next(0, 100001) <= pourcentage;
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return retour;
        }
        #endregion
    }
}

/*
 * Base class for the match fundamentals (system elements) that a player carries out step by step.
 * A caller invokes FaitTonBoulot on each step; the base version applies any start-of-action events
 * to the match and returns a fresh response for the player. Overrides such as the screen
 * fundamental call it first, then call AppliquerLesEvenementsDeFinDeBoulot once their goal is
 * reached. The protected helpers turn player attributes, morale, hall noise and defence type into
 * morale changes and a per-step form loss, using polynomial curves with fallback values when a
 * calculation throws. NombreIterations and the two event lists are per-instance state that Clone
 * shares shallowly between copies.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using Transverse.Helper;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs.Reqs;
using BPM2014_METIER.Matchs.Evenements;

namespace BPM2014_METIER.Systemes.ElementsSystemes
{
    /// <summary>
    /// The XmlInclude attributes let XmlSerializer read and write the offensive and defensive
    /// subclasses wherever a Fondamental is expected.
    /// </summary>
    [XmlRootAttribute("Fondamental", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    [XmlInclude(typeof(FondamentalOffensif))]
    [XmlInclude(typeof(FondamentalDefensif))]
    [Serializable]
    public class Fondamental : IElementSysteme
    {
        #region les proprietes
        /// <summary>
        /// The setter is empty, so a value read from XML is dropped and the getter's answer always
        /// wins; overrides only replace the getter.
        /// </summary>
        [XmlElement("dplb123456")]
        public virtual Boolean DoitPossederLaBalle { get { return false; } set { } }

        /// <summary>
        /// Détermine si un fondamental doit trouver une typologie de commentaire
        /// </summary>
        public Boolean UnCommentaireEstIlPossible
        {
            // Starts as true in the constructor, so commentary is allowed unless a caller turns it
            // off.
            get;
            set;
        }

        /// <summary>
        /// Numeric id of the fundamental; the base returns 0 and the screen fundamental returns 12.
        /// </summary>
        public virtual int ValeurInteger { get { return 0; } }

        /// <summary>
        /// Runtime step counter, not serialized; the constructor sets it to 0 and overrides such as
        /// the screen fundamental add one per step.
        /// </summary>
        [XmlIgnore]
        public int NombreIterations { get; set; }

        /// <summary>
        /// Runtime only; null means there is nothing to apply, and the loops in this class skip it.
        /// </summary>
        [XmlIgnore]
        public List<Event> EvenementsAFaireAuDebutDeLAction { get; set; }

        /// <summary>
        /// Applied only when an override calls AppliquerLesEvenementsDeFinDeBoulot, not by the base
        /// FaitTonBoulot.
        /// </summary>
        [XmlIgnore]
        public List<Event> EvenementsAFaireALaFinDeLAction { get; set; }

        #endregion

        #region le constructeur
        public Fondamental()
        {
            this.UnCommentaireEstIlPossible = true;
            this.NombreIterations = 0;
        }
        #endregion

        #region les méthodes
        /// <summary>
        /// Méthode permettant de savoir si je dois changer d'objectif dans le déroulement de mon fondamental en cours
        /// </summary>
        /// <param name="reqFaitTonBoulot"></param>
        /// <returns></returns>
        public virtual RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot reqFaitTonBoulot)
        {
            // Declared outside the loop because it serves only as the index below.
            int c;

            //Avant de faire son boulot, il faut appliquer les evenements s'il y en a.
            //Par defaut, pour tous les elements systemes qui n'override pas cette methode, les evenements seront appliqués au début de la nouvelle action
            if (this.EvenementsAFaireAuDebutDeLAction != null)
            {
                // Count is read again on each pass, so an event added to the list while applying
                // runs in the same call.
                for (c = 0; c < this.EvenementsAFaireAuDebutDeLAction.Count; c++)
                {
                    // Events act on the whole match (Parent), not on the single player.
                    this.EvenementsAFaireAuDebutDeLAction[c].AppliquerLEvenement(reqFaitTonBoulot.Parent);
                }
            }
            // The response is tied to the player in the request; overrides fill in the rest, such
            // as IsAtteint.
            return new RepFaitTonBoulot(reqFaitTonBoulot.JoueurConcerne);
        }
        public virtual List<Double>[] PositionsEstimees(Position _positionInitiale)
        {
            // The array has two slots that are both null; overrides that estimate positions fill
            // slot 0 with X values and slot 1 with Y values.
            return new List<double>[2];
        }
        public virtual int DureeElementEnTicks(Position _positionInitiale)
        {
            // Zero ticks means the base fundamental takes no time.
            return 0;
        }
        /// <summary>
        /// Méthode permettant d'appliquer á la fin du fondamental les évênements associés si tant est qu'il y en a.
        /// </summary>
        /// <param name="req"></param>
        protected void AppliquerLesEvenementsDeFinDeBoulot(ReqFaitTonBoulot req)
        {
            // A null list is skipped, so fundamentals without end events need no setup.
            if (this.EvenementsAFaireALaFinDeLAction != null)
            {
                for (int c = 0; c < this.EvenementsAFaireALaFinDeLAction.Count; c++)
                {
                    this.EvenementsAFaireALaFinDeLAction[c].AppliquerLEvenement(req.Parent);
                }
            }

        }
        public virtual Fondamental Clone()
        {
            // MemberwiseClone copies fields shallowly, so the clone shares the same event list
            // objects as the original.
            return (Fondamental)this.MemberwiseClone();
        }
        public virtual string GetCommentaire(ReqCommentaire req)
        {
            // An empty string means no commentary for this fundamental.
            return "";
        }
        /// <summary>
        /// Variable calcul influençant la perte de forme liée à l'agressivité du joueur
        /// </summary>
        /// <param name="agressivite"></param>
        /// <returns></returns>
        private double InfluenceAgressivite(int agressivite)
        {
            try
            {
                double InfluenceAgressivite;
                // Quartic fit over the aggressivity score; for a score of 0 it gives 0.798116422.
                InfluenceAgressivite = 3.16460771E-09 * Math.Pow(agressivite, 4) - 0.000000668455713 * Math.Pow(agressivite, 3) + 0.0000456037526 * Math.Pow(agressivite, 2) + 0.00186083196 * agressivite + 0.798116422;
                // The 0.5 floor bounds the factor from below, so with the 1.05 scale the result is
                // never under 0.525; a score of 0 returns about 0.838.
                if (InfluenceAgressivite < 0.5)
                    InfluenceAgressivite = 0.5;

                return (InfluenceAgressivite * 1.05);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
                // On failure 1 is returned, a neutral multiplier that leaves the form loss
                // unchanged.
                return 1;
            }
        }

        /// <summary>
        /// Variable calcul influençant la perte de forme liée à l'endurance du joueur
        /// </summary>
        /// <param name="noteEndurance"></param>
        /// <returns></returns>
        private double InfluenceEndurance(int noteEndurance)
        {
            try
            {
                double InfluenceEndurance;
                // Quartic fit over endurance: a score of 0 gives 1.2132985 and a score of 10 gives
                // about 1.019.
                InfluenceEndurance = -0.00000285977455 * Math.Pow(noteEndurance, 4) + 0.000121171076 * Math.Pow(noteEndurance, 3) - 0.00149926692 * Math.Pow(noteEndurance, 2) - 0.0137145553 * noteEndurance + 1.2132985;

                // Clamping to 0.01 keeps the factor positive, so a high endurance can shrink the
                // form loss but never flip its sign.
                if (InfluenceEndurance <= 0)
                    InfluenceEndurance = 0.01;

                return InfluenceEndurance;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
                return 1;
            }
        }

        /// <summary>
        /// Variable calcul influençant la perte de forme liée à la vitesse du joueur
        /// </summary>
        /// <param name="vitesse"></param>
        /// <returns></returns>
        private double InfluenceVitesse(double vitesse)
        {
            try
            {
                // Stays 0 when the speed is below every threshold; VITESSE_NORME must have at
                // least five entries.
                int categorieVitesse = 0;
                // Thresholds are tested from the highest down, each lowered by 0.3, so a speed
                // just under a norm still counts in that category.
                if (vitesse >= CONSTANTES.Systemes.Systemes_CONSTANTES.VITESSE_NORME[4] - 0.3)
                    categorieVitesse = 4;
                else if (vitesse >= CONSTANTES.Systemes.Systemes_CONSTANTES.VITESSE_NORME[3] - 0.3)
                    categorieVitesse = 3;
                else if (vitesse >= CONSTANTES.Systemes.Systemes_CONSTANTES.VITESSE_NORME[2] - 0.3)
                    categorieVitesse = 2;
                else if (vitesse >= CONSTANTES.Systemes.Systemes_CONSTANTES.VITESSE_NORME[1] - 0.3)
                    categorieVitesse = 1;
                else if (vitesse >= CONSTANTES.Systemes.Systemes_CONSTANTES.VITESSE_NORME[0] - 0.3)
                    categorieVitesse = 0;

                // Polynomial over the category: 0 gives 0.9, 1 gives 0.96 and 4 gives 1.08, so
                // faster movement tires the player more.
                double InfluenceVitesse = -0.000833333333 * Math.Pow(categorieVitesse, 4) + 0.00833333333 * Math.Pow(categorieVitesse, 3) - 0.0291666667 * Math.Pow(categorieVitesse, 2) + 0.0816666667 * categorieVitesse + 0.9;
                return InfluenceVitesse;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
                return 1;
            }
        }

        /// <summary>
        /// Méthode permettant d'avoir la décroissance de la perte de forme selon la vitesse du joueur
        /// </summary>
        /// <param name="vitesse"></param>
        /// <returns></returns>
        private double MoinsVitesse(int vitesse)
        {
            try
            {
                // Linear in the speed score: 10 gives 0 and 20 gives 0.3.
                double MoinsVitesse = 0.03 * vitesse - 0.3;
                return MoinsVitesse;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
                return 0;
            }
        }

        /// <summary>
        /// Méthode permettant de savoir si un joueur doit gagner du moral suite à un fondamental.
        /// </summary>
        protected Double MoralUp(MatchJoue _parent, JoueurMatchJoue joueur, int action, int rangEquipeDuJoueur)
        {
            try
            {
                // Action codes outside 0–5 keep this neutral value of 1.
                double coefAction = 1;
                double resultat;

                switch (action)
                {
                    case 0:
                        coefAction = 1.2;
                        break;
                    case 1:
                        coefAction = 1.3;
                        break;
                    case 2:
                        coefAction = 1.2;
                        break;
                    case 3:
                        coefAction = 1.1;
                        break;
                    case 4:
                        coefAction = 1.1;
                        break;

                    case 5:
                        coefAction = 1.1;
                        break;
                }

                // Reads the match-time attributes, not base ratings, together with the player's
                // current morale.
                int regularite = joueur.ObjetJoueur.Attributs.RegulariteMatch;
                double moralJoueur = joueur.Moral;
                int sangFroid = joueur.ObjetJoueur.Attributs.SangFroidMatch;

                // Regularity scales the whole change linearly.
                double r = 0.27 * regularite;
                // Quartic fit over current morale; a morale of 0 gives about -9.415.
                double m = -0.0000006993006993 * moralJoueur * moralJoueur * moralJoueur * moralJoueur + 0.0001831779332 * moralJoueur * moralJoueur * moralJoueur - 0.01618298368 * moralJoueur * moralJoueur + 0.6288267288 * moralJoueur - 9.415384615;

                // Quartic fit over the hall's noise percentage; 0 % gives -7.02.
                double bruitage = 0.0000000146 * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit + 0.0000329 * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit - 0.00557 * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit + 0.354 * _parent.Salle.PourcentageBruit - 7.02;
                // Quartic fit over composure; a value of 0 gives -5.75.
                double nbSangFroid = 0.000106 * sangFroid * sangFroid * sangFroid * sangFroid - 0.00151 * sangFroid * sangFroid * sangFroid - 0.0376 * sangFroid * sangFroid + 1.08 * sangFroid - 5.75;

                double rSpecial = 0;
                // For team rank 0 noise adds to the morale term; for the other rank composure adds
                // and noise subtracts.
                if (rangEquipeDuJoueur == 0)
                {
                    rSpecial = ((m + bruitage) * r);
                }
                else
                {
                    rSpecial = ((m + nbSangFroid - bruitage) * r);
                }
                // Math.Round with 0 digits rounds half to even, so the gain is a whole number; the
                // player is not changed here, the value is only returned.
                rSpecial = Math.Round(0.6 * coefAction * rSpecial, 0);
                resultat = rSpecial;
                return resultat;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
                return 0;
            }
        }

        /// <summary>
        /// Méthode permettant de savoir si un joueur doit perdre du moral suite à un fondamental.
        /// </summary>
        protected Double MoralDown(MatchJoue _parent, JoueurMatchJoue joueur, int action, int rangEquipeDuJoueur)
        {
            try
            {
                // Stays 1 for action codes outside 0–5; note the table differs from MoralUp, for
                // example action 1 gives 1.2 here and 1.3 there.
                double coefAction = 1;
                double resultat;

                int caractereMental = joueur.ObjetJoueur.Mental.Caractere_mental;
                int regularite = joueur.ObjetJoueur.Attributs.RegulariteMatch;
                int sangFroid = joueur.ObjetJoueur.Attributs.SangFroidMatch;
                double moralJoueur = joueur.Moral;
                // Floating-point division keeps the fractional part, so for example a mental
                // character of 19 gives 1.9 and a score of 5 gives 0.5.
                double inversionMental = caractereMental / 10.0;

                // Codes are the same integers callers pass to MoralUp, but each maps to its own
                // weight for losses.
                switch (action)
                {
                    case 0:
                        coefAction = 1.2;
                        break;
                    case 1:
                        coefAction = 1.2;
                        break;
                    case 2:
                        coefAction = 1.3;
                        break;
                    case 3:
                        coefAction = 1.1;
                        break;
                    case 4:
                        coefAction = 1.2;
                        break;
                    case 5:
                        coefAction = 1.1;
                        break;
                }

                double r = 0.27 * regularite;
                double m = -0.0000006993006993 * moralJoueur * moralJoueur * moralJoueur * moralJoueur + 0.0001831779332 * moralJoueur * moralJoueur * moralJoueur - 0.01618298368 * moralJoueur * moralJoueur + 0.6288267288 * moralJoueur - 9.415384615;

                double bruitage = 0.0000000146 * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit + 0.0000329 * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit - 0.00557 * _parent.Salle.PourcentageBruit * _parent.Salle.PourcentageBruit + 0.354 * _parent.Salle.PourcentageBruit - 7.02;
                double nbSangFroid = 0.000106 * sangFroid * sangFroid * sangFroid * sangFroid - 0.00151 * sangFroid * sangFroid * sangFroid - 0.0376 * sangFroid * sangFroid + 1.08 * sangFroid - 5.75;
                double rSpecial = 0;
                if (rangEquipeDuJoueur == 0)
                {
                    // Signs mirror MoralUp: rank 0 subtracts noise, and the -0.5 factor with the
                    // mental ratio turns the term into a loss.
                    rSpecial = -0.5 * (m - bruitage) * r * (inversionMental);
                }
                else
                {
                    // For the other rank composure is subtracted and noise added, the reverse of
                    // its gain formula.
                    rSpecial = -0.5 * (m - nbSangFroid + bruitage) * r * (inversionMental);
                }
                // Losses are scaled by 1.4 against 0.6 for gains, then rounded half to even.
                rSpecial = Math.Round(1.4 * coefAction * rSpecial, 0);
                resultat = rSpecial;
                return resultat;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
                return 0;
            }
        }
        /// <summary>
        /// Méthode permettant de calculer la variation de la forme du joueur
        /// </summary>
        /// <param name="req"></param>
        /// <param name="normeDeDeplacement"></param>
        /// <returns></returns>
        protected Double PerteForme(ReqFaitTonBoulot req, Double normeDeDeplacement)
        {
            // Holds the speed factor when the attacking branch computes one.
            Double retour = 0;
            Double coefTypeDefense = 1;
            Double coefAgressivite = 1;
            Double coefficientDecroissanceEndurance = 1;

            // These two reads sit outside the try, so a failure here propagates to the caller
            // instead of returning 0.
            Int32 rangEquipeQuiALaBalle = req.Parent.GetRangEquipeQuiALaBalle();
            Int32 rangEquipeDuJoueurConcerne = req.RangEquipeDuJoueurConcerne;

            try
            {
                // Base loss per step; it is negative so adding it to the player's Fatigue, as the
                // defensive fundamental does, lowers it.
                Double formeMoins = -0.0025;

                // Endurance scales the loss before any branch; e.g. endurance 10 turns -0.0025
                // into about -0.00255.
                coefficientDecroissanceEndurance = InfluenceEndurance(req.JoueurConcerne.ObjetJoueur.Attributs.EnduranceMatch);
                formeMoins = formeMoins * coefficientDecroissanceEndurance;

                // Attacking branch: the player's team holds the ball, so the opponent's defence
                // type sets the cost.
                if (rangEquipeDuJoueurConcerne == rangEquipeQuiALaBalle)
                {
                    Int32 autreEquipe;

                    // The opponent rank is derived from the player's rank, so this indexes the
                    // defending team.
                    autreEquipe = Match.GetEquipeAutre(rangEquipeDuJoueurConcerne);

                    // Codes not listed below leave the coefficient at 1.
                    if (req.Parent.Equipes[autreEquipe].TypeDefense == 0)   //Zone 
                        coefTypeDefense = 1;
                    else if (req.Parent.Equipes[autreEquipe].TypeDefense == 1)   //Individuelle
                        coefTypeDefense = 1.1;
                    else if (req.Parent.Equipes[autreEquipe].TypeDefense == 2)   //Zone - pressing
                        coefTypeDefense = 1;
                    else if (req.Parent.Equipes[autreEquipe].TypeDefense == 3)   //A l'aide
                        coefTypeDefense = 0.9;
                    else if (req.Parent.Equipes[autreEquipe].TypeDefense == 4)   //Sur le porteur
                        coefTypeDefense = 1;
                    else if (req.Parent.Equipes[autreEquipe].TypeDefense == 5)   //Attente
                        coefTypeDefense = 1.1;

                    // Example: individual defence (1.1) makes -0.00255 about -0.0028.
                    formeMoins = formeMoins * coefTypeDefense;

                    // A negative norm skips the speed curve and uses a fixed 0.3, a smaller loss
                    // for standing moves.
                    if (normeDeDeplacement >= 0)
                    {
                        retour = InfluenceVitesse(normeDeDeplacement);
                        // With speed category 0 (0.9) the running example ends near -0.00252.
                        formeMoins = formeMoins * retour;
                    }
                    else
                    {
                        formeMoins = formeMoins * 0.3;
                    }
                }
                else
                {
                    // Defending branch: the player's own team's defence type sets the cost, with
                    // larger values than in attack for codes 1, 4 and 5.
                    if (req.Parent.Equipes[rangEquipeDuJoueurConcerne].TypeDefense == 0)
                    {
                        coefTypeDefense = 1;
                    }
                    else if (req.Parent.Equipes[rangEquipeDuJoueurConcerne].TypeDefense == 1)
                    {
                        coefTypeDefense = 1.15;
                    }
                    else if (req.Parent.Equipes[rangEquipeDuJoueurConcerne].TypeDefense == 2)
                    {
                        coefTypeDefense = 1;
                    }
                    else if (req.Parent.Equipes[rangEquipeDuJoueurConcerne].TypeDefense == 3)
                    {
                        coefTypeDefense = 0.9;
                    }
                    else if (req.Parent.Equipes[rangEquipeDuJoueurConcerne].TypeDefense == 4)
                    {
                        coefTypeDefense = 1.05;
                    }
                    else if (req.Parent.Equipes[rangEquipeDuJoueurConcerne].TypeDefense == 5)
                    {
                        coefTypeDefense = 1.2;
                    }

                    // Aggressivity applies only in defence, multiplied with the defence type
                    // factor.
                    coefAgressivite = InfluenceAgressivite(req.JoueurConcerne.AgressiviteDefensive);

                    formeMoins = formeMoins * coefAgressivite * coefTypeDefense;
                }

                return (formeMoins);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
                // On failure 0 is returned, so the player loses no form that step.
                return 0;
            }
        }
        /// <summary>
        /// Méthode permettant au remplaçant de prendre du moral pendant qu'il patiente sur le bord du terrain
        /// </summary>
        /// <param name="joueur"></param>
        protected void MoralRemplacant(JoueurMatchJoue joueur)
        {
            try
            {
                // Gain only while morale is below 72; one step from 71.999 reaches about 72.0018,
                // so the cap can be passed slightly.
                if (joueur.Moral < 72.0)
                    joueur.Moral = joueur.Moral + 0.0027555555;
            }
            catch (Exception ex)
            {
                // Errors are logged and morale stays as it was.
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        #endregion
    }
}

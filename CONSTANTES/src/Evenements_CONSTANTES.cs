/*
 * Event key strings for scheduled and simulated game steps: calendar, observation reports,
 * contract and espoir choices, season and playoff ends, room-extension simulations, cup rounds,
 * European phase ends and final rankings, transfer and loan deadlines, trades, NCAA steps,
 * forecasts and draft steps. Values use three spellings (snake case, lower case run together, and
 * Pascal case), so a value cannot be read off its field name.
 */
namespace CONSTANTES
{
    public class Evenements_CONSTANTES
    {
        /// <summary>
        /// Its value repeats the field name exactly, unlike the snake-case keys around it.
        /// </summary>
        public const string ajouterLesClassementsNonJouables = "ajouterLesClassementsNonJouables";

        public const string calendrier = "calendrier";
        public const string nouveauRapportObservation = "nouveau_rapport_observation";
        public const string finRapportObservation = "fin_rapport_observation";

        public const string choisirContrat = "choisir_contrat";
        public const string choisirContratCoach = "choisir_contrat_coach";

        public const string rapportEspoirFin = "rapport_espoir_fin";
        public const string espoirChoix = "espoir_choix";

        //evenements fins de saisons
        public const string finSaisonReguliere = "fin_saison_reguliere";
        /// <summary>
        /// verifyplayoff drops the underscores and capitals of its field name.
        /// </summary>
        public const string verifyPlayoff = "verifyplayoff";

        //simulations d evenements
        public const string simuAgrandissementSalleBudgetInsufisant = "simuagrandissementsallebudgetinsufisant";
        /// <summary>
        /// Room-extension simulation outcomes: insufficient budget, accepted and refused, all in
        /// lower case run together.
        /// </summary>
        public const string simuAgrandissementSalleAccepte = "simuagrandissementsalleaccepte";
        public const string simuAgrandissementSalleRefuse = "simuagrandissementsallerefuse";

        public const string simulerCoupeTour = "simuler_coupe_tour";

        #region EURO
        /// <summary>
        /// Euroleague keys cover regular-season end, TOP16 end, playoffs end and final ranking;
        /// Eurocup and Eurochallenge repeat the same four.
        /// </summary>
        public const string finSaisonReguliereEuroleague = "fin_saison_reguliere_euroleague";
        public const string finTop16Euroleague = "fin_top16_euroleague";
        public const string finPlayoffsEuroleague = "fin_playoffs_euroleague";
        public const string doClassementFinalEuroleague = "do_classement_final_euroleague";
        #endregion

        #region TRANSFERTS
        //transfert/fa
        public const string choisirTransfert = "choisir_transfert";
        public const string choisirPret = "choisir_pret";
        public const string finEnvoiOffresTransfert = "fin_envoi_offres_transfert";
        public const string limiteReponseTransfert = "limite_reponse_transfert";
        public const string limiteReponsePret = "limite_reponse_pret";
        public const string limiteEnvoiContrat = "limite_envoi_contrat";
        #endregion

        public const string finSaisonReguliereEurocup = "fin_saison_reguliere_eurocup";
        public const string finTop16Eurocup = "fin_top16_eurocup";
        public const string finPlayoffsEurocup = "fin_playoffs_eurocup";
        public const string doClassementFinalEurocup = "do_classement_final_eurocup";

        /// <summary>
        /// Here the TOP16 key is declared before the regular-season key, which changes nothing
        /// since each is a separate constant.
        /// </summary>
        public const string finTop16Eurochallenge = "fin_top16_eurochallenge";
        public const string finSaisonReguliereEurochallenge = "fin_saison_reguliere_eurochallenge";
        public const string finPlayoffsEurochallenge = "fin_playoffs_eurochallenge";
        public const string doClassementFinalEurochallenge = "do_classement_final_eurochallenge";

        //evt trade
        public const string choisirTrade = "choisir_trade";
        public const string envoyerPostulation = "envoyer_postulation";

        public const string finSaisonReguliereNcaa = "fin_saison_reguliere_ncaa";
        /// <summary>
        /// NCAA keys: regular-season end, passage to phase 1, and March Madness advance.
        /// </summary>
        public const string passagePhase1Ncaa = "passage_phase1_ncaa";
        public const string avancementMarchMadness = "avancement_march_madness";

        public const string pronostic = "pronostic";

        #region DRAFT
        // Ajout DRAFT
        public const string genererTirageAuSortDraft = "GenererTirageAuSortDraft";
        /// <summary>
        /// Draft values equal their field names with a capital first letter.
        /// </summary>
        public const string genererJoueursInscritsALaDraft = "GenererJoueursInscritsALaDraft";
        public const string simulerLaDraft = "SimulerLaDraft";
        public const string supprimerEvenements = "SupprimerEvenements";
        #endregion

    }
}

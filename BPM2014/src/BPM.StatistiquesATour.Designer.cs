namespace BPM2014 {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class BPM {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Blocks.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_EVOLUTION_BLOCKS {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_EVOLUTION_BLOCKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passes.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_EVOLUTION_BP {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_EVOLUTION_BP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Eval.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_EVOLUTION_EVAL {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_EVOLUTION_EVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interceptions.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_EVOLUTION_INTER {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_EVOLUTION_INTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Minutes.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_EVOLUTION_MIN {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_EVOLUTION_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passes décisives.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_EVOLUTION_PD {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_EVOLUTION_PD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Points.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_EVOLUTION_POINTS {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_EVOLUTION_POINTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rebonds.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_EVOLUTION_REB {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_EVOLUTION_REB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rebonds Def.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_EVOLUTION_REBDEF {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_EVOLUTION_REBDEF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rebonds Off.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_EVOLUTION_REBOFF {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_EVOLUTION_REBOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poste occupé.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_MOYENNE_SAISON {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_MOYENNE_SAISON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_NOM {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_NOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reste.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_RESTE_EQUIPE {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_RESTE_EQUIPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statistiques Détaillées.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_TITRE {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type du Graphique.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_TYPE_GRAPHIQUE {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_TYPE_GRAPHIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Victoires.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_VICTOIRES {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_VICTOIRES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attaquant.
        /// </summary>
        internal static string STATLIGUE_ATT {
            get {
                return ResourceManager.GetString("STATLIGUE_ATT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Changer joueur adverse.
        /// </summary>
        internal static string STATLIGUE_CHANGER {
            get {
                return ResourceManager.GetString("STATLIGUE_CHANGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Collectives.
        /// </summary>
        internal static string STATLIGUE_COL {
            get {
                return ResourceManager.GetString("STATLIGUE_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défenseur.
        /// </summary>
        internal static string STATLIGUE_DEF {
            get {
                return ResourceManager.GetString("STATLIGUE_DEF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Individuelles.
        /// </summary>
        internal static string STATLIGUE_INDIV {
            get {
                return ResourceManager.GetString("STATLIGUE_INDIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb Matchs.
        /// </summary>
        internal static string STATLIGUE_NB {
            get {
                return ResourceManager.GetString("STATLIGUE_NB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb Vic.
        /// </summary>
        internal static string STATLIGUE_VIC {
            get {
                return ResourceManager.GetString("STATLIGUE_VIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statistiques des Fautes.
        /// </summary>
        internal static string STATS_FAUTES {
            get {
                return ResourceManager.GetString("STATS_FAUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statistiques des Fautes de Provocation.
        /// </summary>
        internal static string STATS_FAUTES_PROV {
            get {
                return ResourceManager.GetString("STATS_FAUTES_PROV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statistiques des Points.
        /// </summary>
        internal static string STATS_POINTS {
            get {
                return ResourceManager.GetString("STATS_POINTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statistiques des Points à 3 points.
        /// </summary>
        internal static string STATS_POINTS_3PTS {
            get {
                return ResourceManager.GetString("STATS_POINTS_3PTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statistiques des Rebonds Défensifs.
        /// </summary>
        internal static string STATS_REBONDS_DEF {
            get {
                return ResourceManager.GetString("STATS_REBONDS_DEF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statistiques des Rebonds Offensifs.
        /// </summary>
        internal static string STATS_REBONDS_OFF {
            get {
                return ResourceManager.GetString("STATS_REBONDS_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivant.
        /// </summary>
        internal static string SUIVANT {
            get {
                return ResourceManager.GetString("SUIVANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Blessure de longue durée.
        /// </summary>
        internal static string SUJET_BLESSURE {
            get {
                return ResourceManager.GetString("SUJET_BLESSURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demande de Financement.
        /// </summary>
        internal static string SUJET_DEMANDE_FINANCEMENT {
            get {
                return ResourceManager.GetString("SUJET_DEMANDE_FINANCEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demande de travaux.
        /// </summary>
        internal static string SUJET_DEMANDE_TRAVAUX {
            get {
                return ResourceManager.GetString("SUJET_DEMANDE_TRAVAUX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;avenir de .
        /// </summary>
        internal static string SUJET_MESSAGE_56 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_56", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ) vous intéresse.
        /// </summary>
        internal static string SUJET_MESSAGE_56_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_56_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La période de gain de temps est t&apos;elle terminée ?.
        /// </summary>
        internal static string SUJET_MESSAGE_57 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_57", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre fin de saison ?.
        /// </summary>
        internal static string SUJET_MESSAGE_57_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_57_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La semaine risque t&apos;elle d&apos;être courte ?.
        /// </summary>
        internal static string SUJET_MESSAGE_58 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_58", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ) souhaite devenir titulaire.
        /// </summary>
        internal static string SUJET_MESSAGE_58_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_58_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une date pour le match  vous conviendrait-elle ?.
        /// </summary>
        internal static string SUJET_MESSAGE_59 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_59", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ) admet ne pas avoir percuté.
        /// </summary>
        internal static string SUJET_MESSAGE_59_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_59_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ) s&apos;estime sous-payé.
        /// </summary>
        internal static string SUJET_MESSAGE_60_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_60_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ) serait ravi d&apos;évoluer sous vos couleurs.
        /// </summary>
        internal static string SUJET_MESSAGE_60_1_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_60_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ) s&apos;estime sous-payé.
        /// </summary>
        internal static string SUJET_MESSAGE_60_2 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_60_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ) serait ravi d&apos;évoluer sous vos couleurs.
        /// </summary>
        internal static string SUJET_MESSAGE_60_2_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_60_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il souhaite que l&apos;entraînement soit plus dur..
        /// </summary>
        internal static string SUJET_MESSAGE_61_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_61_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ) vaut un sacré coup d&apos;essai.
        /// </summary>
        internal static string SUJET_MESSAGE_61_1_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_61_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il souhaite que l&apos;entraînement soit asouplit.
        /// </summary>
        internal static string SUJET_MESSAGE_61_2 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_61_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il est intéressant.
        /// </summary>
        internal static string SUJET_MESSAGE_61_2_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_61_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vu les problèmes financiers je le transfère..
        /// </summary>
        internal static string SUJET_MESSAGE_62_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_62_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ) incompatible avec ma politique de recrutement.
        /// </summary>
        internal static string SUJET_MESSAGE_62_1_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_62_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vu les problèmes financiers je le transfère..
        /// </summary>
        internal static string SUJET_MESSAGE_63_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_63_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ) incompatible avec ma politique de recrutement.
        /// </summary>
        internal static string SUJET_MESSAGE_63_1_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_63_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre pouvez me prêter 
        /// </summary>
        internal static string SUJET_MESSAGE_64 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        internal static string SUJET_MESSAGE_64_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_64_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pouvez vous me transférer .
        /// </summary>
        internal static string SUJET_MESSAGE_65 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_65", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ͘.
        /// </summary>
        internal static string SUJET_MESSAGE_65_1 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_65_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez de l&apos;argent ?.
        /// </summary>
        internal static string SUJET_MESSAGE_66 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_66", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre saison ? Les joueurs souhaite une réponse&gt;&gt; Imprécision des gens&gt;&gt;&gt; Les joueurs en fin de contrat pose problèmes&gt;&gt;.
        /// </summary>
        internal static string SUJET_MESSAGE_67 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_67", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les produits de merchandising sont franchement pas terrible..
        /// </summary>
        internal static string SUJET_MESSAGE_68 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_68", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les préparateurs ne proposent pas de nouveaux protocoles..
        /// </summary>
        internal static string SUJET_MESSAGE_69 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_69", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trouver moi des idées de protocoles..
        /// </summary>
        internal static string SUJET_MESSAGE_70 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_70", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le droit aux images tarde à rentrer..
        /// </summary>
        internal static string SUJET_MESSAGE_71 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_71", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous devriez revoir votre tactique..
        /// </summary>
        internal static string SUJET_MESSAGE_72 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_72", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les installations ont farendement besoin de travaux (sol trampoline ...)..
        /// </summary>
        internal static string SUJET_MESSAGE_73 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_73", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les conditions logistiques laissent à désirer (changer de vestiaires ...)..
        /// </summary>
        internal static string SUJET_MESSAGE_74_0 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_74_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le club peut être amené à fermer 6 mois..
        /// </summary>
        internal static string SUJET_MESSAGE_75_0 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_75_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 cas à étudier en urgence.
        /// </summary>
        internal static string SUJET_MESSAGE_94 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_94", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plusieurs cas à étudier en urgence.
        /// </summary>
        internal static string SUJET_MESSAGE_95 {
            get {
                return ResourceManager.GetString("SUJET_MESSAGE_95", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les objectifs ont-ils été atteint ?.
        /// </summary>
        internal static string SUJET_OBJECTIFS {
            get {
                return ResourceManager.GetString("SUJET_OBJECTIFS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attribution des primes : match &amp; viré&gt;&gt;.
        /// </summary>
        internal static string SUJET_PRIME {
            get {
                return ResourceManager.GetString("SUJET_PRIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre accord m&apos;empêche d&apos;aller dans le sens des joueurs !!.
        /// </summary>
        internal static string SUJET_REPRISE {
            get {
                return ResourceManager.GetString("SUJET_REPRISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les joueurs de retour de sélection troublent le bon fonctionnement du groupe, leur accès au club sera refusé&gt;&gt;.
        /// </summary>
        internal static string SUJET_RETOUR {
            get {
                return ResourceManager.GetString("SUJET_RETOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nous avons des problèmes avec l&apos;entraîneur .
        /// </summary>
        internal static string SUJET_STAFF {
            get {
                return ResourceManager.GetString("SUJET_STAFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer ce système ?.
        /// </summary>
        internal static string SUPPRIMER_SYSTEME {
            get {
                return ResourceManager.GetString("SUPPRIMER_SYSTEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les sauvegardes auto vont reprendre normalement à la prochaine saison .
        /// </summary>
        internal static string SYSTEME_SAVE_AUTO {
            get {
                return ResourceManager.GetString("SYSTEME_SAVE_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les sauvegardes auto de votre firme sont arrêtées!!.
        /// </summary>
        internal static string SYSTEME_STOP {
            get {
                return ResourceManager.GetString("SYSTEME_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Possession longue.
        /// </summary>
        internal static string TACTIQUE_0 {
            get {
                return ResourceManager.GetString("TACTIQUE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Possession moyenne.
        /// </summary>
        internal static string TACTIQUE_1 {
            get {
                return ResourceManager.GetString("TACTIQUE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Possession courte.
        /// </summary>
        internal static string TACTIQUE_2 {
            get {
                return ResourceManager.GetString("TACTIQUE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pressing.
        /// </summary>
        internal static string TACTIQUE_3 {
            get {
                return ResourceManager.GetString("TACTIQUE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contre.
        /// </summary>
        internal static string TACTIQUE_4 {
            get {
                return ResourceManager.GetString("TACTIQUE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Blocage.
        /// </summary>
        internal static string TACTIQUE_5 {
            get {
                return ResourceManager.GetString("TACTIQUE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        internal static string TACTIQUE_ANNULER {
            get {
                return ResourceManager.GetString("TACTIQUE_ANNULER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charger.
        /// </summary>
        internal static string TACTIQUE_CHARGER {
            get {
                return ResourceManager.GetString("TACTIQUE_CHARGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choix du système:.
        /// </summary>
        internal static string TACTIQUE_CO_SYSTEME {
            get {
                return ResourceManager.GetString("TACTIQUE_CO_SYSTEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Distribution du temps de jeu.
        /// </summary>
        internal static string TACTIQUE_COL_DISTTIR {
            get {
                return ResourceManager.GetString("TACTIQUE_COL_DISTTIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Possession.
        /// </summary>
        internal static string TACTIQUE_COL_POSSESSION {
            get {
                return ResourceManager.GetString("TACTIQUE_COL_POSSESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remise de cotés.
        /// </summary>
        internal static string TACTIQUE_COL_REMISE_COTE {
            get {
                return ResourceManager.GetString("TACTIQUE_COL_REMISE_COTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Style.
        /// </summary>
        internal static string TACTIQUE_COL_STYLE {
            get {
                return ResourceManager.GetString("TACTIQUE_COL_STYLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Style.
        /// </summary>
        internal static string TACTIQUE_COL_SYSTEME {
            get {
                return ResourceManager.GetString("TACTIQUE_COL_SYSTEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de jeu.
        /// </summary>
        internal static string TACTIQUE_COL_TYPE {
            get {
                return ResourceManager.GetString("TACTIQUE_COL_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Collective.
        /// </summary>
        internal static string TACTIQUE_COLLECTIVE {
            get {
                return ResourceManager.GetString("TACTIQUE_COLLECTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Placement défensif.
        /// </summary>
        internal static string TACTIQUE_DEFENSE {
            get {
                return ResourceManager.GetString("TACTIQUE_DEFENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défensif.
        /// </summary>
        internal static string TACTIQUE_DEFENSIF {
            get {
                return ResourceManager.GetString("TACTIQUE_DEFENSIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MB.
        /// </summary>
        internal static string TACTIQUE_FORMATION_1 {
            get {
                return ResourceManager.GetString("TACTIQUE_FORMATION_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à M.
        /// </summary>
        internal static string TACTIQUE_FORMATION_1_1 {
            get {
                return ResourceManager.GetString("TACTIQUE_FORMATION_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formation moderne.
        /// </summary>
        internal static string TACTIQUE_FORMATION_MODERNE {
            get {
                return ResourceManager.GetString("TACTIQUE_FORMATION_MODERNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        internal static string TACTIQUE_INDIV {
            get {
                return ResourceManager.GetString("TACTIQUE_INDIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Placement individuel.
        /// </summary>
        internal static string TACTIQUE_INDIVIDUEL {
            get {
                return ResourceManager.GetString("TACTIQUE_INDIVIDUEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offensif.
        /// </summary>
        internal static string TACTIQUE_OFFENSIF {
            get {
                return ResourceManager.GetString("TACTIQUE_OFFENSIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Courte (Chantier) 3.
        /// </summary>
        internal static string TACTIQUE_POSSESSION_COURTE {
            get {
                return ResourceManager.GetString("TACTIQUE_POSSESSION_COURTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longue (Contre) 1.
        /// </summary>
        internal static string TACTIQUE_POSSESSION_LONGUE {
            get {
                return ResourceManager.GetString("TACTIQUE_POSSESSION_LONGUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moyenne (Pressing) 2.
        /// </summary>
        internal static string TACTIQUE_POSSESSION_MOYENNE {
            get {
                return ResourceManager.GetString("TACTIQUE_POSSESSION_MOYENNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à %.
        /// </summary>
        internal static string TACTIQUE_POURCENTAGE {
            get {
                return ResourceManager.GetString("TACTIQUE_POURCENTAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prs.
        /// </summary>
        internal static string TACTIQUE_PRESS {
            get {
                return ResourceManager.GetString("TACTIQUE_PRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pressing.
        /// </summary>
        internal static string TACTIQUE_PRESSING {
            get {
                return ResourceManager.GetString("TACTIQUE_PRESSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La moyenne (ou la longue) peut tenir plus longtemps mais moins efficacement.
        /// </summary>
        internal static string TACTIQUE_PRESSION_EXPLICATION {
            get {
                return ResourceManager.GetString("TACTIQUE_PRESSION_EXPLICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder.
        /// </summary>
        internal static string TACTIQUE_SAUVEGARDER {
            get {
                return ResourceManager.GetString("TACTIQUE_SAUVEGARDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauver.
        /// </summary>
        internal static string TACTIQUE_SAUVER {
            get {
                return ResourceManager.GetString("TACTIQUE_SAUVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Acc.
        /// </summary>
        internal static string TACTIQUE_SYSTEME_ACCUEIL {
            get {
                return ResourceManager.GetString("TACTIQUE_SYSTEME_ACCUEIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ap.
        /// </summary>
        internal static string TACTIQUE_SYSTEME_APPRENTISSAGE {
            get {
                return ResourceManager.GetString("TACTIQUE_SYSTEME_APPRENTISSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description.
        /// </summary>
        internal static string TACTIQUE_SYSTEME_DESCRIPTION {
            get {
                return ResourceManager.GetString("TACTIQUE_SYSTEME_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à El.
        /// </summary>
        internal static string TACTIQUE_SYSTEME_DUREE {
            get {
                return ResourceManager.GetString("TACTIQUE_SYSTEME_DUREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ft.
        /// </summary>
        internal static string TACTIQUE_SYSTEME_FORMATION {
            get {
                return ResourceManager.GetString("TACTIQUE_SYSTEME_FORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mo.
        /// </summary>
        internal static string TACTIQUE_SYSTEME_MONTRER {
            get {
                return ResourceManager.GetString("TACTIQUE_SYSTEME_MONTRER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Distribution de l&apos;ultime temps de jeu par membre individuellement.
        /// </summary>
        internal static string TACTIQUE_TINT {
            get {
                return ResourceManager.GetString("TACTIQUE_TINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone 131.
        /// </summary>
        internal static string TACTIQUE_ZONE_131 {
            get {
                return ResourceManager.GetString("TACTIQUE_ZONE_131", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone 23.
        /// </summary>
        internal static string TACTIQUE_ZONE_23 {
            get {
                return ResourceManager.GetString("TACTIQUE_ZONE_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone 32.
        /// </summary>
        internal static string TACTIQUE_ZONE_32 {
            get {
                return ResourceManager.GetString("TACTIQUE_ZONE_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps mort.
        /// </summary>
        internal static string TEMPS_MORT {
            get {
                return ResourceManager.GetString("TEMPS_MORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps Mort.
        /// </summary>
        internal static string TEMPS_MORT1 {
            get {
                return ResourceManager.GetString("TEMPS_MORT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps-Mort / Minute.
        /// </summary>
        internal static string TEMPS_MORT2 {
            get {
                return ResourceManager.GetString("TEMPS_MORT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tirage des calendriers.
        /// </summary>
        internal static string TIRAGE_CALENDRIER_DEBUT {
            get {
                return ResourceManager.GetString("TIRAGE_CALENDRIER_DEBUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coupe : 128 équipes à 32 sorties à 8.
        /// </summary>
        internal static string TIRAGE_COUPE {
            get {
                return ResourceManager.GetString("TIRAGE_COUPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligue : 16 équipes en tout.
        /// </summary>
        internal static string TIRAGE_LIGUE {
            get {
                return ResourceManager.GetString("TIRAGE_LIGUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tirage au sort de la coupe.
        /// </summary>
        internal static string TIRAGE_SORT_COUPE_MILIEU {
            get {
                return ResourceManager.GetString("TIRAGE_SORT_COUPE_MILIEU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Agace.
        /// </summary>
        internal static string TITRE_AGACE {
            get {
                return ResourceManager.GetString("TITRE_AGACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat de forme pour .
        /// </summary>
        internal static string TITRE_AGACE_1 {
            get {
                return ResourceManager.GetString("TITRE_AGACE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conseil Régional.
        /// </summary>
        internal static string TITRE_CONSEIL_REGIONAL {
            get {
                return ResourceManager.GetString("TITRE_CONSEIL_REGIONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat refusé.
        /// </summary>
        internal static string TITRE_CONTRAT_REFUSE {
            get {
                return ResourceManager.GetString("TITRE_CONTRAT_REFUSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le contrat de  est malheureusement refusé.
        /// </summary>
        internal static string TITRE_CONTRAT_REFUSE_1 {
            get {
                return ResourceManager.GetString("TITRE_CONTRAT_REFUSE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dirigeant.
        /// </summary>
        internal static string TITRE_DIRIGEANT {
            get {
                return ResourceManager.GetString("TITRE_DIRIGEANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligue.
        /// </summary>
        internal static string TITRE_LIGUE {
            get {
                return ResourceManager.GetString("TITRE_LIGUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mecontentement.
        /// </summary>
        internal static string TITRE_MECONTENTEMENT {
            get {
                return ResourceManager.GetString("TITRE_MECONTENTEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mon temps de jeu est trop faible. 
        /// </summary>
        internal static string TITRE_MECONTENTEMENT_1 {
            get {
                return ResourceManager.GetString("TITRE_MECONTENTEMENT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nul.
        /// </summary>
        internal static string TITRE_MESSAGE_100 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de l&apos;entrainement exceptionnel.
        /// </summary>
        internal static string TITRE_MESSAGE_102 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre entraînement minute par minute est fini.
        /// </summary>
        internal static string TITRE_MESSAGE_103 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sinon fermez les fenetres ouvertes avec un seul clique.
        /// </summary>
        internal static string TITRE_MESSAGE_103_1 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_103_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bravo.
        /// </summary>
        internal static string TITRE_MESSAGE_96 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_96", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre entraînement minute par minute est fini.
        /// </summary>
        internal static string TITRE_MESSAGE_96_1 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_96_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Victoire éclatante.
        /// </summary>
        internal static string TITRE_MESSAGE_97 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_97", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre entraînement minute par minute est fini.
        /// </summary>
        internal static string TITRE_MESSAGE_97_1 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_97_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défaite logique.
        /// </summary>
        internal static string TITRE_MESSAGE_98 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_98", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre entraînement minute par minute est fini.
        /// </summary>
        internal static string TITRE_MESSAGE_98_1 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_98_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Regrettable.
        /// </summary>
        internal static string TITRE_MESSAGE_99_0 {
            get {
                return ResourceManager.GetString("TITRE_MESSAGE_99_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualification.
        /// </summary>
        internal static string TITRE_QUALIFICATION {
            get {
                return ResourceManager.GetString("TITRE_QUALIFICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intérêt pour .
        /// </summary>
        internal static string TITRE_REMPLACANTS {
            get {
                return ResourceManager.GetString("TITRE_REMPLACANTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remplaçants.
        /// </summary>
        internal static string TITRE_REMPLACANTS_1 {
            get {
                return ResourceManager.GetString("TITRE_REMPLACANTS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème de salaire de .
        /// </summary>
        internal static string TITRE_SALAIRE {
            get {
                return ResourceManager.GetString("TITRE_SALAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Info scout de .
        /// </summary>
        internal static string TITRE_SCOUT {
            get {
                return ResourceManager.GetString("TITRE_SCOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention.
        /// </summary>
        internal static string TM_ATTENTION {
            get {
                return ResourceManager.GetString("TM_ATTENTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il faut encore avancer dans la TRF et s&apos;accrocher. Foncez !.
        /// </summary>
        internal static string TM_ATTENTION_1 {
            get {
                return ResourceManager.GetString("TM_ATTENTION_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention ma santé, mon train train.
        /// </summary>
        internal static string TM_ATTENTION_RETOUR {
            get {
                return ResourceManager.GetString("TM_ATTENTION_RETOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention au risque d&apos;être fatigué.
        /// </summary>
        internal static string TM_ATTENTION_RETOUR_1 {
            get {
                return ResourceManager.GetString("TM_ATTENTION_RETOUR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je ne serais disponible que s&apos;il n&apos;y a pas cet effort sur le comportement collectif.
        /// </summary>
        internal static string TM_COLLECTIF {
            get {
                return ResourceManager.GetString("TM_COLLECTIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bien m&apos;être, train train habituel, semaine avec le concentré.
        /// </summary>
        internal static string TM_CONCENTRE {
            get {
                return ResourceManager.GetString("TM_CONCENTRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Protection de ma santé avant la TRF.
        /// </summary>
        internal static string TM_CONCENTRE_1 {
            get {
                return ResourceManager.GetString("TM_CONCENTRE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Faire attention.
        /// </summary>
        internal static string TM_CONTINUER {
            get {
                return ResourceManager.GetString("TM_CONTINUER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Continuer comme ça.
        /// </summary>
        internal static string TM_CONTINUER2 {
            get {
                return ResourceManager.GetString("TM_CONTINUER2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je me sens très bien et ma blessure me fait partie du passé.
        /// </summary>
        internal static string TM_CONTINUER2_1 {
            get {
                return ResourceManager.GetString("TM_CONTINUER2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Protection de l&apos;équipe et ma santé avant la TRF.
        /// </summary>
        internal static string TM_CONTINUER3 {
            get {
                return ResourceManager.GetString("TM_CONTINUER3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je joue dans le match de TRF, l&apos;équipe est prioritaire.
        /// </summary>
        internal static string TM_CONTINUER3_1 {
            get {
                return ResourceManager.GetString("TM_CONTINUER3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je veux jouer plus.
        /// </summary>
        internal static string TM_ENCORE_PLUS {
            get {
                return ResourceManager.GetString("TM_ENCORE_PLUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je veux un meilleur temps de jeu au risque de pusculer à la TRF.
        /// </summary>
        internal static string TM_ENCORE_PLUS_1 {
            get {
                return ResourceManager.GetString("TM_ENCORE_PLUS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je veux absolument plus jouer.
        /// </summary>
        internal static string TM_MIEUX_FAIRE {
            get {
                return ResourceManager.GetString("TM_MIEUX_FAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je n&apos;obéirais pas pour avoir plus de temps de jeu.
        /// </summary>
        internal static string TM_MIEUX_FAIRE_1 {
            get {
                return ResourceManager.GetString("TM_MIEUX_FAIRE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plutôt négatif.
        /// </summary>
        internal static string TM_NEGATIF {
            get {
                return ResourceManager.GetString("TM_NEGATIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je n&apos;accepterais pas de participer à la TRF.
        /// </summary>
        internal static string TM_NEGATIF_1 {
            get {
                return ResourceManager.GetString("TM_NEGATIF_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Foncez.
        /// </summary>
        internal static string TM_NEUTRE {
            get {
                return ResourceManager.GetString("TM_NEUTRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je suis en forme et prêt à enchainer les enchainements.
        /// </summary>
        internal static string TM_NEUTRE_1 {
            get {
                return ResourceManager.GetString("TM_NEUTRE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas spécialement.
        /// </summary>
        internal static string TM_PAS_GRAND_CHOSE {
            get {
                return ResourceManager.GetString("TM_PAS_GRAND_CHOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je veux être plus ménagé pour la TRF.
        /// </summary>
        internal static string TM_PAS_GRAND_CHOSE_1 {
            get {
                return ResourceManager.GetString("TM_PAS_GRAND_CHOSE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je me sens bien.
        /// </summary>
        internal static string TM_POSITIF {
            get {
                return ResourceManager.GetString("TM_POSITIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je suis apte à participer à la TRF.
        /// </summary>
        internal static string TM_POSITIF_1 {
            get {
                return ResourceManager.GetString("TM_POSITIF_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Relâcher la pression.
        /// </summary>
        internal static string TM_RELACHER {
            get {
                return ResourceManager.GetString("TM_RELACHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je ne suis pas en forme actuellement.
        /// </summary>
        internal static string TM_RELACHER_1 {
            get {
                return ResourceManager.GetString("TM_RELACHER_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rien.
        /// </summary>
        internal static string TM_RIEN {
            get {
                return ResourceManager.GetString("TM_RIEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je participerais à la TRF mais je ne suis pas apte.
        /// </summary>
        internal static string TM_RIEN_1 {
            get {
                return ResourceManager.GetString("TM_RIEN_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rien à perdre dans la TRF.
        /// </summary>
        internal static string TM_RIEN_PERDU {
            get {
                return ResourceManager.GetString("TM_RIEN_PERDU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je ne participerais pas à la TRF.
        /// </summary>
        internal static string TM_RIEN_PERDU_1 {
            get {
                return ResourceManager.GetString("TM_RIEN_PERDU_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro du Maillot.
        /// </summary>
        internal static string TOOLTIP_NUMERO {
            get {
                return ResourceManager.GetString("TOOLTIP_NUMERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 128.
        /// </summary>
        internal static string TOUR_COUPE_128 {
            get {
                return ResourceManager.GetString("TOUR_COUPE_128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 16.
        /// </summary>
        internal static string TOUR_COUPE_16 {
            get {
                return ResourceManager.GetString("TOUR_COUPE_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2.
        /// </summary>
        internal static string TOUR_COUPE_2 {
            get {
                return ResourceManager.GetString("TOUR_COUPE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 32.
        /// </summary>
        internal static string TOUR_COUPE_32 {
            get {
                return ResourceManager.GetString("TOUR_COUPE_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4.
        /// </summary>
        internal static string TOUR_COUPE_4 {
            get {
                return ResourceManager.GetString("TOUR_COUPE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 64.
        /// </summary>
        internal static string TOUR_COUPE_64 {
            get {
                return ResourceManager.GetString("TOUR_COUPE_64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 8.
        /// </summary>
        internal static string TOUR_COUPE_8 {
            get {
                return ResourceManager.GetString("TOUR_COUPE_8", resourceCulture);
            }
        }
    }
}

namespace BPM2014 {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la recherche des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class BPM {

        internal static string ESPOIR_RAPPORT {
            get {
                return ResourceManager.GetString("ESPOIR_RAPPORT", resourceCulture);
            }
        }
        
        internal static string ESPOIR_REBOND {
            get {
                return ResourceManager.GetString("ESPOIR_REBOND", resourceCulture);
            }
        }
        
        internal static string ESPOIR_RECRUTER {
            get {
                return ResourceManager.GetString("ESPOIR_RECRUTER", resourceCulture);
            }
        }
        
        internal static string EUROLEAGUE_FINAL4 {
            get {
                return ResourceManager.GetString("EUROLEAGUE_FINAL4", resourceCulture);
            }
        }
        
        internal static string EUROLEAGUE_PLAYOFFS {
            get {
                return ResourceManager.GetString("EUROLEAGUE_PLAYOFFS", resourceCulture);
            }
        }
        
        internal static string EUROLEAGUE_PRELIM {
            get {
                return ResourceManager.GetString("EUROLEAGUE_PRELIM", resourceCulture);
            }
        }
        
        internal static string EUROLEAGUE_PRELIM_ABREV {
            get {
                return ResourceManager.GetString("EUROLEAGUE_PRELIM_ABREV", resourceCulture);
            }
        }
        
        internal static string EUROLEAGUE_TOP16 {
            get {
                return ResourceManager.GetString("EUROLEAGUE_TOP16", resourceCulture);
            }
        }
        
        internal static string EVOLUTION_SCORE {
            get {
                return ResourceManager.GetString("EVOLUTION_SCORE", resourceCulture);
            }
        }
        
        internal static string EXISTE_DEJA {
            get {
                return ResourceManager.GetString("EXISTE_DEJA", resourceCulture);
            }
        }
        
        internal static string FATIGUE {
            get {
                return ResourceManager.GetString("FATIGUE", resourceCulture);
            }
        }
        
        internal static string FEMALE_TEAM {
            get {
                return ResourceManager.GetString("FEMALE_TEAM", resourceCulture);
            }
        }
        
        internal static string FENETRE {
            get {
                return ResourceManager.GetString("FENETRE", resourceCulture);
            }
        }
        
        internal static string FEUILLE_MATCH {
            get {
                return ResourceManager.GetString("FEUILLE_MATCH", resourceCulture);
            }
        }
        
        internal static string FIN_MATCH {
            get {
                return ResourceManager.GetString("FIN_MATCH", resourceCulture);
            }
        }
        
        internal static string FIN_QUART_TEMPS {
            get {
                return ResourceManager.GetString("FIN_QUART_TEMPS", resourceCulture);
            }
        }
        
        internal static string FIN_SCOUT {
            get {
                return ResourceManager.GetString("FIN_SCOUT", resourceCulture);
            }
        }
        
        internal static string FINALE_NBA {
            get {
                return ResourceManager.GetString("FINALE_NBA", resourceCulture);
            }
        }
        
        internal static string FINALE_NBA_0 {
            get {
                return ResourceManager.GetString("FINALE_NBA_0", resourceCulture);
            }
        }
        
        internal static string FINALE_NBA_1 {
            get {
                return ResourceManager.GetString("FINALE_NBA_1", resourceCulture);
            }
        }
        
        internal static string FINANCE_1 {
            get {
                return ResourceManager.GetString("FINANCE_1", resourceCulture);
            }
        }
        
        internal static string FINANCE_10 {
            get {
                return ResourceManager.GetString("FINANCE_10", resourceCulture);
            }
        }
        
        internal static string FINANCE_11 {
            get {
                return ResourceManager.GetString("FINANCE_11", resourceCulture);
            }
        }
        
        internal static string FINANCE_11_1 {
            get {
                return ResourceManager.GetString("FINANCE_11_1", resourceCulture);
            }
        }
        
        internal static string FINANCE_12 {
            get {
                return ResourceManager.GetString("FINANCE_12", resourceCulture);
            }
        }
        
        internal static string FINANCE_12_1 {
            get {
                return ResourceManager.GetString("FINANCE_12_1", resourceCulture);
            }
        }
        
        internal static string FINANCE_2 {
            get {
                return ResourceManager.GetString("FINANCE_2", resourceCulture);
            }
        }
        
        internal static string FINANCE_3 {
            get {
                return ResourceManager.GetString("FINANCE_3", resourceCulture);
            }
        }
        
        internal static string FINANCE_3_1 {
            get {
                return ResourceManager.GetString("FINANCE_3_1", resourceCulture);
            }
        }
        
        internal static string FINANCE_4 {
            get {
                return ResourceManager.GetString("FINANCE_4", resourceCulture);
            }
        }
        
        internal static string FINANCE_5 {
            get {
                return ResourceManager.GetString("FINANCE_5", resourceCulture);
            }
        }
        
        internal static string FINANCE_6 {
            get {
                return ResourceManager.GetString("FINANCE_6", resourceCulture);
            }
        }
        
        internal static string FINANCE_7 {
            get {
                return ResourceManager.GetString("FINANCE_7", resourceCulture);
            }
        }
        
        internal static string FINANCE_8 {
            get {
                return ResourceManager.GetString("FINANCE_8", resourceCulture);
            }
        }
        
        internal static string FINANCE_9 {
            get {
                return ResourceManager.GetString("FINANCE_9", resourceCulture);
            }
        }
        
        internal static string FINANCE_ACHAT {
            get {
                return ResourceManager.GetString("FINANCE_ACHAT", resourceCulture);
            }
        }
        
        internal static string FINANCE_ANNUEL {
            get {
                return ResourceManager.GetString("FINANCE_ANNUEL", resourceCulture);
            }
        }
        
        internal static string FINANCE_AUCUNE {
            get {
                return ResourceManager.GetString("FINANCE_AUCUNE", resourceCulture);
            }
        }
        
        internal static string FINANCE_AUT {
            get {
                return ResourceManager.GetString("FINANCE_AUT", resourceCulture);
            }
        }
        
        internal static string FINANCE_AUTRE {
            get {
                return ResourceManager.GetString("FINANCE_AUTRE", resourceCulture);
            }
        }
        
        internal static string FINANCE_BA {
            get {
                return ResourceManager.GetString("FINANCE_BA", resourceCulture);
            }
        }
        
        internal static string FINANCE_BILAN {
            get {
                return ResourceManager.GetString("FINANCE_BILAN", resourceCulture);
            }
        }
        
        internal static string FINANCE_BM {
            get {
                return ResourceManager.GetString("FINANCE_BM", resourceCulture);
            }
        }
        
        internal static string FINANCE_BMA {
            get {
                return ResourceManager.GetString("FINANCE_BMA", resourceCulture);
            }
        }
        
        internal static string FINANCE_BUDGET {
            get {
                return ResourceManager.GetString("FINANCE_BUDGET", resourceCulture);
            }
        }
        
        internal static string FINANCE_COLLECTIVITE {
            get {
                return ResourceManager.GetString("FINANCE_COLLECTIVITE", resourceCulture);
            }
        }
        
        internal static string FINANCE_COURBE {
            get {
                return ResourceManager.GetString("FINANCE_COURBE", resourceCulture);
            }
        }
        
        internal static string FINANCE_DEBITTE_ABREV {
            get {
                return ResourceManager.GetString("FINANCE_DEBITTE_ABREV", resourceCulture);
            }
        }
        
        internal static string FINANCE_DEBITTE_EXP {
            get {
                return ResourceManager.GetString("FINANCE_DEBITTE_EXP", resourceCulture);
            }
        }
        
        internal static string FINANCE_DET {
            get {
                return ResourceManager.GetString("FINANCE_DET", resourceCulture);
            }
        }
        
        internal static string FINANCE_DETAIL {
            get {
                return ResourceManager.GetString("FINANCE_DETAIL", resourceCulture);
            }
        }
        
        internal static string FINANCE_DROIT {
            get {
                return ResourceManager.GetString("FINANCE_DROIT", resourceCulture);
            }
        }
        
        internal static string FINANCE_E_MS {
            get {
                return ResourceManager.GetString("FINANCE_E_MS", resourceCulture);
            }
        }
        
        internal static string FINANCE_EVOL {
            get {
                return ResourceManager.GetString("FINANCE_EVOL", resourceCulture);
            }
        }
        
        internal static string FINANCE_FIN {
            get {
                return ResourceManager.GetString("FINANCE_FIN", resourceCulture);
            }
        }
        
        internal static string FINANCE_MENSUEL {
            get {
                return ResourceManager.GetString("FINANCE_MENSUEL", resourceCulture);
            }
        }
        
        internal static string FINANCE_MONTANT {
            get {
                return ResourceManager.GetString("FINANCE_MONTANT", resourceCulture);
            }
        }
        
        internal static string FINANCE_NOM {
            get {
                return ResourceManager.GetString("FINANCE_NOM", resourceCulture);
            }
        }
        
        internal static string FINANCE_PREVISION_ABREV {
            get {
                return ResourceManager.GetString("FINANCE_PREVISION_ABREV", resourceCulture);
            }
        }
        
        internal static string FINANCE_PREVISION_EXP {
            get {
                return ResourceManager.GetString("FINANCE_PREVISION_EXP", resourceCulture);
            }
        }
        
        internal static string FINANCE_RECETTE {
            get {
                return ResourceManager.GetString("FINANCE_RECETTE", resourceCulture);
            }
        }
        
        internal static string FINANCE_REPARTITION {
            get {
                return ResourceManager.GetString("FINANCE_REPARTITION", resourceCulture);
            }
        }
        
        internal static string FINANCE_S_ENTRAINEUR {
            get {
                return ResourceManager.GetString("FINANCE_S_ENTRAINEUR", resourceCulture);
            }
        }
        
        internal static string FINANCE_S_J {
            get {
                return ResourceManager.GetString("FINANCE_S_J", resourceCulture);
            }
        }
        
        internal static string FINANCE_S_J_1 {
            get {
                return ResourceManager.GetString("FINANCE_S_J_1", resourceCulture);
            }
        }
        
        internal static string FINANCE_S_KINE {
            get {
                return ResourceManager.GetString("FINANCE_S_KINE", resourceCulture);
            }
        }
        
        internal static string FINANCE_S_MEDECIN {
            get {
                return ResourceManager.GetString("FINANCE_S_MEDECIN", resourceCulture);
            }
        }
        
        internal static string FINANCE_S_PREPARATEUR {
            get {
                return ResourceManager.GetString("FINANCE_S_PREPARATEUR", resourceCulture);
            }
        }
        
        internal static string FINANCE_S_S {
            get {
                return ResourceManager.GetString("FINANCE_S_S", resourceCulture);
            }
        }
        
        internal static string FINANCE_S_SCOUT1 {
            get {
                return ResourceManager.GetString("FINANCE_S_SCOUT1", resourceCulture);
            }
        }
        
        internal static string FINANCE_S_SCOUT2 {
            get {
                return ResourceManager.GetString("FINANCE_S_SCOUT2", resourceCulture);
            }
        }
        
        internal static string FINANCE_S_SCOUT3 {
            get {
                return ResourceManager.GetString("FINANCE_S_SCOUT3", resourceCulture);
            }
        }
        
        internal static string FINANCE_SPONSORING {
            get {
                return ResourceManager.GetString("FINANCE_SPONSORING", resourceCulture);
            }
        }
        
        internal static string FINANCE_STAT {
            get {
                return ResourceManager.GetString("FINANCE_STAT", resourceCulture);
            }
        }
        
        internal static string FINANCE_SUBVENTION {
            get {
                return ResourceManager.GetString("FINANCE_SUBVENTION", resourceCulture);
            }
        }
        
        internal static string FINANCE_TOUT {
            get {
                return ResourceManager.GetString("FINANCE_TOUT", resourceCulture);
            }
        }
        
        internal static string FORMATION_ATTAQUE_0 {
            get {
                return ResourceManager.GetString("FORMATION_ATTAQUE_0", resourceCulture);
            }
        }
        
        internal static string FORMATION_ATTAQUE_1 {
            get {
                return ResourceManager.GetString("FORMATION_ATTAQUE_1", resourceCulture);
            }
        }
        
        internal static string FR_HAB {
            get {
                return ResourceManager.GetString("FR_HAB", resourceCulture);
            }
        }
        
        internal static string GENERAL_ANS {
            get {
                return ResourceManager.GetString("GENERAL_ANS", resourceCulture);
            }
        }
        
        internal static string HISTORIQUE_ANNEE {
            get {
                return ResourceManager.GetString("HISTORIQUE_ANNEE", resourceCulture);
            }
        }
        
        internal static string HISTORIQUE_EQUIPE1 {
            get {
                return ResourceManager.GetString("HISTORIQUE_EQUIPE1", resourceCulture);
            }
        }
        
        internal static string HISTORIQUE_EQUIPE2 {
            get {
                return ResourceManager.GetString("HISTORIQUE_EQUIPE2", resourceCulture);
            }
        }
        
        internal static string HOMME_DU_MATCH {
            get {
                return ResourceManager.GetString("HOMME_DU_MATCH", resourceCulture);
            }
        }
        
        internal static string HOMME_DU_MATCH_1 {
            get {
                return ResourceManager.GetString("HOMME_DU_MATCH_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_1_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_1_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_1_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_1_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_10_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_10_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_11 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_11", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_12_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_12_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_12_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_12_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_13_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_13_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_13_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_13_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_14_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_14_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_14_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_14_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_15_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_15_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_16_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_16_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_17_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_17_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_18_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_18_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_18_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_18_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_19_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_19_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_2_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_2_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_2_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_2_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_20_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_20_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_20_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_20_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_20_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_20_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_20_1_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_20_1_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_21_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_21_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_1_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_1_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_2 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_2", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_2_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_2_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_3 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_3", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_3_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_3_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_4 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_4", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_4_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_4_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_5 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_5", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_5_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_5_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_6 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_6", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_6_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_6_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_7 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_7", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_7_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_7_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_8 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_8", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_8_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_8_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_9 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_9", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_22_9_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_22_9_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_23_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_23_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_23_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_23_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_24_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_24_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_24_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_24_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_25 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_25", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_25_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_25_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_28_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_28_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_29_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_29_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_1_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_1_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_10 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_10", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_10_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_10_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_11 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_11", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_11_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_11_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_12 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_12", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_12_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_12_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_2 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_2", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_2_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_2_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_3 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_3", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_3_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_3_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_4 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_4", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_4_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_4_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_5 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_5", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_5_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_5_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_6 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_6", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_6_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_6_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_7 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_7", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_7_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_7_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_8 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_8", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_8_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_8_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_9 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_9", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_6_9_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_6_9_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_7_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_7_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_7_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_7_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_8_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_8_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_8_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_8_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_9_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_9_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_9_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_9_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_AT {
            get {
                return ResourceManager.GetString("INFO_LIGUE_AT", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_BLESSURE {
            get {
                return ResourceManager.GetString("INFO_LIGUE_BLESSURE", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_BLESSURES {
            get {
                return ResourceManager.GetString("INFO_LIGUE_BLESSURES", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_CALENDRIER {
            get {
                return ResourceManager.GetString("INFO_LIGUE_CALENDRIER", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_CALENDRIER2 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_CALENDRIER2", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_CALENDRIER3 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_CALENDRIER3", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_COUPE {
            get {
                return ResourceManager.GetString("INFO_LIGUE_COUPE", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_ERREUR {
            get {
                return ResourceManager.GetString("INFO_LIGUE_ERREUR", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_FORFAIT {
            get {
                return ResourceManager.GetString("INFO_LIGUE_FORFAIT", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_MATCH_DECALE {
            get {
                return ResourceManager.GetString("INFO_LIGUE_MATCH_DECALE", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_NJ {
            get {
                return ResourceManager.GetString("INFO_LIGUE_NJ", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_RETOUR {
            get {
                return ResourceManager.GetString("INFO_LIGUE_RETOUR", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_RUMEUR {
            get {
                return ResourceManager.GetString("INFO_LIGUE_RUMEUR", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_RUMEURS {
            get {
                return ResourceManager.GetString("INFO_LIGUE_RUMEURS", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_SIGNATURE {
            get {
                return ResourceManager.GetString("INFO_LIGUE_SIGNATURE", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_T {
            get {
                return ResourceManager.GetString("INFO_LIGUE_T", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_11 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_11", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_12 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_12", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_12_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_12_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_13 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_13", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_13_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_13_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_14 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_14", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_14_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_14_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_15 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_15", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_16 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_16", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_17 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_17", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_18 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_18", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_19 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_19", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_20 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_20", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_21 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_21", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_0_1", resourceCulture);
            }
        }
    }
}

namespace BPM2014 {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class BPM {

        internal static string LIGUE_TYPE_TOP_ANNEE {
            get {
                return ResourceManager.GetString("LIGUE_TYPE_TOP_ANNEE", resourceCulture);
            }
        }
        
        internal static string LIGUE_TYPE_TOP_JOURNEE {
            get {
                return ResourceManager.GetString("LIGUE_TYPE_TOP_JOURNEE", resourceCulture);
            }
        }
        
        internal static string LIGUE_TYPE_TOP_MOIS {
            get {
                return ResourceManager.GetString("LIGUE_TYPE_TOP_MOIS", resourceCulture);
            }
        }
        
        internal static string LIGUE_TYPE_TOP_SEMAINE {
            get {
                return ResourceManager.GetString("LIGUE_TYPE_TOP_SEMAINE", resourceCulture);
            }
        }
        
        internal static string LIST_MATCH_0 {
            get {
                return ResourceManager.GetString("LIST_MATCH_0", resourceCulture);
            }
        }
        
        internal static string LIST_MATCH_1 {
            get {
                return ResourceManager.GetString("LIST_MATCH_1", resourceCulture);
            }
        }
        
        internal static string LIST_MATCH_2 {
            get {
                return ResourceManager.GetString("LIST_MATCH_2", resourceCulture);
            }
        }
        
        internal static string LIST_MATCH_3 {
            get {
                return ResourceManager.GetString("LIST_MATCH_3", resourceCulture);
            }
        }
        
        internal static string LIST_MATCH_4 {
            get {
                return ResourceManager.GetString("LIST_MATCH_4", resourceCulture);
            }
        }
        
        internal static string LIST_MATCH_5 {
            get {
                return ResourceManager.GetString("LIST_MATCH_5", resourceCulture);
            }
        }
        
        internal static string LIST2_MATCH_0 {
            get {
                return ResourceManager.GetString("LIST2_MATCH_0", resourceCulture);
            }
        }
        
        internal static string LIST2_MATCH_1 {
            get {
                return ResourceManager.GetString("LIST2_MATCH_1", resourceCulture);
            }
        }
        
        internal static string LIST2_MATCH_2 {
            get {
                return ResourceManager.GetString("LIST2_MATCH_2", resourceCulture);
            }
        }
        
        internal static string LIST2_MATCH_3 {
            get {
                return ResourceManager.GetString("LIST2_MATCH_3", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_2PTS {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_2PTS", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_3PTS {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_3PTS", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_ACC {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_ACC", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_AGE {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_AGE", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_COL {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_COL", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_CON {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_CON", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_CRE {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_CRE", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_DET {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_DET", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_DEXT {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_DEXT", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_DINT {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_DINT", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_DRI {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_DRI", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_END {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_END", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_EQUIPE {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_EQUIPE", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_EXP {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_EXP", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_FILTRE {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_FILTRE", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_INF {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_INF", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_INT {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_INT", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_LF {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_LF", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_NAT {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_NAT", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_NOM {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_NOM", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_PAS {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_PAS", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_PEN {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_PEN", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_PLA {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_PLA", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_PLO {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_PLO", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_POSTE {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_POSTE", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_PUI {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_PUI", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_RDEF {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_RDEF", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_ROFF {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_ROFF", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_SF {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_SF", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_TAILLE {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_TAILLE", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_TINT {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_TINT", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_VALEUR {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_VALEUR", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHAGE_VIT {
            get {
                return ResourceManager.GetString("LISTE_AFFICHAGE_VIT", resourceCulture);
            }
        }
        
        internal static string LISTE_AFFICHER_FILTRE {
            get {
                return ResourceManager.GetString("LISTE_AFFICHER_FILTRE", resourceCulture);
            }
        }
        
        internal static string LISTE_AGE {
            get {
                return ResourceManager.GetString("LISTE_AGE", resourceCulture);
            }
        }
        
        internal static string LISTE_BLE {
            get {
                return ResourceManager.GetString("LISTE_BLE", resourceCulture);
            }
        }
        
        internal static string LISTE_BOUTON_ATTAQUE {
            get {
                return ResourceManager.GetString("LISTE_BOUTON_ATTAQUE", resourceCulture);
            }
        }
        
        internal static string LISTE_BOUTON_DEFENSE {
            get {
                return ResourceManager.GetString("LISTE_BOUTON_DEFENSE", resourceCulture);
            }
        }
        
        internal static string LISTE_BOUTON_GENE {
            get {
                return ResourceManager.GetString("LISTE_BOUTON_GENE", resourceCulture);
            }
        }
        
        internal static string LISTE_BOUTON_MENTAL {
            get {
                return ResourceManager.GetString("LISTE_BOUTON_MENTAL", resourceCulture);
            }
        }
        
        internal static string LISTE_BOUTON_PHYSIQUE {
            get {
                return ResourceManager.GetString("LISTE_BOUTON_PHYSIQUE", resourceCulture);
            }
        }
        
        internal static string LISTE_BOUTON_TOUT {
            get {
                return ResourceManager.GetString("LISTE_BOUTON_TOUT", resourceCulture);
            }
        }
        
        internal static string LISTE_CLUB {
            get {
                return ResourceManager.GetString("LISTE_CLUB", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_2PTS {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_2PTS", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_3PTS {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_3PTS", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_ACC {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_ACC", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_AGE {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_AGE", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_COL {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_COL", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_CON {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_CON", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_CRE {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_CRE", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_DET {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_DET", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_DEXT {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_DEXT", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_DINT {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_DINT", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_DRI {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_DRI", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_END {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_END", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_EQUIPE {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_EQUIPE", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_EXP {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_EXP", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_INF {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_INF", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_INT {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_INT", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_LF {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_LF", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_NAT {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_NAT", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_NOM {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_NOM", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_PAS {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_PAS", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_PEN {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_PEN", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_PLA {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_PLA", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_PLO {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_PLO", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_POSTE {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_POSTE", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_PUI {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_PUI", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_RDEF {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_RDEF", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_ROFF {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_ROFF", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_SF {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_SF", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_TAILLE {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_TAILLE", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_TINT {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_TINT", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_VALEUR {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_VALEUR", resourceCulture);
            }
        }
        
        internal static string LISTE_COLONNE_VIT {
            get {
                return ResourceManager.GetString("LISTE_COLONNE_VIT", resourceCulture);
            }
        }
        
        internal static string LISTE_CONTRAT {
            get {
                return ResourceManager.GetString("LISTE_CONTRAT", resourceCulture);
            }
        }
        
        internal static string LISTE_DIFFERENT {
            get {
                return ResourceManager.GetString("LISTE_DIFFERENT", resourceCulture);
            }
        }
        
        internal static string LISTE_EGAL {
            get {
                return ResourceManager.GetString("LISTE_EGAL", resourceCulture);
            }
        }
        
        internal static string LISTE_EST {
            get {
                return ResourceManager.GetString("LISTE_EST", resourceCulture);
            }
        }
        
        internal static string LISTE_FICHE {
            get {
                return ResourceManager.GetString("LISTE_FICHE", resourceCulture);
            }
        }
        
        internal static string LISTE_FICHE_1 {
            get {
                return ResourceManager.GetString("LISTE_FICHE_1", resourceCulture);
            }
        }
        
        internal static string LISTE_FILTRE {
            get {
                return ResourceManager.GetString("LISTE_FILTRE", resourceCulture);
            }
        }
        
        internal static string LISTE_GRAPH_FAUTE {
            get {
                return ResourceManager.GetString("LISTE_GRAPH_FAUTE", resourceCulture);
            }
        }
        
        internal static string LISTE_GRAPH_FAUTEP {
            get {
                return ResourceManager.GetString("LISTE_GRAPH_FAUTEP", resourceCulture);
            }
        }
        
        internal static string LISTE_GRAPH_INTER {
            get {
                return ResourceManager.GetString("LISTE_GRAPH_INTER", resourceCulture);
            }
        }
        
        internal static string LISTE_GRAPH_RDEF {
            get {
                return ResourceManager.GetString("LISTE_GRAPH_RDEF", resourceCulture);
            }
        }
        
        internal static string LISTE_GRAPH_ROFF {
            get {
                return ResourceManager.GetString("LISTE_GRAPH_ROFF", resourceCulture);
            }
        }
        
        internal static string LISTE_INFERIEUR {
            get {
                return ResourceManager.GetString("LISTE_INFERIEUR", resourceCulture);
            }
        }
        
        internal static string LISTE_LISTE {
            get {
                return ResourceManager.GetString("LISTE_LISTE", resourceCulture);
            }
        }
        
        internal static string LISTE_MAXIMUM {
            get {
                return ResourceManager.GetString("LISTE_MAXIMUM", resourceCulture);
            }
        }
        
        internal static string LISTE_MOT {
            get {
                return ResourceManager.GetString("LISTE_MOT", resourceCulture);
            }
        }
        
        internal static string LISTE_NAT {
            get {
                return ResourceManager.GetString("LISTE_NAT", resourceCulture);
            }
        }
        
        internal static string LISTE_NESTPAS {
            get {
                return ResourceManager.GetString("LISTE_NESTPAS", resourceCulture);
            }
        }
        
        internal static string LISTE_NIVEAU {
            get {
                return ResourceManager.GetString("LISTE_NIVEAU", resourceCulture);
            }
        }
        
        internal static string LISTE_NOM {
            get {
                return ResourceManager.GetString("LISTE_NOM", resourceCulture);
            }
        }
        
        internal static string LISTE_OBSERVER {
            get {
                return ResourceManager.GetString("LISTE_OBSERVER", resourceCulture);
            }
        }
        
        internal static string LISTE_OBSERVER_1 {
            get {
                return ResourceManager.GetString("LISTE_OBSERVER_1", resourceCulture);
            }
        }
        
        internal static string LISTE_OFFRE {
            get {
                return ResourceManager.GetString("LISTE_OFFRE", resourceCulture);
            }
        }
        
        internal static string LISTE_POSTE {
            get {
                return ResourceManager.GetString("LISTE_POSTE", resourceCulture);
            }
        }
        
        internal static string LISTE_POT {
            get {
                return ResourceManager.GetString("LISTE_POT", resourceCulture);
            }
        }
        
        internal static string LISTE_REG {
            get {
                return ResourceManager.GetString("LISTE_REG", resourceCulture);
            }
        }
        
        internal static string LISTE_SAL {
            get {
                return ResourceManager.GetString("LISTE_SAL", resourceCulture);
            }
        }
        
        internal static string LISTE_SELECTION {
            get {
                return ResourceManager.GetString("LISTE_SELECTION", resourceCulture);
            }
        }
        
        internal static string LISTE_SUPERIEUR {
            get {
                return ResourceManager.GetString("LISTE_SUPERIEUR", resourceCulture);
            }
        }
        
        internal static string LISTE_SUPRR {
            get {
                return ResourceManager.GetString("LISTE_SUPRR", resourceCulture);
            }
        }
        
        internal static string LISTE_TAILLE {
            get {
                return ResourceManager.GetString("LISTE_TAILLE", resourceCulture);
            }
        }
        
        internal static string LISTE_TRAN {
            get {
                return ResourceManager.GetString("LISTE_TRAN", resourceCulture);
            }
        }
        
        internal static string LISTE_TRANSFERT {
            get {
                return ResourceManager.GetString("LISTE_TRANSFERT", resourceCulture);
            }
        }
        
        internal static string LISTE_VALEUR {
            get {
                return ResourceManager.GetString("LISTE_VALEUR", resourceCulture);
            }
        }
        
        internal static string MALE_TEAM {
            get {
                return ResourceManager.GetString("MALE_TEAM", resourceCulture);
            }
        }
        
        internal static string MATCH_COMMENTAIRE {
            get {
                return ResourceManager.GetString("MATCH_COMMENTAIRE", resourceCulture);
            }
        }
        
        internal static string MATCH_COMPARAISON {
            get {
                return ResourceManager.GetString("MATCH_COMPARAISON", resourceCulture);
            }
        }
        
        internal static string MATCH_EVOL {
            get {
                return ResourceManager.GetString("MATCH_EVOL", resourceCulture);
            }
        }
        
        internal static string MATCH_EXCLUS {
            get {
                return ResourceManager.GetString("MATCH_EXCLUS", resourceCulture);
            }
        }
        
        internal static string MATCH_EXCLUS_1 {
            get {
                return ResourceManager.GetString("MATCH_EXCLUS_1", resourceCulture);
            }
        }
        
        internal static string MATCH_FORME {
            get {
                return ResourceManager.GetString("MATCH_FORME", resourceCulture);
            }
        }
        
        internal static string MATCH_GRAPH {
            get {
                return ResourceManager.GetString("MATCH_GRAPH", resourceCulture);
            }
        }
        
        internal static string MATCH_PROCHAIN_SYSTEME {
            get {
                return ResourceManager.GetString("MATCH_PROCHAIN_SYSTEME", resourceCulture);
            }
        }
        
        internal static string MATCH_STAT {
            get {
                return ResourceManager.GetString("MATCH_STAT", resourceCulture);
            }
        }
        
        internal static string MATCH_STAT_COMPARAISON {
            get {
                return ResourceManager.GetString("MATCH_STAT_COMPARAISON", resourceCulture);
            }
        }
        
        internal static string MATCH_TACTIQUE_DEF {
            get {
                return ResourceManager.GetString("MATCH_TACTIQUE_DEF", resourceCulture);
            }
        }
        
        internal static string MATCH_TACTIQUE_OFF {
            get {
                return ResourceManager.GetString("MATCH_TACTIQUE_OFF", resourceCulture);
            }
        }
        
        internal static string MATCH_VERSUS {
            get {
                return ResourceManager.GetString("MATCH_VERSUS", resourceCulture);
            }
        }
        
        internal static string MENTAL_0 {
            get {
                return ResourceManager.GetString("MENTAL_0", resourceCulture);
            }
        }
        
        internal static string MENTAL_0_1 {
            get {
                return ResourceManager.GetString("MENTAL_0_1", resourceCulture);
            }
        }
        
        internal static string MENTAL_1 {
            get {
                return ResourceManager.GetString("MENTAL_1", resourceCulture);
            }
        }
        
        internal static string MENTAL_1_1 {
            get {
                return ResourceManager.GetString("MENTAL_1_1", resourceCulture);
            }
        }
        
        internal static string MENTAL_2 {
            get {
                return ResourceManager.GetString("MENTAL_2", resourceCulture);
            }
        }
        
        internal static string MENTAL_2_1 {
            get {
                return ResourceManager.GetString("MENTAL_2_1", resourceCulture);
            }
        }
        
        internal static string MENU_CONFIRMATION {
            get {
                return ResourceManager.GetString("MENU_CONFIRMATION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_1_0 {
            get {
                return ResourceManager.GetString("MESSAGE_1_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_1_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_10_0 {
            get {
                return ResourceManager.GetString("MESSAGE_10_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_10_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_10_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_100_0 {
            get {
                return ResourceManager.GetString("MESSAGE_100_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_102_0 {
            get {
                return ResourceManager.GetString("MESSAGE_102_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_102_1 {
            get {
                return ResourceManager.GetString("MESSAGE_102_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_102_2 {
            get {
                return ResourceManager.GetString("MESSAGE_102_2", resourceCulture);
            }
        }
        
        internal static string MESSAGE_103_0 {
            get {
                return ResourceManager.GetString("MESSAGE_103_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_103_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_103_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_11_0 {
            get {
                return ResourceManager.GetString("MESSAGE_11_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_11_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_11_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_12_0 {
            get {
                return ResourceManager.GetString("MESSAGE_12_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_12_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_12_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_13_0 {
            get {
                return ResourceManager.GetString("MESSAGE_13_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_13_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_13_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_14_0 {
            get {
                return ResourceManager.GetString("MESSAGE_14_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_14_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_14_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_15_0 {
            get {
                return ResourceManager.GetString("MESSAGE_15_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_15_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_15_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_16_0 {
            get {
                return ResourceManager.GetString("MESSAGE_16_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_16_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_16_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_17_0 {
            get {
                return ResourceManager.GetString("MESSAGE_17_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_17_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_17_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_18_0 {
            get {
                return ResourceManager.GetString("MESSAGE_18_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_19_0 {
            get {
                return ResourceManager.GetString("MESSAGE_19_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_19_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_19_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_2_0 {
            get {
                return ResourceManager.GetString("MESSAGE_2_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_20_0 {
            get {
                return ResourceManager.GetString("MESSAGE_20_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_20_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_20_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_21_0 {
            get {
                return ResourceManager.GetString("MESSAGE_21_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_21_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_21_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_22_1 {
            get {
                return ResourceManager.GetString("MESSAGE_22_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_22_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_22_1_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_23_0 {
            get {
                return ResourceManager.GetString("MESSAGE_23_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_23_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_23_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_24_0 {
            get {
                return ResourceManager.GetString("MESSAGE_24_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_24_0_1 {
            get {
                return ResourceManager.GetString("MESSAGE_24_0_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_24_1 {
            get {
                return ResourceManager.GetString("MESSAGE_24_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_24_2 {
            get {
                return ResourceManager.GetString("MESSAGE_24_2", resourceCulture);
            }
        }
        
        internal static string MESSAGE_25_0 {
            get {
                return ResourceManager.GetString("MESSAGE_25_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_26_0 {
            get {
                return ResourceManager.GetString("MESSAGE_26_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_26_1 {
            get {
                return ResourceManager.GetString("MESSAGE_26_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_27_0 {
            get {
                return ResourceManager.GetString("MESSAGE_27_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_28_0 {
            get {
                return ResourceManager.GetString("MESSAGE_28_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_29_0 {
            get {
                return ResourceManager.GetString("MESSAGE_29_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_3_0 {
            get {
                return ResourceManager.GetString("MESSAGE_3_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_3_1 {
            get {
                return ResourceManager.GetString("MESSAGE_3_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_30_0 {
            get {
                return ResourceManager.GetString("MESSAGE_30_0", resourceCulture);
            }
        }
        
        internal static string MESSAGE_30_1 {
            get {
                return ResourceManager.GetString("MESSAGE_30_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_33_1 {
            get {
                return ResourceManager.GetString("MESSAGE_33_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_33_1_1 {
            get {
                return ResourceManager.GetString("MESSAGE_33_1_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_33_2 {
            get {
                return ResourceManager.GetString("MESSAGE_33_2", resourceCulture);
            }
        }
        
        internal static string MESSAGE_33_2_1 {
            get {
                return ResourceManager.GetString("MESSAGE_33_2_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_33_3 {
            get {
                return ResourceManager.GetString("MESSAGE_33_3", resourceCulture);
            }
        }
        
        internal static string MESSAGE_33_3_1 {
            get {
                return ResourceManager.GetString("MESSAGE_33_3_1", resourceCulture);
            }
        }
        
        internal static string MESSAGE_33_4 {
            get {
                return ResourceManager.GetString("MESSAGE_33_4", resourceCulture);
            }
        }
        
        internal static string MESSAGE_33_4_1 {
            get {
                return ResourceManager.GetString("MESSAGE_33_4_1", resourceCulture);
            }
        }
    }
}

namespace BPM2014 {
    internal partial class BPM {
        
        internal static string TRADE_AJOUTER_EQUIPE {
            get {
                return ResourceManager.GetString("TRADE_AJOUTER_EQUIPE", resourceCulture);
            }
        }
        
        internal static string TRADE_CONDITION_ADD_JOUEUR_ANNEE {
            get {
                return ResourceManager.GetString("TRADE_CONDITION_ADD_JOUEUR_ANNEE", resourceCulture);
            }
        }
        
        internal static string TRADE_CONDITION_ADD_JOUEUR_ANNEE_TOOL {
            get {
                return ResourceManager.GetString("TRADE_CONDITION_ADD_JOUEUR_ANNEE_TOOL", resourceCulture);
            }
        }
        
        internal static string TRADE_DESTINATION {
            get {
                return ResourceManager.GetString("TRADE_DESTINATION", resourceCulture);
            }
        }
        
        internal static string TRADE_DRAFT_ANNEE {
            get {
                return ResourceManager.GetString("TRADE_DRAFT_ANNEE", resourceCulture);
            }
        }
        
        internal static string TRADE_DRAFT_ANNEE_TOOL {
            get {
                return ResourceManager.GetString("TRADE_DRAFT_ANNEE_TOOL", resourceCulture);
            }
        }
        
        internal static string TRADE_DRAFT_EQUIPE {
            get {
                return ResourceManager.GetString("TRADE_DRAFT_EQUIPE", resourceCulture);
            }
        }
        
        internal static string TRADE_DRAFT_EQUIPE_TOOL {
            get {
                return ResourceManager.GetString("TRADE_DRAFT_EQUIPE_TOOL", resourceCulture);
            }
        }
        
        internal static string TRADE_DRAFT_POSITION {
            get {
                return ResourceManager.GetString("TRADE_DRAFT_POSITION", resourceCulture);
            }
        }
        
        internal static string TRADE_DRAFT_POSITION_TOOL {
            get {
                return ResourceManager.GetString("TRADE_DRAFT_POSITION_TOOL", resourceCulture);
            }
        }
        
        internal static string TRADE_DRAFT_TOUR {
            get {
                return ResourceManager.GetString("TRADE_DRAFT_TOUR", resourceCulture);
            }
        }
        
        internal static string TRADE_DRAFT_TOUR_TOOL {
            get {
                return ResourceManager.GetString("TRADE_DRAFT_TOUR_TOOL", resourceCulture);
            }
        }
        
        internal static string TRADE_INVALIDE {
            get {
                return ResourceManager.GetString("TRADE_INVALIDE", resourceCulture);
            }
        }
        
        internal static string TRADE_JOUEUR {
            get {
                return ResourceManager.GetString("TRADE_JOUEUR", resourceCulture);
            }
        }
        
        internal static string TRADE_MENU {
            get {
                return ResourceManager.GetString("TRADE_MENU", resourceCulture);
            }
        }
        
        internal static string TRADE_MESSAGE_CHOICE_DRAFT {
            get {
                return ResourceManager.GetString("TRADE_MESSAGE_CHOICE_DRAFT", resourceCulture);
            }
        }
        
        internal static string TRADE_MESSAGE_CHOICE_JOUEUR {
            get {
                return ResourceManager.GetString("TRADE_MESSAGE_CHOICE_JOUEUR", resourceCulture);
            }
        }
        
        internal static string TRADE_MESSAGE_CHOICE_NULL {
            get {
                return ResourceManager.GetString("TRADE_MESSAGE_CHOICE_NULL", resourceCulture);
            }
        }
        
        internal static string TRADE_MESSAGE_DATE_LIMITE {
            get {
                return ResourceManager.GetString("TRADE_MESSAGE_DATE_LIMITE", resourceCulture);
            }
        }
        
        internal static string TRADE_PICK {
            get {
                return ResourceManager.GetString("TRADE_PICK", resourceCulture);
            }
        }
        
        internal static string TRADE_SENT {
            get {
                return ResourceManager.GetString("TRADE_SENT", resourceCulture);
            }
        }
        
        internal static string TRADE_TAILLE_EFFECTIF {
            get {
                return ResourceManager.GetString("TRADE_TAILLE_EFFECTIF", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_ABREV_MONTANT {
            get {
                return ResourceManager.GetString("TRANSFERT_ABREV_MONTANT", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_ACCEPTER_OFFRE {
            get {
                return ResourceManager.GetString("TRANSFERT_ACCEPTER_OFFRE", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_AGENT_LIBRE {
            get {
                return ResourceManager.GetString("TRANSFERT_AGENT_LIBRE", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_ANNULER_OFFRE {
            get {
                return ResourceManager.GetString("TRANSFERT_ANNULER_OFFRE", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_DEBUT {
            get {
                return ResourceManager.GetString("TRANSFERT_DEBUT", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_ENCOURS {
            get {
                return ResourceManager.GetString("TRANSFERT_ENCOURS", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_ENVOYE {
            get {
                return ResourceManager.GetString("TRANSFERT_ENVOYE", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_ERREUR_PRET {
            get {
                return ResourceManager.GetString("TRANSFERT_ERREUR_PRET", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_ERREUR_PRET_1 {
            get {
                return ResourceManager.GetString("TRANSFERT_ERREUR_PRET_1", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_ERREUR_RETRAITE {
            get {
                return ResourceManager.GetString("TRANSFERT_ERREUR_RETRAITE", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_ERREUR_RETRAITE_1 {
            get {
                return ResourceManager.GetString("TRANSFERT_ERREUR_RETRAITE_1", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_JOUEUR_VALEUR {
            get {
                return ResourceManager.GetString("TRANSFERT_JOUEUR_VALEUR", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_JOUEUR_VALEUR_1 {
            get {
                return ResourceManager.GetString("TRANSFERT_JOUEUR_VALEUR_1", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_MOYENNE {
            get {
                return ResourceManager.GetString("TRANSFERT_MOYENNE", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_MVT {
            get {
                return ResourceManager.GetString("TRANSFERT_MVT", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_OFFRE_CONTRAT {
            get {
                return ResourceManager.GetString("TRANSFERT_OFFRE_CONTRAT", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_OFFRE_TRANSFERT {
            get {
                return ResourceManager.GetString("TRANSFERT_OFFRE_TRANSFERT", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_REFUSER_OFFRE {
            get {
                return ResourceManager.GetString("TRANSFERT_REFUSER_OFFRE", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_SITUATION {
            get {
                return ResourceManager.GetString("TRANSFERT_SITUATION", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_SOUS_CONTRAT {
            get {
                return ResourceManager.GetString("TRANSFERT_SOUS_CONTRAT", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_TITRE {
            get {
                return ResourceManager.GetString("TRANSFERT_TITRE", resourceCulture);
            }
        }
        
        internal static string TRANSFERT_VOIR_OFFRE {
            get {
                return ResourceManager.GetString("TRANSFERT_VOIR_OFFRE", resourceCulture);
            }
        }
        
        internal static string TRES_DEFENSIF {
            get {
                return ResourceManager.GetString("TRES_DEFENSIF", resourceCulture);
            }
        }
        
        internal static string TRES_OFFENSIF {
            get {
                return ResourceManager.GetString("TRES_OFFENSIF", resourceCulture);
            }
        }
        
        internal static string TUTORIEL {
            get {
                return ResourceManager.GetString("TUTORIEL", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_REGLES_1 {
            get {
                return ResourceManager.GetString("TUTORIEL_REGLES_1", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_REGLES_2 {
            get {
                return ResourceManager.GetString("TUTORIEL_REGLES_2", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_REGLES_AVANCEES {
            get {
                return ResourceManager.GetString("TUTORIEL_REGLES_AVANCEES", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_REGLES_BASE {
            get {
                return ResourceManager.GetString("TUTORIEL_REGLES_BASE", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUE_DEF_AVANCEE_1 {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUE_DEF_AVANCEE_1", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUE_DEF_AVANCEE_2 {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUE_DEF_AVANCEE_2", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUE_DEF_AVANCEE_3 {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUE_DEF_AVANCEE_3", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUE_DEF_BASE {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUE_DEF_BASE", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUE_OFF_BASE_1 {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUE_OFF_BASE_1", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUE_OFF_BASE_2 {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUE_OFF_BASE_2", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUE_OFF_BASE_3 {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUE_OFF_BASE_3", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUES_1 {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUES_1", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUES_2 {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUES_2", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUES_3 {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUES_3", resourceCulture);
            }
        }
        
        internal static string TUTORIEL_TACTIQUES_4 {
            get {
                return ResourceManager.GetString("TUTORIEL_TACTIQUES_4", resourceCulture);
            }
        }
        
        internal static string TYPE_0 {
            get {
                return ResourceManager.GetString("TYPE_0", resourceCulture);
            }
        }
        
        internal static string TYPE_1 {
            get {
                return ResourceManager.GetString("TYPE_1", resourceCulture);
            }
        }
        
        internal static string TYPE_2 {
            get {
                return ResourceManager.GetString("TYPE_2", resourceCulture);
            }
        }
        
        internal static string TYPE_DEFENSE {
            get {
                return ResourceManager.GetString("TYPE_DEFENSE", resourceCulture);
            }
        }
        
        internal static string TYPE_DEFENSE_MATCH {
            get {
                return ResourceManager.GetString("TYPE_DEFENSE_MATCH", resourceCulture);
            }
        }
        
        internal static string TYPE_NEW_PARTIE {
            get {
                return ResourceManager.GetString("TYPE_NEW_PARTIE", resourceCulture);
            }
        }
        
        internal static string TYPE_PARTIE_0 {
            get {
                return ResourceManager.GetString("TYPE_PARTIE_0", resourceCulture);
            }
        }
        
        internal static string TYPE_PARTIE_1 {
            get {
                return ResourceManager.GetString("TYPE_PARTIE_1", resourceCulture);
            }
        }
        
        internal static string TYPE_SEXE {
            get {
                return ResourceManager.GetString("TYPE_SEXE", resourceCulture);
            }
        }
        
        internal static string VALEUR_BOUTON_CHARGER {
            get {
                return ResourceManager.GetString("VALEUR_BOUTON_CHARGER", resourceCulture);
            }
        }
        
        internal static string VALIDER {
            get {
                return ResourceManager.GetString("VALIDER", resourceCulture);
            }
        }
        
        internal static string VALIDER_CHOIX_EQUIPE {
            get {
                return ResourceManager.GetString("VALIDER_CHOIX_EQUIPE", resourceCulture);
            }
        }
        
        internal static string VALIDER_NEW_COACH {
            get {
                return ResourceManager.GetString("VALIDER_NEW_COACH", resourceCulture);
            }
        }
        
        internal static string VERIFICATION_SYSTEME {
            get {
                return ResourceManager.GetString("VERIFICATION_SYSTEME", resourceCulture);
            }
        }
        
        internal static string VICTOIRE_CLASSEMENT {
            get {
                return ResourceManager.GetString("VICTOIRE_CLASSEMENT", resourceCulture);
            }
        }
        
        internal static string WELCOME_SUJET {
            get {
                return ResourceManager.GetString("WELCOME_SUJET", resourceCulture);
            }
        }
        
        internal static string ZONE_PRESS {
            get {
                return ResourceManager.GetString("ZONE_PRESS", resourceCulture);
            }
        }
    }
}

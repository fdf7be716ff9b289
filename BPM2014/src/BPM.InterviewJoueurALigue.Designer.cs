namespace BPM2014 {
    internal partial class BPM {
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION3F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION3F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION3M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION3M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION4_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION4_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION4_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION4_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION4_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION4_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION4_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION4_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION4F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION4F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION4M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION4M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION5_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION5_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION5_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION5_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION5_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION5_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION5_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION5_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION5F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION5F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION5M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION5M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION6_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION6_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION6_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION6_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION6_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION6_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION6_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION6_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION6F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION6F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION6M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION6M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION7_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION7_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION7_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION7_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION7_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION7_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION7_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION7_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION7F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION7F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION7M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION7M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION8_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION8_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION8_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION8_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION8_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION8_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION8_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION8_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION8F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION8F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION8M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION8M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION9_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION9_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION9_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION9_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION9_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION9_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION9_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION9_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION9F {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION9F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_JOUEUR_VICTOIRE_QUESTION9M {
            get {
                return ResourceManager.GetString("INTERVIEW_JOUEUR_VICTOIRE_QUESTION9M", resourceCulture);
            }
        }
        
        internal static string JEU_0 {
            get {
                return ResourceManager.GetString("JEU_0", resourceCulture);
            }
        }
        
        internal static string JEU_0_1 {
            get {
                return ResourceManager.GetString("JEU_0_1", resourceCulture);
            }
        }
        
        internal static string JEU_1 {
            get {
                return ResourceManager.GetString("JEU_1", resourceCulture);
            }
        }
        
        internal static string JEU_1_1 {
            get {
                return ResourceManager.GetString("JEU_1_1", resourceCulture);
            }
        }
        
        internal static string JEU_2 {
            get {
                return ResourceManager.GetString("JEU_2", resourceCulture);
            }
        }
        
        internal static string JEU_2_1 {
            get {
                return ResourceManager.GetString("JEU_2_1", resourceCulture);
            }
        }
        
        internal static string JOUER_MATCH {
            get {
                return ResourceManager.GetString("JOUER_MATCH", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_2P {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_2P", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_3P {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_3P", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_ACC {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_ACC", resourceCulture);
            }
        }

        internal static string JOUEUR_DETAIL_ACTION {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_ACTION", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_AGE_JOUEUR {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_AGE_JOUEUR", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_AMBI {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_AMBI", resourceCulture);
            }
        }

        internal static string JOUEUR_DETAIL_ATTAQUE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_ATTAQUE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_AUGMENTATION {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_AUGMENTATION", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_CARAC {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_CARAC", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_CARACTERISTIQUE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_CARACTERISTIQUE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_CARRIERE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_CARRIERE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_CLUB {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_CLUB", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_COLLECTIF {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_COLLECTIF", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_CONTRAT {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_CONTRAT", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_CONTRE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_CONTRE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_CREATION {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_CREATION", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_DEBUT {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_DEBUT", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_DEF_EXT {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_DEF_EXT", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_DEF_INT {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_DEF_INT", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_DEFENSE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_DEFENSE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_DETENTE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_DETENTE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_DRIBBLE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_DRIBBLE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_DRIVE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_DRIVE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_DROITE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_DROITE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_DROITE_1 {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_DROITE_1", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_END {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_END", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_EXP {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_EXP", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_EXPLOSIVITE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_EXPLOSIVITE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_FIN {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_FIN", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_GAUCHE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_GAUCHE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_GAUCHE_1 {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_GAUCHE_1", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_INFLUENCE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_INFLUENCE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_INT {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_INT", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_INTER {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_INTER", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_LABEL_AGE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_LABEL_AGE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_LABEL_FIN_CONTRAT {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_LABEL_FIN_CONTRAT", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_LABEL_MAIN {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_LABEL_MAIN", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_LABEL_MORAL {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_LABEL_MORAL", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_LABEL_NAISSANCE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_LABEL_NAISSANCE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_LABEL_NATION {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_LABEL_NATION", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_LABEL_NOM {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_LABEL_NOM", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_LABEL_PRENOM {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_LABEL_PRENOM", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_LABEL_TAILLE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_LABEL_TAILLE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_LF {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_LF", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_MENTAL {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_MENTAL", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_MOYENNE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_MOYENNE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_MSELECTION {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_MSELECTION", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_NATIONALITE_JOUEUR {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_NATIONALITE_JOUEUR", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_NATIONALITE_JOUEUR_1 {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_NATIONALITE_JOUEUR_1", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_NOM_JOUEUR {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_NOM_JOUEUR", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_NOM_JOUEUR_1 {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_NOM_JOUEUR_1", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PASSE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PASSE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PHYSIQUE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PHYSIQUE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PLACEMENT {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PLACEMENT", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_POS_PREF {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_POS_PREF", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_POSTE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_POSTE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_POSTE_JOUEUR {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_POSTE_JOUEUR", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_POSTE_JOUEUR_1 {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_POSTE_JOUEUR_1", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PRET {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PRET", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PRET_1 {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PRET_1", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PROFIL {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PROFIL", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PROFIL_COMPOR {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PROFIL_COMPOR", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PROFIL_MENTAL {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PROFIL_MENTAL", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PROFIL_PROFIL {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PROFIL_PROFIL", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PROFIL_TYPE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PROFIL_TYPE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PROFIL_TYPE_1 {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PROFIL_TYPE_1", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_PUISSANCE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_PUISSANCE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_RAPPORT {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_RAPPORT", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_REB_DEF {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_REB_DEF", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_REB_OFF {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_REB_OFF", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_REGULARITE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_REGULARITE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_RETRAITE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_RETRAITE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_RETRAITE_1 {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_RETRAITE_1", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_SALAIRE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_SALAIRE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_SANG {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_SANG", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_SELECTION {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_SELECTION", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_STATISTIQUE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_STATISTIQUE", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_TAILLE_JOUEUR {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_TAILLE_JOUEUR", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_TAILLE_JOUEUR_1 {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_TAILLE_JOUEUR_1", resourceCulture);
            }
        }
        
        internal static string JOUEUR_DETAIL_VITESSE {
            get {
                return ResourceManager.GetString("JOUEUR_DETAIL_VITESSE", resourceCulture);
            }
        }
        
        internal static string JOUEURS {
            get {
                return ResourceManager.GetString("JOUEURS", resourceCulture);
            }
        }
        
        internal static string JOUEURS_1 {
            get {
                return ResourceManager.GetString("JOUEURS_1", resourceCulture);
            }
        }
        
        internal static string JOUR_SUIVANT {
            get {
                return ResourceManager.GetString("JOUR_SUIVANT", resourceCulture);
            }
        }

        internal static string JOUR_SUIVANT_CALENDRIER {
            get {
                return ResourceManager.GetString("JOUR_SUIVANT_CALENDRIER", resourceCulture);
            }
        }

        internal static string JOURNEE {
            get {
                return ResourceManager.GetString("JOURNEE", resourceCulture);
            }
        }
        
        internal static string LABEL_AUGMENTATION {
            get {
                return ResourceManager.GetString("LABEL_AUGMENTATION", resourceCulture);
            }
        }
        
        internal static string LABEL_CHARGER_PARTIE {
            get {
                return ResourceManager.GetString("LABEL_CHARGER_PARTIE", resourceCulture);
            }
        }
        
        internal static string LABEL_CLAUSE {
            get {
                return ResourceManager.GetString("LABEL_CLAUSE", resourceCulture);
            }
        }
        
        internal static string LABEL_DEBUT {
            get {
                return ResourceManager.GetString("LABEL_DEBUT", resourceCulture);
            }
        }
        
        internal static string LABEL_DUREE {
            get {
                return ResourceManager.GetString("LABEL_DUREE", resourceCulture);
            }
        }
        
        internal static string LABEL_EUROPE {
            get {
                return ResourceManager.GetString("LABEL_EUROPE", resourceCulture);
            }
        }
        
        internal static string LABEL_FIN {
            get {
                return ResourceManager.GetString("LABEL_FIN", resourceCulture);
            }
        }
        
        internal static string LABEL_LOGEMENT {
            get {
                return ResourceManager.GetString("LABEL_LOGEMENT", resourceCulture);
            }
        }
        
        internal static string LABEL_MS_DISPO {
            get {
                return ResourceManager.GetString("LABEL_MS_DISPO", resourceCulture);
            }
        }
        
        internal static string LABEL_PRIME_CHAMP {
            get {
                return ResourceManager.GetString("LABEL_PRIME_CHAMP", resourceCulture);
            }
        }
        
        internal static string LABEL_PRIME_COUPE {
            get {
                return ResourceManager.GetString("LABEL_PRIME_COUPE", resourceCulture);
            }
        }
        
        internal static string LABEL_RELEGATION {
            get {
                return ResourceManager.GetString("LABEL_RELEGATION", resourceCulture);
            }
        }
        
        internal static string LABEL_RESP {
            get {
                return ResourceManager.GetString("LABEL_RESP", resourceCulture);
            }
        }
        
        internal static string LABEL_SALAIRE {
            get {
                return ResourceManager.GetString("LABEL_SALAIRE", resourceCulture);
            }
        }
        
        internal static string LABEL_STATUT {
            get {
                return ResourceManager.GetString("LABEL_STATUT", resourceCulture);
            }
        }
        
        internal static string LABEL_TEMPS {
            get {
                return ResourceManager.GetString("LABEL_TEMPS", resourceCulture);
            }
        }
        
        internal static string LABEL_VOITURE {
            get {
                return ResourceManager.GetString("LABEL_VOITURE", resourceCulture);
            }
        }
        
        internal static string LANGUE_0 {
            get {
                return ResourceManager.GetString("LANGUE_0", resourceCulture);
            }
        }
        
        internal static string LANGUE_1 {
            get {
                return ResourceManager.GetString("LANGUE_1", resourceCulture);
            }
        }
        
        internal static string LANGUE_2 {
            get {
                return ResourceManager.GetString("LANGUE_2", resourceCulture);
            }
        }
        
        internal static string LANGUE_3 {
            get {
                return ResourceManager.GetString("LANGUE_3", resourceCulture);
            }
        }
        
        internal static string LANGUE_4 {
            get {
                return ResourceManager.GetString("LANGUE_4", resourceCulture);
            }
        }
        
        internal static string LANGUE_5 {
            get {
                return ResourceManager.GetString("LANGUE_5", resourceCulture);
            }
        }
        
        internal static string LICENCIER {
            get {
                return ResourceManager.GetString("LICENCIER", resourceCulture);
            }
        }
        
        internal static string LICENCIER_0 {
            get {
                return ResourceManager.GetString("LICENCIER_0", resourceCulture);
            }
        }
        
        internal static string LICENCIER_0_1 {
            get {
                return ResourceManager.GetString("LICENCIER_0_1", resourceCulture);
            }
        }
        
        internal static string LICENCIER_1 {
            get {
                return ResourceManager.GetString("LICENCIER_1", resourceCulture);
            }
        }
        
        internal static string LICENCIER_1_1 {
            get {
                return ResourceManager.GetString("LICENCIER_1_1", resourceCulture);
            }
        }
        
        internal static string LIGUE_ABREVIATION {
            get {
                return ResourceManager.GetString("LIGUE_ABREVIATION", resourceCulture);
            }
        }
        
        internal static string LIGUE_DETAILS {
            get {
                return ResourceManager.GetString("LIGUE_DETAILS", resourceCulture);
            }
        }
        
        internal static string LIGUE_DIVISION {
            get {
                return ResourceManager.GetString("LIGUE_DIVISION", resourceCulture);
            }
        }
        
        internal static string LIGUE_HISTORIQUE {
            get {
                return ResourceManager.GetString("LIGUE_HISTORIQUE", resourceCulture);
            }
        }
        
        internal static string LIGUE_ORGANISATEUR {
            get {
                return ResourceManager.GetString("LIGUE_ORGANISATEUR", resourceCulture);
            }
        }
        
        internal static string LIGUE_TYPE {
            get {
                return ResourceManager.GetString("LIGUE_TYPE", resourceCulture);
            }
        }
    }
}

#pragma warning disable 1591

namespace BPM2014 {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, via un processus tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, éditez le fichier .ResX, puis relancez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class BPM {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La situation actuelle de vos joueurs indique que {0}% d&apos;entre eux sont susceptibles de se blesser pendant le match.
        ///Optez pour un entrainement moins intense, si ceci dépasse les 30%, vos joueurs peuvent se blesser.
        /// </summary>
        internal static string COUPE_30 {
            get {
                return ResourceManager.GetString("COUPE_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez remporté la {0} !.
        /// </summary>
        internal static string COUPE_32 {
            get {
                return ResourceManager.GetString("COUPE_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez perdu en finale, une très belle performance, mais la coupe reste sur votre table.
        /// </summary>
        internal static string COUPE_33 {
            get {
                return ResourceManager.GetString("COUPE_33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez perdu en demie finale.
        /// </summary>
        internal static string COUPE_34 {
            get {
                return ResourceManager.GetString("COUPE_34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez gagné en demie finale, belle performance.
        /// </summary>
        internal static string COUPE_35 {
            get {
                return ResourceManager.GetString("COUPE_35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez perdu en quart de finale, l&apos;éliminatoire directe reste impitoyable.
        /// </summary>
        internal static string COUPE_36 {
            get {
                return ResourceManager.GetString("COUPE_36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre équipe a réalisé une belle opposition ou a pu bénéficier de quelques occasions chaudes.
        /// </summary>
        internal static string COUPE_37 {
            get {
                return ResourceManager.GetString("COUPE_37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez fait {0} points en {1} tours dans cette épreuve, ce qui vous fait ressortir dans la moyenne des équipes engagées dans cette épreuve.
        /// </summary>
        internal static string COUPE_38 {
            get {
                return ResourceManager.GetString("COUPE_38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez fait {0} points en {1} tours dans cette épreuve, ce qui est inférieur à la moyenne générale.
        /// </summary>
        internal static string COUPE_39 {
            get {
                return ResourceManager.GetString("COUPE_39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maintenant que le plus dur est fait ! Maintenez la motivation.
        /// </summary>
        internal static string COUPE_4 {
            get {
                return ResourceManager.GetString("COUPE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En demie moyenne des qualifiés de cette coupe la moyenne des équipes engagées dans l&apos;épreuve étant d&apos;environ {0} points en {1} tours, vous avez fait {2} points en {3}, vous vous placez {4}.
        /// </summary>
        internal static string COUPE_40 {
            get {
                return ResourceManager.GetString("COUPE_40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En moyenne des qualifiés de cette coupe la moyenne des équipes engagées dans l&apos;épreuve étant d&apos;environ {0} points en {1} tours, vous avez fait {2} points en {3}, vous vous placez {4}.
        /// </summary>
        internal static string COUPE_41 {
            get {
                return ResourceManager.GetString("COUPE_41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à par rapport à la moyenne des équipes engagées.
        /// </summary>
        internal static string COUPE_42 {
            get {
                return ResourceManager.GetString("COUPE_42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à légèrement en dessous de la moyenne des équipes engagées.
        /// </summary>
        internal static string COUPE_43 {
            get {
                return ResourceManager.GetString("COUPE_43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à légèrement au dessus de la moyenne des équipes engagées.
        /// </summary>
        internal static string COUPE_44 {
            get {
                return ResourceManager.GetString("COUPE_44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à nettement au dessus de la moyenne des équipes engagées.
        /// </summary>
        internal static string COUPE_45 {
            get {
                return ResourceManager.GetString("COUPE_45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à nettement au dessous de la moyenne des équipes engagées.
        /// </summary>
        internal static string COUPE_46 {
            get {
                return ResourceManager.GetString("COUPE_46", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Vous avez fait {0} points en {1} tours alors que la moyenne des équipes est de {2} points en {3} tours, vous en avez fait {4} en moyenne des qualifiés et {5} en moyenne des vainqueurs, ce qui vous donne un classement moyen ressortant {6}.
        /// </summary>
        internal static string COUPE_47 {
            get {
                return ResourceManager.GetString("COUPE_47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à par rapport à la moyenne des qualifiés.
        /// </summary>
        internal static string COUPE_48 {
            get {
                return ResourceManager.GetString("COUPE_48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à par rapport à la moyenne des vainqueurs de cette coupe.
        /// </summary>
        internal static string COUPE_49 {
            get {
                return ResourceManager.GetString("COUPE_49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous êtes déjà dans le dur, attention des blessures de joueurs seront possibles si vous tentez le diable.
        /// </summary>
        internal static string COUPE_5 {
            get {
                return ResourceManager.GetString("COUPE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez fait {0} points en {1} tours c&apos;est largement au dessus de la moyenne des équipes qui sont en moyenne à {2} points en {3} tours, vous ressortez {4}.
        /// </summary>
        internal static string COUPE_50 {
            get {
                return ResourceManager.GetString("COUPE_50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à légèrement au dessus de la moyenne des qualifiés.
        /// </summary>
        internal static string COUPE_51 {
            get {
                return ResourceManager.GetString("COUPE_51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à nettement au dessus de la moyenne des qualifiés.
        /// </summary>
        internal static string COUPE_52 {
            get {
                return ResourceManager.GetString("COUPE_52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à légèrement au dessous de la moyenne des qualifiés.
        /// </summary>
        internal static string COUPE_53 {
            get {
                return ResourceManager.GetString("COUPE_53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à nettement au dessous de la moyenne des qualifiés.
        /// </summary>
        internal static string COUPE_54 {
            get {
                return ResourceManager.GetString("COUPE_54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à légèrement au dessus de la moyenne des vainqueurs.
        /// </summary>
        internal static string COUPE_55 {
            get {
                return ResourceManager.GetString("COUPE_55", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à nettement au dessus de la moyenne des vainqueurs.
        /// </summary>
        internal static string COUPE_56 {
            get {
                return ResourceManager.GetString("COUPE_56", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à légèrement au dessous de la moyenne des vainqueurs.
        /// </summary>
        internal static string COUPE_57 {
            get {
                return ResourceManager.GetString("COUPE_57", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à nettement au dessous de la moyenne des vainqueurs.
        /// </summary>
        internal static string COUPE_58 {
            get {
                return ResourceManager.GetString("COUPE_58", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ça se complique ! continuez à survoler l&apos;épreuve sans la moindre concurrence.
        /// </summary>
        internal static string COUPE_59 {
            get {
                return ResourceManager.GetString("COUPE_59", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez fait {0} points en {1} tours c&apos;est légèrement au dessus de la moyenne des équipes qui sont en moyenne à {2} points en {3} tours, vous ressortez sûrement {4}.
        /// </summary>
        internal static string COUPE_6 {
            get {
                return ResourceManager.GetString("COUPE_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez rendez-vous pour l&apos;étape suivante, Une nouvelle séance sera nécessaire pour votre retour aux affaires.
        /// </summary>
        internal static string COUPE_60 {
            get {
                return ResourceManager.GetString("COUPE_60", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez rendez-vous pour l&apos;étape suivante. 
        ///Demain vous serez celui qui tente de retirer le trophée a votre vainqueur de la {0}.
        /// </summary>
        internal static string COUPE_61 {
            get {
                return ResourceManager.GetString("COUPE_61", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez rendez-vous pour l&apos;étape suivante. 
        ///Demain vous serez celui qui tente de retirer le trophée a votre vainqueur en {0}.
        /// </summary>
        internal static string COUPE_62 {
            get {
                return ResourceManager.GetString("COUPE_62", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez rendez-vous pour l&apos;étape suivante. Une nouvelle séance sera nécessaire pour défendre votre couronne.
        /// </summary>
        internal static string COUPE_63 {
            get {
                return ResourceManager.GetString("COUPE_63", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;avez pas à vous plaindre ! Gardez cet allant avant que la fatigue ne vienne freiner l&apos;engouement.
        /// </summary>
        internal static string COUPE_7 {
            get {
                return ResourceManager.GetString("COUPE_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez fait {0} points en {1} tours c&apos;est légèrement au dessous de la moyenne des équipes qui sont en moyenne à {2} points en {3} tours, ça peut le faire sur ce coup là, mais ne comptez pas là dessus plusieurs fois de suite.
        /// </summary>
        internal static string COUPE_8 {
            get {
                return ResourceManager.GetString("COUPE_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez fait {0} points en {1} tours c&apos;est légèrement au dessus de la moyenne des équipes qui sont en moyenne à {2} points en {3} tours, vous ressortez sûrement {4}.
        /// </summary>
        internal static string COUPE_9 {
            get {
                return ResourceManager.GetString("COUPE_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base.
        /// </summary>
        internal static string CREDIT_BASE {
            get {
                return ResourceManager.GetString("CREDIT_BASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Designer.
        /// </summary>
        internal static string CREDIT_DESIGNER {
            get {
                return ResourceManager.GetString("CREDIT_DESIGNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Directeur du projet.
        /// </summary>
        internal static string CREDIT_DIRECTEUR {
            get {
                return ResourceManager.GetString("CREDIT_DIRECTEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Musique.
        /// </summary>
        internal static string CREDIT_MUSIQUE {
            get {
                return ResourceManager.GetString("CREDIT_MUSIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Programmeur.
        /// </summary>
        internal static string CREDIT_PROGRAMMEUR {
            get {
                return ResourceManager.GetString("CREDIT_PROGRAMMEUR", resourceCulture);
            }
        }
        
        internal static string CREDIT_REMERCIEMENTS {
            get {
                return ResourceManager.GetString("CREDIT_REMERCIEMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Responsable de la BDD.
        /// </summary>
        internal static string CREDIT_RESP_BDD {
            get {
                return ResourceManager.GetString("CREDIT_RESP_BDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Responsable du site Internet.
        /// </summary>
        internal static string CREDIT_SITE_INTERNET {
            get {
                return ResourceManager.GetString("CREDIT_SITE_INTERNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Crédits.
        /// </summary>
        internal static string CREDIT_TITRE {
            get {
                return ResourceManager.GetString("CREDIT_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Crédits.
        /// </summary>
        internal static string CREDITS_MENU {
            get {
                return ResourceManager.GetString("CREDITS_MENU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Crédits.
        /// </summary>
        internal static string CREDITS_TITRE {
            get {
                return ResourceManager.GetString("CREDITS_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour compléter votre équipe, vous pouvez ajouter des joueurs de votre Fiches Amateurs - Recrutés..
        /// </summary>
        internal static string CREER_EQUIPE_DEFAUT {
            get {
                return ResourceManager.GetString("CREER_EQUIPE_DEFAUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer ma 1er Equipe.
        /// </summary>
        internal static string CREER_EQUIPE_TITRE {
            get {
                return ResourceManager.GetString("CREER_EQUIPE_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention, en créant une nouvelle partie, si vous avez recruté des joueurs non alignés dans votre première équipe, ils seront supprimés..
        /// </summary>
        internal static string CREER_PARTIE_SUPPRIMER_JOUEURS {
            get {
                return ResourceManager.GetString("CREER_PARTIE_SUPPRIMER_JOUEURS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        internal static string DATE {
            get {
                return ResourceManager.GetString("DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Janvier.
        /// </summary>
        internal static string DATE_MOIS_1 {
            get {
                return ResourceManager.GetString("DATE_MOIS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Octobre.
        /// </summary>
        internal static string DATE_MOIS_10 {
            get {
                return ResourceManager.GetString("DATE_MOIS_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Novembre.
        /// </summary>
        internal static string DATE_MOIS_11 {
            get {
                return ResourceManager.GetString("DATE_MOIS_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Decembre.
        /// </summary>
        internal static string DATE_MOIS_12 {
            get {
                return ResourceManager.GetString("DATE_MOIS_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fevrier.
        /// </summary>
        internal static string DATE_MOIS_2 {
            get {
                return ResourceManager.GetString("DATE_MOIS_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mars.
        /// </summary>
        internal static string DATE_MOIS_3 {
            get {
                return ResourceManager.GetString("DATE_MOIS_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avril.
        /// </summary>
        internal static string DATE_MOIS_4 {
            get {
                return ResourceManager.GetString("DATE_MOIS_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mai.
        /// </summary>
        internal static string DATE_MOIS_5 {
            get {
                return ResourceManager.GetString("DATE_MOIS_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Juin.
        /// </summary>
        internal static string DATE_MOIS_6 {
            get {
                return ResourceManager.GetString("DATE_MOIS_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à juillet.
        /// </summary>
        internal static string DATE_MOIS_7 {
            get {
                return ResourceManager.GetString("DATE_MOIS_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Août.
        /// </summary>
        internal static string DATE_MOIS_8 {
            get {
                return ResourceManager.GetString("DATE_MOIS_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Septembre.
        /// </summary>
        internal static string DATE_MOIS_9 {
            get {
                return ResourceManager.GetString("DATE_MOIS_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à (à {0} {1}).
        /// </summary>
        internal static string DATE_NAISSANCE_A {
            get {
                return ResourceManager.GetString("DATE_NAISSANCE_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à né en.
        /// </summary>
        internal static string DATE_NAISSANCE_NE {
            get {
                return ResourceManager.GetString("DATE_NAISSANCE_NE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à (né en {0}).
        /// </summary>
        internal static string DATE_NAISSANCE_NEW_COACH {
            get {
                return ResourceManager.GetString("DATE_NAISSANCE_NEW_COACH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vos étapes :.
        /// </summary>
        internal static string DEBUT_TIRAGE_COUPE {
            get {
                return ResourceManager.GetString("DEBUT_TIRAGE_COUPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à défaite.
        /// </summary>
        internal static string DEFAITE_CLASSEMENT {
            get {
                return ResourceManager.GetString("DEFAITE_CLASSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sérieux.
        /// </summary>
        internal static string DEFENSE_0 {
            get {
                return ResourceManager.GetString("DEFENSE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régulier.
        /// </summary>
        internal static string DEFENSE_1 {
            get {
                return ResourceManager.GetString("DEFENSE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Faiblard.
        /// </summary>
        internal static string DEFENSE_2 {
            get {
                return ResourceManager.GetString("DEFENSE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Très faible.
        /// </summary>
        internal static string DEFENSE_3 {
            get {
                return ResourceManager.GetString("DEFENSE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chaos.
        /// </summary>
        internal static string DEFENSE_4 {
            get {
                return ResourceManager.GetString("DEFENSE_4", resourceCulture);
            }
        }
        
        internal static string DEFENSE_5 {
            get {
                return ResourceManager.GetString("DEFENSE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défense adverse.
        /// </summary>
        internal static string DEFENSE_ADVERSE {
            get {
                return ResourceManager.GetString("DEFENSE_ADVERSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défensif.
        /// </summary>
        internal static string DEFENSIF {
            get {
                return ResourceManager.GetString("DEFENSIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sanction d&apos;après-match.
        /// </summary>
        internal static string DEMI_NBA_0 {
            get {
                return ResourceManager.GetString("DEMI_NBA_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à de {0} matchs pour {1} !.
        /// </summary>
        internal static string DEMI_NBA_1 {
            get {
                return ResourceManager.GetString("DEMI_NBA_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à dernière évaluation.
        /// </summary>
        internal static string DERNIERE_EVAL {
            get {
                return ResourceManager.GetString("DERNIERE_EVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à dernière victoire.
        /// </summary>
        internal static string DERNIERE_TOP {
            get {
                return ResourceManager.GetString("DERNIERE_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernière victoire.
        /// </summary>
        internal static string DERNIERE_TOP_1 {
            get {
                return ResourceManager.GetString("DERNIERE_TOP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devise.
        /// </summary>
        internal static string DEVISE {
            get {
                return ResourceManager.GetString("DEVISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour que chaque jour soit une belle journée.
        /// </summary>
        internal static string DEVISE_0 {
            get {
                return ResourceManager.GetString("DEVISE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour une équipe plus forte, un joueur comprendra que seul le collectif prime.
        /// </summary>
        internal static string DEVISE_1 {
            get {
                return ResourceManager.GetString("DEVISE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour être fort et honnête, il faut l&apos;enthousiasme des commençants et le recul des expérimentés.
        /// </summary>
        internal static string DEVISE_2 {
            get {
                return ResourceManager.GetString("DEVISE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour s&apos;élever avec les autres, il faut d&apos;abord les égaler.
        /// </summary>
        internal static string DEVISE_3 {
            get {
                return ResourceManager.GetString("DEVISE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour penser différemment, il faut avoir des joueurs qui osent une approche nouvelle.
        /// </summary>
        internal static string DEVISE_4 {
            get {
                return ResourceManager.GetString("DEVISE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour que chaque jour soit une belle journée...
        /// </summary>
        internal static string DEVISE_STR_0 {
            get {
                return ResourceManager.GetString("DEVISE_STR_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour une équipe plus forte, un joueur comprendra que seul le collectif prime..
        /// </summary>
        internal static string DEVISE_STR_1 {
            get {
                return ResourceManager.GetString("DEVISE_STR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour être fort et honnête, il faut l&apos;enthousiasme des commençants et le recul des expérimentés..
        /// </summary>
        internal static string DEVISE_STR_2 {
            get {
                return ResourceManager.GetString("DEVISE_STR_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour s&apos;élever avec les autres, il faut d&apos;abord les égaler..
        /// </summary>
        internal static string DEVISE_STR_3 {
            get {
                return ResourceManager.GetString("DEVISE_STR_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour penser différemment, il faut avoir des joueurs qui osent une approche nouvelle..
        /// </summary>
        internal static string DEVISE_STR_4 {
            get {
                return ResourceManager.GetString("DEVISE_STR_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille du tirage au sort.
        /// </summary>
        internal static string DRAFT_CHOOSE_TITLE {
            get {
                return ResourceManager.GetString("DRAFT_CHOOSE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille du tirage au sort : .
        /// </summary>
        internal static string DRAFT_CONFIRMATION {
            get {
                return ResourceManager.GetString("DRAFT_CONFIRMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille du tirage au sort.
        /// </summary>
        internal static string DRAFT_CONFIRMATION_TITLE {
            get {
                return ResourceManager.GetString("DRAFT_CONFIRMATION_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tirage au sort.
        /// </summary>
        internal static string DRAFT_TITRE {
            get {
                return ResourceManager.GetString("DRAFT_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Drafter ce joueur.
        /// </summary>
        internal static string DRAFTER_JOUEUR {
            get {
                return ResourceManager.GetString("DRAFTER_JOUEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simuler tout le tour.
        /// </summary>
        internal static string DRAFTER_SIMULER_TOUR {
            get {
                return ResourceManager.GetString("DRAFTER_SIMULER_TOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre email :.
        /// </summary>
        internal static string EMAIL_PREPARATEUR {
            get {
                return ResourceManager.GetString("EMAIL_PREPARATEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hab..
        /// </summary>
        internal static string ENG_HAB {
            get {
                return ResourceManager.GetString("ENG_HAB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 points.
        /// </summary>
        internal static string ENTRAINEMENT_2PTS {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_2PTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 points.
        /// </summary>
        internal static string ENTRAINEMENT_3PTS {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_3PTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accélérations.
        /// </summary>
        internal static string ENTRAINEMENT_ACC {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_ACC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à aucun.
        /// </summary>
        internal static string ENTRAINEMENT_AUCUN {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_AUCUN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Basket collectif.
        /// </summary>
        internal static string ENTRAINEMENT_COLLECTIF {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_COLLECTIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Placements contre.
        /// </summary>
        internal static string ENTRAINEMENT_CONTRE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_CONTRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défense extérieure.
        /// </summary>
        internal static string ENTRAINEMENT_DEF_EXT {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_DEF_EXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défense intérieure.
        /// </summary>
        internal static string ENTRAINEMENT_DEF_INT {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_DEF_INT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détente.
        /// </summary>
        internal static string ENTRAINEMENT_DETENTE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_DETENTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dribbles.
        /// </summary>
        internal static string ENTRAINEMENT_DRIBBLE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_DRIBBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Endurance.
        /// </summary>
        internal static string ENTRAINEMENT_ENDURANCE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_ENDURANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à explosivité.
        /// </summary>
        internal static string ENTRAINEMENT_EXPLO {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_EXPLO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gérer.
        /// </summary>
        internal static string ENTRAINEMENT_GERER {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_GERER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limité.
        /// </summary>
        internal static string ENTRAINEMENT_INDIV {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_INDIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrainement individuel.
        /// </summary>
        internal static string ENTRAINEMENT_INDIVIDUEL {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_INDIVIDUEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ecourté.
        /// </summary>
        internal static string ENTRAINEMENT_INT {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_INT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à intense.
        /// </summary>
        internal static string ENTRAINEMENT_INTE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_INTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le niveau d&apos;entrainement au cours de la séance était déjà très intense, ce qui pourrait pénaliser les performances des joueurs tout au long de la semaine..
        /// </summary>
        internal static string ENTRAINEMENT_INTENSE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_INTENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le niveau d&apos;entrainement au cours de la séance était très intense, ce qui pourrait pénaliser les performances des joueurs tout au long de la semaine..
        /// </summary>
        internal static string ENTRAINEMENT_INTENSITE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_INTENSITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à séances de jeu.
        /// </summary>
        internal static string ENTRAINEMENT_JEU {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_JEU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrainement :.
        /// </summary>
        internal static string ENTRAINEMENT_JOUEUR {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_JOUEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrainement.
        /// </summary>
        internal static string ENTRAINEMENT_JOUEUR_1 {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_JOUEUR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancers francs.
        /// </summary>
        internal static string ENTRAINEMENT_LF {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_LF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Match.
        /// </summary>
        internal static string ENTRAINEMENT_MATCH {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_MATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à l&apos;entrainement que vous avez mis en place.
        /// </summary>
        internal static string ENTRAINEMENT_NOMENTRAINEMENT {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_NOMENTRAINEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à pas géré.
        /// </summary>
        internal static string ENTRAINEMENT_PAS_GERER {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_PAS_GERER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à passes.
        /// </summary>
        internal static string ENTRAINEMENT_PASSE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_PASSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pénetration.
        /// </summary>
        internal static string ENTRAINEMENT_PENETRATION {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_PENETRATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Peu intense.
        /// </summary>
        internal static string ENTRAINEMENT_PEU_INTENSE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_PEU_INTENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Développement physique.
        /// </summary>
        internal static string ENTRAINEMENT_PHYSIQUE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_PHYSIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Placements.
        /// </summary>
        internal static string ENTRAINEMENT_PLACEMENT {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_PLACEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Force.
        /// </summary>
        internal static string ENTRAINEMENT_PUISSANCE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_PUISSANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à rebonds défensifs.
        /// </summary>
        internal static string ENTRAINEMENT_REB_DEF {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_REB_DEF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à rebonds offensifs.
        /// </summary>
        internal static string ENTRAINEMENT_REB_OFF {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_REB_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régularité.
        /// </summary>
        internal static string ENTRAINEMENT_REGULARITE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_REGULARITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 jour de repos.
        /// </summary>
        internal static string ENTRAINEMENT_REPOS {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_REPOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sang froid.
        /// </summary>
        internal static string ENTRAINEMENT_SANG_FROID {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_SANG_FROID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à spécificité.
        /// </summary>
        internal static string ENTRAINEMENT_SPECIFICITE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_SPECIFICITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Système.
        /// </summary>
        internal static string ENTRAINEMENT_SYSTEME {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_SYSTEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à tirs de l&apos;intérieur.
        /// </summary>
        internal static string ENTRAINEMENT_TIR_INT {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_TIR_INT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrainements.
        /// </summary>
        internal static string ENTRAINEMENT_TRAIN {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_TRAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à très intense.
        /// </summary>
        internal static string ENTRAINEMENT_TRES_INTENSE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_TRES_INTENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Programme type :.
        /// </summary>
        internal static string ENTRAINEMENT_TYPE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Programme type.
        /// </summary>
        internal static string ENTRAINEMENT_TYPE_I {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_TYPE_I", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse.
        /// </summary>
        internal static string ENTRAINEMENT_VITESSE {
            get {
                return ResourceManager.GetString("ENTRAINEMENT_VITESSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyer l&apos;offre.
        /// </summary>
        internal static string ENVOYER_OFFRE_ACHAT_BUDGET {
            get {
                return ResourceManager.GetString("ENVOYER_OFFRE_ACHAT_BUDGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajuster le montant.
        /// </summary>
        internal static string ENVOYER_OFFRE_ACHAT_MONTANT {
            get {
                return ResourceManager.GetString("ENVOYER_OFFRE_ACHAT_MONTANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La durée du prêt est trop longue par rapport à votre date de fin de contrat!.
        /// </summary>
        internal static string ENVOYER_OFFRE_PRET_DUREE {
            get {
                return ResourceManager.GetString("ENVOYER_OFFRE_PRET_DUREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre équipe ne dispose pas d&apos;un budget annuel sportif suffisant pour envoyer cette offre.
        /// </summary>
        internal static string ENVOYER_OFFRE_PRET_MS {
            get {
                return ResourceManager.GetString("ENVOYER_OFFRE_PRET_MS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Soit le montant, soit la durée ne sont pas adaptés pour une mise à disposition des droits.
        /// </summary>
        internal static string ENVOYER_OFFRE_PRET_MSSHORT {
            get {
                return ResourceManager.GetString("ENVOYER_OFFRE_PRET_MSSHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Soit le montant, soit la durée ne sont pas adaptés pour une mise à disposition simple.
        /// </summary>
        internal static string ENVOYER_OFFRE_PRET_MSSHORT_1 {
            get {
                return ResourceManager.GetString("ENVOYER_OFFRE_PRET_MSSHORT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La durée demandée dépasse de plus de deux ans celle du contrat en cours pour la mise à disposition des droits.
        /// </summary>
        internal static string ENVOYER_OFFRE_PRET_TROPLONG {
            get {
                return ResourceManager.GetString("ENVOYER_OFFRE_PRET_TROPLONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La durée demandée est supérieure à deux ans.
        /// </summary>
        internal static string ENVOYER_OFFRE_PRET_TROPLONG2 {
            get {
                return ResourceManager.GetString("ENVOYER_OFFRE_PRET_TROPLONG2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La durée demandée pour le prêt avec option d&apos;achat, ne peut excéder celle de votre contrat actuel de plus de 3 mois.
        /// </summary>
        internal static string ENVOYER_OFFRE_PRET_TROPLONG2_1 {
            get {
                return ResourceManager.GetString("ENVOYER_OFFRE_PRET_TROPLONG2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offre d&apos;achat.
        /// </summary>
        internal static string ENVOYER_TRANSFERT_ACHAT {
            get {
                return ResourceManager.GetString("ENVOYER_TRANSFERT_ACHAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offre de pret.
        /// </summary>
        internal static string ENVOYER_TRANSFERT_PRET {
            get {
                return ResourceManager.GetString("ENVOYER_TRANSFERT_PRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyer la suggestion de transfert.
        /// </summary>
        internal static string ENVOYER_TRANSFERT_TITRE {
            get {
                return ResourceManager.GetString("ENVOYER_TRANSFERT_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offre sportive ou Prêt avec option d&apos;achat.
        /// </summary>
        internal static string ENVOYER_TRANSFERT_TYPE {
            get {
                return ResourceManager.GetString("ENVOYER_TRANSFERT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Basé à.
        /// </summary>
        internal static string EQUIPE_BASE_FAN {
            get {
                return ResourceManager.GetString("EQUIPE_BASE_FAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coach :.
        /// </summary>
        internal static string EQUIPE_COACH {
            get {
                return ResourceManager.GetString("EQUIPE_COACH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à créer.
        /// </summary>
        internal static string EQUIPE_CREER_LABEL {
            get {
                return ResourceManager.GetString("EQUIPE_CREER_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Abréviation.
        /// </summary>
        internal static string EQUIPE_DETAIL_ABREVIATION {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_ABREVIATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur domicile.
        /// </summary>
        internal static string EQUIPE_DETAIL_COULEUR_DOM {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_COULEUR_DOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur extérieure.
        /// </summary>
        internal static string EQUIPE_DETAIL_COULEUR_EXT {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_COULEUR_EXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création.
        /// </summary>
        internal static string EQUIPE_DETAIL_CREATION {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_CREATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Details.
        /// </summary>
        internal static string EQUIPE_DETAIL_DETAILS {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_DETAILS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equipe ennemie.
        /// </summary>
        internal static string EQUIPE_DETAIL_ENNEMIE {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_ENNEMIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique.
        /// </summary>
        internal static string EQUIPE_DETAIL_HISTORIQUE {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_HISTORIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Joueur.
        /// </summary>
        internal static string EQUIPE_DETAIL_JOUEUR {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_JOUEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à joueur.
        /// </summary>
        internal static string EQUIPE_DETAIL_JOUEUR_1 {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_JOUEUR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom court.
        /// </summary>
        internal static string EQUIPE_DETAIL_NOM_COURT {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_NOM_COURT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palmares.
        /// </summary>
        internal static string EQUIPE_DETAIL_PALMARES {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_PALMARES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Président du club.
        /// </summary>
        internal static string EQUIPE_DETAIL_PRESIDENT {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_PRESIDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rival.
        /// </summary>
        internal static string EQUIPE_DETAIL_RIVAL {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_RIVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        internal static string EQUIPE_DETAIL_VILLE {
            get {
                return ResourceManager.GetString("EQUIPE_DETAIL_VILLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à joueurs.
        /// </summary>
        internal static string EQUIPE_NB_JOUEURS {
            get {
                return ResourceManager.GetString("EQUIPE_NB_JOUEURS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Joueurs :.
        /// </summary>
        internal static string EQUIPE_NB_JOUEURS_1 {
            get {
                return ResourceManager.GetString("EQUIPE_NB_JOUEURS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle équipe.
        /// </summary>
        internal static string EQUIPE_NEW_TEAM {
            get {
                return ResourceManager.GetString("EQUIPE_NEW_TEAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom complet.
        /// </summary>
        internal static string EQUIPE_NOM_COMPLET {
            get {
                return ResourceManager.GetString("EQUIPE_NOM_COMPLET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A remplacer.
        /// </summary>
        internal static string EQUIPE_TO_REPLACE {
            get {
                return ResourceManager.GetString("EQUIPE_TO_REPLACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de contrat ...
        /// </summary>
        internal static string ERREUR_CONTRAT {
            get {
                return ResourceManager.GetString("ERREUR_CONTRAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de contrat signé ...
        /// </summary>
        internal static string ERREUR_CONTRAT_SIGNE {
            get {
                return ResourceManager.GetString("ERREUR_CONTRAT_SIGNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;indemnité de résiliation est la somme de :
        ///- primes du joueur : {0} €
        ///- le salaire annuel multiplié par le nombre d&apos;années perçues + 10% : {1} €
        ///
        ///NB : cette indemnité sera applicable d’un commun accord, joueur/club ...
        /// </summary>
        internal static string ERREUR_CONTRAT_SIGNE_1 {
            get {
                return ResourceManager.GetString("ERREUR_CONTRAT_SIGNE_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_CONTRAT_SIGNE_1_1 {
            get {
                return ResourceManager.GetString("ERREUR_CONTRAT_SIGNE_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;indemnité de résiliation est la somme de :
        ///- primes du joueur : {0} €
        ///- le salaire annuel multiplié par le nombre d&apos;années perçues + 10% : {1} €
        ///.
        /// </summary>
        internal static string ERREUR_CONTRAT_SIGNE_11 {
            get {
                return ResourceManager.GetString("ERREUR_CONTRAT_SIGNE_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de contrat signé ...
        /// </summary>
        internal static string ERREUR_CONTRAT_SIGNE_2 {
            get {
                return ResourceManager.GetString("ERREUR_CONTRAT_SIGNE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à erreur de la réflécition ...
        /// </summary>
        internal static string ERREUR_PROTECTION {
            get {
                return ResourceManager.GetString("ERREUR_PROTECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Année.
        /// </summary>
        internal static string ESPOIR_ANNEE {
            get {
                return ResourceManager.GetString("ESPOIR_ANNEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à année.
        /// </summary>
        internal static string ESPOIR_ANNEE2 {
            get {
                return ResourceManager.GetString("ESPOIR_ANNEE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equipe.
        /// </summary>
        internal static string ESPOIR_EQUIPE {
            get {
                return ResourceManager.GetString("ESPOIR_EQUIPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FICHE :.
        /// </summary>
        internal static string ESPOIR_FICHE {
            get {
                return ResourceManager.GetString("ESPOIR_FICHE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fiche :.
        /// </summary>
        internal static string ESPOIR_FICHE_1 {
            get {
                return ResourceManager.GetString("ESPOIR_FICHE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à J&apos;arrête ce contrat.
        /// </summary>
        internal static string ESPOIR_FIN_CONTRAT {
            get {
                return ResourceManager.GetString("ESPOIR_FIN_CONTRAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Finalemnt, je ne veux pas que le contrat se prolonge.
        /// </summary>
        internal static string ESPOIR_FIN_CONTRAT_1 {
            get {
                return ResourceManager.GetString("ESPOIR_FIN_CONTRAT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport de Fin ...
        /// </summary>
        internal static string ESPOIR_FIN_RAPPORT {
            get {
                return ResourceManager.GetString("ESPOIR_FIN_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Observer.
        /// </summary>
        internal static string ESPOIR_OBSERVER {
            get {
                return ResourceManager.GetString("ESPOIR_OBSERVER", resourceCulture);
            }
        }
    }
}

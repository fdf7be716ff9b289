namespace BPM2014 {
    using System;
    
    
    internal partial class BPM {
        
        /// <summary>
        ///   Looks up a localized string similar to Choisissez une vitesse pour votre partie.
        /// </summary>
        internal static string NEWSYS_CHOIXVITESSE {
            get {
                return ResourceManager.GetString("NEWSYS_CHOIXVITESSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliquez sur le bouton prévu à cet effet sur le terrain pour vous y rendre..
        /// </summary>
        internal static string NEWSYS_CLICTERRAIN {
            get {
                return ResourceManager.GetString("NEWSYS_CLICTERRAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cliquez sur le bouton prévu à cet effet sur le terrain pour vous y rendre.(1)
        ///  Cliquez ensuite sur &quot;Valider&quot; pour confirmer votre action..
        /// </summary>
        internal static string NEWSYS_CLICTERRAIN_1 {
            get {
                return ResourceManager.GetString("NEWSYS_CLICTERRAIN_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer.
        /// </summary>
        internal static string NEWSYS_CREER {
            get {
                return ResourceManager.GetString("NEWSYS_CREER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Création de votre système de jeu.
        /// </summary>
        internal static string NEWSYS_CREER_TITRE {
            get {
                return ResourceManager.GetString("NEWSYS_CREER_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vitesse de déplacement de vos joueurs :
        /// </summary>
        internal static string NEWSYS_DEPLACEMENT {
            get {
                return ResourceManager.GetString("NEWSYS_DEPLACEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description :.
        /// </summary>
        internal static string NEWSYS_DESCRIPTION {
            get {
                return ResourceManager.GetString("NEWSYS_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ci-dessous, renseignez les joueurs qui seront dans le destinataire.
        ///
        ///Les destinataires sont les joueurs qui devront exécuter cette action. Par exemple : drib2bal exécuté par un joueur, tir exécuté par un joueur.
        ///
        ///Au départ, vous pouvez prendre les trois joueurs à votre disposition. Cependant, ce nombre sera limité par les différentes phases d&apos;actions que vous ajouterez.
        ///
        ///De plus, vous pourrez aussi mettre un receuveur par défaut. Il faut au minimum un receuveur par défaut . En effet, si le destinataire n&apos;est plus disponible, le jeu n&apos;est plus stratégique.
        ///P [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string NEWSYS_DESTINATAIRE {
            get {
                return ResourceManager.GetString("NEWSYS_DESTINATAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indiquez le destinataire d&apos;une passe :.
        /// </summary>
        internal static string NEWSYS_DESTINATAIRE_1 {
            get {
                return ResourceManager.GetString("NEWSYS_DESTINATAIRE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L&apos;écran enveloppe passera à 0% de transparence dans :.
        /// </summary>
        internal static string NEWSYS_ECRANF {
            get {
                return ResourceManager.GetString("NEWSYS_ECRANF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L&apos;écran enveloppe passera à 90% de transparence dans :.
        /// </summary>
        internal static string NEWSYS_ECRANP {
            get {
                return ResourceManager.GetString("NEWSYS_ECRANP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Face à une autre équipe, votre équipe accumule de la puissance. Plus cette barre est remplie, plus l&apos;aura augmente et plus votre coach réalise d&apos;actions offensives..
        /// </summary>
        internal static string NEWSYS_FACE {
            get {
                return ResourceManager.GetString("NEWSYS_FACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Faible.
        /// </summary>
        internal static string NEWSYS_FAIBLE {
            get {
                return ResourceManager.GetString("NEWSYS_FAIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formation :.
        /// </summary>
        internal static string NEWSYS_FORMATION {
            get {
                return ResourceManager.GetString("NEWSYS_FORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forte.
        /// </summary>
        internal static string NEWSYS_FORTE {
            get {
                return ResourceManager.GetString("NEWSYS_FORTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importation.
        /// </summary>
        internal static string NEWSYS_IMPORTER {
            get {
                return ResourceManager.GetString("NEWSYS_IMPORTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jouer une action sur le TERRAIN de votre coach :.
        /// </summary>
        internal static string NEWSYS_INDIV_DEMI {
            get {
                return ResourceManager.GetString("NEWSYS_INDIV_DEMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jouer une action sur le TERRAIN de votre coach :.
        /// </summary>
        internal static string NEWSYS_INDIV_TOUT {
            get {
                return ResourceManager.GetString("NEWSYS_INDIV_TOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intensité de votre équipe face au temps passé :.
        /// </summary>
        internal static string NEWSYS_INTENSITE {
            get {
                return ResourceManager.GetString("NEWSYS_INTENSITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vous avez modifié ce système de jeu.
        ///Veuillez le valider pour pouvoir confirmer toutes vos modifications..
        /// </summary>
        internal static string NEWSYS_LABEL_MODIF {
            get {
                return ResourceManager.GetString("NEWSYS_LABEL_MODIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lente.
        /// </summary>
        internal static string NEWSYS_LENT {
            get {
                return ResourceManager.GetString("NEWSYS_LENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mise à jour.
        /// </summary>
        internal static string NEWSYS_MAJ {
            get {
                return ResourceManager.GetString("NEWSYS_MAJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modifier.
        /// </summary>
        internal static string NEWSYS_MODIFIER {
            get {
                return ResourceManager.GetString("NEWSYS_MODIFIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Commencer une nouvelle action.
        /// </summary>
        internal static string NEWSYS_NEWACTION {
            get {
                return ResourceManager.GetString("NEWSYS_NEWACTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nom de votre Système :.
        /// </summary>
        internal static string NEWSYS_NOM_SYSTEME {
            get {
                return ResourceManager.GetString("NEWSYS_NOM_SYSTEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string NEWSYS_NOR {
            get {
                return ResourceManager.GetString("NEWSYS_NOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normale.
        /// </summary>
        internal static string NEWSYS_NORMAL {
            get {
                return ResourceManager.GetString("NEWSYS_NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pour passer avec un °&apos;autre joueur, cliquez sur le joueur dans la partie &quot;Individu 1&quot; puis sur son bouton dans le terrain..
        /// </summary>
        internal static string NEWSYS_PASSE {
            get {
                return ResourceManager.GetString("NEWSYS_PASSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choisissez la stratégie de votre pause :.
        /// </summary>
        internal static string NEWSYS_PAUSE {
            get {
                return ResourceManager.GetString("NEWSYS_PAUSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pourcentage de passe :.
        /// </summary>
        internal static string NEWSYS_PENPASSE {
            get {
                return ResourceManager.GetString("NEWSYS_PENPASSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pourcentage de tir :.
        /// </summary>
        internal static string NEWSYS_PENTIR {
            get {
                return ResourceManager.GetString("NEWSYS_PENTIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rapide.
        /// </summary>
        internal static string NEWSYS_RAPIDE {
            get {
                return ResourceManager.GetString("NEWSYS_RAPIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supprimer.
        /// </summary>
        internal static string NEWSYS_SUPPRIMER {
            get {
                return ResourceManager.GetString("NEWSYS_SUPPRIMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renseignez ici le temps qu&apos;il faudra à cet écran enveloppe pour passer à 100% de transparence.
        ///
        ///Il y a ici une manipulation un peu particulière. Pour afficher 0%, il faut renseigner un temps en heure. Pour afficher 9%, il faut renseigner un temps en minutes. Pour afficher 90%, il faut renseigner un temps en secondes..
        /// </summary>
        internal static string NEWSYS_TEMPSECRAN {
            get {
                return ResourceManager.GetString("NEWSYS_TEMPSECRAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tester le système de jeu.
        /// </summary>
        internal static string NEWSYS_TESTER {
            get {
                return ResourceManager.GetString("NEWSYS_TESTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pour tirer, cliquez sur l&apos;un des joueurs dans la partie &quot;Individu 1&quot; puis sur votre shooteur dans la partie &quot;Individu 2&quot; et enfin sur la zone de tir sur le terrain..
        /// </summary>
        internal static string NEWSYS_TIR {
            get {
                return ResourceManager.GetString("NEWSYS_TIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Très Lente.
        /// </summary>
        internal static string NEWSYS_TRESLENT {
            get {
                return ResourceManager.GetString("NEWSYS_TRESLENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Très Rapide.
        /// </summary>
        internal static string NEWSYS_TRESRAPIDE {
            get {
                return ResourceManager.GetString("NEWSYS_TRESRAPIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valider.
        /// </summary>
        internal static string NEWSYS_VALIDER {
            get {
                return ResourceManager.GetString("NEWSYS_VALIDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vitesse de déplacement de la balle :.
        /// </summary>
        internal static string NEWSYS_VITESSEBALLE {
            get {
                return ResourceManager.GetString("NEWSYS_VITESSEBALLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1-3-1.
        /// </summary>
        internal static string NEWSYS_ZONE_131 {
            get {
                return ResourceManager.GetString("NEWSYS_ZONE_131", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2-3.
        /// </summary>
        internal static string NEWSYS_ZONE_23 {
            get {
                return ResourceManager.GetString("NEWSYS_ZONE_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3-2.
        /// </summary>
        internal static string NEWSYS_ZONE_32 {
            get {
                return ResourceManager.GetString("NEWSYS_ZONE_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrez votre nom d&apos;entraineur.
        /// </summary>
        internal static string NOM_NEW_COACH {
            get {
                return ResourceManager.GetString("NOM_NEW_COACH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrez le nom de votre partie sauvegardée.
        /// </summary>
        internal static string NOM_NEW_PARTIE {
            get {
                return ResourceManager.GetString("NOM_NEW_PARTIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entrez votre nom de raccourcis (copier d&apos;un système vers un autre).
        /// </summary>
        internal static string NOM_RACCOURCIS {
            get {
                return ResourceManager.GetString("NOM_RACCOURCIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non.
        /// </summary>
        internal static string NON {
            get {
                return ResourceManager.GetString("NON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string NORMAL {
            get {
                return ResourceManager.GetString("NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ecrivez un petit mot pour la prochaine fois.
        /// </summary>
        internal static string NOUVEAU_COACH_NOTE {
            get {
                return ResourceManager.GetString("NOUVEAU_COACH_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Résultats des objectifs de vos joueurs en fonction de leurs statistiques.
        /// </summary>
        internal static string OBJECTIFS {
            get {
                return ResourceManager.GetString("OBJECTIFS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigner +.
        /// </summary>
        internal static string OBSERVER_ASSIGNER {
            get {
                return ResourceManager.GetString("OBSERVER_ASSIGNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Votre joueur n&apos;est pas sous contrat. Il ne peut ptitre recruté pour le moment.
        /// </summary>
        internal static string OBSERVER_NB_0 {
            get {
                return ResourceManager.GetString("OBSERVER_NB_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Observer restera bloqué sur votre joueur. L&apos;observation sera refaite à chaque fin d&apos;action sur votre adversaire, soit 6 à 8 fois par match.
        /// </summary>
        internal static string OBSERVER_NB_1 {
            get {
                return ResourceManager.GetString("OBSERVER_NB_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Le nombre de scout à votre disposition tous matchs confondu est limité. Observer prend fin s&apos;il ne vous reste plus de scout à disposition au sein de votre équipe..
        /// </summary>
        internal static string OBSERVER_NB_2 {
            get {
                return ResourceManager.GetString("OBSERVER_NB_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention, si vous scoutez une équipe &quot;championnat&quot; les années suivantes, toutes vos statistiques seront détruites et ne pourrez plus être utilisées sur les scouts &quot;championnat&quot; des équipes qui vous composent..
        /// </summary>
        internal static string OBSERVER_NB_3 {
            get {
                return ResourceManager.GetString("OBSERVER_NB_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention, dans un tournoi vous ne pouvez pas scouter des équipes RTBP.
        /// </summary>
        internal static string OBSERVER_NB_3_1 {
            get {
                return ResourceManager.GetString("OBSERVER_NB_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Système observateur pour connaître les statistiques et les actions de votre prochain adversaire.
        /// </summary>
        internal static string OBSERVER_OBSERVATION {
            get {
                return ResourceManager.GetString("OBSERVER_OBSERVATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Observation.
        /// </summary>
        internal static string OBSERVER_OBSERVATION_1 {
            get {
                return ResourceManager.GetString("OBSERVER_OBSERVATION_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La compétence scout permet de découvrir la force de votre équipe par rapport à votre adversaire.
        ///
        ///La force de votre équipe équivaut à la moyenne de la compétence scout de votre équipe. Un calcul complexe sur chaque joueur actif est effectué. La force de votre adversaire est renseignée sous forme d&apos;étoiles.
        ///
        ///Ces étoiles représentent la moyenne de la compétence scout de l&apos;adversaire dans un rayon comprenant votre force et l&apos;élément le plus proche (supérieur et inférieur à votre force) dans une sélectio [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string OBSERVER_POPUP_0 {
            get {
                return ResourceManager.GetString("OBSERVER_POPUP_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention : l&apos;observation n&apos;est pas une compétence permanente..
        /// </summary>
        internal static string OBSERVER_POPUP_1 {
            get {
                return ResourceManager.GetString("OBSERVER_POPUP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention : les informations relatives au scought sont les statistiques de votre adversaire telles que la chance, l&apos;âge, les caractéristiques, la position, les compétences et le caractère. Les scouts championnat sont toujours plus fiables que les scouts matchs..
        /// </summary>
        internal static string OBSERVER_POPUP_3 {
            get {
                return ResourceManager.GetString("OBSERVER_POPUP_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rapport de l&apos;observateur.
        /// </summary>
        internal static string OBSERVER_RAPPORT {
            get {
                return ResourceManager.GetString("OBSERVER_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Votre joueur est déjà sélectionné pour une observation. Encore {0} tours.
        /// </summary>
        internal static string OBSERVER_SCOUT_TROP {
            get {
                return ResourceManager.GetString("OBSERVER_SCOUT_TROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Votre joueur est déjà sélectionné pour une observation. Encore {0} tour.
        /// </summary>
        internal static string OBSERVER_SCOUT_TROP_1 {
            get {
                return ResourceManager.GetString("OBSERVER_SCOUT_TROP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tactique adoptée :.
        /// </summary>
        internal static string OFFENSIF {
            get {
                return ResourceManager.GetString("OFFENSIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Classement.
        /// </summary>
        internal static string ONGLET_CLASSEMENT {
            get {
                return ResourceManager.GetString("ONGLET_CLASSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analyse équipe.
        /// </summary>
        internal static string ONGLET_EQUIPE {
            get {
                return ResourceManager.GetString("ONGLET_EQUIPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Musique en fond.
        /// </summary>
        internal static string ONGLET_MUSIQUE {
            get {
                return ResourceManager.GetString("ONGLET_MUSIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prochain adversaire.
        /// </summary>
        internal static string ONGLET_PROCHAIN {
            get {
                return ResourceManager.GetString("ONGLET_PROCHAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Statistiques.
        /// </summary>
        internal static string ONGLET_STAT {
            get {
                return ResourceManager.GetString("ONGLET_STAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autre :.
        /// </summary>
        internal static string OPTION {
            get {
                return ResourceManager.GetString("OPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Langue du rapport :.
        /// </summary>
        internal static string OPTION_LANGUE {
            get {
                return ResourceManager.GetString("OPTION_LANGUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menu principal :.
        /// </summary>
        internal static string OPTION_MENU {
            get {
                return ResourceManager.GetString("OPTION_MENU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version du rapport :.
        /// </summary>
        internal static string OPTION_RAPPORT {
            get {
                return ResourceManager.GetString("OPTION_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oui.
        /// </summary>
        internal static string OUI {
            get {
                return ResourceManager.GetString("OUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vos joueurs reçus :.
        /// </summary>
        internal static string PAGE_TRANSFERT_ARRIVE {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_ARRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mettre le joueur à disposition.
        /// </summary>
        internal static string PAGE_TRANSFERT_BUTTON_1 {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_BUTTON_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offrir un transfert (0%).
        /// </summary>
        internal static string PAGE_TRANSFERT_BUTTON_2 {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_BUTTON_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recruter.
        /// </summary>
        internal static string PAGE_TRANSFERT_BUTTON_3 {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_BUTTON_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vos joueurs en départ :.
        /// </summary>
        internal static string PAGE_TRANSFERT_DEPART {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_DEPART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vos joueurs envoyés :.
        /// </summary>
        internal static string PAGE_TRANSFERT_ENVOYE {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_ENVOYE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vos joueurs reçus :.
        /// </summary>
        internal static string PAGE_TRANSFERT_RECU {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_RECU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Joueurs envoyés :.
        /// </summary>
        internal static string PAGE_TRANSFERT_SENT {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_SENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Par le biais du Marché du &quot;Transfert&quot;, vous pouvez recruter un joueur libre de contrat issu d&apos;un autre club de la ligue..
        /// </summary>
        internal static string PAGE_TRANSFERT_TITRE_0 {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_TITRE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Par le biais du Marché du &quot;Transfert&quot;, vous pouvez mettre à disposition vos joueurs pas sous contrat. Il sont dans ce cadre disponibles qu&apos;un mois..
        /// </summary>
        internal static string PAGE_TRANSFERT_TITRE_1 {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_TITRE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Il vous est possible d&apos;envoyer gratuitement l&apos;un de vos joueur dans un autre club de votre ligue. (2)
        ///
        ///Votre joueur sera considéré dans l&apos;équipe d&apos;arrivée comme un joueur envoyé (ne comptant donc pas dans les effectifs).
        ///
        ///Il est important de lire les notes ci-dessous et de faire attention à ce que vous souhaitez. Votre joueur envoyé sera ajouté automatiquement à la prochaine composition de son nouveau club dans le dernier triplet de gardien, triplet arr [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string PAGE_TRANSFERT_TITRE_2 {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_TITRE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention, pour offrir un transfert gratuit, il faut absolument que le joueur concerné soit dans votre triplet de gardien, triplet arrière ou ligne avant..
        /// </summary>
        internal static string PAGE_TRANSFERT_TITRE_3 {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_TITRE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention, il vous est impossible de recevoir des joueurs par ce biais si vous avez -5 joueurs dans votre effectif..
        /// </summary>
        internal static string PAGE_TRANSFERT_TITRE_3_1 {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_TITRE_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tous les joueurs arrivant le premier juillet. Ils viennent d&apos;un autre championnat (hors amérique du nord)..
        /// </summary>
        internal static string PAGE_TRANSFERT_TITRE_4 {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_TITRE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tous les joueurs arrivant le premier juillet. Ils viennent d&apos;un autre club de votre ligue..
        /// </summary>
        internal static string PAGE_TRANSFERT_TITRE_5 {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_TITRE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vous pouvez aussi recruter ou transférer gratuitement un joueur :.
        /// </summary>
        internal static string PAGE_TRANSFERT_TRANSFERT {
            get {
                return ResourceManager.GetString("PAGE_TRANSFERT_TRANSFERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mois.
        /// </summary>
        internal static string PAR_MOIS {
            get {
                return ResourceManager.GetString("PAR_MOIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Votre partie ne peut pas être chargée. Elle est corrompue..
        /// </summary>
        internal static string PARTIE_CORROMPU {
            get {
                return ResourceManager.GetString("PARTIE_CORROMPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pays de votre équipe :.
        /// </summary>
        internal static string PAYS {
            get {
                return ResourceManager.GetString("PAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Afghanistan.
        /// </summary>
        internal static string PAYS_AFG {
            get {
                return ResourceManager.GetString("PAYS_AFG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Afrique du Sud.
        /// </summary>
        internal static string PAYS_AFS {
            get {
                return ResourceManager.GetString("PAYS_AFS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angola.
        /// </summary>
        internal static string PAYS_AGO {
            get {
                return ResourceManager.GetString("PAYS_AGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Albanie.
        /// </summary>
        internal static string PAYS_ALB {
            get {
                return ResourceManager.GetString("PAYS_ALB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Algérie.
        /// </summary>
        internal static string PAYS_ALG {
            get {
                return ResourceManager.GetString("PAYS_ALG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allemagne.
        /// </summary>
        internal static string PAYS_ALL {
            get {
                return ResourceManager.GetString("PAYS_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Andorre.
        /// </summary>
        internal static string PAYS_AND {
            get {
                return ResourceManager.GetString("PAYS_AND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angleterre.
        /// </summary>
        internal static string PAYS_ANG {
            get {
                return ResourceManager.GetString("PAYS_ANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Argentine.
        /// </summary>
        internal static string PAYS_ARG {
            get {
                return ResourceManager.GetString("PAYS_ARG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arménie.
        /// </summary>
        internal static string PAYS_ARM {
            get {
                return ResourceManager.GetString("PAYS_ARM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arabie Saoudite.
        /// </summary>
        internal static string PAYS_ARS {
            get {
                return ResourceManager.GetString("PAYS_ARS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Australie.
        /// </summary>
        internal static string PAYS_AUS {
            get {
                return ResourceManager.GetString("PAYS_AUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autriche.
        /// </summary>
        internal static string PAYS_AUT {
            get {
                return ResourceManager.GetString("PAYS_AUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Azerbaïdjan.
        /// </summary>
        internal static string PAYS_AZE {
            get {
                return ResourceManager.GetString("PAYS_AZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belgique.
        /// </summary>
        internal static string PAYS_BEL {
            get {
                return ResourceManager.GetString("PAYS_BEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bénin.
        /// </summary>
        internal static string PAYS_BEN {
            get {
                return ResourceManager.GetString("PAYS_BEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bélarus.
        /// </summary>
        internal static string PAYS_BIE {
            get {
                return ResourceManager.GetString("PAYS_BIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bolivie.
        /// </summary>
        internal static string PAYS_BOL {
            get {
                return ResourceManager.GetString("PAYS_BOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bosnie.
        /// </summary>
        internal static string PAYS_BOS {
            get {
                return ResourceManager.GetString("PAYS_BOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brésil.
        /// </summary>
        internal static string PAYS_BRA {
            get {
                return ResourceManager.GetString("PAYS_BRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bulgarie.
        /// </summary>
        internal static string PAYS_BUL {
            get {
                return ResourceManager.GetString("PAYS_BUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Burkina.
        /// </summary>
        internal static string PAYS_BUR {
            get {
                return ResourceManager.GetString("PAYS_BUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centrafrique.
        /// </summary>
        internal static string PAYS_CAF {
            get {
                return ResourceManager.GetString("PAYS_CAF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cameroun.
        /// </summary>
        internal static string PAYS_CAM {
            get {
                return ResourceManager.GetString("PAYS_CAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Canada.
        /// </summary>
        internal static string PAYS_CAN {
            get {
                return ResourceManager.GetString("PAYS_CAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chili.
        /// </summary>
        internal static string PAYS_CHI {
            get {
                return ResourceManager.GetString("PAYS_CHI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chine.
        /// </summary>
        internal static string PAYS_CHN {
            get {
                return ResourceManager.GetString("PAYS_CHN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chypre.
        /// </summary>
        internal static string PAYS_CHY {
            get {
                return ResourceManager.GetString("PAYS_CHY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Côte d&apos;ivoire.
        /// </summary>
        internal static string PAYS_CIV {
            get {
                return ResourceManager.GetString("PAYS_CIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congo (C).
        /// </summary>
        internal static string PAYS_COG {
            get {
                return ResourceManager.GetString("PAYS_COG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colombie.
        /// </summary>
        internal static string PAYS_COL {
            get {
                return ResourceManager.GetString("PAYS_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corée.
        /// </summary>
        internal static string PAYS_COR {
            get {
                return ResourceManager.GetString("PAYS_COR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Croatie.
        /// </summary>
        internal static string PAYS_CRO {
            get {
                return ResourceManager.GetString("PAYS_CRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to République Tchèque.
        /// </summary>
        internal static string PAYS_CZE {
            get {
                return ResourceManager.GetString("PAYS_CZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Danemark.
        /// </summary>
        internal static string PAYS_DAN {
            get {
                return ResourceManager.GetString("PAYS_DAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to République Dominicaine.
        /// </summary>
        internal static string PAYS_DOM {
            get {
                return ResourceManager.GetString("PAYS_DOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Egypte.
        /// </summary>
        internal static string PAYS_EGY {
            get {
                return ResourceManager.GetString("PAYS_EGY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Equateur.
        /// </summary>
        internal static string PAYS_EQU {
            get {
                return ResourceManager.GetString("PAYS_EQU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Espagne.
        /// </summary>
        internal static string PAYS_ESP {
            get {
                return ResourceManager.GetString("PAYS_ESP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Estonie.
        /// </summary>
        internal static string PAYS_EST {
            get {
                return ResourceManager.GetString("PAYS_EST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ethyopie.
        /// </summary>
        internal static string PAYS_ETH {
            get {
                return ResourceManager.GetString("PAYS_ETH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finlande.
        /// </summary>
        internal static string PAYS_FIN {
            get {
                return ResourceManager.GetString("PAYS_FIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to France.
        /// </summary>
        internal static string PAYS_FRA {
            get {
                return ResourceManager.GetString("PAYS_FRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gabon.
        /// </summary>
        internal static string PAYS_GAB {
            get {
                return ResourceManager.GetString("PAYS_GAB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Géorgie.
        /// </summary>
        internal static string PAYS_GEO {
            get {
                return ResourceManager.GetString("PAYS_GEO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ghana.
        /// </summary>
        internal static string PAYS_GHA {
            get {
                return ResourceManager.GetString("PAYS_GHA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grèce.
        /// </summary>
        internal static string PAYS_GRE {
            get {
                return ResourceManager.GetString("PAYS_GRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guinée.
        /// </summary>
        internal static string PAYS_GUI {
            get {
                return ResourceManager.GetString("PAYS_GUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hollande.
        /// </summary>
        internal static string PAYS_HOL {
            get {
                return ResourceManager.GetString("PAYS_HOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Honduras.
        /// </summary>
        internal static string PAYS_HON {
            get {
                return ResourceManager.GetString("PAYS_HON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indonésie.
        /// </summary>
        internal static string PAYS_IDO {
            get {
                return ResourceManager.GetString("PAYS_IDO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inde.
        /// </summary>
        internal static string PAYS_IND {
            get {
                return ResourceManager.GetString("PAYS_IND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iran.
        /// </summary>
        internal static string PAYS_IRA {
            get {
                return ResourceManager.GetString("PAYS_IRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Irlande.
        /// </summary>
        internal static string PAYS_IRL {
            get {
                return ResourceManager.GetString("PAYS_IRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Islande.
        /// </summary>
        internal static string PAYS_ISL {
            get {
                return ResourceManager.GetString("PAYS_ISL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Israël.
        /// </summary>
        internal static string PAYS_ISR {
            get {
                return ResourceManager.GetString("PAYS_ISR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Italie.
        /// </summary>
        internal static string PAYS_ITA {
            get {
                return ResourceManager.GetString("PAYS_ITA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jamaique.
        /// </summary>
        internal static string PAYS_JAM {
            get {
                return ResourceManager.GetString("PAYS_JAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japon.
        /// </summary>
        internal static string PAYS_JAP {
            get {
                return ResourceManager.GetString("PAYS_JAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kenya.
        /// </summary>
        internal static string PAYS_KEN {
            get {
                return ResourceManager.GetString("PAYS_KEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kosovo.
        /// </summary>
        internal static string PAYS_KOS {
            get {
                return ResourceManager.GetString("PAYS_KOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luttéanie.
        /// </summary>
        internal static string PAYS_LCA {
            get {
                return ResourceManager.GetString("PAYS_LCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lettonie.
        /// </summary>
        internal static string PAYS_LET {
            get {
                return ResourceManager.GetString("PAYS_LET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liechstein.
        /// </summary>
        internal static string PAYS_LIC {
            get {
                return ResourceManager.GetString("PAYS_LIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lituanie.
        /// </summary>
        internal static string PAYS_LUT {
            get {
                return ResourceManager.GetString("PAYS_LUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luxembourg.
        /// </summary>
        internal static string PAYS_LUX {
            get {
                return ResourceManager.GetString("PAYS_LUX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lybie.
        /// </summary>
        internal static string PAYS_LYB {
            get {
                return ResourceManager.GetString("PAYS_LYB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Macédoine.
        /// </summary>
        internal static string PAYS_MAC {
            get {
                return ResourceManager.GetString("PAYS_MAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mali.
        /// </summary>
        internal static string PAYS_MAL {
            get {
                return ResourceManager.GetString("PAYS_MAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maroc.
        /// </summary>
        internal static string PAYS_MAR {
            get {
                return ResourceManager.GetString("PAYS_MAR", resourceCulture);
            }
        }
        
        internal static string PAYS_MENU {
            get {
                return ResourceManager.GetString("PAYS_MENU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mexique.
        /// </summary>
        internal static string PAYS_MEX {
            get {
                return ResourceManager.GetString("PAYS_MEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monténégro.
        /// </summary>
        internal static string PAYS_MON {
            get {
                return ResourceManager.GetString("PAYS_MON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Namibie.
        /// </summary>
        internal static string PAYS_NAM {
            get {
                return ResourceManager.GetString("PAYS_NAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nigéria.
        /// </summary>
        internal static string PAYS_NGR {
            get {
                return ResourceManager.GetString("PAYS_NGR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Norvège.
        /// </summary>
        internal static string PAYS_NOR {
            get {
                return ResourceManager.GetString("PAYS_NOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nouvelle Zélande.
        /// </summary>
        internal static string PAYS_NZL {
            get {
                return ResourceManager.GetString("PAYS_NZL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pologne.
        /// </summary>
        internal static string PAYS_POL {
            get {
                return ResourceManager.GetString("PAYS_POL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Porto-Rico.
        /// </summary>
        internal static string PAYS_POR {
            get {
                return ResourceManager.GetString("PAYS_POR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portugal.
        /// </summary>
        internal static string PAYS_PRT {
            get {
                return ResourceManager.GetString("PAYS_PRT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qatar.
        /// </summary>
        internal static string PAYS_QAT {
            get {
                return ResourceManager.GetString("PAYS_QAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roumanie.
        /// </summary>
        internal static string PAYS_ROU {
            get {
                return ResourceManager.GetString("PAYS_ROU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Russie.
        /// </summary>
        internal static string PAYS_RUS {
            get {
                return ResourceManager.GetString("PAYS_RUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sénégal.
        /// </summary>
        internal static string PAYS_SEN {
            get {
                return ResourceManager.GetString("PAYS_SEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serbie.
        /// </summary>
        internal static string PAYS_SER {
            get {
                return ResourceManager.GetString("PAYS_SER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slovénie.
        /// </summary>
        internal static string PAYS_SLO {
            get {
                return ResourceManager.GetString("PAYS_SLO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slovaquie.
        /// </summary>
        internal static string PAYS_SLQ {
            get {
                return ResourceManager.GetString("PAYS_SLQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Somalie.
        /// </summary>
        internal static string PAYS_SOM {
            get {
                return ResourceManager.GetString("PAYS_SOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soudan.
        /// </summary>
        internal static string PAYS_SOU {
            get {
                return ResourceManager.GetString("PAYS_SOU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suède.
        /// </summary>
        internal static string PAYS_SUE {
            get {
                return ResourceManager.GetString("PAYS_SUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suisse.
        /// </summary>
        internal static string PAYS_SUI {
            get {
                return ResourceManager.GetString("PAYS_SUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Togo.
        /// </summary>
        internal static string PAYS_TOG {
            get {
                return ResourceManager.GetString("PAYS_TOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turquie.
        /// </summary>
        internal static string PAYS_TUR {
            get {
                return ResourceManager.GetString("PAYS_TUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ukraine.
        /// </summary>
        internal static string PAYS_UKR {
            get {
                return ResourceManager.GetString("PAYS_UKR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uruguay.
        /// </summary>
        internal static string PAYS_URU {
            get {
                return ResourceManager.GetString("PAYS_URU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Etats-unis.
        /// </summary>
        internal static string PAYS_USA {
            get {
                return ResourceManager.GetString("PAYS_USA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vénézuela.
        /// </summary>
        internal static string PAYS_VEN {
            get {
                return ResourceManager.GetString("PAYS_VEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yougoslavie.
        /// </summary>
        internal static string PAYS_YOU {
            get {
                return ResourceManager.GetString("PAYS_YOU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top Player et Règle d&apos;or.
        /// </summary>
        internal static string PB_STAT {
            get {
                return ResourceManager.GetString("PB_STAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Petite Finale.
        /// </summary>
        internal static string PETITE_FINALE {
            get {
                return ResourceManager.GetString("PETITE_FINALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Demi-finale.
        /// </summary>
        internal static string PLAYOFF_DEMI {
            get {
                return ResourceManager.GetString("PLAYOFF_DEMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finale.
        /// </summary>
        internal static string PLAYOFF_FINALE {
            get {
                return ResourceManager.GetString("PLAYOFF_FINALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Huitièmes de finale.
        /// </summary>
        internal static string PLAYOFF_HUITIEME {
            get {
                return ResourceManager.GetString("PLAYOFF_HUITIEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quart de finale.
        /// </summary>
        internal static string PLAYOFF_QUART {
            get {
                return ResourceManager.GetString("PLAYOFF_QUART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phase finale.
        /// </summary>
        internal static string PLAYOFFS {
            get {
                return ResourceManager.GetString("PLAYOFFS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ce joueur est actuellement {0} matchs sur les bancs. Tentez une autre approche.
        /// </summary>
        internal static string POPUP_BLESSE {
            get {
                return ResourceManager.GetString("POPUP_BLESSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ce joueur est actuellement {0} match sur les bancs. Tentez une autre approche.
        /// </summary>
        internal static string POPUP_BLESSE_1 {
            get {
                return ResourceManager.GetString("POPUP_BLESSE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ce joueur est actuellement {0} matchs sur les bancs. Tentez une autre approche.
        /// </summary>
        internal static string POPUP_BLESSE_MOINS {
            get {
                return ResourceManager.GetString("POPUP_BLESSE_MOINS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ce joueur est actuellement {0} match sur les banc. Tentez une autre approche.
        /// </summary>
        internal static string POPUP_BLESSE_MOINS_1 {
            get {
                return ResourceManager.GetString("POPUP_BLESSE_MOINS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Un ou plusieurs champs vides. Vous devez informer tous les champs..
        /// </summary>
        internal static string POPUP_CHAMP_VIDE {
            get {
                return ResourceManager.GetString("POPUP_CHAMP_VIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erreur.
        /// </summary>
        internal static string POPUP_ERREUR {
            get {
                return ResourceManager.GetString("POPUP_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        internal static string POPUP_INFO {
            get {
                return ResourceManager.GetString("POPUP_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Il ne vous est pas possible de jouer ce match en auto..
        /// </summary>
        internal static string POPUP_MATCH_PASPOSSIBLE {
            get {
                return ResourceManager.GetString("POPUP_MATCH_PASPOSSIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ce joueur est actuellement à {0}% de ses possibilités..
        /// </summary>
        internal static string POPUP_REMP {
            get {
                return ResourceManager.GetString("POPUP_REMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ce joueur est actuellement à {0}% de son endurance. Tentez une autre approche.
        /// </summary>
        internal static string POPUP_REMP_1 {
            get {
                return ResourceManager.GetString("POPUP_REMP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position sur le terrain :.
        /// </summary>
        internal static string POSITION {
            get {
                return ResourceManager.GetString("POSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attaquant.
        /// </summary>
        internal static string POSTE_1 {
            get {
                return ResourceManager.GetString("POSTE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Milieu.
        /// </summary>
        internal static string POSTE_2 {
            get {
                return ResourceManager.GetString("POSTE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Défenseur.
        /// </summary>
        internal static string POSTE_3 {
            get {
                return ResourceManager.GetString("POSTE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gardien.
        /// </summary>
        internal static string POSTE_4 {
            get {
                return ResourceManager.GetString("POSTE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Demi.
        /// </summary>
        internal static string POSTE_5 {
            get {
                return ResourceManager.GetString("POSTE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pivot.
        /// </summary>
        internal static string POSTE_6 {
            get {
                return ResourceManager.GetString("POSTE_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Troisième Ligne.
        /// </summary>
        internal static string POSTE_7 {
            get {
                return ResourceManager.GetString("POSTE_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ailier.
        /// </summary>
        internal static string POSTE_AILIER {
            get {
                return ResourceManager.GetString("POSTE_AILIER", resourceCulture);
            }
        }
    }
}

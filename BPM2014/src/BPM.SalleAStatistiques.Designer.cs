namespace BPM2014 {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres choses, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class BPM {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commerce.
        /// </summary>
        internal static string SALLE_COMMERCE {
            get {
                return ResourceManager.GetString("SALLE_COMMERCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couronne.
        /// </summary>
        internal static string SALLE_COURONNE {
            get {
                return ResourceManager.GetString("SALLE_COURONNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 
        ///Coût de l&apos;entretien de votre match.
        ///.
        /// </summary>
        internal static string SALLE_COUT_ENTRETIEN_MATCH {
            get {
                return ResourceManager.GetString("SALLE_COUT_ENTRETIEN_MATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coût du match.
        /// </summary>
        internal static string SALLE_COUT_MATCH {
            get {
                return ResourceManager.GetString("SALLE_COUT_MATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 
        ///Coût des travaux d&apos;amélioration de votre salle.
        ///.
        /// </summary>
        internal static string SALLE_COUT_TRAVAUX {
            get {
                return ResourceManager.GetString("SALLE_COUT_TRAVAUX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Crédit.
        /// </summary>
        internal static string SALLE_CREDIT {
            get {
                return ResourceManager.GetString("SALLE_CREDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demande des marges d&apos;amélioration.
        /// </summary>
        internal static string SALLE_DEMANDE_AIDE {
            get {
                return ResourceManager.GetString("SALLE_DEMANDE_AIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demande et étude des travaux.
        /// </summary>
        internal static string SALLE_DEMANDE_TRAVAUX {
            get {
                return ResourceManager.GetString("SALLE_DEMANDE_TRAVAUX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernière journée, dernier match, l&apos;heure est grave...
        /// </summary>
        internal static string SALLE_DERNIERE_JOURNEE {
            get {
                return ResourceManager.GetString("SALLE_DERNIERE_JOURNEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Douche.
        /// </summary>
        internal static string SALLE_DOUCHE {
            get {
                return ResourceManager.GetString("SALLE_DOUCHE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Douches 1.
        /// </summary>
        internal static string SALLE_DOUCHE_1 {
            get {
                return ResourceManager.GetString("SALLE_DOUCHE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Douches 2.
        /// </summary>
        internal static string SALLE_DOUCHE_2 {
            get {
                return ResourceManager.GetString("SALLE_DOUCHE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Écharpe.
        /// </summary>
        internal static string SALLE_ECHARPE {
            get {
                return ResourceManager.GetString("SALLE_ECHARPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Écharpes.
        /// </summary>
        internal static string SALLE_ECHARPES {
            get {
                return ResourceManager.GetString("SALLE_ECHARPES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Éco.
        /// </summary>
        internal static string SALLE_ECO {
            get {
                return ResourceManager.GetString("SALLE_ECO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entretien.
        /// </summary>
        internal static string SALLE_ENTRETIEN {
            get {
                return ResourceManager.GetString("SALLE_ENTRETIEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equipe adverse.
        /// </summary>
        internal static string SALLE_EQUIPE_ADVERSE {
            get {
                return ResourceManager.GetString("SALLE_EQUIPE_ADVERSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est.
        /// </summary>
        internal static string SALLE_EST {
            get {
                return ResourceManager.GetString("SALLE_EST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat.
        /// </summary>
        internal static string SALLE_ETAT {
            get {
                return ResourceManager.GetString("SALLE_ETAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frites.
        /// </summary>
        internal static string SALLE_FRITES {
            get {
                return ResourceManager.GetString("SALLE_FRITES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gain.
        /// </summary>
        internal static string SALLE_GAIN {
            get {
                return ResourceManager.GetString("SALLE_GAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        internal static string SALLE_GENERAL {
            get {
                return ResourceManager.GetString("SALLE_GENERAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infrastructure.
        /// </summary>
        internal static string SALLE_INFRA {
            get {
                return ResourceManager.GetString("SALLE_INFRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jacuzzi.
        /// </summary>
        internal static string SALLE_JACUZZI {
            get {
                return ResourceManager.GetString("SALLE_JACUZZI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jacuzzi 1.
        /// </summary>
        internal static string SALLE_JACUZZI_1 {
            get {
                return ResourceManager.GetString("SALLE_JACUZZI_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jacuzzi 2.
        /// </summary>
        internal static string SALLE_JACUZZI_2 {
            get {
                return ResourceManager.GetString("SALLE_JACUZZI_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Locaux.
        /// </summary>
        internal static string SALLE_LOCAUX {
            get {
                return ResourceManager.GetString("SALLE_LOCAUX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maillot.
        /// </summary>
        internal static string SALLE_MAILLOT {
            get {
                return ResourceManager.GetString("SALLE_MAILLOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maillots.
        /// </summary>
        internal static string SALLE_MAILLOTS {
            get {
                return ResourceManager.GetString("SALLE_MAILLOTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mascotte.
        /// </summary>
        internal static string SALLE_MASCOTTE {
            get {
                return ResourceManager.GetString("SALLE_MASCOTTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moyenne saison.
        /// </summary>
        internal static string SALLE_MOYENNE_SAISON {
            get {
                return ResourceManager.GetString("SALLE_MOYENNE_SAISON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb Boutiques.
        /// </summary>
        internal static string SALLE_NB_BOUTIQUE {
            get {
                return ResourceManager.GetString("SALLE_NB_BOUTIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb Buvettes.
        /// </summary>
        internal static string SALLE_NB_BUVETTE {
            get {
                return ResourceManager.GetString("SALLE_NB_BUVETTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb Couronnes.
        /// </summary>
        internal static string SALLE_NB_COURONNE {
            get {
                return ResourceManager.GetString("SALLE_NB_COURONNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb Ecrans.
        /// </summary>
        internal static string SALLE_NB_ECRAN {
            get {
                return ResourceManager.GetString("SALLE_NB_ECRAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb Joué.
        /// </summary>
        internal static string SALLE_NB_JOUE {
            get {
                return ResourceManager.GetString("SALLE_NB_JOUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        internal static string SALLE_NOM {
            get {
                return ResourceManager.GetString("SALLE_NOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nord.
        /// </summary>
        internal static string SALLE_NORD {
            get {
                return ResourceManager.GetString("SALLE_NORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouest.
        /// </summary>
        internal static string SALLE_OUEST {
            get {
                return ResourceManager.GetString("SALLE_OUEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passez le curseur sur les coûts pour avoir le détail.
        /// </summary>
        internal static string SALLE_PAS_DEMANDE {
            get {
                return ResourceManager.GetString("SALLE_PAS_DEMANDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passez le curseur sur les coûts pour avoir le détail.
        /// </summary>
        internal static string SALLE_PAS_TRAVAUX {
            get {
                return ResourceManager.GetString("SALLE_PAS_TRAVAUX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Place vendu.
        /// </summary>
        internal static string SALLE_PLACE_VENDUE {
            get {
                return ResourceManager.GetString("SALLE_PLACE_VENDUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb de places.
        /// </summary>
        internal static string SALLE_PLACES {
            get {
                return ResourceManager.GetString("SALLE_PLACES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pom pom.
        /// </summary>
        internal static string SALLE_POMPOM {
            get {
                return ResourceManager.GetString("SALLE_POMPOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Present/Fidèle.
        /// </summary>
        internal static string SALLE_PRESENCE {
            get {
                return ResourceManager.GetString("SALLE_PRESENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prestation.
        /// </summary>
        internal static string SALLE_PRESTATION {
            get {
                return ResourceManager.GetString("SALLE_PRESTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix d&apos;achat.
        /// </summary>
        internal static string SALLE_PRIX_ACHAT {
            get {
                return ResourceManager.GetString("SALLE_PRIX_ACHAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coût des travaux.
        /// </summary>
        internal static string SALLE_PRIX_TRAVAUX {
            get {
                return ResourceManager.GetString("SALLE_PRIX_TRAVAUX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix de vente.
        /// </summary>
        internal static string SALLE_PRIX_VENTE {
            get {
                return ResourceManager.GetString("SALLE_PRIX_VENTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pro.
        /// </summary>
        internal static string SALLE_PRO {
            get {
                return ResourceManager.GetString("SALLE_PRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité.
        /// </summary>
        internal static string SALLE_QUALITE {
            get {
                return ResourceManager.GetString("SALLE_QUALITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité Amateur.
        /// </summary>
        internal static string SALLE_QUALITE_AMATEUR {
            get {
                return ResourceManager.GetString("SALLE_QUALITE_AMATEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité Exceptionnelle.
        /// </summary>
        internal static string SALLE_QUALITE_EXCE {
            get {
                return ResourceManager.GetString("SALLE_QUALITE_EXCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité Pro.
        /// </summary>
        internal static string SALLE_QUALITE_PRO {
            get {
                return ResourceManager.GetString("SALLE_QUALITE_PRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rangee.
        /// </summary>
        internal static string SALLE_RANGEE {
            get {
                return ResourceManager.GetString("SALLE_RANGEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec 1.
        /// </summary>
        internal static string SALLE_REC_1 {
            get {
                return ResourceManager.GetString("SALLE_REC_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recette.
        /// </summary>
        internal static string SALLE_RECETTE {
            get {
                return ResourceManager.GetString("SALLE_RECETTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de remplissage.
        /// </summary>
        internal static string SALLE_REMPLISSAGE {
            get {
                return ResourceManager.GetString("SALLE_REMPLISSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Riche.
        /// </summary>
        internal static string SALLE_RICHE {
            get {
                return ResourceManager.GetString("SALLE_RICHE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salle.
        /// </summary>
        internal static string SALLE_SALLE {
            get {
                return ResourceManager.GetString("SALLE_SALLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sand.
        /// </summary>
        internal static string SALLE_SAND {
            get {
                return ResourceManager.GetString("SALLE_SAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sandwichs.
        /// </summary>
        internal static string SALLE_SANDWICHS {
            get {
                return ResourceManager.GetString("SALLE_SANDWICHS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siège Banc.
        /// </summary>
        internal static string SALLE_SIEGE_BANC {
            get {
                return ResourceManager.GetString("SALLE_SIEGE_BANC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siège Plastique.
        /// </summary>
        internal static string SALLE_SIEGE_PLASTIQUE {
            get {
                return ResourceManager.GetString("SALLE_SIEGE_PLASTIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siège Rembourré.
        /// </summary>
        internal static string SALLE_SIEGE_REMBOURRE {
            get {
                return ResourceManager.GetString("SALLE_SIEGE_REMBOURRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Soda.
        /// </summary>
        internal static string SALLE_SODA {
            get {
                return ResourceManager.GetString("SALLE_SODA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sodas.
        /// </summary>
        internal static string SALLE_SODAS {
            get {
                return ResourceManager.GetString("SALLE_SODAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Speaker.
        /// </summary>
        internal static string SALLE_SPEAKER {
            get {
                return ResourceManager.GetString("SALLE_SPEAKER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Spectateur.
        /// </summary>
        internal static string SALLE_SPECTATEUR {
            get {
                return ResourceManager.GetString("SALLE_SPECTATEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sud.
        /// </summary>
        internal static string SALLE_SUD {
            get {
                return ResourceManager.GetString("SALLE_SUD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau.
        /// </summary>
        internal static string SALLE_TABLEAU {
            get {
                return ResourceManager.GetString("SALLE_TABLEAU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau 1.
        /// </summary>
        internal static string SALLE_TABLEAU_1 {
            get {
                return ResourceManager.GetString("SALLE_TABLEAU_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau 2.
        /// </summary>
        internal static string SALLE_TABLEAU_2 {
            get {
                return ResourceManager.GetString("SALLE_TABLEAU_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau 3.
        /// </summary>
        internal static string SALLE_TABLEAU_3 {
            get {
                return ResourceManager.GetString("SALLE_TABLEAU_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarif.
        /// </summary>
        internal static string SALLE_TARIF {
            get {
                return ResourceManager.GetString("SALLE_TARIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre.
        /// </summary>
        internal static string SALLE_TITRE {
            get {
                return ResourceManager.GetString("SALLE_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total.
        /// </summary>
        internal static string SALLE_TOTAL {
            get {
                return ResourceManager.GetString("SALLE_TOTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tribu.
        /// </summary>
        internal static string SALLE_TRIBU {
            get {
                return ResourceManager.GetString("SALLE_TRIBU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tribune Est.
        /// </summary>
        internal static string SALLE_TRIBUNE_EST {
            get {
                return ResourceManager.GetString("SALLE_TRIBUNE_EST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tribune Nord.
        /// </summary>
        internal static string SALLE_TRIBUNE_NORD {
            get {
                return ResourceManager.GetString("SALLE_TRIBUNE_NORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tribune Ouest.
        /// </summary>
        internal static string SALLE_TRIBUNE_OUEST {
            get {
                return ResourceManager.GetString("SALLE_TRIBUNE_OUEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tribune Sud.
        /// </summary>
        internal static string SALLE_TRIBUNE_SUD {
            get {
                return ResourceManager.GetString("SALLE_TRIBUNE_SUD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vestiaire.
        /// </summary>
        internal static string SALLE_VESTIAIRE {
            get {
                return ResourceManager.GetString("SALLE_VESTIAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dirigeants.
        /// </summary>
        internal static string SATISFACTION_TITRE_DIRIGEANTS {
            get {
                return ResourceManager.GetString("SATISFACTION_TITRE_DIRIGEANTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supporters.
        /// </summary>
        internal static string SATISFACTION_TITRE_SUPPORTERS {
            get {
                return ResourceManager.GetString("SATISFACTION_TITRE_SUPPORTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder.
        /// </summary>
        internal static string SAVE {
            get {
                return ResourceManager.GetString("SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ESPOIRS.
        /// </summary>
        internal static string SCOUT_ESPOIRS {
            get {
                return ResourceManager.GetString("SCOUT_ESPOIRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remplissez ce rapport.
        /// </summary>
        internal static string SCOUT_SUJET_RAPPORT {
            get {
                return ResourceManager.GetString("SCOUT_SUJET_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TOUS.
        /// </summary>
        internal static string SCOUT_TOUS {
            get {
                return ResourceManager.GetString("SCOUT_TOUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Championnat.
        /// </summary>
        internal static string SEARCH_CHAMPIONNAT {
            get {
                return ResourceManager.GetString("SEARCH_CHAMPIONNAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coach.
        /// </summary>
        internal static string SEARCH_COACH {
            get {
                return ResourceManager.GetString("SEARCH_COACH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Équipe.
        /// </summary>
        internal static string SEARCH_EQUIPE {
            get {
                return ResourceManager.GetString("SEARCH_EQUIPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultat.
        /// </summary>
        internal static string SEARCH_RESULTAT {
            get {
                return ResourceManager.GetString("SEARCH_RESULTAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez vous simuler l&apos;ensemble des matchs restant de la journée ? (Cliquez sur... &gt;).
        /// </summary>
        internal static string SIMULATION {
            get {
                return ResourceManager.GetString("SIMULATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matchs en cours.
        /// </summary>
        internal static string SIMULATION_ENCOURS {
            get {
                return ResourceManager.GetString("SIMULATION_ENCOURS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce bouton permet de passer de journée en journée...
        ///En faisant jouer les matchs automatiquement.
        ///.
        /// </summary>
        internal static string SIMULATION_Q {
            get {
                return ResourceManager.GetString("SIMULATION_Q", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention, il n&apos;est pas possible de revenir en arrière.
        /// </summary>
        internal static string SIMULATION_Q1 {
            get {
                return ResourceManager.GetString("SIMULATION_Q1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simuler la journée.
        /// </summary>
        internal static string SIMULATION1 {
            get {
                return ResourceManager.GetString("SIMULATION1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simuler la journée.
        /// </summary>
        internal static string SIMULER_1 {
            get {
                return ResourceManager.GetString("SIMULER_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7 jours.
        /// </summary>
        internal static string SIMULER_7 {
            get {
                return ResourceManager.GetString("SIMULER_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simulation
        ///.
        /// </summary>
        internal static string SIMULER_MATCH {
            get {
                return ResourceManager.GetString("SIMULER_MATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Journée suivante.
        /// </summary>
        internal static string SIMULER_NEXT {
            get {
                return ResourceManager.GetString("SIMULER_NEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calendrier.
        /// </summary>
        internal static string SOUS_MENU_CALENDRIER {
            get {
                return ResourceManager.GetString("SOUS_MENU_CALENDRIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carrière.
        /// </summary>
        internal static string SOUS_MENU_CARRIERE {
            get {
                return ResourceManager.GetString("SOUS_MENU_CARRIERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Championnat.
        /// </summary>
        internal static string SOUS_MENU_CHAMP {
            get {
                return ResourceManager.GetString("SOUS_MENU_CHAMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Classement.
        /// </summary>
        internal static string SOUS_MENU_CLASSEMENT {
            get {
                return ResourceManager.GetString("SOUS_MENU_CLASSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Composition.
        /// </summary>
        internal static string SOUS_MENU_COMPO {
            get {
                return ResourceManager.GetString("SOUS_MENU_COMPO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coupes.
        /// </summary>
        internal static string SOUS_MENU_COUPE {
            get {
                return ResourceManager.GetString("SOUS_MENU_COUPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Finance.
        /// </summary>
        internal static string SOUS_MENU_FINANCE {
            get {
                return ResourceManager.GetString("SOUS_MENU_FINANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formation/Salle de jeu.
        /// </summary>
        internal static string SOUS_MENU_FORMATION {
            get {
                return ResourceManager.GetString("SOUS_MENU_FORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infrastructures.
        /// </summary>
        internal static string SOUS_MENU_INFRA {
            get {
                return ResourceManager.GetString("SOUS_MENU_INFRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Derniers matchs.
        /// </summary>
        internal static string SOUS_MENU_LAST {
            get {
                return ResourceManager.GetString("SOUS_MENU_LAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infos Ligues.
        /// </summary>
        internal static string SOUS_MENU_LIGUE_INFO {
            get {
                return ResourceManager.GetString("SOUS_MENU_LIGUE_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nationale.
        /// </summary>
        internal static string SOUS_MENU_NATIONAL {
            get {
                return ResourceManager.GetString("SOUS_MENU_NATIONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations.
        /// </summary>
        internal static string SOUS_MENU_NEWS {
            get {
                return ResourceManager.GetString("SOUS_MENU_NEWS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous les pays (version 1.0.0.2) (procédure de sélection pour le 2ème coach en préparation).
        /// </summary>
        internal static string SOUS_MENU_NEWS_WORLD {
            get {
                return ResourceManager.GetString("SOUS_MENU_NEWS_WORLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche.
        /// </summary>
        internal static string SOUS_MENU_RECHERCHE {
            get {
                return ResourceManager.GetString("SOUS_MENU_RECHERCHE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Records.
        /// </summary>
        internal static string SOUS_MENU_RECORDS {
            get {
                return ResourceManager.GetString("SOUS_MENU_RECORDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résumé.
        /// </summary>
        internal static string SOUS_MENU_RESUME {
            get {
                return ResourceManager.GetString("SOUS_MENU_RESUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à S&amp;#233;lection.
        /// </summary>
        internal static string SOUS_MENU_SELECT {
            get {
                return ResourceManager.GetString("SOUS_MENU_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Staff du club.
        /// </summary>
        internal static string SOUS_MENU_STAFF {
            get {
                return ResourceManager.GetString("SOUS_MENU_STAFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statistiques.
        /// </summary>
        internal static string SOUS_MENU_STATS {
            get {
                return ResourceManager.GetString("SOUS_MENU_STATS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivi.
        /// </summary>
        internal static string SOUS_MENU_SUIVI {
            get {
                return ResourceManager.GetString("SOUS_MENU_SUIVI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Système d&apos;enchères.
        /// </summary>
        internal static string SOUS_MENU_SYSTEME {
            get {
                return ResourceManager.GetString("SOUS_MENU_SYSTEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formation.
        /// </summary>
        internal static string SOUS_MENU_TRAIN {
            get {
                return ResourceManager.GetString("SOUS_MENU_TRAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transfert.
        /// </summary>
        internal static string SOUS_MENU_TRANSFERT {
            get {
                return ResourceManager.GetString("SOUS_MENU_TRANSFERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Font icon font awesome WPF. Tous les icons font utilisés sont la propriété de Font Awesome.
        /// </summary>
        internal static string STAFF_1 {
            get {
                return ResourceManager.GetString("STAFF_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  http://awesomefont.codeplex.com/.
        /// </summary>
        internal static string STAFF_2 {
            get {
                return ResourceManager.GetString("STAFF_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrez la page des http://awesomefont.codeplex.com/ pour connaitre les icons disponibles.
        /// </summary>
        internal static string STAFF_3 {
            get {
                return ResourceManager.GetString("STAFF_3", resourceCulture);
            }
        }
        
        internal static string STAFF_4 {
            get {
                return ResourceManager.GetString("STAFF_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remerciements .
        /// </summary>
        internal static string STAFF_5 {
            get {
                return ResourceManager.GetString("STAFF_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Budget uniquement:.
        /// </summary>
        internal static string STAFF_BU {
            get {
                return ResourceManager.GetString("STAFF_BU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        internal static string STAFF_BUDGET {
            get {
                return ResourceManager.GetString("STAFF_BUDGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez vous engager...
        /// </summary>
        internal static string STAFF_ENGAGER {
            get {
                return ResourceManager.GetString("STAFF_ENGAGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En liste...
        /// </summary>
        internal static string STAFF_ENTRAINEUR {
            get {
                return ResourceManager.GetString("STAFF_ENTRAINEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Kiné.
        /// </summary>
        internal static string STAFF_KINE {
            get {
                return ResourceManager.GetString("STAFF_KINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dossier medical.
        /// </summary>
        internal static string STAFF_LABEL {
            get {
                return ResourceManager.GetString("STAFF_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Budget.
        /// </summary>
        internal static string STAFF_LABEL_1 {
            get {
                return ResourceManager.GetString("STAFF_LABEL_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Doc.
        /// </summary>
        internal static string STAFF_MEDECIN {
            get {
                return ResourceManager.GetString("STAFF_MEDECIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à M/S.
        /// </summary>
        internal static string STAFF_MS {
            get {
                return ResourceManager.GetString("STAFF_MS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Par an.
        /// </summary>
        internal static string STAFF_PAR_AN {
            get {
                return ResourceManager.GetString("STAFF_PAR_AN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prépa.
        /// </summary>
        internal static string STAFF_PREPARATEUR {
            get {
                return ResourceManager.GetString("STAFF_PREPARATEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prévoir Resta.
        /// </summary>
        internal static string STAFF_PRI {
            get {
                return ResourceManager.GetString("STAFF_PRI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix.
        /// </summary>
        internal static string STAFF_PRIX {
            get {
                return ResourceManager.GetString("STAFF_PRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à R.C.
        /// </summary>
        internal static string STAFF_R_CONTINENTALE {
            get {
                return ResourceManager.GetString("STAFF_R_CONTINENTALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à R.L.
        /// </summary>
        internal static string STAFF_R_LOCALE {
            get {
                return ResourceManager.GetString("STAFF_R_LOCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à R.M.
        /// </summary>
        internal static string STAFF_R_MONDIALE {
            get {
                return ResourceManager.GetString("STAFF_R_MONDIALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à R.N.
        /// </summary>
        internal static string STAFF_R_NATIONALE {
            get {
                return ResourceManager.GetString("STAFF_R_NATIONALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à R.R.
        /// </summary>
        internal static string STAFF_R_REGIONALE {
            get {
                return ResourceManager.GetString("STAFF_R_REGIONALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recrut/Qualité.
        /// </summary>
        internal static string STAFF_RECRUTEMENT {
            get {
                return ResourceManager.GetString("STAFF_RECRUTEMENT", resourceCulture);
            }
        }
        
        internal static string STAFF_RENOMMEE {
            get {
                return ResourceManager.GetString("STAFF_RENOMMEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas mal.
        /// </summary>
        internal static string STAFF_RESTANT {
            get {
                return ResourceManager.GetString("STAFF_RESTANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1. Scout : Analyse votre prochain adversaire.
        /// </summary>
        internal static string STAFF_SCOUT1 {
            get {
                return ResourceManager.GetString("STAFF_SCOUT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2. Analyse votre équipe durant le match.
        /// </summary>
        internal static string STAFF_SCOUT2 {
            get {
                return ResourceManager.GetString("STAFF_SCOUT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3. Conseille le coach.
        /// </summary>
        internal static string STAFF_SCOUT3 {
            get {
                return ResourceManager.GetString("STAFF_SCOUT3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        internal static string STAFF_TYPE {
            get {
                return ResourceManager.GetString("STAFF_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Virer.
        /// </summary>
        internal static string STAFF_VIRER {
            get {
                return ResourceManager.GetString("STAFF_VIRER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Licencier.
        /// </summary>
        internal static string STAFF_VIRERMENT {
            get {
                return ResourceManager.GetString("STAFF_VIRERMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attaque.
        /// </summary>
        internal static string STAT_ATTAQUE {
            get {
                return ResourceManager.GetString("STAT_ATTAQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intercept/Shoot.
        /// </summary>
        internal static string STAT_BP {
            get {
                return ResourceManager.GetString("STAT_BP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Block.
        /// </summary>
        internal static string STAT_COLONNE_10 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous Bloqu./Heure.
        /// </summary>
        internal static string STAT_COLONNE_11 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FT Min./Heure.
        /// </summary>
        internal static string STAT_COLONNE_12 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FT Max./Heure.
        /// </summary>
        internal static string STAT_COLONNE_13 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FT Moyen/Heure.
        /// </summary>
        internal static string STAT_COLONNE_14 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equ Min./Heure.
        /// </summary>
        internal static string STAT_COLONNE_15 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equ Max./Heure.
        /// </summary>
        internal static string STAT_COLONNE_16 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equ Moyen/Heure.
        /// </summary>
        internal static string STAT_COLONNE_17 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contre/Match.
        /// </summary>
        internal static string STAT_COLONNE_18 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intérieur.
        /// </summary>
        internal static string STAT_COLONNE_2 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à d&apos;avant.
        /// </summary>
        internal static string STAT_COLONNE_3 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extérieure.
        /// </summary>
        internal static string STAT_COLONNE_4 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Flottante.
        /// </summary>
        internal static string STAT_COLONNE_5 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Steal/Basket.
        /// </summary>
        internal static string STAT_COLONNE_6 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fautes/Heure.
        /// </summary>
        internal static string STAT_COLONNE_7 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Balles Perdues/Heure.
        /// </summary>
        internal static string STAT_COLONNE_8 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Var.
        /// </summary>
        internal static string STAT_COLONNE_9 {
            get {
                return ResourceManager.GetString("STAT_COLONNE_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défense.
        /// </summary>
        internal static string STAT_DEFENSE {
            get {
                return ResourceManager.GetString("STAT_DEFENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moy.
        ///Points/Match.
        /// </summary>
        internal static string STAT_EVAL {
            get {
                return ResourceManager.GetString("STAT_EVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ShootInt/Match.
        /// </summary>
        internal static string STAT_INTER {
            get {
                return ResourceManager.GetString("STAT_INTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Balles Perdues.
        /// </summary>
        internal static string STAT_PASSE {
            get {
                return ResourceManager.GetString("STAT_PASSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Variation Marge.
        /// </summary>
        internal static string STAT_PER1 {
            get {
                return ResourceManager.GetString("STAT_PER1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vs Dernière saison.
        /// </summary>
        internal static string STAT_PER2 {
            get {
                return ResourceManager.GetString("STAT_PER2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrivé en 2013.
        /// </summary>
        internal static string STAT_PER3 {
            get {
                return ResourceManager.GetString("STAT_PER3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin Rot./BasketPerdu.
        /// </summary>
        internal static string STAT_RBD {
            get {
                return ResourceManager.GetString("STAT_RBD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rebond.
        /// </summary>
        internal static string STAT_REBOND {
            get {
                return ResourceManager.GetString("STAT_REBOND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affluence des matchs de la saison (v1.2.1.0).
        /// </summary>
        internal static string STATISTIQUES_AFFLUENCE_TOUS {
            get {
                return ResourceManager.GetString("STATISTIQUES_AFFLUENCE_TOUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matchs.
        /// </summary>
        internal static string STATISTIQUES_BOUTON_MATCHS {
            get {
                return ResourceManager.GetString("STATISTIQUES_BOUTON_MATCHS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assists.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_COMPARAISON_ASSISTS {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_COMPARAISON_ASSISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Blocks/Stl.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_COMPARAISON_CONTRE {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_COMPARAISON_CONTRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evaluation.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_COMPARAISON_EVALUATION {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_COMPARAISON_EVALUATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Min.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_COMPARAISON_MINUTES {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_COMPARAISON_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Points.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_COMPARAISON_POINTS {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_COMPARAISON_POINTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Defensive.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_COMPARAISON_RDEF {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_COMPARAISON_RDEF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rebonds.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_COMPARAISON_REB {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_COMPARAISON_REB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offensive.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_COMPARAISON_ROFF {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_COMPARAISON_ROFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Steals.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_COMPARAISON_STEAL {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_COMPARAISON_STEAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Turnovers.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_COMPARAISON_TURNOVER {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_COMPARAISON_TURNOVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Points défaites.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_DEFAITES {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_DEFAITES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evaluation Moyennes.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_DETAIL_EVALUATION {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_DETAIL_EVALUATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moyennes.
        /// </summary>
        internal static string STATISTIQUES_DETAILLEES_DETAIL_EVALUATION_MOYENNE {
            get {
                return ResourceManager.GetString("STATISTIQUES_DETAILLEES_DETAIL_EVALUATION_MOYENNE", resourceCulture);
            }
        }
    }
}

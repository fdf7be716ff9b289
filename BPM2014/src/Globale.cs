namespace BPM2014
{
    /// <summary>
    /// Valeurs stockées dans les tables du jeu (DYN_equipe.type, DYN_calendrier.coupe et archives,
    /// DYN_messages.type, DYN_satisfaction, DYN_trophe), nommées pour le code.
    /// </summary>
    public class Globale
    {
        /// <summary>DYN_equipe.type : 0 pour une équipe pro jouable.</summary>
        public enum TypeEquipe { eJouable = 0 }

        /// <summary>DYN_calendrier.coupe : 1 pour un match de coupe nationale.</summary>
        public enum TypeCalendrier { eCoupe = 1 }

        /// <summary>DYN_calendrier.archives : 1 pour un match archivé (Calendrier_CONSTANTES.MATCH_ARCHIVE).</summary>
        public enum TypeArchive { eArchive = CONSTANTES.Calendrier_CONSTANTES.MATCH_ARCHIVE }

        /// <summary>Type du mail qui annonce le tirage d'un tour de coupe.</summary>
        public enum Alerte { eCoupeTirage = 6 }

        /// <summary>Place finale en coupe pour Satisfaction_SVC.modifierSatisfactionCoupe : 1 vainqueur, 2 finaliste.</summary>
        public enum Satisfaction { eGagnéCoupe = 1, ePerduCoupe = 2 }

        /// <summary>Championnat du trophée d'une coupe nationale : aucun (0).</summary>
        public enum Trophée { eVictoire = 0 }

        /// <summary>Rang du trophée : vainqueur ou finaliste.</summary>
        public enum RangTrophée { eVainqueur = 1, eFinaliste = 2 }

        /// <summary>Type de compétition du trophée.</summary>
        public enum TypeChampionnat { eCoupe = 1 }
    }

    /// <summary>
    /// Boutons du pop-up de frmSaisiesBoutons.Afficher_pop_up : 0 oui/non, 1 OK seul.
    /// </summary>
    public enum MessageDonnerSimulation
    {
        OK_Cancel = 0,
        OkMessage = 1
    }

    /// <summary>
    /// Types des récompenses (DYN_recompenses.type), comparés à des int.
    /// </summary>
    public static class MemoireRecompenses
    {
        public const int TYPE_JOURNEE = 0;
        public const int TYPE_SEMAINE = 1;
        public const int TYPE_MOIS = 2;
        public const int TYPE_ANNEE = 3;
    }

    /// <summary>
    /// Phases d'un match d'Eurochallenge (DYN_calendrier.type).
    /// </summary>
    public enum TypeMatch
    {
        EurochallengeSaisonReguliere = CONSTANTES.Championnats.Eurochallenge_CONSTANTES.PHASE_SR,
        EurochallengeTop16 = CONSTANTES.Championnats.Eurochallenge_CONSTANTES.PHASE_TOP16,
        EurochallengePlayOffs = CONSTANTES.Championnats.Eurochallenge_CONSTANTES.PHASE_PLAYOFFS,
        EurochallengeFinal4 = CONSTANTES.Championnats.Eurochallenge_CONSTANTES.PHASE_F4
    }
}

namespace Transverse.Constantes
{
    /// <summary>
    /// Phases d'un match d'Eurocup (DYN_calendrier.type).
    /// </summary>
    public enum TYPE_CALENDRIER_MATCH
    {
        EUROCUP_SAISON_REGULIERE = CONSTANTES.Championnats.Eurocup_CONSTANTES.PHASE_SR,
        EUROCUP_TOP16 = CONSTANTES.Championnats.Eurocup_CONSTANTES.PHASE_TOP16,
        EUROCUP_PLAYOFFS = CONSTANTES.Championnats.Eurocup_CONSTANTES.PHASE_PLAYOFFS
    }

    /// <summary>
    /// Avancement de l'Eurocup (avancement_championnat.avancement).
    /// </summary>
    public enum FinMatchsEurocup
    {
        SAISON_REGULIERE = 0,
        TOP_16 = 1,
        PLAYOFF_DEMIES = 2
    }
}

namespace Transverse.Modules.Ressources
{
    /// <summary>
    /// Période d'une récompense (DYN_recompenses.type).
    /// </summary>
    public enum TypeContexte
    {
        JOURNEE = 0,
        JOURNEE_HEBDO = 1,
        MOIS = 2,
        ANNEE = 3
    }
}

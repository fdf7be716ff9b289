using System;
using System.Collections.Generic;
using System;
using System.Data.SqlServerCe;
using WELVIVO;
using Transverse;
using Transverse.Helper;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Enum;

namespace BPM2014.SVC {
    /// <summary>
    /// Classe qui gère les fonctions en rapport avec le calendrier
    /// </summary>
    
    public class Calendrier_SVC {

        #region Général

        /// <summary>
        /// Méthode qui recherche un match à partir de son ID
        /// </summary>
        /// <param name="id_match">Id du match</param>
        /// <returns>Match</returns>
        public static CalendrierMatch RechercherMatchFromId(int id_match) {
            DAO.Calendriers.Calendrier_DAO _DAO = new DAO.Calendriers.Calendrier_DAO();
            return _DAO.RechercherMatchFromId(id_match);
        }

        /// <summary>
        /// Méthode qui recherche tous les matchs passés
        /// </summary>
        /// <param name="_idt">Id de l'équipe</param>
        /// <returns>Liste de matchs</returns>
        public static List<CalendrierMatch> RechercherMatchPasses(int _idt) {
            // Uses the current in-game date as the cut-off, so "past" means up to today in the
            // saved game rather than the system clock.
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchPasses(_idt, Memoire.Partie.Partie_Memoire.DateActuelle);
        }
        public static List<CalendrierMatch> RechercherMatchPasses(int _idt, DateTime d) {
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchPasses(_idt, d);
        }

        /// <summary>
        /// Méthode qui recherche tous les matchs passés pour un joueur
        /// </summary>
        /// <param name="_idj">Id du joueur</param>
        /// <returns>Liste de matchs</returns>
        public static List<CalendrierMatch> RechercherMatchPassesJoueur(int _idj) {
            // Same cut-off as the team version: the current in-game date.
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchPassesJoueur(_idj, Memoire.Partie.Partie_Memoire.DateActuelle);
        }
        public static List<CalendrierMatch> RechercherMatchPassesJoueur(int _idj, DateTime d) {
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchPassesJoueur(_idj, d);
        }

        /// <summary>
        /// Méthode qui récupère le résultat d'un match
        /// </summary>
        /// <param name="_id_match">Id du match</param>
        /// <returns>Tableau d'entier</returns>
        public static int[] RechercherResultatMatch(int _id_match) {
            DAO.Calendriers.Calendrier_DAO _DAO = new DAO.Calendriers.Calendrier_DAO();
            return _DAO.RechercherResultatMatch(_id_match);
        }

        /// <summary>
        /// Méthode qui récupère le résultat d'un match
        /// </summary>
        /// <param name="_id_match">Id du match</param>
        /// <returns>Tableau d'entier</returns>
        public static int[] RechercherResultatCompletMatch(int _id_match) {
            DAO.Calendriers.Calendrier_DAO _DAO = new DAO.Calendriers.Calendrier_DAO();
            return _DAO.RechercherResultatCompletMatch(_id_match);
        }
        /// <summary>
        /// Méthode permettant de vérifier si le match possède déjà un résultat de saisit
        /// </summary>
        /// <param name="id_match">Id du match</param>
        /// <returns>Entier indiquant le nombre de match pour cet id</returns>
        public static int RechercherCountResultat(int id_match) {
            DAO.Calendriers.Calendrier_DAO _DAO = new DAO.Calendriers.Calendrier_DAO();
            return _DAO.RechercherCountResultat(id_match);
        }

        /// <summary>
        /// Méthode permettant de rechercher le match play-off pour l'id associé
        /// </summary>
        /// <param name="id_match">Id du match</param>
        /// <returns>Booléen</returns>
        public static bool RechercherMatchIsPlayoff(int id_match) {
            // Counts as a play-off match only when exactly one play-off row matches this id; zero
            // or several give false.
            return (DAO.Calendriers.Calendrier_DAO.RechercherCountMatchPlayoffs(id_match) == 1);
        }

        #endregion

        #region Général par date

        /// <summary>
        /// Méthode qui récupère les matchs sur un laps de temps (plage de dates)
        /// </summary>
        /// <param name="date">Date à rechercher</param>
        /// <returns>Liste de matchs</returns>
        public static List<CalendrierMatch> RechercherMatchParDate(DateTime date) {
            // A team id of 0 is passed here, while the simulation variant passes the managed
            // team's id.
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchParDate(date, 0);
        }

        /// <summary>
        /// Méthode qui récupère les matchs sur un laps de temps (plage de dates)
        /// </summary>
        /// <param name="date">Date à rechercher</param>
        /// <returns>Liste de matchs</returns>
        public static List<CalendrierMatch> RechercherMatchParDateSimulation(DateTime date) {
            // Passes the managed team's id where the plain date search passes 0.
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchParDate(date, Memoire.Partie.Partie_Memoire.Equipe_id);
        }

        /// <summary>
        /// Méthode permettant de rechercher les matchs d'un championnat pour une journée
        /// </summary>
        /// <param name="idl">Id du championnat</param>
        /// <param name="journee">Numéro de journée</param>
        /// <returns>Liste de matchs</returns>
        public static List<CalendrierMatch> RechercherMatchParChampionnat(int idl, int journee) {
            // The season is taken from the current start year, so a round number only matches
            // games of the running season.
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchParChampionnat(idl, journee, Calculs.GetAnneeDebut());
        }

        /// <summary>
        /// Méthode permettant de rechercher les matchs d'un championnat pour une journée
        /// </summary>
        /// <param name="idl">Id du championnat</param>
        /// <param name="journee">Numéro de journée</param>
        /// <param name="annee_debut">Année de saison du championnat</param>
        /// <returns>Liste de matchs</returns>
        public static List<CalendrierMatch> RechercherMatchParChampionnat(int idl, int journee, int annee_debut) {
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchParChampionnat(idl, journee, annee_debut);
        }

        /// <summary>
        /// Méthode permettant de rechercher les matchs d'un championnat
        /// </summary>
        /// <param name="idl">Id du championnat</param>
        /// <returns>Liste de matchs</returns>
        public static List<CalendrierMatch> RechercherMatchParChampionnat(int idl) {
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchParChampionnat(idl);
        }

        /// <summary>
        /// Méthode permettant de rechercher les matchs d'un championnat à une date donnée
        /// </summary>
        /// <param name="idl">Id du championnat</param>
        /// <param name="d">Date à rechercher</param>
        /// <returns>Liste de matchs</returns>
        public static List<CalendrierMatch> RechercherMatchParChampionnatDate(int idl, DateTime d) {
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchParChampionnatDate(idl, d);
        }

        /// <summary>
        /// Méthode permettant de rechercher les matchs sur une plage de dates pour un championnat spécifique
        /// </summary>
        /// <param name="idl">Id du championnat</param>
        /// <param name="d1">Date début</param>
        /// <param name="d2">Date fin</param>
        /// <returns>Liste de matchs</returns>
        public static List<CalendrierMatch> RechercherMatchSelonPlage(int idl, DateTime d1, DateTime d2) {
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchSelonPlage(idl, d1, d2);
        }

        /// <summary>
        /// Méthode permettant de rechercher les matchs de l'événement Coupe d'un pays
        /// </summary>
        /// <param name="pays_id">Id du pays</param>
        /// <returns>Liste de CalendrierMatch</returns>
        public static List<CalendrierMatch> RechercherMatchDeCoupe(int pays_id) {
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchDeCoupe(pays_id);
        }

        /// <summary>
        /// Méthode qui récupère les match passés d'une équipe
        /// </summary>
        /// <param name="date">Date max à rechercher</param>
        /// <param name="idt">Id de l'équipe</param>
        /// <returns>Liste de match</returns>
        public static List<CalendrierMatch> RechercherMatchPlusVieuxEquipe(DateTime date, int idt) {
            DAO.Calendriers.Calendrier_DAO _DAO1 = new DAO.Calendriers.Calendrier_DAO();
            return _DAO1.RechercherMatchPlusVieuxEquipe(date, idt);
        }

        /// <summary>
        /// Méthode qui récupère les résultats complets des match sur un laps de temps (plage de dates)
        /// </summary>
        /// <param name="id_championnat">Id du championnat</param>
        /// <param name="dateDebut">Date début</param>
        /// <param name="dateFin">Date fin</param>
        /// <returns>Liste de résultats</returns>
        public static List<JournalResultat> RechercherResultatsMatchs(int id_championnat, DateTime dateDebut, DateTime dateFin) {
            return DAO.Calendriers.Calendrier_DAO.RechercherResultatsMatchs(id_championnat, dateDebut, dateFin);
        }

        /// <summary>
        /// Méthode permettant de rechercher les match de la saison qui n'ont pas encore été archivés
        /// </summary>
        /// <returns>Liste de match</returns>
        public static List<CalendrierMatch> RechercherMatchAArchiver() {
            // Matches are selected relative to the current in-game date.
            return DAO.Calendriers.Calendrier_DAO.RechercherMatchNonArchives(Memoire.Partie.Partie_Memoire.DateActuelle);
        }

        #endregion

        #region Avancement

        /// <summary>
        /// Méthode permettant de récupérer l'avancement d'un championnat par rapport à une date en paramètre
        /// </summary>
        /// <param name="idl">Id du championnat</param>
        /// <param name="d">Date du laps de temps à tester</param>
        /// <returns>Tableau</returns>
        public static int[] GetAvancement(int idl, DateTime d) {
            // Returns the round and phase type of the first match, in list order, dated on or
            // after d. If every match is earlier or the list is empty, it returns {0, 0}.
            List<CalendrierMatch> listMatch = Calendrier_SVC.RechercherMatchParChampionnat(idl);
            // The first hit wins, so the result only means "next round" if the list comes back in
            // date order.
            for (int i = 0; i < listMatch.Count; i++) {
                if (listMatch[i].date >= d) {
                    return new int[] { listMatch[i].journe, listMatch[i].type };
                }
            }
            return new int[2] { 0, 0 };
        }

        /// <summary>
        /// Méthode permettant de récupérer l'avancement d'un championnat par rapport à une date en paramètre
        /// </summary>
        /// <param name="idl">Id du championnat</param>
        /// <param name="d">Date du laps de temps à tester</param>
        /// <returns>Tableau</returns>
        public static int[] GetAvancementFini(int idl, DateTime d) {
            // Returns {round, type, flag} for the last match dated before d. The flag is -1 when
            // no match is on or after d, meaning the competition is over at that date.
            List<CalendrierMatch> listMatch = Calendrier_SVC.RechercherMatchParChampionnat(idl);
            if (listMatch.Count > 0) {
                // Seeded with the first match, so a d before the whole calendar still yields the
                // first round with flag 0, not {0, 0, 0}.
                int[] avancement_anterieur = new int[3] { listMatch[0].journe, listMatch[0].type, 0 };
                for (int i = 0; i < listMatch.Count; i++) {
                    if (listMatch[i].date >= d) {
                        return avancement_anterieur;
                    }
                    // Remembers the previous match so the earlier round is returned once a match
                    // on or after d is found. Example: rounds 1, 2, 3 with only round 3 after d
                    // gives {2, type, 0}.
                    avancement_anterieur = new int[3] { listMatch[i].journe, listMatch[i].type, 0 };
                }
                // The loop ran out without a match on or after d, so the last match is flagged
                // finished.
                avancement_anterieur[2] = -1;
                return avancement_anterieur;
            }
            // An empty calendar counts as finished, with round and type at 0.
            return new int[3] { 0, 0, -1 };
        }

        /// <summary>
        /// Méthode permettant de vérifier si le championnat n'a pas dépassé ce match
        /// </summary>
        /// <param name="cm">Match à tester</param>
        /// <returns>Booléen</returns>
        public static bool AvancementChampionnat(CalendrierMatch cm) {
            // Returns false when the moved match can no longer fit: the next round or phase
            // already starts within three days, or an error occurred. When the move does fit, the
            // events that close the round or phase are pushed to the new date.
            bool isOkay = true;
            try {
                // The connection is only used to persist the moved events.
                SqlCeConnection cnx = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cnx.Open();
                if (cm.coupe == 1) {
                    List<CalendrierMatch> listMatch = Calendrier_SVC.RechercherMatchDeCoupe(cm.pays_id);
                    for (int i = 0; i < listMatch.Count; i++) {
                        // A next-round match dated no more than three days after the moved match,
                        // or dated before it, blocks the move.
                        if (listMatch[i].journe == (cm.journe + 1) && (listMatch[i].date.AddDays(-3) <= cm.date)) {// L'avancement est à la journée d'après
                            isOkay = false;
                        }
                    }
                    if (isOkay) {
                        // Only matches dated after one year before the current in-game date, at
                        // 01:00, count as this season's. The latest such match of the same round
                        // marks when the round ends.
                        DateTime date_saison_actuelle = new DateTime(Memoire.Partie.Partie_Memoire.DateActuelle.AddYears(-1).Year, Memoire.Partie.Partie_Memoire.DateActuelle.AddYears(-1).Month, Memoire.Partie.Partie_Memoire.DateActuelle.AddYears(-1).Day, 1, 0, 0);
                        for (int i = 0; i < listMatch.Count; i++) {
                            if (listMatch[i].journe == (cm.journe) && date_saison_actuelle < listMatch[i].date) {// L'avancement est à la même journée
                                date_saison_actuelle = listMatch[i].date;
                            }
                        }
                        // The match now falls after the round's last match, so every cup-round
                        // simulation event for this country is moved to the new date, keeping the
                        // round from being simulated before it is played.
                        if (date_saison_actuelle < cm.date) {
                            List<Evenement> ListEvents = Evenement.rechercherEvenementsParArgId2EtFonction("simuler_coupe_tour", cm.pays_id);
                            for (int i = 0; i < ListEvents.Count; i++) {
                                ListEvents[i].Date = cm.date;
                                ListEvents[i].Persist(cnx);
                            }
                        }
                    }
                }
                else if (cm.competitionId != CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROLEAGUE && cm.competitionId != CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCHALLENGE && cm.competitionId != CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP) {
                    // A regular-season match is never accepted here; only matches of later phases
                    // can be moved.
                    if (cm.type == (int)Enumere.Type_Match_Euroligue.SAISON_REGULIERE) {
                        isOkay = false;
                    }
                    else {
                        List<CalendrierMatch> listMatch = Calendrier_SVC.RechercherMatchParChampionnat(cm.competitionId);
                        for (int i = 0; i < listMatch.Count; i++) {
                            // A match of a later phase dated no more than three days after the
                            // moved match, or before it, blocks the move.
                            if (listMatch[i].type > cm.type && (listMatch[i].date.AddDays(-3) <= cm.date)) {// L'avancement est à la phase d'après
                                isOkay = false;
                            }
                        }
                        if (isOkay) {
                            BPM2014_METIER.Championnats.Championnat ct = Championnats.Championnats_SVC.RechercherChampionnatParId(cm.competitionId, false);
                            // Takes the last regular-season round, as matches per pairing times
                            // (teams - 1). Example: 2 matches and 12 teams gives round 22.
                            List<CalendrierMatch> listMatchPhase = Calendrier_SVC.RechercherMatchParChampionnat(cm.competitionId, ct.regles.match_nb * (ct.ListEquipes.Count - 1));
                            // Starts one year before the current date, so only this season's
                            // last-round matches can raise it.
                            DateTime date_phase_actuelle = Memoire.Partie.Partie_Memoire.DateActuelle.AddYears(-1);
                            for (int i = 0; i < listMatchPhase.Count; i++) {
                                if (date_phase_actuelle < listMatchPhase[i].date) {
                                    date_phase_actuelle = listMatchPhase[i].date;
                                }
                            }
                            // The moved match lands after the regular season's last match, so the
                            // end-of-regular-season events on that old date follow it.
                            if (date_phase_actuelle < cm.date) {
                                List<Evenement> ListEvents = Evenement.rechercherEvenementsParArgIdEtFonctionEtDate("fin_saison_reguliere", cm.competitionId, date_phase_actuelle.Day, date_phase_actuelle.Month, date_phase_actuelle.Year);
                                for (int i = 0; i < ListEvents.Count; i++) {
                                    ListEvents[i].Date = cm.date;
                                    ListEvents[i].Persist(cnx);
                                }
                            }
                        }
                    }
                }

                cnx.Close();
            }
            catch (Exception e) {
                Monitoring.Exception("Probleme pour mettre à jour l'avancement d'un championnat après avoir décalé un match,", e);
                isOkay = false;
            }
            return isOkay;
        }

        #endregion

        #region Résultats

        /// <summary>
        /// Méthode permettant d'insérer le résultat pour le match associé
        /// </summary>
        /// <param name="_matchId">Id du match</param>
        /// <param name="ScoreHome">Score domicile</param>
        /// <param name="ScoreAway">Score visiteur</param>
        /// <param name="homme_du_match">Homme du match</param>
        /// <param name="save_changes">Booléen enregistrez les changements immédiatement</param>
        public static void InsererResultat(Int32 _matchId, Int32 ScoreHome, Int32 ScoreAway, Int32 homme_du_match, Boolean save_changes) {
            DAO.Calendriers.Calendrier_DAO _calendrierDAO = new DAO.Calendriers.Calendrier_DAO();
            _calendrierDAO.InsererResultat(_matchId, ScoreHome, ScoreAway, homme_du_match, save_changes);
        }

        /// <summary>
        /// Méthode permettant de vérifier que tous les matchs d'une même journée ont été finalisés (avec des résultats)
        /// </summary>
        /// <param name="listMatch">Liste de match</param>
        /// <returns>Booléen</returns>
        public static Boolean isMatchsTermines(List<CalendrierMatch> listMatch) {
            // An empty list, or one holding only null entries, counts as finished.
            Boolean isFinish = true;
            for (int i = 0; i < listMatch.Count && isFinish != false; i++) {
                // A match counts as finished once its date is not after the current in-game date;
                // no result row is checked.
                if (listMatch[i] != null && listMatch[i].date > Memoire.Partie.Partie_Memoire.DateActuelle) {
                    isFinish = false;
                }
            }
            return isFinish;
        }

        /// <summary>
        /// Méthode permettant de vérifier qu'un match est au jour J de la date passée en paramètre
        /// </summary>
        /// <param name="date">Date à tester</param>
        /// <param name="idt">Id de l'équipe</param>
        /// <returns>Booléen</returns>
        public static Boolean IsMatchEnFctDuJour(DateTime date, Int32 idt) {
            DAO.Calendriers.Calendrier_DAO _DAO = new DAO.Calendriers.Calendrier_DAO();
            return _DAO.IsMatchEnFctDuJour(date, idt);
        }

        /// <summary>
        /// Méthode qui archive un marche
        /// </summary>
        /// <param name="id_match">Id du match</param>
        /// <param name="save_changes">Booléen enregistrez les changements immédiatement</param>
        public static void ArchiverMatch(Int32 id_match, Boolean save_changes) {
            try {
                // The archive flag is saved first, then the match statistics are deleted. With
                // save_changes false, both stay pending for the caller to commit.
                CalendrierMatch match = Calendrier_SVC.RechercherMatchFromId(id_match);
                DAO.Calendriers.Calendrier_DAO data = new DAO.Calendriers.Calendrier_DAO();
                match.archives = 1; // match archivé
                data.PersisterUnMatch(ref match, save_changes);
                new DAO.Statistiques_DAO().SupprimerStatistiquesDunMatch(id_match, save_changes);
            }
            catch (Exception ex) {
                Monitoring.Exception(ex, "Calendrier_SVC > ArchiverMatch");
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer le match d'une journee d'un championnat
        /// </summary>
        /// <param name="date">Date à chercher</param>
        /// <param name="idt">Id de l'équipe</param>
        /// <returns>Match</returns>
        public static CalendrierMatch MatchEnFctDuJour(DateTime date, Int32 idt) {
            DAO.Calendriers.Calendrier_DAO _DAO = new DAO.Calendriers.Calendrier_DAO();
            return _DAO.MatchEnFctDuJour(date, idt);
        }
        #endregion

    }
}

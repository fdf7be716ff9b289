/*
 * Keeps player and coach contracts in SQL CE tables and in two memory lists: pending offers
 * (accepte 2 or 3) and signed contracts (accepte 1). initialiserListeMemoireContrat must fill
 * those lists before the pending and signed lookups return anything, while lookups of current
 * contracts go to Contrats_DAO. Every save goes through Enregistrer, which inserts or updates the
 * row and then files the contract in the matching list. Starting a contract archives the current
 * one, sets accepte 0, saves it and moves the person to the new team in both the database and
 * memory. A contract signed with another team waits at accepte 1 until MettreLesContratsFinissants
 * starts it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using BPM2014_DAO.Contrats;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Contrats;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using Memoire.Contrats;
using Memoire.Partie;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014.SVC.Contrats
{
    /// <summary>
    /// Contrats des joueurs (DYN_contrat), des coachs (DYN_contrat_coach) et des espoirs
    /// (DYN_contrat_espoir). Valeurs de accepte : 0 en cours, 1 signé (commence plus tard),
    /// 2 offre de contrat, 3 offre liée à un transfert, 4 ancien. Les offres (2, 3) et les contrats
    /// signés (1) sont gardés en mémoire dans Contrats_Memoire.
    /// </summary>
    public class Contrats_SVC
    {
        private const string nomClasse = "Contrats_SVC";

        #region Mémoire
        /// <summary>
        /// Charge en mémoire les offres en attente et les contrats signés, des joueurs et des coachs.
        /// </summary>
        public static void initialiserListeMemoireContrat(SqlCeConnection connev)
        {
            // Any failure is logged rather than thrown.
            try
            {
                List<Contrat> pendings = new List<Contrat>();
                List<Contrat> signes = new List<Contrat>();

                // accepte 1 to 3 selects signed contracts and both kinds of offers. Current (0)
                // and old (4) contracts stay in the database only.
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM DYN_contrat WHERE accepte>=1 AND accepte<=3", connev);
                IDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    ContratJoueur c = new ContratJoueur(r, Convert.ToInt32(r["id_joueur"]), false);
                    // accepte 1 goes to the signed list, and 2 or 3 goes to the pending list.
                    if (c.accepte == 1) signes.Add(c); else pendings.Add(c);
                }
                r.Dispose();
                cmd.Dispose();

                // Coach contracts share the same two lists as player contracts. Later lookups tell
                // them apart with OfType.
                cmd = new SqlCeCommand("SELECT * FROM DYN_contrat_coach WHERE accepte>=1 AND accepte<=3", connev);
                r = cmd.ExecuteReader();
                while (r.Read())
                {
                    ContratCoach c = new ContratCoach(r, Convert.ToInt32(r["id_coach"]));
                    if (c.accepte == 1) signes.Add(c); else pendings.Add(c);
                }
                r.Dispose();
                cmd.Dispose();

                // The lists are replaced only after both tables have been read. If either query
                // fails, the previous lists stay in place, or remain null on a first load.
                Contrats_Memoire.ListeMemoireContratPendings = pendings;
                Contrats_Memoire.ListeMemoireContratSignes = signes;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour charger les contrats en mémoire,", e);
            }
        }

        /// <summary>
        /// Place le contrat dans la liste mémoire qui correspond à son état (et le retire des autres).
        /// </summary>
        private static void MettreAJourMemoire(Contrat c)
        {
            // Before initialiserListeMemoireContrat has run, both lists are null and memory is
            // left alone. The database write has still happened.
            if (Contrats_Memoire.ListeMemoireContratPendings == null || Contrats_Memoire.ListeMemoireContratSignes == null) return;
            // Removing first keeps a contract in at most one list. An offer that is signed (2 to
            // 1) leaves the pending list, and a contract set to 0 or 4 ends up in neither list.
            RetirerDeLaMemoire(c);
            if (c.accepte == 1) Contrats_Memoire.ListeMemoireContratSignes.Add(c);
            else if (c.accepte == 2 || c.accepte == 3) Contrats_Memoire.ListeMemoireContratPendings.Add(c);
        }

        private static void RetirerDeLaMemoire(Contrat c)
        {
            if (Contrats_Memoire.ListeMemoireContratPendings == null || Contrats_Memoire.ListeMemoireContratSignes == null) return;
            // A contract counts as the same if it is the same object, or if it has the same id and
            // the same runtime class. Player and coach contracts come from different tables, so
            // their ids can coincide.
            Predicate<Contrat> meme = x => x == c || (x.id == c.id && x.GetType() == c.GetType());
            Contrats_Memoire.ListeMemoireContratPendings.RemoveAll(meme);
            Contrats_Memoire.ListeMemoireContratSignes.RemoveAll(meme);
        }

        /// <summary>
        /// A null list, meaning memory has not been loaded, gives an empty list. The result is
        /// always a new list, so callers can delete contracts while looping over it, even as the
        /// memory lists change.
        /// </summary>
        private static List<ContratJoueur> ContratsJoueurs(List<Contrat> liste, Func<ContratJoueur, bool> filtre)
        {
            if (liste == null) return new List<ContratJoueur>();
            return liste.OfType<ContratJoueur>().Where(filtre).ToList();
        }

        private static List<ContratCoach> ContratsCoachs(List<Contrat> liste, Func<ContratCoach, bool> filtre)
        {
            if (liste == null) return new List<ContratCoach>();
            return liste.OfType<ContratCoach>().Where(filtre).ToList();
        }
        #endregion

        #region Recherches
        /// <summary>
        /// Current contracts (accepte 0) are not kept in memory, so these lookups query the
        /// database through Contrats_DAO.
        /// </summary>
        public static ContratJoueur RechercherContratJoueurEnCours(int id_joueur)
        {
            return Contrats_DAO.RechercherContratJoueurEnCours(id_joueur);
        }

        public static ContratCoach RechercherContratCoachEnCours(int id_coach)
        {
            return Contrats_DAO.RechercherContratCoachEnCours(id_coach);
        }

        public static int RechercherSalaireEnCoursJoueur(int id_joueur)
        {
            return Contrats_DAO.RechercherSalaireEnCoursJoueur(id_joueur);
        }

        public static long RechercherSalaireEnCoursCoach(int id_coach)
        {
            return Contrats_DAO.RechercherSalaireEnCoursCoach(id_coach);
        }

        public static List<ContratJoueur> RechercherContratsAugmentationSalaire()
        {
            return Contrats_DAO.RechercherContratsAugmentationSalaire();
        }

        public static List<ContratJoueur> RechercherContratsFinis(DateTime date)
        {
            return Contrats_DAO.RechercherContratsFinis(date);
        }

        public static List<ContratJoueur> RechercherContratsEquipe(int id_equipe)
        {
            return Contrats_DAO.RechercherContratsEquipe(id_equipe);
        }

        public static List<ContratCoach> RechercherHistoriqueEquipesCoach(int id_coach)
        {
            return new Contrats_DAO().RechercherHistoriqueEquipesCoach(id_coach);
        }

        /// <summary>
        /// Pending and signed lookups read memory only, so they find nothing until
        /// initialiserListeMemoireContrat has run.
        /// </summary>
        public static List<ContratJoueur> rechercherContratsPendingsJoueur(int id_joueur)
        {
            return ContratsJoueurs(Contrats_Memoire.ListeMemoireContratPendings, c => c.id_joueur == id_joueur);
        }

        public static List<ContratJoueur> rechercherContratsPendingsJoueurEquipe(int id_joueur, int id_equipe)
        {
            return ContratsJoueurs(Contrats_Memoire.ListeMemoireContratPendings, c => c.id_joueur == id_joueur && c.id_equipe == id_equipe);
        }

        public static List<ContratJoueur> rechercherContratsPendingsEquipe(int id_equipe)
        {
            return ContratsJoueurs(Contrats_Memoire.ListeMemoireContratPendings, c => c.id_equipe == id_equipe);
        }

        /// <summary>
        /// Offres en attente de l'équipe pour des joueurs dont le meilleur poste est z (1 à 5).
        /// </summary>
        public static List<ContratJoueur> rechercherContratsPendingsEquipeParPoste(int id_equipe, int z)
        {
            // PostePrincipal looks up the player once for each pending offer of the team.
            return ContratsJoueurs(Contrats_Memoire.ListeMemoireContratPendings, c => c.id_equipe == id_equipe && PostePrincipal(c.id_joueur) == z);
        }

        private static int PostePrincipal(int id_joueur)
        {
            Joueur j = Joueurs_SVC.RechercherJoueurParId(id_joueur, false);
            // An unknown player gives 0, which matches no z from 1 to 5, so the offer is left out.
            if (j == null) return 0;
            int[] postes = j.Aptitudes.Poste;
            // The search starts at index 1 and compares from index 2, so index 0 of Poste is never
            // chosen. The strict > keeps the lowest index on a tie. For example, Poste {9, 4, 7,
            // 7, 2, 1} gives 2.
            int meilleur = 1;
            for (int p = 2; p < postes.Length; p++)
            {
                if (postes[p] > postes[meilleur]) meilleur = p;
            }
            return meilleur;
        }

        public static List<ContratJoueur> rechercherContratsSignesJoueur(int id_joueur)
        {
            return ContratsJoueurs(Contrats_Memoire.ListeMemoireContratSignes, c => c.id_joueur == id_joueur);
        }

        public static List<ContratCoach> rechercherContratsPendingsCoach(int id_coach)
        {
            return ContratsCoachs(Contrats_Memoire.ListeMemoireContratPendings, c => c.id_coach == id_coach);
        }

        public static List<ContratCoach> rechercherContratsPendingsEquipeParCoach(int id_equipe)
        {
            return ContratsCoachs(Contrats_Memoire.ListeMemoireContratPendings, c => c.id_equipe == id_equipe);
        }

        public static ContratCoach rechercherContratsPendingsCoachParId(int id_contrat)
        {
            // Returns null when no pending coach offer has that contract id.
            return ContratsCoachs(Contrats_Memoire.ListeMemoireContratPendings, c => c.id == id_contrat).FirstOrDefault();
        }

        public static List<ContratCoach> rechercherContratsSignesCoach(int id_coach)
        {
            return ContratsCoachs(Contrats_Memoire.ListeMemoireContratSignes, c => c.id_coach == id_coach);
        }

        public static bool isContractSentBetweenPlayerTeam(int id_joueur, int id_equipe)
        {
            return rechercherContratsPendingsJoueurEquipe(id_joueur, id_equipe).Count > 0;
        }

        public static bool isContractSentBetweenCoachTeam(int id_coach, int id_equipe)
        {
            return rechercherContratsPendingsCoach(id_coach).Any(c => c.id_equipe == id_equipe);
        }

        /// <summary>
        /// Vrai si le joueur joue en prêt dans l'équipe idt (prêt en cours : accepte 1, idt_emet
        /// étant l'équipe qui l'a emprunté).
        /// </summary>
        public static bool IsJoueurPrete(int id_equipe, int id_joueur)
        {
            // Opens its own connection instead of taking one, and returns false on any error, the
            // same answer as for no loan.
            try
            {
                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    // Counts current loans (accepte 1) of this player where the given team is
                    // idt_emet.
                    SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_pret WHERE idj=@idj AND idt_emet=@idt AND accepte=1", connev);
                    cmd.Parameters.AddWithValue("@idj", id_joueur);
                    cmd.Parameters.AddWithValue("@idt", id_equipe);
                    return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour savoir si le joueur est prêté,", e);
                return false;
            }
        }
        #endregion

        #region Persistance
        public static void Persist(ContratJoueur c, SqlCeConnection connev = null)
        {
            // The column names and the value array must stay in the same order, because
            // Enregistrer pairs them by position.
            Enregistrer(c, "DYN_contrat", "id_joueur, voiture, logement, statut, responsabilite, promesse, clause_liberatoire, liberation_non_qualification_europe, liberation_relegation, augmentation_annuelle",
                new object[] { c.id_joueur, c.voiture, c.logement, c.statut, c.responsabilite, c.promesse, c.clause_liberatoire, c.liberation_non_qualification_europe, c.liberation_relegation, c.augmentation_annuelle },
                connev, "Probleme pour enregistrer le contrat d'un joueur,");
        }

        public static void Persist(ContratCoach c, SqlCeConnection connev = null)
        {
            Enregistrer(c, "DYN_contrat_coach", "id_coach", new object[] { c.id_coach }, connev, "Probleme pour enregistrer le contrat d'un coach,");
        }

        /// <summary>
        /// Insère le contrat (id 0, l'id reçu est gardé dans le contrat) ou le met à jour : les colonnes
        /// propres à la table (valeurs dans leur ordre) et celles de tout contrat.
        /// </summary>
        private static void Enregistrer(Contrat c, string table, string colonnes, object[] valeurs, SqlCeConnection connev, string probleme)
        {
            // The common columns are appended to both lists in matching order. The separator must
            // be exactly ", " because Split uses it to get back each parameter name.
            colonnes += ", id_equipe, duree, debut_jour, debut_mois, debut_annee, fin_jour, fin_mois, fin_annee, salaire, accepte, emission_jour, emission_mois, emission_annee, prime, victoire_championnat, victoire_coupe";
            valeurs = valeurs.Concat(new object[] { c.id_equipe, c.duree, c.debut_jour, c.debut_mois, c.debut_annee, c.fin_jour, c.fin_mois, c.fin_annee, c.salaire, c.accepte, c.emission_jour, c.emission_mois, c.emission_annee, c.prime, c.victoire_championnat, c.victoire_coupe }).ToArray();
            string[] noms = colonnes.Split(new[] { ", " }, StringSplitOptions.None);
            AvecConnexion(connev, probleme, cn =>
            {
                SqlCeCommand cmd;
                // id 0 means the contract has not been stored yet. The INSERT turns each column
                // into a parameter by prefixing it, so "id_coach, id_equipe" becomes "@id_coach,
                // @id_equipe". Otherwise every column is updated for the row with this id.
                if (c.id == 0)
                    cmd = new SqlCeCommand("INSERT INTO " + table + " (" + colonnes + ") VALUES (@" + colonnes.Replace(", ", ", @") + ")", cn);
                else
                {
                    cmd = new SqlCeCommand("UPDATE " + table + " SET " + string.Join(", ", noms.Select(x => x + "=@" + x)) + " WHERE id=@id", cn);
                    cmd.Parameters.AddWithValue("@id", c.id);
                }
                // Each value is bound to the parameter at the same index in noms.
                for (int i = 0; i < noms.Length; i++) cmd.Parameters.AddWithValue("@" + noms[i], valeurs[i]);
                cmd.ExecuteNonQuery();
                if (c.id == 0)
                {
                    // @@IDENTITY on the same connection returns the id the insert just generated.
                    // Storing it in the contract makes later saves update this row instead of
                    // inserting a new one.
                    cmd = new SqlCeCommand("SELECT @@IDENTITY", cn);
                    c.id = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cmd.Dispose();
                // Memory is updated only after the database write; an exception earlier skips this
                // step.
                MettreAJourMemoire(c);
            });
        }

        /// <summary>
        /// Ouvre une connexion quand aucune n'est donnée (et la referme) pour le travail ; une erreur
        /// est notée avec le message probleme.
        /// </summary>
        private static void AvecConnexion(SqlCeConnection connev, string probleme, Action<SqlCeConnection> travail)
        {
            // local records whether this method created the connection. Only such a connection is
            // closed, so a caller's connection stays open for its next commands.
            bool local = connev == null;
            try
            {
                if (local)
                {
                    connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                }
                travail(connev);
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so the caller gets no exception and cannot tell
                // that the work failed.
                Monitoring.Exception(probleme, e);
            }
            finally
            {
                // The null check covers a failure in the constructor, before any connection
                // exists.
                if (local && connev != null) connev.Close();
            }
        }

        /// <summary>
        /// Le contrat en cours (accepte 0) de la personne (colonne id_personne), sauf le contrat id,
        /// devient ancien (4) et finit aujourd'hui ; avec equipes (une requête sur @personne), seul
        /// celui avec l'une de ces équipes.
        /// </summary>
        private static void ArchiverContratEnCours(string table, string colonne, int id_personne, int id, SqlCeConnection connev, string equipes = null)
        {
            // Table, column and team subquery are joined into the SQL text, and values are passed
            // as parameters. id<>@id spares the contract being started, while id 0 spares none.
            // The subquery can use @personne because it is bound below. A person with no current
            // contract simply updates zero rows.
            SqlCeCommand cmd = new SqlCeCommand("UPDATE " + table + " SET accepte=4, fin_jour=@jour, fin_mois=@mois, fin_annee=@annee WHERE " + colonne + "=@personne AND accepte=0 AND id<>@id" + (equipes == null ? "" : " AND id_equipe IN (" + equipes + ")"), connev);
            // The end date is the game's current date, not the system clock.
            cmd.Parameters.AddWithValue("@jour", Partie_Memoire.DateActuelle.Day);
            cmd.Parameters.AddWithValue("@mois", Partie_Memoire.DateActuelle.Month);
            cmd.Parameters.AddWithValue("@annee", Partie_Memoire.DateActuelle.Year);
            cmd.Parameters.AddWithValue("@personne", id_personne);
            cmd.Parameters.AddWithValue("@id", id);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        public static void ArchiverContratJoueur(int id_joueur, DateTime date, bool save_changes)
        {
            Contrats_DAO.ArchiverContratJoueur(id_joueur, date, save_changes);
        }

        public static void ArchiverTousLesContratsDuJoueur(int id_joueur, bool save_changes)
        {
            Contrats_DAO.ArchiverTousLesContratsDuJoueur(id_joueur, save_changes);
        }
        #endregion

        #region Suppressions
        public static void supprimerContratPending(Contrat c, SqlCeConnection connev)
        {
            if (c == null) return;
            // The row is deleted from the database first and then removed from memory.
            // supprimerContratsSignesJoueur also uses this method for signed contracts.
            c.Supprimer(connev);
            RetirerDeLaMemoire(c);
        }

        public static void supprimerContratsPendingsJoueur(int id_joueur, SqlCeConnection connev)
        {
            // The search returns a new list, so removing each contract from memory does not
            // disturb the loop.
            foreach (ContratJoueur c in rechercherContratsPendingsJoueur(id_joueur)) supprimerContratPending(c, connev);
        }

        public static void supprimerContratsPendingsJoueurEquipe(int id_joueur, int id_equipe)
        {
            foreach (ContratJoueur c in rechercherContratsPendingsJoueurEquipe(id_joueur, id_equipe)) supprimerContratPending(c, null);
        }

        public static void supprimerContratsPendingsCoach(int id_coach)
        {
            foreach (ContratCoach c in rechercherContratsPendingsCoach(id_coach)) supprimerContratPending(c, null);
        }

        /// <summary>
        /// Ne garde que le premier contrat signé du joueur : les contrats signés en plus sont supprimés.
        /// </summary>
        public static void supprimerContratsSignesJoueur(int id_joueur, SqlCeConnection connev)
        {
            // After sorting by id, index 0 (the lowest id) is kept and every later contract is
            // deleted. With ids 12, 7 and 30, the contract with id 7 stays, and 12 and 30 are
            // removed.
            List<ContratJoueur> signes = rechercherContratsSignesJoueur(id_joueur).OrderBy(c => c.id).ToList();
            for (int i = 1; i < signes.Count; i++) supprimerContratPending(signes[i], connev);
        }
        #endregion

        #region Signatures et départs
        public static void AccepterContratJoueurLibre(int id_joueur, ContratChoixJoueur choix, SqlCeConnection connev)
        {
            ContratJoueur c = choix.Contrat;
            // A free player's contract starts on the current game date.
            c.SetDebutContrat(Partie_Memoire.DateActuelle);
            DebutFinissantJoueur(c, connev);
        }

        /// <summary>
        /// Joueur sous contrat : un renouvellement avec sa propre équipe commence tout de suite, un
        /// contrat avec une autre équipe est signé et commence le lendemain de la fin du contrat en cours.
        /// </summary>
        public static void AccepterContratJoueurNonLibre(int id_joueur, ContratChoixJoueur choix, ContratJoueur en_cours, SqlCeConnection connev)
        {
            ContratJoueur c = choix.Contrat;
            // No current contract (en_cours null) is handled like a renewal: the contract starts
            // today.
            if (en_cours == null || c.id_equipe == en_cours.id_equipe)
            {
                c.SetDebutContrat(Partie_Memoire.DateActuelle);
                DebutFinissantJoueur(c, connev);
            }
            else
            {
                // The start is the day after the current contract ends, but never earlier than
                // today. A contract ending 30 June gives a start of 1 July, and one already past
                // its end starts today.
                DateTime debut = en_cours.GetDateFinContrat().AddDays(1);
                if (debut < Partie_Memoire.DateActuelle) debut = Partie_Memoire.DateActuelle;
                c.SetDebutContrat(debut);
                // accepte 1 puts the contract in the signed list through Persist.
                // MettreLesContratsFinissants starts it once its date is reached.
                c.accepte = 1;
                Persist(c, connev);
            }
        }

        /// <summary>
        /// Transfert accepté : le joueur rejoint tout de suite l'équipe acheteuse.
        /// </summary>
        public static void AccepterContratJoueurTransfert(int id_joueur, ContratChoixJoueur choix, SqlCeConnection connev)
        {
            // A transfer follows the same path as a free player: the contract starts today and the
            // player moves at once.
            AccepterContratJoueurLibre(id_joueur, choix, connev);
        }

        /// <summary>
        /// L'espoir devenu pro (id_joueur) signe son contrat ; ses offres d'espoir sont supprimées.
        /// </summary>
        public static void AccepterContratEspoir(int id_joueur, ContratChoixJoueur choix, SqlCeConnection connev)
        {
            try
            {
                ContratJoueur c = choix.Contrat;
                // Espoir offers are deleted by the contract's own id_joueur before that field is
                // replaced by the pro id passed in, so the two ids can differ.
                SqlCeCommand cmd = new SqlCeCommand("DELETE FROM DYN_contrat_espoir WHERE id_joueur=@id_joueur", connev);
                cmd.Parameters.AddWithValue("@id_joueur", c.id_joueur);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                c.id_joueur = id_joueur;
                // id 0 makes Persist insert a new DYN_contrat row instead of updating one by the
                // espoir contract's id.
                c.id = 0;
                c.SetDebutContrat(Partie_Memoire.DateActuelle);
                DebutFinissantJoueur(c, connev);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour accepter le contrat d'un espoir,", e);
            }
        }

        /// <summary>
        /// Le contrat commence : l'ancien contrat en cours du joueur est archivé, celui-ci devient le
        /// contrat en cours et le joueur passe dans l'équipe du contrat.
        /// </summary>
        public static void DebutFinissantJoueur(ContratJoueur c, SqlCeConnection connev = null)
        {
            // The three steps share one connection. If one fails, the steps after it are skipped
            // and the error is logged, while earlier writes remain.
            AvecConnexion(connev, "Probleme pour commencer le contrat d'un joueur,", cn =>
            {
                // Archiving runs before accepte becomes 0, and id<>c.id stops an already stored
                // contract from archiving itself.
                ArchiverContratEnCours("DYN_contrat", "id_joueur", c.id_joueur, c.id, cn);
                c.accepte = 0;
                Persist(c, cn);
                ChangerEquipeJoueur(c.id_joueur, c.id_equipe, cn);
            });
        }

        /// <summary>
        /// Les contrats signés qui commencent aujourd'hui (ou avant) deviennent les contrats en cours.
        /// </summary>
        public static void MettreLesContratsFinissants(SqlCeConnection connev)
        {
            try
            {
                // The filter builds new lists before the loop, so starting a contract, which takes
                // it out of the signed list, does not affect the loop. A start date of today
                // counts.
                foreach (ContratJoueur c in ContratsJoueurs(Contrats_Memoire.ListeMemoireContratSignes, x => x.GetDateDebutContrat() <= Partie_Memoire.DateActuelle))
                {
                    DebutFinissantJoueur(c, connev);
                }
                foreach (ContratCoach c in ContratsCoachs(Contrats_Memoire.ListeMemoireContratSignes, x => x.GetDateDebutContrat() <= Partie_Memoire.DateActuelle))
                {
                    DebutContratCoach(c, connev);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre en place les contrats signés,", e);
            }
        }

        /// <summary>
        /// Le joueur est libéré : son contrat en cours avec son équipe est archivé et il la quitte. Un
        /// contrat en cours avec une autre équipe reste : celui du prêt que PretService.DebutPret
        /// vient d'enregistrer avant de libérer le joueur de son club.
        /// </summary>
        public static void LibererJoueur(int id_joueur, SqlCeConnection connev = null)
        {
            AvecConnexion(connev, "Probleme pour libérer un joueur,", cn =>
            {
                // Passing id 0 spares no contract, and the subquery limits archiving to the
                // contract with the player's current team_id. A current contract with another
                // team, such as a loan, stays in force.
                ArchiverContratEnCours("DYN_contrat", "id_joueur", id_joueur, 0, cn, "SELECT team_id FROM DYN_joueur WHERE joueur_id=@personne");
                ChangerEquipeJoueur(id_joueur, 0, cn);
            });
        }

        private static void ChangerEquipeJoueur(int id_joueur, int id_equipe, SqlCeConnection connev)
        {
            // The database is updated first. The in-memory player is then removed from the Listej
            // of the team given by EtatCivil.IdEquipe and added to the new team, where id 0 means
            // no team.
            SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_joueur SET team_id=@team_id WHERE joueur_id=@joueur_id", connev);
            cmd.Parameters.AddWithValue("@team_id", id_equipe);
            cmd.Parameters.AddWithValue("@joueur_id", id_joueur);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            Joueur j = Joueurs_SVC.RechercherJoueurParId(id_joueur, false);
            if (j != null)
            {
                Equipe ancienne = Equipes_SVC.RechercherEquipeParId(j.EtatCivil.IdEquipe, false);
                if (ancienne != null) ancienne.Listej.Remove(id_joueur);
                MemoireService.AjouterJoueurDansEquipe(id_equipe, id_joueur);
            }
        }

        public static void AccepterContratCoachLibre(int id_coach, ContratChoixCoach choix, SqlCeConnection connev)
        {
            ContratCoach c = choix.Contrat;
            c.SetDebutContrat(Partie_Memoire.DateActuelle);
            DebutContratCoach(c, connev);
        }

        /// <summary>
        /// Coach sous contrat : une prolongation avec son équipe commence tout de suite, un contrat
        /// avec une autre équipe est signé et commence le lendemain de la fin du contrat en cours.
        /// </summary>
        public static void AccepterContratCoachNonLibre(int id_coach, ContratChoixCoach choix, SqlCeConnection connev)
        {
            ContratCoach c = choix.Contrat;
            Coach coach = Coachs_SVC.RechercherCoachParId(id_coach);
            // If the coach is not in memory or has no contract, the new contract starts today, as
            // for a free coach.
            if (coach == null || coach.contrat == null || coach.equipe_id == c.id_equipe)
            {
                c.SetDebutContrat(Partie_Memoire.DateActuelle);
                DebutContratCoach(c, connev);
            }
            else
            {
                // Same start rule as for players: the day after the current end, but not before
                // today.
                DateTime debut = coach.contrat.GetDateFinContrat().AddDays(1);
                if (debut < Partie_Memoire.DateActuelle) debut = Partie_Memoire.DateActuelle;
                c.SetDebutContrat(debut);
                c.accepte = 1;
                Persist(c, connev);
            }
        }

        private static void DebutContratCoach(ContratCoach c, SqlCeConnection connev)
        {
            AvecConnexion(connev, "Probleme pour commencer le contrat d'un coach,", cn =>
            {
                ArchiverContratEnCours("DYN_contrat_coach", "id_coach", c.id_coach, c.id, cn);
                c.accepte = 0;
                Persist(c, cn);
                ChangerEquipeCoach(c.id_coach, c.id_equipe, cn);
                Coach coach = Coachs_SVC.RechercherCoachParId(c.id_coach);
                // The in-memory coach is pointed at the contract only after it has been archived,
                // saved and the team changed.
                if (coach != null) coach.contrat = c;
            });
        }

        /// <summary>
        /// Le coach est libéré : son contrat en cours est archivé et il quitte son équipe.
        /// </summary>
        public static void LibererCoach(int id_coach, SqlCeConnection connev)
        {
            AvecConnexion(connev, "Probleme pour libérer un coach,", cn =>
            {
                // Unlike LibererJoueur, every current coach contract is archived, whatever its
                // team.
                ArchiverContratEnCours("DYN_contrat_coach", "id_coach", id_coach, 0, cn);
                ChangerEquipeCoach(id_coach, 0, cn);
                Coach coach = Coachs_SVC.RechercherCoachParId(id_coach);
                if (coach != null) coach.contrat = null;
            });
        }

        /// <summary>
        /// Le club de la partie (Partie_Memoire.Equipe_id) suit celui du coach du joueur : 0 quand il
        /// n'en a plus, ce qu'attend la recherche d'un club.
        /// </summary>
        private static void ChangerEquipeCoach(int id_coach, int id_equipe, SqlCeConnection connev)
        {
            // The game's team follows when this coach is the player's own, including 0 when he is
            // released.
            if (id_coach == Partie_Memoire.Coach_id) Partie_Memoire.Equipe_id = id_equipe;
            Coach coach = Coachs_SVC.RechercherCoachParId(id_coach);
            if (coach != null)
            {
                Equipe ancienne = Equipes_SVC.RechercherEquipeParId(coach.equipe_id, false);
                // The old team's CoachId is cleared only if it still names this coach, so a team
                // that already has another coach keeps it.
                if (ancienne != null && ancienne.CoachId == id_coach) ancienne.CoachId = 0;
                Coachs_SVC.AjouterCoachDansEquipe(id_equipe, id_coach);
                Coachs_SVC.UpdateTeamIdCoach(coach, id_equipe, connev);
            }
            else
            {
                // When the coach is not found in memory, only the database column is updated.
                SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_coach SET equipe_id=@equipe_id WHERE id_coach=@id_coach", connev);
                cmd.Parameters.AddWithValue("@equipe_id", id_equipe);
                cmd.Parameters.AddWithValue("@id_coach", id_coach);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Le coach est licencié par son équipe : il est libéré et la ligue l'annonce (type 25 :
        /// coach, équipe).
        /// </summary>
        public static void LicencierCoach(Coach coach, SqlCeConnection connev)
        {
            try
            {
                if (coach == null) return;
                // The team is read before LibererCoach runs, so the announcement names the team
                // the coach leaves.
                int idt = coach.equipe_id;
                LibererCoach(coach.id_coach, connev);
                // A coach without a team (idt 0) is released without any league announcement.
                if (idt > 0)
                    Championnats.Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false), 25, coach.id_coach, idt, 0, 0, 0, 0, 0, 0, 0, true);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour licencier un coach,", e);
            }
        }

        /// <summary>
        /// Proposition de prolongation au coach par son équipe.
        /// </summary>
        public static void renouvelerCoach(Coach coach, SqlCeConnection connev)
        {
            GestionContrats.envoyerRenouvellementCoach(coach, connev);
        }
        #endregion
    }
}

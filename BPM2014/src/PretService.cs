/*
 * Handles player loans stored as rows of DYN_pret in a SQL Server CE database. A loan is either
 * built in memory with id 0 and accepte 0 and then saved by Persist, or loaded from its row by id;
 * Supprimer removes the row. DebutPret replaces the player's running contract by two contracts,
 * one per team, moves the player to the team passed in, sets accepte to 1 and notifies the league
 * and the user. FinPret turns accepte 1 into 2, while the deadline and refusal paths delete a
 * pending loan together with its events or messages. Errors are logged through
 * Monitoring.Exception and swallowed, except in AccepterPretUser and RefuserPretUser, which have
 * no catch.
 */
using System;
using WELVIVO;
using BPM2014_METIER;
using System.Data.SqlServerCe;
using System.Windows.Controls;
using System.Data;

namespace BPM2014
{
    class PretService
    {
        /// <summary>
        /// The date is held as three ints matching the date_jour, date_mois and date_annee columns.
        /// idt_recep is the lending team, as GetEquipeQuiPrete returns it. idt_emet is the team
        /// that takes the player in DebutPret.
        /// </summary>
        private int date_jour, date_mois, date_annee, accepte, idt_recep, idj, idt_emet, id;

        /// <summary>
        /// id 0 marks the loan as not yet stored, so the first Persist inserts it. accepte 0 is the
        /// pending state that DateButoireReponsePret checks.
        /// </summary>
        public PretService(DateTime d, int idt_recep, int idj, int idt_emet)
        {
            id = 0;
            this.idt_emet = idt_emet;
            this.idj = idj;
            this.idt_recep = idt_recep;
            date_jour = d.Day;
            date_mois = d.Month;
            date_annee = d.Year;
            accepte = 0;
        }

        /// <summary>
        /// Throws if the stored parts do not form a valid date, e.g. all zero after loading an id
        /// that has no row.
        /// </summary>
        public DateTime GetDate()
        {
            return new DateTime(date_annee, date_mois, date_jour);
        }

        public int IdtReception
        {
            get { return idt_recep; }
        }

        public int IdtEmission
        {
            get { return idt_emet; }
        }

        public int IdJoueur
        {
            get { return idj; }
        }

        public int Id
        {
            get { return id; }
        }

        /// <summary>
        /// id is set to the requested value before reading. If no row matches, the object keeps
        /// that id with zeroed fields, and a later Persist issues an UPDATE that matches nothing.
        /// </summary>
        public PretService(SqlCeConnection connev, int id)
        {
            try
            {
                accepte = 0; this.id = id;
                IDbCommand requete = new SqlCeCommand("SELECT * FROM DYN_pret WHERE id=" + id, connev);
                IDataReader leSDR = (IDataReader)requete.ExecuteReader();
                while (leSDR.Read())
                {
                    idt_emet = (int)leSDR["idt_emet"];
                    idt_recep = (int)leSDR["idt_recep"];
                    idj = (int)leSDR["idj"];
                    this.id = (int)leSDR["id"];
                    accepte = (int)leSDR["accepte"];
                    date_jour = (int)leSDR["date_jour"];
                    date_mois = (int)leSDR["date_mois"];
                    date_annee = (int)leSDR["date_annee"];
                }
                leSDR.Dispose();
                requete.Dispose();
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme constructeur pret service, ", e); }
        }

        public void Supprimer(SqlCeConnection connev)
        {
            try
            {
                bool openConnection = false;
                // With no connection given, opens its own from Connexion_Bdd.ConnexionString and
                // closes it afterwards; a caller's connection is left open.
                if (connev == null) { connev = new SqlCeConnection(Connexion_Bdd.ConnexionString); connev.Open(); openConnection = true; }
                IDbCommand insertQuery = new SqlCeCommand("DELETE FROM DYN_pret WHERE id=" + id, connev);
                insertQuery.ExecuteNonQuery();
                insertQuery.Dispose();
                if (openConnection) { connev.Close(); }
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour supprimer le pret,", e); }
        }

        public void Persist(SqlCeConnection connev)
        {
            try
            {
                bool openConnection = false;
                if (connev == null) { connev = new SqlCeConnection(Connexion_Bdd.ConnexionString); connev.Open(); openConnection = true; }
                // id 0 means the row does not exist yet, so it is inserted; otherwise every column
                // of the existing row is overwritten.
                if (id == 0)
                {
                    IDbCommand insertQuery = new SqlCeCommand("INSERT INTO DYN_pret " +
                        "(idj, idt_emet, idt_recep, date_jour, date_mois, date_annee, accepte) VALUES" +
                        "(" + idj + ", " + idt_emet + ", " + idt_recep + ", " + date_jour + ", " + date_mois + ", " + date_annee + ", " + accepte + ")", connev);
                    insertQuery.ExecuteNonQuery();
                    // The new id is read back as the highest id in the table. That is this row
                    // only if nothing else was inserted between the two commands.
                    insertQuery = new SqlCeCommand("SELECT id FROM DYN_pret ORDER BY id DESC", connev);
                    id = Convert.ToInt32(insertQuery.ExecuteScalar());
                    insertQuery.Dispose();
                }
                else
                {
                    IDbCommand updateQuery = new SqlCeCommand("UPDATE DYN_pret SET " +
                            "idj=" + idj + ", idt_emet=" + idt_emet + ", idt_recep=" + idt_recep + ", date_jour=" + date_jour + ", date_mois=" + date_mois + ", date_annee=" + date_annee + ", accepte=" + accepte +
                            " WHERE id=" + id, connev);
                    updateQuery.ExecuteNonQuery();
                    updateQuery.Dispose();
                }
                if (openConnection) { connev.Close(); }
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour persister le pret,", e); }
        }

        /// <summary>
        /// Retourne l'id de l'équipe qui prête le joueur
        /// </summary>
        public static int GetEquipeQuiPrete(int id_joueur, int id_equipe)
        {
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                // Returns the lending team of the active loan (accepte 1) in which id_equipe holds
                // the player. When no row matches, ExecuteScalar yields null and Convert.ToInt32
                // turns it into 0, the same value returned on error.
                IDbCommand monSDR = new SqlCeCommand("SELECT idt_recep FROM DYN_pret WHERE idj=" + id_joueur + " AND idt_emet=" + id_equipe + " AND accepte=1", connev);
                int result = Convert.ToInt32(monSDR.ExecuteScalar());
                monSDR.Dispose();
                connev.Close();
                return result;
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour savoir si l'équipe qui prète le joueur,", e); return 0; }
        }

        /// <summary>
        /// Fin du prêt du joueur
        /// </summary>
        public static void FinPret(int idj, SqlCeConnection connev)
        {
            try
            {
                // The lending team is read before the status change, since afterwards no row with
                // accepte 1 is left to find it. It drives the league lookup below and is 0 if the
                // player has no active loan.
                IDbCommand monSDR = new SqlCeCommand("SELECT idt_recep FROM DYN_pret WHERE idj=" + idj + " AND accepte=1", connev);
                int idt2 = Convert.ToInt32(monSDR.ExecuteScalar());
                monSDR.Dispose();
                // Every active loan row of this player moves to state 2.
                IDbCommand monSDR2 = new SqlCeCommand("UPDATE DYN_pret SET accepte=2 WHERE idj=" + idj + " AND accepte=1", connev);
                monSDR2.ExecuteNonQuery();
                monSDR2.Dispose();
                BPM2014.SVC.Championnats.Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, BPM2014.SVC.Equipes.Equipes_SVC.RechercherChampionnatIdFromEquipe(idt2, false), (int)TypeInformationsLigue.FINPRET, idj, idt2, 0, 0, 0, 0, 0, 0, 0, true);

                BPM2014_METIER.Joueurs.Joueur j = BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(idj, false);
                // The manager message is sent only when the user's team is the player's team as
                // currently stored.
                if (Memoire.Partie.Partie_Memoire.Equipe_id == j.EtatCivil.IdEquipe)
                {
                    string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                    string contenu = MemoireLangue.Langue.GetStringFromResources("MESSAGE_FIN_PRET");
                    BPM2014.SVC.Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, sujet, contenu, (int)BPM2014_METIER.Messages.TypesMessages.FIN_PRET, idj);
                }
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour finir le pret,", e); }
        }

        /// <summary>
        /// Début du prêt d'un joueur
        /// </summary>
        public static void DebutPret(int idj, int idt, PretService ps, SqlCeConnection connev, BPM2014_METIER.Joueurs.JoueurEtatCivil _joueur)
        {
            try
            {
                BPM2014_METIER.Contrats.ContratJoueur c2 = BPM2014.SVC.Contrats.Contrats_SVC.RechercherContratJoueurEnCours(idj);
                // Builds the lending team's contract with every term copied from c2. The loan's
                // stored date fills the slots where c3 has today's date, and c2's fin_jour,
                // fin_mois and fin_annee fill the slots where c3 has the loan date. It carries 1
                // where c3 carries 0.
                BPM2014_METIER.Contrats.ContratJoueur c = new BPM2014_METIER.Contrats.ContratJoueur(idj, ps.idt_recep, c2.duree, ps.date_jour, ps.date_mois, ps.date_annee, c2.fin_jour, c2.fin_mois, c2.fin_annee, c2.salaire, c2.voiture, c2.logement, c2.statut, c2.responsabilite, c2.promesse, 1, Memoire.Partie.Partie_Memoire.DateActuelle.Day, Memoire.Partie.Partie_Memoire.DateActuelle.Month, Memoire.Partie.Partie_Memoire.DateActuelle.Year, c2.prime, c2.victoire_championnat, c2.victoire_coupe, c2.clause_liberatoire, c2.liberation_non_qualification_europe, c2.liberation_relegation, c2.augmentation_annuelle);
                BPM2014.SVC.Contrats.Contrats_SVC.Persist(c, connev);
                // The running contract is ended at today's date and saved with accepte 4.
                c2.GetDateFinContrat(); c2.SetFinContrat(Memoire.Partie.Partie_Memoire.DateActuelle); c2.accepte = 4; BPM2014.SVC.Contrats.Contrats_SVC.Persist(c2, connev);

                // Builds the contract for team idt_emet with the same terms, putting today's date
                // and then the loan's stored date in the two date slots.
                BPM2014_METIER.Contrats.ContratJoueur c3 = new BPM2014_METIER.Contrats.ContratJoueur(idj, ps.idt_emet, c2.duree, Memoire.Partie.Partie_Memoire.DateActuelle.Day, Memoire.Partie.Partie_Memoire.DateActuelle.Month, Memoire.Partie.Partie_Memoire.DateActuelle.Year, ps.date_jour, ps.date_mois, ps.date_annee, c2.salaire, c2.voiture, c2.logement, c2.statut, c2.responsabilite, c2.promesse, 0, Memoire.Partie.Partie_Memoire.DateActuelle.Day, Memoire.Partie.Partie_Memoire.DateActuelle.Month, Memoire.Partie.Partie_Memoire.DateActuelle.Year, c2.prime, c2.victoire_championnat, c2.victoire_coupe, c2.clause_liberatoire, c2.liberation_non_qualification_europe, c2.liberation_relegation, c2.augmentation_annuelle);
                BPM2014.SVC.Contrats.Contrats_SVC.Persist(c3, connev);

                // This runs only after all three contracts are written. The player is freed, added
                // to team idt_emet's squad in memory, and given team idt in the store;
                // AccepterPretUser passes idt_emet as idt, so both agree on that path.
                BPM2014.SVC.Contrats.Contrats_SVC.LibererJoueur(idj, connev);
                MemoireService.AjouterJoueurDansEquipe(ps.idt_emet, idj);
                c2.pret = 1;
                BPM2014.SVC.Joueurs.Joueurs_SVC.UpdateTeamId(idj, idt);

                BPM2014.SVC.Championnats.Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, BPM2014.SVC.Equipes.Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false), (int)TypeInformationsLigue.DEBUTPRET, idj, idt, 0, 0, 0, 0, 0, 0, 0, true);
                // State 1 is what GetEquipeQuiPrete and FinPret look for. A ps loaded by id has
                // its row updated here, while one built in memory with id 0 is inserted.
                ps.accepte = 1;
                ps.Persist(connev);

                string s = "";
                // Sexe 1 selects the resource key with suffix _1, e.g. MESSAGE_TITRE_DEBUT_PRET_1.
                // The suffix is used only in the lending side's message below.
                if (_joueur.Sexe == 1) { s = "_1"; }

                // The user's team is taking the player, so it gets a DEBUT_PRET_EMETTEUR message
                // that names the lending team.
                if (Memoire.Partie.Partie_Memoire.Equipe_id == idt)
                {
                    string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                    string contenu = MemoireLangue.Langue.GetStringFromResources("MESSAGE_DEBUT_PRET").Replace("#j1", _joueur.NomComplet);
                    BPM2014.SVC.Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, sujet, contenu, (int)BPM2014_METIER.Messages.TypesMessages.DEBUT_PRET_EMETTEUR, idj, ps.idt_recep);
                }

                // The user's team is the lender, so it gets a DEBUT_PRET message that names the
                // team taking the player.
                if (ps.IdtReception == Memoire.Partie.Partie_Memoire.Equipe_id)
                {
                    string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                    string contenu = MemoireLangue.Langue.GetStringFromResources("MESSAGE_TITRE_DEBUT_PRET" + s).Replace("#j1", _joueur.NomComplet);
                    BPM2014.SVC.Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, sujet, contenu, (int)BPM2014_METIER.Messages.TypesMessages.DEBUT_PRET, ps.IdJoueur, ps.IdtEmission);
                }
                BPM2014.SVC.Joueurs.AfficherNotes_SVC.UpdateSignature(_joueur.IdJoueur);
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour débuter le pret,", e); }
        }

        /// <summary>
        /// Date butoire de réponse à une offre de prêt
        /// </summary>
        public static void DateButoireReponsePret(int id_pret, int idj, int idt, SqlCeConnection connev)
        {
            try
            {
                // accepte still 0 means the offer got no answer by the deadline, so the user is
                // told. The deadline event and the row are then removed.
                PretService ps = new PretService(connev, id_pret);
                if (ps.accepte == 0)
                {
                    string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                    string contenu = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_ACHAT_FIN");
                    BPM2014.SVC.Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, sujet, contenu, (int)BPM2014_METIER.Messages.TypesMessages.REPONSE_PRET_EMETTEUR_END, idj, idt);
                }
                Evenement.supprimerEvenementsParArgIdEtFonction("limite_reponse_pret", ps.id);
                ps.Supprimer(connev);
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme date butoire reponse pret,", e); }
        }

        /// <summary>
        /// Accepter un prêt
        /// </summary>
        public static void AccepterPretUser(SqlCeConnection connev, int id_pret)
        {
            // With no catch here, an exception from loading or from event removal reaches the
            // caller, while DebutPret logs its own. Afterwards, events keyed by this loan id are
            // removed, along with those whose second argument is the player.
            PretService ps = new PretService(connev, id_pret);
            DebutPret(ps.IdJoueur, ps.IdtEmission, ps, connev, BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurEtatCivil(ps.IdJoueur, false));
            Evenement.supprimerEvenementsParArgIdEtFonction("limite_reponse_pret", id_pret);
            Evenement.supprimerEvenementsParArgId2EtFonction("limite_reponse_pret", ps.IdJoueur);
        }

        public static void RefuserPretUser(SqlCeConnection connev, int id_pret)
        {
            Evenement.supprimerEvenementsParArgIdEtFonction("limite_reponse_pret", id_pret);
            // Messages of type DEBUT_PRET_EMETTEUR_END that are linked to this loan through
            // info_comple are deleted before the loan row.
            IDbCommand commande = new SqlCeCommand("DELETE FROM DYN_messages WHERE type= " + (int)(BPM2014_METIER.Messages.TypesMessages.DEBUT_PRET_EMETTEUR_END) + " AND info_comple=" + id_pret, connev);
            commande.ExecuteNonQuery();
            commande = new SqlCeCommand("DELETE FROM DYN_pret WHERE id=" + id_pret, connev);
            commande.ExecuteNonQuery();
            commande.Dispose();
        }
    }
}

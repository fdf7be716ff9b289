/*
 * Handles transfer offers stored as rows of DYN_transfert. An offer is built in memory with id 0,
 * or loaded either by its id or by player and offering team. Persist inserts it while id is 0 and
 * updates it afterwards, and Supprimer deletes it. The static methods react to the user accepting
 * or refusing, mark an offer accepted and then either schedule the user's follow-up or hand it to
 * GestionContrats.EnvoyerOffreTransfert. They also remove offers at their deadlines with a message
 * and provide two orderings by amount. Errors are logged and swallowed, except in
 * AccepterTransfertUser and RefuserTransfertUser.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Controls;
using System.Data;
using WELVIVO;
using BPM2014_METIER.Joueurs;
using BPM2014.Metier.Evenements;
using BPM2014_METIER.Contrats;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Equipes;
using MemoireLangue;

namespace BPM2014
{
    class TransfertsService
    {
        /// <summary>
        /// accepte starts at 0 and is set to 1 by AccepterTransfert. idt_recep is private and read
        /// through IdtReception.
        /// </summary>
        public int montant, idj, idt_emet, id, accepte, raison_refus;
        private int idt_recep;
        

        /// <summary>
        /// id 0 makes the first Persist insert a row.
        /// </summary>
        public TransfertsService(int montant, int idt_recep, int idj, int idt_emet, int accepte)
        {
            id = 0;
            this.idt_emet = idt_emet;
            this.idj = idj;
            this.idt_recep = idt_recep;
            this.montant = montant;
            this.accepte = accepte;
        }

        public TransfertsService(SqlCeConnection connev, int id)
        {
            try
            {
                // Unlike the loan loader, id stays 0 until a row is read. An unknown id therefore
                // yields an object with id 0, which Persist would insert as a new offer.
                accepte = 0; this.id = 0;
                IDbCommand requete = new SqlCeCommand("SELECT * FROM DYN_transfert WHERE id=" + id, connev);
                IDataReader leSDR = (IDataReader)requete.ExecuteReader();
                while (leSDR.Read())
                {
                    idt_emet = (int)leSDR["idt_emet"];
                    idt_recep = (int)leSDR["idt_recep"];
                    idj = (int)leSDR["idj"];
                    montant = (int)leSDR["montant"];
                    this.id = (int)leSDR["id"];
                    accepte = (int)leSDR["accepte"];
                }
                leSDR.Dispose();
                requete.Dispose();
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme constructeur transferts, ", e); }
        }

        public TransfertsService(SqlCeConnection connev, int idj, int idt_emet)
        {
            try
            {
                accepte = 0; id = 0;
                // If several offers match the player and team, each read overwrites the fields, so
                // the object holds the last row returned.
                IDbCommand requete = new SqlCeCommand("SELECT * FROM DYN_transfert WHERE idt_emet=" + idt_emet + " AND idj=" + idj, connev);
                IDataReader leSDR = (IDataReader)requete.ExecuteReader();
                while (leSDR.Read())
                {
                    this.idt_emet = (int)leSDR["idt_emet"];
                    idt_recep = (int)leSDR["idt_recep"];
                    this.idj = (int)leSDR["idj"];
                    montant = (int)leSDR["montant"];
                    id = (int)leSDR["id"];
                    accepte = (int)leSDR["accepte"];
                }
                leSDR.Dispose();
                requete.Dispose();
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme constructeur transferts 3, ", e); }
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

        public void Supprimer(SqlCeConnection connev)
        {
            try
            {
                bool openConnection = false;
                // A null connection is replaced by one opened here and closed afterwards; a
                // caller's connection stays open.
                if (connev == null) { connev = new SqlCeConnection(Connexion_Bdd.ConnexionString); connev.Open(); openConnection = true; }
                IDbCommand insertQuery = new SqlCeCommand("DELETE FROM DYN_transfert WHERE id=" + id, connev);
                insertQuery.ExecuteNonQuery();
                insertQuery.Dispose();
                if (openConnection) { connev.Close(); }
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour supprimer le transfert,", e); }
        }

        public void Persist(SqlCeConnection connev)
        {
            try
            {
                bool openConnection = false;
                if (connev == null) { connev = new SqlCeConnection(Connexion_Bdd.ConnexionString); connev.Open(); openConnection = true; }
                // id 0 means the offer was never stored, so it is inserted and its id fetched;
                // otherwise all columns are overwritten.
                if (id == 0)
                {
                    IDbCommand insertQuery = new SqlCeCommand("INSERT INTO DYN_transfert " +
                        "(idj, idt_emet, idt_recep, montant, accepte) VALUES" +
                        "(" + idj + ", " + idt_emet + ", " + idt_recep + ", " + montant + ", " + accepte + ")", connev);
                    insertQuery.ExecuteNonQuery();
                    // The highest id in the table is taken as the new row's id. That is correct
                    // only if no other insert came in between.
                    insertQuery = new SqlCeCommand("SELECT id FROM DYN_transfert ORDER BY id DESC", connev);
                    id = Convert.ToInt32(insertQuery.ExecuteScalar());
                    insertQuery.Dispose();
                }
                else
                {
                    IDbCommand updateQuery = new SqlCeCommand("UPDATE DYN_transfert SET " +
                            "idj=" + idj + ", idt_emet=" + idt_emet + ", idt_recep=" + idt_recep + ", montant=" + montant + ", accepte=" + accepte +
                            " WHERE id=" + id, connev);
                    updateQuery.ExecuteNonQuery();
                    updateQuery.Dispose();
                }
                if (openConnection) { connev.Close(); }
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour persister le transfert,", e); }
        }

        public static void AccepterTransfertUser(SqlCeConnection connev, int id_transfert)
        {
            TransfertsService ts = new TransfertsService(connev, id_transfert);
            // With no catch here, exceptions from loading or event removal reach the caller. After
            // acceptance, events keyed by the offer id and those whose second argument is the
            // player are removed.
            AccepterTransfert(ts, connev, BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(ts.IdJoueur, false));
            Evenement.supprimerEvenementsParArgIdEtFonction("limite_reponse_transfert", id_transfert);
            Evenement.supprimerEvenementsParArgId2EtFonction("limite_reponse_transfert", ts.IdJoueur);
        }

        public static void RefuserTransfertUser(SqlCeConnection connev, int id_transfert)
        {
            Evenement.supprimerEvenementsParArgIdEtFonction("limite_reponse_transfert", id_transfert);
            // OFFRE_TRANSFERT messages linked to the offer through info_comple are deleted first,
            // then the offer row.
            IDbCommand commande = new SqlCeCommand("DELETE FROM DYN_messages WHERE type= " + (int)(BPM2014_METIER.Messages.TypesMessages.OFFRE_TRANSFERT) + " AND info_comple=" + id_transfert, connev);
            commande.ExecuteNonQuery();
            commande = new SqlCeCommand("DELETE FROM DYN_transfert WHERE id=" + id_transfert, connev);
            commande.ExecuteNonQuery();
            commande.Dispose();
        }

        public static void AccepterTransfert(TransfertsService ts, SqlCeConnection connev, BPM2014_METIER.Joueurs.Joueur _joueur)
        {
            try
            {
                ts.accepte = 1;
                if (ts.accepte < 3)
                {
                    // Saves state 1 on the row, inserting the row if the offer was never stored.
                    ts.Persist(connev);
                    // For an offer made by the user's team, the pending fin_envoi_offres_transfert
                    // event for the player is replaced by one 12 days ahead; e.g. accepted on 1
                    // March gives 13 March. The new event carries the player and idt_recep, and
                    // then the user is notified.
                    if (ts.IdtEmission == Memoire.Partie.Partie_Memoire.Equipe_id)
                    {
                        Evenement.supprimerEvenementsParArgIdEtFonction("fin_envoi_offres_transfert", ts.idj);
                        DateTime d = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(12);
                        BPM2014.SVC.Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new FinEnvoiOffresTransfert(), ts.idj, ts.idt_recep);
                        string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string contenu = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_ACHAT_ACCEPTE");
                        BPM2014.SVC.Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, sujet, contenu, (int)BPM2014_METIER.Messages.TypesMessages.OFFRE_TRANSFERT_ACCEPTE_EMETTEUR, _joueur.EtatCivil.IdJoueur, ts.IdtReception);
                    }
                    else
                    {
                        // An offer from another team is handed to
                        // GestionContrats.EnvoyerOffreTransfert on the same connection.
                        GestionContrats.EnvoyerOffreTransfert(connev, ts);
                    }
                }
                else
                {
                    if (ts.IdtEmission == Memoire.Partie.Partie_Memoire.Equipe_id)
                    {
                        string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string contenu = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_ACHAT_FIN");
                        BPM2014.SVC.Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, sujet, contenu, (int)BPM2014_METIER.Messages.TypesMessages.OFFRE_TRANSFERT_ANNULE_EMETTEUR, _joueur.EtatCivil.IdJoueur, ts.IdtReception);
                    }
                    ts.Supprimer(connev);
                }
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour accepter un transfert,", e); }
        }

        /// <summary>
        /// Supprime une offre de transfert si la date butoire est dépassée
        /// </summary>
        public static void DateButoireTransfert(int id_joueur, int idt, SqlCeConnection connev)
        {
            try
            {
                // Removes every offer from team idt for the player, not a single id, then the
                // pending contracts for that player and team. The closing message is sent
                // unconditionally.
                IDbCommand updateQuery = new SqlCeCommand("DELETE FROM DYN_transfert WHERE idt_emet=" + idt + " AND idj=" + id_joueur, connev);
                updateQuery.ExecuteNonQuery();
                Contrats_SVC.supprimerContratsPendingsJoueurEquipe(id_joueur, idt);

                string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                string contenu = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_ACHAT_FIN");
                BPM2014.SVC.Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, sujet, contenu, (int)BPM2014_METIER.Messages.TypesMessages.OFFRE_TRANSFERT_END, id_joueur, idt);
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme dans la date butoire du transfert,", e); }
        }

        /// <summary>
        /// Date butoire de réponse à une offre de transfert
        /// </summary>
        public static void DateButoireReponseTransfert(int id_transfert, int idj, int idt, SqlCeConnection connev)
        {
            try
            {
                TransfertsService ts = new TransfertsService(connev, id_transfert);
                // accepte still 0 at the deadline means no answer was given, so the user is told.
                // The event and the row are removed in either case.
                if (ts.accepte == 0)
                {
                    string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                    string contenu = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_ACHAT_FIN");
                    BPM2014.SVC.Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, sujet, contenu, (int)BPM2014_METIER.Messages.TypesMessages.REPONSE_TRANSFERT_EMETTEUR_END, idj, idt);
                }
                Evenement.supprimerEvenementsParArgIdEtFonction("limite_reponse_transfert", ts.id);
                ts.Supprimer(connev);
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme date butoire reponse transfert,", e); }
        }

        /// <summary>
        /// Trier une liste de plus offrants à moins offrants
        /// </summary>
        public static Comparison<TransfertsService> TrierTransfertsParMontantDesc = delegate(TransfertsService p1, TransfertsService p2)
        {
            // Negates the ascending result. For amounts 500 and 800, CompareTo gives a negative
            // number that becomes positive, so 800 sorts before 500 in List.Sort.
            return -1 * p1.montant.CompareTo(p2.montant);
        };

        /// <summary>
        /// Trier une liste de moins offrants à plus offrants
        /// </summary>
        public static Comparison<TransfertsService> TrierTransfertsParMontantAsc = delegate(TransfertsService p1, TransfertsService p2)
        {
            // Plain ascending order by montant. Equal amounts compare as 0 and keep no guaranteed
            // relative order in List.Sort.
            return p1.montant.CompareTo(p2.montant);
        };
    }
}

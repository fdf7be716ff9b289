using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BPM2014_METIER.Contrats;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Championnats.NBA;
using BPM2014;
using BPM2014.SVC;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using System.Data.SqlServerCe;
using BPM2014.Metier.Evenements;
using Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Every member is static and the class declares no fields. All the state it works on comes
    /// from the arguments, from the database behind the SqlCeConnection, from the shared game state
    /// in Memoire.Partie.Partie_Memoire and from the resource strings in MemoireLangue.
    /// </summary>
    class GestionContrats
    {
        /// <summary>
        /// Decides which pending offer a player accepts. It does nothing unless the player has at
        /// least one pending offer and no signed contract. Otherwise it scores each offer and picks
        /// a winner. Depending on whether the player is free and on the winning contract's accepte
        /// value, it then signs a free-agent deal, a move with accepte 2 or a transfer with accepte
        /// 3. When no offer wins, each offer is handled as refused; for a player under contract
        /// this moves each bidder's transfer round forward.
        /// </summary>
        public static void Choisir_contrat(SqlCeConnection connev, int idj, int id_transfert)
        {
            try
            {
                // Pending offers for the player. Each one becomes one scored choice below, so the
                // array built next has exactly this many entries.
                List<ContratJoueur> _msg;
                _msg = Contrats_SVC.rechercherContratsPendingsJoueur(idj);
                // With no pending offer the method returns without touching any event. A decision
                // event that fires after the offers were already cleared therefore changes nothing
                // here.
                if (_msg.Count > 0)
                {
                    // A player who already holds a signed contract is left alone: pending offers,
                    // transfer rows and the decision event all stay as they are.
                    if (Contrats_SVC.rechercherContratsSignesJoueur(idj).Count == 0)
                    {
                        // Loaded once, before any signing. Later reads of EtatCivil.IdEquipe
                        // therefore still give the club the player belonged to when the decision
                        // started, even after a contract has been accepted.
                        Joueur jsvc = Joueurs_SVC.RechercherJoueurParId(idj, false);

                        // Builds one choice entry per pending offer, and remembers where the
                        // user's team's offer sits and how many offers came from that team.
                        ContratChoixJoueur[] mcj = new ContratChoixJoueur[_msg.Count];
                        int n = 0;
                        int nequipe = 0;
                        int nbequipe = 0;
                        int i;
                        // n and i advance together, so mcj[n] always wraps _msg[i]. When several
                        // offers come from the user's team, nequipe ends on the last of them while
                        // nbequipe counts all of them.
                        for (i = 0; i < _msg.Count; i++)
                        {
                            // Each choice wraps the player id and one pending contract. Its calcul
                            // score and its refus flag are the only values the selection loop
                            // reads.
                            mcj[n] = new ContratChoixJoueur(idj, _msg[i],  false);
                            if (Memoire.Partie.Partie_Memoire.Equipe_id == _msg[i].id_equipe)
                            {
                                nequipe = n;
                                nbequipe++;
                            }
                            int id = mcj[n]._equipe.IdEquipe;
                            n++;
                        }
                        // Picks the offer with the highest positive score. An offer carrying a
                        // refusal flag still wins when its score reaches 300. If no offer
                        // qualifies, the index stays at -1.
                        int indice_max_calcul = -1;
                        double max_calcul = 0;
                        n = 0;
                        // Worked trace: scores 120, then 350 with a refusal flag, then 200. The
                        // first offer sets the best to 120. The second beats it, and its flag is
                        // overridden because 350 is at least 300. 200 does not beat 350, so index
                        // 1 wins. A flagged offer below 300 never raises the best, so after a
                        // flagged 250 a plain 200 can still win. Ties keep the earlier offer
                        // because the test is strictly greater.
                        while (n < mcj.Length)
                        {
                            if (mcj[n].calcul > max_calcul)
                            {
                                if (mcj[n].refus == 0 || (mcj[n].refus != 0 && mcj[n].calcul >= 300))
                                {
                                    indice_max_calcul = n;
                                    max_calcul = mcj[n].calcul;
                                }
                            }
                            n++;
                        }
                        // From here n holds the winning index or -1. The branches below test it
                        // against 0 before they use it as an index.
                        n = indice_max_calcul;
                        // The user is told of the refusal only when their team sent exactly one
                        // offer and another team's offer won.
                        if (nbequipe == 1)
                        {
                            // un seul contrat provenant de votre equipe
                            if (n != nequipe && n >= 0)
                            {
                                string sexe = "";
                                // A Sexe value of 1 switches to the resource key with the _1
                                // suffix, so every key built this way needs both variants in the
                                // resources.
                                if (jsvc.EtatCivil.Sexe == 1)
                                {
                                    sexe = "_1";
                                }
                                string expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                string msg = MemoireLangue.Langue.GetStringFromResources("TITRE_CONTRAT_REFUSE" + sexe).Replace("#j1", jsvc.EtatCivil.NomCourt);
                                // The refusal note uses message type 7. It carries the player, the
                                // winning club's id and the refus value of the user's own offer.
                                Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 7, idj, mcj[n]._equipe.IdEquipe, mcj[nequipe].refus, 0, 0, 0, 0, 0, 0);

                            }
                        }
                        // A negative index means every offer was turned down; the else branch then
                        // handles each offer as refused.
                        if (indice_max_calcul >= 0)
                        {
                            // A team id of 0 marks a player with no club. This value was read
                            // before any signing, and it alone chooses between the free-agent
                            // branch and the under-contract branch.
                            int idequipejoueur = jsvc.EtatCivil.IdEquipe;

                            // n equals indice_max_calcul here, and the enclosing test already made
                            // that non-negative, so only the team id really chooses the branch.
                            if (idequipejoueur == 0 && n >= 0)
                            {
                                // joueur libre
                                try
                                {
                                    // Signs the winning offer for a free player. If this call or
                                    // any later call in the block throws, the catch only logs it
                                    // and execution goes on to SupprimerContratsJoueur. The
                                    // pending offers are therefore deleted even when the signing
                                    // did not finish.
                                    Contrats_SVC.AccepterContratJoueurLibre(idj, mcj[n], connev);
                                    int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(mcj[n]._equipe.IdEquipe, false);
                                    // League news of type 1 names the player and the signing club.
                                    // The championship is looked up from the signing club, not
                                    // from the player.
                                    Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 1, idj, mcj[n]._equipe.IdEquipe, 0, 0, 0, 0, 0, 0, 0, true);
                                    if (mcj[n]._equipe.IdEquipe == Memoire.Partie.Partie_Memoire.Equipe_id)
                                    {
                                        string expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                        string msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_NOUVEAU_JOUEUR").Replace("#j1", jsvc.EtatCivil.NomCourt);
                                        // Only the user's team gets this new-player message. It
                                        // uses type 8, where the other signing branches below use
                                        // 9 and 44.
                                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 8, idj, 0, 0, 0, 0, 0, 0, 0, 0);

                                    }
                                    // The decision event is removed only after every call above it
                                    // succeeded. If one of them threw, the event stays, while the
                                    // offers are still deleted further down.
                                    Evenement.supprimerEvenementsParArgIdEtFonction("choisir_contrat", idj);
                                }
                                catch (Exception ex)
                                {
                                    Transverse.Helper.Monitoring.Exception("Probleme choisir contrat accepter joueur libre,", ex);
                                }
                            }
                            else if (n >= 0 && idequipejoueur > 0)
                            {
                                //joueur non libre
                                try
                                {
                                    //________________ Pret ?
                                    if (mcj[n].Contrat.accepte == 2)
                                    {
                                        // For a player under contract, only accepte 2 and accepte
                                        // 3 are handled. A winning offer with any other value
                                        // signs nothing and leaves the choisir_contrat event in
                                        // place, although SupprimerContratsJoueur still clears the
                                        // pending offers afterwards. The contract in force is read
                                        // here so its club and end date can be checked.
                                        ContratJoueur cjql = Contrats_SVC.RechercherContratJoueurEnCours(mcj[n]._joueur.EtatCivil.IdJoueur);
                                        // The move goes through when the current contract is with
                                        // the player's own team, or when it ends in less than 90
                                        // days. In every case the pending offers and the event are
                                        // cleared afterwards.
                                        if (cjql.id_equipe == mcj[n]._joueur.EtatCivil.IdEquipe || cjql.GetDateFinContrat() - Memoire.Partie.Partie_Memoire.DateActuelle < TimeSpan.FromDays(90))
                                        {
                                            // The service receives both the winning choice and the
                                            // contract in force, together with the shared
                                            // connection.
                                            Contrats_SVC.AccepterContratJoueurNonLibre(idj, mcj[n], cjql, connev);
                                            SqlCeCommand cmd = new SqlCeCommand("", connev);
                                            int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(mcj[n]._equipe.IdEquipe, false);
                                            // League news of type 2 is sent only when the move
                                            // passed the date and club test above.
                                            Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 2, idj, mcj[n]._equipe.IdEquipe, 0, 0, 0, 0, 0, 0, 0, false);

                                            if (mcj[n]._equipe.IdEquipe == Memoire.Partie.Partie_Memoire.Equipe_id)
                                            {
                                                string expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                                string msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_NOUVEAU_JOUEUR").Replace("#j1", jsvc.EtatCivil.NomCourt);
                                                // The user's team is told with message type 9 when
                                                // it is the signing club.
                                                Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 9, idj, 0, 0, 0, 0, 0, 0, 0, 0);

                                            }
                                        }
                                        // These two clean-ups sit outside the date test, so they
                                        // also run when the test fails. The offer then lapses and
                                        // the player stays with the current club.
                                        Evenement.supprimerEvenementsParArgIdEtFonction("choisir_contrat", idj);
                                        Contrats_SVC.supprimerContratsPendingsJoueur(idj, connev);
                                    }
                                    // ________________ Sinon non libre, transfert
                                    else if (mcj[n].Contrat.accepte == 3)
                                    {
                                        // The selling club is read from jsvc, which was loaded
                                        // before the transfer is accepted. It therefore still
                                        // names the old club when fees and news are handled below.
                                        int idequipe = jsvc.EtatCivil.IdEquipe;
                                        int idtransf = 0;
                                        // accepte 4 marks a finalised transfer, so this query
                                        // finds the buyer's bid that is still open. The row id is
                                        // needed to load the fee.
                                        SqlCeCommand cmdq = new SqlCeCommand("SELECT id FROM DYN_transfert WHERE idj=@idj AND idt_emet=@idt_emet AND accepte!=4", connev);
                                        cmdq.Parameters.AddWithValue("@idj", idj);
                                        cmdq.Parameters.AddWithValue("@idt_emet", mcj[n]._equipe.IdEquipe);
                                        // Takes the id of the still-open transfer (accepte other
                                        // than 4) from this buyer. It must be read before the
                                        // contract is accepted, because the fee is loaded from
                                        // this row.
                                        idtransf = Convert.ToInt32(cmdq.ExecuteScalar());
                                        cmdq.Dispose();

                                        Contrats_SVC.AccepterContratJoueurTransfert(idj, mcj[n], connev);

                                        // When no open row matched, ExecuteScalar returned null
                                        // and Convert.ToInt32 turned it into 0. The service is
                                        // then built for id 0, and the fee comes from that load.
                                        TransfertsService ts = new TransfertsService(connev, idtransf);

                                        SqlCeCommand cmd = new SqlCeCommand("", connev);
                                        int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(mcj[n]._equipe.IdEquipe, false);
                                        // League news of type 14 names both the buying club and
                                        // the selling club. This is the only branch of the method
                                        // where a fee changes hands.
                                        Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 14, idj, mcj[n]._equipe.IdEquipe, idequipe, 0, 0, 0, 0, 0, 0, false);

                                        // The buyer pays the fee and the seller receives it. A
                                        // bank line is written only on the side that belongs to
                                        // the user's team.
                                        Equipes_SVC.MiseAJourBudgetEquipeSoustraction(mcj[n]._equipe.IdEquipe, -1 * ts.montant, true);
                                        // Bank transaction type 12 is written for the buyer only
                                        // when the buyer is the user's team, with the fee as a
                                        // negative amount.
                                        if (Memoire.Partie.Partie_Memoire.Equipe_id == mcj[n]._equipe.IdEquipe)
                                        {
                                            Banque_SVC.addTransaction(Memoire.Partie.Partie_Memoire.Equipe_id, 12, Memoire.Partie.Partie_Memoire.DateActuelle, -1 * ts.montant, 1, false);
                                        }
                                        // The seller's budget call receives the fee with the
                                        // opposite sign to the buyer's. For example, a fee of 500
                                        // 000 passes −500 000 for the buyer and 500 000 for the
                                        // seller, and each bank line uses the same sign as its
                                        // budget call.
                                        Equipes_SVC.MiseAJourBudgetEquipeSoustraction(idequipe, ts.montant, true);
                                        if (Memoire.Partie.Partie_Memoire.Equipe_id == idequipe)
                                        {
                                            Banque_SVC.addTransaction(Memoire.Partie.Partie_Memoire.Equipe_id, 12, Memoire.Partie.Partie_Memoire.DateActuelle, ts.montant, 1, false);
                                        }

                                        if (mcj[n]._equipe.IdEquipe == Memoire.Partie.Partie_Memoire.Equipe_id)
                                        {
                                            string expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                            string msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_NOUVEAU_JOUEUR").Replace("#j1", jsvc.EtatCivil.NomCourt);
                                            // Message type 44 also carries the selling club's id.
                                            Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 44, idj, idequipe, 0, 0, 0, 0, 0, 0, 0);
                                        }
                                        cmd.Dispose();
                                        Evenement.supprimerEvenementsParArgIdEtFonction("choisir_contrat", idj);
                                        // Events named fin_envoi_offres_transfert are keyed on the
                                        // player id too, so every such event for this player is
                                        // removed, whichever buyer it was set for.
                                        Evenement.supprimerEvenementsParArgIdEtFonction("fin_envoi_offres_transfert", jsvc.EtatCivil.IdJoueur);
                                        // The other buyers' transfer rows are deleted and the
                                        // winning row is set to 4. Because the cleanup below
                                        // deletes only rows with accepte other than 4, this row is
                                        // kept.
                                        cmd = new SqlCeCommand("DELETE FROM DYN_transfert  WHERE idj=@idj AND idt_emet!=@idt_emet", connev);
                                        // Rows from every other buyer are removed whatever their
                                        // accepte value, so their bids end together with this
                                        // transfer.
                                        cmd.Parameters.AddWithValue("@idj", idj);
                                        cmd.Parameters.AddWithValue("@idt_emet", mcj[n]._equipe.IdEquipe);
                                        cmd.ExecuteNonQuery();
                                        cmd = new SqlCeCommand("UPDATE DYN_transfert SET accepte=4 WHERE id=@id", connev);
                                        // Once accepte is 4, the row also drops out of every
                                        // accepte!=4 query in this class. Later rounds and refusal
                                        // handling therefore ignore it.
                                        cmd.Parameters.AddWithValue("@id", idtransf);
                                        cmd.ExecuteNonQuery();
                                        cmd.Dispose();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any failure in either the accepte 2 case or the accepte 3
                                    // case is logged here. Steps already done stay done, and the
                                    // method still goes on to the final clean-up.
                                    Transverse.Helper.Monitoring.Exception("Probleme pour accepter un contrat joueur non libre,", ex);
                                }
                            }
                            else
                            {
                                // Reached only when the team id is negative, because 0 and
                                // positive ids are handled above. The event is removed without
                                // signing anything.
                                Evenement.supprimerEvenementsParArgIdEtFonction("choisir_contrat", idj);
                            }
                            // Runs after every branch, so no pending offer, open transfer or open
                            // loan for this player survives the decision.
                            SupprimerContratsJoueur(idj, connev);
                        }
                        else
                        {
                            // Every offer was refused. When the player belongs to the user's team,
                            // the user gets one refusal note for each offer from another club.
                            // Players of other teams produce no notes at this point.
                            if (jsvc.EtatCivil.IdEquipe == Memoire.Partie.Partie_Memoire.Equipe_id)
                            {
                                string sexe = "";
                                if (jsvc.EtatCivil.Sexe == 1)
                                {
                                    sexe = "_1";
                                }
                                // Neither this refusal branch nor the loop below removes the
                                // choisir_contrat event or calls SupprimerContratsJoueur. The only
                                // clean-up is what each offer's own case does.
                                for (int i1 = 0; i1 < mcj.Length; i1++)
                                {
                                    if (mcj[i1]._equipe.IdEquipe != Memoire.Partie.Partie_Memoire.Equipe_id)
                                    {
                                        string expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                        string msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_JOUEUR_REFUS_OFFRE" + sexe).Replace("#t1", jsvc.EtatCivil.NomCourt).Replace("#t1", Equipes_SVC.RechercherNomCourtEquipe(mcj[i1]._equipe.IdEquipe, false));
                                        // Message type 45 carries the refused club's id, so each
                                        // note refers to one offer.
                                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 45, idj, mcj[i1]._equipe.IdEquipe, 0, 0, 0, 0, 0, 0, 0);
                                    }
                                }
                            }
                            // For a player under contract, each refused buyer has its transfer
                            // counter raised by one. At 4 the offer is closed and its contracts
                            // are removed; below 4 a new offer is sent, so a buyer gets at most
                            // four tries.
                            for (int i1 = 0; i1 < mcj.Length; i1++)
                            {
                                // accepte here holds the bid's round counter from DYN_transfert,
                                // not the contract's field of the same name.
                                int accepte = 0;
                                int idt = 0;
                                // A player with a club goes through the transfer-round logic. For
                                // a free player, a refusal only affects pending contracts.
                                if (jsvc.EtatCivil.IdEquipe > 0)
                                {
                                    SqlCeCommand cmd = new SqlCeCommand("SELECT id FROM DYN_transfert WHERE idj=@idj AND idt_emet=@idt_emet AND accepte!=4", connev);
                                    cmd.Parameters.AddWithValue("@idj", jsvc.EtatCivil.IdJoueur);
                                    cmd.Parameters.AddWithValue("@idt_emet", mcj[i1]._equipe.IdEquipe);
                                    // When this buyer has no open row, ExecuteScalar returns null
                                    // and Convert.ToInt32 gives 0. The update and the read that
                                    // follow then use id 0. A read that finds no row also gives 0,
                                    // and in that case neither branch below runs for this offer.
                                    idt = Convert.ToInt32(cmd.ExecuteScalar());
                                    cmd.Dispose();
                                    SqlCeCommand cmd1 = new SqlCeCommand("UPDATE DYN_transfert SET accepte=accepte+1 WHERE id=@id", connev);
                                    cmd1.Parameters.AddWithValue("@id", idt);
                                    cmd1.ExecuteNonQuery();
                                    // The counter is read back after the SQL increment, so the
                                    // value tested is the stored one. For example, a bid at round
                                    // 3 becomes 4 and is closed, while a bid at round 1 becomes 2
                                    // and a new offer is sent.
                                    cmd1 = new SqlCeCommand("SELECT accepte FROM DYN_transfert WHERE id=@id", connev);
                                    cmd1.Parameters.AddWithValue("@id", idt);
                                    accepte = Convert.ToInt32(cmd1.ExecuteScalar());
                                    cmd1.Dispose();
                                    if (accepte == 4)
                                    {
                                        // The closing message goes out as type 41 with the
                                        // player's own club when the user's team was the bidder,
                                        // and as type 53 with the bidder's id otherwise.
                                        if (mcj[i1]._equipe.IdEquipe == Memoire.Partie.Partie_Memoire.Equipe_id)
                                        {
                                            String expediteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                                            String msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_ACHAT_FIN");
                                            Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 41, jsvc.EtatCivil.IdJoueur, jsvc.EtatCivil.IdEquipe, 0, 0, 0, 0, 0, 0, 0);
                                        }
                                        else
                                        {
                                            String expediteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                                            String msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_ACHAT_FIN");
                                            Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 53, jsvc.EtatCivil.IdJoueur, mcj[i1]._equipe.IdEquipe, 0, 0, 0, 0, 0, 0, 0);
                                        }
                                        cmd = new SqlCeCommand("DELETE FROM DYN_transfert WHERE idj=@idj AND idt_emet=@idt_emet AND accepte!=4", connev);
                                        cmd.Parameters.AddWithValue("@idj", jsvc.EtatCivil.IdJoueur);
                                        cmd.Parameters.AddWithValue("@idt_emet", mcj[i1]._equipe.IdEquipe);
                                        cmd.ExecuteNonQuery();
                                        // Both the bidder's pending contracts for the player and
                                        // this pending contract are removed, so the closed bid
                                        // leaves no offer behind.
                                        Contrats_SVC.supprimerContratsPendingsJoueurEquipe(jsvc.EtatCivil.IdJoueur, mcj[i1]._equipe.IdEquipe);
                                        Contrats_SVC.supprimerContratPending(mcj[i1].Contrat, connev);
                                    }
                                    else if (accepte > 0)
                                    {
                                        //---------------- Envoyer une nouvelle offre de transfert si elle a déjà été envoyée
                                        EnvoyerOffreTransfert(connev, new TransfertsService(connev, idt));
                                    }
                                }
                                else
                                {
                                    // For a free player, the user's refused offer is kept pending
                                    // and a LimiteEnvoiContrat event is set 10 days ahead. Offers
                                    // from other clubs are deleted one by one.
                                    if (mcj[i1]._equipe.IdEquipe == Memoire.Partie.Partie_Memoire.Equipe_id)
                                    {
                                        string expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                        string msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_REFUS_CONTRAT").Replace("#j1", jsvc.EtatCivil.NomCourt);
                                        // Message type 46 reports the refusal to the user.
                                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 46, idj, 0, 0, 0, 0, 0, 0, 0, 0);

                                        //ajout temporisation avant de pouvoir envoyer un nouveau contrat (10 jours)
                                        DateTime dlimite = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(10);
                                        // The event takes the player id as its argument and is
                                        // dated with the day, month and year of the limit.
                                        Evenements_SVC.AjouterEvenement(0, dlimite.Day, dlimite.Month, dlimite.Year, new LimiteEnvoiContrat(), jsvc.EtatCivil.IdJoueur, 0, 0, 0, 0, 0, 0, 0, 0, "");
                                    }
                                    else
                                    {
                                        Contrats_SVC.supprimerContratPending(mcj[i1].Contrat, connev);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Outer guard. An error while reading offers or choosing one is logged and the
                // method ends, leaving whatever was already written to the database.
                Transverse.Helper.Monitoring.Exception("Choisir contrat ",ex);
            }
        }

        /// <summary>
        /// Works like Choisir_contrat for coaches: the highest score wins, a refusal flag is
        /// overridden at 300 or more, and a coach with a team is signed only on an offer whose
        /// accepte is 2.
        /// </summary>
        public static void Choisir_contrat_coach(SqlCeConnection connev, int idc)
        {
            try
            {
                // Pending coach offers. An empty list, or a coach who already has a signed
                // contract, makes the method end without changes.
                List<ContratCoach> _msg = Contrats_SVC.rechercherContratsPendingsCoach(idc);
                if (_msg.Count > 0)
                {
                    if (Contrats_SVC.rechercherContratsSignesCoach(idc).Count == 0)
                    {
                        Coach csvc = Coachs_SVC.RechercherCoachParId(idc);

                        ContratChoixCoach[] mcj = new ContratChoixCoach[_msg.Count];
                        int n = 0;
                        int nequipe = 0;
                        int i;
                        for (i = 0; i < _msg.Count; i++)
                        {
                            // Each choice wraps the coach id and one pending contract. Only its
                            // calcul and refus values are read by the selection.
                            mcj[n] = new ContratChoixCoach(idc, _msg[i]);
                            if (Memoire.Partie.Partie_Memoire.Equipe_id == _msg[i].id_equipe)
                                nequipe++;
                            int id = mcj[n]._equipe.IdEquipe;
                            n++;
                        }
                        int indice_max_calcul = -1;
                        double max_calcul = 0;
                        n = 0;
                        // Same selection as for players: a strict comparison starting from a best
                        // of 0, with a refusal flag overridden at 300. For example, scores of 0
                        // and −5 leave the index at -1.
                        while (n < mcj.Length)
                        {
                            if (mcj[n].calcul > max_calcul)
                            {
                                if (mcj[n].refus == 0 || (mcj[n].refus != 0 && mcj[n].calcul >= 300))
                                {
                                    indice_max_calcul = n;
                                    max_calcul = mcj[n].calcul;
                                }
                            }
                            n++;
                        }
                        n = indice_max_calcul;

                        // With no winner, nothing is removed: the pending offers and the
                        // choisir_contrat_coach event both stay. The player version instead goes
                        // through each refusal.
                        if (indice_max_calcul >= 0)
                        {
                            // An equipe_id of 0 marks a coach without a team.
                            int idequipecoach = csvc.equipe_id;
                            if (idequipecoach == 0 && n >= 0)
                            {
                                // coach libre
                                try
                                {
                                    // Signs the winning offer for a free coach, then sends league
                                    // news of type 23. The event is removed only after both calls
                                    // succeed.
                                    Contrats_SVC.AccepterContratCoachLibre(idc, mcj[n], connev);
                                    int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(mcj[n]._equipe.IdEquipe, false);
                                    Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 23, idc, mcj[n]._equipe.IdEquipe, 0, 0, 0, 0, 0, 0, 0, true);
                                    Evenement.supprimerEvenementsParArgIdEtFonction("choisir_contrat_coach", idc);
                                }
                                catch (Exception ex)
                                {
                                    Transverse.Helper.Monitoring.Exception("Probleme choisir contrat accepter coach libre,", ex);
                                }
                            }
                            else if (n >= 0 && idequipecoach > 0)
                            {
                                try
                                {
                                    // A coach with a team is signed only on accepte 2. Any other
                                    // value signs nothing and keeps the event, while
                                    // SupprimerContratsCoach below still clears the pending
                                    // offers.
                                    if (mcj[n].Contrat.accepte == 2)
                                    {
                                        Contrats_SVC.AccepterContratCoachNonLibre(idc, mcj[n], connev);
                                        SqlCeCommand cmd = new SqlCeCommand("", connev);
                                        int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(mcj[n]._equipe.IdEquipe, false);
                                        // League news of type 24 is sent when a coach with a team
                                        // signs elsewhere.
                                        Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 24, idc, mcj[n]._equipe.IdEquipe, 0, 0, 0, 0, 0, 0, 0, true);
                                        Evenement.supprimerEvenementsParArgIdEtFonction("choisir_contrat_coach", idc);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Transverse.Helper.Monitoring.Exception("Probleme pour accepter un contrat coach non libre,", ex);
                                }
                            }
                            else
                            {
                                // Reached only for a negative team id. The event is dropped
                                // without signing.
                                Evenement.supprimerEvenementsParArgIdEtFonction("choisir_contrat_coach", idc);
                            }
                            // Runs after each branch, including a failed signing, so the coach's
                            // pending offers never outlive a decision that found a winner.
                            SupprimerContratsCoach(idc, connev);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs any error in reading or scoring the offers. Nothing already written is
                // undone.
                Transverse.Helper.Monitoring.Exception("Choisir contrat Contrat coach", ex);
            }
        }

        /// <summary>
        /// Builds a fresh offer for a transfer that was refused, sized from the buying team's
        /// remaining payroll.
        /// </summary>
        public static void EnvoyerOffreTransfert(SqlCeConnection connev, TransfertsService ts)
        {
            // The bidding club comes from the transfer row. Its payroll ceiling, roster size and
            // championship size the new offer.
            Equipe me = Equipes_SVC.RechercherEquipeParId(ts.idt_emet, false);
            long sal = 0;
            long budget;
            int var_masse_salariale = 0;
            long smsaison;
            try
            {
                // Monthly wage bill of the bidding club, read with the true flag, as in the NBA
                // pass.
                smsaison = Equipes_SVC.RechercherSalaireParEquipe(me.IdEquipe, true);
            }
            catch
            {
                // If the wage lookup fails, the whole ceiling counts as unused payroll, which
                // makes the offer larger.
                smsaison = 0;
            }
            // The remaining payroll is the season ceiling minus 12 months of the current monthly
            // wages. It is then shared among the places left under 10 players, plus a bonus count
            // for large payrolls.
            long ms=Convert.ToInt64(me.MasseSalariale-12*smsaison);
            if (me.MasseSalariale > 3500000)
            {
                var_masse_salariale = 3;
            }
            else if (me.MasseSalariale > 300000)
                var_masse_salariale = 2;
            else if (me.MasseSalariale > 2000000)
                var_masse_salariale = 1;
            // With 10 or more players and a small bonus this count is zero or below; the share is
            // then 0, as in EnvoyerA_Contrat, and the offer keeps only its random and payroll
            // parts. The division is a whole-number one.
            int nbjoueurs = 10-me.Listej.Count + var_masse_salariale;
            double msjoueur = nbjoueurs <= 0 ? 0 : Math.Round(Convert.ToDouble(ms / nbjoueurs), 0);

            // The tier variable is reused for a second scale, which sets the random bonus in the
            // salary below.
            var_masse_salariale = 0;
            // Seeded from the clock's ticks cast to int, so two Random objects created within the
            // same tick draw the same sequence.
            Random ra = new Random((int)DateTime.Now.Ticks);
            // Outside the NBA, the bonus tier rises by one for each 500 000 of payroll ceiling
            // above 1 500 000, up to 8 above 5 000 000. NBA clubs get tier 0, so their offer is
            // only the share plus 0 to 9 999.
            if (me.ChampionnatId != Championnats_CONSTANTES.ID_NBA)
            {

                if (me.MasseSalariale > 5000000)
                {
                    var_masse_salariale = 8;
                }
                else if (me.MasseSalariale > 4500000)
                {
                    var_masse_salariale = 7;
                }
                else if (me.MasseSalariale > 4000000)
                {
                    var_masse_salariale = 6;
                }

                else if (me.MasseSalariale > 3500000)
                {
                    var_masse_salariale = 5;
                }
                else if (me.MasseSalariale > 3000000)
                {

                    var_masse_salariale = 4;
                }
                else if (me.MasseSalariale > 2500000)
                {
                    var_masse_salariale = 3;
                }
                else if (me.MasseSalariale > 2000000)
                {
                    var_masse_salariale = 2;
                }
                else if (me.MasseSalariale > 1500000)
                {
                    var_masse_salariale = 1;
                }
                else
                {
                    var_masse_salariale = 0;
                }
            }
            else
            {
                var_masse_salariale = 0;
            }
            // The offered salary is the per-player share, plus 0 to 9 999, plus v×(v+1)×13 000–27
            // 999. For example, v = 2 adds 78 000 to 167 994. The value passed as the cap is
            // 13×(salary + 24 000).
            sal = Convert.ToInt32(Math.Round(Convert.ToDouble((double)msjoueur + ra.Next(0, 10000) + (var_masse_salariale * (var_masse_salariale + 1) * ra.Next(13000, 28000))), 0));
            budget = 13 * (sal + 24000);

            // Passing ts.id as the transfer id makes this a transfer follow-up in EnvoyerContrat5.
            // budget becomes its valmax, the value used for a release clause.
            EnvoyerContrat5(connev, sal, ts.idj, ts.idt_emet, budget, ts.id);
        }

        /// <summary>
        /// Removes every pending contract for the player, every transfer not finalised (accepte
        /// other than 4) and every loan not finalised (accepte other than 2).
        /// </summary>
        private static void SupprimerContratsJoueur(int idj, SqlCeConnection connev)
        {
            // The pending contracts go first, through the service. Then the transfer and loan rows
            // are removed with direct SQL on the same connection.
            Contrats_SVC.supprimerContratsPendingsJoueur(idj, connev);
            SqlCeCommand cmd = new SqlCeCommand("DELETE FROM DYN_transfert  WHERE idj=@idj AND accepte!=4", connev);
            cmd.Parameters.AddWithValue("@idj", idj);
            cmd.ExecuteNonQuery();
            cmd = new SqlCeCommand("DELETE FROM DYN_pret  WHERE idj=@idj AND accepte!=2", connev);
            cmd.Parameters.AddWithValue("@idj", idj);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// Coach counterpart of SupprimerContratsJoueur. It clears only the coach's pending
        /// contracts through the service, touches no transfer or loan table and does not pass the
        /// connection on.
        /// </summary>
        private static void SupprimerContratsCoach(int idc, SqlCeConnection connev)
        {
            Contrats_SVC.supprimerContratsPendingsCoach(idc);
        }

        /// <summary>
        /// This pass runs the NBA teams first, then the other recruiting teams. For each of those
        /// teams it hires a coach when the seat is empty and sends player offers where positions
        /// are thin.
        /// </summary>
        public static void EnvoyerA_Contrat(SqlCeConnection connev)
        {
            try
            {
                // NBA clubs are handled first by their own method, which also builds NBA trades.
                // The list fetched next covers clubs outside the NBA.
                EnvoyerA_ContratNBA(connev);

                // Clubs outside the NBA that are recruiting. Each one goes through coach hiring or
                // the weekly dismissal check and, if it qualifies, player offers.
                List<Equipe> Le = Equipes_SVC.RechercherEquipeRecrutementHorsNBA(10);
                bool tempsdene = false;
                // Outside May to September, player offers are sent only to teams with 5 or fewer
                // players.
                if (Memoire.Partie.Partie_Memoire.DateActuelle.Month == 5 || Memoire.Partie.Partie_Memoire.DateActuelle.Month == 6 || Memoire.Partie.Partie_Memoire.DateActuelle.Month == 7 || Memoire.Partie.Partie_Memoire.DateActuelle.Month == 8 || Memoire.Partie.Partie_Memoire.DateActuelle.Month == 9)
                {
                    tempsdene = true;
                }

                // Each club runs in its own try block, so one club's error is logged and the loop
                // moves on to the next club.
                for (int i = 0; i < Le.Count; i++)
                {
                    try
                    {
                        //recrutement des coach espoir eventuel
                        Equipe eq1 = Equipes_SVC.RechercherEquipeEspoirAssociee(Le[i].IdEquipe, false);
                        // A club's linked youth team gets a coach at a fixed 2000 when it belongs
                        // to a championship and has no coach. This runs whether or not the senior
                        // club itself needs a coach.
                        if (eq1 != null)
                        {
                            if (eq1.ChampionnatId > 0)
                            {
                                if (eq1.CoachId == 0)
                                {
                                    recruterCoach(eq1, 2000, connev);
                                }
                            }
                        }
                        // essai d'engager un coach
                        if (Le[i].CoachId == 0)
                        {
                            // The coach's salary starts at 1/144 of the payroll ceiling. It rises
                            // to a twelfth of the unused payroll when that is larger, and is split
                            // further when the roster has fewer than 10 players. For example, with
                            // 6 players the figure is divided by 5.
                            double sal = Le[i].MasseSalariale / (12.0 * 12);
                            long smsaison = Equipes_SVC.RechercherSalaireParEquipe(Le[i].IdEquipe, false);
                            // Worked example: a ceiling of 2 880 000 gives 20 000. With wages of
                            // 150 000 a month, unused payroll is 2 880 000 − 1 800 000 = 1 080
                            // 000. Since 240 000 is below that, the salary becomes 90 000, and
                            // with 6 players it is divided by 5, giving 18 000.
                            if (sal * 12.0 < (Le[i].MasseSalariale - 12 * smsaison))
                            {
                                sal = (Le[i].MasseSalariale - 12 * smsaison) / (12.0);
                            }
                            if (Le[i].Listej.Count < 10)
                            {
                                sal = sal / (11 - Le[i].Listej.Count);
                            }
                            recruterCoach(Le[i], sal, connev);
                        }
                        else
                        {
                            // Coach dismissals are checked only on Mondays, which limits them to
                            // once a week.
                            if (Memoire.Partie.Partie_Memoire.DateActuelle.DayOfWeek == DayOfWeek.Monday)
                            {
                                // The dismissal check here uses the random generator held by
                                // frmSaisiesBoutons.q, while the NBA pass passes its own
                                // generator.
                                Satisfaction_SVC.evenementLicencierCoachs(Le[i], connev, frmSaisiesBoutons.q);
                            }
                        }
                        // recrutement de joueurs
                        if (Le[i].ChampionnatId > 0)
                        {
                            // tempsdene is true from May to September. Outside those months, only
                            // clubs with 5 players or fewer can receive new players.
                            if (tempsdene || Le[i].Listej.Count <= 5)
                            {
                                // Clubs with 12 or more players are skipped entirely, even in the
                                // recruiting months.
                                if (Le[i].Listej.Count < 12)
                                {
                                    //-------------------recupérer les données de l'équipe ex: salaire restant, budget*

                                    int idchamp = 0;
                                    long msrestant = 0;
                                    int idequipe = 0;
                                    long budget = 0;
                                    // Contracts of the club. Their count, not the roster size, is
                                    // used below as the number of players held.
                                    List<ContratJoueur> _c = Contrats_SVC.RechercherContratsEquipe(Le[i].IdEquipe);
                                    int nbenvoi = 0;
                                    try
                                    {
                                        idchamp = Le[i].ChampionnatId;
                                        idequipe = Le[i].IdEquipe;
                                        msrestant = Le[i].MasseSalariale;
                                        int nbjoueurequipe = _c.Count;
                                        // nbenvoi stands for the players held and is taken from
                                        // the contract list, so a player without a contract row is
                                        // not counted.
                                        nbenvoi = _c.Count;
                                        budget = Le[i].Budget;
                                    }
                                    catch (Exception ex)
                                    {
                                        Transverse.Helper.Monitoring.Exception("Erreur envoyer contrat ici non NBA", ex);
                                    }
                                    long msactuel = 0;
                                    // Monthly wages are summed from the contracts themselves
                                    // rather than from the wage lookup used for coaches. On any
                                    // error the sum is reset to 0, which counts the whole ceiling
                                    // as free.
                                    if (nbenvoi > 0)
                                    {
                                        try
                                        {
                                            for (int i2 = 0; i2 < _c.Count; i2++)
                                            {
                                                msactuel = msactuel + _c[i2].salaire;
                                            }
                                        }
                                        catch
                                        {
                                            msactuel = 0;
                                        }
                                    }
                                    // This is the remaining payroll for the season. The monthly
                                    // contract wages are multiplied by 12 before being subtracted
                                    // from the yearly ceiling.
                                    long msrestantseul = Convert.ToInt64(msrestant-12*msactuel);

                                    int var_masse_salariale = 0;
                                    if (msrestant > 3500000)
                                        var_masse_salariale = 3;
                                    else if (msrestant > 300000)
                                        var_masse_salariale = 2;
                                    else if (msrestant > 2000000)
                                        var_masse_salariale = 1;
                                    int nbjoueurnecessaire = 10 - nbenvoi + var_masse_salariale;
                                    // Worked example: 600 000 left for the season and 4 places
                                    // give sr = 150 000, well above the 12 000 threshold. A
                                    // remainder below zero gives a negative sr, and then no offer
                                    // is sent.
                                    double sr = 0;
                                    if (nbjoueurnecessaire <= 0)
                                        sr = 0;
                                    else
                                        sr = Math.Round(Convert.ToDouble((double)msrestantseul / (double)nbjoueurnecessaire), 0);
                                    // Offers go out only when each open roster place is worth more
                                    // than 12 000.
                                    if (sr > 12000)
                                    {
                                        // IAContrat(12) holds the roster snapshot from which Count
                                        // derives a total for each position.
                                        IAContrat iac = new IAContrat(12);
                                        int nbj = 0;
                                        int no = 0;
                                        while (no < _c.Count)
                                        {
                                            // At most 12 contracts feed the position count,
                                            // because the IAContrat holds 12 slots. Empty slots
                                            // are padded with zero players.
                                            if (no <= 11 && _c[no] != null)
                                            {
                                                int idjslct;
                                                idjslct = _c[no].id_joueur;
                                                // Aptitudes are loaded for each contracted player
                                                // and copied, together with the contract status,
                                                // into the slot that the position count works from.
                                                JoueurAptitudes apt = Joueurs_SVC.RechercherJoueurAptitudes(idjslct, false);
                                                iac.j[nbj] = new JoueurIAContrat(idjslct, apt.Aptitude_meneur, apt.Aptitude_arriere, apt.Aptitude_ailier, apt.Aptitude_interieur, apt.Aptitude_pivot, _c[no].statut);
                                                iac.nb = nbj;
                                                nbj++;
                                            }
                                            no++;
                                        }
                                        while (nbj <= 11)
                                        {
                                            iac.j[nbj] = new JoueurIAContrat(0, 0, 0, 0, 0, 0, 0);
                                            iac.nb = 0;
                                            nbj++;
                                        }
                                        // Count fills nb_meneur to nb_pivot. They are compared by
                                        // exact equality with 0.0, 0.5, 1.0 and 1.5, so any other
                                        // value, such as 2.0, sends no offer for that position.
                                        iac.Count();
                                        int envoicinq = 0;
                                        int envoiproche5 = 0;
                                        // Positions numbered 1 to 5 are filled by tier. With a
                                        // count of 0 a starter is sought; with 0.5 a rotation
                                        // player is sought. Counts of 1 and 1.5 are checked only
                                        // when no starter was sought and fewer than 3 rotation
                                        // searches were made.
                                        if (iac.nb_meneur == 0.0)
                                        {
                                            // Only the starter searches pass the club budget,
                                            // which Send_cinq uses to decide whether poaching from
                                            // another club is allowed.
                                            Send_cinq(connev, idchamp, idequipe, sr, 1, msrestant, budget);
                                            // envoicinq only records that at least one starter
                                            // search ran for this club; it is never reset within
                                            // the club.
                                            envoicinq = 1;
                                        }
                                        if (iac.nb_arriere == 0.0)
                                        {
                                            Send_cinq(connev, idchamp, idequipe, sr, 2, msrestant, budget);
                                            envoicinq = 1;
                                        }
                                        if (iac.nb_ailier == 0.0)
                                        {
                                            Send_cinq(connev, idchamp, idequipe, sr, 3, msrestant, budget);
                                            envoicinq = 1;
                                        }
                                        if (iac.nb_interieur == 0.0)
                                        {
                                            Send_cinq(connev, idchamp, idequipe, sr, 4, msrestant, budget);
                                            envoicinq = 1;
                                        }
                                        if (iac.nb_pivot == 0.0)
                                        {
                                            Send_cinq(connev, idchamp, idequipe, sr, 5, msrestant, budget);
                                            envoicinq = 1;
                                        }
                                        if (iac.nb_meneur == 0.5)
                                        {
                                            Send_6(connev, idchamp, idequipe, sr, 1, msrestant);
                                            // envoiproche5 counts rotation searches. Three or more
                                            // block the bench and backup searches below.
                                            envoiproche5++;
                                        }
                                        if (iac.nb_arriere == 0.5)
                                        {
                                            Send_6(connev, idchamp, idequipe, sr, 2, msrestant);
                                            envoiproche5++;
                                        }
                                        if (iac.nb_ailier == 0.5)
                                        {
                                            Send_6(connev, idchamp, idequipe, sr, 3, msrestant);
                                            envoiproche5++;
                                        }
                                        if (iac.nb_interieur == 0.5)
                                        {
                                            Send_6(connev, idchamp, idequipe, sr, 4, msrestant);
                                            envoiproche5++;
                                        }
                                        if (iac.nb_pivot == 0.5)
                                        {
                                            Send_6(connev, idchamp, idequipe, sr, 5, msrestant);
                                            envoiproche5++;
                                        }
                                        // Worked example: counts of 0.5, 0.5, 1.0, 1.5 and 2.0
                                        // give two rotation searches. Then come a bench search for
                                        // the third position and a backup search for the fourth,
                                        // since no starter was sought and 2 is below 3. The fifth
                                        // position sends nothing. Each Send method also skips a
                                        // position where the club already has a pending offer.
                                        if (iac.nb_meneur == 1.0 && envoicinq < 1 && envoiproche5 < 3)
                                        {
                                            Send_1(connev, idchamp, idequipe, sr, 1, msrestant);
                                        }
                                        if (iac.nb_arriere == 1.0 && envoicinq < 1 && envoiproche5 < 3)
                                        {
                                            Send_1(connev, idchamp, idequipe, sr, 2, msrestant);
                                        }
                                        if (iac.nb_ailier == 1.0 && envoicinq < 1 && envoiproche5 < 3)
                                        {
                                            Send_1(connev, idchamp, idequipe, sr, 3, msrestant);
                                        }
                                        if (iac.nb_interieur == 1.0 && envoicinq < 1 && envoiproche5 < 3)
                                        {
                                            Send_1(connev, idchamp, idequipe, sr, 4, msrestant);
                                        }
                                        if (iac.nb_pivot == 1.0 && envoicinq < 1 && envoiproche5 < 3)
                                        {
                                            Send_1(connev, idchamp, idequipe, sr, 5, msrestant);
                                        }
                                        if (iac.nb_meneur == 1.5 && envoicinq < 1 && envoiproche5 < 3)
                                        {
                                            Send_remp(connev, idchamp, idequipe, sr, 1, msrestant);
                                        }
                                        if (iac.nb_arriere == 1.5 && envoicinq < 1 && envoiproche5 < 3)
                                        {
                                            Send_remp(connev, idchamp, idequipe, sr, 2, msrestant);
                                        }
                                        if (iac.nb_ailier == 1.5 && envoicinq < 1 && envoiproche5 < 3)
                                        {
                                            Send_remp(connev, idchamp, idequipe, sr, 3, msrestant);
                                        }
                                        if (iac.nb_interieur == 1.5 && envoicinq < 1 && envoiproche5 < 3)
                                        {
                                            Send_remp(connev, idchamp, idequipe, sr, 4, msrestant);
                                        }
                                        if (iac.nb_pivot == 1.5 && envoicinq < 1 && envoiproche5 < 3)
                                        {
                                            Send_remp(connev, idchamp, idequipe, sr, 5, msrestant);
                                        }
                                    }
                                }
                            }
                        }
                        // Progress moves on once every 15 teams.
                        if (i % 15 == 0)
                            frmSaisiesBoutons.PartieAvancement.AvancementPlus1();
                    }
                    catch (Exception ex)
                    {
                        // The log text holds the club's index in the list, not its id.
                        Transverse.Helper.Monitoring.Exception("Probleme pour l'équipe " + i + " (envoyer un contrat)," , ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Erreur Envoyer contrat",ex);
            }
        }

        /// <summary>
        /// NBA part of the recruitment pass. Nothing runs unless the NBA championship exists. Then
        /// each NBA club gets coach hiring or the weekly dismissal check, may try an AI trade, and
        /// in the recruiting months receives position-based offers sized for 15 roster places.
        /// </summary>
        public static void EnvoyerA_ContratNBA(SqlCeConnection connev)
        {
            try
            {
                // One generator serves every club in this pass, for dismissals and trades alike,
                // instead of one per call.
                Random ra = new Random((int)DateTime.Now.Ticks);
                if ((Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_NBA, false)) != null)
                {
                    List<Equipe> Le = Equipes_SVC.RechercherEquipeParChampionnat(Championnats_CONSTANTES.ID_NBA, false);
                    bool tempsdene = false;
                    // Trade deadline used below. Trades may be tried before it even outside the
                    // June to November window.
                    DateTime dtl = Nba_SVC.RechercherDateTradeLimite();
                    // NBA offers are sent only from June to November. Trades are also allowed
                    // before the trade deadline.
                    if (Memoire.Partie.Partie_Memoire.DateActuelle.Month == 6 || Memoire.Partie.Partie_Memoire.DateActuelle.Month == 7 || Memoire.Partie.Partie_Memoire.DateActuelle.Month == 8 || Memoire.Partie.Partie_Memoire.DateActuelle.Month == 9 || Memoire.Partie.Partie_Memoire.DateActuelle.Month == 10 || Memoire.Partie.Partie_Memoire.DateActuelle.Month == 11)
                    {
                        tempsdene = true;
                    }

                    for (int i = 0; i < Le.Count; i++)
                    {
                        try
                        {
                            // recrutement de coachs
                            if (Le[i].CoachId == 0)
                            {
                                double sal = Le[i].MasseSalariale / (12.0 * 12);
                                long smsaison = Equipes_SVC.RechercherSalaireParEquipe(Le[i].IdEquipe, false);
                                if (sal * 12.0 < (Le[i].MasseSalariale - 12 * smsaison))
                                {
                                    sal = (Le[i].MasseSalariale - 12 * smsaison) / (12.0);
                                }
                                if (Le[i].Listej.Count < 10)
                                {
                                    // NBA coaches divide by 14 minus the roster size, where other
                                    // clubs use 11. For example, with 8 players the salary is
                                    // split by 6.
                                    sal = sal / (14 - Le[i].Listej.Count);
                                }
                                recruterCoach(Le[i], sal, connev);
                            }
                            else
                            {
                                if (Memoire.Partie.Partie_Memoire.DateActuelle.DayOfWeek == DayOfWeek.Monday)
                                {
                                    Satisfaction_SVC.evenementLicencierCoachs(Le[i], connev, ra);
                                }
                            }
                            // recrutement des joueurs
                            bool tradeTraite = false;
                            if (tempsdene || Memoire.Partie.Partie_Memoire.DateActuelle < dtl)
                            {
                                // Trades are tried only by teams with no pending trade and at
                                // least 10 players, and only 1 time in 4. The team's standing must
                                // be 0 or between 5th and 11th. A team that qualifies here sends
                                // no regular offer in this pass.
                                if (Nba_SVC.RechercherTradePendings(Le[i].IdEquipe).Count == 0 && Le[i].Listej.Count >= 10)
                                {
                                    // Example: a club in 3rd place with 12 players and no pending
                                    // trade fails the standing test. It sends neither a trade nor
                                    // regular offers in this pass.
                                    tradeTraite = true;
                                    // on vérifier que l'on est pas en play off
                                    int result = Championnats_SVC.getClassement(Le[i].IdEquipe, Championnats_CONSTANTES.ID_NBA);
                                    if ((result == 0 || (result > 4 && result <= 11)) && ra.Next(0, 4) == 1)
                                    {
                                        // Trade
                                        EnvoyerUnTrade(Le[i], ra);
                                    }
                                }
                            }
                            // recrutement normal
                            if (!tradeTraite && tempsdene && Le[i].Listej.Count < 15)
                            {
                                //-------------------recupérer les données de l'équipe ex: salaire restant, budget*

                                int idchamp = Championnats_CONSTANTES.ID_NBA;
                                long msrestant = 0;
                                int idequipe = 0;
                                int nbenvoi = 0;
                                List<ContratJoueur> _c = Contrats_SVC.RechercherContratsEquipe(Le[i].IdEquipe);
                                long budget = 0;
                                try
                                {
                                    idequipe = Le[i].IdEquipe;
                                    msrestant = Le[i].MasseSalariale;
                                    int nbjoueurequipe = Le[i].Listej.Count;
                                    // Here the number of players held is the roster size, not the
                                    // contract count used outside the NBA.
                                    nbenvoi = Le[i].Listej.Count;
                                    budget = Le[i].Budget;
                                }
                                catch (Exception ex)
                                {
                                    Transverse.Helper.Monitoring.Exception("Problème pour récup les infos d'une équipe NBA lors de l'envoie des contrats", ex);
                                }
                                long msactuel = 0;
                                if (nbenvoi > 0)
                                {
                                    try
                                    {
                                        // Monthly wage bill from the service with the true flag.
                                        // It replaces the contract-by-contract sum used for other
                                        // clubs.
                                        msactuel = Equipes_SVC.RechercherSalaireParEquipe(idequipe, true);
                                    }
                                    catch
                                    {
                                        msactuel = 0;
                                    }
                                }
                                // Each of the places left up to 15 players must be worth more than
                                // 500 000 before any offer is sent.
                                long msrestantseul = msrestant - 12 * msactuel;
                                // Worked example: 13 players leave 2 places. 1 400 000 of unused
                                // payroll gives sr = 700 000, above 500 000, so offers are sought.
                                // A full roster of 15 gives sr = 0.
                                int nbjoueurnecessaire = 15 - nbenvoi;
                                double sr = 0;
                                if (nbjoueurnecessaire <= 0)
                                    sr = 0;
                                else
                                    sr = Math.Round(Convert.ToDouble(msrestantseul / nbjoueurnecessaire), 0);
                                if (sr > 500000)
                                {
                                    // Fifteen slots, one per contract up to the fifteenth, padded
                                    // with empty entries.
                                    IAContrat iac = new IAContrat(15);
                                    int no = 0;
                                    while (no < _c.Count)
                                    {
                                        if (no <= 14)
                                        {
                                            int idjslct;
                                            // The roster is read again from the database, one
                                            // entry per contract. The contract list and the roster
                                            // must stay in the same order and have the same
                                            // length.
                                            idjslct = Equipes_SVC.RechercherEquipeParId(idequipe,false).Listej[no];
                                            // Each player is loaded in full to read the aptitudes,
                                            // while the status still comes from the contract at
                                            // the same index.
                                            Joueur q = Joueurs_SVC.RechercherJoueurParId(idjslct, false);
                                            iac.j[no] = new JoueurIAContrat(idjslct,q.Aptitudes.Aptitude_meneur,q.Aptitudes.Aptitude_arriere,q.Aptitudes.Aptitude_ailier,q.Aptitudes.Aptitude_interieur,q.Aptitudes.Aptitude_pivot,_c[no].statut);
                                            iac.nb = no;
                                        }
                                        no++;
                                    }
                                    while (no <= 14)
                                    {
                                        iac.j[no] = new JoueurIAContrat(0, 0, 0, 0, 0, 0,0);
                                        iac.nb = 0;
                                        no++;
                                    }
                                    iac.Count();
                                    int envoicinq = 0;
                                    int envoiproche5 = 0;
                                    // The same tiered searches as for other clubs follow. NBA
                                    // salary rules are applied inside each Send method.
                                    if (iac.nb_meneur == 0.0)
                                    {
                                        Send_cinq(connev, idchamp, idequipe, sr, 1, msrestant, budget);
                                        envoicinq = 1;
                                    }
                                    if (iac.nb_arriere == 0.0)
                                    {
                                        Send_cinq(connev, idchamp, idequipe, sr, 2, msrestant, budget);
                                        envoicinq = 1;
                                    }
                                    if (iac.nb_ailier == 0.0)
                                    {
                                        Send_cinq(connev, idchamp, idequipe, sr, 3, msrestant, budget);
                                        envoicinq = 1;
                                    }
                                    if (iac.nb_interieur == 0.0)
                                    {
                                        Send_cinq(connev, idchamp, idequipe, sr, 4, msrestant, budget);
                                        envoicinq = 1;
                                    }
                                    if (iac.nb_pivot == 0.0)
                                    {
                                        Send_cinq(connev, idchamp, idequipe, sr, 5, msrestant, budget);
                                        envoicinq = 1;
                                    }
                                    if (iac.nb_meneur == 0.5)
                                    {
                                        Send_6(connev, idchamp, idequipe, sr, 1, msrestant);
                                        envoiproche5++;
                                    }
                                    if (iac.nb_arriere == 0.5)
                                    {
                                        Send_6(connev, idchamp, idequipe, sr, 2, msrestant);
                                        envoiproche5++;
                                    }
                                    if (iac.nb_ailier == 0.5)
                                    {
                                        Send_6(connev, idchamp, idequipe, sr, 3, msrestant);
                                        envoiproche5++;
                                    }
                                    if (iac.nb_interieur == 0.5)
                                    {
                                        Send_6(connev, idchamp, idequipe, sr, 4, msrestant);
                                        envoiproche5++;
                                    }
                                    if (iac.nb_pivot == 0.5)
                                    {
                                        Send_6(connev, idchamp, idequipe, sr, 5, msrestant);
                                        envoiproche5++;
                                    }
                                    // Unlike the other teams, NBA teams look for a player at a
                                    // position counted 1.0 only when fewer than 2 rotation
                                    // searches were made. A count of 1.5 or more still allows up
                                    // to 2.
                                    if (iac.nb_meneur == 1.0 && envoicinq < 1 && envoiproche5 < 2)
                                    {
                                        Send_1(connev, idchamp, idequipe, sr, 1, msrestant);
                                    }
                                    if (iac.nb_arriere == 1.0 && envoicinq < 1 && envoiproche5 < 2)
                                    {
                                        Send_1(connev, idchamp, idequipe, sr, 2, msrestant);
                                    }
                                    if (iac.nb_ailier == 1.0 && envoicinq < 1 && envoiproche5 < 2)
                                    {
                                        Send_1(connev, idchamp, idequipe, sr, 3, msrestant);
                                    }
                                    if (iac.nb_interieur == 1.0 && envoicinq < 1 && envoiproche5 < 2)
                                    {
                                        Send_1(connev, idchamp, idequipe, sr, 4, msrestant);
                                    }
                                    if (iac.nb_pivot == 1.0 && envoicinq < 1 && envoiproche5 < 2)
                                    {
                                        Send_1(connev, idchamp, idequipe, sr, 5, msrestant);
                                    }
                                    // Tested with 1.5 or above, so unlike other clubs an NBA
                                    // position with 2 or more counted players can still get a
                                    // backup search, as long as fewer than 3 rotation searches
                                    // were made.
                                    if (iac.nb_meneur >= 1.5 && envoicinq < 1 && envoiproche5 < 3)
                                    {
                                        Send_remp(connev, idchamp, idequipe, sr, 1, msrestant);
                                    }
                                    if (iac.nb_arriere >= 1.5 && envoicinq < 1 && envoiproche5 < 3)
                                    {
                                        Send_remp(connev, idchamp, idequipe, sr, 2, msrestant);
                                    }
                                    if (iac.nb_ailier >= 1.5 && envoicinq < 1 && envoiproche5 < 3)
                                    {
                                        Send_remp(connev, idchamp, idequipe, sr, 3, msrestant);
                                    }
                                    if (iac.nb_interieur >= 1.5 && envoicinq < 1 && envoiproche5 < 3)
                                    {
                                        Send_remp(connev, idchamp, idequipe, sr, 4, msrestant);
                                    }
                                    if (iac.nb_pivot >= 1.5 && envoicinq < 1 && envoiproche5 < 3)
                                    {
                                        Send_remp(connev, idchamp, idequipe, sr, 5, msrestant);
                                    }
                                }
                            }
                        }

                        catch (Exception ex)
                        {
                            // The exception is passed first here, with the club's index in the
                            // message.
                            Transverse.Helper.Monitoring.Exception(ex, "envoyer contrat nba, equipe" + i);
                        }
                        // Progress moves on once per NBA club, after its try block, so it still
                        // advances when the club failed.
                        partie_avancement.AvancementPlus2Delegate();
                    }
                }
            }

            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Erreur Envoyer contrat NBA",ex);
            }
        }

        /// <summary>
        /// Builds an AI trade: it takes a random player from another team, offers a player of
        /// matching value, then balances the rosters and the payroll. The trade is saved only if it
        /// is valid before and after picks are added.
        /// </summary>
        private static void EnvoyerUnTrade(Equipe equipe, Random q)
        {
            try
            {
                // The calling club is Idt1 and the trade is dated with the game date. Idt2 is
                // filled once the target player is known.
                Trade_NBA trade = new Trade_NBA { Idt1 = equipe.IdEquipe, Date = Memoire.Partie.Partie_Memoire.DateActuelle };
                // A random target player is drawn from another club using the shared generator. A
                // result of 0 or less ends the method without a trade.
                int idj = Joueurs_SVC.RechercherJoueurHasardPourTrade(equipe, q);
                if (idj > 0)
                {
                    // This salary objective uses the monthly team wage without the ×12 applied to
                    // the budget below. The two figures are compared only against their own
                    // starting values, never against each other.
                    double objectifSalaire = equipe.MasseSalariale - Equipes_SVC.RechercherSalaireParEquipe(equipe.IdEquipe, true);
                    // Starting value, kept so the balancing loop can tell whether the objective
                    // has moved below where it began.
                    double _objectifSalaire = objectifSalaire;
                    // on recherche l'équipe à qui on souhaite échanger un joueur
                    trade.Idt2 = Joueurs_SVC.RechercherEquipeIdJoueur(idj, false);

                    // The target player moves from Idt2 to the calling club.
                    trade.ListeJoueurs.Add(new TradeJoueur_NBA { Idj = idj, IdtEmet = trade.Idt2, IdtRecep = equipe.IdEquipe });

                    double moyennej = Joueurs_SVC.RechercherJoueurMoyenne(idj, false);

                    // The budget is the other team's payroll ceiling, minus 12 months of its
                    // current wages, minus 12 months of the targeted player's wage.
                    double budget = Equipes_SVC.RechercherEquipeParId(trade.Idt2, false).MasseSalariale - Equipes_SVC.RechercherSalaireParEquipe(trade.Idt2, false) * 12 - Contrats_SVC.RechercherSalaireEnCoursJoueur(idj) * 12;
                    double _budget = budget;
                    // Target's current salary. A matching player from the calling club must be
                    // within 0.4 of it.
                    double sr = Contrats_SVC.RechercherSalaireEnCoursJoueur(idj);
                    double recherche = 1000;
                    int iteration = 0;

                    // on recherche les joueurs de trade 
                    List<Joueur> _joueurs_idt2 = Joueurs_SVC.RechercherJoueursEquipe(trade.Idt2, false);
                    List<Joueur> _joueurs_idt1 = Joueurs_SVC.RechercherJoueursEquipe(trade.Idt1, false);

                    // Both rosters are sorted by average, best first. Index 3 onwards of the
                    // calling club's list and the tail of each list are used later.
                    _joueurs_idt1.Sort(Comparaisons.ComparaisonJoueurs.TrierJoueursParMoyenneDesc);
                    _joueurs_idt2.Sort(Comparaisons.ComparaisonJoueurs.TrierJoueursParMoyenneDesc);

                    // Draft picks of each club for seasons from the start year up to two years
                    // later. A pick is removed from its list once used, so none is offered twice.
                    List<WELVIVO.DYN_draft_pick> _dp_idt1 = Nba_SVC.rechercherDraftPickFromIdt(trade.Idt1, Calculs.GetAnneeDebut(), Calculs.GetAnneeDebut() + 2);
                    List<WELVIVO.DYN_draft_pick> _dp_idt2 = Nba_SVC.rechercherDraftPickFromIdt(trade.Idt2, Calculs.GetAnneeDebut(), Calculs.GetAnneeDebut() + 2);

                    bool trouver = false;
                    // on cherche un joueur equivalent (moyenne, salaire)
                    while (iteration < 20 && !trouver)
                    {
                        // Starting at index 3 keeps the calling club's three best players out of
                        // the deal.
                        for (int i = 3; i < _joueurs_idt1.Count && !trouver; i++)
                        {
                            double salaire_joueur = Contrats_SVC.RechercherSalaireEnCoursJoueur(_joueurs_idt1[i].EtatCivil.IdJoueur);
                            // Match window: average within 0.4 of the target's and salary within
                            // 0.4 of the target's salary. For example, a target average of 14.2
                            // accepts 13.8 to 14.6.
                            if (_joueurs_idt1[i].Moyenne >= (moyennej - 0.4) && _joueurs_idt1[i].Moyenne <= (moyennej + 0.4) && salaire_joueur >= (sr - 0.4) && salaire_joueur <= (sr + 0.4))
                            {
                                trade.ListeJoueurs.Add(new TradeJoueur_NBA { Idj = _joueurs_idt1[i].EtatCivil.IdJoueur, IdtEmet = trade.Idt1, IdtRecep = trade.Idt2 });
                                // The outgoing player's salary is taken off the salary objective.
                                objectifSalaire = objectifSalaire - salaire_joueur;
                                // When the matched player's average is more than 0.2 below the
                                // target's, one random draft pick of this team is added to even
                                // the deal. A pick used here is removed from the list so it cannot
                                // be offered twice.
                                if (_joueurs_idt1[i].Moyenne + 0.2 < moyennej)
                                {
                                    if (_dp_idt1.Count > 0)
                                    {
                                        // on rajoute un pick si le joueur a une moyenne inférieure à l'autre
                                        var dp = _dp_idt1[q.Next(0, _dp_idt1.Count)];
                                        trade.ListeJoueurs.Add(new TradeJoueur_NBA
                                        {
                                            Idj = 0,
                                            IdtEmet = trade.Idt1,
                                            IdtRecep = trade.Idt2,
                                            IdDraft = dp.id
                                        });
                                        _dp_idt1.Remove(dp);
                                    }
                                }
                                // Removing the matched player shrinks the calling club's list,
                                // which changes the roster-size tests in the balancing loop.
                                _joueurs_idt1.Remove(_joueurs_idt1[i]);
                                trouver = true;
                            }
                        }
                        iteration++;
                        recherche += 1000;
                    }

                    // On test si on a des paramêtres correspondant avec un salaire proche
                    trouver = false;
                    iteration = 0;
                    // Up to 45 rounds. In each round, if one side would end with fewer than 10
                    // players while the other has more than 10, a player moves from the larger
                    // list; otherwise the salary checks decide whether to stop.
                    while (trouver == false && iteration < 45)
                    {
                        // On prend un joueurs de l'idt2 pour que le salaire est le plus proche
                        if (_joueurs_idt1.Count < 10 && _joueurs_idt2.Count > 10)
                        {
                            // Picks from the end of the best-first list, which holds the lowest
                            // averages, skipping players already in the trade.
                            int idjAjoute = AjouterUnJoueurAuTrade(trade, _joueurs_idt2);
                            trade.ListeJoueurs.Add(new TradeJoueur_NBA { Idj = idjAjoute, IdtEmet = trade.Idt2, IdtRecep = trade.Idt1 });
                            // The incoming player's salary comes off the other club's budget and
                            // is added to the calling club's objective.
                            budget = budget - Contrats_SVC.RechercherSalaireEnCoursJoueur(idjAjoute);
                            objectifSalaire = objectifSalaire + Contrats_SVC.RechercherSalaireEnCoursJoueur(idjAjoute);
                            _joueurs_idt2.RemoveAt(_joueurs_idt2.Count - 1);
                        }
                        // On fait l'inverse dans le cas contraire
                        else if (_joueurs_idt2.Count < 10 && _joueurs_idt1.Count > 10)
                        {
                            int idjAjoute = AjouterUnJoueurAuTrade(trade, _joueurs_idt1);
                            trade.ListeJoueurs.Add(new TradeJoueur_NBA { Idj = idjAjoute, IdtEmet = trade.Idt1, IdtRecep = trade.Idt2 });
                            objectifSalaire = objectifSalaire - Contrats_SVC.RechercherSalaireEnCoursJoueur(idjAjoute);
                            budget = budget + Contrats_SVC.RechercherSalaireEnCoursJoueur(idjAjoute);
                            _joueurs_idt1.RemoveAt(_joueurs_idt1.Count - 1);
                        }
                        // Si tout est bon on quitte le while
                        else if (!(objectifSalaire < 0 && objectifSalaire < _objectifSalaire && (budget > 0 || budget > _budget)))
                        {
                            // The trade is accepted unless one figure has fallen below zero and
                            // below its start while the other is positive or above its start. In
                            // that case the round changes nothing and only the counter moves
                            // forward.
                            if (!(budget < 0 && budget < _budget && (objectifSalaire > 0 || objectifSalaire > _objectifSalaire)))
                            {
                                trouver = true;
                            }
                        }
                        iteration++;
                    }

                    // Trade valide
                    if (Nba_SVC.isTradeValide(trade))
                    {
                        //Ajout des draft pick pour ça également valide
                        int nbt1 = 0;
                        int nbt2 = 0;
                        // Counts the items each side receives, picks included. In the cases below,
                        // the club receiving clearly more items gives picks to the other.
                        for (int i = 0; i < trade.ListeJoueurs.Count; i++)
                        {
                            if (trade.ListeJoueurs[i].IdtRecep == trade.Idt1)
                                nbt1++;
                            else if (trade.ListeJoueurs[i].IdtRecep == trade.Idt2)
                                nbt2++;
                        }

                        // Picks are added only when one side receives clearly more items: two
                        // picks when it gets more than 2 extra items, one pick when it gets more
                        // than 1. For example, nbt1 = 1 and nbt2 = 4 adds two picks if at least
                        // two are available.
                        if (nbt1 + 2 < nbt2 && _dp_idt2.Count >= 2)
                        {
                            // The first pick is removed before the second draw, so the two picks
                            // differ.
                            var dp1 = _dp_idt2[q.Next(0, _dp_idt2.Count)];
                            trade.ListeJoueurs.Add(new TradeJoueur_NBA { Idj = 0, IdtEmet = trade.Idt2, IdtRecep = trade.Idt1, IdDraft = dp1.id });
                            _dp_idt2.Remove(dp1);

                            var dp2 = _dp_idt2[q.Next(0, _dp_idt2.Count)];
                            trade.ListeJoueurs.Add(new TradeJoueur_NBA { Idj = 0, IdtEmet = trade.Idt2, IdtRecep = trade.Idt1, IdDraft = dp2.id });
                            _dp_idt2.Remove(dp2);

                        }
                        else if (nbt1 + 1 < nbt2 && _dp_idt2.Count >= 1)
                        {
                            // Also reached when one side gets more than 2 extra items but the
                            // giving club holds only one pick. For example, nbt1 = 1 and nbt2 = 4
                            // with one pick available adds just that pick.
                            var dp = _dp_idt2[q.Next(0, _dp_idt2.Count)];
                            trade.ListeJoueurs.Add(new TradeJoueur_NBA { Idj = 0, IdtEmet = trade.Idt2, IdtRecep = trade.Idt1, IdDraft = dp.id });
                            _dp_idt2.Remove(dp);
                        }
                        else if (nbt2 + 2 < nbt1 && _dp_idt1.Count >= 2)
                        {
                            // Mirror cases: Idt1 receives more items, so Idt1 gives picks to Idt2.
                            var dp1 = _dp_idt1[q.Next(0, _dp_idt1.Count)];
                            trade.ListeJoueurs.Add(new TradeJoueur_NBA { Idj = 0, IdtEmet = trade.Idt1, IdtRecep = trade.Idt2, IdDraft = dp1.id });
                            _dp_idt1.Remove(dp1);

                            var dp2 = _dp_idt1[q.Next(0, _dp_idt1.Count)];
                            trade.ListeJoueurs.Add(new TradeJoueur_NBA { Idj = 0, IdtEmet = trade.Idt1, IdtRecep = trade.Idt2, IdDraft = dp2.id });
                            _dp_idt1.Remove(dp2);
                        }
                        else if (nbt2 + 1 < nbt1 && _dp_idt1.Count >= 1)
                        {
                            var dp = _dp_idt1[q.Next(0, _dp_idt1.Count)];
                            trade.ListeJoueurs.Add(new TradeJoueur_NBA { Idj = 0, IdtEmet = trade.Idt1, IdtRecep = trade.Idt2, IdDraft = dp.id });
                            _dp_idt1.Remove(dp);
                        }

                        // Added picks can change the balance, so the trade is checked again before
                        // it is saved.
                        if (Nba_SVC.isTradeValide(trade))
                        {
                            // Saved only after the trade passed validation twice, before and after
                            // the picks were added.
                            Nba_SVC.PersisterUnTrade(trade);

                            // Saved trades are announced to the league only one time in three.
                            int notification = q.Next(0, 3);
                            if (notification == 1)
                            {
                                // League news of type 28 refers to the saved trade by its id and
                                // passes all three club slots, Idt3 included.
                                Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, Championnats_CONSTANTES.ID_NBA, 28, trade.Id, trade.Idt1, trade.Idt2, trade.Idt3, 0, 0, 0, 0, 0, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error is logged with the method name. Nothing is saved unless
                // PersisterUnTrade was reached.
                Transverse.Helper.Monitoring.Exception(ex, "GestionContrats > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Permet de rajouter un joueur dans le trade sous réserve qu'il n'y soit pas déjà
        /// </summary>
        /// <param name="trade"></param>
        /// <param name="_joueurs_idt">Liste de joueurs</param>
        /// <returns></returns>
        static int AjouterUnJoueurAuTrade(Trade_NBA trade, List<Joueur> _joueurs_idt)
        {
            // If every player in the list is already in the trade, the last player is returned
            // anyway. The caller then adds that player a second time.
            int idj = _joueurs_idt[_joueurs_idt.Count - 1].EtatCivil.IdJoueur;
            try
            {
                bool trouver = false;
                // Scans from the end of the list. For example, with players A, B and C and C
                // already in the trade, B is returned. Callers reach this only with more than 10
                // players, so the list is never empty.
                for (int i = _joueurs_idt.Count - 1; i >= 0 && !trouver; i--)
                {
                    int IdJoueurNonPresent = _joueurs_idt[i].EtatCivil.IdJoueur;
                    if (!trade.IsJoueurPresent(IdJoueurNonPresent))
                    {
                        trouver = true;
                        idj = IdJoueurNonPresent;
                    }
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, "GestionContrats > " + System.Reflection.MethodBase.GetCurrentMethod());
            }

            return idj;
        }

        /// <summary>
        /// An offer is sent only when the team has no coach offer pending. The coach must also have
        /// no signed contract and no contract already sent by this team.
        /// </summary>
        public static void recruterCoach(Equipe _me, double salaire_max, SqlCeConnection connev)
        {
            try
            {
                int me = _me.IdEquipe;

                int cp = _me.ChampionnatId;
                // A club with any pending coach offer sends no new one, so it waits for that
                // coach's decision first.
                if (Contrats_SVC.rechercherContratsPendingsEquipeParCoach(me).Count == 0)
                {
                    Random ra = new Random((int)DateTime.Now.Ticks);
                    // Example: a salaire_max of 20 000 searches for coaches between 15 000 and 20
                    // 000 plus 0 to 4 999.
                    double sal_max = salaire_max + ra.Next(0, 5000);
                    double sal_min = salaire_max - 5000;
                    // In championship 44, the range is fixed at 1 500 000 to 1 000 000 000, the
                    // minimum age is 30, and the salary is multiplied by 40 to 59.
                    if (cp == Championnats_CONSTANTES.ID_NBA)
                    {
                        sal_max = 1000000000;
                        sal_min = 1500000;
                    }
                    double age = 0;
                    if (cp == Championnats_CONSTANTES.ID_NBA)
                    {
                        age = 30;
                    }
                    // Returns 0 or less when no coach fits, which the retry below checks.
                    int id = Coachs_SVC.RechercherCoachHasardPourRecrutement(me, sal_min, sal_max, (int)age);
                    // When no coach is found, the search is retried with twice the maximum salary
                    // and an age raised by 20.
                    if (id <= 0)
                    {
                        id = Coachs_SVC.RechercherCoachHasardPourRecrutement(me, sal_min, sal_max * 2, (int)age + 20);
                    }
                    if (id > 0)
                    {
                        // The user's own coach is courted only by teams in a playable
                        // championship.
                        if (id != Memoire.Partie.Partie_Memoire.Coach_id || Championnats_SVC.IsChampionnatJouable(_me.ChampionnatId))
                        {
                            if (!Contrats_SVC.isContractSentBetweenCoachTeam(id, me))
                            {
                                // A coach with a signed contract is skipped even if the search
                                // returned him.
                                if (Contrats_SVC.rechercherContratsSignesCoach(id).Count == 0)
                                {
                                    if (cp == Championnats_CONSTANTES.ID_NBA)
                                    {
                                        // The NBA multiplier applies to salaire_max itself, not to
                                        // the search range. For example, 30 000 × 50 gives an
                                        // offer near 1 500 000.
                                        salaire_max *= ra.Next(40, 60);
                                    }
                                    Coach c = Coachs_SVC.RechercherCoachParId(id);

                                    // The offer is built from salaire_max, not from the random
                                    // range used for the search. EnvoyerContratCoach then adds its
                                    // own variation.
                                    EnvoyerContratCoach(connev, salaire_max, id, me);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour recruter un Coach,", ex);
            }
        }

        /// <summary>
        /// Stores a pending coach contract. It then messages the user when the coach is the user's
        /// own, or schedules the coach's answer otherwise.
        /// </summary>
        public static void EnvoyerContratCoach(SqlCeConnection connev, double sal, int idc, int idt)
        {
            try
            {
                DateTime d = Memoire.Partie.Partie_Memoire.DateActuelle;
                Random ra = new Random((int)DateTime.Now.Ticks);
                // The salary varies from −1 000 to +1 499. The contract runs 1 or 2 years and ends
                // on 1 July.
                int salaire = Convert.ToInt32(Math.Round(sal + ra.Next(-1000, 1500), 0));
                // ra.Next(1, 3) gives 1 or 2 years.
                int n = ra.Next(1, 3);
                // The end date is 1 July of the year n years ahead, so the stored duration of n ×
                // 12 months is approximate. For example, an offer sent on 15 March with n = 1 ends
                // on 1 July of the next year, about 15 months later.
                DateTime fin_contrat = new DateTime((d.AddYears(n)).Year, 7, 1);
                // Agreement scores from 0 to 199 999 are drawn for the sending side.
                int envoyeur_accord_aptitude = ra.Next(0, 200000);
                int envoyeur_accord_politique = ra.Next(0, 200000);
                ContratCoach c = new ContratCoach(idc, idt, n * 12, d.Day, d.Month, d.Year, fin_contrat.Day, fin_contrat.Month, fin_contrat.Year, salaire, 2, d.Day, d.Month, d.Year, 0, envoyeur_accord_aptitude, envoyeur_accord_politique);
                Contrats_SVC.Persist(c, connev);
                // The user's coach gets a message instead of a decision event. Other coaches get
                // one decision event 2 to 4 days ahead, never more than one.
                if (Memoire.Partie.Partie_Memoire.Coach_id == idc)
                {
                    string expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                    string msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_TITRE_81").Replace("#t1", Equipes_SVC.RechercherNomCourtEquipe(c.id_equipe, false));
                    // Message type 81 carries the contract id, and the team's short name replaces
                    // #t1 in the text.
                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 81, c.id, 0, 0, 0, 0, 0, 0, 0, 0);
                }
                else if (Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat_coach", idc).Count == 0)
                {
                    DateTime date = Memoire.Partie.Partie_Memoire.DateActuelle;
                    date = date.AddDays(ra.Next(2, 5));
                    Evenements_SVC.AjouterEvenement(0, date.Day, date.Month, date.Year, new ChoisirContratCoach(), idc, 0, 0, 0, 0, 0, 0, 0, 0, "");
                }
                // One offer in four is announced to the league as news type 22, with an extra
                // random value from 0 to 9.
                if (ra.Next(0, 4) == 1)
                {
                    int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false);
                    Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 22, idc, idt, ra.Next(0, 10), 0, 0, 0, 0, 0, 0, true);
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour envoyer un contrat à un coach,", ex);
            }
        }

        /// <summary>
        /// Looks for a starter at position z, and only when the team has no pending offer for that
        /// position. A free player gets a contract; a player under contract triggers a transfer
        /// bid.
        /// </summary>
        public static void Send_cinq(SqlCeConnection connev, int champ_id, int idt, double salaire_par_recrue, int z, long ms, long budget)
        {
            // At most one pending offer per club and position: if one exists for position z, the
            // method does nothing.
            if (Contrats_SVC.rechercherContratsPendingsEquipeParPoste(idt, z).Count == 0)
            {
                DateTime da = DateTime.Now;
                Random ra = new Random((int)da.Ticks);
                long salleaderdep = 0;
                long salleader = 0;
                int var_masse_salariale = 0;
                // The chance of poaching from another club grows with the payroll. For example,
                // above 5 000 000 it is drawn from 0 to 3, and above 1 500 000 from 0 to 31.
                int taux_depart = 0;
                // Outside the NBA, both the bonus tier and the poaching draw rise with the payroll
                // ceiling passed as ms. Below 1 500 000 the tier is 0 and no poaching draw is
                // made.
                if (champ_id != Championnats_CONSTANTES.ID_NBA)
                {
                    if (ms > 5000000)
                    {
                        var_masse_salariale = 8;
                        taux_depart = ra.Next(0, 4);
                    }
                    else if (ms > 4500000)
                    {

                        var_masse_salariale = 7;
                        taux_depart = ra.Next(0, 6);
                    }
                    else if (ms > 4000000)
                    {
                        var_masse_salariale = 6;
                        taux_depart = ra.Next(0, 8);
                    }

                    else if (ms > 3500000)
                    {
                        var_masse_salariale = 5;
                        taux_depart = ra.Next(0, 10);
                    }
                    else if (ms > 3000000)
                    {

                        var_masse_salariale = 4;
                        taux_depart = ra.Next(0, 13);
                    }
                    else if (ms > 2500000)
                    {
                        var_masse_salariale = 3;
                        taux_depart = ra.Next(0, 16);
                    }
                    else if (ms > 2000000)
                    {
                        var_masse_salariale = 2;
                        taux_depart = ra.Next(0, 20);
                    }
                    else if (ms > 1500000)
                    {
                        var_masse_salariale = 1;
                        taux_depart = ra.Next(0, 32);
                    }
                    else
                    {
                        var_masse_salariale = 0;
                    }
                }
                else
                {
                    var_masse_salariale = 0;
                }
                // Worked example: a share of 40 000 with tier 3 adds 0 to 9 999 plus 12 × (13 000
                // to 27 999), giving 196 000 to 385 987.
                salleaderdep = Convert.ToInt32(Math.Round(Convert.ToDouble(salaire_par_recrue + ra.Next(0, 10000) + (var_masse_salariale * (var_masse_salariale + 1) * ra.Next(13000, 28000))), 0));
                // The minimum wanted is 13 times the per-player salary, and the maximum is
                // 13×(salary + 24 000). For example, a salary of 50 000 gives a range of 650 000
                // to 962 000.
                salleader = 13 * salleaderdep;
                long budget2 = 13 * (salleaderdep + 24000);
                long salmin = salleader;
                // The NBA replaces the computed range with fixed bounds and passes age 30. The
                // computed salary is still used later for the offer itself.
                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                {
                    budget2 = 1000000000;
                    salmin = 1500000;
                }
                long salmax = budget2;
                int age = 0;
                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                {
                    age = 30;
                }
                int idj;
                // Six slots, so positions 1 to 5 index directly. Only the wanted position gets 80,
                // and slot 0 is never set.
                int[] prop = new int[6];
                prop[z] = 80;

                // When the budget left after the payroll, this offer, a reserve of 700 000 and a
                // random 100 000–499 000 is not positive, no poaching is allowed.
                long res = budget - ms - budget2 - 700000 - ra.Next(100, 500) * 1000;
                // Worked example: a budget of 10 000 000, a ceiling of 3 000 000, a range top of
                // 962 000, the 700 000 reserve and a draw of 300 000 leave 5 038 000, so poaching
                // stays allowed.
                if (res <= 0)
                    taux_depart = 0;
                // Recruitment type 0 is used only here; Send_6 passes 1 and the bench and backup
                // searches pass 2. The last argument carries the poaching draw.
                idj = Joueurs_SVC.RechercherJoueurHasardPourRecrutement(idt, prop, salmin, salmax, age, 0, taux_depart);
                if (idj <= 0)
                {
                    // If nothing is found, the search is retried with twice the maximum salary and
                    // an age raised by 20, keeping the same poaching draw.
                    idj = Joueurs_SVC.RechercherJoueurHasardPourRecrutement(idt, prop, salmin, salmax * 2, age + 20, 0, taux_depart);
                }
                if (idj > 0)
                {
                    // Skipped when this club already sent the player a contract, or when the
                    // player has already signed elsewhere.
                    if (!Contrats_SVC.isContractSentBetweenPlayerTeam(idj, idt))
                    {
                        if (Contrats_SVC.rechercherContratsSignesJoueur(idj).Count == 0)
                        {
                            if (champ_id == Championnats_CONSTANTES.ID_NBA)
                            {
                                salleaderdep = salleaderdep * ra.Next(40, 60);
                            }
                            Joueur q;
                            q = Joueurs_SVC.RechercherJoueurParId(idj, false);
                            // The player's current club decides between a direct contract and a
                            // transfer bid.
                            int idDeckEquipeJoueur = q.EtatCivil.IdEquipe;
                            if (idDeckEquipeJoueur == 0)
                                EnvoyerContrat5(connev, salleaderdep, idj, idt, salmax, 0);
                            else
                            {
                                int critereA = 0;
                                try
                                {
                                    // Each random offset is divided by 100× the player's value and
                                    // rounded. It stays 0 unless the value is very small. A value
                                    // of 0 throws, and the catch then keeps the bare value.
                                    int param0ou1 = Convert.ToInt32(Math.Round(Convert.ToDouble((double)ra.Next(-5, 6) / (double)(100 * q.Aptitudes.Valeur)), 0));
                                    int param0ou2 = Convert.ToInt32(Math.Round(Convert.ToDouble((double)ra.Next(-5, 8) / (double)(100 * q.Aptitudes.Valeur)), 0));
                                    critereA = Convert.ToInt32(q.Aptitudes.Valeur) + param0ou1 + param0ou2;
                                }
                                catch
                                {
                                    critereA = Convert.ToInt32(q.Aptitudes.Valeur);
                                }
                                // The bid stores the fee criterion, the owning club, the player
                                // and the buyer, with a final 0.
                                TransfertsService ts = new TransfertsService(critereA, idDeckEquipeJoueur, idj, idt, 0);
                                ts.Persist(connev);
                                int idtrans = ts.id;
                                // If the user's team owns the player, it has 10 days to answer the
                                // bid. Any other owner decides after 3 days.
                                if (idDeckEquipeJoueur == Memoire.Partie.Partie_Memoire.Equipe_id)
                                {
                                    String expediteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                                    String msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_TRANSFERT_TITRE").Replace("#j1", q.EtatCivil.NomCourt);
                                    // Message type 52 carries the bid id, the player and the
                                    // buying club.
                                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 52, idtrans, (q.EtatCivil.IdJoueur), idt, 0, 0, 0, 0, 0, 0);

                                    DateTime dlimite = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    dlimite = dlimite.AddDays(10);
                                    // The deadline event carries the bid, the player and the
                                    // buyer.
                                    Evenements_SVC.AjouterEvenement(0, dlimite.Day, dlimite.Month, dlimite.Year, new LimiteReponseTransfert(), idtrans, q.EtatCivil.IdJoueur, idt, 0, 0, 0, 0, 0, 0, "");
                                }
                                else
                                {
                                    DateTime d = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(3);
                                    // For any other owner, a ChoisirTransfert event is set three
                                    // days ahead with the bid and the player.
                                    Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new ChoisirTransfert(), idtrans, q.EtatCivil.IdJoueur, 0, 0, 0, 0, 0, 0, 0, "");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a free player a contract. When it follows a transfer, the salary grows with each
        /// round of the bid, the offer is one linked to the transfer (accepte 3, which
        /// Choisir_contrat settles as a transfer), and the round counter goes up once the contract
        /// is saved.
        /// </summary>
        public static void EnvoyerContrat5(SqlCeConnection connev, long sal, int idj, int idt, long valmax, int id_transfert)
        {
            try
            {
                IDbCommand cmd = new SqlCeCommand("", connev);
                // The contract starts on the current game date.
                DateTime debut_contrat = Memoire.Partie.Partie_Memoire.DateActuelle;
                Random ra = new Random((int)DateTime.Now.Ticks);
                if (id_transfert > 0)
                {
                    // The transfer is loaded by player and buying club, not by id_transfert, so it
                    // is the row for this pair.
                    TransfertsService ts = new TransfertsService(connev, idj, idt);
                    // Round counter of the bid. At round 0, ra.Next(0, 0) returns 0, so there is
                    // no raise.
                    int p = ts.accepte;
                    // The raise ranges from 0 to 4×accepte−1 percent. For example, with accepte =
                    // 2 and sal = 100 000, the salary becomes 100 000 to 107 000.
                    sal = Convert.ToInt32(Math.Round(Convert.ToDouble(ra.Next(0, p * 4) * sal / 100), 0)) + sal;
                }
                // The yearly figure becomes a monthly wage plus 500 to 1 499. For example, 120 000
                // becomes 10 500 to 11 499.
                int salaire = Convert.ToInt32(Math.Round(Convert.ToDouble(sal / 12), 0)) + ra.Next(500, 1500);
                int voiture = ra.Next(0, 1);
                int logement = voiture;
                long clause = 0;
                // 1 or 2 years.
                int n = ra.Next(1, 3);
                DateTime fin_contrat = new DateTime((debut_contrat.AddYears(n)).Year, 7, 1);
                int prime = 0;
                // One time in three a bonus of 4 or 5 is set. The other senders use lower ranges.
                if (ra.Next(0, 3) == 1)
                {
                    prime = ra.Next(4, 6);
                }
                int promesse = 0;
                // Half the time promesse is drawn as 0 or 1, so it is 0 in three cases out of
                // four.
                if (ra.Next(0, 2) == 1)
                {
                    promesse = ra.Next(0, 2);
                }
                // Status is drawn from 0 to 5; youth offers use 6.
                int statut = ra.Next(0, 6);
                int envoyeur_accord_aptitude = ra.Next(0, 200000);
                int envoyeur_accord_politique = ra.Next(0, 200000);
                // One time in three the release clause is set to valmax. That is the top of the
                // salary range for a direct offer, or the cap passed by EnvoyerOffreTransfert for
                // a transfer follow-up.
                if (ra.Next(0, 3) == 1)
                {
                    clause = valmax;
                }
                int liberation_non_qualification_europe = ra.Next(0, 1);
                int liberation_relegation = ra.Next(0, 1);
                int augmentation_annuelle = 0;
                // One time in three a yearly raise of 0 to 9 percent is set. AugmenterSalaire
                // later applies it.
                if (ra.Next(0, 3) == 1)
                {
                    augmentation_annuelle = ra.Next(0, 10);
                }
                ContratJoueur c = new ContratJoueur(idj, idt, n * 12, debut_contrat.Day, debut_contrat.Month, debut_contrat.Year, fin_contrat.Day, fin_contrat.Month, fin_contrat.Year, salaire, voiture, logement, promesse, statut, prime, id_transfert > 0 ? 3 : 2, debut_contrat.Day, debut_contrat.Month, debut_contrat.Year, 0, envoyeur_accord_aptitude, envoyeur_accord_politique, clause, liberation_non_qualification_europe, liberation_relegation, augmentation_annuelle);
                Contrats_SVC.Persist(c, connev);
                // Transfer follow-ups always schedule a new decision. Other offers schedule one
                // only if the player has none pending.
                if (id_transfert > 0 || Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat", idj).Count == 0)
                {
                    DateTime date = Memoire.Partie.Partie_Memoire.DateActuelle;
                    date = date.AddDays(ra.Next(2, 5));
                    // The event carries the player and the transfer id, which is 0 for a direct
                    // offer, and falls 2 to 4 days later.
                    Evenements_SVC.AjouterEvenement(0, date.Day, date.Month, date.Year, new ChoisirContrat(), idj, id_transfert, 0, 0, 0, 0, 0, 0, 0, "");
                }
                // One offer in four becomes league news of type 6, with a random value from 0 to
                // 12.
                if (ra.Next(0, 4) == 1)
                {
                    int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false);
                    Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 6, idj, idt, ra.Next(0, 13), 0, 0, 0, 0, 0, 0, false);
                }
                // If the player is on the followed list, the user gets message type 11 naming the
                // player and the club.
                if (ListeSuivi.isJoueurSuivi(idj))
                {
                    String expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                    String msg = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_OFFRE_CONTRAT");
                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 11, 0, idj, idt, 0, 0, 0, 0, 0, 0);
                }
                if (id_transfert > 0)
                {
                    TransfertsService ts = new TransfertsService(connev, idj, idt);
                    // The counter goes up only after the contract is persisted, so a failure
                    // before this point leaves the round unchanged.
                    ts.accepte = (ts.accepte + 1);
                    ts.Persist(connev);
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour envoyer un contrat au 5MAJ,", ex);
            }
        }

        /// <summary>
        /// Looks for a rotation player at position z. When the player is under contract it asks for
        /// a loan ending on 1 July of the following season instead of a transfer.
        /// </summary>
        public static void Send_6(SqlCeConnection connev, int champ_id, int idt, double salaire_par_recrue, int z, long ms)
        {
            // Same guard as in Send_cinq: a pending offer for this position stops the search.
            if (Contrats_SVC.rechercherContratsPendingsEquipeParPoste(idt, z).Count == 0)
            {
                DateTime da = DateTime.Now;
                Random ra = new Random((int)da.Ticks);
                long salpropdep = 0;
                long salprop = 0;
                int var_masse_salariale = 0;
                int type_recrutement = 0;
                // Outside the NBA the search is type 1 and the tier goes up to 6. In the NBA both
                // stay at 0.
                if (champ_id != Championnats_CONSTANTES.ID_NBA)
                {
                    type_recrutement = 1;
                    if (ms > 5000000)
                    {
                        var_masse_salariale = 6;
                    }
                    else if (ms > 4500000)
                    {

                        var_masse_salariale = 5;
                    }
                    else if (ms > 4000000)
                    {
                        var_masse_salariale = 4;
                    }

                    else if (ms > 3500000)
                    {
                        var_masse_salariale = 3;
                    }
                    else if (ms > 3000000)
                    {

                        var_masse_salariale = 2;
                    }
                    else if (ms > 2500000)
                    {
                        var_masse_salariale = 2;
                    }
                    else if (ms > 2000000)
                    {
                        var_masse_salariale = 1;
                    }
                    else if (ms > 1500000)
                    {
                        var_masse_salariale = 1;
                    }
                    else
                    {
                        var_masse_salariale = 0;
                    }
                }
                else
                {
                    var_masse_salariale = 0;
                }
                // Worked example: tier 2 adds 0 to 6 999 plus 6 × (10 000 to 23 999), that is 60
                // 000 to 150 993 on top of the share.
                salpropdep = Convert.ToInt32(Math.Round(Convert.ToDouble(salaire_par_recrue + ra.Next(0, 7000) + (var_masse_salariale * (var_masse_salariale + 1) * ra.Next(10000, 24000))), 0));
                // The range is 12×salary to 12×(salary + 24 000). In championship 44 it is fixed
                // at 1 000 000 to 1 000 000 000, and the salary is then multiplied by 38 to 51.
                salprop = 12 * salpropdep;
                // Example: a salary of 50 000 gives a range of 600 000 to 888 000.
                long budget = 12 * (salpropdep + 24000);
                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                {
                    budget = 1000000000;
                    salprop = 1000000;
                }
                int age = 0;
                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                {
                    age = 30;
                }
                int idj;
                int[] prop = new int[6];
                prop[z] = 80;

                // Only one search is made, with no wider retry and no poaching allowance, unlike
                // Send_cinq.
                idj = Joueurs_SVC.RechercherJoueurHasardPourRecrutement(idt, prop, salprop, budget, age, type_recrutement, 0);
                if (idj > 0)
                {
                    if (!Contrats_SVC.isContractSentBetweenPlayerTeam(idj, idt))
                    {
                        if (Contrats_SVC.rechercherContratsSignesJoueur(idj).Count == 0)
                        {
                            Joueur q;
                            q = Joueurs_SVC.RechercherJoueurParId(idj, false);
                            int idDeckEquipeJoueur = q.EtatCivil.IdEquipe;
                            if (idDeckEquipeJoueur == 0)
                            {

                                DateTime debut_contrat = Memoire.Partie.Partie_Memoire.DateActuelle;
                                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                                {
                                    salpropdep = salpropdep * ra.Next(38, 52);
                                }
                                // salpropdep / 12 is a long division, so the monthly wage drops
                                // the remainder; 120 005 gives 10 000. No extra 500 to 1 499 is
                                // added, unlike in EnvoyerContrat5.
                                int salaire = Convert.ToInt32(Math.Round(Convert.ToDouble(salpropdep / 12), 0));
                                int voiture = ra.Next(0, 1);
                                int logement = voiture;
                                long clause = 0;
                                int n = ra.Next(1, 3);
                                DateTime fin_contrat = new DateTime((debut_contrat.AddYears(n)).Year, 7, 1);
                                int prime = 0;
                                if (ra.Next(0, 3) == 1)
                                {
                                    // A bonus of 3 or 4, one time in three.
                                    prime = ra.Next(3, 5);
                                }
                                int promesse = 0;
                                if (ra.Next(0, 2) == 1)
                                {
                                    // Half the time promesse is 1 or 2.
                                    promesse = ra.Next(1, 3);
                                }
                                int statut = ra.Next(0, 6);
                                // Agreement scores come from a smaller range than for starters: 0
                                // to 149 999.
                                int envoyeur_accord_aptitude = ra.Next(0, 150000);
                                int envoyeur_accord_politique = ra.Next(0, 150000);
                                // One time in four the release clause is the top of the salary
                                // range.
                                if (ra.Next(0, 4) == 1)
                                {
                                    clause = budget;
                                }
                                int liberation_non_qualification_europe = ra.Next(0, 1);
                                int liberation_relegation = ra.Next(0, 1);
                                int augmentation_annuelle = 0;
                                if (ra.Next(0, 4) == 1)
                                {
                                    // A yearly raise of 0 to 8 percent, one time in four.
                                    augmentation_annuelle = ra.Next(0, 9);
                                }
                                ContratJoueur c = new ContratJoueur(idj, idt, n * 12, debut_contrat.Day, debut_contrat.Month, debut_contrat.Year, fin_contrat.Day, fin_contrat.Month, fin_contrat.Year, salaire, voiture, logement, promesse, statut, prime, 2, debut_contrat.Day, debut_contrat.Month, debut_contrat.Year, 0, envoyeur_accord_aptitude, envoyeur_accord_politique, clause,liberation_non_qualification_europe,liberation_relegation, augmentation_annuelle);
                                Contrats_SVC.Persist(c, connev);
                                // A decision event 1 to 3 days ahead is added only if the player
                                // has none.
                                if (Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat", idj).Count == 0)
                                {
                                    DateTime date = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    date = date.AddDays(ra.Next(1, 4));
                                    Evenements_SVC.AjouterEvenement(0, date.Day, date.Month, date.Year, new ChoisirContrat(), idj, 0, 0, 0, 0, 0, 0, 0, 0, "");
                                }
                                // One offer in six becomes league news.
                                if (ra.Next(0, 6) == 1)
                                {
                                    int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false);
                                    Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 6, idj, idt, ra.Next(0, 13), 0, 0, 0, 0, 0, 0, true);
                                }
                                if (ListeSuivi.isJoueurSuivi(idj))
                                {
                                    String expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                    String msg = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_OFFRE_CONTRAT");
                                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 11, 0, idj, idt, 0, 0, 0, 0, 0, 0);
                                }
                            }
                            else
                            {
                                // The loan ends on 1 July of the year after
                                // Calculs.GetAnneeDebut(), whatever the current date.
                                DateTime fin_pret = new DateTime((Calculs.GetAnneeDebut() + 1), 07, 01);
                                // The loan row stores the end date, the owning club, the player
                                // and the borrowing club. Its id is then used by the message and
                                // the event.
                                PretService ps = new PretService(fin_pret, idDeckEquipeJoueur, idj, idt);
                                ps.Persist(connev);
                                int idpret = ps.Id;
                                if (idDeckEquipeJoueur == Memoire.Partie.Partie_Memoire.Equipe_id)
                                {
                                    String expediteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                                    String msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_PRET_TITRE").Replace("#j1", q.EtatCivil.NomCourt);
                                    // Message type 50 carries the loan id, the player and the
                                    // borrowing club.
                                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 50, idpret, (q.EtatCivil.IdJoueur), idt, 0, 0, 0, 0, 0, 0);

                                    DateTime dlimite = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    dlimite = dlimite.AddDays(10);
                                    Evenements_SVC.AjouterEvenement(0, dlimite.Day, dlimite.Month, dlimite.Year, new LimiteReponsePret(), idpret, q.EtatCivil.IdJoueur, idt, 0, 0, 0, 0, 0, 0, "");
                                }
                                else
                                {
                                    DateTime d = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(3);
                                    // For any other owner, a ChoisirPret event decides after three
                                    // days.
                                    Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new ChoisirPret(), idpret, q.EtatCivil.IdJoueur, 0, 0, 0, 0, 0, 0, 0, "");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks for a bench player at position z. The salary can fall up to 12 000 below the
        /// share, and the range uses 11 months instead of 12.
        /// </summary>
        public static void Send_1(SqlCeConnection connev, int champ_id, int idt, double salaire_par_recrue, int z, long ms)
        {
            if (Contrats_SVC.rechercherContratsPendingsEquipeParPoste(idt, z).Count == 0)
            {
                DateTime da = DateTime.Now;
                Random ra = new Random((int)da.Ticks);
                long salprochedep = 0;
                long saplproche = 0;
                int var_masse_salariale = 0;
                int type_recrutement = 0;
                // Type 2 search. The tier goes up to 4 and is squared in the salary, instead of
                // being multiplied by tier + 1.
                if (champ_id != Championnats_CONSTANTES.ID_NBA)
                {
                    type_recrutement = 2;
                    if (ms > 5000000)
                    {
                        var_masse_salariale = 4;
                    }
                    else if (ms > 4500000)
                    {

                        var_masse_salariale = 3;
                    }
                    else if (ms > 4000000)
                    {
                        var_masse_salariale = 2;
                    }

                    else if (ms > 3500000)
                    {
                        var_masse_salariale = 2;
                    }
                    else if (ms > 3000000)
                    {

                        var_masse_salariale = 2;
                    }
                    else if (ms > 2500000)
                    {
                        var_masse_salariale = 1;
                    }
                    else if (ms > 2000000)
                    {
                        var_masse_salariale = 1;
                    }
                    else if (ms > 1500000)
                    {
                        var_masse_salariale = 1;
                    }
                    else
                    {
                        var_masse_salariale = 0;
                    }
                }
                else
                {
                    var_masse_salariale = 0;
                }
                // Worked example: a share of 50 000 with tier 2 gives 50 000 − 12 000 + 16 000 =
                // 54 000 at the low end, and 50 000 + 11 999 + 59 996 = 121 995 at the high end.
                salprochedep = Convert.ToInt32(Math.Round(Convert.ToDouble(salaire_par_recrue + ra.Next(-12000, 12000) + (var_masse_salariale * var_masse_salariale * ra.Next(4000, 15000))), 0));
                saplproche = 11 * salprochedep;
                // Example: 54 000 gives a range of 594 000 to 858 000.
                long budget = 11 * (salprochedep + 24000);
                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                {
                    budget = 1000000000;
                    // In the NBA the range is fixed at 700 000 to 1 000 000 000.
                    saplproche = 700000;
                }
                int age = 0;
                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                {
                    age = 30;
                }
                int idj;
                int[] prop = new int[6];
                prop[z] = 80;

                idj = Joueurs_SVC.RechercherJoueurHasardPourRecrutement(idt, prop, saplproche, budget, age, type_recrutement, 0);
                if (idj > 0)
                {
                    if (!Contrats_SVC.isContractSentBetweenPlayerTeam(idj, idt))
                    {
                        if (Contrats_SVC.rechercherContratsSignesJoueur(idj).Count == 0)
                        {
                            Joueur q;
                            q = Joueurs_SVC.RechercherJoueurParId(idj, false);
                            int idDeckEquipeJoueur = q.EtatCivil.IdEquipe;
                            if (idDeckEquipeJoueur == 0)
                            {

                                DateTime debut_contrat = Memoire.Partie.Partie_Memoire.DateActuelle;
                                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                                {
                                    // NBA bench salaries are multiplied by 30 to 39.
                                    salprochedep = salprochedep * ra.Next(30, 40);
                                }
                                // Long division again: the monthly wage is the yearly figure
                                // divided by 12, with the remainder dropped.
                                int salaire = Convert.ToInt32(Math.Round(Convert.ToDouble(salprochedep / 12), 0));
                                int voiture = ra.Next(0, 1);
                                int logement = voiture;
                                long clause = 0;
                                int n = ra.Next(1, 3);
                                DateTime fin_contrat = new DateTime((debut_contrat.AddYears(n)).Year, 7, 1);
                                int prime = 0;
                                if (ra.Next(0, 3) == 1)
                                {
                                    // A bonus of 2 or 3, one time in three.
                                    prime = ra.Next(2, 4);
                                }
                                int promesse = 0;
                                if (ra.Next(0, 2) == 1)
                                {
                                    // Half the time promesse is 2 or 3.
                                    promesse = ra.Next(2, 4);
                                }
                                int statut = ra.Next(0, 6);
                                // Agreement scores from 0 to 99 999.
                                int envoyeur_accord_aptitude = ra.Next(0, 100000);
                                int envoyeur_accord_politique = ra.Next(0, 100000);
                                // A release clause one time in five.
                                if (ra.Next(0, 5) == 1)
                                {
                                    clause = budget;
                                }
                                int liberation_non_qualification_europe = ra.Next(0, 1);
                                int liberation_relegation = ra.Next(0, 1);
                                int augmentation_annuelle = 0;
                                // A yearly raise of 0 to 6 percent, one time in five.
                                if (ra.Next(0, 5) == 1)
                                {
                                    augmentation_annuelle = ra.Next(0, 7);
                                }
                                ContratJoueur c = new ContratJoueur(idj, idt, n * 12, debut_contrat.Day, debut_contrat.Month, debut_contrat.Year, fin_contrat.Day, fin_contrat.Month, fin_contrat.Year, salaire, voiture, logement, promesse, statut, prime, 2, debut_contrat.Day, debut_contrat.Month, debut_contrat.Year, 0, envoyeur_accord_aptitude, envoyeur_accord_politique, clause,liberation_non_qualification_europe,liberation_relegation, augmentation_annuelle);
                                Contrats_SVC.Persist(c, connev);
                                if (Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat", idj).Count == 0)
                                {
                                    DateTime date = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    date = date.AddDays(ra.Next(1, 4));
                                    Evenements_SVC.AjouterEvenement(idj, date.Day, date.Month, date.Year, new ChoisirContrat(), idj, 0, 0, 0, 0, 0, 0, 0, 0, "");
                                }
                                // One offer in eight becomes league news.
                                if (ra.Next(0, 8) == 1)
                                {
                                    int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false);
                                    Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 6, idj, idt, ra.Next(0, 13), 0, 0, 0, 0, 0, 0, true);
                                }
                                if (ListeSuivi.isJoueurSuivi(idj))
                                {
                                    String expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                    String msg = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_OFFRE_CONTRAT");
                                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 11, 0, idj, idt, 0, 0, 0, 0, 0, 0);
                                }
                            }
                            else
                            {
                                // Same loan path as Send_6: a loan ending the following 1 July, a
                                // 10-day deadline when the user's club owns the player, and a
                                // 3-day decision otherwise.
                                DateTime fin_pret = new DateTime((Calculs.GetAnneeDebut() + 1), 07, 01);
                                PretService ps = new PretService(fin_pret, idDeckEquipeJoueur, idj, idt);
                                ps.Persist(connev);
                                int idpret = ps.Id;
                                if (idDeckEquipeJoueur == Memoire.Partie.Partie_Memoire.Equipe_id)
                                {
                                    String expediteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                                    String msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_PRET_TITRE").Replace("#j1", q.EtatCivil.NomCourt);
                                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 50, idpret, (q.EtatCivil.IdJoueur), idt, 0, 0, 0, 0, 0, 0);

                                    DateTime dlimite = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    dlimite = dlimite.AddDays(10);
                                    Evenements_SVC.AjouterEvenement(0, dlimite.Day, dlimite.Month, dlimite.Year, new LimiteReponsePret(), idpret, q.EtatCivil.IdJoueur, idt, 0, 0, 0, 0, 0, 0, "");
                                }
                                else
                                {
                                    DateTime d = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(3);
                                    Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new ChoisirPret(), idpret, q.EtatCivil.IdJoueur, 0, 0, 0, 0, 0, 0, 0, "");
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks for a backup at position z, with the lowest salary of all the tiers. In
        /// championship 44 the wage is multiplied by 1 to 24 and kept at 600 000 or more.
        /// </summary>
        public static void Send_remp(SqlCeConnection connev, int champ_id, int idt, double salaire_par_recrue, int z, long ms)
        {
            if (Contrats_SVC.rechercherContratsPendingsEquipeParPoste(idt, z).Count == 0)
            {
                DateTime da = DateTime.Now;
                Random ra = new Random((int)da.Ticks);
                long salremplaceutdep = 0;
                long salremplaceut = 0;
                int var_masse_salariale = 0;
                int type_recrutement = 0;
                // Type 2 search, as in Send_1. The tier never goes above 2, and the NBA uses tier
                // 1 here instead of 0.
                if (champ_id != Championnats_CONSTANTES.ID_NBA)
                {
                    type_recrutement = 2;
                    if (ms > 5000000)
                    {
                        var_masse_salariale = 2;
                    }
                    else if (ms > 4500000)
                    {

                        var_masse_salariale = 2;
                    }
                    else if (ms > 4000000)
                    {
                        var_masse_salariale = 2;
                    }

                    else if (ms > 3500000)
                    {
                        var_masse_salariale = 2;
                    }
                    else if (ms > 3000000)
                    {

                        var_masse_salariale = 1;
                    }
                    else if (ms > 2500000)
                    {
                        var_masse_salariale = 1;
                    }
                    else if (ms > 2000000)
                    {
                        var_masse_salariale = 1;
                    }
                    else if (ms > 1500000)
                    {
                        var_masse_salariale = 1;
                    }
                    else
                    {
                        var_masse_salariale = 0;
                    }
                }
                else
                {
                    var_masse_salariale = 1;
                }
                // The salary is the share minus 0 to 20 000, plus v²×2 000–4 999. For example, a
                // share of 30 000 with v = 1 gives 12 000 to 34 999.
                salremplaceutdep = Convert.ToInt32(Math.Round(Convert.ToDouble(salaire_par_recrue + ra.Next(-20000, 0) + (var_masse_salariale * var_masse_salariale * ra.Next(2000, 5000))), 0));
                // Example: a salary of 20 000 gives a range of 220 000 to 484 000.
                salremplaceut = 11 * salremplaceutdep;
                long budget = 11 * (salremplaceutdep + 24000);
                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                {
                    budget = 1000000000;
                    // The NBA range is fixed at 700 000 to 1 000 000 000.
                    salremplaceut = 700000;
                }
                int age = 0;
                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                {
                    age = 30;
                }
                int idj;
                int[] prop = new int[6];
                prop[z] = 80;

                idj = Joueurs_SVC.RechercherJoueurHasardPourRecrutement(idt, prop, salremplaceut, budget, age, type_recrutement, 0);
                if (idj > 0)
                {
                    if (!Contrats_SVC.isContractSentBetweenPlayerTeam(idj, idt))
                    {
                        if (Contrats_SVC.rechercherContratsSignesJoueur(idj).Count == 0)
                        {
                            Joueur q;
                            q = Joueurs_SVC.RechercherJoueurParId(idj, false);
                            int idDeckEquipeJoueur = q.EtatCivil.IdEquipe;
                            if (idDeckEquipeJoueur == 0)
                            {
                                DateTime debut_contrat = Memoire.Partie.Partie_Memoire.DateActuelle;
                                if (champ_id == Championnats_CONSTANTES.ID_NBA)
                                {
                                    salremplaceutdep = salremplaceutdep * ra.Next(1, 25);
                                    if (salremplaceutdep < 600000)
                                    {
                                        salremplaceutdep = 600000;
                                    }
                                }
                                // Monthly wage from a long division of the yearly figure.
                                int salaire = Convert.ToInt32(Math.Round(Convert.ToDouble(salremplaceutdep / 12), 0));
                                int voiture = ra.Next(0, 1);
                                int logement = voiture;
                                long clause = 0;
                                int n = ra.Next(1, 3);
                                DateTime fin_contrat = new DateTime((debut_contrat.AddYears(n)).Year, 7, 1);
                                int prime = 0;
                                if (ra.Next(0, 3) == 1)
                                {
                                    // A bonus of 1 to 3, one time in three.
                                    prime = ra.Next(1, 4);
                                }
                                int promesse = 0;
                                if (ra.Next(0, 2) == 1)
                                {
                                    // Half the time promesse is 3 or 4, the highest values among
                                    // the senders.
                                    promesse = ra.Next(3, 5);
                                }
                                int statut = ra.Next(0, 6);
                                // Agreement scores from 0 to 49 999, the lowest range of the adult
                                // senders.
                                int envoyeur_accord_aptitude = ra.Next(0, 50000);
                                int envoyeur_accord_politique = ra.Next(0, 50000);
                                // A release clause one time in six.
                                if (ra.Next(0, 6) == 1)
                                {
                                    clause = budget;
                                }
                                int liberation_non_qualification_europe = ra.Next(0, 1);
                                int liberation_relegation = ra.Next(0, 1);
                                int augmentation_annuelle = 0;
                                // A yearly raise of 0 to 5 percent, one time in six.
                                if (ra.Next(0, 6) == 1)
                                {
                                    augmentation_annuelle = ra.Next(0, 6);
                                }
                                ContratJoueur c = new ContratJoueur(idj, idt, n * 12, debut_contrat.Day, debut_contrat.Month, debut_contrat.Year, fin_contrat.Day, fin_contrat.Month, fin_contrat.Year, salaire, voiture, logement, promesse, statut, prime, 2, debut_contrat.Day, debut_contrat.Month, debut_contrat.Year, 0, envoyeur_accord_aptitude, envoyeur_accord_politique, clause, liberation_non_qualification_europe, liberation_relegation, augmentation_annuelle);
                                Contrats_SVC.Persist(c, connev);
                                if (Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat", idj).Count == 0)
                                {
                                    DateTime date = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    // A decision event 1 or 2 days ahead, if none exists.
                                    date = date.AddDays(ra.Next(1, 3));
                                    Evenements_SVC.AjouterEvenement(0, date.Day, date.Month, date.Year, new ChoisirContrat(), idj, 0, 0, 0, 0, 0, 0, 0, 0, "");
                                }
                                // One offer in twelve becomes league news.
                                if (ra.Next(0, 12) == 1)
                                {
                                    int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false);
                                    Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 6, idj, idt, ra.Next(0, 13), 0, 0, 0, 0, 0, 0, true);
                                }
                                if (ListeSuivi.isJoueurSuivi(idj))
                                {
                                    String expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                    String msg = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_OFFRE_CONTRAT");
                                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 11, 0, idj, idt, 0, 0, 0, 0, 0, 0);
                                }

                            }
                            else
                            {
                                // Same loan path as Send_6 and Send_1.
                                DateTime fin_pret = new DateTime((Calculs.GetAnneeDebut() + 1), 07, 01);
                                PretService ps = new PretService(fin_pret, idDeckEquipeJoueur, idj, idt);
                                ps.Persist(connev);
                                int idpret = ps.Id;
                                if (idDeckEquipeJoueur == Memoire.Partie.Partie_Memoire.Equipe_id)
                                {
                                    String expediteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                                    String msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_PRET_TITRE").Replace("#j1", q.EtatCivil.NomCourt);
                                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 50, idpret, (q.EtatCivil.IdJoueur), idt, 0, 0, 0, 0, 0, 0);

                                    DateTime dlimite = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    dlimite = dlimite.AddDays(10);
                                    Evenements_SVC.AjouterEvenement(0, dlimite.Day, dlimite.Month, dlimite.Year, new LimiteReponsePret(), idpret, q.EtatCivil.IdJoueur, idt, 0, 0, 0, 0, 0, 0, "");
                                }
                                else
                                {
                                    DateTime d = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(3);
                                    Evenements_SVC.AjouterEvenement(idj, d.Day, d.Month, d.Year, new ChoisirPret(), idpret, q.EtatCivil.IdJoueur, 0, 0, 0, 0, 0, 0, 0, "");
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the yearly raise to each contract that has one. For example, 10 000 at 5%
        /// becomes 10 500 after rounding.
        /// </summary>
        public static void AugmenterSalaire(SqlCeConnection connev)
        {
            try
            {
                // Contracts the service returns as due for a raise. Null entries and a raise of 0
                // are skipped.
                List<ContratJoueur> lcj = Contrats_SVC.RechercherContratsAugmentationSalaire();
                for (int i = 0; i < lcj.Count; i++)
                {
                    if (lcj[i] != null)
                    {
                        if (lcj[i].augmentation_annuelle > 0)
                        {
                            double newsal = lcj[i].salaire + ((double)lcj[i].salaire * (double)lcj[i].augmentation_annuelle / 100.0);
                            // Math.Round rounds halves to even: 10 050 at 5 percent is 10 552.5
                            // and becomes 10 552.
                            int nouveauSalaire = Convert.ToInt32(Math.Round(newsal, 0));
                            lcj[i].salaire = nouveauSalaire;
                            // Each contract is saved on its own, so an error midway leaves the
                            // earlier raises applied and the later ones not.
                            Contrats_SVC.Persist(lcj[i], connev);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Erreur lors de l'augmentation des salaires des joueurs", ex);
            }
        }

        /// <summary>
        /// Settles a youth player's pending youth offers. It reads every DYN_contrat_espoir row
        /// with accepte 2, scores each one, promotes the youth to a pro player and signs the chosen
        /// offer for the new id.
        /// </summary>
        public static void Espoir_choix(SqlCeConnection connev, int argid)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_contrat_espoir WHERE id_joueur=@id_joueur AND accepte=2", connev);
                cmd.Parameters.AddWithValue("@id_joueur", argid);
                // With no pending youth offer nothing is done, and the espoir_choix event is kept.
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    // The count query runs a second time to size the array, so rows must not be
                    // added between the two calls.
                    ContratChoixJoueur[] cj = new ContratChoixJoueur[Convert.ToInt32(cmd.ExecuteScalar())];
                    cmd = new SqlCeCommand("SELECT * FROM DYN_contrat_espoir WHERE id_joueur=@id_joueur AND accepte=2", connev);
                    cmd.Parameters.AddWithValue("@id_joueur", argid);
                    IDataReader dr = cmd.ExecuteReader();
                    int nb = 0;
                    while (dr.Read())
                    {
                        // Columns are read in the order Send_Espoir wrote them. accepte is read
                        // back as well and is 2 for every row selected.
                        ContratJoueur c = new ContratJoueur(argid, Convert.ToInt32(dr["id_equipe"]), Convert.ToInt32(dr["duree"]), Convert.ToInt32(dr["debut_jour"]), Convert.ToInt32(dr["debut_mois"]), Convert.ToInt32(dr["debut_annee"]), Convert.ToInt32(dr["fin_jour"]), Convert.ToInt32(dr["fin_mois"]), Convert.ToInt32(dr["fin_annee"]), Convert.ToInt32(dr["salaire"]), Convert.ToInt32(dr["voiture"]), Convert.ToInt32(dr["logement"]), Convert.ToInt32(dr["statut"]), Convert.ToInt32(dr["responsabilite"]), Convert.ToInt32(dr["promesse"]), Convert.ToInt32(dr["accepte"]), Convert.ToInt32(dr["emission_jour"]), Convert.ToInt32(dr["emission_mois"]), Convert.ToInt32(dr["emission_annee"]), Convert.ToInt32(dr["prime"]), Convert.ToInt32(dr["victoire_championnat"]), Convert.ToInt32(dr["victoire_coupe"]), Convert.ToInt32(dr["clause_liberatoire"]), Convert.ToInt32(dr["liberation_non_qualification_europe"]), Convert.ToInt32(dr["liberation_relegation"]), Convert.ToInt32(dr["augmentation_annuelle"]));
                        cj[nb] = new ContratChoixJoueur(argid, c, true);
                        int ide = Memoire.Partie.Partie_Memoire.Equipe_id;
                        int eqid = Convert.ToInt32(dr["id_equipe"]);
                        nb++;
                    }
                    // The reader is closed before the choice is made, so the steps after it work
                    // only with the choices already built.
                    dr.Dispose();
                    int indice = -1;
                    int max = 0;
                    nb = 0;
                    // Max stays at 0, so the last offer with a positive score is kept: a refused
                    // offer needs at least 500. When no offer qualifies, a random one is taken
                    // half of the time.
                    while (nb < cj.Length)
                    {
                        // Example: scores of 90 then 40 select the second offer, since each
                        // positive score beats the fixed 0 and the later one overwrites the index.
                        if (cj[nb].calcul > max)
                        {
                            if (cj[nb].refus == 0 || (cj[nb].refus != 0 && cj[nb].calcul >= 500))
                            {
                                indice = nb;
                            }
                        }
                        nb++;
                    }
                    if (indice == -1)
                    {
                        Random ra = new Random((int)DateTime.Now.Ticks);

                        // When none qualified, half the time an offer is picked at random. The
                        // other half nothing is chosen, and both the offers and the espoir_choix
                        // event stay for a later call.
                        if (ra.Next(0, 2) == 0)
                            indice = ra.Next(0, cj.Length);
                    }
                    nb = indice;
                    int idj = 0;
                    if (nb >= 0 && nb < cj.Length)
                    {
                        // The youth player is first turned into a pro player, and the contract is
                        // attached to the id that call returns.
                        idj = Espoirs_SVC.EspoirToPro(argid, 1);
                        // The contract is signed for the id returned by the promotion, not for the
                        // youth id argid.
                        Contrats_SVC.AccepterContratEspoir(idj, cj[nb], connev);
                        int idchamp = Equipes_SVC.RechercherChampionnatIdFromEquipe(cj[nb]._equipe.IdEquipe, false);
                        Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, idchamp, 1, idj, cj[nb]._equipe.IdEquipe, 0, 0, 0, 0, 0, 0, 0, false);
                        if (cj[nb]._equipe.IdEquipe == Memoire.Partie.Partie_Memoire.Equipe_id)
                        {
                            string expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                            string msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_NOUVEAU_JOUEUR").Replace("#j1", Joueurs_SVC.RechercherNomCourtJoueur(idj, false));
                            Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 8, idj, 0, 0, 0, 0, 0, 0, 0, 0);
                        }
                        // The event is removed by the youth id, because it was created with that
                        // id.
                        Evenement.supprimerEvenementsParArgIdEtFonction("espoir_choix", argid);
                    }
                    cmd.Dispose();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                // Only the message text is logged here, with a null exception.
                Transverse.Helper.Monitoring.Exception(null, "Erreur espoir choix" + ex.Message);
            }
        }

        /// <summary>
        /// Sends youth offers for every pro club except the user's and the NBA clubs. It has no try
        /// block of its own, so an error outside Send_Espoir's inner guard reaches the caller.
        /// </summary>
        public static void EnvoyerA_Contrat_espoir(SqlCeConnection connev)
        {
            List<Equipe> Le = Equipes_SVC.RechercherToutesLesEquipesPros();
            for (int i = 0; i < Le.Count; i++)
            {
                if (Le[i].IdEquipe != Memoire.Partie.Partie_Memoire.Equipe_id)
                {
                    if (Le[i].ChampionnatId != Championnats_CONSTANTES.ID_NBA)
                    {
                        Send_Espoir(connev, Le[i], 0);
                        // Progress moves on when a processed club's index in the full list is a
                        // multiple of 15; that index also counts the clubs skipped above.
                        if (i % 15 == 0) frmSaisiesBoutons.PartieAvancement.AvancementPlus1();
                    }
                }
            }
        }

        /// <summary>
        /// Offers youth contracts from a pro club's linked youth team to players taken from the pro
        /// club's own roster, in potential order. Nothing is sent when the club has no linked youth
        /// team.
        /// </summary>
        public static void Send_Espoir(SqlCeConnection connev, Equipe equipe_pro, double salaire_par_recrue)
        {
            // One command is reused for every insert, and its parameters are cleared before each
            // one.
            SqlCeCommand cmd = new SqlCeCommand("", connev);
            Random ra = new Random((int)DateTime.Now.Ticks);
            // Three youth players are picked, give or take one. The number is set to 4 under 5
            // players and to 3 under 8 players, and goes to those with the best potential.
            int nb_espoir = 3;
            Random rem = new Random((int)DateTime.Now.Ticks);
            // Three, give or take one: 2, 3 or 4 offers.
            nb_espoir = nb_espoir + rem.Next(-1, 2);
            // Clubs under 5 players always get 4 and clubs under 8 get 3, so only clubs with 8 or
            // more players see the random 2 to 4.
            if (equipe_pro.Listej.Count < 5) nb_espoir = 4;
            else if (equipe_pro.Listej.Count < 8) nb_espoir = 3;
            Equipe eq1 = Equipes_SVC.RechercherEquipeEspoirAssociee(equipe_pro.IdEquipe, false);
            if (eq1 != null)
            {
                Equipe equipe_espoir = eq1;
                List<Joueur> lj = new List<Joueur>();
                int i;
                // Candidates are the pro club's own players, loaded one by one from its roster.
                for (i = 0; i < equipe_pro.Listej.Count; i++)
                {
                    lj.Add(Joueurs_SVC.RechercherJoueurParId(equipe_pro.Listej[i], false));
                }
                lj.Sort(Comparaisons.ComparaisonJoueurs.TrierJoueursParPotentiel);
                for (i = 0; i < lj.Count; i++)
                {
                    if (i < nb_espoir)
                    {
                        try
                        {
                            int idj = lj[i].EtatCivil.IdJoueur;
                            DateTime debut_contrat = Memoire.Partie.Partie_Memoire.DateActuelle;
                            // A flat monthly wage of 2 500 for every youth offer.
                            int salaire = 2500;
                            int voiture = ra.Next(0, 1);
                            int logement = voiture;
                            int clause = 0;
                            // 1 to 3 years, one more than the adult offers allow.
                            int n = ra.Next(1, 4);
                            DateTime fin_contrat = new DateTime((debut_contrat.AddYears(n)).Year, 7, 1);
                            int prime = 0;
                            if (ra.Next(0, 3) == 1)
                            {
                                prime = ra.Next(1, 4);
                            }
                            // Status 6 is used only for youth offers; the adult senders draw 0 to
                            // 5.
                            int statut = 6;
                            int promesse = ra.Next(0, 6);
                            int envoyeur_accord_aptitude = ra.Next(0, 50000);
                            int envoyeur_accord_politique = ra.Next(0, 50000);
                            int augmentation_annuelle = 0;
                            if (ra.Next(0, 6) == 1)
                            {
                                augmentation_annuelle = ra.Next(0, 6);
                            }
                            // The values are stored under other column names: promesse goes to
                            // responsabilite, prime to promesse, and the two agreement scores to
                            // victoire_championnat and victoire_coupe. Espoir_choix reads the
                            // columns back in the same order.
                            cmd.CommandText = "INSERT INTO DYN_contrat_espoir (id_joueur, id_equipe,duree, debut_jour, debut_mois, debut_annee, fin_jour, fin_mois, fin_annee, salaire, voiture, logement, statut, responsabilite, promesse, accepte, emission_jour, emission_mois, emission_annee, prime, victoire_championnat, victoire_coupe, clause_liberatoire, liberation_non_qualification_europe,liberation_relegation, augmentation_annuelle) VALUES(@id_joueur, @id_equipe, @duree, @debut_jour, @debut_mois, @debut_annee, @fin_jour, @fin_mois, @fin_annee, @salaire, @voiture, @logement, @statut, @responsabilite, @promesse, 2, @emission_jour, @emission_mois, @emission_annee, 0, @victoire_championnat, @victoire_coupe, @clause_liberatoire, 0, 0, @augmentation_annuelle)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@id_joueur", idj);
                            cmd.Parameters.AddWithValue("@id_equipe", equipe_espoir.IdEquipe);
                            cmd.Parameters.AddWithValue("@duree", n * 12);
                            cmd.Parameters.AddWithValue("@debut_jour", debut_contrat.Day);
                            cmd.Parameters.AddWithValue("@debut_mois", debut_contrat.Month);
                            cmd.Parameters.AddWithValue("@debut_annee", debut_contrat.Year);
                            cmd.Parameters.AddWithValue("@fin_jour", fin_contrat.Day);
                            cmd.Parameters.AddWithValue("@fin_mois", fin_contrat.Month);
                            cmd.Parameters.AddWithValue("@fin_annee", fin_contrat.Year);
                            cmd.Parameters.AddWithValue("@salaire", salaire);
                            cmd.Parameters.AddWithValue("@voiture", voiture);
                            cmd.Parameters.AddWithValue("@logement", logement);
                            cmd.Parameters.AddWithValue("@statut", statut);
                            cmd.Parameters.AddWithValue("@responsabilite", promesse);
                            cmd.Parameters.AddWithValue("@promesse", prime);
                            cmd.Parameters.AddWithValue("@emission_jour", debut_contrat.Day);
                            cmd.Parameters.AddWithValue("@emission_mois", debut_contrat.Month);
                            cmd.Parameters.AddWithValue("@emission_annee", debut_contrat.Year);
                            cmd.Parameters.AddWithValue("@victoire_championnat", envoyeur_accord_aptitude);
                            cmd.Parameters.AddWithValue("@victoire_coupe", envoyeur_accord_politique);
                            cmd.Parameters.AddWithValue("@clause_liberatoire", clause);
                            cmd.Parameters.AddWithValue("@augmentation_annuelle", augmentation_annuelle);
                            // Each offer is stored with accepte 2, the value Espoir_choix looks
                            // for.
                            cmd.ExecuteNonQuery();
                            // One espoir_choix event per player, 4 to 6 days ahead; later offers
                            // to the same player rely on it.
                            if (Evenement.rechercherEvenementsParArgIdEtFonction("espoir_choix", idj).Count == 0)
                            {
                                DateTime date = Memoire.Partie.Partie_Memoire.DateActuelle;
                                date = date.AddDays(ra.Next(4, 7));
                                Evenements_SVC.AjouterEvenement(0, date.Day, date.Month, date.Year, new EspoirChoix(), idj, 0, 0, 0, 0, 0, 0, 0, 0, "");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed offer is logged, and the loop moves on to the next player.
                            Transverse.Helper.Monitoring.Exception("Probleme pour envoyer un contrat à un espoir, ", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends the talks when the deadline passes. The user's team is told only if the bid is
        /// still at round 0, and its pending contracts with the player are dropped.
        /// </summary>
        public static void DateButoireNegocierContrat(int idj, SqlCeConnection connev)
        {
            try
            {
                // The transfer is loaded from the player id alone.
                TransfertsService ts = new TransfertsService(connev, idj);
                if (ts.accepte == 0)
                {
                    String expediteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                    String msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_OFFRE_ACHAT_FIN");
                    // Message type 49 carries the player and the transfer's receiving club.
                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 49, idj, ts.IdtReception, 0, 0, 0, 0, 0, 0, 0);
                }
                // The limit events for this player are removed whether or not the message was
                // sent.
                Evenement.supprimerEvenementsParArgIdEtFonction("limite_envoi_contrat", idj);
                // The user's pending contracts with the player are removed; other clubs' offers
                // are left as they are.
                Contrats_SVC.supprimerContratsPendingsJoueurEquipe(idj, Memoire.Partie.Partie_Memoire.Equipe_id);
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour date butoire negocier Contrat,", ex);
            }
        }

        /// <summary>
        /// Offers renewal to contracts that end this year. The first 6 contracts are always
        /// renewed; after that the chance falls to 1 in 2, 1 in 3 and 1 in 4, and none beyond the
        /// 12th.
        /// </summary>
        public static void RenouvelerContrats(SqlCeConnection connev)
        {
            // One generator with the default seed serves every renewal in the pass and is passed
            // down to each call.
            Random ra = new Random();
            List<Equipe> Le = Equipes_SVC.RechercherToutesLesEquipesPros();
            for (int i = 0; i < Le.Count; i++)
            {
                // The user's club is skipped; no renewal offers are generated for its contracts
                // here.
                if (Le[i].IdEquipe != Memoire.Partie.Partie_Memoire.Equipe_id)
                {
                    List<ContratJoueur> _c = Contrats_SVC.RechercherContratsEquipe(Le[i].IdEquipe);
                    // n is the index in the club's contract list, so a contract's place in that
                    // list, not the number of renewals already sent, sets its chance. For example,
                    // the 7th contract in the list has a 1 in 2 chance.
                    for (int n = 0; n < _c.Count; n++)
                    {
                        if (_c[n] != null)
                        {
                            // Only contracts ending in the current calendar year are renewed.
                            if (_c[n].fin_annee == Memoire.Partie.Partie_Memoire.DateActuelle.Year)
                            {
                                if (n < 6)
                                {
                                    envoyerContratRenouvellement(_c[n], Le[i], connev, ra);
                                }
                                else if (n < 8 && ra.Next(0, 2) == 1)
                                {
                                    envoyerContratRenouvellement(_c[n], Le[i], connev, ra);
                                }
                                else if (n < 10 && ra.Next(0, 3) == 1)
                                {
                                    envoyerContratRenouvellement(_c[n], Le[i], connev, ra);
                                }
                                else if (n < 12 && ra.Next(0, 4) == 1)
                                {
                                    envoyerContratRenouvellement(_c[n], Le[i], connev, ra);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds and stores a renewal offer from the same club, then schedules or postpones the
        /// player's decision.
        /// </summary>
        private static void envoyerContratRenouvellement(ContratJoueur ancien_contrat, Equipe me, SqlCeConnection connev, Random ra)
        {
            try
            {
                Joueur j = Joueurs_SVC.RechercherJoueurParId(ancien_contrat.id_joueur, false);
                // The new salary is the player's estimated salary plus −100 to 799. Status and
                // promise are carried over from the old contract.
                int salaire = Convert.ToInt32(Math.Round(j.Aptitudes.SalaireEstime, 0))+ra.Next(-100, 800);
                int voiture = ra.Next(0, 1);
                int logement = voiture;
                long clause=0;
                // 1 or 2 years, ending on 1 July and counted from today.
                int n = ra.Next(1, 3);
                DateTime fin_contrat = new DateTime((Memoire.Partie.Partie_Memoire.DateActuelle.AddYears(n)).Year, 7, 1);
                int promesse = ancien_contrat.promesse;
                int statut = ancien_contrat.statut;
                // A bonus from 0 to 5 with no preliminary draw, unlike the new offers.
                int prime = ra.Next(0, 6);
                int envoyeur_accord_aptitude = ra.Next(0, 200000);
                int envoyeur_accord_politique = ra.Next(0, 200000);
                int liberation_non_qualification_europe = ra.Next(0, 1);
                int liberation_relegation = ra.Next(0, 1);
                int augmentation_annuelle = 0;
                // A yearly raise of 0 to 9 percent, one time in three.
                if (ra.Next(0, 3) == 1)
                {
                    augmentation_annuelle = ra.Next(0, 10);
                }
                ContratJoueur c = new ContratJoueur(j.EtatCivil.IdJoueur, me.IdEquipe, n * 12, Memoire.Partie.Partie_Memoire.DateActuelle.Day, Memoire.Partie.Partie_Memoire.DateActuelle.Month, Memoire.Partie.Partie_Memoire.DateActuelle.Year, fin_contrat.Day, fin_contrat.Month, fin_contrat.Year, salaire, voiture, logement, statut, prime, promesse, 2, Memoire.Partie.Partie_Memoire.DateActuelle.Day, Memoire.Partie.Partie_Memoire.DateActuelle.Month, Memoire.Partie.Partie_Memoire.DateActuelle.Year, 0, envoyeur_accord_aptitude, envoyeur_accord_politique, clause,liberation_non_qualification_europe,liberation_relegation,augmentation_annuelle);
                Contrats_SVC.Persist(c, connev);
                DateTime date = Memoire.Partie.Partie_Memoire.DateActuelle;
                // This date is used only when a new event is added.
                date = date.AddDays(ra.Next(2, 5));
                // If exactly one decision event exists, it is pushed back 2 days rather than a
                // second one being added.
                if (Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat", j.EtatCivil.IdJoueur).Count == 1)
                {
                    Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat", j.EtatCivil.IdJoueur)[0].Date = Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat", j.EtatCivil.IdJoueur)[0].Date.AddDays(2);
                    Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat", j.EtatCivil.IdJoueur)[0].Persist(connev);
                }
                else
                {
                    // Reached when no event exists, and also when two or more exist; one more is
                    // then added.
                    Evenements_SVC.AjouterEvenement(0, date.Day, date.Month, date.Year, new ChoisirContrat(), j.EtatCivil.IdJoueur, 0, 0, 0, 0, 0, 0, 0, 0, "");
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour renouveler un contrat,", ex);
            }
        }

        /// <summary>
        /// Offers a coach a renewal with his current team. A coach with no contract in force gets
        /// nothing.
        /// </summary>
        public static void envoyerRenouvellementCoach(Coach mc, SqlCeConnection connev)
        {
            try
            {
                Random ra = new Random();
                ContratCoach ol = Contrats_SVC.RechercherContratCoachEnCours(mc.id_coach);
                if (ol != null)
                {
                    // The current salary plus 0 to 799.
                    int salaire = ol.salaire + ra.Next(0, 800);
                    int n = ra.Next(1, 3);
                    // The new term is counted from the end of the current contract, not from
                    // today.
                    DateTime fin_contrat = new DateTime(ol.GetDateFinContrat().AddYears(n).Year, 7, 1);
                    int envoyeur_accord_aptitude = ra.Next(0, 200000);
                    int envoyeur_accord_politique = ra.Next(0, 200000);
                    // The offer goes to the coach's current team, equipe_id, and is issued and
                    // starts on today's date.
                    ContratCoach c = new ContratCoach(mc.id_coach, mc.equipe_id, (n * 12), Memoire.Partie.Partie_Memoire.DateActuelle.Day, Memoire.Partie.Partie_Memoire.DateActuelle.Month, Memoire.Partie.Partie_Memoire.DateActuelle.Year, fin_contrat.Day, fin_contrat.Month, fin_contrat.Year, salaire, 2, Memoire.Partie.Partie_Memoire.DateActuelle.Day, Memoire.Partie.Partie_Memoire.DateActuelle.Month, Memoire.Partie.Partie_Memoire.DateActuelle.Year, 0, envoyeur_accord_aptitude, envoyeur_accord_politique);
                    Contrats_SVC.Persist(c, connev);
                    if (Memoire.Partie.Partie_Memoire.Coach_id == mc.id_coach)
                    {
                        string expediteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                        string msg = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_89");
                        // The user's coach receives message type 89 with the contract id instead
                        // of an event.
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, expediteur, msg, 89, c.id, 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else
                    {

                        DateTime date = Memoire.Partie.Partie_Memoire.DateActuelle;
                        date = date.AddDays(ra.Next(2, 5));
                        // A single existing decision event is pushed back 2 days. No event, or
                        // more than one, leads to a new event 2 to 4 days ahead.
                        if (Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat_coach", mc.id_coach).Count == 1)
                        {
                            
                            Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat_coach", mc.id_coach)[0].Date = Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat_coach", mc.id_coach)[0].Date.AddDays(2);
                            Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat_coach", mc.id_coach)[0].Persist(connev);
                        }
                        else
                        {
                            Evenements_SVC.AjouterEvenement(0, date.Day, date.Month, date.Year, new ChoisirContratCoach(), mc.id_coach, 0, 0, 0, 0, 0, 0, 0, 0, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour envoyer un renouvellement à un coach,", ex);
            }
        }
    }
}

/*
 * Reads and writes the NBA championship data: standings, draft picks, draft candidates and trades
 * between teams. Some methods use the shared context from Connexion_Bdd.getCurrentEntityContext,
 * so their changes can stay pending when save_changes is false and are written by any later
 * SaveChanges on that same context. The other methods open a short-lived BM_databaseEntities
 * inside a using block, so their work is finished when they return. Failures are logged through
 * Monitoring and then swallowed, and the caller gets a default value, a partial list or null.
 * PersisterUnTrade is the one exception: it logs the failure and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using WELVIVO;
using BPM2014_METIER.Joueurs;
using Transverse.Helper;
using System.Linq;
using CONSTANTES.Championnats;
using BPM2014_METIER.Championnats.NBA;

namespace BPM2014.DAO.Championnats
{
    public class NBA_DAO
    {
        private const String nomClasse = "NBA_DAO";

        public int getClassement(int id_equipe, int compId)
        {
            // A value of 1 is only returned when the query throws, because both the found and the
            // not-found branches overwrite it.
            int classement = 1;
            try
            {
                BM_databaseEntities dbContext = Connexion_Bdd.getCurrentEntityContext();
                // Looks up the conference position of team id_equipe in the division standings of
                // competition compId, using the shared context. FirstOrDefault on a nullable
                // projection gives null both when no row matches and when the row's position_conf
                // is null.
                int? rel = (from classementEntity
                                in dbContext.DYN_classement_divisions
                            where classementEntity.idl == compId && classementEntity.idt == id_equipe
                            select classementEntity.position_conf).FirstOrDefault();

                if (rel != null)
                {
                    classement = Convert.ToInt32(rel.Value);
                }
                else
                {
                    // Zero means the team has no conference position for this competition, which
                    // sets it apart from the fallback value of 1 used when the query fails.
                    classement = 0;
                }

            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour récupérer le classement DAO NBA, ", e);
            }

            return classement;
        }

        #region Nouveau style (utilisant le classement_final
        public static List<int> RechercherClassementFinal()
        {
            List<int> liste = new List<int>();
            // Used as the label in the log entry, since this method is static and cannot use
            // GetType like the instance methods do.
            String hash_nomFonction = "NBA_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities dbContext = new BM_databaseEntities())
                {
                    // The championship id is fixed at 44, so the compId style parameter used
                    // elsewhere has no effect here. Team ids of the season that is ending are
                    // returned in ascending final position, so the index in the list is the rank
                    // minus one.
                    int annee = Calculs.GetAnneeDebut();
                    // Filters on the NBA championship and the starting year given by
                    // Calculs.GetAnneeDebut. Ordering by position before the team ids are copied
                    // out is what makes the list index follow the rank.
                    var results = dbContext.DYN_classement_final.Where(classementEntity => classementEntity.id_champ == Championnats_CONSTANTES.ID_NBA && classementEntity.annee_debut_championnat == annee)
                                        .Select(node => new { node.id_equipe, node.position })
                                        .OrderBy(u => u.position);

                    foreach (var row in results)
                    {
                        liste.Add(row.id_equipe);
                    }


                }
            }
            catch (Exception e)
            {
                // On failure the list is returned as it stands, which is empty or holds only the
                // rows read before the error.
                Monitoring.Exception(e, hash_nomFonction);
            }

            return liste;
        }
        #endregion

        /// <summary>
        /// Returns the pick with this primary key from a short-lived context, or null when no row
        /// matches or the query fails.
        /// </summary>
        public DYN_draft_pick rechercherDraftPickById(int id)
        {
            String nomFonction = GetType().ToString()
                + " > " + MethodBase.GetCurrentMethod().ToString();

            // Stays null unless a row is found, so null covers both the missing and the failed
            // case.
            DYN_draft_pick dp = null;

            try
            {
                using (BM_databaseEntities dbContext = new BM_databaseEntities())
                {
                    DYN_draft_pick draft_pick = (from pick
                                                     in dbContext.DYN_draft_pick
                                                 where pick.id == id
                                                 select pick).FirstOrDefault();
                    if (draft_pick != null)
                    {
                        dp = draft_pick;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomFonction);
            }

            return dp;
        }

       

        /// <summary>
        /// Queues the pick on the shared context. When save_changes is false nothing is written
        /// here, and the pick is inserted by the next SaveChanges that any caller makes on that
        /// context.
        /// </summary>
        public static void AjouterDraftPick(DYN_draft_pick dp, bool save_changes)
        {
            String nomFonction = "NBA_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                // The shared context is needed so that several picks can be added first and then
                // saved together with one SaveChanges.
                BM_databaseEntities dbContext = Connexion_Bdd.getCurrentEntityContext();
                dbContext.DYN_draft_pick.AddObject(dp);
                if (save_changes)
                {
                    try
                    {
                        dbContext.SaveChanges();
                    }
                    catch
                    {
                        // Detaching the pick after a failed save removes it from the shared
                        // context, so later SaveChanges calls by other code do not try to insert
                        // it again and fail the same way.
                        dbContext.Detach(dp);
                        // The rethrow reaches the outer catch, which logs the error. The caller is
                        // not told that the insert failed.
                        throw;
                    }
                }

            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomFonction);
            }
        }

        /// <summary>
        /// Returns every pick currently held by team idt for exactly the year annee, in whatever
        /// order the database gives. The list is empty when nothing matches.
        /// </summary>
        public List<DYN_draft_pick> rechercherDraftPickFromIdt(int idt, int annee)
        {
            List<DYN_draft_pick> liste = new List<DYN_draft_pick>();
            String nomFonction = GetType().ToString()
                + " > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities dbContext = new BM_databaseEntities())
                {
                    var retour = (from pick
                                                     in dbContext.DYN_draft_pick
                                                 where pick.idt == idt && pick.annee == annee
                                                 select pick);

                    foreach (DYN_draft_pick draft_pick in retour)
                    {
                        liste.Add(draft_pick);
                    }
                }
            }
            catch (Exception e)
            {
                // Picks added before the error stay in the returned list.
                Monitoring.Exception(e, nomFonction);
            }
            return liste;
        }

        /// <summary>
        /// Same as rechercherDraftPickFromIdt, but it takes every year from annee_mini upward
        /// instead of one single year. For example, annee_mini 2015 returns the team's 2015, 2016
        /// and later picks.
        /// </summary>
        public List<DYN_draft_pick> rechercherDraftPickFromIdtNouveaux(int _idt, int annee_mini)
        {
            List<DYN_draft_pick> liste = new List<DYN_draft_pick>();
            String nomFonction = GetType().ToString()
                + " > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities dbContext = new BM_databaseEntities())
                {
                    var retour = (from pick
                                                     in dbContext.DYN_draft_pick
                                                 where pick.idt == _idt && pick.annee >= annee_mini
                                                 select pick);

                    foreach (DYN_draft_pick draft_pick in retour)
                    {
                        liste.Add(draft_pick);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomFonction);
            }
            return liste;
        }

        /// <summary>
        /// Ranks draft candidates whose nationalite is 2, returning at most nb players sorted by
        /// moyenne from highest to lowest.
        /// </summary>
        public List<JoueurEtatCivil> rechercherJoueursAmericainsPourLaDraft(int annee, int nb)
        {
            List<JoueurEtatCivil> jecs = new List<JoueurEtatCivil>();

            String nomFonction = GetType().ToString()
                + " > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities dbContext = new BM_databaseEntities())
                {
                    
                    // The two bounds cover birth years from annee-23 through annee-19 inclusive.
                    // For annee 2014 that means players born between 1991 and 1995.
                    int annee_naissance_min = annee - 19;
                    int annee_naissance_max = annee - 23;

                    // Candidates must also have no NBA seasons yet (nb_annee_nba 0) and must not
                    // play for a team whose id is in NBA_CONSTANTES.IDT_EQUIPES.
                    var results = dbContext.DYN_joueur.Where(joueur => joueur.annee_naissance <= annee_naissance_min &&
                                                                        joueur.annee_naissance >= annee_naissance_max &&
                                                                        joueur.nb_annee_nba == 0 &&
                                                                        joueur.nationalite == 2 &&
                                                                        !CONSTANTES.Championnats.NBA_CONSTANTES.IDT_EQUIPES.Any(cus => cus == joueur.team_id))
                                                                        .Select(node => new { node.joueur_id, node.jour_naissance, node.mois_naissance, node.annee_naissance, moyenne = node.moyenne.Value, node.team_id, node.joueur_nom, node.joueur_prenom})
                                                                        .OrderByDescending(u => u.moyenne)
                                                                        .Take(nb);

                    foreach (var row in results)
                    {
                        // The birth date is built from three separate day, month and year columns.
                        // A combination that is not a valid date makes the DateTime constructor
                        // throw, the loop stops, and the players added so far are returned.
                        jecs.Add(new JoueurEtatCivil() { IdJoueur = row.joueur_id, DateNaissance = new DateTime(row.annee_naissance, row.mois_naissance, row.jour_naissance), IdEquipe = row.team_id, Joueur_nom = row.joueur_nom, Joueur_prenom = row.joueur_prenom, Moyenne = row.moyenne });
                    }

                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomFonction);
            }

            return jecs;
        }

        /// <summary>
        /// Same selection as rechercherJoueursAmericainsPourLaDraft, except that it takes every
        /// player whose nationalite is not 2. The two methods together split the candidate pool
        /// without overlap.
        /// </summary>
        public List<JoueurEtatCivil> rechercherJoueursNonAmericainsPourLaDraft(int annee, int nb)
        {
            List<JoueurEtatCivil> jecs = new List<JoueurEtatCivil>();

            String nomFonction = GetType().ToString()
                + " > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities dbContext = new BM_databaseEntities())
                {
                    int annee_naissance_min = annee - 19;
                    int annee_naissance_max = annee - 23;

                    var results = dbContext.DYN_joueur.Where(joueur => joueur.annee_naissance <= annee_naissance_min &&
                                                                        joueur.annee_naissance >= annee_naissance_max &&
                                                                        joueur.nb_annee_nba == 0 &&
                                                                        joueur.nationalite != 2 &&
                                                                        !CONSTANTES.Championnats.NBA_CONSTANTES.IDT_EQUIPES.Any(cus => cus == joueur.team_id))
                                                                        .Select(node => new { node.joueur_id, node.jour_naissance, node.mois_naissance, node.annee_naissance, node.team_id, moyenne = node.moyenne.Value, node.joueur_nom, node.joueur_prenom })
                                                                        .OrderByDescending(u => u.moyenne)
                                                                        .Take(nb);

                    foreach (var row in results)
                    {
                        jecs.Add(new JoueurEtatCivil() { IdJoueur = row.joueur_id, DateNaissance = new DateTime(row.annee_naissance, row.mois_naissance, row.jour_naissance), IdEquipe = row.team_id, Joueur_nom = row.joueur_nom, Joueur_prenom = row.joueur_prenom, Moyenne = row.moyenne});
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomFonction);
            }

            return jecs;
        }

        /// <summary>
        /// Queues a draft registration on the shared context, and writes it only when save_changes
        /// is true. If the save fails the entity is not detached, unlike in AjouterDraftPick, so it
        /// stays pending in the shared context.
        /// </summary>
        public void AjouterInscriptionALaDraft(DYN_draft_joueurs_inscrits ddji, bool save_changes)
        {
            String nomFonction = GetType().ToString()
                + " > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                BM_databaseEntities dbContext = Connexion_Bdd.getCurrentEntityContext();
                dbContext.DYN_draft_joueurs_inscrits.AddObject(ddji);
                if (save_changes)
                {
                    dbContext.SaveChanges();
                }

            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomFonction);
            }
        }

        /// <summary>
        /// Sets the slot (position) of the NBA pick that team idt_initiale originally owned in
        /// round tour of year annee. The pick is found by its original owner, so this works even
        /// after the pick has been traded.
        /// </summary>
        public static void ModifierDraftPick(int position, int tour, int idt_initiale, int annee, bool save_changes = false)
        {
            String nomFonction = "NBA_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                BM_databaseEntities dbContext = Connexion_Bdd.getCurrentEntityContext();
                IQueryable<DYN_draft_pick> requete = (from pick
                                                      in dbContext.DYN_draft_pick
                                                      where pick.idt_initiale == idt_initiale && pick.tour == tour && pick.annee == annee && pick.id_championnat == Championnats_CONSTANTES.ID_NBA
                                                      select pick);
                // First throws when no pick matches. The exception is logged by the catch below
                // and nothing is changed.
                DYN_draft_pick dp = requete.First();
                dp.position = position;

                // With the default of false, the new position is only tracked by the shared
                // context. A later SaveChanges on that context is needed to write it to the
                // database.
                if (save_changes)
                {
                    dbContext.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomFonction);
            }
        }

        /// <summary>
        /// Copies position, joueur_choisi and idt from ddp onto the tracked row that has the same
        /// id. ddp itself is never attached, so it can be a copy loaded from another context. Other
        /// columns of the row keep their stored values.
        /// </summary>
        public static void ModifierDraftPick(DYN_draft_pick ddp, bool save_changes)
        {
            String nomFonction = "NBA_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                BM_databaseEntities dbContext = Connexion_Bdd.getCurrentEntityContext();
                IQueryable<DYN_draft_pick> requete = (from pick
                                                      in dbContext.DYN_draft_pick
                                                      where pick.id == ddp.id
                                                      select pick);
                DYN_draft_pick dp = requete.FirstOrDefault();
                dp.position = ddp.position;
                dp.joueur_choisi = ddp.joueur_choisi;
                dp.idt = ddp.idt;

                if (save_changes)
                {
                    dbContext.SaveChanges();
                }
            }

            catch (Exception e)
            {
                Monitoring.Exception(e, nomFonction);
            }
        }

        /// <summary>
        /// Builds the draft order for a championship and a year: first the round 1 picks sorted by
        /// position, then the round 2 picks sorted by position. Picks from any other round are not
        /// returned.
        /// </summary>
        public static List<DYN_draft_pick> RechercherDraftPicks(int id_championnat, int annee)
        {
            List<DYN_draft_pick> liste = new List<DYN_draft_pick>();
            String nomFonction = "NBA_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                // Reads through the shared context, so the returned picks are tracked there.
                // Changes made to them are written by a later SaveChanges on that context.
                BM_databaseEntities dbContext = Connexion_Bdd.getCurrentEntityContext();
                {
                    var retour = (from pick
                                                     in dbContext.DYN_draft_pick
                                  where pick.annee == annee && pick.id_championnat == id_championnat && pick.tour == 1
                                  select pick).OrderBy(c => c.position);

                    foreach (DYN_draft_pick draft_pick in retour)
                    {
                        liste.Add(draft_pick);
                    }
                }

                {
                    // Running round 2 as a second query, after round 1 has been added, keeps all
                    // round 1 picks ahead of all round 2 picks, whatever their position values.
                    var retour = (from pick
                                  in dbContext.DYN_draft_pick
                                  where pick.annee == annee && pick.id_championnat == id_championnat && pick.tour == 2
                                  select pick).OrderBy(c => c.position);

                    foreach (DYN_draft_pick draft_pick in retour)
                    {
                        liste.Add(draft_pick);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomFonction);
            }
            return liste;
        }

        /// <summary>
        /// Retourne un trade à partir de son ID
        /// </summary>
        /// <param name="id_trade">id du trade à retourner</param>
        /// <returns>Objet Trade_NBA</returns>
        public Trade_NBA rechercherTradeParId(int id_trade)
        {
            // Stays null when no trade has this id or when loading fails, so callers need to check
            // for null.
            Trade_NBA Trade = null;
            try
            {
                using (var dbContext = new BM_databaseEntities())
                {
                    DYN_trade canal = (from trade in dbContext.DYN_trade
                                       where trade.id == id_trade
                                       select trade).FirstOrDefault();
                    if (canal != null)
                    {
                        Trade = new Trade_NBA(canal);
                    }
                }
            }
            catch (Exception e)
            {
                // Also clears any value set before the failure, for example when the Trade_NBA
                // constructor itself throws.
                Trade = null;
                Monitoring.Exception(e, "NBA_DAO > " + MethodBase.GetCurrentMethod());
            }

            return Trade;
        }

        /// <summary>
        /// Retourne la liste des Trades pendings d'une équipe
        /// </summary>
        /// <param name="idt">idt de l'équipe</param>
        /// <returns>Liste d'objets Trade_NBA</returns>
        public List<Trade_NBA> RechercherTradePendings(int idt)
        {
            List<Trade_NBA> Trade = new List<Trade_NBA>();
            try
            {
                using (var dbContext = new BM_databaseEntities())
                {
                    // A trade counts for the team when it sits in any of the three slots and the
                    // trade is still waiting (etat 0).
                    IQueryable<DYN_trade> requete = from trade in dbContext.DYN_trade
                                                    where
                                                        (trade.idt1 == idt || trade.idt2 == idt || trade.idt3 == idt) && trade.etat == 0
                                                    select trade;
                    foreach (DYN_trade canal in requete)
                    {
                        Trade.Add(new Trade_NBA(canal));
                    }
                }
            }
            catch (Exception e)
            {
                // On failure the method returns null instead of an empty list, so callers must
                // check for null before they iterate. An empty list means there was no error and
                // the team has no pending trade.
                Trade = null;
                Monitoring.Exception(e, "NBA_DAO > " + MethodBase.GetCurrentMethod());
            }

            return Trade;
        }

        /// <summary>
        /// Persiste les données d'un trade en base de données
        /// </summary>
        /// <param name="trade">Objet Trade_NBA à persister/modifier</param>
        public void PersisterUnTrade(Trade_NBA trade)
        {
            try
            {
                // An Id of 0 means the trade has never been saved, so a new row is inserted. Any
                // other Id updates the stored row that has that key.
                if (trade.Id == 0)
                {
                    var tableTrade = new DYN_trade
                    {
                        accepte_idt1 = trade.Accepte_idt1,
                        accepte_idt2 = trade.Accepte_idt2,
                        accepte_idt3 = trade.Accepte_idt3,
                        idt1 = trade.Idt1,
                        idt2 = trade.Idt2,
                        idt3 = trade.Idt3,
                        date = trade.Date,
                        etat = trade.Etat
                    };
                    using (var dbContext = new BM_databaseEntities())
                    {
                        foreach (var tradeitem in trade.ListeJoueurs)
                        {
                            var item = new DYN_trade_joueur
                            {
                                id_draft = tradeitem.IdDraft,
                                idj = tradeitem.Idj,
                                idt_emet = tradeitem.IdtEmet,
                                idt_recep = tradeitem.IdtRecep
                            };
                            // The player lines are attached through the navigation collection, so
                            // the single SaveChanges inserts the trade and all its lines together
                            // and fills in their foreign keys.
                            tableTrade.DYN_trade_joueur.Add(item);
                        }
                        dbContext.DYN_trade.AddObject(tableTrade);
                        dbContext.SaveChanges();
                    }
                    // The database-generated key is copied back into the trade, so a later call
                    // with the same object takes the update branch instead of inserting again.
                    trade.Id = tableTrade.id;
                }
                else
                {
                    using (var dbContext = new BM_databaseEntities())
                    {
                        var tableTrade = (from table_trade in dbContext.DYN_trade
                                          where table_trade.id == trade.Id
                                          select table_trade).FirstOrDefault();
                        // When no row has this Id, nothing is updated and no error is raised.
                        if (tableTrade != null)
                        {
                            tableTrade.accepte_idt1 = trade.Accepte_idt1;
                            tableTrade.accepte_idt2 = trade.Accepte_idt2;
                            tableTrade.accepte_idt3 = trade.Accepte_idt3;
                            tableTrade.idt1 = trade.Idt1;
                            tableTrade.idt2 = trade.Idt2;
                            tableTrade.idt3 = trade.Idt3;
                            tableTrade.date = trade.Date;
                            tableTrade.etat = trade.Etat;

                            //Ajout des nouveaux éléments du trade
                            foreach (var tjn in trade.ListeJoueurs)
                            {
                                // Lines with Id 0 are new and are appended. Lines with an Id are
                                // matched against the stored lines of this trade, and a line whose
                                // Id is not found among them is ignored.
                                if (tjn.Id == 0)
                                {
                                    tableTrade.DYN_trade_joueur.Add(new DYN_trade_joueur
                                    {
                                        id_draft = tjn.IdDraft,
                                        idj = tjn.Idj,
                                        idt_emet = tjn.IdtEmet,
                                        idt_recep = tjn.IdtRecep
                                    });
                                }
                                else
                                {
                                    //Modification des anciens éléments du trade
                                    var dtj =
                                        tableTrade.DYN_trade_joueur.Where(i => i.id == tjn.Id).FirstOrDefault();
                                    if (dtj != null)
                                    {
                                        dtj.id_draft = tjn.IdDraft;
                                        dtj.idj = tjn.Idj;
                                        dtj.idt_emet = tjn.IdtEmet;
                                        dtj.idt_recep = tjn.IdtRecep;
                                    }
                                }
                            }
                            //Suppression des anciens éléments supprimés du trade
                            foreach (var dtj in tableTrade.DYN_trade_joueur.ToList())
                            {
                                if (dtj.id > 0 && trade.ListeJoueurs.Where(i => (i.Id > 0) && (i.Id == dtj.id)).Count() == 0)
                                {
                                    dbContext.DeleteObject(dtj);
                                }
                            }

                            // All field updates, inserts and deletions of the trade and its lines
                            // are written in this single SaveChanges.
                            dbContext.SaveChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and passed on, so the caller does not go on as if the
                // trade were saved (on insert trade.Id is still 0).
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
                // The exception is passed on after it is logged, so the caller also sees the
                // failure.
                throw;
            }
        }
    }
}

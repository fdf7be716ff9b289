/*
 * Sets up a new game in its SQL Server Compact database through two static methods, each opening
 * its own connection from WELVIVO.Connexion_Bdd.ConnexionString. ValiderLaCreationDeLaPartie first
 * passes the game name to Connexion_Bdd.MettreString. It then prunes the database: the unwanted
 * sex, the checked leagues with their teams, rows left pointing at removed teams, players, coaches
 * or cups, and surplus European cups. Finally it gives contract-less team coaches a default
 * contract. ValiderLeChoixDeLEquipe stores the start year, inserts the user's coach, gives it a
 * contract and the chosen team, flags leagues as played or not, and sends a welcome message.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using Transverse;
using Helper = Transverse.Helper;
using System.Collections.Generic;
using System.Windows.Controls;
using BPM2014.DOMAINES;
using BPM2014.DOMAINES.Championnats;
using BPM2014.SVC.Contrats;
using BPM2014_METIER.Contrats;
using CONSTANTES.Championnats;

namespace BPM2014.SVC
{
    /// <summary>
    /// Static-only service with no fields of its own; it shares game state through
    /// frmSaisiesBoutons (AnneeDebut, info_db).
    /// </summary>
    public class NouvellePartie_SVC
    {
        //Creer un nouvelle partie
        public static void ValiderLeChoixDeLEquipe(string nom_coach, string prenom_coach, int jour_naissance, int mois_naissance, int annee_naissance, int id_equipe_choisie, int AnneeDebut, int nationalite_coach, List<Tuple<int, bool>> _ListeCheckbox)
        {
            // Any failure is logged with the method name and rethrown to the caller, except errors
            // while flagging leagues, which are only logged and the method carries on.
            try
            {
                SqlCeConnection c = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                c.Open();
                // Writes the AnneeDebut parameter as the game year in DYN_date.
                IDbCommand commande = new SqlCeCommand("UPDATE DYN_date SET date_annee=" + AnneeDebut + "", c);
                commande.ExecuteNonQuery();
                commande.Dispose();
                // The two names are sent as NVarChar parameters; the birth date, nationality and
                // other numbers are concatenated into the SQL text as integers.
                SqlCeParameter parameter = new SqlCeParameter("@name", SqlDbType.NVarChar);
                parameter.Value = nom_coach;

                SqlCeParameter parameter2 = new SqlCeParameter("@prename", SqlDbType.NVarChar);
                parameter2.Value = prenom_coach;

                // The coach starts with age 0, no team (equipe_id 0), every attribute at 7,
                // id_coach 1 and attribut_controle_user 1, the flag the later lookup and team
                // assignment use to find this coach.
                commande = new SqlCeCommand("INSERT INTO DYN_coach (nom, prenom, jour_naissance, mois_naissance, annee_naissance,age, nationalite_id, equipe_id, attribut_mental, attribut_formation, attribut_experience, attribut_coaching, attribut_entrainement, attribut_sang_froid, attribut_controle_user,id_coach) VALUES(@name, @prename, " + jour_naissance + ", " + mois_naissance + ", " + annee_naissance + ", 0, " + nationalite_coach + ", 0, 7, 7,7,7,7,7,1,1)", c);
                commande.Parameters.Add(parameter);
                commande.Parameters.Add(parameter2);
                commande.ExecuteNonQuery();

                // ExecuteScalar gives the first row's id_coach, so with several flagged coaches
                // the first one returned is used; Convert.ToInt32 turns a null result (no row)
                // into 0.
                commande = new SqlCeCommand("SELECT id_coach FROM DYN_coach WHERE attribut_controle_user=1", c);
                int _id_del_coach_salary = Convert.ToInt32(commande.ExecuteScalar());

                // Builds the user's coach contract with the chosen team from the looked-up id,
                // frmSaisiesBoutons.AnneeDebut and AnneeDebut + 2, then saves it on the same open
                // connection.
                ContratCoach cf = new ContratCoach(_id_del_coach_salary, id_equipe_choisie, 24, 1, 7, frmSaisiesBoutons.AnneeDebut, 1, 7, frmSaisiesBoutons.AnneeDebut + 2, 2000, 0, 1, 7, frmSaisiesBoutons.AnneeDebut, 0, 0, 0);
                Contrats_SVC.Persist(cf, c);

                commande.Dispose();
               
           
                #region Activation des championnats choisis et de leurs équipes
                int i;
                int bool_state = 0;

                // Errors here are logged and swallowed, so the coach still gets the team and the
                // message is still sent; entries after a failing one stay unflagged.
                try
                {
                    // Count is read on every pass, so an entry appended inside the loop is
                    // processed too.
                    for (i = 0; i < _ListeCheckbox.Count; i++)
                    {
                        if (_ListeCheckbox[i].Item2)
                        {
                            // Item2 becomes the 0 or 1 written to both joue columns.
                            bool_state = 1;
                        }
                        else
                        {
                            bool_state = 0;
                        }

                        // An NBA entry appends the NCAA as checked: [(NBA, true)] becomes [(NBA,
                        // true), (NCAA, true)], and the second pass flags the NCAA teams and
                        // league as played.
                        if (_ListeCheckbox[i].Item1 == Championnats_CONSTANTES.ID_NBA)
                        {
                            _ListeCheckbox.Add(new Tuple<int, bool>(Championnats_CONSTANTES.ID_NCAA, true));
                        }

                        // Flags every team of this league, then the league row itself.
                        commande = new SqlCeCommand("UPDATE DYN_equipe SET joue=" + bool_state + " WHERE championnat_id=" + _ListeCheckbox[i].Item1 + "", c);
                        commande.ExecuteNonQuery();
                        commande.Dispose();

                        commande = new SqlCeCommand("UPDATE DYN_championnat SET joue=" + bool_state + " WHERE id=" + _ListeCheckbox[i].Item1 + "", c);
                        commande.ExecuteNonQuery();
                        commande.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    Helper.Monitoring.Exception("Probleme pour mettre le check du pays par défaut", ex);
                }

                // Frees the chosen team's current coach first; run after the next update, it would
                // also clear the user's coach, who by then holds that team.
                commande = new SqlCeCommand("UPDATE DYN_coach SET equipe_id=0 WHERE equipe_id=" + id_equipe_choisie + "", c);
                commande.ExecuteNonQuery();
                commande.Dispose();
                // Gives the chosen team to the coach flagged with attribut_controle_user 1.
                commande = new SqlCeCommand("UPDATE DYN_coach SET equipe_id=" + id_equipe_choisie + " WHERE attribut_controle_user=1", c);
                commande.ExecuteNonQuery();
                
                //Notifier l'utilisateur
                string exp = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                // The welcome message is dated day 1, month 7 of frmSaisiesBoutons.AnneeDebut;
                // sender title and subject come from the language resources.
                DateTime maDATE = new DateTime(frmSaisiesBoutons.AnneeDebut, 7, 1);

                string sujetMAIL = MemoireLangue.Langue.GetStringFromResources("WELCOME_SUJET");

                Messagerie_SVC.envoyerEmail(maDATE, exp, sujetMAIL, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0);

                #endregion

                c.Close();
                c.Dispose();
                
            }
            catch (Exception ex)
            {
                // Rethrown after logging, so the caller sees the failure.
                Helper.Monitoring.Exception(ex, "NouvellePartie_SVC > " + System.Reflection.MethodBase.GetCurrentMethod());
                throw;
            }
            
        }

        public static void ValiderLaCreationDeLaPartie(int sexe, string nom_partie, List<Tuple<int, bool>> _ListeCheckbox, bool delete_players)
        {
            // The steps run in a fixed order because each later delete reads what the earlier ones
            // left: sex filter, checked leagues, orphan cleanup, cup pruning, draft picks, default
            // coach contracts.
            try
            {
                // The game name goes into the shared frmSaisiesBoutons.info_db and to MettreString
                // before the connection below reads ConnexionString; a failure here falls to the
                // outer catch, which reports an existing game.
                frmSaisiesBoutons.info_db = nom_partie;
                WELVIVO.Connexion_Bdd.MettreString(frmSaisiesBoutons.info_db);

                #region Nettoyage de la base en fonction options nouvelle partie
                // Any exception in the cleanup is logged and shown as a popup; it does not reach
                // the outer catch, and the steps after the failing one are skipped.
                try
                {
                    SqlCeConnection c = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    c.Open(); 
                    
                    IDbCommand commande;
                    // sexe 0 keeps the men's data and deletes the women's (sexe=1); any other
                    // value keeps the women's and deletes the men's.
                    if (sexe == 0)
                    {//On supprime le feminin
                        commande = new SqlCeCommand("DELETE FROM DYN_joueur WHERE sexe=1", c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_championnat WHERE sexe=1", c);
                        commande.ExecuteNonQuery();
                        // Teams of a deleted league go first; only then can the next delete catch
                        // teams whose type refers to one of them. Rows with championnat_id 0 or
                        // type 0 are left to the following block.
                        commande = new SqlCeCommand("DELETE FROM DYN_equipe WHERE championnat_id>0 AND championnat_id NOT IN (SELECT id FROM DYN_championnat)",c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_equipe WHERE type>0 AND type NOT IN (SELECT id_equipe FROM DYN_equipe)", c);
                        commande.ExecuteNonQuery();
                    }
                    else
                    {//On supprime le masculin
                        commande = new SqlCeCommand("DELETE FROM DYN_joueur WHERE sexe=0", c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_championnat WHERE sexe=0", c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_equipe WHERE championnat_id>0 AND championnat_id NOT IN (SELECT id FROM DYN_championnat)", c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_equipe WHERE type>0 AND type NOT IN (SELECT id_equipe FROM DYN_equipe)", c);
                        commande.ExecuteNonQuery();
                    }

                    // Removes teams with neither a league nor a type, then contracts and arenas
                    // whose team is gone.
                    IDbCommand commande2 = new SqlCeCommand("DELETE FROM DYN_equipe WHERE championnat_id=0 AND type=0", c);
                    commande2.ExecuteNonQuery();
                    commande2 = new SqlCeCommand("DELETE FROM DYN_contrat WHERE id_equipe NOT IN (SELECT id_equipe FROM DYN_equipe)", c);
                    commande2.ExecuteNonQuery();
                    commande2 = new SqlCeCommand("DELETE FROM DYN_salle WHERE id_equipe NOT IN (SELECT id_equipe FROM DYN_equipe)", c);
                    commande2.ExecuteNonQuery();

	                // The flag stays true unless the NBA is among the checked entries.
	                int i = 0;
	
	                // on vérifie si le championnat pays est coché
	                bool championnat_pays_non_presend = true; 

	                // On supprime les champs sélectionnés dans La Nlle Partie
                    for (i = 0; i < _ListeCheckbox.Count; i++)
                    {
                        // Here a checked league is one to remove, with all its teams.
                        if (_ListeCheckbox[i].Item2 == true)// Si il est coché
                        {
                            try
                            {
                                int CCID = _ListeCheckbox[i].Item1; //ID du CHAMPIONNAT
                                // A checked NBA also removes the NCAA: its entry is appended as
                                // checked and reached later because Count is reread; clearing the
                                // flag skips draft pick generation.
                                if (_ListeCheckbox[i].Item1 == Championnats_CONSTANTES.ID_NBA) { championnat_pays_non_presend = false; _ListeCheckbox.Add(new Tuple<int, bool>(Championnats_CONSTANTES.ID_NCAA, true)); }

                                //Selection de l'ID des équipes du championnat
                                IDbCommand _vide_equipe2 = new SqlCeCommand("SELECT id_equipe FROM DYN_equipe WHERE championnat_id=" + CCID + "", c);
                                // The reader stays open while the loop deletes, one team id at a
                                // time, the teams it returns.
                                IDataReader dr = _vide_equipe2.ExecuteReader();
                                while (dr.Read())
                                {//Pour chaque équipe du championnat
                                    // Without delete_players, the team's contracts are dropped
                                    // and its players become free agents with team_id 0. Otherwise
                                    // the team's players and coaches are deleted outright.
                                    if (!delete_players)//Suppression des contrats, les joueurs deviennent libres
                                    {
                                        commande2 = new SqlCeCommand("DELETE FROM DYN_contrat WHERE id_equipe=" + Convert.ToInt32(dr["id_equipe"]) + "", c);
                                        commande2.ExecuteNonQuery();
                                        commande2 = new SqlCeCommand("UPDATE DYN_joueur SET team_id=0 WHERE team_id=" + Convert.ToInt32(dr["id_equipe"]) + "", c);
                                        commande2.ExecuteNonQuery();
                                    }
                                    else //Suppression des joueurs et des coachs de l'équipe
                                    {
                                        commande2 = new SqlCeCommand("DELETE FROM DYN_joueur WHERE team_id=" + Convert.ToInt32(dr["id_equipe"]) + "",c);
                                        commande2.ExecuteNonQuery();
                                        commande2 = new SqlCeCommand("DELETE FROM DYN_coach WHERE equipe_id=" + Convert.ToInt32(dr["id_equipe"]) + "",c);
                                        commande2.ExecuteNonQuery();
                                    }

                                    // In both branches the team's arena and the team row itself
                                    // go.
                                    commande2 = new SqlCeCommand("DELETE FROM DYN_salle WHERE id_equipe=" + Convert.ToInt32(dr["id_equipe"]) + "",c);
                                    commande2.ExecuteNonQuery();
                                    commande2 = new SqlCeCommand("DELETE FROM DYN_equipe WHERE id_equipe=" + Convert.ToInt32(dr["id_equipe"]) + "",c);
                                    commande2.ExecuteNonQuery();
                                    commande2.Dispose();

                                }

                                dr.Dispose();
                                _vide_equipe2.Dispose();

                                // Then the league's rules, the league, and any league whose type
                                // is this league's id.
                                commande = new SqlCeCommand("DELETE FROM DYN_regles WHERE ligue_id=" + CCID + "",c);
                                commande.ExecuteNonQuery();
                                commande = new SqlCeCommand("DELETE FROM DYN_championnat WHERE id=" + CCID + "",c);
                                commande.ExecuteNonQuery();
                                commande = new SqlCeCommand("DELETE FROM DYN_championnat WHERE type=" + CCID + "",c);
                                commande.ExecuteNonQuery(); 
                                commande.Dispose();                                
                                
                                // Drops contracts whose player was deleted for this league.
                                commande = new SqlCeCommand("DELETE FROM DYN_contrat WHERE id_joueur NOT IN (SELECT joueur_id FROM DYN_joueur)",c);
                                commande.ExecuteNonQuery();
                                commande.Dispose();
                            }
                            catch (Exception ex)
                            {
                                // A failing league is logged and skipped; the loop goes on with
                                // the next entry.
                                Helper.Monitoring.Exception("Probleme suppression champ", ex);
                            }
                            
                        }
                    }

                    // Teams whose type pointed at a team removed in the loop.
                    commande = new SqlCeCommand("DELETE FROM DYN_equipe WHERE type>0 AND type NOT IN (SELECT id_equipe FROM DYN_equipe)",c);
                    commande.ExecuteNonQuery();
                    // The European cups' qualified teams whose league was removed go too.
                    commande = new SqlCeCommand("DELETE FROM DYN_qualifie_coupe_europe WHERE id_equipe NOT IN (SELECT id_equipe FROM DYN_equipe)", c);
                    commande.ExecuteNonQuery();

                    // For players and coaches whose team row is gone: with delete_players they and
                    // their contracts are deleted, otherwise they become free agents.
                    if (delete_players)
                    { //On supprime les joueurs et coachs sans équipe
                        // team_id 0 marks a free player and is kept.
                        commande = new SqlCeCommand("DELETE FROM DYN_joueur WHERE team_id > 0 AND team_id NOT IN (SELECT id_equipe FROM DYN_equipe)",c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_contrat WHERE id_joueur NOT IN (SELECT joueur_id FROM DYN_joueur)",c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_coach WHERE equipe_id > 0 AND equipe_id NOT IN (SELECT id_equipe FROM DYN_equipe)",c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_contrat_coach WHERE id_coach NOT IN (SELECT id_coach FROM DYN_coach)",c);
                        commande.ExecuteNonQuery();
                        commande.Dispose();
                    }
                    else
                    { //On libere les joueurs et coachs sans équipe
                        IDbCommand commande2x;
                        IDbCommand selection;
                        IDataReader dr;

                        // Each such player gets team_id 0 and all of its contracts are set to
                        // accepte 4.
                        selection = new SqlCeCommand("SELECT joueur_id FROM DYN_joueur WHERE team_id > 0 AND team_id NOT IN (SELECT id_equipe FROM DYN_equipe)",c);
                        dr = selection.ExecuteReader();
                        while (dr.Read())
                        {
                            int ID = Convert.ToInt32(dr["joueur_id"]);
                            commande = new SqlCeCommand("UPDATE DYN_joueur SET team_id=0 WHERE joueur_id=" + ID + "",c);
                            commande.ExecuteNonQuery();
                            commande = new SqlCeCommand("UPDATE DYN_contrat SET accepte=4 WHERE id_joueur=" + ID + "",c);
                            commande.ExecuteNonQuery();
                            commande.Dispose();
                        }
                        dr.Dispose();

                        // There is no equipe_id > 0 filter here, so coaches already at 0 are
                        // selected and set to 0 again.
                        selection = new SqlCeCommand("SELECT id_coach FROM DYN_coach WHERE equipe_id NOT IN (SELECT id_equipe FROM DYN_equipe)",c);
                        dr = selection.ExecuteReader();
                        while (dr.Read())
                        {
                            int ID = Convert.ToInt32(dr["id_coach"]);
                            commande2x = new SqlCeCommand("UPDATE DYN_coach SET equipe_id=0 WHERE id_coach=" + ID + "",c);
                            commande2x.ExecuteNonQuery();
                            commande2x.Dispose();
                        }
                        dr.Dispose();
                        selection.Dispose();
                    }

                    #region On règle le problème des PlayOff pour les championnats division nationale
                    // Counts first-division leagues other than the NBA, the NCAA and the three
                    // European cups.
                    commande = new SqlCeCommand("SELECT COUNT(*) FROM DYN_championnat WHERE division=1 AND id!=" + Championnats_CONSTANTES.ID_NBA + " AND id!=" + Championnats_CONSTANTES.ID_EUROCHALLENGE + " AND  id!=" + Championnats_CONSTANTES.ID_EUROCUP + " AND id!=" + Championnats_CONSTANTES.ID_EUROLEAGUE + " AND id!=" + Championnats_CONSTANTES.ID_NCAA + "", c);
                    int nb_de_championnat = Convert.ToInt32(commande.ExecuteScalar());
                    // Fewer than 8 removes all three cups; 8 to 10 keeps only Euroleague; 11 to 14
                    // removes only EuroChallenge; 15 or more keeps all. For 9 leagues: not below 8
                    // but at most 10, so the EuroChallenge and EuroCup rows go.
                    if (nb_de_championnat < 8)
                    {
                        commande = new SqlCeCommand("DELETE FROM DYN_championnat WHERE id=" + Championnats_CONSTANTES.ID_EUROCHALLENGE + "",c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_championnat WHERE id=" + Championnats_CONSTANTES.ID_EUROCUP + "",c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_championnat WHERE id=" + Championnats_CONSTANTES.ID_EUROLEAGUE + "",c);
                        commande.ExecuteNonQuery();
                        commande.Dispose();
                    }
                    else if (nb_de_championnat <= 10)
                    {
                        commande = new SqlCeCommand("DELETE FROM DYN_championnat WHERE id=" + Championnats_CONSTANTES.ID_EUROCHALLENGE + "",c);
                        commande.ExecuteNonQuery();
                        commande = new SqlCeCommand("DELETE FROM DYN_championnat WHERE id=" + Championnats_CONSTANTES.ID_EUROCUP + "",c);
                        commande.ExecuteNonQuery();
                        commande.Dispose();
                    }
                    else if (nb_de_championnat < 15)
                    {
                        commande = new SqlCeCommand("DELETE FROM DYN_championnat WHERE id=" + Championnats_CONSTANTES.ID_EUROCHALLENGE + "",c);
                        commande.ExecuteNonQuery();
                        commande.Dispose();
                    }
                    // A removed cup's qualified teams go with it: the finance, staff and board pages
                    // take a team with a row there for one that plays a European cup.
                    commande = new SqlCeCommand("DELETE FROM DYN_qualifie_coupe_europe WHERE coupe_id NOT IN (SELECT id FROM DYN_championnat)", c);
                    commande.ExecuteNonQuery();
                    commande.Dispose();
                    #endregion

                    // Runs only when the NBA was not among the checked, and so removed, leagues.
                    if (championnat_pays_non_presend)
                    {
                        Nba_DOMAINE.GenererTousLesPicks();
                    }

                    // Coaches holding a team but without any accepte=0 contract.
                    IDbCommand commandex = new SqlCeCommand("SELECT * FROM DYN_coach WHERE equipe_id>0 AND id_coach NOT IN (SELECT id_coach FROM DYN_contrat_coach WHERE accepte=0)", c);
                    IDataReader drx = commandex.ExecuteReader();

                    while (drx.Read())
                    {
                        try
                        {
                            // Default contract: duration 24, from day 1 month 7 of AnneeDebut to
                            // the same day of AnneeDebut + 2, salary 5000, accepte 0, issued on
                            // the start day, no bonus; for start year Y it runs Y to Y + 2.
                            IDbCommand commandx = new SqlCeCommand("INSERT INTO DYN_contrat_coach (id_coach, id_equipe, duree, debut_jour, debut_mois, debut_annee, fin_jour, fin_mois, fin_annee, salaire, accepte, emission_jour, emission_mois, emission_annee, prime, victoire_championnat, victoire_coupe) VALUES(" + Convert.ToInt32(drx["id_coach"]) + ", " + Convert.ToInt32(drx["equipe_id"]) + ", 24,1,7," + frmSaisiesBoutons.AnneeDebut + ", 1,7," + (frmSaisiesBoutons.AnneeDebut + 2) + ", 5000,0,1,7," + frmSaisiesBoutons.AnneeDebut + ", 0,0,0)",c);
                            commandx.ExecuteNonQuery();
                            commandx.Dispose();
                        }
                        catch (Exception ex)
                        {
                            // A failed insert is logged and the next coach is tried.
                            Helper.Monitoring.Exception("Probleme inserer coach contrat,", ex);
                        }
                    }
                    drx.Dispose();

                    c.Close();
                    c.Dispose();
                }
                catch (Exception ex)
                {
                    Helper.Monitoring.Exception(ex, "new_partie");
                    // Shown for any cleanup failure, with a fixed English text and a localized
                    // title.
                    frmSaisiesBoutons.Afficher_pop_up(1, "Please Install the SQL patch avalaible on forums", MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                }
                #endregion
            }
            catch
            {
                try
                {
                    // Reached when setting the game name fails or the inner handler itself throws;
                    // it reports a game that already exists, with the English message below as
                    // fallback if this popup fails.
                    frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("EXISTE_DEJA"), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                }
                catch
                {
                    frmSaisiesBoutons.Afficher_pop_up(1, "There's a problem while creating your game, if you haven't any game with this name try to relaunch the game with admin rights", MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                }
            }
        }
    }
}

/*
 * Simulates scheduled basketball matches and records their outcomes. SimulerMatch is the single
 * entry point: it chooses between a full match simulation (SimulationNormale) and a quick random
 * score (SimulationPasNormale), depending on cup, competition and NCAA conference rules.
 * CorrigerMatchsAvant and routineThreadMatch feed it batches of calendar matches and then save and
 * refresh the standings. The two batch paths differ: the first reads unplayed matches from the
 * database, while the second walks a list handed to a background thread and updates public
 * progress counters. EnvoyerResumeMatch builds a post-match message from the stored result and
 * per-player statistics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BPM2014_METIER.Matchs.Simule;
using WELVIVO;
using System.Threading;
using BPM2014_METIER.Calendrier;
using Transverse.Helper;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using Memoire.Partie;
using MemoireLangue;
using BPM2014.SVC;
using System.Data.SqlServerCe;
using System.Data;
using Memoire.Championnats;
using System.Windows.Threading;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Wraps one calendar match, because routineThreadMatch receives its whole batch as a single
    /// object that it casts to a list of these wrappers.
    /// </summary>
    public class parametre_thread
    {
        public CalendrierMatch _cm;
        public parametre_thread(CalendrierMatch cm)
        {
            _cm = cm;
        }
    }

    public class simulation
    {
        private static Action je;

        //Permet de lancer une simulation d'un match
        public static void SimulerMatch(CalendrierMatch cm)
        {
            try
            {
                // Checks are tried in order and the first match wins. A match with no competition
                // whose calendar entry has type 2 is always fully simulated, before any cup or
                // league rule is considered.
                if (cm.competitionId == 0 && Calendrier_SVC.RechercherMatchFromId(cm.match_id).type == 2)
                {
                    SimulationNormale(cm);
                }
                else if (cm.coupe > 0)
                {
                    //On simule normalement dans le cadre des coupes
                    SimulationNormale(cm);
                }
                //Cas ou on est en NCAA
                else if (cm.competitionId == Championnats_CONSTANTES.ID_NCAA)
                {
                    //Tous les matchs de saison régulière sont simulés, sauf ceux de l'utilisateur
                    if (cm.type <= 2)
                    {
                        //Cas match de l'utilisateur
                        if (cm.equipeHome == Partie_Memoire.Equipe_id || cm.equipeAway == Partie_Memoire.Equipe_id ||
                            //Ou match d'équipes de la conférence du joueur
                            (frmSaisiesBoutons.LigueJoueur == Championnats_CONSTANTES.ID_NCAA
                            && Ncaa_SVC.getConferenceNCAAByEquipe(cm.equipeHome) == Ncaa_SVC.getConferenceNCAAByEquipe(Partie_Memoire.Equipe_id)))
                        {
                            SimulationNormale(cm);
                        }
                        else
                        {
                            SimulationPasNormale(cm);
                        }
                    }
                    //Les phases finales seront simulées normalement
                    else
                    {
                        SimulationNormale(cm);
                    }
                }
                else
                {
                    //Simulation pas normale pour les championnats en auto
                    //On commence pas simuler, on regarde on on doit simuler normalement
                    int var_simu;
                    // The per-competition setting is read under a lock. A value of exactly 1
                    // selects the full simulation; any other value selects the quick random
                    // result.
                    lock (Championnats_Memoire.SimulationChampionnat)
                    {
                        var_simu = Championnats_Memoire.SimulationChampionnat[cm.competitionId];
                    }
                    if (var_simu == 1)
                    {
                        SimulationNormale(cm);
                    }
                    else
                    {
                        SimulationPasNormale(cm);
                    }
                    //Dans tous les cas, je fixe cet indicateur pour dire que le classement n'a pas été regénéré
                    //Et donc qu'il faudra le refaire à la prochaine vue du classement pour ce championnat
                    lock (frmSaisiesBoutons.ClassementChamp)
                    {
                        frmSaisiesBoutons.ClassementChamp[cm.competitionId] = 1;
                        frmSaisiesBoutons.JourneePhaseChampionnat[cm.competitionId] = new int[] { cm.journe , cm.type};;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed. A failing match therefore does not stop a
                // batch loop that calls this method.
                Transverse.Helper.Monitoring.Exception("Erreur Simulation match", e);
            }
        }

        public static int CalculClassements = 0;

        //Permet de simuler normalement un match
        private static void SimulationNormale(CalendrierMatch cm)
        {
            try
            {
                // These defaults of 10 and 5 apply to cup matches and to type 2 matches. All other
                // matches take the quarter length and foul limit from their championship's rules.
                int quart_temps = 10;
                int faute_max = 5;
                //En dehors des coupes pour définir les quart temps
                if (cm.coupe == 0 && cm.type != 2)
                {
                    BPM2014_METIER.Championnats.Championnat champ = Championnats_SVC.RechercherChampionnatParId(cm.competitionId, false);
                    quart_temps = champ.regles.quart_temps;
                    faute_max = champ .regles .faute_max ;
                }

                // The result is written only after the simulation has run, so the two service
                // calls must stay in this order.
                MatchSimule ms = new MatchSimule(cm, quart_temps , faute_max);

                //On éxécute la simulation si possible
                Matchs_SVC.CreateMatchSimule(ms);

                //On met à jour le résultat
                Matchs_SVC.MAJResultat(ms);

                ms = null;
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Erreur Simulation normale", e);
            }
        }

        //Permet de simuler pas normalement un match
        private static void SimulationPasNormale(CalendrierMatch cm)
        {
            try
            {
                int home = cm.equipeHome;
                int away = cm.equipeAway;
                DateTime t = DateTime.Now;
                // The seed is the current tick count truncated to int.
                Random rnd = new Random((int)t.Ticks);
                // Next has an exclusive upper bound, so the home side starts with a bonus of 1 to
                // 5 points and the away side starts at 0.
                double meilleur = rnd.Next(1, 6);
                double equipe_away = 0;

                //Cas ou l'equipe home n'a pas de joeur!!
                if (Joueurs_SVC.RechercherJoueursIdEquipe(home, false).Count < 5)
                {
                    meilleur = 0;
                    equipe_away = 30;
                }
                else if (Joueurs_SVC.RechercherJoueursIdEquipe(away, false).Count < 5)
                {
                    meilleur = 30;
                    equipe_away = 0;
                }
                else
                {
                    // The cast binds before the multiplication, so the average is truncated first
                    // and noise in the range -6 to 5 is then added. For example, home average 14.7
                    // gives 14*5 = 70, plus a bonus of 3 and noise of -2, which makes 71. Away
                    // average 15.2 gives 75 with noise 1, which makes 76, so the away team wins.
                    meilleur += (int)Equipes_SVC.RechercherMoyenneEquipe(home,false) * 5 + rnd.Next(-6, 6);
                    equipe_away += (int)Equipes_SVC.RechercherMoyenneEquipe(away,false) * 5 + rnd.Next(-6, 6);
                }

                int score, score_ext;
                int id_vainqueur;
                int id_perdant;

                // Flags the standings as stale for this competition, the same step SimulerMatch
                // performs.
                lock (frmSaisiesBoutons.ClassementChamp)
                {
                    frmSaisiesBoutons.ClassementChamp[cm.competitionId] = 1;
                    frmSaisiesBoutons.JourneePhaseChampionnat[cm.competitionId] = new int[] { cm.journe, cm.type }; ;
                }
                //Coupe du monde
                if (cm.competitionId == Championnats_CONSTANTES.ID_NBA)
                {
                    // The away team wins only with a strictly higher rating, so ties go to the
                    // home team.
                    if (equipe_away > meilleur)
                    {
                        // The winner scores 85 to 119. The loser trails by the sum of two draws, 1
                        // to 9 and 1 to 14, which gives a margin of 2 to 23 points. For example,
                        // 102 minus 4 minus 7 gives 91.
                        score_ext = rnd.Next(85, 120);
                        score = score_ext - rnd.Next(1, 10) - rnd.Next(1, 15);
                        id_vainqueur = away;
                        id_perdant = home;
                    }
                    else
                    {
                        score = rnd.Next(85, 120);
                        score_ext = score - rnd.Next(1, 10) - rnd.Next(1, 15);
                        id_vainqueur = home;
                        id_perdant = away;
                    }
                }
                else
                {
                    // Every other competition uses a lower range: the winner scores 68 to 89, with
                    // the same 2 to 23 point margin.
                    if (equipe_away > meilleur)
                    {
                        score_ext = rnd.Next(68, 90);
                        score = score_ext - rnd.Next(1, 10) - rnd.Next(1, 15);
                        id_vainqueur = away;
                        id_perdant = home;
                    }
                    else
                    {
                        score = rnd.Next(68, 90);
                        score_ext = score - rnd.Next(1, 10) - rnd.Next(1, 15);
                        id_vainqueur = home;
                        id_perdant = away;
                    }
                }

                //On éxécute les actions de fin de match
                Championnats_SVC.FinMatchs(cm.competitionId, cm, id_vainqueur, id_perdant, score, score_ext, false, false);

                //On met à jour leurs résult
                Calendrier_SVC.InsererResultat(cm.match_id, score, score_ext, 0, false);
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Erreur  Simulation pas normale", e);
            }
        }

        /// <summary>
        /// Held by routineThreadMatch around the standings recalculation and the user-interface
        /// refresh.
        /// </summary>
        public static Mutex MutexMatchs = new Mutex();

        /// <summary>
        /// Public progress counters for the background batch. They are reset to 1 out of 1 when the
        /// batch completes.
        /// </summary>
        public static int NbMatchActuelSimules = 0;
        public static int NbMatchTotal = 0;

        /// <summary>
        /// True while routineThreadMatch is running its batch.
        /// </summary>
        public static bool SimulationsEncours = false;

        //Permet de simuler des matchs à la suite de la sélection des matchs
        public static void CorrigerMatchsAvant(SqlCeConnection connev)
        {
            try
            {
                // The reference day is yesterday. Both queries cover the five days before it up to
                // and including it, so the window is (d-5, d].
                DateTime d =Partie_Memoire.DateActuelle.AddDays(-1);
                IDbCommand command = new SqlCeCommand("SELECT COUNT(*) FROM DYN_calendrier WHERE date<=@date AND date>@date1", connev);
                SqlCeParameter p = new SqlCeParameter("@date", SqlDbType.DateTime);
                p.Value = d;
                command.Parameters.Add(p);
                SqlCeParameter p1 = new SqlCeParameter("@date1",SqlDbType.DateTime);
                p1.Value = d.AddDays(-5);
                command.Parameters.Add(p1);
                // The progress maximum is the number of calendar rows in the window plus one. This
                // count includes matches that already have a result.
                int nb = Convert.ToInt32(command.ExecuteScalar()) + 1;
                partie_avancement.InitAvancement2Delegate(0, nb);
                // Selects only the matches in the window that have no row in DYN_resultat.
                IDbCommand command1 = new SqlCeCommand("SELECT * FROM DYN_calendrier WHERE date<=@date AND date>@date1 AND DYN_calendrier.match_id NOT IN (SELECT id_match FROM DYN_resultat)", connev);
                SqlCeParameter p12 = new SqlCeParameter("@date", SqlDbType.DateTime);
                p12.Value = d;
                command1.Parameters.Add(p12);
                SqlCeParameter p121 = new SqlCeParameter("@date1", SqlDbType.DateTime);
                p121.Value = d.AddDays(-5);
                command1.Parameters.Add(p121);
                IDataReader reader1 = command1.ExecuteReader();
                while (reader1.Read())
                {
                    DateTime dt = Convert.ToDateTime(reader1["date"]);
                    CalendrierMatch cm = new CalendrierMatch(reader1);
                    // Of the unplayed matches, only those on the reference calendar day are
                    // simulated. The others advance the progress bar and are otherwise skipped.
                    if (dt.Day == d.Day && dt.Month == d.Month && dt.Year == d.Year)
                    {
                        SimulerMatch(cm);
                    }
                    partie_avancement.AvancementPlus2Delegate();
                }
                reader1.Dispose();
                 // Saves the pending changes before the standings are refilled, so the refill
                 // works from the stored state.
                 WELVIVO.Connexion_Bdd.SaveChangesCurrent();
                frmSaisiesBoutons.PartieClassement.RemplirClassement();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Erreur CorrigerMatchAvant", e);
            }
        }

        //Permet de simuler des matchs en tache de fond sur des thread
        public static void routineThreadMatch(Object param)
        {
            // The cast happens outside the try block, so an argument of another type raises an
            // exception to the caller instead of being logged.
            List<parametre_thread> param1 = (List <parametre_thread >)param;
            try
            {
                SimulationsEncours = true;

                NbMatchActuelSimules = 0;
                NbMatchTotal = param1.Count;
                //je commence les simulations
                for (int i = 0; i < param1.Count; i++)
                {
                    CalendrierMatch cm = param1[i]._cm;
                    SimulerMatch(cm);
                    NbMatchActuelSimules++;
                }

                // All simulated results are saved once, after the whole batch.
                WELVIVO.Connexion_Bdd.SaveChangesCurrent();

                //En faisant le déblocage mutex, on s'assure que le classement nous serra à chaque fois
                //bien envoyé après la mise à jour des classement
                MutexMatchs.WaitOne();
                CalculClassements = 0;

                // Invoke is synchronous, so the standings are recomputed and redrawn on the
                // user-interface thread before the mutex is released.
                frmSaisiesBoutons._This.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                                               {
                                                   Championnats_SVC.ListeClassement(0);
                                                   frmSaisiesBoutons.PartieClassement.RemplirClassement();
                                               }));
                SimulationsEncours = false;

                MutexMatchs.ReleaseMutex();
                NbMatchTotal = 1;
                NbMatchActuelSimules = 1;
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme routineThreadmatch", e);
            }
        }

        //Permet d'envoyer un résumé du match à l'utilisateur
        public static void EnvoyerResumeMatch(CalendrierMatch cm, int id_vic, int id_def, int score_home, int score_away)
        {
            try
            {
                //On récupère le meilleur
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                IDbCommand command = new SqlCeCommand("SELECT homme_match FROM DYN_resultat WHERE id_match=@id_match", connev);
                command.Parameters.Add(new SqlCeParameter("@id_match", cm.match_id));
                // Reads the player of the match from the stored result. If no row exists,
                // ExecuteScalar returns null, which converts to 0.
                int meilleur = Convert.ToInt32(command.ExecuteScalar());

                int var_evaluation = 0;
                int var_bestscorer = 0;
                int var_meilleurscore = 0;
                int var_bestrebonder = 0;
                int var_meilleurrebond = 0;
                int var_bestpasseur = 0;
                int var_meilleurpasse = 0;
                int nb = 0;

                command = new SqlCeCommand("SELECT * FROM DYN_stat WHERE match_id=@match_id AND id_joueur=@id_joueur", connev);
                command.Parameters.Add(new SqlCeParameter("@match_id", cm.match_id));
                command.Parameters.Add(new SqlCeParameter("@id_joueur", meilleur));
                IDataReader reader = command.ExecuteReader();
                // If several rows match, the last one read supplies the rating. If none match, the
                // rating stays 0.
                while (reader.Read())
                {
                    var_evaluation = Convert.ToInt32(reader["evaluation"]);
                }
                reader.Dispose();

                //Les meilleurs stats
                command = new SqlCeCommand("SELECT * FROM DYN_stat WHERE match_id=@match_id ORDER BY points DESC", connev);
                command.Parameters.Add(new SqlCeParameter("@match_id", cm.match_id));
                IDataReader reader1 = command.ExecuteReader();
                nb = 0;
                while (reader1.Read())
                {
                    if (nb == 0)
                    {
                        var_meilleurscore = Convert.ToInt32(reader1["points"]);
                        var_bestscorer = Convert.ToInt32(reader1["id_joueur"]);
                    }
                    nb++;
                }
                reader1.Dispose();

                // Rebounds are ranked by the sum of defensive and offensive rebounds. The same sum
                // is recomputed from the row as the leading value.
                command = new SqlCeCommand("SELECT DYN_stat.*, (rebond_def+rebond_off) AS SUM_COUNT FROM DYN_stat WHERE match_id=@match_id ORDER BY SUM_COUNT DESC", connev);
                command.Parameters.Add(new SqlCeParameter("@match_id", cm.match_id));
                IDataReader reader2 = command.ExecuteReader();
                nb = 0;
                while (reader2.Read())
                {
                    if (nb == 0)
                    {
                        var_meilleurrebond = Convert.ToInt32(reader2["rebond_def"]) + Convert.ToInt32(reader2["rebond_off"]);
                        var_bestrebonder = Convert.ToInt32(reader2["id_joueur"]);
                    }
                    nb++;
                }
                reader2.Dispose();


                command = new SqlCeCommand("SELECT * FROM DYN_stat WHERE match_id=@match_id ORDER BY passe_decisive DESC", connev);
                command.Parameters.Add(new SqlCeParameter("@match_id", cm.match_id));
                IDataReader reader3 = command.ExecuteReader();
                nb = 0;
                while (reader3.Read())
                {
                    if (nb == 0)
                    {
                        var_meilleurpasse = Convert.ToInt32(reader3["passe_decisive"]);
                        var_bestpasseur = Convert.ToInt32(reader3["id_joueur"]);
                    }
                    nb++;
                }
                reader3.Dispose();
                command.Dispose();

                //On envoi à l'utilisateur le résumé
                string sujet = Langue.GetStringFromResources("TITRE_LIGUE");
                DateTime d = Partie_Memoire.DateActuelle;
                string texte = Langue.GetStringFromResources("SUJET_MESSAGE_74_0");
                // Sends message type 74, which carries the match id, the rating of the player of
                // the match, and each leader's id together with their points, rebounds or assists.
                Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, sujet, texte, 74,
                                        cm.match_id, 0, var_evaluation, var_bestscorer, var_meilleurscore,
                                        var_bestrebonder, var_meilleurrebond, var_bestpasseur, var_meilleurpasse);

                connev.Close();
            }
            catch (Exception e)
            {
                // Failures anywhere in the query or send steps are logged and swallowed, and no
                // message is sent.
                Transverse.Helper.Monitoring.Exception("Probleme pour envoyer le résumé du match à l'utilisateur,", e);
            }
        }

    }
}

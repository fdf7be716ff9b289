using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using BPM2014.DOMAINES;
using System.Windows;
using WELVIVO;
using Transverse.Helper;
using BPM2014_METIER.Championnats;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014_METIER.Calendrier;
using BPM2014.DAO.Championnats;
using Memoire.Championnats;
using BPM2014.DOMAINES.Championnats;
using System.Windows.Controls;
using BPM2014_METIER;
using Memoire.Partie;
using CONSTANTES.Championnats;

namespace BPM2014.DOMAINES
{
    /// <summary>
    /// Entry point that routes season work to the handler for each competition id. Ids 44, 71, 47,
    /// 49 and 50 each have their own handler and every other id goes to the regular-league handler,
    /// so a new special competition must be added to each switch below.
    /// </summary>
    public class Championnats_DOMAINE
    {
        /// <summary>
        /// Returns null for id 0, for an id missing from the correspondence table, or for a
        /// position outside LChamp. The European ids are answered before the table lookup, so they
        /// never need an entry in it.
        /// </summary>
        public static Championnat RechercherChampionnatParId(int id)
        {
            // Id 0 is logged as an exception and answered with null rather than looked up.
            if (id == 0)
            {
                Transverse.Helper.Monitoring.Exception(null, "On  appelle le champ 0 !");
                return null;
            }

            // Ids 50, 47 and 49 come from their own getters in memory, not from LChamp.
            if (id == Championnats_CONSTANTES.ID_EUROCHALLENGE)
            {
                return Championnats_Memoire.GetEuroChallengeInfo();
            }
            if (id == Championnats_CONSTANTES.ID_EUROLEAGUE)
            {
                return Championnats_Memoire.GetEuroleagueInfo();
            }
            if (id == Championnats_CONSTANTES.ID_EUROCUP)
            {
                return Championnats_Memoire.GetEuroCupInfo();
            }
        
            // CorrespondanceChampionnat maps a competition id to its position in LChamp. Any
            // failure of either lookup is swallowed and turned into null, so callers must test the
            // result for null.
            try { return Championnats_Memoire.LChamp[Championnats_Memoire.CorrespondanceChampionnat[id]]; }
            catch (Exception)
            {return null; //Indique au programme que nous avons pas de résultat renvoyé. Ce qui peut arriver si l'equipes a déjà été virée
            }
            
        }
        /// <summary>
        /// Creer le calendrier d'un "championnat" avec un compId en paramètre
        /// </summary>
        /// <param name="id"></param>
        public static void CreerCalendrier(int id)
        {
            // Only these five ids have a dedicated calendar builder. Any other id, including an
            // unknown one, is passed on to the regular-league builder.
            switch (id)
            {
                case Championnats_CONSTANTES.ID_NBA: Championnats.Nba_DOMAINE.CreerCalendrierNBA(); break;
                case Championnats_CONSTANTES.ID_NCAA: Championnats.Ncaa_DOMAINE.CreerCalendrierNCAA(); break;
                case Championnats_CONSTANTES.ID_EUROLEAGUE: Championnats.Euroleague_DOMAINE.CreerCalendrierEuroleague(); break;
                case Championnats_CONSTANTES.ID_EUROCUP: Championnats.Eurocup_DOMAINE.CreerCalendrierEurocupSr(); break;
                case Championnats_CONSTANTES.ID_EUROCHALLENGE: Championnats.Eurochallenge_DOMAINE.CreerCalendrierEuroChallenge(); break;
                default: Championnats.ChampionnatRegulier_DOMAINE.CreerCalendrierChampionnat(id); break;
            }
        }

        /// <summary>
        /// Fait le calssement des équipes dans les championnats donné en paramètre
        /// </summary>
        /// <param name="id"></param>
        public static void DoClassement(int id)
        {
            // Any exception from the handlers is logged here and not rethrown, so the caller
            // cannot tell whether the standings were rebuilt.
            try
            {
                // A new connection is opened for each call and handed to the handler, which works
                // on it before it is closed below.
                SqlCeConnection sqlc = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                sqlc.Open();
                switch (id)
                {
                    case Championnats_CONSTANTES.ID_NBA: Championnats.Nba_DOMAINE.DoClassementNBA(sqlc); break;
                    case Championnats_CONSTANTES.ID_NCAA: Championnats.Ncaa_DOMAINE.DoClassementNCAA(sqlc); break;
                    case Championnats_CONSTANTES.ID_EUROLEAGUE: Championnats.Euroleague_DOMAINE.DoClassementEuroleague(sqlc); break;
                    case Championnats_CONSTANTES.ID_EUROCUP: Championnats.Eurocup_DOMAINE.DoClassementEurocup(sqlc); break;
                    case Championnats_CONSTANTES.ID_EUROCHALLENGE: Championnats.Eurochallenge_DOMAINE.DoClassementEurochallenge(sqlc); break;
                    default: Championnats.ChampionnatRegulier_DOMAINE.DoClassement(sqlc, id); break;
                }
              
                // The close is reached only if the handler returned normally.
                sqlc.Close();
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour appeler le bon doclassement,", e); }
        }
        /// <summary>
        /// Method to setup the classements in every championships of the user's country at the end of each days and to select all leagues
        /// </summary>
        /// <param name="debut">Give information to the program to know if it's the first party of the game or not!</param>
        public static void ListeClassement(int debut)
        {
            // The month test comes first, so in July nothing is recalculated, even when debut is
            // 1.
            try
            {
                // The empty branch is intentional. It is the July case where the season is over,
                // as explained in the comment.
                if (Partie_Memoire.DateActuelle.Month == 7) //Si nous sommes au mois de juillet, il n'y a plus de classement puisque la saison est forcément terminée. Il est donc inutile de refaire les classements des différents championnats à chaque ouverture du jeu en été
                {
                }
                else
                {
                    // This connection is used only for the end-of-day awards. DoClassement opens
                    // its own connection for the standings.
                    SqlCeConnection sqlc = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    sqlc.Open();

                    // The argument true is passed to GetAllChamp. Every league it returns is
                    // indexed into ClassementChamp by id, so that array must cover the largest id
                    // returned.
                    foreach (Championnat champ in Championnats_SVC.GetAllChamp(true))
                    {
                        // A league is recomputed when its flag is 1, or for every league when
                        // debut is 1.
                        if (frmSaisiesBoutons.ClassementChamp[champ.id] == 1 || debut == 1)
                        {
                            DoClassement(champ.id);
                            // Awards are skipped when debut is 1. At that point the standings are
                            // only being rebuilt for the current date, so awarding again would pay
                            // out the same day twice.
                            if (debut != 1)//Cela evite d'avoir à recalculer les récompenses au début. Nous sommes à la date actuelle!
                            {
                                RecompensesJoueur.DoRecompensesFinJournee(sqlc, champ.id);
                            }
                            // Classement_a_change is raised only when the recomputed league is the
                            // player's own league (LigueJoueur).
                            if (champ.id == frmSaisiesBoutons.LigueJoueur)
                            {
                                frmSaisiesBoutons.Classement_a_change = 1;
                            }
                            // Clearing the flag keeps this league from being recomputed on the
                            // next pass until something sets it to 1 again.
                            frmSaisiesBoutons.ClassementChamp[champ.id] = 0;
                        }
                    }
                    // The European competitions are handled separately, only when a lookup by id
                    // finds them. Unlike the leagues above, they run only when their flag is 1,
                    // and debut equal to 1 does not force them.
                    if (Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROLEAGUE, false) != null)
                    {
                        if (frmSaisiesBoutons.ClassementChamp[Championnats_CONSTANTES.ID_EUROLEAGUE] == 1)
                        {
                            DoClassement(Championnats_CONSTANTES.ID_EUROLEAGUE);
                            if (debut != 1)
                            {
                                RecompensesJoueur.DoRecompensesFinJournee(sqlc, Championnats_CONSTANTES.ID_EUROLEAGUE);
                            }
                        }
                    }

                    if (Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROCUP, false) != null)
                    {
                        if (frmSaisiesBoutons.ClassementChamp[Championnats_CONSTANTES.ID_EUROCUP] == 1)
                        {
                            DoClassement(Championnats_CONSTANTES.ID_EUROCUP);
                            if (debut != 1)
                            {
                                RecompensesJoueur.DoRecompensesFinJournee(sqlc, Championnats_CONSTANTES.ID_EUROCUP);
                            }
                        }
                    }
                    if (Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROCHALLENGE, false) != null)
                    {
                        if (frmSaisiesBoutons.ClassementChamp[Championnats_CONSTANTES.ID_EUROCHALLENGE] == 1)
                        {
                            DoClassement(Championnats_CONSTANTES.ID_EUROCHALLENGE);
                            if (debut != 1)
                            {
                                RecompensesJoueur.DoRecompensesFinJournee(sqlc, Championnats_CONSTANTES.ID_EUROCHALLENGE);
                            }
                        }
                    }
                    // Hides the secondary progress display once all standings and awards are done.
                    partie_avancement.CacherAvancement2Delegate();
               
                    sqlc.Close();
                }
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme Liste Classement", e); }
        }

        /// <summary>
        /// Addition de la fin du match, des stats et personnels concernées
        /// </summary>
        /// <param name="cm">match du calendrier</param>
        /// <param name="id_vic">id equipe victorieuse</param>
        /// <param name="save_changes">save changes in database or not, example : important for universal</param>
        public static void FinMatchs(int competitionid, CalendrierMatch cm, int id_vic, int id_def, int score_home, int score_away, bool Playoff, bool save_changes)
        {
            // The three European handlers receive only the match id and the winner. The NBA, NCAA
            // and regular handlers receive the whole calendar match, the loser and save_changes.
            // score_home, score_away and Playoff are not passed to any handler.
            switch (competitionid)
            {
                case Championnats_CONSTANTES.ID_EUROLEAGUE: Championnats.Euroleague_DOMAINE.FinMatchEuroleague(cm.match_id, id_vic); break;
                case Championnats_CONSTANTES.ID_EUROCUP: Championnats.Eurocup_DOMAINE.FinMatchEurocup(cm.match_id, id_vic); break;
                case Championnats_CONSTANTES.ID_EUROCHALLENGE: Championnats.Eurochallenge_DOMAINE.FinMatchEurochallenge(cm.match_id, id_vic); break;
                case Championnats_CONSTANTES.ID_NBA: Championnats.Nba_DOMAINE.FinMatchNBA(cm, id_vic, id_def, save_changes); break;
                case Championnats_CONSTANTES.ID_NCAA: Championnats.Ncaa_DOMAINE.FinMatchNCAA(cm, id_vic, id_def, save_changes); break;
                default: Championnats.ChampionnatRegulier_DOMAINE.FinMatchRegulier(competitionid, cm, id_vic, id_def, save_changes); break;
             }
        }

        /// <summary>
        /// Fonction pour récupérer les id de toutes les équipes d'un championnat!
        /// </summary>
        /// <param name="id_champ">id du championnat</param>
        /// <returns></returns>
        public static List<int> RechercherEquipesIdParChampionnat(int id_champ)
        {
            Championnats_DAO dao = new Championnats_DAO();
            return dao.RechercherEquipesIdParChampionnat(id_champ);
        }

        /// <summary>
        /// Fonction qui renvoi le classement d'une équipe pour un championnat donné
        /// </summary>
        /// <param name="id_equipe"></param>
        /// <param name="compId"></param>
        /// <returns></returns>
        public static int getClassement(int id_equipe, int compId)
        {
            // rank stays 0 only if the chosen DAO returns 0.
            int rank = 0;
            // Ids 44 and 71 use their own DAO. Every other id, including the European ones, is
            // ranked through ChampionnatNormal_DAO.
            switch (compId)
            {
                case Championnats_CONSTANTES.ID_NBA: NBA_DAO dao = new NBA_DAO(); rank = dao.getClassement(id_equipe, compId); break;
                case Championnats_CONSTANTES.ID_NCAA: NCAA_DAO dao2 = new NCAA_DAO(); rank = dao2.getClassement(id_equipe, compId); break;
                default: ChampionnatNormal_DAO dao3 = new ChampionnatNormal_DAO(); rank = dao3.getClassement(id_equipe, compId); break;
            }
            return rank;
        }
    }
}

using System;
using System.Linq;
using WELVIVO;
using System.Reflection;
using Transverse.Helper;

namespace BPM2014_DAO.Coachs
{
    /// <summary>
    /// Static lookups on DYN_coach; every failure is logged and turned into a sentinel return value
    /// instead of an exception.
    /// </summary>
    public class Coach_DAO
    {
         private const string nomClasse = "Coach_DAO";

        /// <summary>
        /// Rechercher le prenom et le nom du coach
        /// </summary>
        /// <param name="id_coach">Id du coach a rechercher</param>
        static public string RechercherNomCompletCoach(int id_coach)
        {

            // Built before the try so the catch can log the method name.
            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                // Uses the shared context from Connexion_Bdd and does not dispose it.
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();

                // Returns null both when the coach does not exist and when the query fails, so
                // callers cannot tell the two apart.
                return entity.DYN_coach.Where(c => (c.id_coach == id_coach)).Select(c => (c.prenom + " " + c.nom)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
                return null;
            }
        }


        /// <summary>
        /// Récuperer l'id du coach
        /// </summary>
        /// <param name="id_equipe">Id de l'equipe ou se trouve le coach</param>
        /// <returns>l'idcoach s'il existe, 0 sinon, -1 en cas d'erreur</returns>
        static public int RechercherCoachIdEquipe(int id_equipe)
        {

            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();

                // FirstOrDefault on an int projection yields 0 when no coach has this team, so 0
                // means "no coach" and -1 means the query failed.
                return entity.DYN_coach.Where(c => (c.equipe_id == id_equipe)).Select(c => (c.id_coach)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
                return -1;
            }
        }

        /// <summary>
        /// Coach of the team the player belongs to now (his team_id), whatever team he played for
        /// in a given match (Joueurs_DAO.recupererEquipeIdJoueur, then RechercherCoachIdEquipe): 0 when he
        /// has no team or the team has no coach, -1 when the coach can't be read.
        /// </summary>
        static public int RechercherIdCoachJoueur(int id_joueur)
        {
            int id_equipe = BPM2014_DAO.Joueurs.Joueurs_DAO.recupererEquipeIdJoueur(id_joueur);
            return id_equipe > 0 ? RechercherCoachIdEquipe(id_equipe) : 0;
        }

        public static int RechercherSexeCoach(int id_coach)
        {
            string nomMethode = nomClasse + " > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();

                // The cast turns a missing coach into a null sexe, which throws and is reported as
                // -1; a found coach with a null sexe fails the same way.
                return (int)entity.DYN_coach.Where(c => (c.id_coach == id_coach)).Select(c => (c.sexe)).FirstOrDefault();

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
                return -1;
            }
        }
        
        /// <summary>
        /// Rechercher le championnat d'un coach.
        /// </summary>
        /// <param name="id_coach">id du coach a rechercher</param>
        public static int RechercherChampionnatCoach(int id_coach)
        {
            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());
            int res;

            try
            {
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();

                // Cross join of coaches and teams filtered on equipe_id; .Value throws when the
                // coach is missing or the team has no championnat_id, and the catch turns that
                // into -1.
                res = entity.DYN_coach
                                .SelectMany(c=>entity.DYN_equipe, (c,e) => new {c, e})
                                    .Where(h=>((h.c.equipe_id == h.e.id_equipe) && (h.c.id_coach == id_coach)))
                                    .Select(h=>h.e.championnat_id).FirstOrDefault()
                                    .Value;

                return res;

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
                return -1;
            }
        }

        /// <summary>
        /// Récupere l'id de l'equipe du coach
        /// </summary>
        /// <param name="id_coach">id du coach a rechercher</param>
        public static int RechercherEquipeIdCoach(int id_coach)
        {
            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());
            int res;

            try
            {
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();

                // A coach with no team, or no such coach, yields a null equipe_id; the cast throws
                // and the method returns -1 rather than 0.
                res = (int)entity.DYN_coach.Where(c => (c.id_coach == id_coach)).Select(c => c.equipe_id).FirstOrDefault();

                return res;

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
                return -1;
            }
        }
    }
}

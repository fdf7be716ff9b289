/*
 * Serves championship data to the rest of the game through static calls. Most lookups read the
 * in-memory Championnats_Memoire.LChamp array or go through Championnats_DOMAINE, while the bdd
 * switches query SQL Server Compact directly on a connection built from
 * Connexion_Bdd.ConnexionString. Playability comes from
 * Championnats_Memoire.SimulationChampionnat, with championships flagged isChampionnatEspoir
 * deferring to their pro parent, and the list builders combine it with the pro flag and the
 * player's league frmSaisiesBoutons.LigueJoueur. FinMatchs chains the per-match updates:
 * standings, shared standings flags set under a lock, the user's match summary, satisfaction and
 * interviews. Calendar, standings, league-information and draft calls are forwarded to the domain,
 * DAO or Nba_SVC layers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data;
using BPM2014_METIER.Championnats;
using BPM2014.DAO.Championnats;
using MemoireLangue;
using Classes;
using BPM2014_METIER.Calendrier;
using BPM2014;
using Memoire.Championnats;
using Transverse.Helper;
using Memoire.Joueurs;
using BPM2014.DOMAINES;
using Memoire.Partie;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using WELVIVO;
using System.IO;
using System.Reflection;

namespace BPM2014.SVC.Championnats
{
    public class Championnats_SVC
    {
        public Championnats_SVC()
        {
        }

        // Recherche d'une Division par son Id
        public static Championnat RechercherChampionnatParId(int id, bool bdd = false)
        {
            if (bdd)
            {
                // The bdd path opens its own connection instead of using the in-memory data, so it
                // reflects what is stored in DYN_championnat at the time of the call.
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_championnat WHERE id=@id", conn);

                SqlCeParameter p_id = new SqlCeParameter("@id", SqlDbType.Int);
                p_id.Value = id;
                cmd.Parameters.Add(p_id);

                IDataReader reader = cmd.ExecuteReader();
                Championnat lchamp = null;
                // The loop keeps whichever row is read last, and the result stays null when no row
                // matches the id.
                while (reader.Read())
                {
                    lchamp = new Championnat(reader, conn,0);
                }

                reader.Dispose();
                conn.Dispose();

                // The reader and the connection opened above are released before this method
                // returns.
                return lchamp;
            }
            else
            {
                // The default path asks the domain layer, which can return null;
                // GetAllCompetitions checks for null before adding a result.
                return Championnats_DOMAINE.RechercherChampionnatParId(id);
            }

        }

        //recuperer le logo d'une compétition
        public static string GetLienLogo(int id_championnat)
        {
            // The championship abbreviation doubles as the logo file name.
            string championnat = Championnats_DAO.RechercherAbreviationChampionnat(id_championnat);
            return Championnats_SVC.GetLienLogo(championnat);
        }

        public static string GetLienLogo(string abreviation_logo)
        {
            // For an abbreviation "ABC" the path is the executing assembly's folder followed by
            // \images\logos\Ligues\ABC.png.
            String path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\logos\\Ligues\\" + abreviation_logo + ".png";
            if (File.Exists(path))
            {
                return path;
            }
            else
            {
                // A missing file yields an empty string rather than null, so callers test for ""
                // before loading an image.
                return "";
            }
        }

        // Lecture de tous les championnats professionnel
        public static List<Championnat> GetAllChampPro(bool jouable)
        {
            List<Championnat> list = new List<Championnat>();
            for (int i = 0; i < Championnats_Memoire.LChamp.Length; i++)
            {
                // Empty slots in LChamp are skipped, so the array may be sparse.
                if (Championnats_Memoire.LChamp[i] != null && Championnats_Memoire.LChamp[i].IsChampionnatPro)
                {

                    // A championship is kept when no filter is asked for, when it is playable, or
                    // when it is the player's own league. For example, with jouable true, an
                    // unplayable pro league is still listed if its id equals LigueJoueur.
                    if ((!jouable || Championnats_SVC.IsChampionnatJouable(Championnats_Memoire.LChamp[i].id)) || Championnats_Memoire.LChamp[i].id == frmSaisiesBoutons.LigueJoueur)
                        list.Add(Championnats_Memoire.LChamp[i]);
                }
            }
            return list;
        }

        // Lecture de tous les championnats professionnel
        public static List<Championnat> RechercherTousLesChampionnatsProsNonJouables()
        {
            List<Championnat> list = new List<Championnat>();
            for (int i = 0; i < Championnats_Memoire.LChamp.Length; i++)
            {
                // This is the complement of the jouable filter but without the player's-league
                // exception, so the player's league also appears here whenever it is not playable.
                if (Championnats_Memoire.LChamp[i] != null && Championnats_Memoire.LChamp[i].IsChampionnatPro && (!Championnats_SVC.IsChampionnatJouable(Championnats_Memoire.LChamp[i].id)))
                {
                    list.Add(Championnats_Memoire.LChamp[i]);
                }
            }
            return list;
        }

        public static List<Championnat> GetAllChamp(bool jouable)
        {
            List<Championnat> list = new List<Championnat>();

            for (int i = 0; i < Championnats_Memoire.LChamp.Length; i++)
            {
                if (Championnats_Memoire.LChamp[i] != null)
                {
                    // Unlike GetAllChampPro, this filter covers every type of championship and
                    // makes no exception for the player's league.
                    if (!jouable || Championnats_SVC.IsChampionnatJouable(Championnats_Memoire.LChamp[i].id))
                        list.Add(Championnats_Memoire.LChamp[i]);
                }

            }
            return list;
        }

        //lecture de toutes les coupes et championnats pro
        public static List<Championnat> GetAllCompetitionsPro(bool jouable)
        {

            List<Championnat> list = Championnats_SVC.GetAllChampPro(jouable);

            // The three European cups are appended after the leagues, in the order Euroleague,
            // Eurocup, Eurochallenge, and only when the domain knows them. The jouable filter is
            // not applied to them, and each one is looked up twice.
            if (RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROLEAGUE, false) != null)
                list.Add(RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROLEAGUE, false));
            if (RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, false) != null)
                list.Add(RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, false));
            if (RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCHALLENGE, false) != null)
                list.Add(RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCHALLENGE, false));

            return list;
        }

        public static List<Championnat> GetAllCompetitions(bool jouable)
        {
            List<Championnat> list = Championnats_SVC.GetAllChamp(jouable);

            if (RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROLEAGUE, false) != null)
                list.Add(RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROLEAGUE, false));
            if (RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, false) != null)
                list.Add(RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, false));
            if (RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCHALLENGE, false) != null)
                list.Add(RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCHALLENGE, false));

            return list;
        }

        // Lecture le nom du championnat par son id
        public static string rechercherChampionnatNomParId(int id_championnat, bool bdd = false)
        {
            if (bdd)
            {
                Championnats_DAO dao_champ = new Championnats_DAO();
                return dao_champ.rechercherChampionnatNomParId(id_championnat);
            }
            else
            {
                // The in-memory path reads NomChamp straight from the lookup, so the id must exist
                // in memory.
                return Championnats_SVC.RechercherChampionnatParId(id_championnat, false).NomChamp;
            }
        }

        // Recherche des Championnat d'un pays possible
        public static List<Championnat> RechercherChampionnatParPays(int pays_id)
        {
            List<Championnat> lchampionnat = new List<Championnat>();

            for (int i = 0; i < Championnats_Memoire.LChamp.Length; i++)
            {
                // This overload returns every championship of the country whatever its type. The
                // overload below keeps only type=0 rows.
                if (Championnats_Memoire.LChamp[i] != null && Championnats_Memoire.LChamp[i].championnats_pays == pays_id)
                {
                    lchampionnat.Add(Championnats_Memoire.LChamp[i]);
                }
            }

            return lchampionnat;
        }


        // Recherche des Championnat d'un pays possible
        public static List<Championnat> RechercherChampionnatParPays(int pays_id, SqlCeConnection connev)
        {
            List<Championnat> lchampionnat = new List<Championnat>();


            // The caller's connection is used and left open; only the reader is disposed here, so
            // the caller owns and closes connev.
            IDbCommand cmd = new SqlCeCommand(
            "SELECT * FROM DYN_championnat where championnat_pays=@pays_id AND type=0",
            connev);

            SqlCeParameter p_pays = new SqlCeParameter("@pays_id", SqlDbType.Int);
            p_pays.Value = pays_id;
            cmd.Parameters.Add(p_pays);

            IDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                lchampionnat.Add(new Championnat(reader, connev,0));
            }
            reader.Dispose();



            return lchampionnat;
        }


        // Recherche les us max d'une compétitons
        public static int RechercherUSAMaxFromIdc(int idc, int coupe)
        {
            try
            {
                // Cups (coupe > 0) and a missing competition id (0) both get the permissive limit
                // of 100 without any lookup.
                if (coupe > 0)
                    return 100;
                if (idc == 0)
                    return 100;

                // If the championship or its rules cannot be resolved, the resulting exception is
                // caught and 100 is returned.
                return Championnats_SVC.RechercherChampionnatParId(idc, false).regles.usa_max;
            }
            catch
            {
                return 100;
            }
        }

        // Recherche les etrangers max d'une compétitons
        public static int RechercherEtrangerMaxFromIdc(int idc, int coupe)
        {
            try
            {
                if (coupe > 0)
                    return 100;
                if (idc == 0)
                    return 100;

                // Same fallbacks as RechercherUSAMaxFromIdc, with etranger_max read instead of
                // usa_max.
                return Championnats_SVC.RechercherChampionnatParId(idc, false).regles.etranger_max;
            }
            catch
            {
                return 100;
            }
        }

        // Connaitre si une Equipe est jouable
        public static bool IsChampionnatJouable(int idc)
        {
            // Ids of zero or below are never playable.
            if (idc > 0)
            {
                Championnat cm = RechercherChampionnatParId(idc, false);

                // A championship flagged isChampionnatEspoir with a positive IdChampionnatPro
                // takes its parent's answer recursively. For example, id 12 whose IdChampionnatPro
                // is 5 returns IsChampionnatJouable(5). Other championships are playable only when
                // their SimulationChampionnat entry equals exactly 1.
                if (cm.isChampionnatEspoir && cm.IdChampionnatPro > 0)
                    return Championnats_SVC.IsChampionnatJouable(cm.IdChampionnatPro);
                else
                    return Championnats_Memoire.SimulationChampionnat[idc] == 1;
            }
            else
            {
                return false;
            }
        }

        #region Partie Calendrier

        // génère le calendrier des championnat
        public static void CreerCalendrier(int id)
        {
            Championnats_DOMAINE.CreerCalendrier(id);
        }

        #endregion

        #region Partie Classement

        //calculer le classement
        public static void DoClassement(int id)
        {
            Championnats_DOMAINE.DoClassement(id);
        }

        //fonction qui transforme le classement des matchs en liste de classement Intellifoot
        public static void ListeClassement(int debut)
        {
            Championnats_DOMAINE.ListeClassement(debut);
        }

        public static int getClassement(int id_equipe, int compId)
        {
            return Championnats_DOMAINE.getClassement(id_equipe, compId);
        }
        #endregion

        #region Envoyer information ligue
        /// <summary>
        /// Up to nine integer payloads are forwarded unchanged; info5 to info9 default to 0 and
        /// save_changes defaults to true.
        /// </summary>
        public static void envoyerInformationLigue(DateTime date, int ligue_id, int type, int info1, int info2, int info3, int info4, int info5 = 0, int info6 = 0, int info7 = 0, int info8 = 0, int info9 = 0, bool save_changes = true)
        {

            Championnats_DAO.envoyerInformationLigue(date, ligue_id, type, info1, info2, info3, info4, info5, info6, info7, info8, info9, save_changes);

        }
        #endregion

        #region Fin de match
        public static void FinMatchs(int competitionid, CalendrierMatch cm, int id_vic, int id_def, int score_home, int score_away, bool Playoff, bool save_changes)
        {
            try
            {
                //faire des champ que si pas d'un play off

                if (Playoff == false && (cm.coupe == 0) && cm.competitionId != 0)
                {
                    Championnats_DOMAINE.FinMatchs(competitionid, cm, id_vic, id_def, score_home, score_away, Playoff, save_changes);

                    //reinitialiser le tout
                    lock (frmSaisiesBoutons.ClassementChamp)
                    {
                        frmSaisiesBoutons.ClassementChamp[competitionid] = 1;
                        frmSaisiesBoutons.JourneePhaseChampionnat[competitionid] = new int[] { cm.journe, cm.type };
                    }
                }

                // The summary goes out only when the user's team Partie_Memoire.Equipe_id played,
                // and not for scorelines of exactly 30–0 or 0–30.
                if ((cm.equipeHome == Partie_Memoire.Equipe_id || cm.equipeAway == Partie_Memoire.Equipe_id) && ((score_home != 30 || score_away != 0) && (score_home != 0 || score_away != 30)))
                {
                    // Pending changes are saved before the summary is built, so that step runs
                    // after the current changes are committed.
                    Connexion_Bdd.SaveChangesCurrent();
                    simulation.EnvoyerResumeMatch(cm, id_vic, id_def, score_home, score_away);
                }

                // Satisfaction is adjusted for both teams after every match, playoffs and cups
                // included.
                Satisfaction_SVC.modifierSatisfactionApresMatch(cm.equipeHome, cm.equipeAway, score_home, score_away, save_changes);

                //si une des deux equipes est la ligue du joueur
                Championnat cChamp = Equipes_SVC.RechercherChampionnatFromIdt(cm.equipeAway,false);
                // Each team's championship is resolved separately, so interviews are created when
                // either the home or the away team belongs to the player's league.
                Championnat cChampHome = Equipes_SVC.RechercherChampionnatFromIdt(cm.equipeHome,false);
                if (cChamp.id == frmSaisiesBoutons.LigueJoueur || cChampHome.id == frmSaisiesBoutons.LigueJoueur)
                {
                    Connexion_Bdd.SaveChangesCurrent();
                    BPM2014.DOMAINES.Interviews.InterviewUtils_DOMAINE.creerInterviewsApresMath(cm.match_id, score_home, score_away);
                }



            }
            catch (Exception e)
            {
                // Any failure is logged and swallowed, so FinMatchs never throws, but the steps
                // after the failing one are skipped for that match.
                Monitoring.Exception("Probleme pour la fin des matchs,", e);
            }

        }
        #endregion
        #region fonctions des avancements des championnats
        public static void updateAvancementChampionnat(int idl, int avancement)
        {
            Championnats_DAO.updateAvancementChampionnat(idl, avancement);
        }
        // Genere un tirage au sort
        public static void GenererTirageAuSortDraft(int id_championnat)
        {
            // Only the NBA id has a draft. Every other id falls to default and does nothing; the
            // same holds for the two methods below.
            switch (id_championnat)
            {
                case CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA:
                    Nba_SVC.GenererTirageAuSortDraft();
                    break;
                default:
                    break;
            }
        }

        //methode qui a pour objectif de générer les joueurs inscrits à la draft
        public static void GenererJoueursInscritsALaDraft(int id_championnat)
        {
            switch (id_championnat)
            {
                case CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA:
                    Nba_SVC.GenererJoueursInscritsALaDraft();
                    break;
                default:
                    break;
            }
        }

        //methode qui a pour objectif de simuler la draft
        public static void SimulerLaDraft(int id_championnat)
        {
            switch (id_championnat)
            {
                case CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA:
                    Nba_SVC.SimulerLaDraft();
                    break;
                default:
                    break;
            }
        }

        #endregion
        //Supprimer les infos de ligue
        public static void SupprimerInfosLigue(DateTime dateTime)
        {
            Championnats_DAO dao = new Championnats_DAO();
            // The DAO receives a date 25 days before the one given, not dateTime itself.
            dao.SupprimerInfosLigue(dateTime.AddDays(-25));
        }
    }
}

/*
 * Reads championship data: a championship from the in-memory lists, and a team's position in one
 * competition from the DYN_classement table through the current entity context. Both lookups turn
 * a failure into a default value instead of throwing.
 */
using System;
using System.Linq;
using BPM2014_METIER.Championnats;
using Memoire.Championnats;
using WELVIVO;

namespace BPM2014.DAO.Championnats
{
    public class ChampionnatNormal_DAO
    {
        #region Methodes

        #region Recuperer un championnat dans la db
        
        public static Championnat RechercherChampionnatParId(int id)
        {
            try
            {
                // The id goes through CorrespondanceChampionnat to an index in LChamp; an unknown
                // id or an index out of range raises, and that gives null.
                return Championnats_Memoire.LChamp[Championnats_Memoire.CorrespondanceChampionnat[id]];
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Recup Classement d'un joueur

        public int getClassement(int id_equipe, int compId)
        {
            int classement = 1;
            try
            {
                BM_databaseEntities entiteC = Connexion_Bdd.getCurrentEntityContext();
                // FirstOrDefault gives 0 when the team has no row. Only an exception keeps the
                // starting value 1, after it has been logged.
                int objint = entiteC.DYN_classement.Where(classementEntity => classementEntity.id_champ == compId && classementEntity.id_equipe == id_equipe)
                               .Select(classementEntity => classementEntity.position).FirstOrDefault();
                classement = Convert.ToInt32(objint);
            }
            catch (Exception Exp)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour recupérer le classement,", Exp);
            }
            return classement;

        }
        
        #endregion

        #endregion
    }

    public class Eurochallenge_DAO
    {
        #region Methodes

        #endregion
    }

    public class Eurocup_DAO
    {
        #region Methodes

        #endregion
    }

    public class Euroleague_DAO
    {
        #region Methodes

        #endregion
    }
}

/*
 * Keeps the ids of the players the user follows, both in the DYN_liste table and in a static
 * in-memory list shared by all instances. initialiserListeJoueursSuivis has to run first because
 * it creates that list; the static lookups and Persist/Supprimer all read or change it. Persist
 * and Supprimer write to the table and then update the cache, and they open and close their own
 * connection when given null. ajouterJoueurSuivi and retirerJoueurSuivi are the static entry
 * points that wrap them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data;

namespace BPM2014
{
    /// <summary>
    /// Permet de lister les joueurs que l'on souhaite suivre.
    /// </summary>
    public class ListeSuivi
    {
        private int id_joueur;

        /// <summary>
        /// Null until initialiserListeJoueursSuivis runs, so isJoueurSuivi and the other static
        /// lookups throw before that call.
        /// </summary>
        protected static List<ListeSuivi> listeJoueurSuivis;
        
        public int IdJoueur
        {
            get { return id_joueur; }
            set { id_joueur = value; }
        }

        public ListeSuivi(int idj) { id_joueur = idj; }


        /// <summary>
        /// Builds an entry from the id_joueur column of the current row; if the conversion fails,
        /// the error is logged and the id stays 0.
        /// </summary>
        public ListeSuivi(IDataReader r)
        {
            try
            {
                id_joueur = Convert.ToInt32(r["id_joueur"]);
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme dans le constructeur depuis la base de données des listes de joueurs suivis,", e); }
        }


        /// <summary>
        /// Persiste le joueur suivi. Ajoute le joueur si il n'est pas dejà présent.
        /// </summary>
        /// <param name="connev"></param>
        public void Persist(SqlCeConnection connev)
        {
            try
            {
                bool Nouvelleconnexion = false;

                // With a null connection, the method opens its own and closes it at the end; a
                // connection passed in by the caller is left open.
                if (connev == null)
                {
                    connev = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    connev.Open();
                    Nouvelleconnexion = true;
                }

                IDbCommand com = new SqlCeCommand("SELECT COUNT(*) FROM DYN_liste WHERE id_joueur=" + id_joueur, connev);
                // The count check keeps one row per player, so persisting the same id twice
                // inserts it only once.
                if (Convert.ToInt32(com.ExecuteScalar()) == 0) // Joueur non présent dans la liste.    Ajoute
                {
                    IDbCommand com1 = new SqlCeCommand("INSERT INTO DYN_liste (id_joueur) VALUES(" + id_joueur + ")", connev);
                    com1.ExecuteNonQuery();
                    com1.Dispose();
                }
                com.Dispose();

                // The cache gets this instance only if it holds no entry with the same id, so a
                // duplicate Persist leaves the earlier instance in place.
                if (!isJoueurSuivi(id_joueur))
                    listeJoueurSuivis.Add(this);

                if (Nouvelleconnexion)
                    connev.Close();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour persister un joueur suivi,", e);
            }
        }


        public void Supprimer(SqlCeConnection connev)
        {
            try
            {
                bool Nouvelleconnexion = false;

                if (connev == null)
                {
                    connev = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    connev.Open();
                    Nouvelleconnexion = true;
                }

                IDbCommand com1 = new SqlCeCommand("DELETE FROM DYN_liste WHERE id_joueur=" + id_joueur, connev);
                com1.ExecuteNonQuery();
                com1.Dispose();

                // List.Remove compares with Equals, which this class does not override, so only
                // this exact instance is removed from the cache, while the DELETE above removes
                // the row by id.
                listeJoueurSuivis.Remove(this);
                
                if (Nouvelleconnexion)
                    connev.Close();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour persister un joueur suivi,", e);
            }
        }



        public static void initialiserListeJoueursSuivis(SqlCeConnection connev)
        {
            try
            {
                // Replaces the cache with a new list, so calling this again reloads from the table
                // instead of appending.
                listeJoueurSuivis = new List<ListeSuivi>();

                // The connection is used as given, so it must already be open; unlike Persist,
                // there is no fallback for null.
                IDbCommand com = new SqlCeCommand("SELECT * FROM DYN_Liste", connev);
                IDataReader r = com.ExecuteReader();
                while (r.Read())
                {
                    listeJoueurSuivis.Add(new ListeSuivi(r));
                }

                r.Dispose();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour initialiser la liste des joueurs suivis,", e);
            }
        }


        public static List<ListeSuivi> rechercherTouslesJoueursSuivis()
        {
            
            // Returns the shared list itself, so a caller that changes it changes the cache.
            return listeJoueurSuivis;
        }

        public static bool isJoueurSuivi(int idj)
        {
            return listeJoueurSuivis.Exists(l => l.IdJoueur == idj);
        }


        /// <summary>
        /// Returns the first cached entry with this id, or null when the id is not followed.
        /// </summary>
        public static ListeSuivi rechercherJoueurSuivi(int idj)
        {
            if (isJoueurSuivi(idj))
            {
                for (int i = 0; i < listeJoueurSuivis.Count; i++)
                {
                    if (listeJoueurSuivis[i].IdJoueur == idj)
                        return listeJoueurSuivis[i];
                }

                return null;
            }
            else
                return null;
        }



        /// <summary>
        /// Ajoute le joueur à la liste des joueurs suivis.
        /// </summary>
        /// <param name="idj"></param>
        public static void ajouterJoueurSuivi(int idj)
        {
            try
            {
                ListeSuivi ls = new ListeSuivi(idj);
                // Passing null makes Persist open and close its own connection.
                ls.Persist(null);
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour ajouter un Joueur Suivi,", e);
            }
        }


        /// <summary>
        /// Retire le joueur de la liste des joueurs suivis (la ligne de DYN_liste et l'entrée en mémoire).
        /// </summary>
        public static void retirerJoueurSuivi(int idj)
        {
            try
            {
                // Supprimer removes the cached entry by reference, so it is given the cached one.
                ListeSuivi ls = rechercherJoueurSuivi(idj);
                // A player missing from the cache still gets its table row deleted through a new
                // instance.
                if (ls == null)
                    ls = new ListeSuivi(idj);
                ls.Supprimer(null);
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour retirer un Joueur Suivi,", e);
            }
        }

    }
}

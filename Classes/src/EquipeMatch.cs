/*
 * Holds one team taking part in a match (partie) as public fields mapped one to one to the
 * EquipeMatch table, and averages the scores of a list of JoueurMatch. A team is built from
 * values, from a data reader row or by copying another team. Persist then inserts it when id is 0
 * and stores the generated key in id, or otherwise updates the row with that id. The reader
 * constructor and Persist log errors and rethrow them, while the copy constructor logs and
 * swallows them. getMoyenne reads no field of the team and depends only on the list passed in.
 */
using System;
using System.Collections.Generic;

namespace Classes
{
    /*Une EquipeMatch est une EquipeMatch que l'on utilise dans le but de faire des match et de bénéficier d'un mode de jeu avec des joueurs guidés par l'ordinateur*/
    /*"abrev_logo" est une variable qui permet d'enregistrer une lettre pour un lien vers le logo d'une équipe (une seule lettre car... le reste est connu par rapport au code) */
    [Serializable]
    public class EquipeMatch
    {
        /// <summary>
        /// id 0 marks a team not yet stored, and Persist relies on it to choose insert over update.
        /// type_jeu, couleur_home and couleur_away are kept as plain integers taken from the
        /// columns type, couleur_home and couleur_away.
        /// </summary>
        public Int32 id, id_partie, pays_id, type_jeu, couleur_home, couleur_away;
        /// <summary>
        /// nom_equipe is stored in column nom_complet; Persist sends all five strings as NVarChar
        /// parameters.
        /// </summary>
        public String nom_equipe, nom_court_equipe, abrev_logo, abrev_nom, ville;

        /// <summary>
        /// id is not a parameter and stays 0, so the first Persist on this team inserts it.
        /// </summary>
        public EquipeMatch(Int32 aid_partie, String nomEquipe, String nomcourtEquipe, String abrevlogo, String abrevnom, 
            Int32 paysid, String aville, Int32 atype_jeu, Int32 chome, Int32 caway)
        {
            id_partie = aid_partie;
            nom_equipe = nomEquipe;
            nom_court_equipe = nomcourtEquipe;
            abrev_logo = abrevlogo;
            abrev_nom = abrevnom;
            pays_id = paysid;
            ville = aville;
            type_jeu = atype_jeu;
            couleur_home = chome;
            couleur_away = caway;
        }

        /// <summary>
        /// A read error is logged and rethrown, so no partially loaded team is returned.
        /// </summary>
        public EquipeMatch(System.Data.IDataReader r)
        {
            try
            {
                // Two column names differ from their fields: nom_complet fills nom_equipe and type
                // fills type_jeu.
                id = Convert.ToInt32(r["id"]);
                id_partie=Convert.ToInt32(r["id_partie"]);
                nom_equipe = Convert.ToString(r["nom_complet"]);
                nom_court_equipe = Convert.ToString(r["nom_court_equipe"]);
                abrev_logo = Convert.ToString(r["abrev_logo"]);
                abrev_nom = Convert.ToString(r["abrev_nom"]);
                pays_id = Convert.ToInt32(r["pays_id"]);
                ville = Convert.ToString(r["ville"]);
                type_jeu = Convert.ToInt32(r["type"]);
                couleur_home = Convert.ToInt32(r["couleur_home"]);
                couleur_away = Convert.ToInt32(r["couleur_away"]);
            }
            catch (Exception e)
            {
                Console.WriteLine("Probleme dans le constructeur d'EquipeMatch,"+e.Message);
                throw;
            }
        }

        /*le constructeur par copie pour faciliter le cast*/
        public EquipeMatch(EquipeMatch e)
        {
            // A null argument is accepted and yields a team with every field at its default (0 for
            // numbers, null for strings), so Persist would insert it as new.
            if (e != null)
            {
                try
                {
                    // Every field is an int or an immutable string, so the copy shares no mutable
                    // state with the original.
                    id = e.id;
                    id_partie = e.id_partie;
                    nom_equipe = e.nom_equipe;
                    nom_court_equipe = e.nom_court_equipe;
                    abrev_logo = e.abrev_logo;
                    abrev_nom = e.abrev_nom;
                    pays_id = e.pays_id;
                    ville = e.ville;
                    type_jeu = e.type_jeu;
                    couleur_home = e.couleur_home;
                    couleur_away = e.couleur_away;
                }
                catch (Exception e2)
                {
                    Console.WriteLine("Probleme dans le constructeur d'EquipeMatch,"+e2.Message);
                }
            }
        }

        public void Persist(System.Data.SqlServerCe.SqlCeConnection connev)
        {
            try
            {
                if (id == 0) //si c'est 0 : création
                {
                    // The column list and the VALUES list must stay in the same order. Ten values
                    // are inserted and id is left to the table to generate.
                    System.Data.IDbCommand c = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO EquipeMatch (id_partie,nom_complet, nom_court_equipe, abrev_logo, abrev_nom, pays_id, ville, type, couleur_home, couleur_away)" +
                    "VALUES(@idpartie, @nomcomplet, @nomcourt, @abrevlogo, @abrevnom, @paysid, @ville, @type, @couleurhome, @couleuraway)", connev);

                    /*ceci empeche les erreurs car on joue avec des " et autres ' */
                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@idpartie", id_partie));

                    // Each string gets an explicitly typed NVarChar parameter, while the integers
                    // use the value constructor and have their type inferred from the value.
                    System.Data.SqlServerCe.SqlCeParameter p1 = new System.Data.SqlServerCe.SqlCeParameter("@nomcomplet", System.Data.SqlDbType.NVarChar);
                    p1.Value = nom_equipe;
                    c.Parameters.Add(p1);

                    System.Data.SqlServerCe.SqlCeParameter p2 = new System.Data.SqlServerCe.SqlCeParameter("@nomcourt", System.Data.SqlDbType.NVarChar);
                    p2.Value = nom_court_equipe;
                    c.Parameters.Add(p2);

                    System.Data.SqlServerCe.SqlCeParameter p3 = new System.Data.SqlServerCe.SqlCeParameter("@abrevlogo", System.Data.SqlDbType.NVarChar);
                    p3.Value = abrev_logo;
                    c.Parameters.Add(p3);

                    System.Data.SqlServerCe.SqlCeParameter p4 = new System.Data.SqlServerCe.SqlCeParameter("@abrevnom", System.Data.SqlDbType.NVarChar);
                    p4.Value = abrev_nom;
                    c.Parameters.Add(p4);

                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@paysid", pays_id));

                    System.Data.SqlServerCe.SqlCeParameter p5 = new System.Data.SqlServerCe.SqlCeParameter("@ville", System.Data.SqlDbType.NVarChar);
                    p5.Value = ville;
                    c.Parameters.Add(p5);

                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@type", type_jeu));
                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@couleurhome", couleur_home));
                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@couleuraway", couleur_away));

                    c.ExecuteNonQuery();
                    // The key generated by the insert is read with @@IDENTITY on the same
                    // connection and stored in id. The alias id_partie only names the result
                    // column, which ExecuteScalar returns as the first column, so the id_partie
                    // field is left unchanged.
                    c = new System.Data.SqlServerCe.SqlCeCommand("SELECT @@IDENTITY AS id_partie", connev);
                    id = Convert.ToInt32(c.ExecuteScalar());
                    c.Dispose();
                }
                else
                {
                    // Every column is rewritten.
                    System.Data.IDbCommand c = new System.Data.SqlServerCe.SqlCeCommand("UPDATE EquipeMatch SET id_partie=@idpartie"
                    + ", nom_complet=@nomcomplet, nom_court_equipe=@nomcourt,abrev_logo=@abrevlogo, abrev_nom=@abrevnom, pays_id=@paysid" + 
                    ", ville=@ville, type=@type, couleur_home=@couleurhome, couleur_away=@couleuraway WHERE id=@id", connev);
                    
                    /*ceci empeche les erreurs car on joue avec des " et autres ' */
                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@idpartie", id_partie));

                    System.Data.SqlServerCe.SqlCeParameter p1 = new System.Data.SqlServerCe.SqlCeParameter("@nomcomplet", System.Data.SqlDbType.NVarChar);
                    p1.Value = nom_equipe;
                    c.Parameters.Add(p1);

                    System.Data.SqlServerCe.SqlCeParameter p2 = new System.Data.SqlServerCe.SqlCeParameter("@nomcourt", System.Data.SqlDbType.NVarChar);
                    p2.Value = nom_court_equipe;
                    c.Parameters.Add(p2);

                    System.Data.SqlServerCe.SqlCeParameter p3 = new System.Data.SqlServerCe.SqlCeParameter("@abrevlogo", System.Data.SqlDbType.NVarChar);
                    p3.Value = abrev_logo;
                    c.Parameters.Add(p3);

                    System.Data.SqlServerCe.SqlCeParameter p4 = new System.Data.SqlServerCe.SqlCeParameter("@abrevnom", System.Data.SqlDbType.NVarChar);
                    p4.Value = abrev_nom;
                    c.Parameters.Add(p4);

                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@paysid", pays_id));

                    System.Data.SqlServerCe.SqlCeParameter p5 = new System.Data.SqlServerCe.SqlCeParameter("@ville", System.Data.SqlDbType.NVarChar);
                    p5.Value = ville;
                    c.Parameters.Add(p5);

                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@type", type_jeu));
                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@couleurhome", couleur_home));
                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@couleuraway", couleur_away));
                    // @id feeds the WHERE clause. If no row has this id, nothing is updated and no
                    // error is raised.
                    c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@id", id));

                    c.ExecuteNonQuery();
                    c.Dispose();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("pb persist EquipeMatch," + e.Message);
                // Rethrowing lets the caller know the team was not stored; when the insert itself
                // fails, id stays 0.
                throw;
            }
        }
        
        /*Fonction pour calculer la moyenne des scores des joueurs d'une équipe, pour déterminer le vainqueur d'un match par EquipeMatch*/
        public double getMoyenne(List<JoueurMatch> jm)
        {
            // Sums each player's getMoyenne and divides by the player count: players at 12, 15 and
            // 9 give 36 / 3 = 12.
            double total=0;
            for (int i = 0; i < jm.Count; i++)
            {
                total = total + jm[i].getMoyenne();
            }
            double moyenne;
            // Without this test, an empty list would compute 0.0 / 0 and return NaN; it returns 0
            // instead. A null list throws already at jm.Count in the loop above.
            if (jm.Count == 0)
            {
                moyenne = 0;
            }
            else
            {
                moyenne = total / jm.Count;
            }


            return moyenne;
        }
    }
}

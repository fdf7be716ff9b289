/*
 * Each JoueursEntrainement holds one player's training choice for a given hour and day. Setting
 * Jeu or Intensite writes that choice at once to the SQL Server CE tables DYN_equipe_session
 * (player rows) and DYN_equipe_train (team slot rows), then asks the parent entrainement to refill
 * its grid for that hour. UpdateEntrainement either updates an existing player row and re-marks
 * the team slot as type 3, or finds or creates the team slot and inserts a new player row linked
 * to it through the slot's autre value. The two List<string> classes build localized labels for
 * training kinds and intensity levels, falling back to a single "Rien" entry when a resource
 * lookup throws.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

using Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;

using WELVIVO;
using System.Collections.Generic;

namespace BPM2014
{
    public class JoueursEntrainement
    {
        private int _id;
        private string _prenomj;
        private string _nomj;
        private string _nomComplet;
        private int _jeu;
        private int _intensite;
        /// <summary>
        /// Together with _quand and Id, this hour forms the key used to find both the player row
        /// and the team slot row.
        /// </summary>
        private int _heure;
        private DateTime _quand;
        private entrainement _entrainementParent;

        /// <summary>
        /// Fields are assigned directly, not through the Jeu and Intensite setters, so building an
        /// object never triggers a database write or a grid refresh. _nomComplet is built only
        /// here, so later changes to Prenom or Nom do not update it.
        /// </summary>
        public JoueursEntrainement(int aid, string aPrenom, string aNom, int jeu, int intensite, int heure, DateTime day, entrainement entre)
        {
            _id = aid;
            _nomj = aNom;
            _prenomj = aPrenom;
            _nomComplet = aPrenom + " " + aNom;
            _jeu = jeu;
            _intensite = intensite;
            _heure = heure;
            _quand = day;
            _entrainementParent = entre;
        }

        public int Intensite
        {
            // Each assignment persists at once through UpdateEntrainement, which opens and closes
            // its own connection.
            set { _intensite = value; UpdateEntrainement(); }
            get { return _intensite; }
        }
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Nom
        {
            set { _nomj = value; }
            get { return _nomj; }
        }
        public string NomComplet
        {
            set { _nomComplet = value; }
            get { return _nomComplet; }
        }
        public string Prenom
        {
            set { _prenomj = value; }
            get { return _prenomj; }
        }
        public int Jeu
        {
            get { return _jeu; }
            set { _jeu = value; UpdateEntrainement(); }
        }

        static SqlCeCommand Commande(string requete, SqlCeConnection cnx, params object[] valeurs)
        {
            SqlCeCommand cmd = new SqlCeCommand(requete, cnx);
            for (int i = 0; i < valeurs.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, valeurs[i]);
            return cmd;
        }

        void UpdateEntrainement()
        {

            // If either Intensite or Jeu is below zero, nothing is written and the grid is not
            // refreshed.
            if (Intensite > -1 && Jeu > -1)
            {
                try
                {
                    SqlCeConnection cnx = new SqlCeConnection(Connexion_Bdd.ConnexionString); cnx.Open();

                    // The date is matched as three separate day, month and year columns, not as a
                    // single date value.
                    IDbCommand cmd2 = Commande("SELECT COUNT(*) AS Nbr FROM DYN_equipe_session WHERE joueur_id=@p0 AND heure=@p1 AND date_jour=@p2 AND date_mois=@p3 AND date_annee=@p4",
                    cnx, Id, _heure, _quand.Day, _quand.Month, _quand.Year);
                    int nbr = Convert.ToInt32(cmd2.ExecuteScalar());
                    cmd2.Dispose();
                    if (nbr > 0)
                    {
                        // An existing player row only gets new type and intensite values; its
                        // session_id is left unchanged.
                        IDbCommand cmd = Commande("UPDATE DYN_equipe_session SET type=@p0, intensite=@p1 WHERE joueur_id=@p2 AND heure=@p3 AND date_jour=@p4 AND date_mois=@p5 AND date_annee=@p6",
                        cnx, Jeu, Intensite, Id, _heure, _quand.Day, _quand.Month, _quand.Year);
                        cmd.ExecuteNonQuery();
                        // je trie la dernière séance de la team correspondant pour que ça passe en training
                        IDbCommand cd2 = Commande("SELECT autre FROM DYN_equipe_train WHERE equipe_id=@p0 AND heure=@p1 AND quand_jour=@p2 AND quand_mois=@p3 AND quand_annee=@p4 ORDER BY autre DESC",
                            cnx, Partie_Memoire.Equipe_id, _heure, _quand.Day, _quand.Month, _quand.Year);
                        // ORDER BY autre DESC makes ExecuteScalar return the highest autre for
                        // this slot. If no row matches, the scalar is null, Convert.ToInt32 yields
                        // 0, and the UPDATE below matches nothing.
                        int autreR = Convert.ToInt32(cd2.ExecuteScalar());

                        // Rewrites every team row for this hour and day to type 3, keeping the
                        // highest autre value found above.
                        IDbCommand cmddd = Commande("UPDATE DYN_equipe_train SET type=3, autre=@p0 WHERE equipe_id=@p1 AND heure=@p2 AND quand_jour=@p3 AND quand_mois=@p4 AND quand_annee=@p5",
                            cnx, autreR, Partie_Memoire.Equipe_id, _heure, _quand.Day, _quand.Month, _quand.Year);
                        cmddd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmddd.Dispose();
                        cd2.Dispose();
                    }
                    else
                    {
                        // No player row exists yet, so the code first checks whether the team
                        // already has a slot for this hour and date.
                        IDbCommand cmdTT = Commande("SELECT COUNT(*) AS Nbr FROM DYN_equipe_train WHERE equipe_id=@p0 AND heure=@p1 AND quand_jour=@p2 AND quand_mois=@p3 AND quand_annee=@p4",
                        cnx, Partie_Memoire.Equipe_id, _heure, _quand.Day, _quand.Month, _quand.Year);
                        int nbrTT = Convert.ToInt32(cmdTT.ExecuteScalar());
                        cmdTT.Dispose(); int idSessionTT = 0;
                        if (nbrTT > 0)
                        {
                            // je trie la dernière séance de la team correspondant pour que ça passe en training
                            IDbCommand cd2 = Commande("SELECT autre FROM DYN_equipe_train WHERE equipe_id=@p0 AND heure=@p1 AND quand_jour=@p2 AND quand_mois=@p3 AND quand_annee=@p4 ORDER BY autre DESC",
                                cnx, Partie_Memoire.Equipe_id, _heure, _quand.Day, _quand.Month, _quand.Year);
                            // An existing slot's highest autre becomes the session id for the
                            // player row inserted below.
                            idSessionTT = Convert.ToInt32(cd2.ExecuteScalar());
                            cd2.Dispose();

                            IDbCommand cmddd = Commande("UPDATE DYN_equipe_train SET type=3, autre=@p0 WHERE equipe_id=@p1 AND heure=@p2 AND quand_jour=@p3 AND quand_mois=@p4 AND quand_annee=@p5",
                            cnx, idSessionTT, Partie_Memoire.Equipe_id, _heure, _quand.Day, _quand.Month, _quand.Year);
                            cmddd.ExecuteNonQuery();
                            cmddd.Dispose();
                        }
                        else
                        {
                            IDbCommand cmdTer = Commande("SELECT autre FROM DYN_equipe_train WHERE equipe_id=@p0 ORDER BY autre DESC", cnx, Partie_Memoire.Equipe_id);
                            // A new slot takes one more than the team's highest autre across all
                            // dates. For example, a highest value of 12 gives 13, and a team with
                            // no rows gives a null scalar, then 0 + 1 = 1.
                            idSessionTT = Convert.ToInt32(cmdTer.ExecuteScalar()) + 1;
                            cmdTer.Dispose();
                            // je crée une date pour cette séance
                            IDbCommand cmdFirstT = Commande("INSERT INTO DYN_equipe_train (equipe_id, type,quand_jour, quand_mois, quand_annee, autre, heure,autre2) VALUES(@p0,3, @p1, @p2, @p3,@p4,@p5, 0)",
                            cnx, Partie_Memoire.Equipe_id, _quand.Day, _quand.Month, _quand.Year, idSessionTT, _heure);
                            // The new slot is stored with type 3 and autre2 set to 0, and it
                            // carries idSessionTT in autre so the player row can point to it.
                            cmdFirstT.ExecuteNonQuery();
                            cmdFirstT.Dispose();
                        }

                        // Puis je créé l'entrainement
                        IDbCommand cmdAJ = Commande("INSERT INTO DYN_equipe_session (session_id, joueur_id, type, intensite, date_annee, date_mois, date_jour, heure) VALUES(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                        cnx, idSessionTT, Id, Jeu, Intensite, _quand.Year, _quand.Month, _quand.Day, _heure);
                        // session_id links the player row to the team slot through that slot's
                        // autre value.
                        cmdAJ.ExecuteNonQuery();
                        cmdAJ.Dispose();
                    }
                    cnx.Close(); cnx.Dispose();

                }
                catch (Exception er)
                {
                    // Any failure is logged and swallowed, so the caller's property assignment
                    // never throws here.
                    Monitoring.Exception("entrainement etre,", er);
                }
                // This runs even after a logged failure, so the grid shows whatever the tables now
                // hold for this hour.
                _entrainementParent.RemplirGrid(_heure);
            }
        }

    }

    /// <summary>
    /// The labels come from 23 resource keys in a fixed order, so each list index follows that key
    /// order.
    /// </summary>
    public class ListeEntrainementJeu : List<string>
    {
        
        public ListeEntrainementJeu()
        {
            string[] nom = { "Rien" };
            // The array is replaced as a whole only after every lookup succeeds, so one failing
            // key yields a list with just "Rien", never a partial list.
            try
            {
                nom = new string[]{Langue.GetStringFromResources("ENTRAINEMENT_PLACEMENT"),
                (Langue.GetStringFromResources("ENTRAINEMENT_DEF_INT")),
                (Langue.GetStringFromResources("ENTRAINEMENT_DEF_EXT")), (Langue.GetStringFromResources("ENTRAINEMENT_INT")), (Langue.GetStringFromResources("ENTRAINEMENT_REB_OFF")),
                (Langue.GetStringFromResources("ENTRAINEMENT_REB_DEF")),
                (Langue.GetStringFromResources("ENTRAINEMENT_3PTS")),
                (Langue.GetStringFromResources("ENTRAINEMENT_2PTS")), (Langue.GetStringFromResources("ENTRAINEMENT_LF")),
                (Langue.GetStringFromResources("ENTRAINEMENT_DRIBBLE")), (Langue.GetStringFromResources("ENTRAINEMENT_PASSE")),
                (Langue.GetStringFromResources("ENTRAINEMENT_PENETRATION")),
                (Langue.GetStringFromResources("ENTRAINEMENT_TIR_INT")), (Langue.GetStringFromResources("ENTRAINEMENT_CONTRE")),
                (Langue.GetStringFromResources("ENTRAINEMENT_SANG_FROID")), (Langue.GetStringFromResources("ENTRAINEMENT_REGULARITE")),
                (Langue.GetStringFromResources("ENTRAINEMENT_COLLECTIF")),
                (Langue.GetStringFromResources("ENTRAINEMENT_VITESSE")), (Langue.GetStringFromResources("ENTRAINEMENT_ENDURANCE")),
                (Langue.GetStringFromResources("ENTRAINEMENT_DETENTE")), (Langue.GetStringFromResources("ENTRAINEMENT_PUISSANCE")),
                (Langue.GetStringFromResources("ENTRAINEMENT_ACC")), (Langue.GetStringFromResources("ENTRAINEMENT_EXPLO")) };

            }
            catch
            {
                nom = new string[] { "Rien" };
            }
            for (int i = 0; i < nom.Length; i++)
            {
                this.Add(nom[i]);
            }
        }

    }
    /// <summary>
    /// Three labels are built from the keys PEU_INTENSE, INTENSE and TRES_INTENSE, in that order.
    /// </summary>
    public class ListeEntrainementIntensite : List<string>
    {
        public ListeEntrainementIntensite()
        {
            string[] nom = { "Rien" };
            try
            {
                nom = new string[]{Langue.GetStringFromResources("ENTRAINEMENT_PEU_INTENSE"),(Langue.GetStringFromResources("ENTRAINEMENT_INTENSE")),
            (Langue.GetStringFromResources("ENTRAINEMENT_TRES_INTENSE"))};
            }
            catch
            {
                // As in ListeEntrainementJeu, any lookup failure leaves the list with the single
                // entry "Rien".
                nom = new string[] { "Rien" };
            }
            for (int i = 0; i < nom.Length; i++)
                this.Add(nom[i]);
        }
    }

}

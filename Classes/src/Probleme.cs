/*
 * Holds a player report about a chat or about a game and saves it to a SQL Server Compact table
 * with Persist. A new object has id 0, so its first Persist inserts a row and reads the new
 * identity into _id; later calls only update etatProb. The copy constructor copies every field
 * except _id, so a copy that is persisted is inserted as a new row.
 */
using Classes;
using System;
using System.Data.SqlServerCe;
using System.Data;

namespace Classes {
    /// <summary>
    /// Classe rapport
    /// </summary>
    [Serializable]
    public class Probleme {

        /// <summary>
        /// Zero means the report has not been stored yet; only Persist sets it, since Id has no
        /// setter.
        /// </summary>
        int _id;                            // INT NOT NULL
        TypePb prob;                        // INT NOT NULL
        EtatPb etatPrb = EtatPb.non_lu;     // INT NOT NULL DEFAULT 0


        int idj1, idj2;                     // INT NOT NULL
        /// <summary>
        /// The chat constructor leaves idPartie at -1, and the game constructor leaves c null.
        /// </summary>
        Chat c = null;
        int idPartie = -1;
        string commentaire;                 // VARCHAR(255)




        public int Id
        {
            get { return _id; }
        }

        public TypePb Prob
        {
            get { return prob; }
            set { prob = value; }
        }

        public EtatPb EtatPrb
        {
            get { return etatPrb; }
            set { etatPrb = value; }
        }


        public int Idj1
        {
            get { return idj1; }
            set { idj1 = value; }
        }
        public int IdJ2
        {
            get { return idj2; }
            set { idj2 = value; }
        }


        public Chat C
        {
            get { return c; }
            set { c = value; }
        }


        public int IdPartie
        {
            get { return idPartie; }
            set { idPartie = value; }
        }


        public string Commentaire
        {
            get { return commentaire; }
            set { commentaire = value; }
        }






        /// <summary>
        /// constructeur avec commentaires + chat
        /// </summary>
        public Probleme(TypePb pb, int idj1, int idj2, Chat c, string com) {
            prob = pb; 
            this.idj1 = idj1;
            this.idj2 = idj2;
            this.c = c;
            commentaire = com;
        }

        /// <summary>
        /// constructeur avec commentaire + partie
        /// </summary>
        public Probleme(TypePb pb, int idj1, int idj2, int idPartie, string com) {
            prob = pb;
            this.idj1 = idj1;
            this.idj2 = idj2;
            this.idPartie = idPartie;
            commentaire = com;
        }


        /// <summary>
        /// Constructeur de copie
        /// </summary>
        public Probleme (Probleme p) {
            prob = p.prob;
            etatPrb = p.etatPrb;
            idj1 = p.idj1;
            idj2 = p.idj2;
            c = p.c;
            idPartie = p.idPartie;
            commentaire = p.commentaire;
        }

        /// <summary>
        /// Fonction sauvegarder probleme
        /// </summary>
        public void Persist(SqlCeConnection connev) {
            SqlCeCommand cmd;

            try {

                // Branches on whether the report has already been inserted.
                if (_id == 0) {
                    cmd = null;
                    // Problèmes concernant un joueur
                    if ((prob == TypePb.insultes || prob == TypePb.spam || prob == TypePb.autre)) {
                        c.Persist(connev);                                         // update le chat
                        cmd = new SqlCeCommand("INSERT INTO Probleme (prob, etatProb, idj1, idj2,idChat,idPartie,commentaire) " +
                                                "VALUES(@prob, @etatProb," + idj1 + ", " + idj2 + ", " + c.Id + ", " + idPartie + ", " + "@commentaire)", connev);
                    }
                    // Problèmes ne concernant pas de joueur
                    else {
                        // triche and deconnexion are inserted without an idChat column.
                        cmd = new SqlCeCommand("INSERT INTO Probleme (prob, etatProb, idj1, idj2,idPartie,commentaire) " +
                            "VALUES(@prob, @etatProb," + idj1 + ", " + idj2 + ", " + idPartie + ", " + "@commentaire)", connev);
                    }

                    // Both enums are stored as their names, for example TypePb.spam as "spam", not
                    // as the integer.
                    SqlCeParameter raw_param1 = new SqlCeParameter("@prob", SqlDbType.NVarChar);
                    raw_param1.Value = prob.ToString();
                    cmd.Parameters.Add(raw_param1);

                    SqlCeParameter raw_param2 = new SqlCeParameter("@etatProb", SqlDbType.NVarChar);
                    raw_param2.Value = etatPrb.ToString();
                    cmd.Parameters.Add(raw_param2);

                    SqlCeParameter raw_param3 = new SqlCeParameter("@commentaire", SqlDbType.NVarChar);
                    raw_param3.Value = commentaire;
                    cmd.Parameters.Add(raw_param3);

                    cmd.ExecuteNonQuery();

                    // Read immediately after the insert on the same connection, so it returns the
                    // new row's id, which later calls then use for the update path.
                    cmd = new SqlCeCommand("SELECT @@IDENTITY AS id", connev);
                    _id = Convert.ToInt32(cmd.ExecuteScalar());
                    cmd.Dispose();
                }
                else {
                    // Only etatProb is written back; changes to any other field after the insert
                    // are not saved.
                    cmd = new SqlCeCommand("UPDATE Probleme SET etatProb=@etatProb WHERE id=" + _id, connev);
                    SqlCeParameter raw_param = new SqlCeParameter("@etatProb", SqlDbType.NVarChar);
                    raw_param.Value = etatPrb.ToString();
                    cmd.Parameters.Add(raw_param);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            catch (Exception e) {
                // The error is logged and then rethrown, so unlike Serialize the caller sees the
                // failure.
                Console.WriteLine("Probleme pour persister Probleme," + e.Message);
                throw;
            }
        }
    }
}

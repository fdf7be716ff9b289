/*
 * Models a player account: id, pseudo, ranking, avatar, languages and the ids of friends. Two
 * constructors read a player from the SQL Server Compact database, one from an already positioned
 * reader and one by matching pseudo and password. Both then load accepted friendships from either
 * column of Amis and the player's Classement row, creating and saving a zero ranking when none
 * exists. The other two constructors build players in memory without the database. ajouterAmis
 * removes an existing copy of an id before appending it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using System.Data;

namespace Classes
{
    [Serializable]
    public class Joueur: IEquatable<Joueur>
    {

        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _pseudo;

        public string Pseudo
        {
            get { return _pseudo; }
            set { _pseudo = value; }
        }
        private Classement _classement;

        public Classement Classement
        {
            get { return _classement; }
            set { _classement = value; }
        }

        private string _avatar;

        public string Avatar
        {
            get { return _avatar; }
            set { _avatar = value; }
        }

        public string getAvatarSource()
        {

            return _avatar;
        }

        private List<Languages> _langues;

        public List<Languages> Langues
        {
            get { return _langues; }
            set { _langues = value; }

        }
        
        private List<int> _amis;

        /// <summary>
        /// There is only a getter. The list is replaced only by the constructors, and callers
        /// change it in place through ajouterAmis and supprimerAmi.
        /// </summary>
        public List<int> Amis
        {
            get { return _amis; }
        }

        /// <summary>
        /// Removing first means an id already present is not added a second time. Instead it moves
        /// to the end of the list.
        /// </summary>
        public void ajouterAmis(int idAmi)
        {
            supprimerAmi(idAmi);
            Amis.Add(idAmi);
        }

        /// <summary>
        /// Returns the index of the first matching id, or -1 when it is absent. supprimerAmi relies
        /// on that -1 to decide whether to remove anything.
        /// </summary>
        public int estAmi(int idAmi)
        {
            for (int i = 0; i < _amis.Count;i++ )
            {
                if (_amis[i] == idAmi)
                    return i;
            }
            return -1;
        }

        public Boolean supprimerAmi(int idAmi)
        {
            int no_amis = estAmi(idAmi);

            if (no_amis > -1)
            {
                _amis.RemoveAt(no_amis);
                return true;
            }
            else return false;
        }

        private ClassClient _client;

        public ClassClient Client
        {
            get { return _client; }
            set { _client = value; }
        }
       
        /// <summary>
        /// Reads id and pseudo from the current row of r, so the caller must already have called
        /// Read on it. Langues is left null by this constructor.
        /// </summary>
        public Joueur(IDataReader r, SqlCeConnection connev)
        {
            // Chargement d'un joueur depuis le datareader du requete SELECT *
            try
            {
                this.Id = (int)r["id"];
                this.Pseudo = (string)r["pseudo"];
                _client = null;

                //gestion des amis
                _amis = new List<int>();

                // Each friendship row holds two player ids. Querying idj1 and then idj2 collects
                // the other player of every accepted (etat=1) row, whichever column this player is
                // stored in.
                IDbCommand cmd2 = new SqlCeCommand("SELECT * FROM Amis WHERE etat=1 AND idj1=" + this.Id, connev);
                    IDataReader reader2 = cmd2.ExecuteReader();

                    while (reader2.Read())
                    {
                        _amis.Add((int)reader2["idj2"]);
                    }
                    reader2.Dispose();

                    cmd2 = new SqlCeCommand("SELECT * FROM Amis WHERE etat=1 AND idj2=" + this.Id, connev);
                    reader2 = cmd2.ExecuteReader();

                    while (reader2.Read())
                    {
                        _amis.Add((int)reader2["idj1"]);
                    }
                    reader2.Dispose();

                    //classement
                    cmd2 = new SqlCeCommand("SELECT * FROM Classement WHERE id_joueur=" + this.Id, connev);
                    reader2 = cmd2.ExecuteReader();
                    // If several Classement rows exist for the player, the last one read is kept.
                    while (reader2.Read())
                    {
                        _classement = new Classement(reader2);
                    }
                    reader2.Dispose();

                    // With no row, a ranking of zeros is built and saved, so a player loaded here
                    // ends up with a ranking.
                    if (_classement == null)
                    {
                        //Si le clast est null, on le crée
                        _classement = new Classement(this.Pseudo, 0, this.Id, 0, 0, 0);
                        _classement.Persist(connev);
                    }

            }
            catch (Exception ex)
            {
                // Errors are only written to the console. The caller can therefore receive a
                // partly loaded player, for example with friends but a null ranking.
                Console.WriteLine("Probleme au constructeur du joueur depuis la BDD,"+ex.Message);
            }
        }

        /// <summary>
        /// Constructeur d'un joueur à partir de son pseudo et MD5(mdp)
        /// </summary>
        /// <param name="pseudo"></param> le pseudo du joueur
        /// <param name="mdp"></param> le mot de passe
        /// <param name="connev"></param>
        public Joueur(string pseudo,string mdp, SqlCeConnection connev)
        {
            // Load player from the Database
            try
            {
                // Pseudo and password are bound as NVarChar parameters. If several rows match, the
                // loop keeps the values of the last one.
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM Joueurs WHERE pseudo=@pseudo AND mdp=@mdp", connev);

                SqlCeParameter startPar = new SqlCeParameter("@pseudo", System.Data.SqlDbType.NVarChar);
                startPar.Value = pseudo;
                cmd.Parameters.Add(startPar);

                SqlCeParameter startPar2 = new SqlCeParameter("@mdp", System.Data.SqlDbType.NVarChar);
                startPar2.Value = mdp;
                cmd.Parameters.Add(startPar2);

                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    //informations statiques
                    this.Id = (int)reader["id"];
                    this.Pseudo = (string)reader["pseudo"];
                    _client = null;
                }
                reader.Dispose();
                //gestion des amis
                _amis = new List<int>();
                // When no row matched, Pseudo is still null. The constructor then returns early
                // with Id 0, an empty friend list, a null Classement and null Langues.
                if (this.Pseudo == null)
                {
                    cmd.Dispose();
                    return;
                }


                IDbCommand cmd2 = new SqlCeCommand("SELECT * FROM Amis WHERE etat=1 AND idj1=" + this.Id, connev);
                IDataReader reader2 = cmd2.ExecuteReader();

                while (reader2.Read())
                {
                    _amis.Add((int)reader2["idj2"]);
                }
                reader2.Dispose();

                cmd2 = new SqlCeCommand("SELECT * FROM Amis WHERE etat=1 AND idj2=" + this.Id, connev);
                reader2 = cmd2.ExecuteReader();

                while (reader2.Read())
                {
                    _amis.Add((int)reader2["idj1"]);
                }
                reader2.Dispose();

                //classement
                cmd = new SqlCeCommand("SELECT * FROM Classement WHERE id_joueur=" + this.Id, connev);
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    _classement = new Classement(reader);
                }
                reader.Dispose();

                if (_classement == null)
                {
                    //Si le clast est null, on le crée
                    _classement = new Classement(this.Pseudo, 0, this.Id, 0, 0, 0);
                    _classement.Persist(connev);
                }

                cmd.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Probleme au constructeur du joueur depuis son pseudo.mdp,"+ex.Message);
            }
        }

        /// <summary>
        /// Constructeur de copie du joueur
        /// </summary>
        /// <param name="joueur"></param>
        public Joueur(Joueur joueur)
        {

            _id = joueur.Id;
            _pseudo = joueur._pseudo;
            _client = joueur.Client;
            // New lists are built so that changing the copy's friends or languages leaves the
            // original untouched. A null list in the source becomes an empty one.
            _amis = new List<int>();
            if (joueur.Amis != null) _amis.AddRange(joueur.Amis);
            _langues = new List<Languages>();
            if (joueur.Langues != null) _langues.AddRange(joueur.Langues);

            // The ranking is copied through Classement's own copy constructor.
            _classement = new Classement(joueur.Classement);
        }

        public Joueur(string pseudo, int id)
        {
            _id = id;
            _pseudo = pseudo;
            _client = null;
            _amis = new List<int>();
            _langues = new List<Languages>();

            // This ranking exists only in memory; unlike the database constructors, nothing here
            // persists it.
            _classement = new Classement(Pseudo, 0, id, 0, 0, 0);
        }

        /// <summary>
        /// Two players are equal when their ids match; pseudo, ranking and friends are not
        /// compared.
        /// </summary>
        public bool Equals(Joueur j)
        {
            return j.Id == this.Id;
        }
    }
}

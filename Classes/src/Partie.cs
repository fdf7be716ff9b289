/*
 * Represents a match opened by a host Joueur, with its TypePartie, Etat, creation date, an
 * optional invitee, IP strings, and for each side an EquipeMatch and a list of JoueurMatch.
 * Persist inserts the Partie row on the first call and reads back its identity. Later calls update
 * the state and the invitee. In both cases it then saves each side's team and players, stamping
 * them with the match id and the team id. The copy constructor shares the Joueur references but
 * builds new EquipeMatch and JoueurMatch objects. The team averages are delegated to
 * EquipeMatch.getMoyenne, which is given that side's player list.
 */
using System.Net.Sockets;
using System.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace Classes
{
    [Serializable]
    public class Partie
    {

        private int _id_partie;
        private string _inviteIP;
        private string _hostIP;
        private Joueur _jHost;
        private Joueur _jInvite;
        private TypePartie _typePartie;
        private DateTime _date;
        private Etat _etat;
        private EquipeMatch _equipeHost;
        private EquipeMatch _equipeInvite;
        /// <summary>
        /// The two constructors that fill the fields create these lists empty. Persist walks a list
        /// whenever the matching team is non-null, so the list must not be null at that point.
        /// </summary>
        private List<JoueurMatch> _joueursHost;
        private List<JoueurMatch> _joueursInvite;


        public int IdPartie
        {
            get { return _id_partie; }
        }

        public string InviteIP
        {
            get { return _inviteIP; }
            set { _inviteIP = value; }
        }

        public string HostIP
        {
            get { return _hostIP; }
            set { _hostIP = value; }
        }

        public Joueur Host
        {
            get { return _jHost; }
        }

        public Joueur Invite
        {
            get { return _jInvite; }
            set { _jInvite = value; }
        }

        public TypePartie TypePartie
        {
            get { return _typePartie; }
        }

        /// <summary>
        /// Gives the enum name as text, which is the same text Persist writes to the typePartie
        /// column.
        /// </summary>
        public String TypePartieStr
        {
            get { return _typePartie.ToString(); }
        }

        public DateTime Date
        {
            get { return _date; }
        }

        public Etat Etat
        {
            get { return _etat; }
            set { _etat = value; }
        }

        public EquipeMatch EquipeHost
        {
            get { return _equipeHost; }
            set { _equipeHost = value; }
        }

        public EquipeMatch EquipeInvite
        {
            get { return _equipeInvite; }
            set { _equipeInvite = value; }
        }

        public List<JoueurMatch> JoueursHost
        {
            get { return _joueursHost; }
            set { _joueursHost = value; }
        }

        public List<JoueurMatch> JoueursInvite
        {
            get { return _joueursInvite; }
            set { _joueursInvite = value; }
        }

        public string HostInfos
        {
            // Builds pseudo followed by the ranking position in parentheses; for example, Pseudo
            // "abc" at position 3 gives "abc(°3)". This needs a host and its Classement to be set.
            get { return (_jHost.Pseudo + "(°" + _jHost.Classement.Position + ")"); }
        }

        /// <summary>
        /// Returns 0.0 when no host team is assigned; otherwise the team computes the value over
        /// the host player list.
        /// </summary>
        public double MoyenneEquipeHost
        {
            get
            {
                if (_equipeHost != null)
                {
                    return _equipeHost.getMoyenne(_joueursHost);
                }
                else
                {
                    return 0.0;
                }
            }
        }

        /// <summary>
        /// Same rule for the invitee side: 0.0 without a team.
        /// </summary>
        public double MoyenneEquipeInvite
        {
            get
            {
                if (_equipeInvite != null)
                {
                    return _equipeInvite.getMoyenne(_joueursInvite);
                }
                else
                {
                    return 0.0;
                }
            }
        }

        /// <summary>
        /// Errors are caught inside, so callers get no signal of failure. Any steps already
        /// executed before an exception stay in the database.
        /// </summary>
        public void Persist(SqlCeConnection connev)
        {
            try
            {
                if (this._id_partie == 0)
                {
                    // id_invite is not part of the insert; the invitee is written later by the
                    // update branch.
                    System.Data.IDbCommand cmd = new SqlCeCommand(
                        "INSERT INTO Partie (id_host, date, typePartie, etat) VALUES("
                        + this._jHost.Id + ", @date, @typePartie, @etat)"
                        , connev
                        );

                    SqlCeParameter param_date = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                    param_date.Value = this._date;
                    cmd.Parameters.Add(param_date);

                    SqlCeParameter param_typePartie = new SqlCeParameter("@typePartie", System.Data.SqlDbType.NVarChar);
                    param_typePartie.Value = this._typePartie.ToString();
                    cmd.Parameters.Add(param_typePartie);

                    SqlCeParameter param_etat = new SqlCeParameter("@etat", System.Data.SqlDbType.NVarChar);
                    // Unlike typePartie, the enum value itself is assigned here rather than its
                    // ToString text.
                    param_etat.Value = this._etat;
                    cmd.Parameters.Add(param_etat);

                    cmd.ExecuteNonQuery();

                    // Reads the identity on the same connection right after the insert, before any
                    // team insert could produce a newer one.
                    cmd = new SqlCeCommand(
                    "SELECT @@IDENTITY AS id_partie",
                    connev
                    );

                    this._id_partie = Convert.ToInt32(cmd.ExecuteScalar());

                    cmd.Dispose();

                    // Teams are saved only after _id_partie is known, because each team carries
                    // it. Each player then takes the team's id as read after the team's Persist
                    // call, so the order team-then-players matters.
                    if (_equipeHost != null)
                    {
                        _equipeHost.id_partie = _id_partie;
                        _equipeHost.Persist(connev);

                        for (int i = 0; i < _joueursHost.Count; i++)
                        {

                            _joueursHost[i].id_equipe = _equipeHost.id;
                            _joueursHost[i].id_partie = _id_partie;
                            _joueursHost[i].Persist(connev);
                        }
                    }

                    if (_equipeInvite != null)
                    {
                        _equipeInvite.id_partie = _id_partie;
                        _equipeInvite.Persist(connev);

                        for (int i = 0; i < _joueursInvite.Count; i++)
                        {
                            _joueursInvite[i].id_equipe = _equipeInvite.id;
                            _joueursInvite[i].id_partie = _id_partie;
                            _joueursInvite[i].Persist(connev);
                        }
                    }
                }
                else
                {
                    // Requires Invite to be set, since its Id is concatenated into the statement;
                    // a null invitee throws and ends up in the catch block. Only etat and
                    // id_invite are updated, while type and date stay as inserted.
                    System.Data.IDbCommand cmd = new SqlCeCommand(
                        "UPDATE Partie SET etat= @etat,id_invite= " + this._jInvite.Id + " WHERE id=" + this._id_partie
                        , connev
                        );

                    SqlCeParameter param_etat = new SqlCeParameter("@etat", System.Data.SqlDbType.NVarChar);
                    param_etat.Value = this._etat;
                    cmd.Parameters.Add(param_etat);

                    cmd.ExecuteNonQuery();

                    cmd.Dispose();

                    // Teams and players are saved again on each update; whether that inserts or
                    // updates depends on EquipeMatch.Persist and JoueurMatch.Persist.
                    if (_equipeHost != null)
                    {
                        _equipeHost.id_partie = _id_partie;
                        _equipeHost.Persist(connev);

                        for (int i = 0; i < _joueursHost.Count; i++)
                        {

                            _joueursHost[i].id_equipe = _equipeHost.id;
                            _joueursHost[i].id_partie = _id_partie;
                            _joueursHost[i].Persist(connev);
                        }
                    }

                    if (_equipeInvite != null)
                    {
                        _equipeInvite.id_partie = _id_partie;
                        _equipeInvite.Persist(connev);

                        for (int i = 0; i < _joueursInvite.Count; i++)
                        {
                            _joueursInvite[i].id_equipe = _equipeInvite.id;
                            _joueursInvite[i].id_partie = _id_partie;
                            _joueursInvite[i].Persist(connev);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("pb persist partie," + e.Message);
            }
        }

        public Partie(IDataReader r)
        {

            try
            {

            }
            catch (Exception e)
            {
                System.Console.WriteLine("Probleme pour charger la Partie depuis la bdd," + e.Message);
            }

        }

        /// <summary>
        /// A new match waits in Etat.attente, is dated now, and has no invitee, no teams and empty
        /// player lists. _hostIP stays null until it is set.
        /// </summary>
        public Partie(Joueur jh, TypePartie t)
        {
            _id_partie = 0;
            _inviteIP = null;

            _jHost = jh;
            _jInvite = null;

            _typePartie = t;
            _etat = Etat.attente;

            _date = DateTime.Now;

            _joueursInvite = new List<JoueurMatch>();
            _joueursHost = new List<JoueurMatch>();
        }

        /// <summary>
        /// Teams stay null when the source's are null. The loops require p's player lists to be
        /// non-null. Editing the copy's teams or player entries works on new objects, while Host
        /// and Invite remain the same Joueur instances as in p.
        /// </summary>
        public Partie(Partie p)
        {
            _id_partie = p.IdPartie;
            _hostIP = p._hostIP;
            _inviteIP = p.InviteIP;
            _jHost = p._jHost;
            _jInvite = p._jInvite;
            _typePartie = p.TypePartie;
            _etat = p.Etat;
            _date = p.Date;

            if (p._equipeHost != null)
            {
                _equipeHost = new EquipeMatch(p._equipeHost);
            }

            if (p._equipeInvite != null)
            {
                _equipeInvite = new EquipeMatch(p._equipeInvite);
            }

            _joueursInvite = new List<JoueurMatch>();
            for (int i = 0; i < p._joueursInvite.Count; i++)
            {
                _joueursInvite.Add(new JoueurMatch(p._joueursInvite[i]));
            }

            _joueursHost = new List<JoueurMatch>();
            for (int i = 0; i < p._joueursHost.Count; i++)
            {
                _joueursHost.Add(new JoueurMatch(p._joueursHost[i]));
            }
        }
    }
}

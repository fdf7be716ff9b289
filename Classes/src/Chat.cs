using System;
using System.Collections.Generic;
using System.Linq;

namespace Classes
{
    [Serializable]
    public class Chat
    {
        private Int32 _id;
        private List<Message> _listMsg = new List<Message>();
        private List<Int32> _listJ = new List<Int32>();
        public Int32 Id
        {
            get { return _id; }
        }
        public List<Message> ListMsg
        {
            get { return _listMsg; }
            set { _listMsg = value; }
        }
        public List<int> ListJ
        {
            get { return _listJ; }
            set { _listJ = value; }
        }

        /// <summary>
        /// Shares the lists with the source, so adding a message to one chat also shows in the
        /// other.
        /// </summary>
        public Chat(Chat c)
        {
            _id = c.Id;
            _listJ = c.ListJ;
            _listMsg = c.ListMsg;
        }

        public Chat(Int32 j1, Int32 j2)
        {
            _listJ.Add(j1);
            _listJ.Add(j2);
        }

        public Chat(Message m, Int32 j1, Int32 j2)
        {
           
            _listMsg.Add(m);
            _listJ.Add(j1);
            _listJ.Add(j2);
        }

        /*cette fonction est là pour ajouter le message dans l'objet Chat, en effet, Chat garde en mémoire le(s) messages */
        public void AjouterMessage(Message m)
        {
            // A chat built from a message takes its players from that message; once any player or
            // message is present, only the message is added and the players are not checked.
            if (_listMsg.Count() == 0 && _listJ.Count() == 0)
            {
                _listMsg.Add(m);
                _listJ.Add(m.IdJD);
                _listJ.Add(m.IdJS);
            }
            else
            {
                _listMsg.Add(m);
            }
        }

        public bool ChatEntre(Int32 j1, Int32 j2)
        {
            // Order of players does not matter: (3,7) and (7,3) both match. It needs at least two
            // entries in _listJ or indexing throws.
            if ((_listJ[0] == j1 && _listJ[1] == j2) || (_listJ[0] == j2 && _listJ[1] == j1))
                return true;
            else
                return false;
        }
        
        /*cette fonction présente les infos du chat dans l'ordre*/
        public string printChat()
        {
            // Each message gives one line "sender (date) : content", in list order.
            string retour="";
            for (int i = 0; i < _listMsg.Count; i++)
            {
                retour += _listMsg[i].NomJS + " (" + _listMsg[i].Date + ") : " + _listMsg[i].Contenu + "\n";
            }
            return retour;
        }

        /*cette fonction enregistre dans la base de donnée les informations relative au Chat*/
        public void Persist(System.Data.SqlServerCe.SqlCeConnection connev)
        {
            try
            {
                int idmsg;
                for (int i = 0; i < _listMsg.Count(); i++) //on parcours chaque msg du chat
                {
                    // A return of -1 means the message was already stored, so it adds no Chat row.
                    idmsg = _listMsg[i].Persist(connev); //l'idmsg prend la valeur de l'id du msg enregistré
                    // The first stored message creates the Chat row and fixes _id from its
                    // identity; each later message becomes another Chat row with that same id, one
                    // row per message.
                    if (_id == 0 && idmsg != -1) //si l'id du chat est null alors on en créé un nouvelle (-1 si le msg à déjà été enregistré)
                    {
                        System.Data.IDbCommand c = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO Chat (idmsg) VALUES(@idmsg)", connev);
                        c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@idmsg", idmsg));
                        c.Connection = connev;
                        c.ExecuteNonQuery();
                        c = new System.Data.SqlServerCe.SqlCeCommand("SELECT @@IDENTITY AS id", connev);
                        _id = Convert.ToInt32(c.ExecuteScalar());
                        c.Dispose();
                    }
                    else
                    {
                        if (_id != 0 && idmsg != -1) //si l'id du Chat est différent de 0 donc que le chat existe déjà dans la bdd alors on l'enregistre
                        {
                            // The id column is an identity, so an explicit id can only be inserted
                            // while IDENTITY_INSERT is on; it must be turned off again after the
                            // insert.
                            System.Data.IDbCommand c = new System.Data.SqlServerCe.SqlCeCommand("SET IDENTITY_INSERT Chat ON; ", connev); //cette ligne est nécesssaire pour enregistrer de nouvelle valeur dans la col id
                            c.Connection = connev;
                            c.ExecuteNonQuery();
                            c.Dispose();
                            c = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO Chat (id,idmsg) VALUES(@id,@idmsg); ", connev);
                            c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@id", _id));
                            c.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@idmsg", idmsg));
                            c.Connection = connev;
                            c.ExecuteNonQuery();
                            c.Dispose();
                            c = new System.Data.SqlServerCe.SqlCeCommand("SET IDENTITY_INSERT Chat OFF; ", connev); //pour remettre les choses comme elles étaient avant la 1er ligne
                            c.Connection = connev;
                            c.ExecuteNonQuery();
                            c.Dispose();
                        }
                        else
                        {
                            // Reached only for a message returning -1; it is skipped and the
                            // messages after it in the list are still persisted.
                            continue;
                        }
                    }
                    
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Probleme pour persister les messages de Chat,"  + e.Message + "\n l'idmsg était\n idChat ="+_id);
            }
        }
    }
}

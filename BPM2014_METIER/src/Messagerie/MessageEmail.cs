/*
 * Wraps one stored message, with author, subject, date, read flag, type and a text field plus
 * eight integer fields whose meaning depends on the type. It is filled either from a data reader
 * row or from an EF DYN_messages entity, and both constructors hand conversion errors to
 * Monitoring.Exception instead of throwing. GetContenuEmail is virtual and returns an empty Span
 * here, so each message type gives its own content by overriding it.
 */
using System;
using System.Windows.Documents;
using WELVIVO;
using Transverse;
using Transverse.Helper;
using System.Data;

namespace BPM2014_METIER.Messagerie
{
    public class MessageEmail
    {
        // attributs generaux style fonct du modif en BDD alimente avec le constructeur
        private int _id;
        private string _auteur;
        private string _sujet;
        private DateTime _date;
        private int _lu;
        private int _type;
        private string _info_comple;
        /// <summary>
        /// These eight integers are copied as-is from the info2 to info9 columns; nothing in this
        /// class reads them.
        /// </summary>
        private int _info2;
        private int _info3;
        private int _info4;
        private int _info5;
        private int _info6;
        private int _info7;
        private int _info8;
        private int _info9;

        public int Id { get { return _id; } set { _id = value; } }
        public string Auteur { get { return _auteur; } set { _auteur = value; } }
        public string Sujet { get { return _sujet; } set { _sujet = value; } }
        public DateTime Date { get { return _date; } set { _date = value; } }
        public int Lu { get { return _lu; } set { _lu = value; } }
        public int Type { get { return _type; } set { _type = value; } }
        public string Info_comple { get { return _info_comple; } set { _info_comple = value; } }
        public int Info2 { get { return _info2; } set { _info2 = value; } }
        public int Info3 { get { return _info3; } set { _info3 = value; } }
        public int Info4 { get { return _info4; } set { _info4 = value; } }
        public int Info5 { get { return _info5; } set { _info5 = value; } }
        public int Info6 { get { return _info6; } set { _info6 = value; } }
        public int Info7 { get { return _info7; } set { _info7 = value; } }
        public int Info8 { get { return _info8; } set { _info8 = value; } }
        public int Info9 { get { return _info9; } set { _info9 = value; } }

        //Constructeur
        public MessageEmail(IDataReader r)
        {
            // Convert.ToInt32 throws on a DBNull column, so the fields after the failing one keep
            // their defaults.
            try
            {
                _id = Convert.ToInt32(r["id"]);
                _sujet = Convert.ToString(r["sujet"]);
                _auteur = Convert.ToString(r["auteur"]);
                _type = Convert.ToInt32(r["type"]);
                _date = Convert.ToDateTime(r["date"]);
                _lu = Convert.ToInt32(r["lu"]);
                _info_comple = Convert.ToString(r["info_comple"]);
                _info2 = Convert.ToInt32(r["info2"]);
                _info3 = Convert.ToInt32(r["info3"]);
                _info4 = Convert.ToInt32(r["info4"]);
                _info5 = Convert.ToInt32(r["info5"]);
                _info6 = Convert.ToInt32(r["info6"]);
                _info7 = Convert.ToInt32(r["info7"]);
                _info8 = Convert.ToInt32(r["info8"]);
                _info9 = Convert.ToInt32(r["info9"]);
            }
            catch(Exception e)
            {
                Monitoring.Exception(e, "MessageEmail > Constructeur depuis IDataReader");
            }
        }

        public MessageEmail(DYN_messages mess)
        {
            try
            {
                _id = mess.id;
                _sujet = mess.sujet;
                _auteur = mess.auteur;
                // Each .Value throws InvalidOperationException on a null column, so a null type,
                // date or info field stops the copy at that point.
                _type = mess.type.Value;
                _date = mess.date.Value;
                _lu = mess.lu;
                _info_comple = mess.info_comple;
                _info2 = mess.info2.Value;
                _info3 = mess.info3.Value;
                _info4 = mess.info4.Value;
                _info5 = mess.info5.Value;
                _info6 = mess.info6.Value;
                _info7 = mess.info7.Value;
                _info8 = mess.info8.Value;
                _info9 = mess.info9.Value;
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "MessageEmail > Constructeur depuis EF");
            }
        }


        //Methodes
        public virtual Span GetContenuEmail()
        {
            // trop generique
            return new Span();
        }

        /// <summary>
        /// Does not use the instance it is called on. A type of 103 returns null; any other value,
        /// a null type included since null differs from 103, builds a plain MessageEmail from mess.
        /// </summary>
        public MessageEmail GetMessageFromType(DYN_messages mess)
        {
            MessageEmail message = null;
            try
            {
                if (mess.type != 103)
                {
                    message = new MessageEmail(mess);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "MessageEmail > GetMessageFromType");
            }
            return message;
        }
    }
}

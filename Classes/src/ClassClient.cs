/*
 * Holds the state kept for one client: three sockets and three threads (general, chat, refresh),
 * the player, two timestamps, a stop flag and an AES key and IV. Sockets and threads are skipped
 * by serialization, so a deserialized copy has them null while the player, dates and key bytes
 * carry over.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace Classes
{
    [Serializable]
    public class ClassClient
    {
        /// <summary>
        /// Socket and Thread are not serializable types; without NonSerialized, binary
        /// serialization of this class would throw.
        /// </summary>
        [NonSerialized] private Socket _sockprivate;
        [NonSerialized] private Socket _sockChat;
        [NonSerialized] private Socket _sockRefresh;
        private Joueur _joueur; 
        [NonSerialized] private Thread _thread;
        [NonSerialized] private Thread _threadChat;
        [NonSerialized] private Thread _threadRefresh;
        private DateTime _dateConnexion;
        private DateTime _derniereRequete;

        public Socket SocketClient
        {
            get { return _sockprivate; }
            set { _sockprivate = value; }
        }
        public Socket SocketChat
        {
            get { return _sockChat; }
            set { _sockChat = value; }
        }
        public Socket SocketRefresh
        {
            get { return _sockRefresh; }
            set { _sockRefresh = value; }
        }
        public Joueur JoueurClient
        {
            get { return _joueur; }
            set { _joueur = value; }
        }
        
        public Thread Thread
        {
            get { return _thread; }
            set { _thread = value; }
        }

        public Thread ThreadChat
        {
            get { return _threadChat; }
            set { _threadChat = value; }
        }

        public Thread ThreadRefresh
        {
            get { return _threadRefresh; }
            set { _threadRefresh = value; }
        }

        public DateTime DateConnexion
        {
            get { return _dateConnexion; }
            set { _dateConnexion = value; }
        }
        public DateTime DerniereRequete
        {
            get { return _derniereRequete; }
            set { _derniereRequete = value; }
        }

        /// <summary>
        /// Volatile so that a thread reading the flag sees the latest value written by another
        /// thread, not a cached one.
        /// </summary>
        public volatile Boolean _stop = false;

        /*
         * Clés pour le chiffrage/dechiffrage de l'AES
         */
        private byte[] cles = new byte[32];
        /// <summary>
        /// The getter and setter pass the array itself, not a copy, and do no length check; 32
        /// bytes is the 256-bit AES key size.
        /// </summary>
        public byte[] CleAES
        {
            set { cles = value; }
            get { return cles; }
        }
        /// <summary>
        /// 16 bytes is the AES block size, the only IV length AesManaged accepts.
        /// </summary>
        private byte[] cles_vecteur_init = new byte[16];
        public byte[] CleVecteurInit
        {
            set { cles_vecteur_init = value; }
            get { return cles_vecteur_init; }
        }
    }
}

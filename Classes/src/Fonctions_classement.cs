/*
 * Declares three more packet subclasses that follow the base pattern: the constructor sets the
 * TypePaquet tag and stores a payload built with the payload's copy constructor. The two ranking
 * packets are in namespace Classes.Serial, so code that uses them needs that namespace as well as
 * Classes.
 */
using System;

namespace Classes {
    [Serializable]
    public class SerialisationNouveauMatch : Serialisation {
        Partie partie;
        string ipAutre;
        int portAutre;
        public Partie p { get => partie; private set => partie = value; }
        public string IP_autre { get => ipAutre; private set => ipAutre = value; }
        public int Port_autre { get => portAutre; private set => portAutre = value; }
        /// <summary>
        /// ip and port are stored unchecked; the receiver reads them back through IP_autre and
        /// Port_autre.
        /// </summary>
        public SerialisationNouveauMatch(Partie _p, string ip, int port) : base(TypePaquet.NouveauMatch) {
            p = new Partie(_p);
            IP_autre = ip;
            Port_autre = port;
        }
    }
}

namespace Classes.Serial {
    [Serializable]
    public class SerialisationListeClassement : Serialisation {
        ListeClassement listeClassement;
        public ListeClassement lc { get => listeClassement; private set => listeClassement = value; }
        public SerialisationListeClassement(ListeClassement _lc) : base(TypePaquet.ListeClassement) {
            lc = new ListeClassement(_lc);
        }
    }

    [Serializable]
    public class SerialisationClassement : Serialisation {
        Classement classement;
        public Classement c { get => classement; private set => classement = value; }
        public SerialisationClassement(Classement _c) : base(TypePaquet.Classement) {
            c = new Classement(_c);
        }
    }
}

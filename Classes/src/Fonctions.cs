/*
 * Defines the packet base class sent over a NetworkStream and one subclass per payload kind. A
 * sender builds a subclass, whose constructor sets its TypePaquet tag and stores its payload, then
 * calls Serialize. The receiver calls Receive and reads typePaquet to choose which subclass to
 * cast to. Receive deserializes through a binder that admits only types from listed assemblies and
 * a fixed set of core types. Serialize catches every exception and only logs it; Receive returns
 * null on an IOException, while any other exception, including the binder's
 * SerializationException, leaves Receive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Classes {
    [Serializable]
    public class Serialisation {
        TypePaquet _typePaquet;
        /// <summary>
        /// Only subclasses set the tag, each through the base constructor.
        /// </summary>
        public TypePaquet typePaquet { get => _typePaquet; protected set => _typePaquet = value; }
        public Serialisation (TypePaquet Type) {
            typePaquet = Type;
        }

        /// <summary>
        /// Writes the whole object graph of p; because a failure is only printed, the caller cannot
        /// tell whether the packet was sent.
        /// </summary>
        public static void Serialize(NetworkStream strm, Serialisation p) {
            try {
                IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(strm, p);
            }
            catch (Exception e) {
                Console.WriteLine("Probleme pour serializer la classe," + e.Message);
            }
        }

        public static Serialisation Receive(NetworkStream stream) {
            try {
                Serialisation msg = null;
                BinaryFormatter formatter = new BinaryFormatter();
                // Every type named in the stream is resolved through TypesAutorises.BindToType, so
                // an unlisted type throws before any object of it is created.
                formatter.Binder = new TypesAutorises();

                msg = (Serialisation)formatter.Deserialize(stream);                     // Réception de la data

                stream.Flush();
                return msg;

            }
            catch (IOException e) {
                // Either way null is returned, so callers must check for it; only the message for
                // socket error code 10060 is left unprinted.
                SocketException err = e.InnerException as SocketException;
                if (!(err != null && err.ErrorCode == 10060))
                    Console.WriteLine("Probleme pour déserialize un message," + e.Message);
                return null;
            }
        }

        private sealed class TypesAutorises : SerializationBinder {
            // Les assemblées des types qui passent par ces flux : les messages (celle-ci), le match en
            // réseau du programme (BPM2014.SerialisationInfoMatch et son MatchJoue), mscorlib
            static readonly string[] Assemblees = { typeof(Serialisation).Assembly.GetName().Name, "BPM2014", "BPM2014_METIER", typeof(object).Assembly.GetName().Name };

            public override Type BindToType(string assemblyName, string typeName) {
                Type t = Array.IndexOf(Assemblees, new AssemblyName(assemblyName).Name) >= 0 ? Type.GetType(typeName + ", " + assemblyName) : null;
                if (t == null || !Autorise(t))
                    throw new SerializationException("Type non autorise : " + typeName);
                return t;
            }

            /// <summary>
            /// Works recursively: an array is judged by its element type, and a closed generic by
            /// each of its arguments and then its open definition. For example,
            /// List&lt;Partie&gt;[] leads to List&lt;Partie&gt;, then to Partie, which passes if
            /// its assembly is listed, and then to List&lt;&gt;, which passes as a
            /// System.Collections.Generic type.
            /// </summary>
            private static bool Autorise(Type t) {
                if (t.IsArray)
                    return Autorise(t.GetElementType());
                if (t.IsGenericType && !t.IsGenericTypeDefinition) {
                    foreach (Type a in t.GetGenericArguments())
                        if (!Autorise(a)) return false;
                    t = t.GetGenericTypeDefinition();
                }
                // Types outside the core library pass on their assembly alone; core-library types
                // must fit the list below.
                if (t.Assembly != typeof(object).Assembly)
                    return Array.IndexOf(Assemblees, t.Assembly.GetName().Name) >= 0;
                return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                    || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(System.Collections.ArrayList) || t.Namespace == "System.Collections.Generic";
            }
        }

    }





    [Serializable]
    public class SerialisationChat : Serialisation {
        Chat chat;
        public Chat c { get => chat; private set => chat = value; }
        /// <summary>
        /// The packet holds a new Chat built with Chat's copy constructor, not the caller's
        /// instance.
        /// </summary>
        public SerialisationChat(Chat _c) : base(TypePaquet.Chat) {
            c = new Chat(_c);
        }
    }
    [Serializable]
    public class SerialisationAmi : Serialisation {
        Amis a;
        public Amis _a { get => a; private set => a = value; }
        public SerialisationAmi(Amis a) : base(TypePaquet.Ami) {
            _a = new Amis(a);
        }
    }

    [Serializable]
    public class SerialisationMessage : Serialisation {
        Message message;
        public Message m { get => message; private set => message = value; }

        /// <summary>
        /// Tagged MsgChat rather than Message, so the receiver must switch on MsgChat to get this
        /// packet.
        /// </summary>
        public SerialisationMessage(Message _m) : base(TypePaquet.MsgChat) {
            m = new Message(_m);
        }
    }

    [Serializable]
    public class SerialisationPartie : Serialisation {
        Partie partie;
        public Partie p { get => partie; private set => partie = value; }
        public SerialisationPartie(Partie _p) : base(TypePaquet.Partie) {
            p = new Partie(_p);
        }
    }

    [Serializable]
    public class SerialisationJoueur : Serialisation {
        Joueur joueur;
        public Joueur j { get => joueur; private set => joueur = value; }
        public SerialisationJoueur(Joueur _j) : base(TypePaquet.Joueur) {
            j = new Joueur(_j);
        }
    }

    [Serializable]
    public class SerialisationRefresh : Serialisation {
        List<Partie> parties;
        List<Joueur> connectes;
        List<Amis> amis;
        List<Amis> amisEnvoyes;
        Joueur joueur;
        public List<Partie> _parties { get => parties; private set => parties = value; }
        public List<Joueur> _connectes { get => connectes; private set => connectes = value; }
        public List<Amis> _amis { get => amis; private set => amis = value; }
        public List<Amis> _amisEnvoyes { get => amisEnvoyes; private set => amisEnvoyes = value; }
        public Joueur _joueur { get => joueur; private set => joueur = value; }

        /// <summary>
        /// A null list argument throws here. Connected players are taken from each ClassClient's
        /// JoueurClient, and friends and sent invitations are each rebuilt with new Amis. _parties
        /// is a new list, but it holds the same Partie references as _p.
        /// </summary>
        public SerialisationRefresh(List<Partie> _p, List<ClassClient> _j, List<Amis> _a, List<Amis> _aenv, Joueur j) : base(TypePaquet.Refresh) {
            _joueur = new Joueur(j);

            // Joueurs connectés
            _connectes = new List<Joueur>();
            for (int i = 0; i < _j.Count; i++)
                _connectes.Add(new Joueur(_j[i].JoueurClient));

            // Parties concernées
            _parties = new List<Partie>(_p);

            // Amis du joueur
            _amis = new List<Amis>();
            for (int i = 0; i < _a.Count; i++)
                _amis.Add(new Amis(_a[i]));

            // Amis invites envoyees
            _amisEnvoyes = new List<Amis>();
            for (int i = 0; i < _aenv.Count; i++)
                _amisEnvoyes.Add(new Amis(_aenv[i]));
        }
    }

    [Serializable]
    public class SerialisationReponse : Serialisation {
        string reponse;
        public string _reponse { get => reponse; private set => reponse = value; }
        /// <summary>
        /// The string is stored as given, with no copy or check.
        /// </summary>
        public SerialisationReponse(string rep) : base(TypePaquet.Reponse) {
            _reponse = rep;
        }
    }


    [Serializable]
    public class SerialisationString : Serialisation {
        int type;
        int taille;
        string message;

        public int _type { get => type; private set => type = value; }
        public int _taille { get => taille; private set => taille = value; }
        public string _message { get => message; private set => message = value; }

        /// <summary>
        /// type and taille are stored as given and are not checked against the length of message.
        /// </summary>
        public SerialisationString(int type, int taille, string message) : base(TypePaquet.String) {
            _type = type;
            _taille = taille;
            _message = message;
        }
    }

    [Serializable]
    public class SerialisationProbleme : Serialisation {
        Probleme probleme;
        public Probleme p { get => probleme; private set => probleme = value; }
        public SerialisationProbleme(Probleme _p) : base(TypePaquet.Probleme) {
            p = new Probleme(_p);
        }
    }
}

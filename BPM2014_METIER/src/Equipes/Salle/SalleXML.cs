/*
 * Holds a team's arena as two XML trees read from DYN_salle: _proprietes for the fittings and
 * _affluence for attendance. The private constructor builds a complete default tree with eight
 * empty stands, two changing rooms and empty bars, shops and entertainment. The public constructor
 * then replaces it with the stored XML when the row has some, so a team without a row still gets a
 * usable object. Getters read missing attributes as 0, false or null, and setters add them.
 * ProprietesStr and AffluenceStr return the trees as single-line text.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Xml.Linq;

namespace BPM2014_METIER.Equipes.Salle
{
    /// <summary>
    /// La salle d'une équipe (DYN_salle) : son nom, et ses propriétés (tribunes, vestiaires,
    /// commerces, animations) en XML dans la colonne propriete, que ProprietesStr rend pour
    /// Salle_SVC.UpdateProprietes ; l'affluence des matchs en XML dans la colonne affluence.
    /// Les tribunes sont repérées par leur couronne (1 ou 2) et leur côté (nord, sud, est, ouest),
    /// les vestiaires par "locaux" ou "visiteurs".
    /// </summary>
    public class SalleXML
    {
        /// <summary>
        /// Stand sides in the order the loops visit them; lookups compare against these exact
        /// strings, so a side spelled otherwise finds nothing.
        /// </summary>
        private static readonly string[] COTES = { "nord", "sud", "est", "ouest" };

        /// <summary>
        /// Root element salle; it is replaced as a whole when the row has stored properties, so a
        /// stored tree lacking an element the defaults had will not have it.
        /// </summary>
        private XElement _proprietes;
        /// <summary>
        /// Root affluence with a nbMatch attribute; its tribune children are created on first use.
        /// </summary>
        private XElement _affluence;

        public int IdEquipe { get; set; }

        /// <summary>
        /// Lit la salle de l'équipe ; sans ligne ou sans propriétés, ses tribunes sont vides.
        /// </summary>
        public SalleXML(int idEquipe, SqlCeConnection connev)
            : this(idEquipe)
        {
            // Chains to the private constructor first, so defaults are in place whatever the row
            // holds.
            IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_salle WHERE id_equipe=@id_equipe", connev);
            cmd.Parameters.Add(new SqlCeParameter("@id_equipe", idEquipe));
            IDataReader r = cmd.ExecuteReader();
            try
            {
                if (r.Read())
                {
                    // as string turns DBNull into null, which the IsNullOrEmpty tests then treat
                    // like an empty column.
                    string propriete = r["propriete"] as string;
                    string affluence = r["affluence"] as string;
                    if (!string.IsNullOrEmpty(propriete))
                    {
                        // The parsed tree replaces the defaults entirely, so stand lookups then
                        // need a tribune for every ring and side asked, or First throws.
                        _proprietes = XElement.Parse(propriete);
                    }
                    if (!string.IsNullOrEmpty(affluence))
                    {
                        _affluence = XElement.Parse(affluence);
                    }
                    // Applied after parsing, so a non-empty nom_stade column takes precedence over
                    // the nom attribute of the stored XML.
                    if (r["nom_stade"] is string nom && nom.Length > 0)
                    {
                        setStadiumName(nom);
                    }
                }
            }
            finally
            {
                // The reader is released even when parsing throws; the exception still reaches the
                // caller.
                r.Dispose();
            }
        }

        private SalleXML(int idEquipe)
        {
            IdEquipe = idEquipe;
            // Defaults are an empty name, one ring in service, no screens or panel, no bars or
            // shops, no entertainment, and two changing rooms with no fittings.
            _proprietes = new XElement("salle", new XAttribute("nom", ""), new XAttribute("couronnes", 1),
                new XAttribute("ecrans", 0), new XAttribute("panneau", 0),
                new XElement("buvettes", new XAttribute("nb", 0)), new XElement("boutiques", new XAttribute("nb", 0)),
                new XElement("animations"),
                new XElement("vestiaire", new XAttribute("type", "locaux")), new XElement("vestiaire", new XAttribute("type", "visiteurs")));
            // Two rings times four sides give eight stands, all with 0 capacity, price and
            // comfort, so lookups for ring 1 or 2 find an element.
            for (int couronne = 1; couronne <= 2; couronne++)
            {
                foreach (string cote in COTES)
                {
                    _proprietes.Add(new XElement("tribune", new XAttribute("couronne", couronne), new XAttribute("cote", cote),
                        new XAttribute("capacite", 0), new XAttribute("prix", 0), new XAttribute("confort", 0)));
                }
            }
            _affluence = new XElement("affluence", new XAttribute("nbMatch", 0));
        }

        /// <summary>
        /// Salle par défaut : une couronne de quatre tribunes de 500 places.
        /// </summary>
        public static SalleXML initDefaultSalle(int idEquipe)
        {
            // Only ring 1 gets seats: 4 × 500 = 2,000 places at price 10. Ring 2 keeps its zero
            // stands, and couronnes stays 1.
            SalleXML salle = new SalleXML(idEquipe);
            foreach (string cote in COTES)
            {
                salle.Tribune(1, cote).SetAttributeValue("capacite", 500);
                salle.Tribune(1, cote).SetAttributeValue("prix", 10);
            }
            return salle;
        }

        public string ProprietesStr
        {
            get { return _proprietes.ToString(SaveOptions.DisableFormatting); }
        }

        public string NomSalle
        {
            get { return getStadiumName(); }
        }

        #region Lecture et écriture du XML

        private XElement Tribune(int couronne, string cote)
        {
            // First throws InvalidOperationException when no stand matches, for example ring 3 or
            // a side outside COTES.
            return _proprietes.Elements("tribune").First(t => (int)t.Attribute("couronne") == couronne && (string)t.Attribute("cote") == cote);
        }

        private XElement Vestiaire(string type)
        {
            // type must be locaux or visiteurs; any other value makes First throw.
            return _proprietes.Elements("vestiaire").First(v => (string)v.Attribute("type") == type);
        }

        private static int Entier(XElement e, string nom)
        {
            XAttribute a = e.Attribute(nom);
            // Goes through decimal with the invariant culture so that a value such as 12.5 still
            // reads. Convert.ToInt32 then rounds half to even, giving 12 for 12.5 and 14 for 13.5.
            // A missing attribute reads 0.
            return a == null ? 0 : Convert.ToInt32(Convert.ToDecimal(a.Value, System.Globalization.CultureInfo.InvariantCulture));
        }

        private static decimal Decimal(XElement e, string nom)
        {
            XAttribute a = e.Attribute(nom);
            // The invariant culture matches the dot that XAttribute writes for decimals, whatever
            // the machine's culture; a missing attribute reads 0.
            return a == null ? 0 : Convert.ToDecimal(a.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static bool Booleen(XElement e, string nom)
        {
            XAttribute a = e.Attribute(nom);
            // The explicit bool conversion accepts true, false, 1 and 0; a missing attribute is
            // false.
            return a != null && (bool)a;
        }

        private XElement Element(string nom)
        {
            // Returns null when the child is missing, which can happen with stored XML; the bar,
            // shop and entertainment accessors then throw.
            return _proprietes.Element(nom);
        }

        #endregion

        #region Informations générales

        /// <summary>
        /// Null when the nom attribute is absent from stored XML.
        /// </summary>
        public string getStadiumName() { return (string)_proprietes.Attribute("nom"); }
        public void setStadiumName(string nom) { _proprietes.SetAttributeValue("nom", nom); }
        public int getNbEcran() { return Entier(_proprietes, "ecrans"); }
        public void setNbEcran(int nb) { _proprietes.SetAttributeValue("ecrans", nb); }
        public int getPanneauGamme() { return Entier(_proprietes, "panneau"); }
        public void setPanneauGamme(int gamme) { _proprietes.SetAttributeValue("panneau", gamme); }

        #endregion

        #region Tribunes

        /// <summary>
        /// Number of rings in service, which limits the capacity total.
        /// </summary>
        public int getTribuneNbCouronne() { return Entier(_proprietes, "couronnes"); }
        public int getTribuneCapacite(int couronne, string cote) { return Entier(Tribune(couronne, cote), "capacite"); }
        public int getTribuneConfort(int couronne, string cote) { return Entier(Tribune(couronne, cote), "confort"); }
        public int getTribunePrix(int couronne, string cote) { return Entier(Tribune(couronne, cote), "prix"); }
        public void setTribunePrix(int couronne, string cote, int prix) { Tribune(couronne, cote).SetAttributeValue("prix", prix); }
        public void setTribuneCapacite(int couronne, string cote, int capacite) { Tribune(couronne, cote).SetAttributeValue("capacite", capacite); }
        public void setTribuneConfort(int couronne, string cote, int confort) { Tribune(couronne, cote).SetAttributeValue("confort", confort); }
        public void setTribuneNbCouronne(int nb) { _proprietes.SetAttributeValue("couronnes", nb); }

        /// <summary>
        /// Somme des places des tribunes des couronnes en service.
        /// </summary>
        public int getTribuneCapaciteTotale()
        {
            int total = 0;
            // Only rings up to couronnes are summed: the default arena gives 4 × 500 = 2,000 even
            // if the ring-2 stands had capacity. A couronnes value above the rings present makes
            // Tribune throw.
            for (int couronne = 1; couronne <= getTribuneNbCouronne(); couronne++)
            {
                foreach (string cote in COTES)
                {
                    total += getTribuneCapacite(couronne, cote);
                }
            }
            return total;
        }

        #endregion

        #region Vestiaires

        /// <summary>
        /// Each fitting has a presence flag and a separate grade attribute; both read false and 0
        /// until set.
        /// </summary>
        public bool getVestiairePresenceCasiers(string type) { return Booleen(Vestiaire(type), "casiers"); }
        public bool getVestiairePresenceDouches(string type) { return Booleen(Vestiaire(type), "douches"); }
        public bool getVestiairePresenceJacuzzis(string type) { return Booleen(Vestiaire(type), "jacuzzis"); }
        public bool getVestiairePresenceTableau(string type) { return Booleen(Vestiaire(type), "tableau"); }
        public void setVestiairePresenceCasiers(string type, bool present) { Vestiaire(type).SetAttributeValue("casiers", present); }
        public void setVestiairePresenceDouches(string type, bool present) { Vestiaire(type).SetAttributeValue("douches", present); }
        public void setVestiairePresenceJacuzzis(string type, bool present) { Vestiaire(type).SetAttributeValue("jacuzzis", present); }
        public void setVestiairePresenceTableau(string type, bool present) { Vestiaire(type).SetAttributeValue("tableau", present); }
        public int getVestiaireGammeCasiers(string type) { return Entier(Vestiaire(type), "casiersGamme"); }
        public int getVestiaireGammeDouches(string type) { return Entier(Vestiaire(type), "douchesGamme"); }
        public int getVestiaireGammeJacuzzis(string type) { return Entier(Vestiaire(type), "jacuzzisGamme"); }
        public int getVestiaireGammeTableau(string type) { return Entier(Vestiaire(type), "tableauGamme"); }
        public void setVestiaireGammeCasiers(string type, int gamme) { Vestiaire(type).SetAttributeValue("casiersGamme", gamme); }
        public void setVestiaireGammeDouches(string type, int gamme) { Vestiaire(type).SetAttributeValue("douchesGamme", gamme); }
        public void setVestiaireGammeJacuzzis(string type, int gamme) { Vestiaire(type).SetAttributeValue("jacuzzisGamme", gamme); }
        public void setVestiaireGammeTableau(string type, int gamme) { Vestiaire(type).SetAttributeValue("tableauGamme", gamme); }

        #endregion

        #region Buvettes et boutiques

        /// <summary>
        /// Counts and prices are decimals; prices have no default attribute and read 0 until set.
        /// </summary>
        public decimal getNbBuvettes() { return Decimal(Element("buvettes"), "nb"); }
        public void setNbBuvettes(decimal nb) { Element("buvettes").SetAttributeValue("nb", nb); }
        public decimal getBuvettePrixBiere() { return Decimal(Element("buvettes"), "biere"); }
        public decimal getBuvettePrixFrites() { return Decimal(Element("buvettes"), "frites"); }
        public decimal getBuvettePrixSandwich() { return Decimal(Element("buvettes"), "sandwich"); }
        public decimal getBuvettePrixSoda() { return Decimal(Element("buvettes"), "soda"); }
        public void setBuvettePrixBiere(decimal prix) { Element("buvettes").SetAttributeValue("biere", prix); }
        public void setBuvettePrixFrites(decimal prix) { Element("buvettes").SetAttributeValue("frites", prix); }
        public void setBuvettePrixSandwich(decimal prix) { Element("buvettes").SetAttributeValue("sandwich", prix); }
        public void setBuvettePrixSoda(decimal prix) { Element("buvettes").SetAttributeValue("soda", prix); }

        public decimal getNbBoutiques() { return Decimal(Element("boutiques"), "nb"); }
        public void setNbBoutiques(decimal nb) { Element("boutiques").SetAttributeValue("nb", nb); }
        public decimal getBoutiquesPrixBallon() { return Decimal(Element("boutiques"), "ballon"); }
        public decimal getBoutiquesPrixEcharpe() { return Decimal(Element("boutiques"), "echarpe"); }
        public decimal getBoutiquesPrixMaillot() { return Decimal(Element("boutiques"), "maillot"); }
        public decimal getBoutiquesPrixCasquette() { return Decimal(Element("boutiques"), "casquette"); }
        public void setBoutiquesPrixBallon(decimal prix) { Element("boutiques").SetAttributeValue("ballon", prix); }
        public void setBoutiquesPrixEcharpe(decimal prix) { Element("boutiques").SetAttributeValue("echarpe", prix); }
        public void setBoutiquesPrixMaillot(decimal prix) { Element("boutiques").SetAttributeValue("maillot", prix); }
        public void setBoutiquesPrixCasquette(decimal prix) { Element("boutiques").SetAttributeValue("casquette", prix); }

        #endregion

        #region Animations

        public bool getAnimationCheerleaders() { return Booleen(Element("animations"), "cheerleaders"); }
        public bool getAnimationSpeaker() { return Booleen(Element("animations"), "speaker"); }
        public bool getAnimationMascotte() { return Booleen(Element("animations"), "mascotte"); }
        public void setAnimationCheerleaders(bool present) { Element("animations").SetAttributeValue("cheerleaders", present); }
        public void setAnimationSpeaker(bool present) { Element("animations").SetAttributeValue("speaker", present); }
        public void setAnimationMascotte(bool present) { Element("animations").SetAttributeValue("mascotte", present); }
        public int getAnimationGammeCheerleaders() { return Entier(Element("animations"), "cheerleadersGamme"); }
        public int getAnimationGammeSpeaker() { return Entier(Element("animations"), "speakerGamme"); }
        public int getAnimationGammeMascotte() { return Entier(Element("animations"), "mascotteGamme"); }
        public void setAnimationGammeCheerleaders(int gamme) { Element("animations").SetAttributeValue("cheerleadersGamme", gamme); }
        public void setAnimationGammeSpeaker(int gamme) { Element("animations").SetAttributeValue("speakerGamme", gamme); }
        public void setAnimationGammeMascotte(int gamme) { Element("animations").SetAttributeValue("mascotteGamme", gamme); }

        #endregion

        #region Affluence (colonne affluence : le dernier match et les moyennes par tribune)

        /// <summary>
        /// Vrai une fois l'affluence d'un match calculée.
        /// </summary>
        public bool AffluencesFaites { get; set; }

        public int getAffluenceNbMatch() { return Entier(_affluence, "nbMatch"); }
        /// <summary>
        /// Returns an empty string rather than null when no opponent is stored.
        /// </summary>
        public string getAffluenceAdversaire() { return (string)_affluence.Attribute("adversaire") ?? ""; }

        public int getAffluenceTribune(int couronne, string cote) { return Entier(AffluenceTribune(couronne, cote), "dernier"); }
        public int getAffluenceMoyenneTribune(int couronne, string cote) { return Entier(AffluenceTribune(couronne, cote), "moyenne"); }
        /// <summary>
        /// Each call looks the stand up twice; the first lookup creates it when absent, so the
        /// second one finds it.
        /// </summary>
        public void setAffluenceTribune(int couronne, string cote, int dernier, int moyenne) { AffluenceTribune(couronne, cote).SetAttributeValue("dernier", dernier); AffluenceTribune(couronne, cote).SetAttributeValue("moyenne", moyenne); }
        public void setAffluenceMatch(int nbMatch, string adversaire) { _affluence.SetAttributeValue("nbMatch", nbMatch); _affluence.SetAttributeValue("adversaire", adversaire); }
        public string AffluenceStr { get { return _affluence.ToString(SaveOptions.DisableFormatting); } }

        /// <summary>
        /// Spectateurs du dernier match, toutes tribunes.
        /// </summary>
        public int getAffluenceTotale()
        {
            // Sums the last-game figure of every stand stored under affluence, whatever the number
            // of rings in service: stands of 300 and 450 give 750.
            return _affluence.Elements("tribune").Sum(t => Entier(t, "dernier"));
        }

        private XElement AffluenceTribune(int couronne, string cote)
        {
            // Unlike Tribune, a missing stand is created and appended instead of throwing, so
            // writes work on a fresh affluence tree. Reading a missing stand also adds an empty
            // one and returns 0.
            XElement t = _affluence.Elements("tribune").FirstOrDefault(e => (int)e.Attribute("couronne") == couronne && (string)e.Attribute("cote") == cote);
            if (t == null)
            {
                t = new XElement("tribune", new XAttribute("couronne", couronne), new XAttribute("cote", cote));
                _affluence.Add(t);
            }
            return t;
        }

        #endregion
    }
}

/*
 * Loads a team into an Equipe, either from a data reader row or from a DYN_equipe entity; the
 * parameterless constructor gives an empty team instead. Both loading constructors read the scalar
 * columns with per-field fallback values and replace a budget of 0 with 1500000 / 700000. They
 * then query STA_equipe_division (ID_NBA championship only), DYN_objectifs and DYN_satisfaction on
 * a SQL Server Compact connection to attach an Objectif and a Satisfaction. The reader version
 * uses the caller's open connection and also loads the SalleXML; the entity version opens and
 * closes its own connection. GetLinkSalle finds an image file beside the running assembly, and
 * indexOfIdj searches Listej.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using CONSTANTES.Equipes;
using CONSTANTES.Championnats;

namespace BPM2014_METIER.Equipes
{
    [Serializable]
    public class Equipe
    {
        #region Attributs privés

        private int id_equipe;
        private int championnat_id;
        private string nom_equipe;
        private string nom_court_equipe;
        public int creation;
        private long budget;
        private long masse_salariale;
        public string president;
        public string abrev_logo;
        public string abrev_nom;
        public int pays_id;
        public string ville;
        public int type_jeu;
        public int joue;
        public int couleur_home;
        public int couleur_away;
        public int ennemie_1;
        public int ennemie_2;
        public string historique;
        public int supporter;
        public int renomee; // renomée locale
        public int cohesion;
        public int renomee_mondiale;
        public int type; // 0 libre, -1 espoir, 1 reserve
        /// <summary>
        /// Stays 0 unless the field is set through AjouterEquipeEspoirToEquipePro.
        /// </summary>
        public int id_equipe_espoir;
        private int _sexe;
        private int capacite_salle;
        /// <summary>
        /// Each constructor creates this list empty; indexOfIdj scans it linearly.
        /// </summary>
        public List<int> Listej;  // NumInterne
        private int _coach;
        /// <summary>
        /// division_champ and conference are filled only for the ID_NBA championship, from
        /// STA_equipe_division; for other teams they stay 0.
        /// </summary>
        public int division_champ;
        public int conference;
        public int nbEtrangers;
        public int nbUSA;

        private Objectif _objectifs;
        private Satisfaction _satisfaction;
        /// <summary>
        /// Because of [NonSerialized], a deserialized Equipe has Salle null until it is assigned
        /// again.
        /// </summary>
        [NonSerialized]
        private Salle.SalleXML _salle;

        #endregion

        #region Accesseurs

        public int IdEquipe
        {
            get { return id_equipe; }
            set { id_equipe = value; }
        }
        public int ChampionnatId
        {
            get { return championnat_id; }
            set { championnat_id = value; }
        }
        public string NomEquipe
        {
            get { return nom_equipe; }
            set { nom_equipe = value; }
        }
        public string NomCourtEquipe
        {
            get { return nom_court_equipe; }
            set { nom_court_equipe = value; }
        }
        public long Budget
        {
            get { return budget; }
            set { budget = value; }
        }
        public long MasseSalariale
        {
            get { return masse_salariale; }
            set { masse_salariale = value; }
        }
        /// <summary>
        /// Read-only from outside; only the constructors set it, to 0 or to the stored sexe value.
        /// </summary>
        public int Sexe
        {
            get { return _sexe; }
        }
        public int CapaciteSalle
        {
            get { return capacite_salle; }
            set { capacite_salle = value; }
        }
        public int CoachId
        {
            get { return _coach; }
            set { _coach = value; }
        }
        public Objectif Objectifs
        {
            get { return _objectifs; }
            set { _objectifs = value; }
        }
        public Satisfaction Satisfaction
        {
            get { return _satisfaction; }
            set { _satisfaction = value; }
        }
        public Salle.SalleXML Salle
        {
            get { return _salle; }
            set { _salle = value; }
        }
        /// <summary>
        /// Maps the raw type field by sign. Any positive value gives EQUIPE_ESPOIR, exactly 0 gives
        /// EQUIPE_PRO, and any negative value gives EQUIPE_JEUNE; for example, type 1 yields
        /// EQUIPE_ESPOIR and type -1 yields EQUIPE_JEUNE.
        /// </summary>
        public Equipes_CONSTANTES.typeEquipe TypeEquipe
        {
            get
            {
                if (type > 0) return Equipes_CONSTANTES.typeEquipe.EQUIPE_ESPOIR;
                else if (type == 0) return Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO;
                else return Equipes_CONSTANTES.typeEquipe.EQUIPE_JEUNE;
            }
        }
        #endregion


        #region Constructeurs

        /// <summary>
        /// id_equipe is still 0 here. The default Objectif (targets 1 and 1, initial values 0 and
        /// 0) therefore copies IdEquipe 0, and Satisfaction also receives 0 as its team argument.
        /// Neither object is updated if IdEquipe is set later.
        /// </summary>
        public Equipe()
        {
            Listej = new List<int>();
            CoachId = 0;
            abrev_logo = "";

            Objectifs = new Objectif(this, 1, 1, 0, 0);
            Satisfaction = new Satisfaction(0, 0, id_equipe);
            nbEtrangers = 0;
            nbUSA = 0;
            _sexe = 0;
        }

        /// <summary>
        /// Constructeur joueur pour compatibilité avec le métier ancien
        /// </summary>
        /// <param name="r"></param>
        /// <param name="connev"></param>
        public Equipe(IDataReader r, SqlCeConnection connev)
        {
            // connev must already be open: it is handed straight to SalleXML and to the
            // SqlCeCommands below, and this constructor never opens or closes it. The outer try
            // logs any failure that escapes the inner ones and leaves the object only partly
            // filled.
            try
            {
                // id_equipe, championnat_id and nom_equipe have no fallback, so if one of them
                // fails, nothing after it is read.
                id_equipe = Convert.ToInt32(r["id_equipe"]);
                championnat_id = Convert.ToInt32(r["championnat_id"]);
                nom_equipe = Convert.ToString(r["nom_equipe"]);
                // Each optional column has its own try/catch, so an absent column, or a DBNull
                // that Convert.ToInt32/ToInt64 rejects, gets the default in the catch without
                // affecting other fields. Convert.ToString turns DBNull into an empty string, so
                // for string columns only an absent column triggers the fallback.
                try { nom_court_equipe = Convert.ToString(r["nom_court_equipe"]); }
                catch { nom_court_equipe = nom_equipe; }
                try { creation = Convert.ToInt32(r["creation"]); }
                catch { creation = 1950; }
                try { budget = Convert.ToInt64(r["budget"]); }
                catch { budget = 2000000; }
                try { president = Convert.ToString(r["president"]); }
                catch { president = ""; }
                try { masse_salariale = Convert.ToInt64(r["masse_salariale"]); }
                catch { masse_salariale = 700000; }
                try { abrev_logo = Convert.ToString(r["abrev_logo"]); }
                catch { abrev_logo = "a"; }
                // The fallback takes the first two characters of nom_court_equipe; for example,
                // "Lyon" gives "Ly". A name shorter than two characters makes Substring throw,
                // which escapes this catch and ends the constructor through the outer catch.
                try { abrev_nom = Convert.ToString(r["abrev_nom"]); }
                catch { abrev_nom = nom_court_equipe.Substring(0, 2); }
                try { pays_id = Convert.ToInt32(r["pays_id"]); }
                catch { pays_id = 1; }
                try { ville = Convert.ToString(r["ville"]); }
                catch { ville = ""; }
                try { type_jeu = Convert.ToInt32(r["type_jeu"]); }
                catch { type_jeu = 0; }
                try { joue = Convert.ToInt32(r["joue"]); }
                catch { joue = 0; }
                // The two colours have no fallback. A failure here jumps to the outer catch and
                // skips everything below, including creating Listej and the objective and
                // satisfaction queries.
                couleur_home = Convert.ToInt32(r["couleur_home"]);
                couleur_away = Convert.ToInt32(r["couleur_away"]);
                try { ennemie_1 = Convert.ToInt32(r["ennemie_1"]); }
                catch { ennemie_1 = 0; }
                try { ennemie_2 = Convert.ToInt32(r["ennemie_2"]); }
                catch { ennemie_2 = 0; }
                try { historique = Convert.ToString(r["historique"]); }
                catch { historique = ""; }
                try { supporter = Convert.ToInt32(r["supporter"]); }
                catch { supporter = 0; }
                // The three reputation values share one try, so any failure resets all three to 0.
                // For example, renomee = 50 already read followed by an absent cohesion column
                // leaves renomee at 0.
                try
                {
                    renomee = Convert.ToInt32(r["renomee"]);
                    cohesion = Convert.ToInt32(r["cohesion"]);
                    renomee_mondiale = Convert.ToInt32(r["renomee_mondiale"]);
                }
                catch
                {
                    renomee = 0;
                    cohesion = 0;
                    renomee_mondiale = 0;
                }
                try { capacite_salle = Convert.ToInt32(r["capacite_salle"]); }
                catch { capacite_salle = 2000; }
            
                Listej = new List<int>();
                _coach = 0;
                // type and sexe have no fallback either.
                type = Convert.ToInt32(r["type"]); // 0 libre, -1 espoir, 1 reserve
                if (type > 0) id_equipe_espoir = 0;
                _sexe = Convert.ToInt32(r["sexe"]);

                try
                {
                    // The SalleXML is loaded only when type <= 0, and any error while loading it
                    // is swallowed, leaving Salle null.
                    if (type <= 0) _salle = new Salle.SalleXML(id_equipe, connev);
                }
                catch { }

                
                // A stored budget of exactly 0 becomes 1500000, and masse_salariale is then forced
                // to 700000 whatever its column held. A budget that failed to read is already
                // 2000000 at this point, so it is kept.
                if (budget == 0)
                {
                    budget = 1500000;
                    masse_salariale = 700000;
                }

       
                // This query runs only for Championnats_CONSTANTES.ID_NBA. If several rows match,
                // the last one read wins; with no rows, both fields stay 0. The query has no try
                // of its own, so a failure here also skips the objective and satisfaction loading.
                if (championnat_id == Championnats_CONSTANTES.ID_NBA)
                {
                    IDbCommand cmd = new SqlCeCommand("SELECT * FROM STA_equipe_division WHERE idt=" + id_equipe, connev);
                    IDataReader r1 = cmd.ExecuteReader();
                    while (r1.Read())
                    {
                        division_champ = Convert.ToInt32(r1["division"]);
                        conference = Convert.ToInt32(r1["conf"]);
                    }
                    r1.Dispose();
                }


                // Objectif(this, r1) copies IdEquipe, which is why id_equipe has to be set before
                // this point. With several DYN_objectifs rows the last one wins, and with none
                // Objectifs is not assigned here. A query error falls back to the default
                // objectives 1, 1, 0, 0.
                try
                {
                    IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_objectifs WHERE id_equipe=" + id_equipe, connev);
                    IDataReader r1 = cmd.ExecuteReader();
                    while (r1.Read())
                    {
                        Objectifs = new Objectif(this, r1);
                    }
                    r1.Dispose();

                }
                catch
                {
                    Objectifs = new Objectif(this, 1, 1, 0, 0);
                }
                // DYN_satisfaction follows the same pattern: the last row wins, and an error falls
                // back to Satisfaction(0, 0, id_equipe).
                try
                {
                    IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_satisfaction WHERE id_equipe=" + id_equipe, connev);
                    IDataReader r1 = cmd.ExecuteReader();
                    while (r1.Read())
                    {
                        Satisfaction = new Satisfaction(r1);
                    }
                    r1.Dispose();


                }
                catch
                {
                    Satisfaction = new Satisfaction(0, 0, id_equipe);
                }

            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("memoire_equipe, constructeur , ", ex);
            }
        }


        /// <summary>
        /// Constructeur Equipe depuis les resultats du nouveau service Entity
        /// </summary>
        /// <param name="dynequipe"></param>
        public Equipe(WELVIVO.DYN_equipe dynequipe)
        {
            // Uses the same field mapping and fallbacks as the reader constructor, but reads
            // entity properties. Convert.ToInt32/ToInt64 return 0 for a null argument instead of
            // throwing, so a null budget becomes 0. The budget check below then turns it into
            // 1500000, not the 2000000 fallback.
            try
            {
                {

                    id_equipe = dynequipe.id_equipe;
                    championnat_id = Convert.ToInt32(dynequipe.championnat_id);
                    nom_equipe = dynequipe.nom_equipe;
                    try { nom_court_equipe = dynequipe.nom_court_equipe; }
                    catch { nom_court_equipe = nom_equipe; }
                    try { creation = Convert.ToInt32(dynequipe.creation); }
                    catch { creation = 1950; }
                    try { budget = Convert.ToInt64(dynequipe.budget); }
                    catch { budget = 2000000; }
                    try { president = dynequipe.president; }
                    catch { president = ""; }
                    try { masse_salariale = Convert.ToInt64(dynequipe.masse_salariale); }
                    catch { masse_salariale = 700000; }
                    try { abrev_logo = dynequipe.abrev_logo; }
                    catch { abrev_logo = "a"; }
                    try { abrev_nom = dynequipe.abrev_nom; }
                    catch { abrev_nom = nom_court_equipe.Substring(0, 2); }
                    try { pays_id = Convert.ToInt32(dynequipe.pays_id); }
                    catch { pays_id = 1; }
                    try { ville = dynequipe.ville; }
                    catch { ville = ""; }
                    try { type_jeu = Convert.ToInt32(dynequipe.type_jeu); }
                    catch { type_jeu = 0; }
                    try { joue = Convert.ToInt32(dynequipe.joue); }
                    catch { joue = 0; }
                    couleur_home = Convert.ToInt32(dynequipe.couleur_home);
                    couleur_away = Convert.ToInt32(dynequipe.couleur_away);
                    try { ennemie_1 = Convert.ToInt32(dynequipe.ennemie_1); }
                    catch { ennemie_1 = 0; }
                    try { ennemie_2 = Convert.ToInt32(dynequipe.ennemie_2); }
                    catch { ennemie_2 = 0; }
                    try { historique = dynequipe.historique; }
                    catch { historique = ""; }
                    try { supporter = Convert.ToInt32(dynequipe.supporter); }
                    catch { supporter = 0; }
                    try
                    {
                        renomee = Convert.ToInt32(dynequipe.renomee);
                        cohesion = Convert.ToInt32(dynequipe.cohesion);
                        renomee_mondiale = Convert.ToInt32(dynequipe.renomee_mondiale);
                    }
                    catch
                    {
                        renomee = 0;
                        cohesion = 0;
                        renomee_mondiale = 0;
                    }
                    try { capacite_salle = Convert.ToInt32(dynequipe.capacite_salle); }
                    catch { capacite_salle = 2000; }
                }



                Listej = new List<int>();
                _coach = 0;
                // This constructor opens its own connection from the connection string and closes
                // it at the end. Unlike the reader constructor, it never loads the SalleXML, so
                // Salle stays null.
                SqlCeConnection connev = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                connev.Open();



                // If type or sexe fails to convert, the outer catch logs the error and every step
                // below is skipped.
                type = Convert.ToInt32(dynequipe.type); // 0 libre, -1 espoir, 1 reserve
                if (type > 0) id_equipe_espoir = 0;
                _sexe = Convert.ToInt32(dynequipe.sexe);

                if (budget == 0)
                {
                    budget = 1500000;
                    masse_salariale = 700000;
                }


                // Same division lookup as the reader constructor: the last matching row wins, and
                // the fields stay 0 when no row matches.
                if (championnat_id == Championnats_CONSTANTES.ID_NBA)
                {
                    IDbCommand cmd = new SqlCeCommand("SELECT * FROM STA_equipe_division WHERE idt=" + id_equipe, connev);
                    IDataReader r1 = cmd.ExecuteReader();
                    while (r1.Read())
                    {
                        division_champ = Convert.ToInt32(r1["division"]);
                        conference = Convert.ToInt32(r1["conf"]);
                    }
                    r1.Dispose();
                }


                try
                {
                    IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_objectifs WHERE id_equipe=" + id_equipe, connev);
                    IDataReader r1 = cmd.ExecuteReader();
                    while (r1.Read())
                    {
                        Objectifs = new Objectif(this, r1);
                    }
                    r1.Dispose();

                }
                catch
                {
                    Objectifs = new Objectif(this, 1, 1, 0, 0);
                }
                try
                {
                    IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_satisfaction WHERE id_equipe=" + id_equipe, connev);
                    IDataReader r1 = cmd.ExecuteReader();
                    while (r1.Read())
                    {
                        Satisfaction = new Satisfaction(r1);
                    }
                    r1.Dispose();
                }
                catch
                {
                    Satisfaction = new Satisfaction(0, 0, id_equipe);
                }
                connev.Close();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("memoire_equipe, constructeur depuis entity, ", ex);
            }
            
        }
        #endregion

        #region methodes basiques

        /// <summary>
        /// Associe une équipe pro à une équipe espoir
        /// </summary>
        public void AjouterEquipeEspoirToEquipePro(int idt_espoir)
        {
            this.id_equipe_espoir = idt_espoir;
        }

        /// <summary>
        /// Retourn le chemin vers l'image de la salle de l'équipe
        /// </summary>
        /// <returns></returns>
        public string GetLinkSalle()
        {
            // Checks <assembly folder>\images\salles\<abrev_logo>.bmp first, then the .png file;
            // for example, abrev_logo "abc" tests abc.bmp, then abc.png. It returns an empty
            // string when neither file exists, so callers must test for "".
            string img = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\images\salles\" + abrev_logo + ".bmp";

            if (System.IO.File.Exists(img))
            {
                return img;
            }

            img = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\images\salles\" + abrev_logo + ".png";

            if (System.IO.File.Exists(img))
            {
                return img;
            }
            else return "";
        }


        /// <summary>
        /// The loop does not stop at the first match, so it returns the last position of idj: with
        /// Listej [4, 9, 4] and idj 4 the result is 2. It returns -1 when idj is absent.
        /// </summary>
        public int indexOfIdj(int idj)
        {
            int index = -1;
            for (int i = 0; i < Listej.Count; i++)
            {
                if (Listej[i] == idj)
                {
                    index = i;
                }
            }
            return index;
        }

        #endregion



    }



}

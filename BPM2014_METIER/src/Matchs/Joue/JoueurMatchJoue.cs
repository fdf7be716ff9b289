/*
 * Holds one player's state for a simulated match: form of the day, fatigue, morale, defensive
 * assignment, shot permissions, a queue of objectives and a history of completed actions. The
 * constructor creates the lists, copies the injury value and starts fatigue and morale, then picks
 * Initialiser for players with Statut 0 and InitialiserEspoir otherwise. Initialiser reads
 * fatigue, morale penalties and saved shot permissions from the SQL CE database and mixes them
 * with random draws. The match engine drives GetObjectifARealiserEnCours, TerminerLObjectifEnCours
 * and the action history. The many change-notifying properties and Brush getters feed a data-bound
 * view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Windows.Media;
using WELVIVO;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using BPM2014_METIER.Matchs.Reqs;
using Transverse.Helper;
using BPM2014_METIER.Systemes.ElementsSystemes;

namespace BPM2014_METIER.Matchs.Joue
{
    /// <summary>
    /// Match-time wrapper around a Joueurs.Joueur (reached through ObjetJoueur) that also notifies
    /// bound views when its displayed values change.
    /// </summary>
    [Serializable]
    public class JoueurMatchJoue : JoueurMatch, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Marked NonSerialized so that subscribers to the event are not carried along when the
        /// player is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private EquipeMatchJoue _equipeAssociee;

        public EquipeMatchJoue EquipeAssociee
        {
            get { return _equipeAssociee; }
            set { _equipeAssociee = value; }
        }

        #region Variables

        /// <summary>
        /// Starts at 0 and is only exposed read-only through Maillot.
        /// </summary>
        public int NumeroMaillot = 0;
        private double _fatigue = 0;
        private double _mental = 0;
        public double FormeDuJour = 0;
        public int Blesse = 0;
        public int NewBlessure = 0;
        /// <summary>
        /// Recent actions with their elapsed time; AjouterDerniereAction keeps only those within a
        /// fixed time window of the newest one.
        /// </summary>
        public List<LastActionJoueur> DernieresAction { get; set; }
        //positionnement def
        private int _defenseurPoste = 0;
        public int AgressiviteDefensive = 0;
        /// <summary>
        /// The four permission flags are stored as ints: 1 means allowed and any other value reads
        /// as false through the bool properties.
        /// </summary>
        private int _3pts_autorisation = 0;
        private int _2pts_autorisation = 0;
        private int Pene2 = 0;
        private int _tirInterieur = 0;
        public int TempsTerrain = 0;
        // action en cours et en memoire
        private List<ActionRealisee> _listeDesActionsRealisees = null;
        /// <summary>
        /// FIFO queue of objectives: index 0 is the current one, removed by
        /// TerminerLObjectifEnCours once done.
        /// </summary>
        private List<ObjectifARealiser> _listeDesObjectifsARealiser = null;
        // pour récupérer les malus pour expliquer les erreurs dans le match
        public ArrayList ListeRaisonsMal = new ArrayList();
        public ArrayList ValeurMalusMal = new ArrayList();
        private string _source = "";
        private string _sourceFautes = "";
        private string _poste;
        private string _equipe;

        #endregion

        /// <summary>
        /// Any exception is caught and logged, so a partly built player (for example with
        /// permissions still 0) can be returned to the caller.
        /// </summary>
        public JoueurMatchJoue(BPM2014_METIER.Joueurs.Joueur p, int cinq, EquipeMatchJoue _parent)
            : base(p, cinq)
        {
            try
            {
                // The lists must exist before Initialiser runs and before the engine calls the
                // queue methods, which use them without null checks.
                _listeDesEtatDeLaPersonne = new List<EtatHumain>();
                _listeDesObjectifsARealiser = new List<ObjectifARealiser>();
                _listeDesActionsRealisees = new List<ActionRealisee>();
                EquipeAssociee = _parent;
                Blesse = p.Blesse;
                NewBlessure = p.Blesse;
                // Goes through the property so the value is clamped and bound views are notified;
                // Initialiser can lower it afterwards from the fatigue table.
                Fatigue = 100;
                Moral = 65;
                NumeroMaillot = 0;
                DernieresAction = new List<LastActionJoueur>();

                // Players with Statut 0 get the database-driven setup; every other status uses the
                // simpler random setup with no database access.
                if (p.Statut == 0)
                    Initialiser();
                else
                    InitialiserEspoir();
            }
            catch (Exception ex)
            {
                // The log message identifies the player and team so a failed setup can be traced.
                Monitoring.Exception(ex, string.Concat(GetType(), " > ", p.EtatCivil.IdJoueur, " > ", p.EtatCivil.IdEquipe, " > ", MethodBase.GetCurrentMethod()));
            }
        }

        #region DefenseurPoste

        /// <summary>
        /// Raising both names lets views bound to either the 1-based post or its 0-based index
        /// refresh together.
        /// </summary>
        public int DefenseurPoste
        {
            get { return _defenseurPoste; }
            set
            {
                if (value != _defenseurPoste)
                {
                    _defenseurPoste = value;
                    OnPropertyChanged("DefenseurPoste");
                    OnPropertyChanged("DefenseurPosteIndex");
                }
            }
        }

        /// <summary>
        /// Zero-based view of the 1-based DefenseurPoste: post 3 reads as index 2, and setting
        /// index 2 stores post 3.
        /// </summary>
        public int DefenseurPosteIndex
        {
            get
            {
                return (DefenseurPoste - 1);
            }
            set
            {
                // Negative indexes are ignored, as is setting the index already in place.
                if (value > -1 && value != DefenseurPoste - 1)
                {
                    DefenseurPoste = value + 1;
                    // After a new post is stored, the owning team checks the defensive layout for
                    // this player; EquipeAssociee must be set for this to work.
                    EquipeAssociee.VerifierDefense(ObjetJoueur.EtatCivil.IdJoueur);
                    OnPropertyChanged("DefenseurPoste");
                    OnPropertyChanged("DefenseurPosteIndex");
                }
            }
        }
        #endregion

        #region Autorisation 3pts/2pts/pene/tirint
        public bool TroisPtsAutorisation
        {
            get
            {
                if (_3pts_autorisation == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    _3pts_autorisation = 1;
                else
                    _3pts_autorisation = 0;
            }
        }

        public bool DeuxptsAutorisation
        {
            get
            {
                if (_2pts_autorisation == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    _2pts_autorisation = 1;
                else
                    _2pts_autorisation = 0;
            }
        }

        public bool PenetrationAutorisation
        {
            get
            {
                if (Pene2 == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    Pene2 = 1;
                else
                    Pene2 = 0;
            }
        }

        public bool TirInterieurAutorisation
        {
            get
            {
                if (_tirInterieur == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    _tirInterieur = 1;
                else
                    _tirInterieur = 0;
            }
        }

        #endregion

        #region fonctions

        /// <summary>
        /// Computes FormeDuJour on a 0 to 20 scale, then applies further penalties. It also lowers
        /// Fatigue from stored fatigue, and loads or derives the four shot permissions. Each
        /// database step has its own try block, so one failing step is logged while the later steps
        /// still run.
        /// </summary>
        public override void Initialiser()
        {
            try
            {
                // With no connection string nothing is read, and FormeDuJour, FormeJoueur and the
                // permissions keep their current values.
                if (Connexion_Bdd.ConnexionString.Length > 0)
                {
                    SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();
                    FormeDuJour = 0;
                    // A single generator serves every random draw in this method.
                    Random alea = new Random((int)DateTime.Now.Ticks);
                    // Base form is 12% of the stored form plus a draw from -2 to 4 (Next excludes
                    // its upper bound): stored form 80 gives 9.6 plus between -2 and 4.
                    FormeDuJour = ObjetJoueur.MoralJoueur.JoueurForme * 0.12 + alea.Next(-2, 5);
                    FormeJoueur = Convert.ToInt32(Math.Round(ObjetJoueur.MoralJoueur.JoueurForme, 0));
                    try
                    {
                        // Fatigue is reset to full before the table is read, so a player with no
                        // fatigue rows plays at 100.
                        Fatigue = 100;
                        SqlCeCommand requete_fatigue = new SqlCeCommand("SELECT COUNT(*) FROM DYN_joueur_fatigue WHERE id_joueur=@idJoueur", conn);
                        requete_fatigue.Parameters.AddWithValue("@idJoueur", ObjetJoueur.EtatCivil.IdJoueur);
                        // The sum is only read when at least one fatigue row exists for the
                        // player.
                        if (Convert.ToInt32(requete_fatigue.ExecuteScalar()) > 0)
                        {
                            SqlCeCommand requete_fatigue2 = new SqlCeCommand("SELECT SUM(combien) FROM DYN_joueur_fatigue WHERE id_joueur=@idJoueur", conn);
                            requete_fatigue2.Parameters.AddWithValue("@idJoueur", ObjetJoueur.EtatCivil.IdJoueur);
                            // Totals of 6 or less are ignored; above that, each point costs 0.4
                            // form and one point of fatigue: a total of 10 takes 4 form away and
                            // leaves Fatigue at 90.
                            if (Convert.ToInt32(requete_fatigue2.ExecuteScalar()) > 6)
                            {
                                FormeDuJour -= (Convert.ToInt32(requete_fatigue2.ExecuteScalar()) * 0.4);
                                Fatigue = 100 - Convert.ToInt32(requete_fatigue2.ExecuteScalar());
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception(e, "Pb fatigue et moral joueur :" + ObjetJoueur.EtatCivil.IdJoueur + " et id equipe=" + ObjetJoueur.EtatCivil.IdEquipe);
                    }

                    try
                    {
                        // R is drawn around the rounded regularity over 20, with both bounds
                        // shifted by -1, 0 or 1: regularity 60 gives 3, so R falls roughly between
                        // -1 and 8. The range is always at least 8 wide, so the bounds never
                        // cross.
                        int R = alea.Next(-4 + Convert.ToInt32(Math.Round(Convert.ToDouble(ObjetJoueur.Attributs.RegulariteMatch / 20), 0)) + alea.Next(-1, 2), 6 + Convert.ToInt32(Math.Round(Convert.ToDouble(ObjetJoueur.Attributs.RegulariteMatch / 20), 0)) + alea.Next(-1, 2));
                        FormeDuJour = FormeDuJour + R;
                        // Large swings can be pushed further: with a 1 in 18 chance, R of -3 or
                        // less costs another 1 to 3 points, and R of 3 or more adds 1 to 3.
                        if (R <= -3)
                        {
                            if (alea.Next(0, 18) == 2)
                                FormeDuJour += alea.Next(-3, 0);
                        }
                        if (R >= 3)
                        {
                            if (alea.Next(0, 18) == 2)
                                FormeDuJour += alea.Next(1, 4);
                        }
                        // Pulls extreme values toward the middle: below 6 adds -1 to 5, and above
                        // 15 adds -5 to 2.
                        if (FormeDuJour < 6)
                            FormeDuJour += alea.Next(-1, 6);
                        else if (FormeDuJour > 15)
                            FormeDuJour += alea.Next(-5, 3);
                        // Second smoothing pass on the already adjusted value, with narrower
                        // draws, so a value can be adjusted twice.
                        if (FormeDuJour > 15)
                            FormeDuJour += alea.Next(-2, 3);
                        else if (FormeDuJour < 7.5)
                            FormeDuJour += alea.Next(0, 3);
                        // Clamps to 0 to 20; this covers only the steps above, since the morale
                        // penalty below is applied after the clamp.
                        if (FormeDuJour < 0)
                            FormeDuJour = 0;
                        if (FormeDuJour > 20)
                            FormeDuJour = 20;
                    }
                    catch
                    {
                        // Any failure in the random form steps falls back to a neutral 10, which
                        // replaces whatever was built so far.
                        FormeDuJour = 10;
                    }
                    try
                    {
                        // Same pattern as fatigue: the morale table is summed only if the player
                        // has rows there.
                        SqlCeCommand requete_moral = new SqlCeCommand("SELECT COUNT(*) FROM DYN_joueur_moral WHERE idj=@idJoueur", conn);
                        requete_moral.Parameters.AddWithValue("@idJoueur", ObjetJoueur.EtatCivil.IdJoueur);
                        if (Convert.ToInt32(requete_moral.ExecuteScalar()) > 0)
                        {
                            SqlCeCommand requete_moral2 = new SqlCeCommand("SELECT SUM(malus) FROM DYN_joueur_moral WHERE idj=@idJoueur", conn);
                            requete_moral2.Parameters.AddWithValue("@idJoueur", ObjetJoueur.EtatCivil.IdJoueur);
                            if (Convert.ToInt32(requete_moral2.ExecuteScalar()) > 6)
                            {
                                // Each morale point above the threshold costs 0.5 form: a total of
                                // 8 takes 4 away. Coming after the clamp, this can leave
                                // FormeDuJour below 0.
                                FormeDuJour -= (Convert.ToInt32(requete_moral2.ExecuteScalar()) * 0.5);
                            }
                        }
                        // Looks for saved shot settings for this player in this team.
                        SqlCeCommand reqcpt = new SqlCeCommand("SELECT COUNT(*) FROM DYN_shoot WHERE id_joueur=@idJoueur AND id_equipe=@idEquipe", conn);
                        reqcpt.Parameters.AddWithValue("@idJoueur", ObjetJoueur.EtatCivil.IdJoueur);
                        reqcpt.Parameters.AddWithValue("@idEquipe", ObjetJoueur.EtatCivil.IdEquipe);
                        int trouv = Convert.ToInt32(reqcpt.ExecuteScalar());
                        // Without a saved row, each permission is granted when the matching match
                        // attribute is 10 or more.
                        if (trouv == 0)
                        {
                            if (ObjetJoueur.Attributs.TroisPtsMatch >= 10)
                                _3pts_autorisation = 1;
                            else
                                _3pts_autorisation = 0;
                            if (ObjetJoueur.Attributs.DeuxPtsMatch >= 10)
                                _2pts_autorisation = 1;
                            else
                                _2pts_autorisation = 0;
                            if (ObjetJoueur.Attributs.PenetrationMatch >= 10)
                                Pene2 = 1;
                            else
                                Pene2 = 0;
                            if (ObjetJoueur.Attributs.TirInterieurMatch >= 10)
                                _tirInterieur = 1;
                            else
                                _tirInterieur = 0;
                        }
                        else
                        {
                            // With saved rows, the stored flags are used as they are; if several
                            // rows match, the last one read wins.
                            SqlCeCommand reqcpt2 = new SqlCeCommand("SELECT * FROM DYN_shoot WHERE id_joueur=@idJoueur AND id_equipe=@idEquipe", conn);
                            reqcpt2.Parameters.AddWithValue("@idJoueur", ObjetJoueur.EtatCivil.IdJoueur);
                            reqcpt2.Parameters.AddWithValue("@idEquipe", ObjetJoueur.EtatCivil.IdEquipe);
                            IDataReader readercpt2 = reqcpt2.ExecuteReader();
                            while (readercpt2.Read())
                            {
                                _3pts_autorisation = Convert.ToInt32(readercpt2["Tpts"]);
                                _2pts_autorisation = Convert.ToInt32(readercpt2["Dpts"]);
                                Pene2 = Convert.ToInt32(readercpt2["Pen"]);
                                _tirInterieur = Convert.ToInt32(readercpt2["Ins"]);
                            }
                            readercpt2.Dispose();
                        }
                    }
                    catch (Exception e2)
                    {
                        Monitoring.Exception(e2, "Pb DYN_shoot joueur :" + ObjetJoueur.EtatCivil.IdJoueur + " et id equipe=" + ObjetJoueur.EtatCivil.IdEquipe);
                    }
                    // Closed only once the three blocks have finished, since they all share this
                    // connection.
                    conn.Close();
                    conn.Dispose();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("joueur_match_class, Initialiser, ", ex);


            }
        }

        /// <summary>
        /// Setup for players whose Statut is not 0: no database access, a mid-range form and
        /// permissions taken only from attributes.
        /// </summary>
        public override void InitialiserEspoir()
        {
            try
            {
                FormeDuJour = 0;
                Random alea = new Random((int)DateTime.Now.Ticks);
                // Draws 8 to 11, since the upper bound of Next is excluded.
                FormeDuJour = alea.Next(8, 12);
                // FormeJoueur is set to 100 here, while Initialiser takes it from the stored form.
                FormeJoueur = 100;
                if (ObjetJoueur.Attributs.TroisPtsMatch >= 10)
                    _3pts_autorisation = 1;
                else
                    _3pts_autorisation = 0;
                if (ObjetJoueur.Attributs.DeuxPtsMatch >= 10)
                    _2pts_autorisation = 1;
                else
                    _2pts_autorisation = 0;
                if (ObjetJoueur.Attributs.PenetrationMatch >= 10)
                    Pene2 = 1;
                else
                    Pene2 = 0;
                if (ObjetJoueur.Attributs.TirInterieurMatch >= 10)
                    _tirInterieur = 1;
                else
                    _tirInterieur = 0;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("joueur_match_class, Initialiser espoir, ", ex);

            }
        }
        #endregion

        #region Actions

        /// <summary>
        /// Returns the head of the queue without removing it. When the queue is empty it builds a
        /// fresh objective to wait without the ball at the last position, for up to 10000 ms, and
        /// does not add it to the queue.
        /// </summary>
        public ObjectifARealiser GetObjectifARealiserEnCours()
        {
            ObjectifARealiser objectif = null;
            try
            {
                if (_listeDesObjectifsARealiser.Count > 0)
                {
                    objectif = _listeDesObjectifsARealiser[0];
                }
                else
                {
                    // This default is a new object on each call, so changes made to it are not
                    // kept.
                    objectif = new ObjectifARealiser()
                    {
                        ElementDESystemeAAccomplir = new AttendreSansBallon() { AttenteEffectueeEnMs = 0, IsAttenteStricte = false, DureeAttenteEnMs = 10000 },
                        PositionAAtteindre = this.GetLastPosition(),
                        EstAtteint = false
                    };
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return objectif;
        }

        /// <summary>
        /// Count of queued objectives, current one included.
        /// </summary>
        public int RechercherCountObjectifs()
        {
            return _listeDesObjectifsARealiser.Count;
        }

        /// <summary>
        /// Moves the current objective into the action history, tagged with the player's position
        /// at that moment; an empty queue leaves both lists unchanged.
        /// </summary>
        public void TerminerLObjectifEnCours()
        {
            try
            {
                if (_listeDesObjectifsARealiser.Count > 0)
                {
                    // The queue is known to be non-empty here, so this returns the real head and
                    // not the default waiting objective.
                    ObjectifARealiser objectifARealiser = GetObjectifARealiserEnCours();
                    ActionRealisee actionRealisee = new ActionRealisee()
                    {
                        ElementSysteme = objectifARealiser.ElementDESystemeAAccomplir,
                        Position = GetLastPosition()
                    };
                    _listeDesActionsRealisees.Add(actionRealisee);
                    // Removing index 0 makes the next queued objective current.
                    _listeDesObjectifsARealiser.RemoveAt(0);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        public void EnleverTousLesObjectifs()
        {
            _listeDesObjectifsARealiser.Clear();
        }

        public void AjouterObjectifARealiser(ObjectifARealiser objectifARealiser)
        {
            _listeDesObjectifsARealiser.Add(objectifARealiser);
        }

        /// <summary>
        /// Most recent completed action; with no history, a new waiting action at the last position
        /// is returned and not stored.
        /// </summary>
        public ActionRealisee GetDerniereActionRealisee()
        {
            if (_listeDesActionsRealisees.Count > 0)
            {
                return _listeDesActionsRealisees[_listeDesActionsRealisees.Count - 1];
            }
            return new ActionRealisee() { ElementSysteme = new AttendreSansBallon(), Position = this.GetLastPosition() };
        }

        /// <summary>
        /// Second most recent action, with the same waiting fallback when fewer than two actions
        /// exist.
        /// </summary>
        public ActionRealisee GetAvantDerniereActionRealisee()
        {
            if (_listeDesActionsRealisees.Count > 1)
            {
                return _listeDesActionsRealisees[_listeDesActionsRealisees.Count - 2];
            }
            return new ActionRealisee() { ElementSysteme = new AttendreSansBallon(), Position = this.GetLastPosition() };
        }

        /// <summary>
        /// Appends an action and then drops from the front every entry more than 240000 older than
        /// time: at time 300000, an entry at 50000 (gap 250000) is dropped and one at 60000 (gap
        /// 240000) is kept.
        /// </summary>
        public void AjouterDerniereAction(int valeur, int time)
        {
            try
            {
                DernieresAction.Add(new LastActionJoueur(valeur, time));
                // Removing from the front works because entries are appended in order, so the
                // oldest are always first.
                while (DernieresAction.Count > 0 && (time - DernieresAction[0].TempsEcoule) > 240000)
                {
                    DernieresAction.RemoveAt(0);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Keeps only the current objective and drops every queued one after it; an empty or
        /// one-item queue is left as it is.
        /// </summary>
        public void SupprimerLesObjectifsSuivants(ReqFaitTonBoulot req)
        {
            try
            {
                while (_listeDesObjectifsARealiser.Count > 1)
                {
                    _listeDesObjectifsARealiser.RemoveAt(1);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        #endregion

        #region Gets

        public string SourcePoste
        {
            get => _source;

            set
            {
                if (_source != value)
                {
                    _source = value;
                    OnPropertyChanged("Minute");
                }
            }
        }

        public string Poste
        {
            get { return _poste; }
            set { _poste = value; }
        }

        public int Maillot
        {
            get { return NumeroMaillot; }
        }

        /// <summary>
        /// Reads the defensive aggressiveness as a double and stores it rounded and clamped to 60
        /// to 99.
        /// </summary>
        public double PressingValue
        {
            get { return AgressiviteDefensive; }
            set
            {
                // Math.Round uses banker's rounding by default: 59.5 rounds to 60 and 60.5 also
                // rounds to 60. Values then below 60 become 60, and values above 99 become 99.
                int test = Convert.ToInt32(Math.Round(value, 0));
                if (test < 60)
                    test = 60;
                else if (test > 99)
                    test = 99;
                AgressiviteDefensive = test;
            }
        }

        /// <summary>
        /// Whole-number percentage for display: 84.6 shows as 85%.
        /// </summary>
        public string FatigueStr
        {
            get { return Math.Round(_fatigue, 0) + "%"; }
        }

        public string MoralStr
        {
            get { return Math.Round(_mental, 0) + "%"; }
        }

        /// <summary>
        /// Kept between 1 and 100: setting 0.5 stores 1 and 130 stores 100. Notifications fire only
        /// when the incoming value differs from the stored one.
        /// </summary>
        public double Fatigue
        {
            get
            {
                return _fatigue;
            }
            set
            {
                if (_fatigue != value)
                {
                    // The clamp happens after the change check, so setting 150 while at 100 passes
                    // the check but stores 100 again.
                    if (value < 1)
                        _fatigue = 1;
                    else if (value > 100)
                        _fatigue = 100;
                    else
                        _fatigue = value;
                    // Also notifies the text and brush properties computed from this value, so
                    // bound views refresh them.
                    OnPropertyChanged("Fatigue");
                    OnPropertyChanged("FatigueStr");
                    OnPropertyChanged("Brush_Fatigue");
                }
            }
        }

        /// <summary>
        /// Same 1 to 100 clamp and notification scheme as Fatigue, for morale.
        /// </summary>
        public double Moral
        {
            get
            {
                return _mental;
            }
            set
            {
                if (_mental != value)
                {
                    if (value > 100)
                        _mental = 100;
                    else if (value < 1)
                        _mental = 1;
                    else
                        _mental = value;
                    OnPropertyChanged("Moral");
                    OnPropertyChanged("MoralStr");
                    OnPropertyChanged("Brush_Moral");
                }
            }
        }

        public string Equipe
        {
            get { return _equipe; }
            set { _equipe = value; }
        }

        #region Couleurs
        /// <summary>
        /// Colour bands on Fatigue: above 84 green, above 70 yellow-green, above 60 orange,
        /// otherwise red; exactly 70 is orange and exactly 60 is red.
        /// </summary>
        public Brush Brush_Fatigue
        {
            get
            {
                Color coul = Colors.Green;
                if (Fatigue > 84)
                    coul = Colors.Green;
                else if (Fatigue > 70)
                    coul = Colors.YellowGreen;
                else if (Fatigue > 60)
                    coul = Colors.Orange;
                else
                    coul = Colors.Red;
                return Utils.BrushFromColor(coul);
            }
        }

        /// <summary>
        /// Same bands as Brush_Fatigue, applied to Moral.
        /// </summary>
        public Brush Brush_Moral
        {
            get
            {
                Color coul = Colors.Green;
                if (Moral > 84)
                    coul = Colors.Green;
                else if (Moral > 70)
                    coul = Colors.YellowGreen;
                else if (Moral > 60)
                    coul = Colors.Orange;
                else
                    coul = Colors.Red;
                return Utils.BrushFromColor(coul);
            }
        }

        /// <summary>
        /// Shared by all the attribute brushes below: the note is mapped to a colour by Couleurs,
        /// then wrapped as a brush.
        /// </summary>
        public Brush ColorNote(int note)
        {
            Color coul = Couleurs.GetCouleurFromNote(note);
            return Utils.BrushFromColor(coul);
        }

        public Brush BrushTroisPts
        {
            get { return ColorNote(ObjetJoueur.TroisPts); }
        }

        public Brush Brush_DeuxPts
        {
            get { return ColorNote(ObjetJoueur.DeuxPts); }
        }

        public Brush Brush_LF
        {
            get { return ColorNote(ObjetJoueur.LF); }
        }

        public Brush Brush_Dint
        {
            get { return ColorNote(ObjetJoueur.DefenseInt); }
        }

        public Brush Brush_Dext
        {
            get { return ColorNote(ObjetJoueur.DefenseExt); }
        }

        public Brush Brush_Int
        {
            get { return ColorNote(ObjetJoueur.Interception); }
        }

        public Brush Brush_Rdef
        {
            get { return ColorNote(ObjetJoueur.RebondDef); }
        }

        public Brush Brush_Roff
        {
            get { return ColorNote(ObjetJoueur.RebondOff); }
        }

        public Brush Brush_Dri
        {
            get { return ColorNote(ObjetJoueur.Dribble); }
        }

        public Brush Brush_Passe
        {
            get { return ColorNote(ObjetJoueur.Passe); }
        }

        public Brush Brush_Penetration
        {
            get { return ColorNote(ObjetJoueur.Penetration); }
        }

        public Brush Brush_Contre
        {
            get { return ColorNote(ObjetJoueur.Contre); }
        }

        public Brush Brush_Tint
        {
            get { return ColorNote(ObjetJoueur.TirInterieur); }
        }

        public Brush Brush_Collectif
        {
            get { return ColorNote(ObjetJoueur.Collectif); }
        }

        public Brush Brush_Sf
        {
            get { return ColorNote(ObjetJoueur.SangFroid); }
        }

        public Brush Brush_Placement
        {
            get { return ColorNote(ObjetJoueur.Placement); }
        }

        public Brush Brush_Inf
        {
            get { return ColorNote(ObjetJoueur.Influence); }
        }

        public Brush Brush_Vitesse
        {
            get { return ColorNote(ObjetJoueur.Vitesse); }
        }

        public Brush Brush_End
        {
            get { return ColorNote(ObjetJoueur.Endurance); }
        }

        public Brush Brush_Det
        {
            get { return ColorNote(ObjetJoueur.Detente); }
        }

        public Brush Brush_Puis
        {
            get { return ColorNote(ObjetJoueur.Puissance); }
        }

        public Brush Brush_Experience
        {
            get { return ColorNote(ObjetJoueur.Experience); }
        }

        public Brush Brush_Creation
        {
            get { return ColorNote(ObjetJoueur.Creation); }
        }

        public Brush Brush_Explosivite
        {
            get { return ColorNote(ObjetJoueur.Explosivite); }
        }

        public Brush Brush_Acc
        {
            get { return ColorNote(ObjetJoueur.Acc); }
        }
        #endregion
        #endregion

        #region INotifyPropertyChanged Membres

        /// <summary>
        /// Raises PropertyChanged for one property name; nothing happens when no handler is
        /// attached.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            // Copying to a local first means a handler removed between the null check and the call
            // does not cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}

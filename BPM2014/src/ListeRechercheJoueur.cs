/*
 * Wraps one player as a row in a player search list and exposes values ready for data binding.
 * Either constructor computes the text fields once: the position from the aptitudes, the team
 * short name or a localized free-agent label, and a formatted value or "-". The presence flag
 * picks a minus or plus icon pair for the row's button. The attribute brushes, flag link, full
 * name, age and height are read from the held player on each get, so they follow later changes to
 * that object, while the text fields keep their constructed values.
 */
using System.IO;
using System.Windows.Media;
using BPM2014.SVC.Joueurs;
using Transverse.Helper;
using System.Reflection;
using System.Windows.Input;
using BPM2014.SVC.PaysSVC;
using BPM2014_METIER.Joueurs;
using BPM2014.SVC.Equipes;
using MemoireLangue;

namespace BPM2014
{
    public class ListeRechercheJoueur
    {


        /// <summary>
        /// The first constructor sets this from its argument and the second from
        /// EtatCivil.IdJoueur.
        /// </summary>
        int _id = 0;
        private BPM2014_METIER.Joueurs.Joueur _joueur = null;
        /// <summary>
        /// This is the backing store for imgsource only. Neither constructor assigns it, so it
        /// stays empty until set from outside.
        /// </summary>
        string _sourcepays = "";
        string _AddList;
        string _AddListOver;
        /// <summary>
        /// No constructor sets this, so Regularite reads 0 until it is assigned.
        /// </summary>
        int _regularite = 0;

        /// <summary>
        /// The constructor computes this once from the player's aptitudes, so later changes to the
        /// aptitudes do not update it.
        /// </summary>
        string _poste;
        public string Poste
        {
            get { return _poste; }
            set { _poste = value; }
        }
        string _equipe;
        public string Equipe
        {
            get { return _equipe; }
            set { _equipe = value; }
        }
        string _valeurStr;
        public string ValeurStr
        {
            get { return _valeurStr; }
            set { _valeurStr = value; }
        }

        // CURSEUR
        private Cursor _cursor = Cursors.Hand;
        /// <summary>
        /// Fetches the player by id through Joueurs_SVC, then derives the same fields as the other
        /// constructor. The formatted value here comes from Valeur, not ValeurAffichage.
        /// </summary>
        public ListeRechercheJoueur(int aid, bool presence)
        {
            _id = aid;
            _joueur = Joueurs_SVC.RechercherJoueurParId(aid, false);
            _poste = Joueurs_SVC.GetPosteString(_joueur.Aptitudes);

            // A team id of 0 or less counts as no team. For example, IdEquipe = 0 gives the
            // localized TRANSFERT_AGENT_LIBRE text instead of a team lookup.
            if (_joueur.EtatCivil.IdEquipe > 0)
            {
                _equipe = Equipes_SVC.RechercherNomCourtEquipe(_joueur.EtatCivil.IdEquipe, false);
            }
            else
            {
                _equipe = Langue.GetStringFromResources("TRANSFERT_AGENT_LIBRE");
            }
            // A value of 0 or below keeps the "-" placeholder, and only positive values are
            // formatted.
            _valeurStr = "-";
            if (_joueur.Valeur > 0)
            {
                _valeurStr = Joueurs_SVC.AfficherValeur(_joueur.Valeur);
            }

            // presence true selects the moins icons and false the plus icons. Each pair has a
            // normal and an "over" file, both under images\design in the running assembly's
            // folder.
            if (presence)
            {
                _AddList = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "images" + "\\" + "design" + "\\" + "moins" + ".png";
                _AddListOver = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "images" + "\\" + "design" + "\\" + "moinsover" + ".png";
            }
            else
            {
                _AddList = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "images" + "\\" + "design" + "\\" + "plus" + ".png";
                _AddListOver = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "images" + "\\" + "design" + "\\" + "plusover" + ".png";
            }
        }

        /// <summary>
        /// Takes a player that is already loaded instead of looking one up, and reads the id from
        /// its EtatCivil. The displayed value comes from ValeurAffichage, so the two constructors
        /// can show different amounts for the same player.
        /// </summary>
        public ListeRechercheJoueur(BPM2014_METIER.Joueurs.Joueur _jou, bool presence)
        {
            _joueur = _jou;

            _id = _joueur.EtatCivil.IdJoueur;

            _poste = Joueurs_SVC.GetPosteString(_joueur.Aptitudes);

            if (_joueur.EtatCivil.IdEquipe > 0)
            {
                _equipe = Equipes_SVC.RechercherNomCourtEquipe(_joueur.EtatCivil.IdEquipe, false);
            }
            else
            {
                _equipe = Langue.GetStringFromResources("TRANSFERT_AGENT_LIBRE");
            }
            _valeurStr = "-";
            if (_joueur.ValeurAffichage > 0)
            {
                _valeurStr = Joueurs_SVC.AfficherValeur(_joueur.ValeurAffichage);
            }

            // The same icon choice as the id constructor: minus pair when presence is true, plus
            // pair otherwise.
            if (presence)
            {
                _AddList = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "images" + "\\" + "design" + "\\" + "moins" + ".png";
                _AddListOver = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "images" + "\\" + "design" + "\\" + "moinsover" + ".png";
            }
            else
            {
                _AddList = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "images" + "\\" + "design" + "\\" + "plus" + ".png";
                _AddListOver = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "images" + "\\" + "design" + "\\" + "plusover" + ".png";
            }
        }

        /// <summary>
        /// Turns a note into a brush through Couleurs.GetCouleurFromNote. Every attribute brush
        /// below calls this for any non-zero note.
        /// </summary>
        public Brush ColorNote(int note)
        {
            return Utils.BrushFromColor(Couleurs.GetCouleurFromNote(note));
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The setter ignores its value, and each read recomputes the flag link from the player's
        /// nationality.
        /// </summary>
        public string imgsourcePays
        {
            set { }
            get { return Pays_SVC.GetDrapeauLink(_joueur.EtatCivil.Nationalite); }
        }
        /// <summary>
        /// Assignments are discarded, and each read builds the name as the first name, a space,
        /// then the last name.
        /// </summary>
        public string NomComplet
        {
            set { }
            get { return _joueur.EtatCivil.Joueur_prenom + " " + _joueur.EtatCivil.Joueur_nom; }
        }
        public string imgsource
        {
            get { return _sourcepays; }
            set { _sourcepays = value; }
        }

        public int Regularite
        {
            get { return _regularite; }
            set { _regularite = value; }
        }

        /// <summary>
        /// Age and Taille read straight from EtatCivil and have no setter.
        /// </summary>
        public int Age
        {
            get { return _joueur.EtatCivil.Age; }
        }

        public int Taille
        {
            get { return _joueur.EtatCivil.Taille; }
        }

        /// <summary>
        /// Each attribute brush is transparent when the note is exactly 0 and otherwise takes the
        /// colour for that note. For example, TroisPts = 0 gives a transparent brush, while any
        /// other value goes through ColorNote.
        /// </summary>
        public Brush BrushTroisPts { get { return (_joueur.TroisPts == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.TroisPts); } }
        public Brush Brush_DeuxPts { get { return (_joueur.DeuxPts == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.DeuxPts); } }
        public Brush Brush_LF { get { return (_joueur.LF == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.LF); } }
        public Brush Brush_Dint { get { return (_joueur.DefenseInt == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.DefenseInt); } }
        public Brush Brush_Dext { get { return (_joueur.DefenseExt == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.DefenseExt); } }
        public Brush Brush_Int { get { return (_joueur.Interception == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Interception); } }
        public Brush Brush_Rdef { get { return (_joueur.RebondDef == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.RebondDef); } }
        public Brush Brush_Roff { get { return (_joueur.RebondOff == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.RebondOff); } }
        public Brush Brush_Dri { get { return (_joueur.Dribble == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Dribble); } }
        public Brush Brush_Passe { get { return (_joueur.Passe == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Passe); } }
        public Brush Brush_Penetration { get { return (_joueur.Penetration == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Penetration); } }
        public Brush Brush_Contre { get { return (_joueur.Contre == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Contre); } }
        public Brush Brush_Tint { get { return (_joueur.TirInterieur == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.TirInterieur); } }
        public Brush Brush_Collectif { get { return (_joueur.Collectif == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Collectif); } }
        public Brush Brush_Sf { get { return (_joueur.SangFroid == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.SangFroid); } }
        public Brush Brush_Placement { get { return (_joueur.Placement == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Placement); } }
        public Brush Brush_Inf { get { return (_joueur.Influence == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Influence); } }
        public Brush Brush_Vitesse { get { return (_joueur.Vitesse == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Vitesse); } }
        public Brush Brush_End { get { return (_joueur.Endurance == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Endurance); } }
        public Brush Brush_Det { get { return (_joueur.Detente == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Detente); } }
        public Brush Brush_Puis { get { return (_joueur.Puissance == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Puissance); } }
        public Brush Brush_Experience { get { return (_joueur.Experience == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Experience); } }
        public Brush Brush_Creation { get { return (_joueur.Creation == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Creation); } }
        public Brush Brush_Explosivite { get { return (_joueur.Explosivite == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Explosivite); } }
        public Brush Brush_Acc { get { return (_joueur.Acc == 0) ? Utils.BrushFromColor(Colors.Transparent) : ColorNote(_joueur.Acc); } }
        /// <summary>
        /// These icon paths are chosen by the constructor's presence flag, and callers may replace
        /// them through the setters.
        /// </summary>
        public string ImgSource
        {
            get { return _AddList; }
            set { _AddList = value; }
        }
        public string ImgSourceOver
        {
            get { return _AddListOver; }
            set { _AddListOver = value; }
        }

        /// <summary>
        /// Gives read-only access to the wrapped player, the object that the computed properties
        /// read on each get.
        /// </summary>
        public BPM2014_METIER.Joueurs.Joueur Joueur
        {
            get { return _joueur; }
        }
    }
}

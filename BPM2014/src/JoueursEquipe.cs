/*
 * Builds a display row for one player by looking the player up by id and copying name,
 * nationality, flag, height, position, average, age and star image at construction. It also looks
 * up the player's current contract once. Remaining years, salary text and the three color brushes
 * are computed on every read. Form and fatigue come from the caller and stay fixed for the life of
 * the object.
 */
using Transverse.Helper;
using System.Windows.Media;
using Memoire.Partie;

namespace BPM2014
{
    /// <summary>
    /// One instance per listed player. Its getters supply both text and brushes to the view.
    /// </summary>
    public class JoueursEquipe
    {
        private int _id;
        private string _prenomj;
        private string _nomj;
        private string _nomComplet;
        private int _nationalite;
        private string _sourcepays; //pour l'image du pays du joueur
        private int _taille;
        private string _poste;
        private double _moyenne; //moyenne du joueur
        private string _sourceEtoile; //pour l'image des étoiles du joueur
        private int _age;
        private double _forme;
        private double _fatigue;
        private BPM2014_METIER.Joueurs.Joueur _joueur;
        /// <summary>
        /// The current contract, fetched once in the constructor and then read by ContratJ,
        /// AnneeRestante and SalaireAnnuelString.
        /// </summary>
        private BPM2014_METIER.Contrats.Contrat _contrat;

        /// <summary>
        /// The copied fields are snapshots. Setters such as Nom or Age change only this row, not
        /// _joueur, and later changes to the player do not reach them.
        /// </summary>
        public JoueursEquipe(int id_joueur,double fatigue, double forme,bool espoir)
        {
            this._id = id_joueur;
            this._joueur = BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(id_joueur, false);
            
            // EtatCivil is cast to JoueurEtatCivil on each access. Any other runtime type throws
            // InvalidCastException and stops construction.
            this._nomj = ((BPM2014_METIER.Joueurs.JoueurEtatCivil)(_joueur.EtatCivil)).Joueur_nom;
            this._prenomj = ((BPM2014_METIER.Joueurs.JoueurEtatCivil)(_joueur.EtatCivil)).Joueur_prenom;
            this._nomComplet = ((BPM2014_METIER.Joueurs.JoueurEtatCivil)(_joueur.EtatCivil)).NomComplet;
            this._nationalite = ((BPM2014_METIER.Joueurs.JoueurEtatCivil)(_joueur.EtatCivil)).Nationalite;
            // The flag image link is derived from the nationality code.
            this._sourcepays = BPM2014.SVC.PaysSVC.Pays_SVC.GetDrapeauLink(((BPM2014_METIER.Joueurs.JoueurEtatCivil)(_joueur.EtatCivil)).Nationalite);
            this._taille = ((BPM2014_METIER.Joueurs.JoueurEtatCivil)(_joueur.EtatCivil)).Taille;
            this._poste = BPM2014.SVC.Joueurs.Joueurs_SVC.GetPosteString(_joueur.Aptitudes);
            this._moyenne = _joueur.Moyenne;
            this._age = ((BPM2014_METIER.Joueurs.JoueurEtatCivil)(_joueur.EtatCivil)).Age;
            // Form and fatigue are taken from the arguments, not from the player. They have no
            // setters, so they cannot change after construction.
            this._forme = forme;
            this._fatigue = fatigue;
            this._sourceEtoile = _joueur.getEtoilesSources();
            this._contrat = BPM2014.SVC.Contrats.Contrats_SVC.RechercherContratJoueurEnCours(id_joueur);
        }
        public BPM2014_METIER.Contrats.Contrat ContratJ
        {
            get
            {
                return _contrat;
            }
        }
        public int AnneeRestante
        {
            get
            {
                // Recomputed from the current game date on every read, so the value follows the
                // game calendar without rebuilding the row.
                return _contrat.AnneeRestante(Memoire.Partie.Partie_Memoire.DateActuelle);
            }
        }
        public string SalaireAnnuelString
        {
            get
            {
                // The annual salary is formatted by the service each time it is read.
                return BPM2014.SVC.Joueurs.Joueurs_SVC.AfficherValeur(_contrat.SalaireAnnuel);
            }
        }
        public int Age
        {
            get
            {
                return _age;
            }
            set
            {
                this._age = value;
            }
        }
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                this._id = value;
            }
        }
        public int Nationalite
        {
            get
            {
                return _nationalite;
            }
            set
            {
                this._nationalite = value;
            }
        }
        public string SourceEtoile
        {
            get
            {
                return this._sourceEtoile;
            }
            set
            {
                this._sourceEtoile = value;
            }
        }
        public string Nom
        {
            get
            {
                return _nomj;
            }
            set
            {
                this._nomj = value;
            }
        }
        public string NomComplet
        {
            get
            {
                return _nomComplet;
            }
            set
            {
                this._nomComplet = value;
            }
        }
        public string Prenom
        {
            get
            {
                return _prenomj;
            }
            set
            {
                this._prenomj = value;
            }
        }
        public int Taille
        {
            get
            {
                return _taille;
            }
            set
            {
                this._taille = value;
            }
        }
        public string Poste
        {
            get
            {
                return _poste;
            }
            set
            {
                this._poste = value;
            }
        }
        public double Moyenne
        {
            get
            {
                return _moyenne;
            }
            set
            {
                this._moyenne = value;
            }
        }
        public string ImgSource
        {
            get
            {
                return _sourcepays;
            }
            set
            {
                this._sourcepays = value;
            }
        }
        public BPM2014_METIER.Joueurs.Joueur Joueur
        {
            get
            {
                return this._joueur;
            }
        }
        public string FormeStr
        {
            get
            {
                // Concatenates the double using the current culture. A value of 87.5 gives "87.5
                // %" or "87,5 %", depending on the culture.
                return Forme + " %";
            }
        }
        public double Forme
        {
            get
            {
                return this._forme;
            }
        }
        public double Fatigue
        {
            get
            {
                return this._fatigue;
            }
        }
        public string FatigueStr
        {
            get
            {
                return Fatigue + " %";
            }
        }
        public Brush Brush_Forme
        {
            get
            {
                // Form is colored with the same fatigue-based scale as Brush_Fatigue.
                return Transverse.Helper.Utils.CouleurFromFatigue(Forme);
            }
        }
        public Brush Brush_Moral
        {
            get
            {
                // Morale is fetched from the service on every read and mapped with the same
                // fatigue color scale, so all three brushes share one palette.
                return Transverse.Helper.Utils.CouleurFromFatigue(BPM2014.SVC.Joueurs.Moral_SVC.GetMoralJoueur(Joueur));
            }
        }
        public Brush Brush_Fatigue
        {
            get
            {
                return Transverse.Helper.Utils.CouleurFromFatigue(Fatigue);
            }
        }
    }
}

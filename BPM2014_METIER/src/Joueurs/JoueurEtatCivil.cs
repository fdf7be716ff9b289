/*
 * Holds a player's identity data: names, a birth date kept as separate day, month and year,
 * height, two nationalities, sex, team and a stored average. JoueurEtatCivilComplet adds
 * birthplace, weight, career and renown values. Age is a plain stored number; only CalculerAge in
 * the subclass recomputes it, from the birth fields and a date the caller supplies.
 */
using System;
using System.Collections.Generic;
using Transverse.Helper;

namespace BPM2014_METIER.Joueurs
{
    [Serializable]
    public class JoueurEtatCivil
    {
        protected int _joueur_id;
        protected string _joueur_nom;
        protected string _joueur_prenom;
        protected int _jour_naissance;
        protected int _mois_naissance;
        protected int _annee_naissance;
        protected int _age;
        protected int _taille;
        protected int nationalite;
        protected int nationalite_bis;
        protected int _sexe;
        protected int _equipeId;

        public int IdJoueur
        {
            get { return _joueur_id; }
            set { _joueur_id = value; }
        }
        public string Joueur_nom
        {
            get { return _joueur_nom; }
            set { _joueur_nom = value; }
        }
        public string Joueur_prenom
        {
            get { return _joueur_prenom; }
            set { _joueur_prenom = value; }
        }
        /// <summary>
        /// First name, a space, then last name; a null part leaves its slot empty.
        /// </summary>
        public string NomComplet
        {
            get { return String.Format("{0} {1}", _joueur_prenom, _joueur_nom); }
        }
        /// <summary>
        /// Initial of the first name, a dot, then the last name with no space, so "Abc" and "Xyz"
        /// give "A.Xyz". An empty first name makes Substring throw ArgumentOutOfRangeException, and
        /// a null one throws NullReferenceException.
        /// </summary>
        public string NomCourt
        {
            get{ return String.Format("{0}.{1}", _joueur_prenom.Substring(0, 1), _joueur_nom); }
        }
        /// <summary>
        /// The three birth parts are read-only here and change only through the DateNaissance
        /// setter.
        /// </summary>
        public int JourNaissance
        {
            get { return _jour_naissance; }
        }
        public int MoisNaissance
        {
            get { return _mois_naissance; }
        }
        public int AnneeNaissance
        {
            get { return _annee_naissance; }
        }
        /// <summary>
        /// Rebuilt from the three parts on every read, so it throws ArgumentOutOfRangeException
        /// while they hold an impossible date, such as the zeros of a newly built object.
        /// </summary>
        public DateTime DateNaissance
        {
            get { return new DateTime(_annee_naissance, _mois_naissance, _jour_naissance); }
            set
            {
                _annee_naissance = value.Year;
                _mois_naissance = value.Month;
                _jour_naissance = value.Day;
            }
        }
        public int Age
        {
            get { return _age; }
            set { _age = value; }

        }
        public int Taille
        {
            get { return _taille; }
            set { _taille = value; }
        }
        public int Nationalite
        {
            get { return nationalite; }
            set { nationalite = value; }
        }
        public int Nationalite_bis
        {
            get { return nationalite_bis; }
            set { nationalite_bis = value; }
        }
        public int Sexe
        {
            get { return _sexe; }
            set { _sexe = value; }
        }
        public int IdEquipe
        {
            get { return _equipeId; }
            set { _equipeId = value; }
        }
        /// <summary>
        /// Static, so every instance shares one list and it is left out of serialized state;
        /// changing it affects all players.
        /// </summary>
        public static List<int> couleursDePeau = new List<int>() { 0, 10, 20, 30, 40, 50, 60 };
        private double _moyenne;
        /// <summary>
        /// Only set from outside; nothing in this class computes it.
        /// </summary>
        public double Moyenne { get { return _moyenne; } set { _moyenne = value; } }
    }

    [Serializable]
    public class JoueurEtatCivilComplet : JoueurEtatCivil
    {
        protected string lieu_naissance;
        protected int _poids;
        protected int _couleur_peau;
        private int nb_annee_nba;
        private int retraite;
        private int renomee_nationale;
        private int renomee_monde;

        public string Lieu_naissance
        {
            get { return lieu_naissance; }
            set { lieu_naissance = value; }
        }
        public int Poids
        {
            get { return _poids; }
            set { _poids = value; }
        }
        public int Couleur_peau
        {
            get { return _couleur_peau; }
            set { _couleur_peau = value; }
        }
        public int Nb_annee_nba
        {
            get { return nb_annee_nba; }
            set { nb_annee_nba = value; }
        }
        public int Retraite
        {
            get { return retraite; }
            set { retraite = value; }
        }
        public int Renomee_nationale
        {
            get { return renomee_nationale; }
            set { renomee_nationale = value; }
        }
        public int Renomee_monde
        {
            get { return renomee_monde; }
            set { renomee_monde = value; }
        }

        /// <summary>
        /// Overwrites the inherited _age with Utils.CalculAge applied to the stored birth day,
        /// month and year and to date_actuelle, so Age depends on which reference date the caller
        /// passes.
        /// </summary>
        public void CalculerAge(DateTime date_actuelle)
        {
            _age = Utils.CalculAge(_jour_naissance, _mois_naissance, _annee_naissance, date_actuelle);
        }

    }
}

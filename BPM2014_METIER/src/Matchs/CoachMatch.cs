/*
 * Holds a coach's identity, birth date, nationality and attribute scores as plain public fields
 * for use during a match. It can be built either from explicit values or by copying them from a
 * Coach object. EquipeMatch uses both ways: the copy when a team has a coach, and the
 * explicit-value form for its default assistant coach.
 */
namespace BPM2014_METIER.Matchs
{
    using System;

    [Serializable]
    public class CoachMatch : Humain
    {
        public int Idc;
        public int Jour;
        public int Mois;
        public int Annee;
        public int Nationalite;
        public int TypeJeu;
        public int Mental;
        public int Formation;
        public int Experience;
        public int Coaching;
        public int Entrainement;
        public int SangFroid;
        public string Nom = "";
        public string Prenom = "";

        /// <summary>
        /// Note the parameter order: _sang_froid comes before _entrainement, while the fields are
        /// assigned in a different order, so positional callers must follow this signature rather
        /// than the field list.
        /// </summary>
        public CoachMatch(int id, string _nom, string _prenom, int _jour, int _mois, int _annee, int _nationalite, int _typeJeu, int _mental, int _formation, int _experience, int _coaching, int _sang_froid, int _entrainement)
        {
            this.Idc = id;
            this.Nom = _nom;
            this.Prenom = _prenom;
            this.Jour = _jour;
            this.Mois = _mois;
            this.Annee = _annee;
            this.Nationalite = _nationalite;
            this.TypeJeu = _typeJeu;
            this.Mental = _mental;
            this.Formation = _formation;
            this.Experience = _experience;
            this.Coaching = _coaching;
            this.Entrainement = _entrainement;
            this.SangFroid = _sang_froid;
        }

        /// <summary>
        /// Copies each value from the Coach at construction time, so later changes to that Coach
        /// are not reflected here; c must not be null, since its members are read with no check.
        /// </summary>
        public CoachMatch(BPM2014_METIER.Coachs.Coach c)
        {
            this.Idc = c.id_coach;
            this.Nom = c.Nom;
            this.Prenom = c.Prenom;
            this.Jour = c.jour_naissance;
            this.Mois = c.mois_naissance;
            this.Annee = c.annee_naissance;
            this.Nationalite = c.nationalite_id;
            this.TypeJeu = c.type_jeu;
            this.Mental = c.attribut_mental;
            this.Formation = c.attribut_formation;
            this.Experience = c.attribut_experience;
            this.Coaching = c.attribut_coaching;
            this.Entrainement = c.attribut_entrainement;
            this.SangFroid = c.attribut_sang_froid;
        }
    }
}

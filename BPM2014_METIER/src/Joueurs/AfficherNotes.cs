using System;
using WELVIVO;

namespace BPM2014_METIER.Joueurs
{
    /// <summary>
    /// Les notes d'un joueur que l'utilisateur a le droit de voir (DYN_joueur_affichage_notes). Les
    /// 26 notes sont rangées en quatre groupes : attaque (8), défense, physique et mental (6
    /// chacun) ; les index de GetVisibiliteAttribut sont ceux de Constantes_Aptitude.
    /// </summary>
    [Serializable]
    public class AfficherNotes
    {
        // Index Constantes_Aptitude de chaque case des groupes ; -1 pour la régularité cachée, qui
        // n'a pas d'index.
        private static readonly int[] INDEX_ATTAQUE = { 0, 1, 2, 8, 9, 10, 12, 22 };
        private static readonly int[] INDEX_DEFENSE = { 3, 4, 5, 6, 7, 11 };
        private static readonly int[] INDEX_PHYSIQUE = { 17, 18, 19, 20, 23, 24 };
        private static readonly int[] INDEX_MENTAL = { 13, 14, 15, 16, 21, -1 };

        private bool[] _attaque = new bool[8];
        private bool[] _defense = new bool[6];
        private bool[] _physique = new bool[6];
        private bool[] _mental = new bool[6];

        public int IdJoueur { get; set; }
        public int IdEquipe { get; set; }

        /// <summary>
        /// Rien n'est visible tant que AfficherNotes_SVC.Creer n'a pas choisi les notes.
        /// </summary>
        public AfficherNotes()
        {
        }

        public AfficherNotes(DYN_joueur_affichage_notes notes)
        {
            IdJoueur = notes.idj;
            _attaque = new[] { notes.attribut_3_points, notes.attribut_2_ponts, notes.attribut_lancer_franc, notes.attribut_dribble,
                notes.attribut_passe, notes.attribut_penetration, notes.attribut_tir_interieur, notes.attribut_creation_shoot };
            _defense = new[] { notes.attribut_defense_int, notes.attribut_defense_ext, notes.attribut_interception,
                notes.attribut_rebond_def, notes.attribut_rebond_off, notes.attribut_contre };
            _physique = new[] { notes.attribut_vitesse, notes.attribut_endurance, notes.attribut_detente,
                notes.attribut_puissance, notes.attribut_explosivite, notes.attribut_acc };
            _mental = new[] { notes.attribut_collectif, notes.attribut_sang_froid, notes.attribut_placement,
                notes.attribut_influence, notes.attribut_experience, notes.attribut_cache_regularite };
        }

        /// <summary>
        /// Vrai si la note d'index attribut (Constantes_Aptitude) est visible.
        /// </summary>
        public bool GetVisibiliteAttribut(int attribut)
        {
            return Visible(_attaque, INDEX_ATTAQUE, attribut) || Visible(_defense, INDEX_DEFENSE, attribut)
                || Visible(_physique, INDEX_PHYSIQUE, attribut) || Visible(_mental, INDEX_MENTAL, attribut);
        }

        /// <summary>
        /// La moyenne et la valeur du joueur se voient quand au moins la moitié de ses notes se voit.
        /// </summary>
        public bool GetValeurVisible()
        {
            return getCountAttaque() + getCountDefense() + getCountPhysique() + getCountMental() >= 13;
        }

        private static bool Visible(bool[] groupe, int[] index, int attribut)
        {
            int i = Array.IndexOf(index, attribut);
            return attribut >= 0 && i >= 0 && groupe[i];
        }

        #region Groupes

        public bool[] getAttaque() { return (bool[])_attaque.Clone(); }
        public bool[] getDefense() { return (bool[])_defense.Clone(); }
        public bool[] getPhysique() { return (bool[])_physique.Clone(); }
        public bool[] getMental() { return (bool[])_mental.Clone(); }

        public void UpdateAttributs(bool[] attaque, bool[] defense, bool[] physique, bool[] mental)
        {
            _attaque = (bool[])attaque.Clone();
            _defense = (bool[])defense.Clone();
            _physique = (bool[])physique.Clone();
            _mental = (bool[])mental.Clone();
        }

        public int getCount(bool[] groupe)
        {
            int nb = 0;
            foreach (bool b in groupe)
            {
                if (b) nb++;
            }
            return nb;
        }

        public int getCountAttaque() { return getCount(_attaque); }
        public int getCountDefense() { return getCount(_defense); }
        public int getCountPhysique() { return getCount(_physique); }
        public int getCountMental() { return getCount(_mental); }

        #endregion

        #region Nombre de notes visibles selon la réputation (1 à 11, 11 : tout se voit)

        public int getNbAfficheAttaqueFromReput(int reput) { return NbAffiche(8, reput); }
        public int getNbAfficheDefenseFromReput(int reput) { return NbAffiche(6, reput); }
        public int getNbAffichePhysiqueFromReput(int reput) { return NbAffiche(6, reput); }
        public int getNbAfficheMentalFromReput(int reput) { return NbAffiche(6, reput); }

        private static int NbAffiche(int taille, int reput)
        {
            int nb = Convert.ToInt32(Math.Round(taille * reput / 11.0));
            return Math.Max(1, Math.Min(taille, nb));
        }

        #endregion
    }
}

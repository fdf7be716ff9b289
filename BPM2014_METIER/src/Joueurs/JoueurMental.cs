/*
 * Groups seven integer codes for one player behind plain get/set properties. Values change only
 * when a caller assigns them, and nothing here reads them back to derive anything.
 */
using System.Data.SqlServerCe;

namespace BPM2014_METIER.Joueurs
{
    /// <summary>
    /// Integer character and behaviour codes of a player. The class only stores them and has no
    /// logic or database access of its own.
    /// </summary>
    [System.Serializable]
    public class JoueurMental
    {
        /// <summary>
        /// A field separate from the ids kept by JoueurAttributs and JoueurEtatCivil, so each copy
        /// must be set on its own to match.
        /// </summary>
        private int _joueur_id;
        /// <summary>
        /// Each code starts at 0 until assigned. No default is set and no range is checked, so any
        /// int is accepted.
        /// </summary>
        private int _mental;
        private int _caractere_comportement;
        private int _caractere_mental;
        private int _type_joueur;
        private int _caractere_jeu;
        private int loyaute;

        public int IdJoueur
        {
            get { return _joueur_id; }
            set { _joueur_id = value; }
        }
        public int Mental
        {
            get { return _mental; }
            set { _mental = value; }
        }
        public int Caractere_comportement
        {
            get { return _caractere_comportement; }
            set { _caractere_comportement = value; }
        }

        public int Caractere_mental
        {
            get { return _caractere_mental; }
            set { _caractere_mental = value; }
        }

        public int Type_joueur
        {
            get { return _type_joueur; }
            set { _type_joueur = value; }
        }

        public int Caractere_jeu
        {
            get { return _caractere_jeu; }
            set { _caractere_jeu = value; }
        }

        public int Loyaute
        {
            get { return loyaute; }
            set { loyaute = value; }
        }
        




    }
}

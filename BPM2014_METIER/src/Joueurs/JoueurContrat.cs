/*
 * Holds a player's contract salary as a whole number, starting at 0 when built without arguments.
 */
using BPM2014_METIER.Equipes;
namespace BPM2014_METIER.Joueurs
{
    [System.Serializable]
    public class JoueurContrat
    {
        private int _salaire;

        public int Salaire { get { return _salaire; } set { _salaire = value; } }

        public JoueurContrat()
        {
            _salaire = 0;
        }
    }
}

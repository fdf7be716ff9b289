using BPM2014_METIER.Systemes.ElementsSystemes;

namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// Un état (position et point qu'on regarde)
    /// </summary>
    [System.Serializable]
    public class EtatHumain
    {
        /// <summary>
        /// Position
        /// </summary>
        public Position PositionOuJeSuis { get; set; }

        /// <summary>
        /// Point que je regarde
        /// </summary>
        public Position PointQueJeRegarde { get; set; }

        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="_position"></param>
        /// <param name="_positionARegarder"></param>
        public EtatHumain(Position _position, Position _positionARegarder)
        {
            this.PositionOuJeSuis = _position;
            this.PointQueJeRegarde = _positionARegarder;
        }
    }
}

using System.Collections.Generic;
using System.Windows.Media;

namespace Transverse.Helper
{
    /// <summary>
    /// Echelle des couleurs des notes de 0 à 20. Le programme la charge au démarrage depuis
    /// images\couleur.xml (21 couleurs, InitialiserTableau) ; tant qu'elle n'est pas chargée, les
    /// notes vont du rouge (0) au vert (20) en passant par l'orange.
    /// </summary>
    public static class Couleurs
    {
        private static List<Color> _tableau = TableauParDefaut();

        public static void InitialiserTableau(List<Color> couleurs)
        {
            if (couleurs != null && couleurs.Count > 0)
                _tableau = new List<Color>(couleurs);
        }

        /// <summary>
        /// Couleur de la note ; une note hors de l'échelle prend la couleur de l'extrémité la plus
        /// proche.
        /// </summary>
        public static Color GetCouleurFromNote(int note)
        {
            if (note < 0) note = 0;
            if (note >= _tableau.Count) note = _tableau.Count - 1;
            return _tableau[note];
        }

        private static List<Color> TableauParDefaut()
        {
            List<Color> tableau = new List<Color>();
            for (int note = 0; note <= 20; note++)
            {
                // rouge -> orange (note 10) -> vert
                if (note <= 10)
                    tableau.Add(Color.FromRgb(220, (byte)(20 * note), 0));
                else
                    tableau.Add(Color.FromRgb((byte)(220 - 22 * (note - 10)), (byte)(200 - 5 * (note - 10)), 0));
            }
            return tableau;
        }
    }
}

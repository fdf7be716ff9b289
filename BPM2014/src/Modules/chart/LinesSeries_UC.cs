using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LinesSeries;

namespace LinesSeriesCustom
{
    /// <summary>
    /// Courbe d'une valeur match après match (évaluation, points, taux de remplissage...) : un point par
    /// étiquette, dans l'ordre des données, sur un axe Y borné par min et max.
    /// </summary>
    public class LinesSeries_UC : UserControl
    {
        private readonly string _titre;
        private readonly string _titreAxeX;
        private readonly string _titreAxeY;
        private readonly double _min;
        private readonly double _max;
        private readonly bool _afficherPoints;
        private readonly string _unite;
        private readonly bool _afficherValeurs;
        private readonly bool _afficherMoyenne;
        private List<KeyValuePair<string, double>> _donnees;

        /// <param name="titre">titre du graphique</param>
        /// <param name="titreAxeX">nom de l'axe X</param>
        /// <param name="titreAxeY">nom de l'axe Y</param>
        /// <param name="min">borne basse de l'axe Y</param>
        /// <param name="max">borne haute de l'axe Y</param>
        /// <param name="donnees">étiquette de l'axe X et valeur de chaque point</param>
        /// <param name="afficherPoints">marque chaque point d'un rond</param>
        /// <param name="unite">unité écrite après les valeurs</param>
        /// <param name="afficherValeurs">écrit la valeur au-dessus de chaque point</param>
        /// <param name="afficherMoyenne">trace en tirets la moyenne des valeurs</param>
        public LinesSeries_UC(string titre, string titreAxeX, string titreAxeY, double min, double max, List<KeyValuePair<string, double>> donnees,
            bool afficherPoints, string unite, bool afficherValeurs, bool afficherMoyenne)
        {
            _titre = titre;
            _titreAxeX = titreAxeX;
            _titreAxeY = titreAxeY;
            _min = min;
            _max = max;
            _donnees = donnees;
            _afficherPoints = afficherPoints;
            _unite = unite;
            _afficherValeurs = afficherValeurs;
            _afficherMoyenne = afficherMoyenne;
        }

        /// <summary>
        /// Remplace les points et redessine la courbe.
        /// </summary>
        public void Update(List<KeyValuePair<string, double>> donnees)
        {
            _donnees = donnees;
            InvalidateVisual();
        }

        protected override Size MeasureOverride(Size constraint)
        {
            return Courbe.Taille(constraint);
        }

        protected override void OnRender(DrawingContext dc)
        {
            Courbe.Dessiner(dc, this, _titre, _titreAxeX, _titreAxeY, _min, _max, _donnees, Brushes.SteelBlue, _afficherPoints, _unite, _afficherValeurs, _afficherMoyenne, "");
        }
    }
}

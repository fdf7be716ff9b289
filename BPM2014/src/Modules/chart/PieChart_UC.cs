using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LinesSeries;
using PieChart;

namespace PieChartCustom
{
    /// <summary>
    /// Camembert d'une répartition (recettes, dépenses, statistiques d'un match...) : son titre, puis le disque
    /// et sa légende, qui donne sous l'en-tête libelle chaque part avec sa valeur, l'unité et son pourcentage.
    /// </summary>
    public class PieChart_UC : UserControl
    {
        private readonly string _titre;
        private readonly string _libelle;
        private readonly string _unite;
        private List<Tuple<string, double>> _donnees;

        public PieChart_UC(string titre, string libelle, List<Tuple<string, double>> donnees, string unite)
        {
            _titre = titre;
            _libelle = libelle;
            _unite = unite;
            _donnees = donnees;
        }

        /// <summary>
        /// Remplace les parts et redessine le camembert.
        /// </summary>
        public void Update(List<Tuple<string, double>> donnees)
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
            List<KeyValuePair<string, double>> parts = new List<KeyValuePair<string, double>>();
            foreach (Tuple<string, double> donnee in _donnees)
                parts.Add(new KeyValuePair<string, double>(donnee.Item1, donnee.Item2));
            Camembert.Dessiner(dc, this, _titre, _libelle, parts, _unite, false);
        }
    }
}

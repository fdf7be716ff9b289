// Stand-in for the WPF Toolkit's charting (System.Windows.Controls.DataVisualization.Charting.DataPointSeries
// and DataPointSeriesWithAxes), which no registry here serves. A series holds its items and reads from each one
// an independent value (IndependentValuePath, or the item's position 1, 2, 3... when no path is given) and a
// dependent value (DependentValuePath, or the item itself); the Chart that holds it draws it.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public abstract class DataPointSeries : Control
    {
        private IEnumerable _itemsSource;
        private string _independentValuePath;
        private string _dependentValuePath;
        private object _title;

        /// <summary>Chart that draws this series; set when the series is put in Chart.Series.</summary>
        internal Chart Chart;

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set { _itemsSource = value; Invalider(); }
        }

        public string IndependentValuePath
        {
            get { return _independentValuePath; }
            set { _independentValuePath = value; Invalider(); }
        }

        public string DependentValuePath
        {
            get { return _dependentValuePath; }
            set { _dependentValuePath = value; Invalider(); }
        }

        /// <summary>Name of the series in the chart's legend.</summary>
        public object Title
        {
            get { return _title; }
            set { _title = value; Invalider(); }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == ForegroundProperty || e.Property == VisibilityProperty)
                Invalider();
        }

        internal void Invalider()
        {
            if (Chart != null)
                Chart.InvalidateVisual();
        }

        /// <summary>
        /// The series' points in the order of its items. An item whose dependent value is missing or
        /// is not a number gives no point.
        /// </summary>
        internal List<PointSerie> LirePoints()
        {
            List<PointSerie> points = new List<PointSerie>();
            if (_itemsSource == null)
                return points;
            int index = 0;
            foreach (object item in _itemsSource)
            {
                index++;
                object dependante = _dependentValuePath == null ? item : LireChemin(item, _dependentValuePath);
                double valeur;
                if (!EnNombre(dependante, out valeur))
                    continue;
                object independante = _independentValuePath == null ? index : LireChemin(item, _independentValuePath);
                points.Add(new PointSerie { Item = item, Independante = independante, Valeur = valeur });
            }
            return points;
        }

        /// <summary>Value of a property path such as "Score" or "Key.Year"; null when a step is missing.</summary>
        private static object LireChemin(object item, string chemin)
        {
            object valeur = item;
            foreach (string nom in chemin.Split('.'))
            {
                if (valeur == null)
                    return null;
                PropertyInfo propriete = valeur.GetType().GetProperty(nom);
                if (propriete == null)
                    return null;
                valeur = propriete.GetValue(valeur, null);
            }
            return valeur;
        }

        internal static bool EnNombre(object valeur, out double nombre)
        {
            nombre = 0d;
            if (valeur == null)
                return false;
            if (valeur is DateTime)
            {
                nombre = ((DateTime)valeur).Ticks;
                return true;
            }
            if (valeur is IConvertible && !(valeur is string) && !(valeur is bool))
            {
                nombre = Convert.ToDouble(valeur, CultureInfo.InvariantCulture);
                return true;
            }
            return false;
        }
    }

    /// <summary>A series drawn against the chart's two axes (columns and lines).</summary>
    public abstract class DataPointSeriesWithAxes : DataPointSeries
    {
    }

    internal class PointSerie
    {
        public object Item;
        public object Independante;
        public double Valeur;
    }
}

/*
 * Holds one named number for a chart and, once in the constructor, derives a whole-number copy and
 * a color brush from it by fixed thresholds; every property has a private setter and is set only
 * there.
 */
#region

using System.ComponentModel;
using System.Windows.Media;

#endregion

namespace BPM2014 {
    public class GraphiqueValeurs : INotifyPropertyChanged {
        #region Public Constructor

        public GraphiqueValeurs(double value, string name) {
            Name = name;
            Valeur = value;
            // The cast drops the fraction toward zero, so 9.8 gives 9 and -0.5 gives 0.
            Valeur2 = (int) Valeur;

            // Thresholds are tested in rising order and the first match wins: 10.0 fails 8.5, 9.1
            // and 9.7, then passes 10.6 and gets Gold. Values of 13.0 or more, and NaN, fall
            // through to DarkGreen.
            if (value < 8.5)
                GradeColor = new SolidColorBrush {Color = Colors.Red};
            else if (value < 9.1)
                GradeColor = new SolidColorBrush {Color = Colors.OrangeRed};
            else if (value < 9.7)
                GradeColor = new SolidColorBrush {Color = Colors.Orange};
            else if (value < 10.6)
                GradeColor = new SolidColorBrush {Color = Colors.Gold};
            else if (value < 11.5)
                GradeColor = new SolidColorBrush {Color = Colors.GreenYellow};
            else if (value < 13.0)
                GradeColor = new SolidColorBrush {Color = Colors.Green};
            else
                GradeColor = new SolidColorBrush {Color = Colors.DarkGreen};
        }

        /// <summary>
        /// Always returns a dash, whatever the value.
        /// </summary>
        public string TooltipValue {
            get { return "-"; }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Public Properties

        public string Name { get; private set; }

        //Valeur de la moyenne
        public double Valeur { get; private set; }

        //Valeur sans chiffre après la virgule
        public int Valeur2 { get; private set; }
        public Brush GradeColor { get; private set; }

        #endregion
    }
}

/*
 * Draws a WPF line chart of dated integer values. LinearSeries keeps parallel lists of dates and
 * values, optionally trimmed to the most recent ones. On each render it turns them into
 * label/value pairs, taking the X labels from the X axis's AxisLabelsGenerator, which asks its
 * IntervalTypeGenerator. It then rounds the Y range with Courbe.Pas and hands everything to
 * Courbe.Dessiner for layout and drawing. Setting a Label, Unit or Title on either axis raises
 * Modifie, which the series wires to InvalidateVisual so the chart redraws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LinesSeries
{
    /// <summary>
    /// Axe dont guichetChart.SetLabels fixe le nom, l'unité et le titre du graphique.
    /// </summary>
    public enum Labels
    {
        axisX,
        axisY
    }

    /// <summary>
    /// Place des dates de l'axe X : le long de l'axe horizontal, sous la courbe.
    /// </summary>
    public enum XPosition
    {
        Horizontal
    }

    /// <summary>
    /// Holds only the Type enum; LinearSeries gives Empty to the generator it builds for its Y
    /// axis.
    /// </summary>
    public class Enumerates
    {
        /// <summary>
        /// Intervalle des dates de l'axe X : sans regroupement, au jour, au mois ou à l'année.
        /// </summary>
        public enum Type
        {
            Empty,
            Day,
            Month,
            Year
        }
    }

    /// <summary>
    /// Écrit une date de l'axe X selon l'intervalle : la date courte de la culture (Empty), 01/01/2014 (Day),
    /// 12/2014 (Month) ou 2014 (Year).
    /// </summary>
    public class IntervalTypeGenerator
    {
        /// <summary>
        /// Fixed at construction; each subclass below only chooses this value.
        /// </summary>
        private readonly Enumerates.Type _type;

        public IntervalTypeGenerator(Enumerates.Type type)
        {
            _type = type;
        }

        /// <summary>
        /// Day, Month and Year use the invariant culture, so the separator is always '/'. For
        /// example, 5 March 2014 with Month gives "03/2014". Empty, and any other value, falls to
        /// the current culture's short date.
        /// </summary>
        internal string Libelle(DateTime date)
        {
            switch (_type)
            {
                case Enumerates.Type.Day:
                    return date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                case Enumerates.Type.Month:
                    return date.ToString("MM/yyyy", CultureInfo.InvariantCulture);
                case Enumerates.Type.Year:
                    return date.ToString("yyyy", CultureInfo.InvariantCulture);
                default:
                    return date.ToString("d", CultureInfo.CurrentCulture);
            }
        }
    }

    /// <summary>
    /// These subclasses add no behaviour; each one is the base class with one interval fixed.
    /// </summary>
    public class DayIntervalType : IntervalTypeGenerator
    {
        public DayIntervalType() : base(Enumerates.Type.Day) { }
    }

    public class MonthIntervalTypeGenerator : IntervalTypeGenerator
    {
        public MonthIntervalTypeGenerator() : base(Enumerates.Type.Month) { }
    }

    public class YearIntervalTypeGenerator : IntervalTypeGenerator
    {
        public YearIntervalTypeGenerator() : base(Enumerates.Type.Year) { }
    }

    /// <summary>
    /// Textes d'un axe : son nom (Label), son unité (Unit) et le titre du graphique (Title) ; pour l'axe X,
    /// les dates sont écrites par son générateur d'intervalle.
    /// </summary>
    public class AxisLabelsGenerator
    {
        /// <summary>
        /// Libelle calls this directly, so an axis used for X labels needs a non-null generator.
        /// </summary>
        private readonly IntervalTypeGenerator _intervalle;
        /// <summary>
        /// The three texts start as "" rather than null, so OnRender's comparisons with "" hold
        /// before any setter runs.
        /// </summary>
        private string _label = "";
        private string _unit = "";
        private string _title = "";

        /// <summary>
        /// Prévient la courbe qu'un texte a changé.
        /// </summary>
        internal event Action Modifie;

        public AxisLabelsGenerator(IntervalTypeGenerator intervalle)
        {
            _intervalle = intervalle;
        }

        public string Label
        {
            get { return _label; }
            // Each setter raises Modifie even when the value is unchanged.
            set { _label = value; Changer(); }
        }

        public string Unit
        {
            get { return _unit; }
            set { _unit = value; Changer(); }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; Changer(); }
        }

        /// <summary>
        /// LinearSeries subscribes InvalidateVisual on both axes, so any text change schedules a
        /// redraw.
        /// </summary>
        private void Changer()
        {
            if (Modifie != null)
                Modifie();
        }

        internal string Libelle(DateTime date)
        {
            return _intervalle.Libelle(date);
        }
    }

    /// <summary>
    /// Courbe de valeurs entières datées (une par semaine, par exemple), dans l'ordre où elles sont ajoutées.
    /// L'axe Y va de 0 (ou de la plus petite valeur si elle est négative) à la plus grande valeur arrondie.
    /// </summary>
    public class LinearSeries : UserControl
    {
        /// <summary>
        /// _dates and _valeurs are parallel: index i of one pairs with index i of the other. Every
        /// add and remove touches both, so their counts stay equal.
        /// </summary>
        private readonly List<DateTime> _dates = new List<DateTime>();
        private readonly List<int> _valeurs = new List<int>();
        private readonly string _legende;
        private readonly AxisLabelsGenerator _axeX;
        private readonly Brush _couleur;

        /// <summary>
        /// Nombre de valeurs gardées (les plus récentes) ; 0 : toutes.
        /// </summary>
        private int _maxValeurs;

        /// <summary>
        /// Built by the series with the Empty interval; callers set the Y axis name, unit and title
        /// through it.
        /// </summary>
        public AxisLabelsGenerator AxisLabelsY { get; private set; }

        /// <summary>
        /// The handlers are subscribed before the first addValue. _maxValeurs is still 0 at this
        /// point, so all the initial pairs are kept.
        /// </summary>
        public LinearSeries(List<DateTime> xValue, List<int> yValue, string legend, AxisLabelsGenerator axisX, Color color, XPosition position)
        {
            _legende = legend;
            _axeX = axisX;
            _couleur = new SolidColorBrush(color);
            AxisLabelsY = new AxisLabelsGenerator(new IntervalTypeGenerator(Enumerates.Type.Empty));
            // If several series share one X generator, a change to it invalidates every one of
            // them.
            _axeX.Modifie += InvalidateVisual;
            AxisLabelsY.Modifie += InvalidateVisual;
            addValue(xValue, yValue);
        }

        public void addValue(DateTime xValue, int yValue)
        {
            _dates.Add(xValue);
            _valeurs.Add(yValue);
            Limiter();
        }

        /// <summary>
        /// Ajoute les valeurs deux à deux ; une date ou une valeur sans pendant est ignorée.
        /// </summary>
        public void addValue(List<DateTime> xValue, List<int> yValue)
        {
            // Only as many pairs as the shorter list holds are added; with 5 dates and 3 values, 3
            // pairs are added.
            for (int i = 0; i < Math.Min(xValue.Count, yValue.Count); i++)
            {
                _dates.Add(xValue[i]);
                _valeurs.Add(yValue[i]);
            }
            Limiter();
        }

        /// <summary>
        /// Keeps the limit set by setMaxlimits; only the data is cleared.
        /// </summary>
        public void clearChart()
        {
            _dates.Clear();
            _valeurs.Clear();
            InvalidateVisual();
        }

        /// <summary>
        /// A value of 0 or less keeps everything, because Limiter loops only while the limit is
        /// above 0. With 10 points, setMaxlimits(4) drops the 6 oldest at once.
        /// </summary>
        public void setMaxlimits(int maxValues)
        {
            _maxValeurs = maxValues;
            Limiter();
        }

        private void Limiter()
        {
            // Index 0 is the oldest pair, since values are only ever appended.
            while (_maxValeurs > 0 && _dates.Count > _maxValeurs)
            {
                _dates.RemoveAt(0);
                _valeurs.RemoveAt(0);
            }
            InvalidateVisual();
        }

        protected override Size MeasureOverride(Size constraint)
        {
            return Courbe.Taille(constraint);
        }

        protected override void OnRender(DrawingContext dc)
        {
            List<KeyValuePair<string, double>> points = new List<KeyValuePair<string, double>>();
            // Both bounds start at 0, so the range always includes 0 even when every value is
            // positive.
            double min = 0d, max = 0d;
            for (int i = 0; i < _dates.Count; i++)
            {
                points.Add(new KeyValuePair<string, double>(_axeX.Libelle(_dates[i]), _valeurs[i]));
                min = Math.Min(min, _valeurs[i]);
                max = Math.Max(max, _valeurs[i]);
            }
            // Example with values 3, 17 and 12: min 0, max 17, (17-0)/5 = 3.4, so Pas gives 5. Min
            // stays 0 and max becomes 20.
            double pas = Courbe.Pas((max - min) / 5d);
            min = Math.Floor(min / pas) * pas;
            max = Math.Ceiling(max / pas) * pas;
            // When all values are 0, Pas(0) gives 1 and max becomes 1, so Dessiner never gets an
            // empty range.
            if (max <= min)
                max = min + pas;

            // The X axis title takes precedence; the Y title is used only when the X title is
            // empty.
            string titre = _axeX.Title != "" ? _axeX.Title : AxisLabelsY.Title;
            string titreX = _axeX.Unit == "" ? _axeX.Label : _axeX.Label + " (" + _axeX.Unit + ")";
            // Points are drawn; per-point values and the mean line are not shown for this series.
            Courbe.Dessiner(dc, this, titre, titreX, AxisLabelsY.Label, min, max, points, _couleur, true, AxisLabelsY.Unit, false, false, _legende);
        }
    }

    /// <summary>
    /// Tracé d'une courbe, commun à LinearSeries et à LinesSeriesCustom.LinesSeries_UC : le titre en haut,
    /// la légende à droite, l'axe Y borné par min et max (les valeurs au-delà sont tracées sur la borne),
    /// un point par valeur, réparti régulièrement sur l'axe X sous son étiquette (une sur deux, trois...
    /// quand elles ne tiennent pas toutes).
    /// </summary>
    internal static class Courbe
    {
        /// <summary>
        /// Taille voulue : toute la place offerte, ou 300 x 200 quand elle est illimitée.
        /// </summary>
        internal static Size Taille(Size contrainte)
        {
            // An unbounded constraint, such as inside a StackPanel, would give an infinite size,
            // so a fixed default is used instead.
            return new Size(double.IsInfinity(contrainte.Width) ? 300d : contrainte.Width, double.IsInfinity(contrainte.Height) ? 200d : contrainte.Height);
        }

        /// <summary>
        /// Pas rond proche de la valeur donnée : 1, 2 ou 5 fois une puissance de dix (1 pour 0).
        /// </summary>
        internal static double Pas(double brut)
        {
            if (brut <= 0d)
                return 1d;
            // Example: 340 gives power 100 and ratio 3.4, so the step is 500. The ratio always
            // lies in [1, 10), so 1 is chosen only for an exact power of ten.
            double puissance = Math.Pow(10d, Math.Floor(Math.Log10(brut)));
            double rapport = brut / puissance;
            return (rapport <= 1d ? 1d : rapport <= 2d ? 2d : rapport <= 5d ? 5d : 10d) * puissance;
        }

        internal static FormattedText Texte(Control visuel, string texte, double taille, Brush couleur)
        {
            // A null text is drawn as empty. Font and DPI come from the control, so the labels
            // match its settings.
            return new FormattedText(texte ?? "", CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(visuel.FontFamily, visuel.FontStyle, visuel.FontWeight, visuel.FontStretch), taille, couleur, VisualTreeHelper.GetDpi(visuel).PixelsPerDip);
        }

        internal static string Nombre(double valeur, string unite)
        {
            // Rounding to 6 places removes floating noise left by adding the step repeatedly, so
            // 0.30000000000000004 prints as 0.3. The format keeps at most one decimal and uses
            // group separators.
            string texte = Math.Round(valeur, 6).ToString("#,##0.#", CultureInfo.CurrentCulture);
            return string.IsNullOrEmpty(unite) ? texte : texte + " " + unite;
        }

        internal static void Dessiner(DrawingContext dc, Control visuel, string titre, string titreX, string titreY, double min, double max,
            IList<KeyValuePair<string, double>> points, Brush couleur, bool afficherPoints, string unite, bool afficherValeurs, bool afficherMoyenne, string legende)
        {
            // haut is the next free vertical position; each header drawn below moves it down.
            Size taille = visuel.RenderSize;
            Brush encre = visuel.Foreground ?? Brushes.Black;
            double police = visuel.FontSize;
            double haut = 4d;

            if (!string.IsNullOrEmpty(titre))
            {
                FormattedText texte = Texte(visuel, titre, police + 2d, encre);
                texte.SetFontWeight(FontWeights.Bold);
                // The title is centred and clamped to the left edge when it is wider than the
                // control.
                dc.DrawText(texte, new Point(Math.Max(0d, (taille.Width - texte.Width) / 2d), haut));
                haut += texte.Height + 4d;
            }
            if (!string.IsNullOrEmpty(legende))
            {
                FormattedText texte = Texte(visuel, legende, police, encre);
                // The legend text is right-aligned 4 pixels from the edge. Its 8x8 square in the
                // series colour sits 12 pixels left of the text.
                double x = Math.Max(0d, taille.Width - 4d - texte.Width);
                dc.DrawText(texte, new Point(x, haut));
                dc.DrawRectangle(couleur, null, new Rect(x - 12d, haut + (texte.Height - 8d) / 2d, 8d, 8d));
                haut += texte.Height + 2d;
            }
            if (!string.IsNullOrEmpty(titreY))
            {
                FormattedText texte = Texte(visuel, titreY, police, encre);
                dc.DrawText(texte, new Point(4d, haut));
                haut += texte.Height + 2d;
            }

            // Graduations de l'axe Y : les multiples d'un pas rond compris entre min et max.
            double pas = Pas((max - min) / 5d);
            List<double> graduations = new List<double>();
            // The tolerance keeps the top graduation when accumulated floating error puts it a
            // hair above max. With min 0, max 20 and step 5, the graduations are 0, 5, 10, 15 and
            // 20.
            for (double v = Math.Ceiling(min / pas) * pas; v <= max + pas * 1e-6; v += pas)
                graduations.Add(v);
            List<FormattedText> etiquettesY = new List<FormattedText>();
            double largeurY = 0d;
            foreach (double v in graduations)
            {
                FormattedText texte = Texte(visuel, Nombre(v, unite), police, encre);
                etiquettesY.Add(texte);
                largeurY = Math.Max(largeurY, texte.Width);
            }
            double hauteurTexte = Texte(visuel, "0", police, encre).Height;
            // Space is reserved for one row of X labels, plus a second row when there is an X
            // title.
            double bas = taille.Height - 4d - (hauteurTexte + 4d) * (string.IsNullOrEmpty(titreX) ? 1 : 2);
            // The Max calls stop the plot rectangle from inverting when the control is too small;
            // the size check that follows then catches it.
            Rect zone = new Rect(new Point(largeurY + 8d, haut + hauteurTexte / 2d), new Point(Math.Max(largeurY + 8d, taille.Width - 8d), Math.Max(haut + hauteurTexte / 2d, bas)));
            // Nothing is drawn beyond the headers when the area is under a pixel or the range is
            // empty: no axes and no grid.
            if (zone.Width < 1d || zone.Height < 1d || max <= min)
                return;

            Pen axe = new Pen(encre, 1d);
            Pen grille = new Pen(new SolidColorBrush(Color.FromArgb(40, 0, 0, 0)), 1d);
            for (int i = 0; i < graduations.Count; i++)
            {
                // Maps a value to y. With the zone from 50 to 250, min 0, max 20 and graduation 5:
                // 250 - 5/20*200 = 200.
                double y = zone.Bottom - (graduations[i] - min) / (max - min) * zone.Height;
                dc.DrawLine(grille, new Point(zone.Left, y), new Point(zone.Right, y));
                dc.DrawText(etiquettesY[i], new Point(zone.Left - 4d - etiquettesY[i].Width, y - etiquettesY[i].Height / 2d));
            }
            dc.DrawLine(axe, zone.TopLeft, zone.BottomLeft);
            dc.DrawLine(axe, zone.BottomLeft, zone.BottomRight);
            if (!string.IsNullOrEmpty(titreX))
            {
                FormattedText texte = Texte(visuel, titreX, police, encre);
                dc.DrawText(texte, new Point(zone.Left + Math.Max(0d, (zone.Width - texte.Width) / 2d), zone.Bottom + hauteurTexte + 8d));
            }
            // With no points, the axes, grid and X title are still drawn.
            if (points.Count == 0)
                return;

            // Each point gets an equal slot, and it is drawn at the slot centre, i + 0.5.
            double ecart = zone.Width / points.Count;
            List<FormattedText> etiquettesX = new List<FormattedText>();
            double largeurX = 0d;
            foreach (KeyValuePair<string, double> point in points)
            {
                FormattedText texte = Texte(visuel, point.Key, police, encre);
                etiquettesX.Add(texte);
                largeurX = Math.Max(largeurX, texte.Width);
            }
            // Example: a slot of 20 pixels and a widest label of 50 give ceil(56/20) = 3, so every
            // third label is shown. The 6 pixels are a gap between labels.
            int saut = Math.Max(1, (int)Math.Ceiling((largeurX + 6d) / ecart));
            for (int i = 0; i < etiquettesX.Count; i += saut)
                dc.DrawText(etiquettesX[i], new Point(zone.Left + ecart * (i + 0.5d) - etiquettesX[i].Width / 2d, zone.Bottom + 4d));

            if (afficherMoyenne)
            {
                double somme = 0d;
                foreach (KeyValuePair<string, double> point in points)
                    somme += point.Value;
                double moyenne = somme / points.Count;
                // The mean is clamped like the points, so its dashed line stays inside the zone.
                double y = zone.Bottom - (Math.Max(min, Math.Min(max, moyenne)) - min) / (max - min) * zone.Height;
                Pen tirets = new Pen(couleur, 1d) { DashStyle = DashStyles.Dash };
                dc.DrawLine(tirets, new Point(zone.Left, y), new Point(zone.Right, y));
                FormattedText texte = Texte(visuel, Nombre(moyenne, unite), police, couleur);
                dc.DrawText(texte, new Point(zone.Right - texte.Width, y - texte.Height));
            }

            Pen trait = new Pen(couleur, 2d);
            Point? precedent = null;
            for (int i = 0; i < points.Count; i++)
            {
                double valeur = Math.Max(min, Math.Min(max, points[i].Value));
                Point courant = new Point(zone.Left + ecart * (i + 0.5d), zone.Bottom - (valeur - min) / (max - min) * zone.Height);
                // The first point has no predecessor, so no segment is drawn for it.
                if (precedent != null)
                    dc.DrawLine(trait, precedent.Value, courant);
                if (afficherPoints)
                    dc.DrawEllipse(couleur, null, courant, 3d, 3d);
                // Values are shown at the same steps as the X labels, so they do not crowd
                // together.
                if (afficherValeurs && i % saut == 0)
                {
                    FormattedText texte = Texte(visuel, Nombre(points[i].Value, unite), police, encre);
                    dc.DrawText(texte, new Point(courant.X - texte.Width / 2d, courant.Y - texte.Height - 3d));
                }
                precedent = courant;
            }
        }
    }
}

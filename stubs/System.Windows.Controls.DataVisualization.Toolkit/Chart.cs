// Stand-in for the WPF Toolkit's charting (System.Windows.Controls.DataVisualization.Charting.Chart), which no
// registry here serves. The chart draws itself: its title at the top, a legend of the series that have a Title on
// the right, a value axis that always includes 0 on the left, and its series on it: a ColumnSeries as one column
// per item (its items' independent values are the categories along the bottom), a LineSeries as a line through its
// points (spread by value when every independent value is a number or a date, else by category).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
    /// <summary>
    /// Draws the whole chart itself in OnRender, reading the visible series' points again on every
    /// render. A series asks for a redraw through the Chart field that SeriesChangees sets when it
    /// enters or leaves Series. Unlike the toolkit's Chart, it has no Axes collection and builds no
    /// axis or data point elements, so axes cannot be configured and only the drawing here shows.
    /// </summary>
    [ContentProperty("Series")]
    public class Chart : Control
    {
        private static readonly Brush[] Palette = { Brushes.SteelBlue, Brushes.Orange, Brushes.ForestGreen, Brushes.Firebrick, Brushes.MediumPurple, Brushes.Gray };

        private readonly ObservableCollection<DataPointSeries> _series = new ObservableCollection<DataPointSeries>();
        private object _title;

        public Chart()
        {
            _series.CollectionChanged += SeriesChangees;
        }

        /// <summary>
        /// Typed as a collection of DataPointSeries, where the toolkit's Chart holds ISeries, so
        /// only the column and line series defined alongside it can be added.
        /// </summary>
        public Collection<DataPointSeries> Series
        {
            get { return _series; }
        }

        /// <summary>
        /// A plain property here, while the toolkit's Title is a dependency property, so a binding
        /// or style setter cannot target it.
        /// </summary>
        public object Title
        {
            get { return _title; }
            set { _title = value; InvalidateVisual(); }
        }

        private void SeriesChangees(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (DataPointSeries serie in e.OldItems)
                    serie.Chart = null;
            if (e.NewItems != null)
                foreach (DataPointSeries serie in e.NewItems)
                    serie.Chart = this;
            InvalidateVisual();
        }

        protected override Size MeasureOverride(Size contrainte)
        {
            return new Size(double.IsInfinity(contrainte.Width) ? 300d : contrainte.Width, double.IsInfinity(contrainte.Height) ? 200d : contrainte.Height);
        }

        protected override void OnRender(DrawingContext dc)
        {
            Size taille = RenderSize;
            if (Background != null)
                dc.DrawRectangle(Background, null, new Rect(taille));
            Brush encre = Foreground ?? Brushes.Black;

            double haut = 4d;
            if (_title != null)
            {
                FormattedText titre = Texte(_title.ToString(), FontSize + 2d, encre);
                titre.SetFontWeight(FontWeights.Bold);
                dc.DrawText(titre, new Point(Math.Max(0d, (taille.Width - titre.Width) / 2d), haut));
                haut += titre.Height + 4d;
            }

            List<DataPointSeries> series = new List<DataPointSeries>();
            List<List<PointSerie>> points = new List<List<PointSerie>>();
            List<Brush> couleurs = new List<Brush>();
            foreach (DataPointSeries serie in _series)
            {
                if (serie.Visibility != Visibility.Visible)
                    continue;
                // Colours come from the fixed six-brush palette, by the series' position among the
                // visible ones, rather than from a Palette property as in the toolkit; a seventh
                // visible series reuses the first brush.
                Brush couleur = Palette[series.Count % Palette.Length];
                if (serie is LineSeries && serie.ReadLocalValue(ForegroundProperty) != DependencyProperty.UnsetValue)
                    couleur = serie.Foreground;
                series.Add(serie);
                points.Add(serie.LirePoints());
                couleurs.Add(couleur);
            }

            // Légende : un carré de la couleur de la série et son titre.
            double droite = taille.Width - 4d;
            List<FormattedText> legendes = new List<FormattedText>();
            double largeurLegende = 0d;
            for (int i = 0; i < series.Count; i++)
            {
                FormattedText legende = series[i].Title == null ? null : Texte(series[i].Title.ToString(), FontSize, encre);
                legendes.Add(legende);
                if (legende != null)
                    largeurLegende = Math.Max(largeurLegende, legende.Width);
            }
            if (largeurLegende > 0d)
            {
                droite -= largeurLegende + 18d;
                double y = haut;
                for (int i = 0; i < series.Count; i++)
                {
                    if (legendes[i] == null)
                        continue;
                    dc.DrawRectangle(couleurs[i], null, new Rect(droite + 6d, y + (legendes[i].Height - 8d) / 2d, 8d, 8d));
                    dc.DrawText(legendes[i], new Point(droite + 18d, y));
                    y += legendes[i].Height + 2d;
                }
            }

            // Axe des valeurs, qui comprend toujours 0.
            double min = 0d, max = 0d;
            bool continu = series.Count > 0;
            bool dates = false;
            double xMin = double.MaxValue, xMax = double.MinValue;
            List<string> categories = new List<string>();
            for (int i = 0; i < series.Count; i++)
            {
                foreach (PointSerie point in points[i])
                {
                    min = Math.Min(min, point.Valeur);
                    max = Math.Max(max, point.Valeur);
                    string categorie = Libelle(point.Independante);
                    if (!categories.Contains(categorie))
                        categories.Add(categorie);
                    double x;
                    if (series[i] is LineSeries && DataPointSeries.EnNombre(point.Independante, out x))
                    {
                        xMin = Math.Min(xMin, x);
                        xMax = Math.Max(xMax, x);
                        dates |= point.Independante is DateTime;
                    }
                    else
                        continu = false;
                }
            }
            if (xMin > xMax)
                continu = false;
            if (max - min < 1e-9)
                max = min + 1d;
            double pas = Pas((max - min) / 5d);
            min = Math.Floor(min / pas) * pas;
            max = Math.Ceiling(max / pas) * pas;

            List<FormattedText> etiquettesY = new List<FormattedText>();
            double largeurY = 0d;
            for (double v = min; v <= max + pas / 2d; v += pas)
            {
                FormattedText etiquette = Texte(Math.Round(v, 6).ToString("#,##0.##", CultureInfo.CurrentCulture), FontSize, encre);
                etiquettesY.Add(etiquette);
                largeurY = Math.Max(largeurY, etiquette.Width);
            }
            double hauteurTexte = Texte("0", FontSize, encre).Height;
            Rect zone = new Rect(new Point(largeurY + 8d, haut + hauteurTexte / 2d), new Point(Math.Max(largeurY + 8d, droite), Math.Max(haut + hauteurTexte / 2d, taille.Height - hauteurTexte - 8d)));
            if (zone.Width < 1d || zone.Height < 1d)
                return;

            Pen axe = new Pen(encre, 1d);
            Pen grille = new Pen(new SolidColorBrush(Color.FromArgb(40, 0, 0, 0)), 1d);
            for (int i = 0; i < etiquettesY.Count; i++)
            {
                double y = zone.Bottom - i * pas / (max - min) * zone.Height;
                dc.DrawLine(grille, new Point(zone.Left, y), new Point(zone.Right, y));
                dc.DrawText(etiquettesY[i], new Point(zone.Left - 4d - etiquettesY[i].Width, y - etiquettesY[i].Height / 2d));
            }
            dc.DrawLine(axe, zone.TopLeft, zone.BottomLeft);
            dc.DrawLine(axe, zone.BottomLeft, zone.BottomRight);

            // Axe des abscisses : cinq graduations réparties par valeur, ou une étiquette par catégorie
            // (une sur deux, trois... quand elles ne tiennent pas toutes).
            if (continu)
            {
                if (xMax - xMin < 1e-9)
                {
                    xMin -= 1d;
                    xMax += 1d;
                }
                for (int i = 0; i <= 4; i++)
                {
                    double v = xMin + (xMax - xMin) * i / 4d;
                    FormattedText etiquette = Texte(dates ? new DateTime((long)v).ToString("d", CultureInfo.CurrentCulture) : Math.Round(v, 6).ToString("0.##", CultureInfo.CurrentCulture), FontSize, encre);
                    dc.DrawText(etiquette, new Point(zone.Left + zone.Width * i / 4d - etiquette.Width / 2d, zone.Bottom + 4d));
                }
            }
            double bande = categories.Count == 0 ? zone.Width : zone.Width / categories.Count;
            if (!continu && categories.Count > 0)
            {
                List<FormattedText> etiquettesX = new List<FormattedText>();
                double largeurX = 0d;
                foreach (string categorie in categories)
                {
                    FormattedText etiquette = Texte(categorie, FontSize, encre);
                    etiquettesX.Add(etiquette);
                    largeurX = Math.Max(largeurX, etiquette.Width);
                }
                int saut = Math.Max(1, (int)Math.Ceiling((largeurX + 6d) / bande));
                for (int i = 0; i < etiquettesX.Count; i += saut)
                    dc.DrawText(etiquettesX[i], new Point(zone.Left + bande * (i + 0.5d) - etiquettesX[i].Width / 2d, zone.Bottom + 4d));
            }

            // Séries : les colonnes côte à côte dans chaque catégorie, les lignes par-dessus.
            int nbColonnes = 0;
            foreach (DataPointSeries serie in series)
                if (serie is ColumnSeries)
                    nbColonnes++;
            int rang = 0;
            double zero = zone.Bottom - (0d - min) / (max - min) * zone.Height;
            for (int i = 0; i < series.Count; i++)
            {
                ColumnSeries colonnes = series[i] as ColumnSeries;
                if (colonnes != null)
                {
                    double largeur = bande * 0.8d / nbColonnes;
                    foreach (PointSerie point in points[i])
                    {
                        double x = zone.Left + bande * categories.IndexOf(Libelle(point.Independante)) + bande * 0.1d + rang * largeur;
                        double y = zone.Bottom - (point.Valeur - min) / (max - min) * zone.Height;
                        dc.DrawRectangle(colonnes.Couleur(point.Item) ?? couleurs[i], null, new Rect(new Point(x, zero), new Point(x + largeur, y)));
                    }
                    rang++;
                }
                else
                {
                    Pen trait = new Pen(couleurs[i], 2d);
                    Point? precedent = null;
                    foreach (PointSerie point in points[i])
                    {
                        double x;
                        if (continu)
                        {
                            DataPointSeries.EnNombre(point.Independante, out x);
                            x = zone.Left + (x - xMin) / (xMax - xMin) * zone.Width;
                        }
                        else
                            x = zone.Left + bande * (categories.IndexOf(Libelle(point.Independante)) + 0.5d);
                        Point courant = new Point(x, zone.Bottom - (point.Valeur - min) / (max - min) * zone.Height);
                        if (precedent != null)
                            dc.DrawLine(trait, precedent.Value, courant);
                        dc.DrawEllipse(couleurs[i], null, courant, 3d, 3d);
                        precedent = courant;
                    }
                }
            }
        }

        private static string Libelle(object valeur)
        {
            if (valeur == null)
                return "";
            if (valeur is DateTime)
                return ((DateTime)valeur).ToString("d", CultureInfo.CurrentCulture);
            return Convert.ToString(valeur, CultureInfo.CurrentCulture);
        }

        /// <summary>Round step of about the given size: 1, 2 or 5 times a power of ten.</summary>
        private static double Pas(double brut)
        {
            double puissance = Math.Pow(10d, Math.Floor(Math.Log10(brut)));
            double rapport = brut / puissance;
            return (rapport <= 1d ? 1d : rapport <= 2d ? 2d : rapport <= 5d ? 5d : 10d) * puissance;
        }

        private FormattedText Texte(string texte, double taille, Brush couleur)
        {
            return new FormattedText(texte, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), taille, couleur, VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }
    }
}

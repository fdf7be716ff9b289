/*
 * Draws pie and ring charts directly in OnRender, with no child elements. PieSeries and
 * PieChart_UC only turn their data into name/value pairs and pass them to Camembert.Dessiner,
 * along with the title, legend header, unit and ring flag. Dessiner lays out the title first, then
 * the legend against the right edge, then the disc in the space left of the legend. Sizing goes
 * through Courbe.Taille. A data change only invalidates the visual, so the next render redraws
 * everything from the current data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LinesSeries;

namespace PieChart
{
    /// <summary>
    /// Une part du camembert : son nom et sa valeur.
    /// </summary>
    public class PieChartElement
    {
        public string Name { get; set; }

        public double Value { get; set; }
    }

    /// <summary>
    /// Camembert (ou anneau) des éléments de la collection, redessiné quand un élément y est ajouté ou retiré.
    /// </summary>
    public class PieSeries : UserControl
    {
        /// <summary>
        /// Read again on every render. Only the instance passed to the constructor has the redraw
        /// handler attached.
        /// </summary>
        public ObservableCollection<PieChartElement> collection;

        private bool _donut;

        public PieSeries(ObservableCollection<PieChartElement> collection)
        {
            this.collection = collection;
            // Adding, removing or replacing an entry redraws the chart. Changing the Name or Value
            // of an element already in the collection raises no event, so nothing is redrawn until
            // something else invalidates the control.
            this.collection.CollectionChanged += (s, e) => InvalidateVisual();
        }

        public void setDonut(bool donut)
        {
            _donut = donut;
            // The ring's hole has half the outer radius.
            InvalidateVisual();
        }

        protected override Size MeasureOverride(Size constraint)
        {
            return Courbe.Taille(constraint);
        }

        protected override void OnRender(DrawingContext dc)
        {
            // PieSeries passes an empty title, legend header and unit, so its legend holds only
            // one line per part.
            List<KeyValuePair<string, double>> parts = new List<KeyValuePair<string, double>>();
            foreach (PieChartElement element in collection)
                parts.Add(new KeyValuePair<string, double>(element.Name, element.Value));
            Camembert.Dessiner(dc, this, "", "", parts, "", _donut);
        }
    }

    /// <summary>
    /// Tracé d'un camembert, commun à PieSeries et à PieChartCustom.PieChart_UC : le titre en haut, le disque
    /// à gauche, la légende à droite (en-tête, puis par part : nom, valeur, unité et pourcentage). Chaque part
    /// prend la place de sa valeur absolue dans le total, une valeur négative (une dépense) comptant donc
    /// pour son montant.
    /// </summary>
    internal static class Camembert
    {
        /// <summary>
        /// Eight colours. Part i uses Palette[i % 8] in both the legend and the disc, so a ninth
        /// part reuses the first colour.
        /// </summary>
        private static readonly Brush[] Palette = { Brushes.SteelBlue, Brushes.Orange, Brushes.ForestGreen, Brushes.Firebrick, Brushes.MediumPurple, Brushes.Goldenrod, Brushes.Teal, Brushes.Gray };

        internal static void Dessiner(DrawingContext dc, Control visuel, string titre, string entete, IList<KeyValuePair<string, double>> parts, string unite, bool donut)
        {
            Size taille = visuel.RenderSize;
            Brush encre = visuel.Foreground ?? Brushes.Black;
            double police = visuel.FontSize;
            // haut is the running top edge: a 4 px margin, plus the title height and 4 more when a
            // title is drawn. The legend and the disc both start from it.
            double haut = 4d;

            if (!string.IsNullOrEmpty(titre))
            {
                FormattedText texte = Courbe.Texte(visuel, titre, police + 2d, encre);
                texte.SetFontWeight(FontWeights.Bold);
                dc.DrawText(texte, new Point(Math.Max(0d, (taille.Width - texte.Width) / 2d), haut));
                haut += texte.Height + 4d;
            }

            // Values are summed as absolute values, so a part of -10 takes as much room and as
            // large a percentage as +10. Its sign only shows in the legend's value text.
            double total = 0d;
            foreach (KeyValuePair<string, double> part in parts)
                total += Math.Abs(part.Value);

            // Légende.
            List<FormattedText> lignes = new List<FormattedText>();
            double largeur = 0d;
            if (!string.IsNullOrEmpty(entete))
            {
                FormattedText texte = Courbe.Texte(visuel, entete, police, encre);
                texte.SetFontWeight(FontWeights.Bold);
                lignes.Add(texte);
                largeur = texte.Width;
            }
            foreach (KeyValuePair<string, double> part in parts)
            {
                // With no nonzero part, every percentage reads "0" instead of dividing by zero.
                // Example: parts 30 and -10 give a total of 40, so 75 and 25 %. A share of 1 in 3
                // gives 33.3, with one decimal in the current culture.
                string pourcent = total > 0d ? (100d * Math.Abs(part.Value) / total).ToString("0.#", CultureInfo.CurrentCulture) : "0";
                FormattedText texte = Courbe.Texte(visuel, part.Key + " : " + Courbe.Nombre(part.Value, unite) + " (" + pourcent + " %)", police, encre);
                lignes.Add(texte);
                // 12 px is reserved for the 8 px colour square and its gap. The header line has no
                // square, so its width is used as is.
                largeur = Math.Max(largeur, texte.Width + 12d);
            }
            // The legend is right-aligned with a 4 px margin. If it is wider than the control it
            // starts at 0, and the disc gets no room.
            double gauche = Math.Max(0d, taille.Width - 4d - largeur);
            double y = haut;
            int couleur = 0;
            foreach (FormattedText ligne in lignes)
            {
                // A reference comparison with the first line, true only when a header line was
                // added.
                bool estEntete = ligne == lignes[0] && !string.IsNullOrEmpty(entete);
                if (!estEntete)
                {
                    // couleur counts only part lines, so it equals the part index and matches the
                    // sector colours. The square is centred vertically on its line.
                    dc.DrawRectangle(Palette[couleur % Palette.Length], null, new Rect(gauche, y + (ligne.Height - 8d) / 2d, 8d, 8d));
                    couleur++;
                }
                dc.DrawText(ligne, new Point(estEntete ? gauche : gauche + 12d, y));
                y += ligne.Height + 2d;
            }

            // Disque, à gauche de la légende.
            double rayon = Math.Min(gauche - 12d, taille.Height - haut - 4d) / 2d;
            // The diameter is the smaller of two lengths: the width left of the legend minus a 12
            // px gap, and the height below the title minus 4. Below a 4 px radius, or when all
            // values are zero, only the title and legend are drawn.
            if (rayon < 4d || total <= 0d)
                return;
            Point centre = new Point(4d + rayon, haut + rayon);
            double rayonInterieur = donut ? rayon / 2d : 0d;
            // -90° is the top of the circle, because Sur measures angles clockwise on the y-down
            // screen. Sectors follow each other clockwise in list order.
            double angle = -90d;
            for (int i = 0; i < parts.Count; i++)
            {
                // A lone part would sweep a full 360°, so the arc's start and end would be the
                // same point and WPF would not draw the arc. 359.99 keeps it visible. Zero parts
                // draw no sector but still use up their colour.
                double balayage = Math.Min(359.99d, 360d * Math.Abs(parts[i].Value) / total);
                if (balayage <= 0d)
                    continue;
                StreamGeometry secteur = new StreamGeometry();
                using (StreamGeometryContext ctx = secteur.Open())
                {
                    // ArcTo needs the large-arc flag to take the longer route between the two
                    // endpoints. With parts 30 and -10, the first sector sweeps 270° and sets it.
                    bool grand = balayage > 180d;
                    // For a full pie the closed figure runs centre, outer start, outer arc. For a
                    // ring it starts on the inner circle and comes back along it counterclockwise,
                    // so the hole stays unfilled.
                    ctx.BeginFigure(rayonInterieur > 0d ? Sur(centre, rayonInterieur, angle) : centre, true, true);
                    ctx.LineTo(Sur(centre, rayon, angle), true, false);
                    ctx.ArcTo(Sur(centre, rayon, angle + balayage), new Size(rayon, rayon), 0d, grand, SweepDirection.Clockwise, true, false);
                    if (rayonInterieur > 0d)
                    {
                        ctx.LineTo(Sur(centre, rayonInterieur, angle + balayage), true, false);
                        ctx.ArcTo(Sur(centre, rayonInterieur, angle), new Size(rayonInterieur, rayonInterieur), 0d, grand, SweepDirection.Counterclockwise, true, false);
                    }
                }
                secteur.Freeze();
                dc.DrawGeometry(Palette[i % Palette.Length], new Pen(Brushes.White, 1d), secteur);
                // Advances by the unclamped sweep, so each following sector starts exactly where
                // the previous shares end.
                angle += 360d * Math.Abs(parts[i].Value) / total;
            }
        }

        /// <summary>
        /// Point du cercle de centre et rayon donnés, à l'angle donné en degrés (0 : à droite, sens horaire).
        /// </summary>
        private static Point Sur(Point centre, double rayon, double angle)
        {
            // Example: angle -90 gives (centre.X, centre.Y - rayon), the top of the circle; angle
            // 0 gives the right edge.
            double radians = angle * Math.PI / 180d;
            return new Point(centre.X + rayon * Math.Cos(radians), centre.Y + rayon * Math.Sin(radians));
        }
    }
}

using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Transverse.Helper
{
    public static class Utils
    {
        #region Affichage
        public static Visibility GetVisibilityFromBool(this bool visible)
        {
            return visible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Une case non cochée (false ou null) cache l'élément.
        /// </summary>
        public static Visibility GetVisibilityFromBool(this bool? visible)
        {
            return GetVisibilityFromBool(visible == true);
        }

        public static Brush BrushFromColor(Color couleur)
        {
            return new SolidColorBrush(couleur);
        }

        public static Brush BrushFromDrawingColor(System.Drawing.Color couleur)
        {
            return BrushFromColor(ConvertDrawingToMediaColor(couleur));
        }

        public static Color ConvertDrawingToMediaColor(System.Drawing.Color couleur)
        {
            return Color.FromArgb(couleur.A, couleur.R, couleur.G, couleur.B);
        }

        /// <summary>
        /// Image chargée depuis un fichier. Un chemin relatif part du dossier du programme ; les
        /// chemins sont écrits avec des \ comme sous Windows. Null si le chemin est vide.
        /// </summary>
        public static ImageSource GetImageSourceFromString(string chemin)
        {
            if (string.IsNullOrEmpty(chemin))
                return null;
            return new BitmapImage(new Uri(CheminComplet(chemin), UriKind.Absolute));
        }

        /// <summary>
        /// Adresse d'un fichier son, relatif au dossier du programme s'il n'est pas complet.
        /// </summary>
        public static Uri GetMusiqueSourceFromString(string chemin)
        {
            return new Uri(CheminComplet(chemin), UriKind.Absolute);
        }

        /// <summary>
        /// Chemin complet d'un fichier : un chemin relatif, ou commençant par un seul \, part du
        /// dossier du programme.
        /// </summary>
        private static string CheminComplet(string chemin)
        {
            if (chemin.StartsWith("\\") && !chemin.StartsWith("\\\\"))
                chemin = chemin.Substring(1);
            chemin = chemin.Replace('\\', Path.DirectorySeparatorChar);
            if (!Path.IsPathRooted(chemin))
                chemin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, chemin);
            return chemin;
        }

        /// <summary>
        /// Texte dont chaque mot marqué (marqueurs[i]) devient un lien affichant libelles[i] ; un
        /// clic appelle evenements[i] avec le lien pour sender, dont le Tag porte ids[i].
        /// </summary>
        public static Span GetXamlHyperlink(string texte, string[] marqueurs, string[] libelles, RoutedEventHandler[] evenements, int[] ids)
        {
            Span span = new Span();
            int position = 0;
            while (position < texte.Length)
            {
                // Prochain marqueur présent dans le texte
                int debut = -1, indice = -1;
                for (int i = 0; i < marqueurs.Length; i++)
                {
                    if (string.IsNullOrEmpty(marqueurs[i])) continue;
                    int p = texte.IndexOf(marqueurs[i], position, StringComparison.Ordinal);
                    if (p >= 0 && (debut < 0 || p < debut))
                    {
                        debut = p;
                        indice = i;
                    }
                }
                if (debut < 0)
                {
                    span.Inlines.Add(new Run(texte.Substring(position)));
                    break;
                }
                if (debut > position)
                    span.Inlines.Add(new Run(texte.Substring(position, debut - position)));

                Hyperlink lien = new Hyperlink(new Run(libelles[indice]));
                lien.Tag = ids[indice];
                lien.Click += evenements[indice];
                span.Inlines.Add(lien);
                position = debut + marqueurs[indice].Length;
            }
            return span;
        }

        /// <summary>
        /// Même chose avec un seul id pour tous les liens.
        /// </summary>
        public static Span GetXamlHyperlink(string texte, string[] marqueurs, string[] libelles, RoutedEventHandler[] evenements, int id)
        {
            int[] ids = new int[marqueurs.Length];
            for (int i = 0; i < ids.Length; i++) ids[i] = id;
            return GetXamlHyperlink(texte, marqueurs, libelles, evenements, ids);
        }
        #endregion

        #region Nombres
        /// <summary>
        /// Nombre entier avec un espace entre les milliers : 1234567 donne "1 234 567".
        /// </summary>
        public static string Pointf(this long nombre)
        {
            return nombre.ToString("#,0", FormatMilliers);
        }

        public static string Pointf(this double nombre)
        {
            return nombre.ToString("#,0", FormatMilliers);
        }

        private static NumberFormatInfo FormatMilliers
        {
            get
            {
                NumberFormatInfo format = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
                format.NumberGroupSeparator = " ";
                return format;
            }
        }

        /// <summary>
        /// Nombre d'étoiles (0 à 5) d'une moyenne notée sur 20 : une étoile par tranche de 4 points
        /// commencée (12 donne 3, 12.5 donne 4). Une moyenne non calculable (NaN) donne 0.
        /// </summary>
        public static int NbEtoiles(double moyenne)
        {
            if (double.IsNaN(moyenne) || moyenne <= 0)
                return 0;
            if (moyenne >= 20)
                return 5;
            return (int)Math.Ceiling(moyenne / 4.0);
        }

        /// <summary>
        /// Nombre d'étoiles (0 à 5) d'une note sur 20 (potentiel, motivation, rapport...).
        /// </summary>
        public static int NbEtoilesPotentiel(int note)
        {
            return NbEtoiles(note);
        }
        #endregion

        #region Couleurs
        /// <summary>
        /// Couleur de l'aptitude d'un joueur à un poste (en %), selon l'échelle de la fiche joueur :
        /// 100 vert vif, 80 et plus vert-jaune, 60 et plus orange, 40 et plus rouge, en dessous rien.
        /// </summary>
        public static Brush CouleurFromPoste(int aptitude)
        {
            if (aptitude >= 100)
                return BrushFromColor(Color.FromRgb(0, 255, 29));
            if (aptitude >= 80)
                return BrushFromColor(Color.FromRgb(164, 255, 7));
            if (aptitude >= 60)
                return BrushFromColor(Colors.Orange);
            if (aptitude >= 40)
                return BrushFromColor(Colors.Red);
            return BrushFromColor(Colors.Transparent);
        }

        /// <summary>
        /// Couleur d'une forme, d'un moral ou d'une fatigue en % (même échelle que la fiche de match) :
        /// plus de 84 vert, plus de 70 vert-jaune, plus de 60 orange, sinon rouge.
        /// </summary>
        public static Brush CouleurFromFatigue(double valeur)
        {
            if (valeur > 84)
                return BrushFromColor(Colors.Green);
            if (valeur > 70)
                return BrushFromColor(Colors.YellowGreen);
            if (valeur > 60)
                return BrushFromColor(Colors.Orange);
            return BrushFromColor(Colors.Red);
        }
        #endregion

        #region Dates
        /// <summary>
        /// Numéro de la semaine (du lundi au dimanche) dans l'année de la date ; la semaine 1 est
        /// celle du 1er janvier.
        /// </summary>
        public static int GetWeekNumber(DateTime date)
        {
            return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
        }

        /// <summary>
        /// Lundi de la semaine numéro semaine de l'année (même numérotation que GetWeekNumber) ;
        /// il peut tomber en décembre de l'année précédente pour la semaine 1.
        /// </summary>
        public static DateTime GetFirstDateOfWeek(int annee, int semaine)
        {
            DateTime premierJanvier = new DateTime(annee, 1, 1);
            int decalage = ((int)premierJanvier.DayOfWeek + 6) % 7;
            return premierJanvier.AddDays(-decalage + (semaine - 1) * 7);
        }

        /// <summary>
        /// Nombre de mois de calendrier de date2 à date1 (les jours ne comptent pas) : une date
        /// dans le mois de date2 donne 0, le mois suivant 1, une date passée un nombre négatif.
        /// </summary>
        public static int GetDifferenceBetweenDateTimeinMonths(DateTime date1, DateTime date2)
        {
            return (date1.Year - date2.Year) * 12 + date1.Month - date2.Month;
        }

        /// <summary>
        /// Age en années révolues à la date donnée ; l'anniversaire compte le jour même.
        /// </summary>
        public static int CalculAge(int jour, int mois, int annee, DateTime date)
        {
            int age = date.Year - annee;
            if (date.Month < mois || (date.Month == mois && date.Day < jour))
                age--;
            return age;
        }
        #endregion
    }
}

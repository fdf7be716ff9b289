/*
 * User control for a home-screen button with a text label and an optional icon; Update sets both
 * and hides the icon column when no image path is given.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Reflection;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for Bouton_Accueil.xaml
    /// </summary>
    public partial class Bouton_Accueil : UserControl
    {
        public Bouton_Accueil()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Met a jour le bouton : Texte et Icon sont facultatifs.
        /// </summary>
        /// <param name="texte">Texte</param>
        /// <param name="source_image">Source de l'image</param>
        public void Update(string texte, string source_image)
        {
            try
            {
                // A null path throws here, and the empty catch leaves the icon and column as they
                // were.
                if (source_image.Length == 0)
                {
                    GridPrincipale.ColumnDefinitions[0].Width = new GridLength(0);
                    icone.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // The image path is relative to the executing assembly's folder, so
                    // "img\a.png" loads from that folder's img subfolder.
                    icone.Source = Transverse.Helper.Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + source_image);
                    icone.Visibility = Visibility.Visible;
                    GridPrincipale.ColumnDefinitions[0].Width = new GridLength(40);
                }                
            }
            catch { }
            
            // Set outside the try, so the label still updates when the image fails to load.
            label_text.Text = texte;
        }
    }
}

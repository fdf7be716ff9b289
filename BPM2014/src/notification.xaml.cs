/*
 * A badge that shows a count and opens the notifications tab when its image is clicked; its image
 * is set up by ressource_design.InitialiserNotif.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour notification.xaml
    /// </summary>
    public partial class notification : UserControl
    {
        private int _nb;
        public notification(int nb)
        {
            InitializeComponent();
            _nb = nb;
            // Counts above 9 show as "9+", e.g. 12 gives "9+" while 9 gives "9"; values of 9 or
            // less, including negative ones, are printed as they are.
            if (nb > 9)
            {
                label_nb.Text = "9+";
            }
            else
            {
                label_nb.Text = nb.ToString();
            }
            ressource_design.InitialiserNotif(image_notif);
        }

        private void Image_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            reseau.ajouterOnglet(new Onglet(new onglet_vue_notifications()));
        }
    }
}

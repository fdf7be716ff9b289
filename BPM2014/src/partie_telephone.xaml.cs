/*
 * A user control whose telephone grid is shown or hidden by Update, which also keeps the number it
 * was given.
 */
using System.Windows;
using System.Windows.Controls;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour partie_telephone.xaml
    /// </summary>
    public partial class partie_telephone : UserControl
    {
        /// <summary>
        /// Holds the last value passed to Update.
        /// </summary>
        public int NB;
       
        public partie_telephone()
        {
            InitializeComponent();
        }
        public void Update(int nb)
        {
            NB = nb;
           
                // Zero hides the grid but keeps its layout space; any other value, negative
                // included, shows it.
                if (nb == 0)
                {
                    TelephoneGrid.Visibility = Visibility.Hidden;
                }
                else
                {
                    TelephoneGrid.Visibility = Visibility.Visible;
                }
                
           
        }
    }
}

/*
 * Fills the credits panel's captions with text looked up by key through Langue when the control is
 * built, adding a colon after every role caption while the title is used as returned.
 */
#region

using System.Windows.Controls;
using MemoireLangue;

#endregion

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour Credit.xaml
    /// </summary>
    public partial class Credit : UserControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public Credit()
        {
            // Must run before the assignments below, since it creates the named text elements they
            // write to.
            InitializeComponent();

            textBlock1.Text = Langue.GetStringFromResources("CREDIT_TITRE");
            // The captions are set once here, so they use the language Langue provides at
            // construction time.
            label_directeur.Text = Langue.GetStringFromResources("CREDIT_DIRECTEUR") + " :";
            programmeur.Text = Langue.GetStringFromResources("CREDIT_PROGRAMMEUR") + " :";
            base_de_donnees.Text = Langue.GetStringFromResources("CREDIT_BASE") + " :";
            musique.Text = Langue.GetStringFromResources("CREDIT_MUSIQUE") + " :";
            designer.Text = Langue.GetStringFromResources("CREDIT_DESIGNER") + " :";
            merci.Text = Langue.GetStringFromResources("CREDIT_REMERCIEMENTS") + " :";
            textBlock9.Text = Langue.GetStringFromResources("CREDIT_RESP_BDD") + " :";
            label2.Text = Langue.GetStringFromResources("CREDIT_SITE_INTERNET") + " :";
        }

        #endregion
    }
}

/*
 * Fills the home page's title, welcome, text and version blocks and eight tile buttons with
 * strings from the language resources, all of it done once in the constructor.
 */
using System.Windows.Controls;
using MemoireLangue;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour accueil.xaml
    /// The home page of the main menu (Afficher_Menu_Principal): a welcome and tiles presenting
    /// the main screens of a career.
    /// </summary>
    public partial class accueil : UserControl
    {
        public accueil()
        {
            // InitializeComponent must come first: the named text blocks and buttons used below
            // exist only after it has run.
            InitializeComponent();
            textBlock_titre.Text = Langue.GetStringFromResources("ACCUEIL_TITRE");
            textBlock_bienvenue.Text = Langue.GetStringFromResources("ACCUEIL_BIENVENUE");
            textBlock_texte.Text = Langue.GetStringFromResources("ACCUEIL_TEXT");
            textBlock_version.Text = Langue.GetStringFromResources("ACCUEIL_VERSION");
            // Each tile gets its label from the resources and an empty string as the second
            // argument of Update.
            bouton_news.Update(Langue.GetStringFromResources("ACCUEIL_NEWS"), "");
            bouton_messagerie.Update(Langue.GetStringFromResources("ACCUEIL_MESSAGERIE"), "");
            bouton_calendrier.Update(Langue.GetStringFromResources("ACCUEIL_CALENDRIER"), "");
            bouton_calendrier_ligue.Update(Langue.GetStringFromResources("ACCUEIL_CALENDRIER_LIGUE"), "");
            bouton_composition.Update(Langue.GetStringFromResources("ACCUEIL_COMPOSITION"), "");
            bouton_tactique.Update(Langue.GetStringFromResources("ACCUEIL_TACTIQUE"), "");
            bouton_entrainement.Update(Langue.GetStringFromResources("ACCUEIL_ENTRAINEMENT"), "");
            bouton_joueur_detail.Update(Langue.GetStringFromResources("ACCUEIL_JOUEUR_DETAIL"), "");
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MemoireLangue;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour accueil.xaml
    /// The home page: a welcome and shortcut buttons to the main screens. The shortcuts lead
    /// somewhere only once a career is loaded (the user's club is known); from the main menu they
    /// only present the screens.
    /// </summary>
    public partial class accueil : UserControl
    {
        public accueil()
        {
            InitializeComponent();
            textBlock_titre.Text = Langue.GetStringFromResources("ACCUEIL_TITRE");
            textBlock_bienvenue.Text = Langue.GetStringFromResources("ACCUEIL_BIENVENUE");
            textBlock_texte.Text = Langue.GetStringFromResources("ACCUEIL_TEXT");
            textBlock_version.Text = Langue.GetStringFromResources("ACCUEIL_VERSION");
            bouton_news.Update(Langue.GetStringFromResources("ACCUEIL_NEWS"), "");
            bouton_messagerie.Update(Langue.GetStringFromResources("ACCUEIL_MESSAGERIE"), "");
            bouton_calendrier.Update(Langue.GetStringFromResources("ACCUEIL_CALENDRIER"), "");
            bouton_calendrier_ligue.Update(Langue.GetStringFromResources("ACCUEIL_CALENDRIER_LIGUE"), "");
            bouton_composition.Update(Langue.GetStringFromResources("ACCUEIL_COMPOSITION"), "");
            bouton_tactique.Update(Langue.GetStringFromResources("ACCUEIL_TACTIQUE"), "");
            bouton_entrainement.Update(Langue.GetStringFromResources("ACCUEIL_ENTRAINEMENT"), "");
            bouton_joueur_detail.Update(Langue.GetStringFromResources("ACCUEIL_JOUEUR_DETAIL"), "");
        }

        private static bool PartieEnCours()
        {
            return Memoire.Partie.Partie_Memoire.Equipe_id > 0;
        }

        private void bouton_news_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PartieEnCours()) frmSaisiesBoutons._This.afficher_info_ligue(null, null);
        }

        private void bouton_messagerie_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PartieEnCours()) frmSaisiesBoutons._This.afficher_messagerie(null, null);
        }

        private void bouton_calendrier_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PartieEnCours()) frmSaisiesBoutons._This.afficher_calendrier(null, null);
        }

        private void bouton_calendrier_ligue_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PartieEnCours()) frmSaisiesBoutons._This.afficher_calendrier_ligue(null, null);
        }

        private void bouton_composition_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PartieEnCours()) frmSaisiesBoutons._This.afficher_composition(null, null);
        }

        private void bouton_tactique_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PartieEnCours()) frmSaisiesBoutons._This.afficher_tactiques(null, null);
        }

        private void bouton_entrainement_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PartieEnCours()) frmSaisiesBoutons._This.afficher_entrainement(null, null);
        }

        // The player sheet shown is the last player looked at (Joueuri), if any.
        private void bouton_joueur_detail_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (PartieEnCours()) frmSaisiesBoutons._This.afficher_joueur_detail_liste(null, null);
        }
    }
}

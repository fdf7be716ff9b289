/*
 * Drives the top bar of frmSaisiesBoutons. The four captions depend on type, and in game the
 * sub-menu under the chosen button is rebuilt from two parallel tables, one of resource keys and
 * one of method names. The chosen button is read from the static flags frmSaisiesBoutons.menu1 to
 * menu4. Entries are filtered by the NBA flag and team id given through ActiverMenusSelonEquipe,
 * then written into the TextBlocks of frmSaisiesBoutons._This.sous_menu. A click comes back with
 * the entry's Tag; GetFonctionSousMenu calls the matching method by name and then redraws, so the
 * bold entry follows the page being shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MemoireLangue;

namespace BPM2014
{
    /// <summary>
    /// Barre du haut de frmSaisiesBoutons : quatre boutons (type 0, menu principal : nouvelle
    /// partie, charger, tutoriel, crédits ; type 1, en jeu : manager, équipe, ligue, monde), le
    /// sous-menu du bouton choisi, les flèches de l'historique et la messagerie.
    /// </summary>
    public partial class Boutons_haut : UserControl
    {
        /// <summary>
        /// 0 on the main menu, 1 in game; only 1 shows the arrows, the mail icon, the unread count
        /// and the sub-menu.
        /// </summary>
        public int type;

        // Sous-menus des quatre boutons en jeu : texte (la clé que la page pose dans ActuelNom)
        // et méthode d'affichage de frmSaisiesBoutons appelée par son nom
        private static readonly string[][] SousMenusNoms = new string[][] {
            new string[] { "SOUS_MENU_NEWS", "SOUS_MENU_STAFF", "SATISFACTION_TITRE_DIRIGEANTS", "REUNION_OBJECTIF", "SOUS_MENU_FINANCE", "SOUS_MENU_INFRA" },
            new string[] { "SOUS_MENU_COMPO", "SOUS_MENU_FORMATION", "SOUS_MENU_SYSTEME", "SOUS_MENU_TRAIN", "SOUS_MENU_CARRIERE", "SOUS_MENU_CALENDRIER" },
            new string[] { "SOUS_MENU_LIGUE_INFO", "SOUS_MENU_CALENDRIER", "SOUS_MENU_CLASSEMENT", "SOUS_MENU_COUPE", "SOUS_MENU_LAST", "SOUS_MENU_STATS", "PRESSE_JOURNAL", "TRADE_MENU", "DRAFT_TITRE" },
            new string[] { "SOUS_MENU_NEWS_WORLD", "SOUS_MENU_RECHERCHE", "SOUS_MENU_SUIVI", "SOUS_MENU_TRANSFERT", "RESEAU_ONGLET_ENLIGNE" } };
        /// <summary>
        /// Same shape as SousMenusNoms: entry [bouton][i] of one table goes with [bouton][i] of the
        /// other, so each row must keep the same length (6, 6, 9, 5) and the same order in both
        /// tables.
        /// </summary>
        private static readonly string[][] SousMenusFonctions = new string[][] {
            new string[] { "afficher_messagerie", "afficher_staff", "afficher_satisfaction_Hyperlink", "afficher_reunion_depart", "afficher_finances", "afficher_infrastructures" },
            new string[] { "afficher_composition", "afficher_tactiques", "afficher_systeme", "afficher_entrainement", "afficher_espoir_liste", "afficher_calendrier" },
            new string[] { "afficher_info_ligue", "afficher_calendrier_ligue", "afficher_classement_j", "afficher_coupe", "afficher_derniere_journee", "afficher_stat_ligue", "afficher_une_journal_menu", "afficher_trade", "afficher_resume_draft_nba" },
            new string[] { "afficher_info_monde", "afficher_recherche", "afficher_reperage", "afficher_page_transfert", "afficher_reseau" } };

        // Entrées de la seule NBA, et celles qui montrent le club dirigé (cachées sans club)
        private static readonly string[] FonctionsNBA = new string[] { "afficher_trade", "afficher_resume_draft_nba" };
        /// <summary>
        /// Read by SousMenuActif: listed methods need a managed team (idEquipe &gt; 0).
        /// afficher_trade is in both lists, so it needs both the NBA and a team.
        /// </summary>
        private static readonly string[] FonctionsClub = new string[] { "afficher_staff", "afficher_satisfaction_Hyperlink", "afficher_reunion_depart", "afficher_finances", "afficher_infrastructures",
            "afficher_composition", "afficher_tactiques", "afficher_systeme", "afficher_entrainement", "afficher_espoir_liste", "afficher_calendrier", "afficher_trade" };

        /// <summary>
        /// Both stay false and 0 until ActiverMenusSelonEquipe is called, so until then only
        /// entries outside FonctionsNBA and FonctionsClub are shown.
        /// </summary>
        private bool nba;
        private int idEquipe;

        public Boutons_haut(int t)
        {
            // Must run before Updatebouton, which writes the named controls. AfficherSousMenu also
            // reads frmSaisiesBoutons._This.sous_menu, so the window must already be set when this
            // control is built.
            InitializeComponent();
            Updatebouton(t);
        }

        public void Updatebouton(int t)
        {
            type = t;
            if (type == 0)
            {
                text_manager.Text = Langue.GetStringFromResources("NEW_PARTIE_MENU");
                text_equipe.Text = Langue.GetStringFromResources("CHARGER_PARTIE_MENU");
                text_ligue.Text = Langue.GetStringFromResources("TUTORIEL");
                text_monde.Text = Langue.GetStringFromResources("CREDITS_MENU");
            }
            else
            {
                text_manager.Text = Langue.GetStringFromResources("BOUTON_LIEN_MANAGER");
                text_equipe.Text = Langue.GetStringFromResources("BOUTON_LIEN_EQUIPE");
                text_ligue.Text = Langue.GetStringFromResources("BOUTON_LIEN_LIGUE");
                text_monde.Text = Langue.GetStringFromResources("BOUTON_LIEN_MONDE");
            }
            Visibility enJeu = (type == 1) ? Visibility.Visible : Visibility.Collapsed;
            FlecheBack.Visibility = enJeu;
            FlecheNext.Visibility = enJeu;
            Mail.Visibility = enJeu;
            text_non_lu.Visibility = enJeu;
            // With type 0 the chosen button is ignored and every sous_menu child is collapsed.
            AfficherSousMenu();
        }

        // Met en avant le bouton choisi (frmSaisiesBoutons.menu1 à menu4)
        public void LancerUpdateAuClic()
        {
            text_manager.FontWeight = frmSaisiesBoutons.menu1 ? FontWeights.Bold : FontWeights.Normal;
            text_equipe.FontWeight = frmSaisiesBoutons.menu2 ? FontWeights.Bold : FontWeights.Normal;
            text_ligue.FontWeight = frmSaisiesBoutons.menu3 ? FontWeights.Bold : FontWeights.Normal;
            text_monde.FontWeight = frmSaisiesBoutons.menu4 ? FontWeights.Bold : FontWeights.Normal;
        }

        /// <summary>
        /// The first flag set wins, checked in order menu1 to menu4. It returns -1 when none is
        /// set, which leaves the sub-menu empty.
        /// </summary>
        private static int BoutonChoisi()
        {
            if (frmSaisiesBoutons.menu1) return 0;
            if (frmSaisiesBoutons.menu2) return 1;
            if (frmSaisiesBoutons.menu3) return 2;
            if (frmSaisiesBoutons.menu4) return 3;
            return -1;
        }

        private bool SousMenuActif(int bouton, int i)
        {
            string fonction = SousMenusFonctions[bouton][i];
            // Example: in the league row with nba false and idEquipe 0, afficher_trade and
            // afficher_resume_draft_nba are hidden and the seven other entries stay.
            if (!nba && Array.IndexOf(FonctionsNBA, fonction) >= 0)
            {
                return false;
            }
            return idEquipe > 0 || Array.IndexOf(FonctionsClub, fonction) < 0;
        }

        // Remplit le sous-menu de la fenêtre avec les entrées du bouton choisi (en jeu seulement) ;
        // le Tag de chaque entrée est son rang, que sousMenu_MouseDown rend à GetFonctionSousMenu
        public void AfficherSousMenu()
        {
            int bouton = BoutonChoisi();
            int k = 0;
            if (type == 1 && bouton >= 0)
            {
                for (int i = 0; i < SousMenusNoms[bouton].Length; i++)
                {
                    if (SousMenuActif(bouton, i))
                    {
                        // Visible entries are packed from child 0, so sous_menu needs at least
                        // nine TextBlocks for the longest row. Tag keeps i, not k, so a click
                        // still reaches the right method when earlier entries are hidden.
                        TextBlock entree = (TextBlock)frmSaisiesBoutons._This.sous_menu.Children[k];
                        entree.Text = Langue.GetStringFromResources(SousMenusNoms[bouton][i]);
                        entree.Tag = i;
                        // Bold follows the key, not the method; SOUS_MENU_CALENDRIER is in two
                        // rows, so it is bold in whichever of them is open.
                        entree.FontWeight = (frmSaisiesBoutons._This.ActuelNom == SousMenusNoms[bouton][i]) ? FontWeights.Bold : FontWeights.Normal;
                        entree.Visibility = Visibility.Visible;
                        k++;
                    }
                }
            }
            // Hides the children left over from a longer previous list.
            for (; k < frmSaisiesBoutons._This.sous_menu.Children.Count; k++)
            {
                frmSaisiesBoutons._This.sous_menu.Children[k].Visibility = Visibility.Collapsed;
            }
        }

        public void GetFonctionSousMenu(int i)
        {
            int bouton = BoutonChoisi();
            // i is the Tag set by AfficherSousMenu, the index in the full row. Redrawing after the
            // call moves the bold entry to the page that was opened.
            if (bouton >= 0 && i < SousMenusFonctions[bouton].Length)
            {
                frmSaisiesBoutons._This.AppelMethode(SousMenusFonctions[bouton][i]);
                AfficherSousMenu();
            }
        }

        // Aucun bouton choisi, plus de sous-menu
        public void setMenusDefault()
        {
            frmSaisiesBoutons.menu1 = false;
            frmSaisiesBoutons.menu2 = false;
            frmSaisiesBoutons.menu3 = false;
            frmSaisiesBoutons.menu4 = false;
            AfficherSousMenu();
        }

        public void ActiverMenusSelonEquipe(bool nba, int idEquipe)
        {
            this.nba = nba;
            this.idEquipe = idEquipe;
            AfficherSousMenu();
        }

        public void SetNbNonLu(int nb)
        {
            // Zero or a negative count leaves the badge empty instead of showing 0.
            text_non_lu.Text = (nb > 0) ? nb.ToString() : "";
        }
    }
}

/*
 * Event handlers on the main window that swap the screen shown in grid_centre. Most handlers
 * follow the same order: set the background with ChangerFond, record ActuelFonction and ActuelNom,
 * call LibererMemoire, clear the grid, build a new user control, wire its buttons, check boxes and
 * callbacks back to handlers in this file, then push a back-history entry. A history entry is
 * pushed by incrementing ActuelArriere, calling MAJArrierre, storing a "…_back" key in
 * ArrayArriere and, where the screen needs one, an id in ComplementArriere. Handlers that take an
 * id read it from the sender's Tag into shared fields (Equipei, Coachi, LigueIDLooked), and later
 * handlers reuse those fields. The loading, credits, article, team-choice and team-creation
 * screens push no history entry.
 */
#region USING

using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Documents;
using Memoire.Partie;
using System.Windows.Threading;
using CONSTANTES.Equipes;
using Transverse.Helper;

#endregion

namespace BPM2014
{
    public partial class frmSaisiesBoutons : Window
    {
        #region METHODE

        /// <summary>
        /// Afficher le pop-up d'informations
        /// </summary>
        public static bool? Afficher_pop_up(int nb, String texte, String titre)
        {
            // Keeps the dialog in the static show_message_popup_dialog field and shows it modally
            // with _This as the owner. It returns the nullable bool from
            // show_message_popup.ShowDialog.
            show_message_popup_dialog = new show_message_popup(nb, texte, titre);
            return show_message_popup.ShowDialog(_This, show_message_popup_dialog);
        }

        #region GESTION DES MENUS

        public void afficher_article_journal(Object sender, RoutedEventArgs e)
        {
            // The explicit cast means this handler works only for a Hyperlink sender. Any other
            // non-null sender throws InvalidCastException before the try block is reached.
            Hyperlink hyperlink = (Hyperlink)sender;
            int idarticle;
            try
            {
                // Convert.ToInt32 returns 0 for a null Tag and throws on text that is not a
                // number. The catch turns such a Tag into 0. For example, a Tag of "42" gives 42
                // and opens the article, while "abc" gives 0 and leaves the current screen as it
                // is.
                idarticle = Convert.ToInt32(hyperlink.Tag);
            }
            catch
            {
                idarticle = 0;
            }
            if(idarticle>0)
            {
                ChangerFond("statistiques");
                ActuelFonction = "afficher_article";
                ActuelNom = "";
                LibererMemoire();
                // The article screen is built, but no back-history entry is pushed, and ActuelNom
                // is left empty.
                article_UC show_article_temp = new article_UC(idarticle);
                grid_centre.Children.Clear();
                grid_centre.Children.Add(show_article_temp);
            }
        }

        #region FENETRE CENTRALE

        //FENETRE CENTRALE
        public void afficher_charger(Object sender, RoutedEventArgs e)
        {
            // Unlike the menu screens, this handler does not change the background or
            // ActuelFonction and pushes no history entry.
            LibererMemoire();
            grid_centre.Children.Clear();
            show_charger = new charger();
            // The control's checkBox1.Checked is routed to this window's checkBox1_CheckedChanged,
            // so checking it triggers window-level behaviour.
            show_charger.checkBox1.Checked += new RoutedEventHandler(checkBox1_CheckedChanged);
            grid_centre.Children.Add(show_charger);
        }
        
        //CALENDRIER
        public void afficher_calendrier(Object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");
            ActuelFonction = "afficher_calendrier";
            ActuelNom = "SOUS_MENU_CALENDRIER";
            LibererMemoire();
            grid_centre.Children.Clear();
            // Shows the calendar of the player's own team (Partie_Memoire.Equipe_id). It hands
            // over callbacks so that clicks inside the calendar open team detail, league or stats
            // screens through this window.
            show_calendrier = new calendrier_equipe(Memoire.Partie.Partie_Memoire.Equipe_id,new RoutedEventHandler(afficher_equipe_detail_liste),new RoutedEventHandler(afficher_ligue),new RoutedEventHandler(afficher_stats));
            grid_centre.Children.Add(show_calendrier);
            ActuelArriere++;
            MAJArrierre();
            // No ComplementArriere is stored here, because the team comes from Partie_Memoire and
            // not from a shared field.
            ArrayArriere[ActuelArriere] = "afficher_calendrier_back";
        }

        //CLASSEMENT
        public void afficher_classement_autre(Object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");
            // ActuelFonction and ActuelNom are blanked, while afficher_classement_j sets them to
            // its own name and SOUS_MENU_CLASSEMENT.
            ActuelFonction = "";
            ActuelNom = "";
            LibererMemoire();
            // Depends on LigueIDLooked having been set earlier, for example by
            // afficher_ligue_Hyperlink. The id is passed with flag 0, whereas
            // afficher_classement_j passes the player's team id with flag 1.
            Show_Classement_Ligue = new classement_ligue(LigueIDLooked, 0, Championnat_Textblock_Clic, new RoutedEventHandler(afficher_calendrier_ligue_autre), Equipe_Textblock_Clic, new RoutedEventHandler(afficher_stats),new RoutedEventHandler(afficher_equipe_detail_Hyperlink),Equipe_Image_Clic,new RoutedEventHandler(afficher_stats_Hyperlink),Championnat_Image_Clic);
            grid_centre.Children.Clear();
            grid_centre.Children.Add(Show_Classement_Ligue);
            Show_Classement_Ligue.checkBox1.Checked += new RoutedEventHandler(checkBox9_CheckedChanged);
            ActuelArriere++;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_classement_autre_back";
            // The league id is stored beside the history key so that the back entry can rebuild
            // this exact league standings.
            ComplementArriere[ActuelArriere] = LigueIDLooked;
        }
        public void afficher_classement_j(Object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");
            ActuelFonction = "afficher_classement_j";
            ActuelNom = "SOUS_MENU_CLASSEMENT";
            LibererMemoire();
            // Same control as afficher_classement_autre, but it is given Partie_Memoire.Equipe_id
            // and flag 1. For that reason no id needs to be stored in ComplementArriere.
            Show_Classement_Ligue = new classement_ligue(Memoire.Partie.Partie_Memoire.Equipe_id, 1, Championnat_Textblock_Clic, new RoutedEventHandler(afficher_calendrier_ligue_autre), Equipe_Textblock_Clic, new RoutedEventHandler(afficher_stats), new RoutedEventHandler(afficher_equipe_detail_Hyperlink), Equipe_Image_Clic, new RoutedEventHandler(afficher_stats_Hyperlink),Championnat_Image_Clic);
            grid_centre.Children.Clear();
            grid_centre.Children.Add(Show_Classement_Ligue);
            // The Checked handler is attached after the control is added to the grid.
            Show_Classement_Ligue.checkBox1.Checked += new RoutedEventHandler(checkBox9_CheckedChanged);
            ActuelArriere++;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_classement_j_back";
        }

        //CALENDRIER LIGUE
        public void afficher_calendrier_ligue(Object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");
            ActuelFonction = "afficher_calendrier_ligue";
            ActuelNom = "SOUS_MENU_CALENDRIER";
            LibererMemoire();
            grid_centre.Children.Clear();
            // The standings callback is afficher_classement_autre, which reads LigueIDLooked and
            // not the id passed here. A click from this calendar therefore shows whichever league
            // LigueIDLooked currently holds.
            show_calendrier_ligue = new calendrier_ligue(Memoire.Partie.Partie_Memoire.Equipe_id, 1, Championnat_Textblock_Clic, new RoutedEventHandler(afficher_classement_autre), Equipe_Textblock_Clic,new RoutedEventHandler(afficher_stats), new RoutedEventHandler(afficher_equipe_detail_Hyperlink), Equipe_Image_Clic, new RoutedEventHandler(afficher_stats_Hyperlink),Championnat_Image_Clic);
            show_calendrier_ligue.checkBox4.Checked += new RoutedEventHandler(checkBox8_CheckedChanged);
            grid_centre.Children.Add(show_calendrier_ligue);
            ActuelArriere++;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_calendrier_ligue_back";
        }
        public void afficher_calendrier_ligue_autre(Object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");
            ActuelFonction = "";
            ActuelNom = "";
            LibererMemoire();
            grid_centre.Children.Clear();
            // Same as afficher_calendrier_ligue, but built from the shared LigueIDLooked with flag
            // 0. The id is then stored in ComplementArriere.
            show_calendrier_ligue = new calendrier_ligue(LigueIDLooked, 0, Championnat_Textblock_Clic, new RoutedEventHandler(afficher_classement_autre), Equipe_Textblock_Clic,new RoutedEventHandler(afficher_stats), new RoutedEventHandler(afficher_equipe_detail_Hyperlink), Equipe_Image_Clic, new RoutedEventHandler(afficher_stats_Hyperlink),Championnat_Image_Clic);
            show_calendrier_ligue.checkBox4.Checked += new RoutedEventHandler(checkBox8_CheckedChanged);
            grid_centre.Children.Add(show_calendrier_ligue);
            ActuelArriere++;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_calendrier_ligue_autre_back";
            ComplementArriere[ActuelArriere] = LigueIDLooked;
        }

        //COUPE
        public void afficher_coupe(Object sender, RoutedEventArgs e)
        {
            ChangerFond("autre");
            ActuelFonction = "afficher_coupe";
            ActuelNom = "SOUS_MENU_COUPE";
            LibererMemoire();
            grid_centre.Children.Clear();
            // -1 is passed as the first argument of classement_coupe, and the same -1 is stored as
            // the history complement below.
            Show_Coupes = new classement_coupe(-1, Championnat_Textblock_Clic, new RoutedEventHandler(afficher_classement_autre), Equipe_Textblock_Clic, new RoutedEventHandler(afficher_stats), new RoutedEventHandler(afficher_equipe_detail_Hyperlink), Equipe_Image_Clic, new RoutedEventHandler(afficher_stats_Hyperlink),Championnat_Image_Clic);
            Show_Coupes.checkBox1.Checked += new RoutedEventHandler(checkBox10_CheckedChanged);
            grid_centre.Children.Add(Show_Coupes);
            ActuelArriere++;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_coupe_back";
            ComplementArriere[ActuelArriere] = -1;
        }

        //COMPOSITION
        public void afficher_composition(Object sender, RoutedEventArgs e)
        {
            // When the player has no team (Equipe_id is 0 or less), nothing changes: no
            // background, no screen and no history entry.
            if(Partie_Memoire.Equipe_id>0)
            {
                    ChangerFond("vestiaire");
                    ActuelFonction = "afficher_composition";
                    ActuelNom = "SOUS_MENU_COMPO";
                    LibererMemoire();
                    show_composition = new composition();
                    grid_centre.Children.Clear();
                    grid_centre.Children.Add(show_composition);
                    ActuelArriere++;
                    MAJArrierre();
                    ArrayArriere[ActuelArriere] = "afficher_composition_back";
            }
        }

        #endregion

        #region GESTION EQUIPE

        /// <summary>
        /// Starts a database routine on a background thread, then shows the team-choice screen.
        /// equipebloquee is passed straight to choisir_equipe.
        /// </summary>
        public void Afficher_choix_equipe(int equipebloquee)
        {
            try
            {

                #region CALC EVOLUTION

                //Connexion à la base de donnée
                System.Data.SqlServerCe.SqlCeConnection cnSQL = new System.Data.SqlServerCe.SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                cnSQL.Open();
                // creer_team is the static field filled by afficher_creation_equipe. If that
                // screen was built, its progress bar is made visible while the thread runs.
                if (frmSaisiesBoutons.creer_team != null)
                {
                    frmSaisiesBoutons.creer_team.progressBar1.Visibility = Utils.GetVisibilityFromBool(true);
                }
                // The thread reference is kept in the static new_partie._threadCorrectionBdd and
                // replaces any earlier reference. Start(1) passes the boxed int 1 as the routine's
                // parameter.
                BPM2014.new_partie._threadCorrectionBdd = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(BPM2014.new_partie.routineThreadCorrectionBDD));
                // As a background thread, it does not keep the process alive when the window
                // closes. Start also returns at once, so the choice screen below is built while
                // the routine is still running.
                BPM2014.new_partie._threadCorrectionBdd.IsBackground = true;
                BPM2014.new_partie._threadCorrectionBdd.Start(1);
                cnSQL.Close();
                #endregion

            }
            catch (Exception ex)
            {
                // An exception is only logged. The code after the try block still runs, so the
                // choice screen is shown even when the thread was never started.
                Monitoring.Exception("Probleme pour définir les objectifs", ex);
            }
            
            // EnableGridPrincipale(true) runs before the grid is cleared and the choice screen is
            // added.
            EnableGridPrincipale(true);
            grid_centre.Children.Clear();
            choose_team = new choisir_equipe(equipebloquee);
            grid_centre.Children.Add(choose_team);
        }

        public void afficher_creation_equipe()
        {
            // LibererMemoire is not called before the grid is cleared here.
            grid_centre.Children.Clear();
            // Stores the control in the static creer_team field that Afficher_choix_equipe later
            // reads to show the progress bar.
            creer_team = new creer_equipe();
            grid_centre.Children.Add(creer_team);
            // Validation is handled by a MouseDown on image_valider, not by a button Click.
            creer_team.image_valider.MouseDown += new MouseButtonEventHandler(creer_team_MouseDown);
        }

        #endregion

        #region CREDIT

        /*CREDITS*/
        public void afficher_credits(Object sender, RoutedEventArgs e)
        {
            // No background change, no ActuelFonction update and no history entry, so the credits
            // screen is outside the back navigation.
            LibererMemoire();
            show_credit = new Credit();
            grid_centre.Children.Clear();
            grid_centre.Children.Add(show_credit);
        }

        #endregion

        #region EQUIPE

        //CALENDRIER
        public void afficher_calendrier_autre(Object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");
            ActuelFonction = "";
            ActuelNom = "";
            LibererMemoire();
            grid_centre.Children.Clear();
            // Uses the shared Equipei, which was last set by a team-detail handler. A team page's
            // calendar button therefore opens the calendar of the team being viewed, not the
            // player's own team.
            show_calendrier = new calendrier_equipe(Equipei, new RoutedEventHandler(afficher_equipe_detail_liste), new RoutedEventHandler(afficher_ligue), new RoutedEventHandler(afficher_stats));
            grid_centre.Children.Add(show_calendrier);
            ActuelArriere++;
            MAJArrierre();
            // The team id is stored with the history key, so the back entry can rebuild the
            // calendar for that team.
            ComplementArriere[ActuelArriere] = Equipei;
            ArrayArriere[ActuelArriere] = "afficher_calendrier_autre_back";
        }

        #endregion

        #region COACH

        //COACH
        public void afficher_coach_detail_liste(Object sender, RoutedEventArgs e)
        {
            // Relies on Coachi having been set earlier. If it is 0 or less, the handler does
            // nothing.
            if(Coachi>0)
            {
                ChangerFond("recrutement");
                ActuelFonction = "";
                ActuelNom = "";
                // In both coach handlers, the history entry is pushed before LibererMemoire and
                // before the grid is cleared, which is the reverse of the order used by most other
                // handlers.
                ActuelArriere++;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_coach_detail_liste_back";
                ComplementArriere[ActuelArriere] = Coachi;
                LibererMemoire();
                grid_centre.Children.Clear();
                // The callbacks let the coach page open a team detail (by hyperlink or image) or
                // the club search screen.
                Show_coach_detail = new coach_detail(Coachi,new RoutedEventHandler(afficher_equipe_detail_Hyperlink), Equipe_Image_Clic,new RoutedEventHandler(afficher_rechercher_club));
                grid_centre.Children.Add(Show_coach_detail);
            }
        }

        //SUR HYPERLINK
        public void afficher_coach_detail_Hyperlink(Object sender, RoutedEventArgs e)
        {
            Hyperlink hyperlink = (Hyperlink)sender;
            try
            {
                // Coachi is overwritten before it is checked. An unreadable Tag sets it to 0, and
                // a later afficher_coach_detail_liste then does nothing until another coach id is
                // stored.
                Coachi = Convert.ToInt32(hyperlink.Tag);
            }
            catch
            {
                Coachi = 0;
            }
            if (Coachi > 0)
            {
                ChangerFond("recrutement");
                ActuelFonction = "";
                ActuelNom = "";
                ActuelArriere++;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_coach_detail_liste_back";
                ComplementArriere[ActuelArriere] = Coachi;
                LibererMemoire();
                grid_centre.Children.Clear();
                Show_coach_detail = new coach_detail(Coachi, new RoutedEventHandler(afficher_equipe_detail_Hyperlink), Equipe_Image_Clic, new RoutedEventHandler(afficher_rechercher_club));
                grid_centre.Children.Add(Show_coach_detail);
            }
        }

        #endregion

        #region JOUEUR

        public void afficher_comparaison_joueur_hors_joueur_detail(Object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");
            ActuelFonction = "afficher_comparaison_joueur";
            ActuelNom = "";
            // LibererMemoire runs even when Joueuri is 0 or less. In that case the grid is not
            // cleared and the previous screen stays visible.
            LibererMemoire();
            if (Joueuri > 0)
            {
                int idJoueur1 = Joueuri;
                // The player is recorded through the static addJoueursConsultes before the
                // comparison opens with that player on one side and 0 on the other.
                comparaison_joueurs.addJoueursConsultes(idJoueur1);
                comparaison_joueurs show_comparaison = new comparaison_joueurs(idJoueur1, 0);
                grid_centre.Children.Clear();
                grid_centre.Children.Add(show_comparaison);
            }
            // The history entry is pushed even when Joueuri is 0 or less, with a complement of {
            // Joueuri, 0 }.
            ActuelArriere++;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_comparaison_joueur_back";
            ComplementArriere[ActuelArriere] = new int[2] { Joueuri, 0 };
        }

        //COMPARAISON
        public void afficher_comparaison_joueur(Object sender, RoutedEventArgs e)
        {
            try
            {
                ChangerFond("statistiques");
                ActuelFonction = "afficher_comparaison_joueur";
                ActuelNom = "";
                LibererMemoire();
                // ids defaults to { 0, 0 }. A sender that is not a MenuItem, or a Tag that is not
                // an int[], opens the comparison with both ids at 0.
                int[] ids = new int[2];
                if (sender != null && sender is MenuItem && ((MenuItem)sender).Tag != null && ((MenuItem)sender).Tag is int[])
                {
                    ids = (Int32[])((MenuItem)sender).Tag;
                }
                // A Tag array shorter than two elements throws on ids[1]. The catch logs that
                // error, but by then the background has changed and LibererMemoire has already
                // run.
                comparaison_joueurs show_comparaison = new comparaison_joueurs(ids[0], ids[1]);
                grid_centre.Children.Clear();
                grid_centre.Children.Add(show_comparaison);
                ActuelArriere++;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_comparaison_joueur_back";
                // The same array instance is stored as the history complement.
                ComplementArriere[ActuelArriere] = ids;
            }
            catch (Exception ex)
            {
                // Logs the exception together with the class type and the current method name.
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        #endregion

        //DERNIERE J
        public void afficher_derniere_journee(Object sender, RoutedEventArgs e)
        {
            // LigueJoueur must be positive. Otherwise neither the page nor a history entry is
            // produced.
            if(LigueJoueur>0)
            {
                // The display lives in MontrerDerniereJournee, so the history push below stays in
                // this handler only.
                MontrerDerniereJournee(LigueJoueur);
                ActuelArriere++;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_derniere_journee_back";
                ComplementArriere[ActuelArriere] = LigueJoueur;
            }
        }

        // La page de la dernière journée de la ligue idl, sans l'historique (afficher_derniere_journee_back la refait)
        private void MontrerDerniereJournee(int idl)
        {
            ChangerFond("statistiques");
            ActuelFonction = "afficher_derniere_journee";
            ActuelNom = "SOUS_MENU_LAST";
            LibererMemoire();
            grid_centre.Children.Clear();
            Show_DerniereJournee = new dernierejournee(idl);
            grid_centre.Children.Add(Show_DerniereJournee);
            // checkBox1 on this page is routed to checkBox11_CheckedChanged.
            Show_DerniereJournee.checkBox1.Checked += new RoutedEventHandler(checkBox11_CheckedChanged);
        }

        //ENTRAINEMENT
        public void afficher_entrainement(Object sender, RoutedEventArgs e)
        {
            if(Partie_Memoire.Equipe_id>0)
            {
                ChangerFond("tactique");
                ActuelFonction = "afficher_entrainement";
                ActuelNom = "SOUS_MENU_TRAIN";
                LibererMemoire();
                grid_centre.Children.Clear();
                ShowTrain = new entrainement();
                // The player context menu of the training control is emptied before the control is
                // shown.
                ShowTrain.contextJoueur.Items.Clear();
                grid_centre.Children.Add(ShowTrain);
                ActuelArriere++;
                MAJArrierre();
                // This history key ends in "_bis", not "_back". Whatever replays ArrayArriere must
                // match this exact string.
                ArrayArriere[ActuelArriere] = "afficher_entrainement_bis";
            }
        }

        #region EQUIPE

        //SUR CLIC
        public void afficher_equipe_detail_liste(Object sender, RoutedEventArgs e)
        {
            // Only a Button whose Tag is a boxed int above 0 replaces Equipei. For example, Tag 12
            // sets Equipei to 12, while Tag "12" (a string) or 0 leaves Equipei as it was.
            if (sender != null && sender is Button)
            {
                Button button = (Button)sender;
                if (button.Tag != null && button.Tag is int && (int)button.Tag > 0)
                {
                    Equipei = (int)button.Tag;
                }
            }
            // With no usable Tag, the previously stored Equipei is reused. This is why
            // button_espoir on the team page can be wired back to this same handler.
            if (Equipei > 0)
            {
                ChangerFond("recrutement");
                ActuelFonction = "";
                ActuelNom = "";
                int idEquipe = Equipei;
                ActuelArriere++;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_equipe_detail_liste_back";
                ComplementArriere[ActuelArriere] = Equipei;
                LibererMemoire();
                grid_centre.Children.Clear();
                // Flag 0 here, while afficher_equipe_detail_liste_j builds the same control with
                // flag 1 and uses a different history key.
                Show_Equipe_Detail = new equipe_detail(idEquipe, 0);
                Show_Equipe_Detail.button_espoir.Click += new RoutedEventHandler(afficher_equipe_detail_liste);
                // The calendar and standings buttons are routed to the "_autre" handlers. The
                // calendar one reads the Equipei just set, and the standings one reads
                // LigueIDLooked.
                Show_Equipe_Detail.button_calendrier.Click += new RoutedEventHandler(afficher_calendrier_autre);
                grid_centre.Children.Add(Show_Equipe_Detail);
                // The Checked handler is attached after the control is added to the grid.
                Show_Equipe_Detail.checkBox1.Checked += new RoutedEventHandler(RedirectionAfficherEquipe_CheckedChanged);
                Show_Equipe_Detail.button_classement.Click += new RoutedEventHandler(afficher_classement_autre);
            }
        }

        //SUR HYPERLINK
        public void afficher_equipe_detail_Hyperlink(Object sender, RoutedEventArgs e)
        {
            Hyperlink hyperlink = (Hyperlink)sender;
            try
            {
                // An unreadable Tag sets Equipei to 0. This also clears the team remembered for
                // later handlers such as afficher_calendrier_autre and
                // afficher_equipe_detail_liste_j.
                Equipei = Convert.ToInt32(hyperlink.Tag);
            }
            catch
            {
                Equipei = 0;
            }
            if (Equipei > 0)
            {
                ChangerFond("recrutement");
                ActuelFonction = "";
                ActuelNom = "";
                int idEquipe = Equipei;
                ActuelArriere++;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_equipe_detail_liste_back";
                ComplementArriere[ActuelArriere] = Equipei;
                LibererMemoire();
                grid_centre.Children.Clear();
                Show_Equipe_Detail = new equipe_detail(idEquipe, 0);
                Show_Equipe_Detail.button_espoir.Click += new RoutedEventHandler(afficher_equipe_detail_liste);
                Show_Equipe_Detail.button_calendrier.Click += new RoutedEventHandler(afficher_calendrier_autre);
                grid_centre.Children.Add(Show_Equipe_Detail);
                Show_Equipe_Detail.checkBox1.Checked += new RoutedEventHandler(RedirectionAfficherEquipe_CheckedChanged);
                Show_Equipe_Detail.button_classement.Click += new RoutedEventHandler(afficher_classement_autre);
            }
        }

        #endregion

        #region LIGUE

        public void afficher_ligue_Hyperlink(Object sender, RoutedEventArgs e)
        {
            Hyperlink hyperlink = (Hyperlink)sender;
            try
            {
                // LigueIDLooked is overwritten before it is checked. A bad Tag sets it to 0, which
                // affects every later "_autre" league handler.
                LigueIDLooked = Convert.ToInt32(hyperlink.Tag);
            }
            catch
            {
                LigueIDLooked = 0;
            }
            if (LigueIDLooked > 0)
            {
                ChangerFond("salle");
                ActuelFonction = "";
                ActuelNom = "";
                ActuelArriere++;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_ligue_back";
                ComplementArriere[ActuelArriere] = LigueIDLooked;
                LibererMemoire();
                grid_centre.Children.Clear();
                // Player hyperlinks and player images inside the league page are routed back to
                // this window's handlers.
                Show_ligue = new ligue(LigueIDLooked, new RoutedEventHandler(afficher_joueur_detail_Hyperlink), Joueur_Image_Clic);
                // The calendar, standings and stats buttons all go to "_autre" handlers that read
                // LigueIDLooked, so they show the league just opened.
                Show_ligue.button_calendrier.Click += new RoutedEventHandler(afficher_calendrier_ligue_autre);
                Show_ligue.button_classement.Click += new RoutedEventHandler(afficher_classement_autre);
                Show_ligue.button_stats.Click += new RoutedEventHandler(afficher_stat_ligue_autre);
                grid_centre.Children.Add(Show_ligue);
            }
        }

        #endregion

        public void afficher_equipe_detail_liste_j(Object sender, RoutedEventArgs e)
        {
            // Needs an Equipei set beforehand. It does not read the sender's Tag.
            if (Equipei > 0)
            {
                ChangerFond("recrutement");
                ActuelFonction = "";
                ActuelNom = "";
                int idEquipe = Equipei;
                ActuelArriere++;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_equipe_detail_liste_j_back";
                ComplementArriere[ActuelArriere] = Equipei;
                LibererMemoire();
                grid_centre.Children.Clear();
                // Same team page as afficher_equipe_detail_liste, but with flag 1 and the
                // "afficher_equipe_detail_liste_j_back" history key.
                Show_Equipe_Detail = new equipe_detail(idEquipe, 1);
                Show_Equipe_Detail.button_espoir.Click += new RoutedEventHandler(afficher_equipe_detail_liste);
                Show_Equipe_Detail.button_calendrier.Click += new RoutedEventHandler(afficher_calendrier_autre);
                grid_centre.Children.Add(Show_Equipe_Detail);
                Show_Equipe_Detail.button_classement.Click += new RoutedEventHandler(afficher_classement_autre);
                Show_Equipe_Detail.checkBox1.Checked += new RoutedEventHandler(RedirectionAfficherEquipe_CheckedChanged);
            }
        }

        #region ESPOIRS

        public void afficher_espoir_liste(Object sender, RoutedEventArgs e)
        {
            ChangerFond("vestiaire");
            ActuelFonction = "afficher_espoir_liste";
            ActuelNom = "SOUS_MENU_CARRIERE";
            LibererMemoire();
            // Starts from the player's team id. For a pro team the id is replaced below, so the
            // list shows the associated youth team.
            int idEquipe = Partie_Memoire.Equipe_id;
            BPM2014_METIER.Equipes.Equipe monEquipe = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false);
            // Only a pro team (EQUIPE_PRO) is redirected to its associated youth team. Any other
            // type lists its own squad.
            if (monEquipe.TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO)
            {
                // on charge l'équipe espoir associée
                idEquipe = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeEspoirIdAssociee(monEquipe.IdEquipe, false);
            }
            // The grid is cleared only after the service lookups, so a failing lookup leaves the
            // current screen in place.
            grid_centre.Children.Clear();
            show_espoir_liste = new afficher_espoir(idEquipe);
            show_espoir_liste.button_calendrier.Click += new RoutedEventHandler(afficher_calendrier_autre);
            show_espoir_liste.button_classement.Click += new RoutedEventHandler(afficher_classement_autre);
            // button_equipe_detail goes to afficher_equipe_detail_liste. Unless that button
            // carries a positive int Tag, it opens the team held in Equipei.
            show_espoir_liste.button_equipe_detail.Click += new RoutedEventHandler(afficher_equipe_detail_liste);
            grid_centre.Children.Add(show_espoir_liste);
            ActuelArriere++;
            MAJArrierre();
            // The stored complement is the resolved id (the youth team for a pro team), and the
            // history key is the same one that afficher_espoir_autre uses.
            ComplementArriere[ActuelArriere] = idEquipe;
            ArrayArriere[ActuelArriere] = "afficher_espoir_autre_back";
        }

        public void afficher_espoir_autre(Object sender, RoutedEventArgs e)
        {
            // The background and the blank ActuelFonction and ActuelNom are set even when Equipei
            // is 0 or less and nothing else happens.
            ChangerFond("vestiaire");
            ActuelFonction = "";
            ActuelNom = "";
            if (Equipei > 0)
            {
                LibererMemoire();
                int idEquipe = Equipei;
                // Uses the viewed team (Equipei) instead of the player's team. Otherwise it
                // resolves and records the youth team exactly like afficher_espoir_liste.
                BPM2014_METIER.Equipes.Equipe monEquipe = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(Equipei, false);
                if (monEquipe.TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO)
                {
                    // on charge l'équipe espoir associée
                    idEquipe = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeEspoirIdAssociee(monEquipe.IdEquipe, false);
                }
                grid_centre.Children.Clear();
                show_espoir_liste = new afficher_espoir(idEquipe);
                show_espoir_liste.button_calendrier.Click += new RoutedEventHandler(afficher_calendrier_autre);
                show_espoir_liste.button_classement.Click += new RoutedEventHandler(afficher_classement_autre);
                show_espoir_liste.button_equipe_detail.Click += new RoutedEventHandler(afficher_equipe_detail_liste);
                grid_centre.Children.Add(show_espoir_liste);
                ActuelArriere++;
                MAJArrierre();
                ComplementArriere[ActuelArriere] = idEquipe;
                ArrayArriere[ActuelArriere] = "afficher_espoir_autre_back";
            }
        }

        #endregion

        #endregion

        #endregion
    }
}

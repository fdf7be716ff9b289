/*
 * Event handlers for the main game window: launching the next match through a pre-match screen,
 * running searches, answering loan, transfer and coach-contract messages, and leaving the game.
 * Most data handlers open a SqlCe connection from WELVIVO.Connexion_Bdd.ConnexionString, call a
 * service, close it, and then redraw the message view through afficher_messagerie. Navigation
 * handlers record a back-history entry: they increment ActuelArriere, call MAJArrierre, then write
 * a name into ArrayArriere and, for league pages, the viewed league id into ComplementArriere at
 * the same index. fond_composition holds full-window overlays such as the pre-match screen and is
 * always toggled opposite to Conteneur_principal, which holds the normal layout. Both the close
 * path and the return-to-menu path signal the ThreadMajNotes worker and wait for it before going
 * further.
 */
using System.ComponentModel;
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Text;
using System.Windows.Media;
using System.Windows.Markup;
using System.Runtime.InteropServices;
using Transverse.Helper;
using System.Windows.Documents;

using System.Collections.Generic;
using System.Data.SqlServerCe;




namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour frmSaisiesBoutons.xaml
    /// </summary>
    public partial class frmSaisiesBoutons : Window
    {
        #region ----------Evens des liens lors de la loupe

        #region EVENS LIEN COMMUN
        /// <summary>
        /// Looks for the managed team's match on the day before the current game date. When one
        /// exists, it shows a 1024x768 pre-match screen over the window; otherwise it restores the
        /// normal layout. Any exception is logged through Monitoring rather than propagated.
        /// </summary>
        public void lancer_match_click(object sender, System.EventArgs e)
        {
            try
            {


                SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                cn.Open();

                //creation de la date donant l'heure a laquelle on ne veut pas des match déjà jouer
                DateTime date = new DateTime(date_annee, date_mois, date_jour, 1, 0, 0);
                Memoire.Partie.Partie_Memoire.DateActuelle = date;
                ////on remet la date "actuelle en arriere d ejour pour fair ela requette, sinon on ne prend pas le dernier match du dernier jour"

                DateTime ligneDeTemps;
                // Going back one day and one hour from 01:00 lands on midnight of the previous
                // day. For a game date of 10 March 01:00, ligneDeTemps is 9 March 00:00, which is
                // both the bound given to the service and the day matched in the loop below.
                ligneDeTemps = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(-1);
                ligneDeTemps = ligneDeTemps.AddHours(-1);
                string datecompare = Memoire.Partie.Partie_Memoire.DateActuelle.ToString(System.Globalization.CultureInfo.InvariantCulture);
                
                ////la fonction retourne la liste des équipes concerné
                List<BPM2014_METIER.Calendrier.CalendrierMatch> liste_cal_match = BPM2014.SVC.Calendrier_SVC.RechercherMatchPlusVieuxEquipe(ligneDeTemps, Memoire.Partie.Partie_Memoire.Equipe_id);

                // TrueMatchId stays 0 when no entry falls on the target day, and that 0 selects
                // the no-match branch further down.
                int TrueMatchId = 0; //on a pas encore le true match
                int NbTrouveMatchId = 0;  //on a pas encore trouvé le match
                //on regarde lequel prendre, il ne doit aps etre fini dans ce cas
                for (int i = 0; i < liste_cal_match.Count; i++)
                {
                    // Only year, month and day are compared, so a match at any hour of
                    // ligneDeTemps' day qualifies. The first such entry in list order wins, and
                    // setting i to Count ends the loop.
                    DateTime dateCourante = liste_cal_match[i].date;
                    if (dateCourante.Year == ligneDeTemps.Year && dateCourante.Month == ligneDeTemps.Month && dateCourante.Day == ligneDeTemps.Day)
                    {
                        if (NbTrouveMatchId == 0)
                        {
                            TrueMatchId = liste_cal_match[i].match_id;
                            NbTrouveMatchId++;
                            i = liste_cal_match.Count;
                        }
                    }
                }

                if (TrueMatchId > 0)
                {
                    try
                    {
                        // The pre-match control is built for the chosen match id. Ticking its
                        // checkBox1 later runs Enlever_prematch, which refreshes standings,
                        // calendar and statistics and then returns to the messages.
                        ShowPrematch = new prematch(TrueMatchId);
                        ShowPrematch.Margin = new Thickness(0, 0, 0, 0);
                        ShowPrematch.checkBox1.Checked += new RoutedEventHandler(Enlever_prematch);
                        ShowPrematch.Width = 1024;
                        ShowPrematch.Height = 768;
                        // When checkBox1 comes out of the prematch constructor unticked or
                        // indeterminate (null), the overlay is shown. When it is already ticked,
                        // the control is dropped and the message view is shown instead.
                        if (ShowPrematch.checkBox1.IsChecked == false || ShowPrematch.checkBox1.IsChecked == null)
                        {
                            try
                            {
                                // The path is the running assembly's folder plus images\design\in
                                // game\, then the DesignChoisi prefix and _salle.bmp. The empty
                                // catch lets the overlay still appear when the image cannot be
                                // loaded.
                                SetImagefond(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\design\\in game\\" + DesignChoisi + "_salle.bmp");
                            }
                            catch { }
                            // Showing fond_composition and hiding Conteneur_principal switches the
                            // window to the overlay. Clearing the children first leaves the
                            // pre-match control as the only one in it.
                            fond_composition.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                            Conteneur_principal.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            fond_composition.Children.Clear();
                            ////couper la musique d'ambiance
                            try { PartieMusique.MettreEnPauseAvantMatch(); }catch { }
                            // The match id is kept on the control's Tag, and button1's MouseDown
                            // is wired to depart_match. The match is therefore started from the
                            // pre-match screen, not from this handler.
                            ShowPrematch.Tag = TrueMatchId;
                            ShowPrematch.button1.MouseDown += new System.Windows.Input.MouseButtonEventHandler(depart_match);
                            fond_composition.Children.Add(ShowPrematch);
                        }
                        else
                        {
                            ShowPrematch = null;
                            afficher_messagerie(null, null);
                        }
                    }
                    catch(Exception ex)
                    {
                        Transverse.Helper.Monitoring.Exception("Probleme pour lancer le match là ! ", ex);
                    }
                }
                else
                {
                    // With no match on the target day, the window goes back to the _autre2
                    // background and the normal layout, with the overlay emptied and hidden.
                    // RetourMatch leaves the window in the same visual state.
                    SetImagefond(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\design\\in game\\" + DesignChoisi + "_autre2.bmp");
                    fond_composition.Children.Clear();
                    fond_composition.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                    Conteneur_principal.Visibility =Transverse.Helper.Utils.GetVisibilityFromBool(true);
                }
                //fermeture connexion

                cn.Close();
                cn.Dispose();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour lancer le jeu, ", ex);
            }
        }

        /// <summary>
        /// Rebuilds the search results view from the current text of PartieOptions.recherche and
        /// attaches the context menus for its result lists. Empty text leaves the current view
        /// untouched. It adds no history entry of its own; recherche_KeyDown stores the name
        /// "loupe_back" when it pushes one.
        /// </summary>
        public void loupe_back(object sender, RoutedEventArgs e)
        {
            string recherche = PartieOptions.recherche.Text;
            if (recherche.Length > 0)
            {
                // Apostrophes become spaces before splitting, so "l'equipe nantes" yields the
                // three terms "l", "equipe" and "nantes". Split(' ') keeps an empty string between
                // any two consecutive spaces.
                recherche = recherche.Replace("'", " ");
                string[] valeurs;
                valeurs = recherche.Split(' ');
                // The search control is added to grid_centre before its menus are filled. If a
                // menu block below fails, the results are still shown, only with fewer menu
                // entries.
                grid_centre.Children.Clear();
                Show_Search = new search(valeurs);
                grid_centre.Children.Add(Show_Search);
                try
                {
                    // When getSexePartie returns 1, "_1" is appended to the LISTE_FICHE and
                    // LISTE_OBSERVER resource keys to select the variant key. LISTE_TRAN is always
                    // looked up unchanged.
                    string sexe = "";
                    if (MemoireService.getSexePartie() == 1)
                    {
                        sexe = "_1";
                    }
                    MenuItem afficher_joueur_detail_liste_menu = new MenuItem();
                    afficher_joueur_detail_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_FICHE" + sexe);
                    afficher_joueur_detail_liste_menu.Click += new RoutedEventHandler(afficher_joueur_detail_liste);
                    // context1 receives three entries in this order: afficher_joueur_detail_liste,
                    // afficher_observer_liste and afficher_transfert_liste.
                    Show_Search.context1.Items.Add(afficher_joueur_detail_liste_menu);

                    MenuItem afficher_observer_liste_menu = new MenuItem();
                    afficher_observer_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_OBSERVER" + sexe);
                    afficher_observer_liste_menu.Click += new RoutedEventHandler(afficher_observer_liste);
                    Show_Search.context1.Items.Add(afficher_observer_liste_menu);

                    MenuItem afficher_transfert_liste_menu = new MenuItem();
                    afficher_transfert_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_TRAN");
                    afficher_transfert_liste_menu.Click += new RoutedEventHandler(afficher_transfert_liste);
                    Show_Search.context1.Items.Add(afficher_transfert_liste_menu);
                }
                catch { }
                // This try is independent of the one above, so a failure while filling context1
                // still lets contextEquipe and contextCoach be filled.
                try
                {

                    MenuItem afficher_equipe_detail_liste_menu = new MenuItem();
                    afficher_equipe_detail_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("EQUIPE_DETAIL_DETAILS");
                    afficher_equipe_detail_liste_menu.Click += new RoutedEventHandler(afficher_equipe_detail_liste);
                    Show_Search.contextEquipe.Items.Add(afficher_equipe_detail_liste_menu);

                    string sexe = "";
                    if (MemoireService.getSexePartie() == 1)
                    {
                        sexe = "_1";
                    }

                    MenuItem afficher_equipe_detail_liste_j_menu = new MenuItem();
                    afficher_equipe_detail_liste_j_menu.Header = MemoireLangue.Langue.GetStringFromResources("EQUIPE_DETAIL_JOUEUR" + sexe);
                    afficher_equipe_detail_liste_j_menu.Click += new RoutedEventHandler(afficher_equipe_detail_liste_j);
                    Show_Search.contextEquipe.Items.Add(afficher_equipe_detail_liste_j_menu);

                    MenuItem afficher_espoir_autre_menu = new MenuItem();
                    afficher_espoir_autre_menu.Header = MemoireLangue.Langue.GetStringFromResources("ESPOIR_EQUIPE");
                    afficher_espoir_autre_menu.Click += new RoutedEventHandler(afficher_espoir_autre);
                    Show_Search.contextEquipe.Items.Add(afficher_espoir_autre_menu);

                    MenuItem afficher_coach_detail_liste_menu = new MenuItem();
                    // The coach menu entry reuses the EQUIPE_DETAIL_DETAILS caption but opens
                    // afficher_coach_detail_liste.
                    afficher_coach_detail_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("EQUIPE_DETAIL_DETAILS");
                    afficher_coach_detail_liste_menu.Click += new RoutedEventHandler(afficher_coach_detail_liste);
                    Show_Search.contextCoach.Items.Add(afficher_coach_detail_liste_menu);
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs the search when Return is pressed and then records "loupe_back" in the back
        /// history; any other key, or an empty box, does nothing. The text is split on spaces
        /// exactly as typed, with apostrophes kept. So "l'equipe" stays one term here but becomes
        /// two terms when loupe_back rebuilds the view.
        /// </summary>
        public void recherche_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                string recherche = PartieOptions.recherche.Text;

                if (recherche.Length > 0)
                {
                    string[] valeurs;
                    valeurs = recherche.Split(' ');
                    LibererMemoire();
                    grid_centre.Children.Clear();
                    Show_Search = new search(valeurs);
                    grid_centre.Children.Add(Show_Search);
                    try
                    {
                        string sexe = "";
                        if (MemoireService.getSexePartie() == 1)
                        {
                            sexe = "_1";
                        }
                        MenuItem afficher_joueur_detail_liste_menu = new MenuItem();
                        afficher_joueur_detail_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_FICHE" + sexe);
                        afficher_joueur_detail_liste_menu.Click += new RoutedEventHandler(afficher_joueur_detail_liste);
                        Show_Search.context1.Items.Add(afficher_joueur_detail_liste_menu);

                        MenuItem afficher_observer_liste_menu = new MenuItem();
                        afficher_observer_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_OBSERVER" + sexe);
                        afficher_observer_liste_menu.Click += new RoutedEventHandler(afficher_observer_liste);
                        Show_Search.context1.Items.Add(afficher_observer_liste_menu);

                        MenuItem afficher_transfert_liste_menu = new MenuItem();
                        afficher_transfert_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_TRAN");
                        afficher_transfert_liste_menu.Click += new RoutedEventHandler(afficher_transfert_liste);
                        Show_Search.context1.Items.Add(afficher_transfert_liste_menu);
                    }
                    catch { }
                    try
                    {
                        MenuItem afficher_equipe_detail_liste_menu = new MenuItem();
                        afficher_equipe_detail_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("EQUIPE_DETAIL_DETAILS");
                        afficher_equipe_detail_liste_menu.Click += new RoutedEventHandler(afficher_equipe_detail_liste);
                        Show_Search.contextEquipe.Items.Add(afficher_equipe_detail_liste_menu);

                        string sexe = "";
                        if (MemoireService.getSexePartie() == 1)
                        {
                            sexe = "_1";
                        }

                        MenuItem afficher_equipe_detail_liste_j_menu = new MenuItem();
                        afficher_equipe_detail_liste_j_menu.Header = MemoireLangue.Langue.GetStringFromResources("EQUIPE_DETAIL_JOUEUR" + sexe);
                        afficher_equipe_detail_liste_j_menu.Click += new RoutedEventHandler(afficher_equipe_detail_liste_j);
                        Show_Search.contextEquipe.Items.Add(afficher_equipe_detail_liste_j_menu);

                        MenuItem afficher_espoir_autre_menu = new MenuItem();
                        afficher_espoir_autre_menu.Header = MemoireLangue.Langue.GetStringFromResources("ESPOIR_EQUIPE");
                        afficher_espoir_autre_menu.Click += new RoutedEventHandler(afficher_espoir_autre);
                        Show_Search.contextEquipe.Items.Add(afficher_espoir_autre_menu);

                        MenuItem afficher_coach_detail_liste_menu = new MenuItem();
                        afficher_coach_detail_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("EQUIPE_DETAIL_DETAILS");
                        afficher_coach_detail_liste_menu.Click += new RoutedEventHandler(afficher_coach_detail_liste);
                        Show_Search.contextCoach.Items.Add(afficher_coach_detail_liste_menu);
                    }
                    catch { }
                    // The index is advanced and MAJArrierre is called before the name is written,
                    // so the entry lands in the new slot. Writing before the increment would put
                    // it in the previous entry's slot.
                    ActuelArriere++;
                    this.MAJArrierre();
                    ArrayArriere[ActuelArriere] = "loupe_back";
                }
            }
        }
        #endregion

        #region  COMMUN A PLUSIEURS PAGES
        private void checkBox1_Checked(object sender, System.Windows.RoutedEventArgs e) //affiche la messagerie
        {
            afficher_messagerie(null, null);
        }
        public void RedirectionAfficherEquipe_CheckedChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            afficher_equipe_detail_liste(null, null); //affichage de l'équipe
        }
        /// <summary>
        /// Shows the transfer page in an emptied grid_centre and records
        /// "afficher_page_transfert_back" as the new history entry.
        /// </summary>
        public void checkBox2_CheckedChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            grid_centre.Children.Clear();
            afficher_page_transfert(null, null);
            ActuelArriere++;
            this.MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_page_transfert_back";
        }
        #endregion

        #region AFfichage
        /// <summary>
        /// Switches to the game design through change_design_to_game(false) only when
        /// show_charger.Erreur is 0. Any other value shows the PARTIE_CORROMPU error popup, and the
        /// game layout is not entered.
        /// </summary>
        public void checkBox1_CheckedChanged(object sender, System.EventArgs e) 
        {
            if (show_charger.Erreur == 0)
            {

                change_design_to_game(false);

            }
            else
            {
                Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("PARTIE_CORROMPU"), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
            }
        }
        /// <summary>
        /// Acts only once show_new_partie.checkBox1 is ticked. With Erreur 0, comboBox1 index 1
        /// opens team creation, index 0 opens team choice, and any other index does nothing. Erreur
        /// 1 shows the POPUP_CHAMP_VIDE popup, and any other Erreur value is ignored.
        /// </summary>
        public void checkBox3_CheckedChanged(object sender, System.EventArgs e) 
        {
            if (show_new_partie.checkBox1.IsChecked == true)
            {
                if (show_new_partie.Erreur == 0)
                {
                    if (show_new_partie.comboBox1.SelectedIndex == 1)
                    {
                        afficher_creation_equipe();
                    }
                    else if (show_new_partie.comboBox1.SelectedIndex == 0)
                    {
                        Afficher_choix_equipe(0);
                    }
                }
                else if (show_new_partie.Erreur == 1)
                {
                    Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("POPUP_CHAMP_VIDE"), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                }
            }
        }

        /// <summary>
        /// Rebuilds the observer context menu on every call, clearing it first so repeated events
        /// do not stack duplicate entries. With comboBox2 at index 4, only the LISTE_FICHE entry is
        /// offered. Every other index gets the same three entries as context1 on the search
        /// results.
        /// </summary>
        public void checkBox4_CheckedChanged(object sender, System.EventArgs e)
        {//affiche les infos du joueur

            Show_Observer.cmenuObserver.Items.Clear();
            if (Show_Observer.comboBox2.SelectedIndex == 4)
            {
                string sexe = "";
                if (MemoireService.getSexePartie() == 1)
                {
                    sexe = "_1";
                }
                MenuItem afficher_joueur_detail_liste_menu = new MenuItem();
                afficher_joueur_detail_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_FICHE" + sexe);
                afficher_joueur_detail_liste_menu.Click += new RoutedEventHandler(afficher_joueur_detail_liste);
                Show_Observer.cmenuObserver.Items.Add(afficher_joueur_detail_liste_menu);
            }
            else
            {
                Show_Observer.cmenuObserver.Items.Clear();
                string sexe = "";
                if (MemoireService.getSexePartie() == 1)
                {
                    sexe = "_1";
                }

                MenuItem afficher_joueur_detail_liste_menu = new MenuItem();
                afficher_joueur_detail_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_FICHE" + sexe);
                afficher_joueur_detail_liste_menu.Click += new RoutedEventHandler(afficher_joueur_detail_liste);
                Show_Observer.cmenuObserver.Items.Add(afficher_joueur_detail_liste_menu);

                MenuItem afficher_observer_liste_menu = new MenuItem();
                afficher_observer_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_OBSERVER" + sexe);
                afficher_observer_liste_menu.Click += new RoutedEventHandler(afficher_observer_liste);
                Show_Observer.cmenuObserver.Items.Add(afficher_observer_liste_menu);

                MenuItem afficher_transfert_liste_menu = new MenuItem();
                afficher_transfert_liste_menu.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_TRAN");
                afficher_transfert_liste_menu.Click += new RoutedEventHandler(afficher_transfert_liste);
                Show_Observer.cmenuObserver.Items.Add(afficher_transfert_liste_menu);
            }
        }
        public void checkBox5_CheckedChanged(object sender, System.EventArgs e)
        {//affiche l'équipe
            afficher_equipe_detail_liste(null, null);
        }
        public void checkBox6_CheckedChanged(object sender, System.EventArgs e) //affiche les stat
        {
            afficher_stats(null, null);
        }
        public void checkBox7_CheckedChanged(object sender, System.EventArgs e) //affiche la ligue
        {
            afficher_ligue(null, null);
        }
        /// <summary>
        /// Only records a back-history entry for the league calendar; nothing is drawn in this
        /// handler, and unticking records nothing. Handlers 9 to 12 below follow the same pattern,
        /// each with its own entry name.
        /// </summary>
        public void checkBox8_CheckedChanged(object sender, System.Windows.RoutedEventArgs e) // affiche le calendrier actuel
        {
            CheckBox sendeur = (CheckBox)sender;
            if (sendeur.IsChecked == true)
            {


                ActuelArriere++;
                this.MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_calendrier_ligue_autre_back";
                // ComplementArriere holds the extra value for the entry at the same index. Here
                // that is LigueIDLooked, so the entry carries which league was being viewed.
                ComplementArriere[ActuelArriere] = LigueIDLooked;
            }
        }
        public void checkBox9_CheckedChanged(object sender, System.Windows.RoutedEventArgs e) // affiche le classement
        {
            CheckBox sendeur = (CheckBox)sender;

            if (sendeur.IsChecked == true)
            {


                ActuelArriere++;
                this.MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_classement_autre_back";
                ComplementArriere[ActuelArriere] = LigueIDLooked;
            }
        }
        public void checkBox10_CheckedChanged(object sender, System.Windows.RoutedEventArgs e) // affiche la coupe
        {
            CheckBox sendeur = (CheckBox)sender;
            if (sendeur.IsChecked == true)
            {


                ActuelArriere++;
                this.MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_coupe_back";
                ComplementArriere[ActuelArriere] = LigueIDLooked;
            }
        }
        public void checkBox11_CheckedChanged(object sender, System.Windows.RoutedEventArgs e) // affiche la derniere journee
        {
            CheckBox sendeur = (CheckBox)sender;
            if (sendeur.IsChecked == true)
            {


                ActuelArriere++;
                this.MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_derniere_journee_back";
                ComplementArriere[ActuelArriere] = LigueIDLooked;
            }
        }
        public void checkBox12_CheckedChanged(object sender, System.Windows.RoutedEventArgs e) // affiche les stats de la ligue
        {
            CheckBox sendeur = (CheckBox)sender;
            if (sendeur.IsChecked == true)
            {


                ActuelArriere++;
                this.MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_stat_ligue_back";
                ComplementArriere[ActuelArriere] = LigueIDLooked;
            }
        }
        #endregion

        #region MATCH 
        /// <summary>
        /// Runs when the pre-match checkbox is ticked. It refreshes standings, calendar and
        /// statistics, then shows the message view. The message view is shown even when the refresh
        /// fails, because that call sits outside the try.
        /// </summary>
        public void Enlever_prematch(object sender, RoutedEventArgs e)
        {
            try
            {
                SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                cn.Open();


                // ListeClassement(0) runs before PartieClassement.RemplirClassement, the same
                // order RetourMatch uses.
                BPM2014.SVC.Championnats.Championnats_SVC.ListeClassement(0);
                PartieClassement.RemplirClassement();
                // Both change flags are raised before the fill calls, and Calendrier_a_change is
                // lowered once they finish. Ligue_a_change is left at 1.
                Ligue_a_change = 1;
                              Calendrier_a_change = 1;

                // The calendar and statistics fill methods take the open connection, so both must
                // run before it is closed.
                PartieProchainsMatchs.RemplirCalendrier(cn);
                PartieStat.RemplirStatistiques(cn);
                Calendrier_a_change = 0;
                cn.Close();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour enlever pre match", ex);
            }
            afficher_messagerie(null, null);
        }
        /// <summary>
        /// Restores the normal layout after a match, refreshes standings and statistics, resumes
        /// the ambient music and shows the messages. Unlike Enlever_prematch, it does not refill
        /// the calendar. The music resumes only when the refresh succeeds, since
        /// MettreEnLectureApresMatch sits after it in the same try.
        /// </summary>
        public void RetourMatch(object sender, RoutedEventArgs e)
        {
            SetImagefond(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\design\\in game\\" + DesignChoisi + "_autre2.bmp");
            fond_composition.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            Conteneur_principal.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
            //mise en lecture des musiques d'ambiance après match
            try
            {
                SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                cn.Open();
                BPM2014.SVC.Championnats.Championnats_SVC.ListeClassement(0);
                Ligue_a_change = 1;
                Calendrier_a_change = 1;
                PartieClassement.RemplirClassement();
                PartieStat.RemplirStatistiques(cn);
                Calendrier_a_change = 0;
                cn.Close();
                //mettre en lecture la musique d'ambiance en lecture
                PartieMusique.MettreEnLectureApresMatch();
            }
            catch (Exception ex)
            {
                // This log entry is labelled with the window type and the current method name
                // instead of a fixed message.
                Transverse.Helper.Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            afficher_messagerie(null, null);
        }

        #endregion

        #region MENUS

        public void Retour_virer(object sender, RoutedEventArgs e)
        {
            afficher_composition(null, null);
        }
        #region Menu en jeu 
        /// <summary>
        /// Close raises the window's Closing event, whose handlers can still cancel it.
        /// </summary>
        private void Quitter_Game(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Stops the background threads and drops references held by the window, then forces a
        /// garbage collection. Each Abort has its own empty catch, so a null or finished thread
        /// does not prevent the others from being aborted. Failures while clearing fields are
        /// logged, and GC.Collect runs whether or not they succeeded.
        /// </summary>
        private void SupprimerVariables()
        {
            try
            {
                try { thread1.Abort(); }
                catch { }
                try { thread2.Abort(); }
                catch { }
                try { thread3.Abort(); }
                catch { }
                try { thread4.Abort(); }
                catch { }
                try { thread_chargement_joueurs.Abort(); }
                catch { }

                StockageOperateur = null;
                StockageLast = null;
                CorrespondanceDataGrid = null;
                CorrespondanceFiltre = null;
                CorrespondanceTrue = null;

                if (fond_composition != null)
                {
                    fond_composition = null;
                }

                PartieAvancement = null;
                ShowPrematch = null;
                LibererMemoire();

                Possibilites = null;
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Erreur suppression", ex);
            }
            try
            {
                System.GC.Collect();
            }
            catch { }
        }
        /// <summary>
        /// Asks for confirmation and, only on a true result, stops the notes worker and returns to
        /// the main menu. A false or null popup result leaves the game as it is.
        /// </summary>
        private void Back_Menu(object sender, RoutedEventArgs e)
        {
            bool? val = Afficher_pop_up(0, MemoireLangue.Langue.RM.GetString("MENU_CONFIRMATION") + " " + MemoireLangue.Langue.RM.GetString("QUIT_CONFIRMATION_2"), MemoireLangue.Langue.RM.GetString("QUIT"));
            if (val == true)
            {
                // Starts the secondary progress display; the wait loop below advances it once per
                // check.
                partie_avancement.InitAvancement2Delegate(0, 5000);
                // Any exception from ReleaseMutex is swallowed, so the shutdown continues either
                // way.
                try { MemoireService._mutexMajNotes.ReleaseMutex(); }
                catch { }
                // The worker is told to finish through _isThreadFini and then polled. Sleep(0)
                // makes the UI thread give up the rest of its time slice between checks while the
                // progress display advances.
                BPM2014.Modules.Services.ThreadMajNotes._isThreadFini = true;
                while (MemoireService._majNotesJoueurs != null && MemoireService._majNotesJoueurs.IsAlive)
                {
                    partie_avancement.AvancementPlus2Delegate();
                    System.Threading.Thread.Sleep(0);
                }
              
                // As in the closing path, Join is skipped when _majNotesJoueurs is null.
                if (MemoireService._majNotesJoueurs != null)
                {
                    MemoireService._majNotesJoueurs.Join();
                }

                // The progress display is hidden and the main menu shown only after Join has
                // returned, that is, once the worker has ended.
                PartieAvancement.CacherAvancement2();
                this.Afficher_Menu_Principal();
            }
        }
        /// <summary>
        /// Runs on every attempt to close the window. The user is asked to confirm, and a refusal
        /// cancels the close. A confirmation leaves Steam, stops the notes worker, clears the
        /// window's state, and restores the display mode when AncienFenetre is false.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // The check passes when all four thread fields are null, or when all four threads
                // have finished.
                if ((thread1 == null && thread2 == null && thread3 == null && thread4 == null) || ((thread1.IsAlive == false && thread2.IsAlive == false && thread3.IsAlive == false && thread4.IsAlive == false)))
                {
                    bool? val = Afficher_pop_up(0, MemoireLangue.Langue.RM.GetString("QUIT_CONFIRMATION") + " " + MemoireLangue.Langue.RM.GetString("QUIT_CONFIRMATION_2"), MemoireLangue.Langue.RM.GetString("QUIT"));
                    if (val == true)
                    {
                        Memoire.Steam.Steam_Memoire.QuitterSteam();

                        //Fermeture du thread majNotesJoueurs
                        partie_avancement.InitAvancement2Delegate(0, 5000);
                        try
                        {
                            MemoireService._mutexMajNotes.ReleaseMutex();
                            BPM2014.Modules.Services.ThreadMajNotes._isThreadFini = true;
                            while (MemoireService._majNotesJoueurs != null && MemoireService._majNotesJoueurs.IsAlive)
                            {
                                partie_avancement.AvancementPlus2Delegate();
                                System.Threading.Thread.Sleep(0);
                            }
                        }
                        catch { }

                        if (MemoireService._majNotesJoueurs != null)
                        {
                            MemoireService._majNotesJoueurs.Join();
                        }
                        try
                        {
                            // SupprimerVariables runs only after the notes worker has been joined.
                            // It logs its own errors, and anything else it throws is swallowed
                            // here so the close goes ahead.
                            SupprimerVariables();
                        }
                        catch { }
                        // When AncienFenetre is false, the display mode is set to Ex_Width by
                        // Ex_Height through the Win32 ChangeDisplaySettings call. dmSize must hold
                        // the structure's size. dmFields marks width and height as the only fields
                        // to apply, so colour depth and refresh rate are left as they are. A flags
                        // value of 0 changes the mode dynamically for the current session without
                        // writing it to the registry.
                        if (!AncienFenetre)
                        {
                            BPM2014.frmSaisiesBoutons.DEVMODE devmode = new DEVMODE();
                            devmode.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
                            devmode.dmPelsWidth = Ex_Width;
                            devmode.dmPelsHeight = Ex_Height;
                            devmode.dmFields = DEVMODE.DM_PELSWIDTH | DEVMODE.DM_PELSHEIGHT;
                            BPM2014.frmSaisiesBoutons.ChangeDisplaySettings(ref devmode, 0);
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Closing is refused while any of thread1 to thread4 is alive: the
                    // SIMULATION_ENCOURS popup is shown and Cancel keeps the window open.
                    Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("SIMULATION_ENCOURS"), MemoireLangue.Langue.GetStringFromResources("SIMULATION"));
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // An exception here is logged, and the close then proceeds unless Cancel had
                // already been set to true.
                Transverse.Helper.Monitoring.Exception(ex, "Form1 > windows_closing");
            }
        }
        #endregion

        /// <summary>
        /// Only Space is handled; it sets StopSimulation to true, and nothing in this handler
        /// resets it.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            //Ok sert à forcer l'arret de la simulation si besoins 
            if (e.Key == Key.Space)
            {
                StopSimulation = true;
            }
        }
        #region Réponse contrats

        #region Joueurs
        /// <summary>
        /// Reads the contract id from the clicked Hyperlink's Tag. A Tag that cannot be converted
        /// becomes 0, and Convert.ToInt32 also gives 0 for a null Tag; any id not above 0 is
        /// skipped. The message view is redrawn in every case, even when the id is rejected or the
        /// service call fails.
        /// </summary>
        public void accepter_pret(object sender, RoutedEventArgs e)
        {
            Hyperlink link = (Hyperlink)sender;
            int idCont = 0;
            try { idCont = Convert.ToInt32(link.Tag); }
            catch { idCont = 0; }
            if (idCont > 0)
            {
                try
                {
                    SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    cn.Open();
                    PretService.AccepterPretUser(cn, idCont);
                    cn.Close();
                }
                catch (Exception ex)
                {
                    Transverse.Helper.Monitoring.Exception("Probleme pour accepter le pret,", ex);
                }
            }
            afficher_messagerie(null, null);
        }
        /// <summary>
        /// Same flow as accepter_pret, but it calls PretService.RefuserPretUser.
        /// </summary>
        public void refuser_pret(object sender, RoutedEventArgs e)
        {
            Hyperlink link = (Hyperlink)sender;
            int idCont = 0;
            try { idCont = Convert.ToInt32(link.Tag); }
            catch { idCont = 0; }
            if (idCont > 0)
            {
                try
                {
                    SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    cn.Open();
                    PretService.RefuserPretUser(cn, idCont);
                    cn.Close();
                }
                catch (Exception ex)
                {
                    Transverse.Helper.Monitoring.Exception("Probleme pour refuser le pret,", ex);
                }
            }
            afficher_messagerie(null, null);
        }
        /// <summary>
        /// Same flow as accepter_pret, but it calls TransfertsService.AccepterTransfertUser.
        /// </summary>
        public void accepter_transfert(object sender, RoutedEventArgs e)
        {
            Hyperlink link = (Hyperlink)sender;
            int idCont = 0;
            try { idCont = Convert.ToInt32(link.Tag); }
            catch { idCont = 0; }
            if (idCont > 0)
            {
                try
                {
                    SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    cn.Open();
                    TransfertsService.AccepterTransfertUser(cn, idCont);
                    cn.Close();
                }
                catch (Exception ex)
                {
                    Transverse.Helper.Monitoring.Exception("Probleme pour accepter le transfert,", ex);
                }
            }
            afficher_messagerie(null, null);
        }
        /// <summary>
        /// Same flow as accepter_pret, but it calls TransfertsService.RefuserTransfertUser.
        /// </summary>
        public void refuser_transfert(object sender, RoutedEventArgs e)
        {
            Hyperlink link = (Hyperlink)sender;
            int idCont = 0;
            try { idCont = Convert.ToInt32(link.Tag); }
            catch { idCont = 0; }
            if (idCont > 0)
            {
                try
                {
                    SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    cn.Open();
                    TransfertsService.RefuserTransfertUser(cn, idCont);
                    cn.Close();
                }
                catch (Exception ex)
                {
                    Transverse.Helper.Monitoring.Exception("Probleme pour refuser le transfert,", ex);
                }
            }
            afficher_messagerie(null, null);
        }
        #endregion

        #region Coaches
        /// <summary>
        /// Accepts a coach contract offer found from the link's Tag id. The id goes straight to the
        /// lookup without a range test, and a null result skips the accept. The message view is
        /// redrawn only when everything succeeds, since afficher_messagerie sits inside the try.
        /// </summary>
        public void accepter_offre(object sender, RoutedEventArgs e)
        {
            try
            {
                Hyperlink link = (Hyperlink)sender;
                int idCont = 0;
                try { idCont = Convert.ToInt32(link.Tag); }
                catch { idCont = 0; }

                BPM2014_METIER.Contrats.ContratCoach cont = BPM2014.SVC.Contrats.Contrats_SVC.rechercherContratsPendingsCoachParId(idCont);
                if (cont != null)
                {
                    // An Equipe_id of 0 takes the AccepterContratCoachLibre path, and any other
                    // team id takes AccepterContratCoachNonLibre. Both receive the coach id and a
                    // ContratChoixCoach built from it and the pending contract.
                    if (Memoire.Partie.Partie_Memoire.Equipe_id == 0)
                    {
                        SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                        cn.Open();
                        BPM2014.SVC.Contrats.Contrats_SVC.AccepterContratCoachLibre(Memoire.Partie.Partie_Memoire.Coach_id, new ContratChoixCoach(Memoire.Partie.Partie_Memoire.Coach_id, cont), cn);
                        cn.Close();
                    }
                    else
                    {
                        SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                        cn.Open();
                        BPM2014.SVC.Contrats.Contrats_SVC.AccepterContratCoachNonLibre(Memoire.Partie.Partie_Memoire.Coach_id, new ContratChoixCoach(Memoire.Partie.Partie_Memoire.Coach_id, cont), cn);
                        cn.Close();
                    }
                }
                afficher_messagerie(null, null);
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme poru accepter une offre de contrat venue d'une autre équipe,", ex);
            }
        }
        /// <summary>
        /// Rejects a coach offer by deleting the pending contract found from the link's Tag,
        /// passing null as the connection to supprimerContratPending. This handler does not redraw
        /// the message view.
        /// </summary>
        public void refuser_offre(object sender, RoutedEventArgs e)
        {
            try
            {
                Hyperlink link = (Hyperlink)sender;
                int idCont = 0;
                try { idCont = Convert.ToInt32(link.Tag); }
                catch { idCont = 0; }

                BPM2014_METIER.Contrats.ContratCoach cont = BPM2014.SVC.Contrats.Contrats_SVC.rechercherContratsPendingsCoachParId(idCont);
                if (cont != null)
                {
                    BPM2014.SVC.Contrats.Contrats_SVC.supprimerContratPending(cont, null);
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme poru refuser une offre de contrat venue d'une autre équipe,", ex);
            }
        }
        #endregion

        #endregion
        #region FOND
        /// <summary>
        /// Makes the image at path p the window background. UniformToFill scales it to cover the
        /// whole window while keeping its aspect ratio, cropping whatever overflows.
        /// </summary>
        private void SetImagefond(string p)
        {
            ImageBrush img = new ImageBrush();
            img.ImageSource = Transverse.Helper.Utils.GetImageSourceFromString(p);
            img.Stretch = Stretch.UniformToFill;
            this.Background = img;
        }

        private void ChangerFond(string nom)
        {
        }
        #endregion

        #endregion

        #endregion

        #region CHAMPIONNAT

        #endregion

        #region BOUTONS POur bienvenu
        /// <summary>
        /// Enables or disables Grid_Centrale; in WPF a disabled element also disables input to
        /// every element inside it.
        /// </summary>
        public void EnableGridPrincipale(bool val)
        {
            Grid_Centrale.IsEnabled = val;
        }

        #endregion

    }




}

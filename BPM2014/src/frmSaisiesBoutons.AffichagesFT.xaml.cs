/*
 * Handles the events of the main game window that replace the view in grid_centre, and the handler
 * that saves a newly created team. Most view handlers follow one pattern: ChangerFond picks a
 * background, ActuelFonction and ActuelNom record the current function and title key,
 * LibererMemoire runs, grid_centre is cleared and a new user control is added, and in most of them
 * the back-history pointer ActuelArriere is advanced, MAJArrierre is called and ArrayArriere (with
 * ComplementArriere for an id) receives the key used to come back. Player, match and league views
 * read the shared fields Joueuri, Matchi, LigueJoueur and LigueIDLooked, and hyperlink handlers
 * fill Joueuri or Matchi from the link's Tag first. The team-creation handler validates the form
 * and writes the team, arena and roster changes to the SQL Server CE database. It then may
 * generate default players and opens the team choice view.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using BPM2014;
using WELVIVO;
using BPM2014_METIER;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Joueurs;
using Classes;
using CommonControls;
using Memoire.Partie;
using Microsoft.Win32;
using MemoireLangue;


using PieChartCustom;
using LinesSeriesCustom;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Classes;
using System.Windows.Media;
using Transverse.Helper;
using BPM2014_DAO;

using CONSTANTES;
using System.Data.SqlServerCe;
using MemoireLangue;
using WELVIVO;
using System.Windows.Media.Animation;


namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour frmSaisiesBoutons.xaml
    /// </summary>
    public partial class frmSaisiesBoutons : Window
    {
        /// <summary>
        /// Validates the team-creation form, saves the team to the database and moves on to the
        /// team choice view. All five text boxes must be filled, both colour combos must be chosen
        /// and different, and equipeid must be positive; otherwise the empty-field popup is shown
        /// and the form is re-enabled. On the success path the form stays disabled, because
        /// IsEnabled is not set back to true there.
        /// </summary>
        public void creer_team_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // tout stays true only if every check below passes, and a failure in either check is
            // enough to show the popup.
            bool tout = true;

            if (((creer_team.textBox0.Text.Length == 0) || (creer_team.textBox1.Text.Length == 0) || (creer_team.textBox2.Text.Length == 0) || (creer_team.textBox3.Text.Length == 0) || (creer_team.textBox4.Text.Length == 0)))
            {
                tout = false;
            }

            // Both colour combos index the same list, so equal indices would give identical home
            // and away colours; -1 means nothing was picked.
            if ((creer_team.comboBox3.SelectedIndex == -1) || (creer_team.comboBox4.SelectedIndex == -1) || (creer_team.comboBox4.SelectedIndex == creer_team.comboBox3.SelectedIndex))
            {
                tout = false;
            }
            // A non-positive equipeid gets the same empty-field popup as missing input, even when
            // every field is filled.
            if (creer_team.equipeid > 0)
            {
                if (tout)
                {
                    // The form is disabled before the database work and is enabled again only on
                    // the database failure path or on the popup paths.
                    creer_team.IsEnabled = false;
                    int ennemy1 = 0;
                    // Index 0 of each rival combo means no rival. Only indices from 1 upward are
                    // mapped to a team id through ListeEquipe, so ennemy1 and ennemy2 otherwise
                    // stay 0.
                    if (creer_team.comboBox1.SelectedIndex > 0)
                    {
                        ennemy1 = creer_team.ListeEquipe[creer_team.comboBox1.SelectedIndex];
                    }

                    int ennemy2 = 0;
                    if (creer_team.comboBox2.SelectedIndex > 0)
                    {
                        ennemy2 = creer_team.ListeEquipe[creer_team.comboBox2.SelectedIndex];
                    }

                    // Normalises the rivals so that a single rival always sits in the first slot
                    // and the same team is never stored twice. Example: comboBox1 at 0 and
                    // comboBox2 at 3 gives ennemy1 = ListeEquipe[3] and ennemy2 = 0, and the
                    // combos become 3 and 0. Both combos at 5 keep that id in slot one and put 0
                    // in slot two. Both at 0 leave both ids at 0.
                    if ((ennemy2 == ennemy1) || ((ennemy1 == 0) && (ennemy2 > 0)))
                    {
                        ennemy1 = ennemy2;
                        creer_team.comboBox1.SelectedIndex = creer_team.comboBox2.SelectedIndex;
                        ennemy2 = 0;
                        creer_team.comboBox2.SelectedIndex = 0;
                    }


                    // The colours come from creer_team.liste at the combo indices checked above,
                    // so both indices are non-negative here. They are stored later as ARGB
                    // integers.
                    System.Drawing.Color normal = creer_team.liste[creer_team.comboBox3.SelectedIndex];
                    System.Drawing.Color secondaire = creer_team.liste[creer_team.comboBox4.SelectedIndex];

                    SqlCeParameter osqlparNom_Complet = new SqlCeParameter("@nomcomplet", SqlDbType.NVarChar);
                    osqlparNom_Complet.Value = creer_team.textBox0.Text;
                    SqlCeParameter osqlparNom_Court = new SqlCeParameter("@nomcourt", SqlDbType.NVarChar);
                    osqlparNom_Court.Value = creer_team.textBox1.Text;
                    SqlCeParameter osqlparpresident = new SqlCeParameter("@president", SqlDbType.NVarChar);
                    osqlparpresident.Value = creer_team.textBox4.Text;
                    SqlCeParameter osqlparville = new SqlCeParameter("@ville", SqlDbType.NVarChar);
                    osqlparville.Value = creer_team.textBox3.Text;
                    // historique is always written empty for a created team.
                    SqlCeParameter osqlparhistorique = new SqlCeParameter("@historique", SqlDbType.NText);
                    osqlparhistorique.Value = "";
                    SqlCeParameter osqlparabrev = new SqlCeParameter("@abrev", SqlDbType.NVarChar);
                    osqlparabrev.Value = creer_team.textBox2.Text;
                    // The arena name is the abbreviation from textBox2 followed by " arena", so
                    // "PAR" gives "PAR arena".
                    string nom_salle = creer_team.textBox2.Text + " arena";
                    // Builds a logo file name from the full team name, with spaces and apostrophes
                    // turned into underscores. A counter is then added until no PNG of that name
                    // exists under images\logos\Clubs, relative to the working directory. Example:
                    // "Club d'Ici" becomes "Club_d_Ici"; if Club_d_Ici.png exists it tries
                    // Club_d_Ici0, then Club_d_Ici1, and so on. Only the name is stored; this
                    // method writes no file.
                    string nom_img = (creer_team.textBox0.Text).Replace(" ", "_");
                    nom_img = nom_img.Replace("'", "_");
                    int j = 0;
                    string temp = nom_img;
                    while (System.IO.File.Exists("images\\logos\\Clubs\\" + temp + ".png"))
                    {
                        temp = nom_img + j.ToString();
                        j++;
                    }
                    nom_img = temp;
                    SqlCeParameter osqlparabrev_logo = new SqlCeParameter("@abrev_logo", SqlDbType.NVarChar);
                    osqlparabrev_logo.Value = nom_img;
                    // Any database failure is logged, the form is re-enabled and the method
                    // returns without generating players or opening the team choice view. The
                    // connection is not closed when an exception is thrown.
                    try
                    {
                        SqlCeConnection conn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                        conn.Open();
                        // ORDER BY budget ASC with ExecuteScalar keeps the first column of the
                        // first row, which is the lowest budget among the teams of championnatId.
                        // With no rows, ExecuteScalar returns null and Convert.ToInt64 turns that
                        // into 0.
                        IDbCommand somme = new SqlCeCommand("SELECT budget FROM DYN_equipe WHERE championnat_id=@championnat ORDER BY budget ASC", conn);
                        somme.Parameters.Add(new SqlCeParameter("@championnat", creer_team.championnatId));
                        long min = Convert.ToInt64(somme.ExecuteScalar());
                        // The wage bill is 40 percent of that lowest budget, rounded to a whole
                        // number: a minimum of 1,250,000 gives 500,000.
                        long mas = Convert.ToInt64(Math.Round(0.4 * min, 0));
                        somme.Dispose();
                        // Overwrites the existing team row identified by equipeid instead of
                        // inserting one. The team takes the lowest budget of its championship and
                        // fixed starting values for hall capacity, supporters, renown and
                        // cohesion. It also gets the chosen rivals, colours, names and logo name,
                        // with AnneeDebut as its creation year.
                        IDbCommand update = new SqlCeCommand("UPDATE DYN_equipe SET ennemie_1=@ennemie1,capacite_salle=1000,renomee_mondiale=1,ennemie_2=@ennemie2, supporter=2000,budget=@budget,renomee=1, masse_salariale=@masse,couleur_home=@couleurhome, couleur_away=@couleuraway, cohesion=1, nom_equipe=@nomcomplet, nom_court_equipe=@nomcourt, creation=@creation, president=@president, abrev_logo=@abrev_logo, abrev_nom=@abrev, ville=@ville, historique=@historique WHERE id_equipe=@idequipe ", conn);
                        update.Parameters.Add(new SqlCeParameter("@ennemie1", ennemy1));
                        update.Parameters.Add(new SqlCeParameter("@ennemie2", ennemy2));
                        update.Parameters.Add(new SqlCeParameter("@budget", min));
                        update.Parameters.Add(new SqlCeParameter("@masse", mas));
                        update.Parameters.Add(new SqlCeParameter("@couleurhome", normal.ToArgb()));
                        update.Parameters.Add(new SqlCeParameter("@couleuraway", secondaire.ToArgb()));
                        update.Parameters.Add(new SqlCeParameter("@creation", AnneeDebut));
                        update.Parameters.Add(new SqlCeParameter("@idequipe", creer_team.equipeid));
                        update.Parameters.Add(osqlparNom_Complet);
                        update.Parameters.Add(osqlparNom_Court);
                        update.Parameters.Add(osqlparpresident);
                        update.Parameters.Add(osqlparville);
                        update.Parameters.Add(osqlparhistorique);
                        update.Parameters.Add(osqlparabrev);
                        update.Parameters.Add(osqlparabrev_logo);
                        update.ExecuteNonQuery();
                        update.Dispose();
                        SqlCeParameter ocmdparNomSalle = new SqlCeParameter("@nomsalle", SqlDbType.NVarChar);
                        ocmdparNomSalle.Value = nom_salle;
                        // Renames the arena row already linked to the team; no arena row is
                        // created here.
                        IDbCommand creeSalle = new SqlCeCommand("UPDATE DYN_salle SET nom_stade=@nomsalle WHERE id_equipe=@idequipe ", conn);
                        creeSalle.Parameters.Add(ocmdparNomSalle);
                        creeSalle.Parameters.Add(new SqlCeParameter("@idequipe", creer_team.equipeid));
                        creeSalle.ExecuteNonQuery();
                        creeSalle.Dispose();
                        // Every player currently attached to this team gets team_id 0, so the team
                        // starts with no roster before default players may be generated below.
                        IDbCommand create_player = new SqlCeCommand("UPDATE DYN_joueur SET team_id=0 WHERE team_id=@idequipe", conn);
                        create_player.Parameters.Add(new SqlCeParameter("@idequipe", creer_team.equipeid));
                        create_player.ExecuteNonQuery();
                        create_player.Dispose();
                        conn.Close();
                        conn.Dispose();
                    }
                    catch (Exception e2)
                    {
                        Transverse.Helper.Monitoring.Exception("Update creation equipe mousedown,", e2);
                        creer_team.IsEnabled = true;
                        return;
                    }

                    // IsChecked is a nullable bool, so comparing it with true treats both
                    // unchecked and indeterminate as no.
                    if (creer_team.checkBox_defaut.IsChecked == true)
                    {
                        // Runs only after the database updates succeeded, because the catch block
                        // returns before this point.
                        creer_equipe.GenererJoueursDefauts(creer_team.equipeid);
                    }
                    // equipeid is passed on so that the team choice view opens on the team just
                    // written.
                    Afficher_choix_equipe(creer_team.equipeid);
                }
                else
                {
                    // Reached when equipeid is positive but a field or colour check failed.
                    Afficher_pop_up(1, Langue.GetStringFromResources("POPUP_CHAMP_VIDE"), Langue.GetStringFromResources("POPUP_ERREUR"));
                    creer_team.IsEnabled = true;
                }
            }
            else
            {
                Afficher_pop_up(1, Langue.GetStringFromResources("POPUP_CHAMP_VIDE"), Langue.GetStringFromResources("POPUP_ERREUR"));
                creer_team.IsEnabled = true;
            }
        }

        /// <summary>
        /// Opens the finance view. Its back entry uses the "_bis" key, and ComplementArriere is not
        /// written.
        /// </summary>
        public void afficher_finances(object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");
            ActuelFonction = "afficher_finances";
            ActuelNom = "SOUS_MENU_FINANCE";
            // LibererMemoire runs before ShowFinance is assigned, so the new view is created after
            // the previous ones are released.
            LibererMemoire();
            ShowFinance = new finance();
            grid_centre.Children.Clear();
            grid_centre.Children.Add(ShowFinance);
            // History step shared by most views: the pointer moves forward, MAJArrierre is called
            // at the new position, and then the key used to return here is stored in that slot.
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_finances_bis";
        }

        /// <summary>
        /// Only sets the recruitment background, clears the current function and title, and calls
        /// LibererMemoire. grid_centre is left unchanged and no history entry is added.
        /// </summary>
        public void afficher_info_equipe(object sender, RoutedEventArgs e)
        {
            ChangerFond("recrutement");
            ActuelFonction = "";
            ActuelNom = "";
            LibererMemoire();
        }

        /// <summary>
        /// Opens the detail view of the player held in Joueuri; nothing happens when Joueuri is 0
        /// or negative.
        /// </summary>
        public void afficher_joueur_detail_liste(object sender, RoutedEventArgs e)
        {
            if (Joueuri > 0)
            {
                ChangerFond("recrutement");
                ActuelFonction = "";
                ActuelNom = "";
                // Joueuri is copied before LibererMemoire and written back after it. The detail
                // view is therefore built with the id the handler started with, even if that call
                // resets the field.
                int ok = Joueuri;
                ActuelArriere = ActuelArriere + 1;
                MAJArrierre();
                // The back entry keeps the player id in ComplementArriere alongside the return
                // key.
                ArrayArriere[ActuelArriere] = "afficher_joueur_detail_liste_back";
                ComplementArriere[ActuelArriere] = Joueuri;
                LibererMemoire();
                Joueuri = ok;
                // afficher_equipe_detail_Hyperlink is handed to the view so that team links inside
                // it navigate through this window.
                show_joueur_detail = new joueur_detail(Joueuri, new RoutedEventHandler(afficher_equipe_detail_Hyperlink));
                // When _joueur is null, the history entry has already been pushed but grid_centre
                // is not cleared or refilled here.
                if (show_joueur_detail._joueur != null)
                {
                    grid_centre.Children.Clear();
                    // Fills the action menu of the detail view with this window's observe and
                    // transfer handlers, passing the player's sex and id.
                    joueur_detail.setMenuItemsBoutonAction(show_joueur_detail.cmenuAction, afficher_observer_liste, afficher_transfert_liste, show_joueur_detail._joueur.EtatCivil.Sexe, Joueuri);
                    grid_centre.Children.Add(show_joueur_detail);
                    show_joueur_detail.hpEquipe.Click += new RoutedEventHandler(afficher_equipe_detail_liste);
                    show_joueur_detail.checkBox1.Checked += new RoutedEventHandler(Retour_virer);
                }
            }
        }

        /// <summary>
        /// Same as afficher_joueur_detail_liste, but the player id is first read from the Tag of
        /// the clicked Hyperlink. sender must be a Hyperlink, or the cast throws.
        /// </summary>
        public void afficher_joueur_detail_Hyperlink(object sender, RoutedEventArgs e)
        {
            Hyperlink myHL = (Hyperlink)sender;
            // Any Tag that Convert.ToInt32 cannot handle, such as non-numeric text, sets Joueuri
            // to 0 and the handler then does nothing. A null Tag also converts to 0.
            try
            {
                Joueuri = Convert.ToInt32(myHL.Tag);
            }
            catch
            {
                Joueuri = 0;
            }

            if (Joueuri > 0)
            {
                ChangerFond("recrutement");
                ActuelFonction = "";
                ActuelNom = "";
                int passage = Joueuri;
                ActuelArriere = ActuelArriere + 1;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_joueur_detail_liste_back";
                ComplementArriere[ActuelArriere] = Joueuri;
                LibererMemoire();
                Joueuri = passage;
                show_joueur_detail = new joueur_detail(Joueuri, new RoutedEventHandler(afficher_equipe_detail_Hyperlink));
                if (show_joueur_detail._joueur != null)
                {
                    grid_centre.Children.Clear();
                    joueur_detail.setMenuItemsBoutonAction(show_joueur_detail.cmenuAction, afficher_observer_liste, afficher_transfert_liste, show_joueur_detail._joueur.EtatCivil.Sexe, Joueuri);
                    grid_centre.Children.Add(show_joueur_detail);
                    show_joueur_detail.hpEquipe.Click += new RoutedEventHandler(afficher_equipe_detail_liste);
                    show_joueur_detail.checkBox1.Checked += new RoutedEventHandler(Retour_virer);
                }
            }
        }

        /// <summary>
        /// Opens the league view for LigueIDLooked. Its calendar, ranking and stats buttons are
        /// routed to the "autre" handlers.
        /// </summary>
        public void afficher_ligue(object sender, RoutedEventArgs e)
        {
            ChangerFond("salle");
            ActuelFonction = "";
            ActuelNom = "";
            // Here the history pointer advances before LibererMemoire. The back key and league id
            // are stored only after the league view is built.
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            LibererMemoire();
            grid_centre.Children.Clear();
            Show_ligue = new ligue(LigueIDLooked, new RoutedEventHandler(afficher_joueur_detail_Hyperlink), new MouseButtonEventHandler(Joueur_Image_Clic));
            Show_ligue.button_calendrier.Click += new RoutedEventHandler(afficher_calendrier_ligue_autre);
            Show_ligue.button_classement.Click += new RoutedEventHandler(afficher_classement_autre);
            Show_ligue.button_stats.Click += new RoutedEventHandler(afficher_stat_ligue_autre);
            ArrayArriere[ActuelArriere] = "afficher_ligue_back";
            ComplementArriere[ActuelArriere] = LigueIDLooked;
            grid_centre.Children.Add(Show_ligue);
        }

        /// <summary>
        /// Opens the arena and infrastructure module; the back entry stores 0 as its complement.
        /// </summary>
        public void afficher_infrastructures(object sender, RoutedEventArgs e)
        {
            ChangerFond("salle");
            ActuelFonction = "afficher_infrastructures";
            ActuelNom = "SOUS_MENU_INFRA";
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_infrastructures_back";
            ComplementArriere[ActuelArriere] = (int)0;
            LibererMemoire();
            grid_centre.Children.Clear();
            show_infrastructure = new UserControl_Module_Salle();
            grid_centre.Children.Add(show_infrastructure);
        }

        /// <summary>
        /// Opens league news. info_ligue gets 1 as its second argument here and 0 in
        /// afficher_info_monde.
        /// </summary>
        public void afficher_info_ligue(object sender, RoutedEventArgs e)
        {
            ChangerFond("news");
            ActuelFonction = "afficher_info_ligue";
            ActuelNom = "SOUS_MENU_LIGUE_INFO";
            LibererMemoire();
            grid_centre.Children.Clear();
            show_info = new info_ligue(0, 1);
            // The selection handler is attached before MajSelectedIndex is called, so any
            // selection change made by that call reaches infoligue_sujet_ItemSelectionChanged.
            show_info.auteur_sujet.SelectionChanged += new SelectionChangedEventHandler(infoligue_sujet_ItemSelectionChanged);
            show_info.MajSelectedIndex();
            grid_centre.Children.Add(show_info);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_info_ligue_back";
        }

        public void afficher_info_monde(object sender, RoutedEventArgs e)
        {
            ChangerFond("news");
            ActuelFonction = "afficher_info_monde";
            ActuelNom = "SOUS_MENU_NEWS_WORLD";
            LibererMemoire();
            grid_centre.Children.Clear();
            // Same steps as afficher_info_ligue, except that MajSelectedIndex runs after the
            // control is added to grid_centre.
            show_info = new info_ligue(0, 0);
            show_info.auteur_sujet.SelectionChanged += new SelectionChangedEventHandler(infoligue_sujet_ItemSelectionChanged);
            grid_centre.Children.Add(show_info);
            show_info.MajSelectedIndex();
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_info_monde_back";
        }

        public void afficher_messagerie(object sender, RoutedEventArgs e)
        {
            ChangerFond("news");
            ActuelFonction = "afficher_messagerie";
            ActuelNom = "SOUS_MENU_NEWS";
            LibererMemoire();
            grid_centre.Children.Clear();
            // The message grid's selection is wired to dataGrid1_SelectionChanged on this window.
            show_messagerie = new messagerie();
            show_messagerie.dataGrid1.SelectionChanged += new SelectionChangedEventHandler(dataGrid1_SelectionChanged);
            grid_centre.Children.Add(show_messagerie);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_messagerie_back";
        }

        /// <summary>
        /// The new game, options, tutorial and network views only release memory and replace
        /// grid_centre. They change no background, do not update ActuelFonction and add no history
        /// entry.
        /// </summary>
        public void afficher_new_partie(object sender, System.EventArgs e)
        {
            LibererMemoire();
            grid_centre.Children.Clear();
            show_new_partie = new new_partie();
            // Only Checked is handled here, so unchecking checkBox1 raises nothing in this window.
            show_new_partie.checkBox1.Checked += new RoutedEventHandler(checkBox3_CheckedChanged);
            grid_centre.Children.Add(show_new_partie);
        }

        /// <summary>
        /// Opens the observer view for the player in Joueuri. afficher_reperage builds the same
        /// view with 0, 0 and stores the same back key.
        /// </summary>
        public void afficher_observer_liste(object sender, RoutedEventArgs e)
        {
            ChangerFond("recrutement");
            ActuelFonction = "";
            ActuelNom = "";
            LibererMemoire();
            Show_Observer = new observer(1, Joueuri);
            grid_centre.Children.Clear();
            grid_centre.Children.Add(Show_Observer);
            // Checked and Unchecked share one handler, so checkBox4_CheckedChanged runs on both
            // transitions.
            Show_Observer.checkBox1.Checked += new RoutedEventHandler(checkBox4_CheckedChanged);
            Show_Observer.checkBox1.Unchecked += new RoutedEventHandler(checkBox4_CheckedChanged);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_observer_back";
        }

        public void afficher_option(object sender, RoutedEventArgs e)
        {
            LibererMemoire();
            grid_centre.Children.Clear();
            show_option = new option();
            grid_centre.Children.Add(show_option);
        }

        public void afficher_tutoriel_basketball(object sender, RoutedEventArgs e)
        {
            LibererMemoire();
            grid_centre.Children.Clear();
            show_tuto = new tutoriel();
            grid_centre.Children.Add(show_tuto);
        }

        public void afficher_page_transfert(object sender, RoutedEventArgs e)
        {
            ChangerFond("recrutement");
            ActuelFonction = "afficher_page_transfert";
            ActuelNom = "SOUS_MENU_TRANSFERT";
            LibererMemoire();
            grid_centre.Children.Clear();
            // Hands six handlers of this window to the transfer page so that its team, prospect,
            // player, observer and transfer links navigate here.
            Show_recap_transfert = new page_transfert(new RoutedEventHandler(afficher_equipe_detail_liste), new RoutedEventHandler(afficher_espoir_autre), new RoutedEventHandler(afficher_equipe_detail_liste_j), new RoutedEventHandler(afficher_joueur_detail_liste), new RoutedEventHandler(afficher_observer_liste), new RoutedEventHandler(afficher_transfert_liste));
            grid_centre.Children.Add(Show_recap_transfert);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_page_transfert_back";
        }

        public void afficher_recherche(object sender, RoutedEventArgs e)
        {
            ChangerFond("recrutement");
            ActuelFonction = "afficher_recherche";
            ActuelNom = "SOUS_MENU_RECHERCHE";
            LibererMemoire();
            grid_centre.Children.Clear();
            AfficherListe = new liste();
            grid_centre.Children.Add(AfficherListe);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_recherche_bis";
        }

        /// <summary>
        /// Only works while Partie_Memoire.Equipe_id is 0; otherwise the click does nothing.
        /// </summary>
        public void afficher_rechercher_club(object sender, RoutedEventArgs e)
        {
            if (Memoire.Partie.Partie_Memoire.Equipe_id == 0)
            {
                ChangerFond("recrutement");
                ActuelFonction = "";
                ActuelNom = "";
                ActuelArriere = ActuelArriere + 1;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_rechercher_club_back";
                ComplementArriere[ActuelArriere] = (int)0;
                LibererMemoire();
                grid_centre.Children.Clear();
                show_rechercher_club = new rechercher_club();
                grid_centre.Children.Add(show_rechercher_club);
            }
        }

        public void afficher_reperage(object sender, RoutedEventArgs e)
        {
            ChangerFond("recrutement");
            ActuelFonction = "afficher_reperage";
            ActuelNom = "SOUS_MENU_SUIVI";
            LibererMemoire();
            grid_centre.Children.Clear();
            Show_Observer = new observer(0, 0);
            grid_centre.Children.Add(Show_Observer);
            Show_Observer.checkBox1.Checked += new RoutedEventHandler(checkBox4_CheckedChanged);
            Show_Observer.checkBox1.Unchecked += new RoutedEventHandler(checkBox4_CheckedChanged);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_observer_back";
        }

        public void afficher_reseau(object sender, RoutedEventArgs e)
        {
            LibererMemoire();
            grid_centre.Children.Clear();
            // The network view is held only in a local variable, not in a field of the window.
            reseau show_reseau = new reseau();
            grid_centre.Children.Add(show_reseau);
        }

        public void afficher_resume_draft_nba(object sender, RoutedEventArgs e)
        {
            ChangerFond("recrutement");
            ActuelFonction = "afficher_resume_draft";
            ActuelNom = "DRAFT_TITRE";
            LibererMemoire();
            grid_centre.Children.Clear();
            // The draft summary is always built for ID_NBA and for the year of the current game
            // date.
            Show_ResumeDraft = new BPM2014.Modules.championnat.NBA.draft.ResumeDraft_UC(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA, Memoire.Partie.Partie_Memoire.DateActuelle.Year, new RoutedEventHandler(afficher_joueur_detail_Hyperlink), new RoutedEventHandler(afficher_equipe_detail_Hyperlink), new MouseButtonEventHandler(Equipe_Image_Clic));
            grid_centre.Children.Add(Show_ResumeDraft);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_resume_draft_nba_back";
        }

        public void afficher_reunion_depart(object sender, RoutedEventArgs e)
        {
            ChangerFond("news");
            ActuelFonction = "";
            ActuelNom = "";
            LibererMemoire();
            grid_centre.Children.Clear();
            ShowReunion = new reunion_depart();
            // Checking checkBox1 of the start meeting runs checkBox1_Checked; the back entry uses
            // the "_bis" key.
            ShowReunion.checkBox1.Checked += new RoutedEventHandler(checkBox1_Checked);
            grid_centre.Children.Add(ShowReunion);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_reunion_depart_bis";
        }

        /// <summary>
        /// Shows the summary without adding a history entry, and the view is held only in a local
        /// variable.
        /// </summary>
        public void afficher_sommaire_journal(object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");
            ActuelFonction = "afficher_sommaire";
            ActuelNom = "";
            LibererMemoire();
            sommaire_UC Show_SommaireJournal = new sommaire_UC();
            grid_centre.Children.Clear();
            grid_centre.Children.Add(Show_SommaireJournal);
        }

        public void afficher_staff(object sender, RoutedEventArgs e)
        {
            ChangerFond("news");
            ActuelFonction = "afficher_staff";
            ActuelNom = "SOUS_MENU_STAFF";
            LibererMemoire();
            grid_centre.Children.Clear();
            ShowStaff = new staff();
            grid_centre.Children.Add(ShowStaff);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_staff_back";
        }

        /// <summary>
        /// Shares the title key SOUS_MENU_STAFF with afficher_staff but records its own function
        /// name and back key.
        /// </summary>
        public void afficher_satisfaction_Hyperlink(object sender, RoutedEventArgs e)
        {
            ChangerFond("news");
            ActuelFonction = "afficher_satisfaction_Hyperlink";
            ActuelNom = "SOUS_MENU_STAFF";
            LibererMemoire();
            grid_centre.Children.Clear();
            show_satisfaction = new IHM_satisfaction();
            grid_centre.Children.Add(show_satisfaction);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_satisfaction_back";
        }

        /// <summary>
        /// Opens detailed statistics for Joueuri and nothing else when Joueuri is 0 or less. It
        /// uses the same save-and-restore of Joueuri around LibererMemoire as the player detail
        /// handlers.
        /// </summary>
        public void afficher_statistiques_detaillees(object sender, RoutedEventArgs e)
        {
            if (Joueuri > 0)
            {
                ChangerFond("statistiques");
                ActuelFonction = "";
                ActuelNom = "";
                int ok = Joueuri;
                ActuelArriere = ActuelArriere + 1;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_statistiques_detaillees_back";
                ComplementArriere[ActuelArriere] = Joueuri;
                LibererMemoire();
                Joueuri = ok;
                show_statistiques_detaillees = new BPM2014.Modules.joueur.Stats_Detaillees_Joueur_UC(Joueuri);
                grid_centre.Children.Clear();
                grid_centre.Children.Add(show_statistiques_detaillees);
            }
        }

        /// <summary>
        /// Opens league statistics for LigueJoueur and stores that league id in the back entry;
        /// nothing happens when LigueJoueur is 0 or less.
        /// </summary>
        public void afficher_stat_ligue(object sender, RoutedEventArgs e)
        {
            if (LigueJoueur > 0)
            {
                ChangerFond("statistiques");
                ActuelFonction = "afficher_stat_ligue";
                ActuelNom = "SOUS_MENU_STATS";
                LibererMemoire();
                grid_centre.Children.Clear();
                Show_StatLigue = new stat_ligue(LigueJoueur);
                grid_centre.Children.Add(Show_StatLigue);
                Show_StatLigue.checkBox1.Checked += new RoutedEventHandler(checkBox12_CheckedChanged);
                ActuelArriere = ActuelArriere + 1;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_stat_ligue_back";
                ComplementArriere[ActuelArriere] = LigueJoueur;
            }
        }

        /// <summary>
        /// The guard tests LigueJoueur, as in afficher_stat_ligue, but the view and the back entry
        /// are built from LigueIDLooked. It records the same function name and back key as
        /// afficher_stat_ligue.
        /// </summary>
        public void afficher_stat_ligue_autre(object sender, RoutedEventArgs e)
        {
            if (LigueJoueur > 0)
            {
                ChangerFond("statistiques");
                ActuelFonction = "afficher_stat_ligue";
                ActuelNom = "SOUS_MENU_STATS";
                LibererMemoire();
                grid_centre.Children.Clear();
                Show_StatLigue = new stat_ligue(LigueIDLooked);
                grid_centre.Children.Add(Show_StatLigue);
                Show_StatLigue.checkBox1.Checked += new RoutedEventHandler(checkBox12_CheckedChanged);
                ActuelArriere = ActuelArriere + 1;
                MAJArrierre();
                ArrayArriere[ActuelArriere] = "afficher_stat_ligue_back";
                ComplementArriere[ActuelArriere] = LigueIDLooked;
            }
        }

        /// <summary>
        /// Reads the match id from the clicked Hyperlink's Tag, falling back to 0 when conversion
        /// fails. It then applies the same checks as afficher_stats.
        /// </summary>
        public void afficher_stats_Hyperlink(object sender, RoutedEventArgs e)
        {
            Hyperlink myHL = (Hyperlink)sender;
            try
            {
                Matchi = Convert.ToInt32(myHL.Tag);
            }
            catch
            {
                Matchi = 0;
            }
            if (Matchi > 0)
            {
                CalendrierMatch matchea = SVC.Calendrier_SVC.RechercherMatchFromId(Matchi);
                // Statistics open only for matches dated on or before the current game date; later
                // matches show the not-possible popup.
                if (matchea.date <= Memoire.Partie.Partie_Memoire.DateActuelle)
                {
                    // A played match is shown when it meets one of these conditions: it belongs to
                    // the Euroleague, Eurocup or Eurochallenge; it has coupe 1 or 2; it has type 2
                    // with competitionId 0; or it has coupe 0 in a championship that
                    // IsChampionnatJouable accepts. Any other played match gets the popup.
                    if (matchea.competitionId == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROLEAGUE || matchea.competitionId == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP || matchea.competitionId == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCHALLENGE || matchea.coupe == 1 || matchea.coupe == 2 || (matchea.type == 2 && matchea.competitionId == 0) || (matchea.coupe == 0 && SVC.Championnats.Championnats_SVC.IsChampionnatJouable(matchea.competitionId)))
                    {
                        ChangerFond("statistiques");
                        ActuelFonction = "";
                        ActuelNom = "";
                        ActuelArriere = ActuelArriere + 1;
                        MAJArrierre();
                        // The history entry is pushed before LibererMemoire, and the match id is
                        // kept in ComplementArriere with the "afficher_stats_back" key.
                        ArrayArriere[ActuelArriere] = "afficher_stats_back";
                        ComplementArriere[ActuelArriere] = Matchi;
                        LibererMemoire();
                        grid_centre.Children.Clear();
                        Show_Stats = new match_stat(Matchi, new RoutedEventHandler(afficher_equipe_detail_Hyperlink), new MouseButtonEventHandler(Equipe_Image_Clic), new MouseButtonEventHandler(Championnat_Image_Clic), new RoutedEventHandler(afficher_joueur_detail_Hyperlink));
                        grid_centre.Children.Add(Show_Stats);
                    }
                    else
                    {
                        Afficher_pop_up(1, Langue.GetStringFromResources("POPUP_MATCH_PASPOSSIBLE"), Langue.GetStringFromResources("POPUP_ERREUR"));
                    }
                }
                else
                {
                    Afficher_pop_up(1, Langue.GetStringFromResources("POPUP_MATCH_PASPOSSIBLE"), Langue.GetStringFromResources("POPUP_ERREUR"));
                }
            }
        }

        /// <summary>
        /// Same as afficher_stats_Hyperlink, but it uses the Matchi already set on the window;
        /// nothing happens when Matchi is 0 or less.
        /// </summary>
        public void afficher_stats(object sender, RoutedEventArgs e)
        {
            if (Matchi > 0)
            {
                CalendrierMatch matchea = SVC.Calendrier_SVC.RechercherMatchFromId(Matchi);
                if (matchea.date <= Memoire.Partie.Partie_Memoire.DateActuelle)
                {
                    if (matchea.competitionId == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROLEAGUE || matchea.competitionId == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP || matchea.competitionId == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCHALLENGE || matchea.coupe == 1 || matchea.coupe == 2 || (matchea.type == 2 && matchea.competitionId == 0) || (matchea.coupe == 0 && SVC.Championnats.Championnats_SVC.IsChampionnatJouable(matchea.competitionId)))
                    {
                        ChangerFond("statistiques");
                        ActuelFonction = "";
                        ActuelNom = "";
                        ActuelArriere = ActuelArriere + 1;
                        MAJArrierre();
                        ArrayArriere[ActuelArriere] = "afficher_stats_back";
                        ComplementArriere[ActuelArriere] = Matchi;
                        LibererMemoire();
                        grid_centre.Children.Clear();
                        Show_Stats = new match_stat(Matchi, new RoutedEventHandler(afficher_equipe_detail_Hyperlink), new MouseButtonEventHandler(Equipe_Image_Clic), new MouseButtonEventHandler(Championnat_Image_Clic), new RoutedEventHandler(afficher_joueur_detail_Hyperlink));
                        grid_centre.Children.Add(Show_Stats);
                    }
                    else
                    {
                        Afficher_pop_up(1, Langue.GetStringFromResources("POPUP_MATCH_PASPOSSIBLE"), Langue.GetStringFromResources("POPUP_ERREUR"));
                    }
                }
                else
                {
                    Afficher_pop_up(1, Langue.GetStringFromResources("POPUP_MATCH_PASPOSSIBLE"), Langue.GetStringFromResources("POPUP_ERREUR"));
                }
            }
        }

        /// <summary>
        /// Opens the system editor with the tactics background. The view is kept in
        /// ShowEntrainement, and its back entry uses the "_bis" key.
        /// </summary>
        public void afficher_systeme(object sender, RoutedEventArgs e)
        {
            ChangerFond("tactique");
            ActuelFonction = "afficher_systeme";
            ActuelNom = "SOUS_MENU_SYSTEME";
            LibererMemoire();
            ShowEntrainement = new new_systeme();
            grid_centre.Children.Clear();
            grid_centre.Children.Add(ShowEntrainement);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_systeme_bis";
        }

        public void afficher_tactiques(object sender, RoutedEventArgs e)
        {
            ChangerFond("tactique");
            ActuelFonction = "afficher_tactiques";
            ActuelNom = "SOUS_MENU_FORMATION";
            LibererMemoire();
            grid_centre.Children.Clear();
            show_tactique = new tactiques();
            grid_centre.Children.Add(show_tactique);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_tactiques_back";
        }

        /// <summary>
        /// Opens an empty trade proposal with envoyer_trade(0).
        /// </summary>
        public void afficher_trade(object sender, RoutedEventArgs e)
        {
            ChangerFond("recrutement");
            ActuelFonction = "afficher_trade";
            ActuelNom = "TRADE_MENU";
            LibererMemoire();
            grid_centre.Children.Clear();
            showTrade = new envoyer_trade(0);
            grid_centre.Children.Add(showTrade);
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_trade_back";
            // ComplementArriere is written at the new position after the pointer moves forward.
            ComplementArriere[ActuelArriere] = 0;
        }

        /// <summary>
        /// Opens the trade proposal with -1 and the player in Joueuri when Joueuri is positive;
        /// otherwise it falls back to envoyer_trade(0), as afficher_trade does.
        /// </summary>
        public void afficher_trade_joueur(object sender, RoutedEventArgs e)
        {
            ChangerFond("recrutement");
            ActuelFonction = "afficher_trade";
            ActuelNom = "TRADE_MENU";
            LibererMemoire();
            if (Joueuri > 0)
            {
                grid_centre.Children.Clear();
                showTrade = new envoyer_trade(-1, Joueuri);
                grid_centre.Children.Add(showTrade);
            }
            else
            {
                grid_centre.Children.Clear();
                showTrade = new envoyer_trade(0);
                grid_centre.Children.Add(showTrade);
            }
            ActuelArriere = ActuelArriere + 1;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_trade_back";
            // The back entry stores 0 whether or not a player was passed to the trade view.
            ComplementArriere[ActuelArriere] = 0;
        }
    }
}

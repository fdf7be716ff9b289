/*
 * Builds and runs the main game window: it sets the interface language, builds the top button bar
 * and the side panels, and switches them between a main-menu mode and an in-game mode. The
 * constructor picks the UI culture from a text file, counts launches, creates each panel once in
 * fixed grids and wires its mouse, menu and selection events, then loads the colour palette.
 * Form1_Load opens the main menu only when WIDTH and HEIGHT are both nonzero.
 * change_design_to_game reads the saved date and runs three loading threads while pumping the
 * dispatcher, then fills the panels from one database connection. Afficher_Menu_Principal switches
 * the panels back and clears the page history; the static fields, including _This, let other code
 * reach the window, its panels and the current date.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.XPath;
using Memoire.Partie;
using Memoire;
using BPM2014;
using System.Security.Permissions;
using Transverse.Helper;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Data;
using System.Data.SqlServerCe;
using MemoireLangue;
using WELVIVO;
using System.Windows.Threading;
using System.Windows.Input;
using System.Runtime.InteropServices;
using BPM2014.Modules.championnat.NBA.draft;
using CONSTANTES.Championnats;

namespace BPM2014
{
    public partial class frmSaisiesBoutons : Window
    {
        /// <summary>
        /// Set from the Fenetre setting in Form1_Load, only when a nonzero resolution is known.
        /// </summary>
        public bool AncienFenetre = false;
        public int NBSIMU;
        public string ActuelNom = "";
        public string ActuelFonction = "";
        #region Déclaration parties

        /// <summary>
        /// Static pages can be reached through the class name; the instance pages need the window
        /// itself, which _This exposes.
        /// </summary>
        public static messagerie show_messagerie;
        public static choisir_equipe choose_team;
        public static calendrier_equipe show_calendrier;
        public static calendrier_ligue show_calendrier_ligue;
        public static tactiques show_tactique;
        public static prematch ShowPrematch;
        public Credit show_credit;
        public info_ligue show_info;
        public finance ShowFinance;
        public page_transfert Show_recap_transfert;
        public static composition show_composition;
        public static joueur_detail show_joueur_detail;
        public static BPM2014.Modules.joueur.Stats_Detaillees_Joueur_UC show_statistiques_detaillees;
        public new_systeme ShowEntrainement;
        public reunion_depart ShowReunion;
        public entrainement ShowTrain;
        public charger show_charger;
        public liste AfficherListe;
        public staff ShowStaff;
        public envoyer_trade showTrade;
        public equipe_detail Show_Equipe_Detail;
        public observer Show_Observer;
        public ResumeDraft_UC Show_ResumeDraft;
        public static new_partie show_new_partie;
        public option show_option;
        public afficher_espoir show_espoir_liste;
        public search Show_Search;
        public coach_detail Show_coach_detail;
        public ligue Show_ligue;
        public classement_ligue Show_Classement_Ligue;
        public match_stat Show_Stats;
        public classement_coupe Show_Coupes;
        public transfert show_transfert;
        public UserControl_Module_Salle show_infrastructure;
        public dernierejournee Show_DerniereJournee;
        public stat_ligue Show_StatLigue;
        /// <summary>
        /// Replaced by a fresh accueil each time Afficher_Menu_Principal runs, so no state from an
        /// earlier menu visit carries over.
        /// </summary>
        public accueil ShowAccueil;
        public static creer_equipe creer_team;
        public tutoriel show_tuto;
        public IHM_satisfaction show_satisfaction;
        public static rechercher_club show_rechercher_club;
        public static show_message_popup show_message_popup_dialog;
        /// <summary>
        /// date_jour, date_mois and date_annee hold the columns of the DYN_date row read last in
        /// change_design_to_game and are combined into Partie_Memoire.DateActuelle.
        /// </summary>
        public static int date_jour;
        public static int date_mois;
        public static int date_annee;
        public static string info_db;
        /// <summary>
        /// One shared Random, created at the start of the constructor, so every static user draws
        /// from the same sequence.
        /// </summary>
        public static Random q;
        public static int[] Possibilites;
        /// <summary>
        /// Copied from the constructor's langue argument; the UI culture itself comes from
        /// log_langue.txt, not from this value.
        /// </summary>
        public static int LangueJeu;
        #endregion

        #region declarations grids
        /// <summary>
        /// When WIDTH or HEIGHT is zero, only a log entry is written and the main menu is never
        /// shown.
        /// </summary>
        private void Form1_Load(object sender, RoutedEventArgs e)
        {
            if ((WIDTH != 0) && (HEIGHT != 0))
            {
                AncienFenetre = Properties.Settings.Default.Fenetre;

                // The intro video is skipped: the menu opens directly, just as when the video
                // ends.
                SimulerFinIntro();
            }
            else
            {
                Monitoring.Exception(null, "Pb de résolution alors?");
            }
        }
        #endregion

        #region Déclaration de variables ex-int
        //Declaration de variables
        public static partie_telephone PartieTelephone;
        /// <summary>
        /// The Partie* panels are built once in the constructor and reused; Update(0) sets them up
        /// for the main menu and Update(1) for a running game.
        /// </summary>
        public static partie_calendrier PartieCalendrier;
        public static partie_avancement PartieAvancement;
        public static partie_musique PartieMusique;
        public static partie_statistiques PartieStat;
        public static partie_classement PartieClassement;
        public static partie_prochainsmatchs PartieProchainsMatchs;
        public static partie_equipe PartieEquipe;
        public static partie_options PartieOptions;
        /// <summary>
        /// Merged dictionaries of a ressource_design instance, captured in the constructor.
        /// </summary>
        public static Collection<ResourceDictionary> dictionary;
        public static Boutons_haut BouttonsHaut;
        public static int[] ClassementChamp;
        public static int[][] JourneePhaseChampionnat;
        //Thread fin et debut video
        public static Thread thread1;
        public static Thread thread2;
        public static Thread thread3;
        public static Thread thread4;
        public static Thread thread_chargement_joueurs;
        public static Thread thread_chargement_systemes;
        public static Thread thread_chargement_autre;
        public static Thread thread_creer_systemes;
        public static Thread thread_creer_calendrier;
        /// <summary>
        /// Assigned at the start of the constructor, before any panel exists, so static code can
        /// reach this window.
        /// </summary>
        public static frmSaisiesBoutons _This;
        #endregion

        #region Methodes appelee a l'ouverture
        /// <summary>
        /// x goes to Debugage and langue to LangueJeu. The language and design setups have their
        /// own try blocks, so a failure there still lets the UI be built. In the third block, a
        /// failing step skips every later step, RecupColor included.
        /// </summary>
        public frmSaisiesBoutons(bool x, int langue)
        {
            Debugage = x;

            try
            {
                q = new Random();
                _This = this;
                LangueJeu = langue;

                // log_langue.txt is read from the working directory. If the file is missing,
                // control jumps to the catch below, which forces English. The launch counter and
                // resource setup in this block are then skipped.
                var ljk = System.IO.File.ReadAllText("log_langue.txt");

                // The whole file text must match exactly. Any other content, for example
                // "Francais" followed by a newline, falls to the final branch and selects English.
                if (ljk == "Francais")
                {
                    Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("fr");
                    Properties.Settings.Default.Save();
                }
                else if (ljk == "Allemand")
                {
                    Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("de");
                    Properties.Settings.Default.Save();
                }
                else if (ljk == "Spanish")
                {
                    Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("es");
                    Properties.Settings.Default.Save();
                }
                else if (ljk == "Italiano")
                {
                    Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("it");
                    Properties.Settings.Default.Save();
                }
                else if (ljk == "Norsk")
                {
                    Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("no");
                    Properties.Settings.Default.Save();
                }
                else
                {
                    Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("en");
                    Properties.Settings.Default.Save();
                }

                // Both cultures follow the saved setting, so number and date formatting and
                // resource lookups use the chosen language.
                Thread.CurrentThread.CurrentCulture = Properties.Settings.Default.paramCurrentUICulture;
                Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.paramCurrentUICulture;

                //AJOUT NB DE LANCEMENT
                Properties.Settings.Default.nb_lancement += 1;
                Properties.Settings.Default.Save();

                Langue.RM = BPM.ResourceManager;
                Langue.GetStringFromResources("A");

                // Collects every key and value of the English resource set; the two true arguments
                // create the set if needed and fall back to parent cultures.
                ResourceSet resourceSet1 = Langue.RM.GetResourceSet(new CultureInfo("en"), true, true);
                List<string> gjhk1 = new List<string>();
                List<string> gjhk2 = new List<string>();
                List<string> yhbm = new List<string>();

                foreach (System.Collections.DictionaryEntry kt in resourceSet1)
                {
                    gjhk1.Add(kt.Key.ToString());
                    gjhk2.Add(kt.Value.ToString());
                }

                ResourceSet resourceSet2 = Langue.RM.GetResourceSet(new CultureInfo("fr"), true, true);
                List<string> jnm = new List<string>();
                List<string> jnm2 = new List<string>();
                bool ifhgk = true;
                // For each French entry, all English keys are scanned. If none is equal, the key
                // goes into yhbm, which ends up holding the French-only keys. Example: French keys
                // {A, B} and English keys {A} give yhbm = {B}.
                foreach (System.Collections.DictionaryEntry kt in resourceSet2)
                {
                    ifhgk = true;
                    jnm.Add(kt.Key.ToString());
                    jnm2.Add(kt.Value.ToString());
                    for (int i = 0; i < gjhk1.Count; i++)
                    {
                        if (gjhk1[i] == kt.Key.ToString())
                        {
                            ifhgk = false;
                        }
                    }
                    if (ifhgk == true)
                    {
                        yhbm.Add(kt.Key.ToString());
                    }
                }

                // Keys and values of the German set are gathered into ghk and ghk2 the same way.
                ResourceSet resourceSet3 = Langue.RM.GetResourceSet(new CultureInfo("de"), true, true);
                List<string> ghk = new List<string>();
                List<string> ghk2 = new List<string>();
                foreach (System.Collections.DictionaryEntry kt in resourceSet3)
                {
                    ghk.Add(kt.Key.ToString());
                    ghk2.Add(kt.Value.ToString());
                }

            }
            catch (Exception fZAG)
            {
                // Any failure in language setup leaves both cultures on English without user
                // overrides. Langue.RM is still assigned, so later string lookups keep a resource
                // manager.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en", false);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en", false);

                Langue.RM = BPM.ResourceManager;
                Monitoring.Exception("Probleme pour charger la langue", fZAG);
            }

            try
            {
                // DesignChoisi falls back to 0 when the Design setting cannot be read.
                int design = Properties.Settings.Default.Design;
                DesignChoisi = design;
            }
            catch (Exception kjhgv)
            {
                DesignChoisi = 0;
                Monitoring.Exception("Probleme de design", kjhgv);
            }

            try
            {
                // The database entity defaults are set before any panel or query can touch the
                // database. MyHandler is registered for exceptions no handler catches; it only
                // logs them.
                Connexion_Bdd.SetEntityDefault();
                AppDomain currentDomain = AppDomain.CurrentDomain;
                currentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);

                // The grids used below (grid_boutons, grid_option, grid_centre and others) come
                // from the XAML, so this call must come before any of them is used.
                InitializeComponent();

                //Mise en place du charger

                ressource_design dessin_design = new ressource_design();
                dictionary = dessin_design.Resources.MergedDictionaries;

                #region Mise a jour du bouton haut

                // The bar starts in mode 0, the menu mode used again by Afficher_Menu_Principal.
                // Its four grids open the manager, team, league and world sections.
                BouttonsHaut = new Boutons_haut(0);
                BouttonsHaut.grid_manager.MouseDown += new MouseButtonEventHandler(text_manager_MouseDown);
                BouttonsHaut.grid_equipe.MouseDown += new MouseButtonEventHandler(text_equipe_MouseDown);
                BouttonsHaut.grid_ligue.MouseDown += new MouseButtonEventHandler(text_ligue_MouseDown);
                BouttonsHaut.grid_monde.MouseDown += new MouseButtonEventHandler(text_monde_MouseDown);
                grid_boutons.Children.Add(BouttonsHaut);

                #endregion

                #region Mise en place de la page options
                PartieOptions = new partie_options();

                // The items are fetched by their XAML position before Clear and re-added as
                // credits, tutorial, options and then the item at index 3, which closes the
                // window. A missing index throws and ends the rest of the constructor.
                MenuItem Item2 = (MenuItem)PartieOptions.cmenuAccueil.Items[3];
                Item2.Click += new RoutedEventHandler(pictureBox2_Click);
                MenuItem Item1 = (MenuItem)PartieOptions.cmenuAccueil.Items[0];
                Item1.Click += new RoutedEventHandler(afficher_credits);
                MenuItem Item3 = (MenuItem)PartieOptions.cmenuAccueil.Items[1];
                Item3.Click += new RoutedEventHandler(afficher_option);
                MenuItem Item4 = (MenuItem)PartieOptions.cmenuAccueil.Items[2];
                Item4.Click += new RoutedEventHandler(afficher_tutoriel_basketball);
                PartieOptions.cmenuAccueil.Items.Clear();
                PartieOptions.cmenuAccueil.Items.Add(Item1);
                PartieOptions.cmenuAccueil.Items.Add(Item4);
                PartieOptions.cmenuAccueil.Items.Add(Item3);
                PartieOptions.cmenuAccueil.Items.Add(Item2);

                // The in-game menu becomes: tutorial, a localized RETOUR_MENU item built here that
                // calls Back_Menu, then the quit item.
                MenuItem Item6 = (MenuItem)PartieOptions.cmenuJeu.Items[1];
                Item6.Click += new RoutedEventHandler(Quitter_Game);
                MenuItem Item5 = (MenuItem)PartieOptions.cmenuJeu.Items[0];
                Item5.Click += new RoutedEventHandler(afficher_tutoriel_basketball);
                PartieOptions.cmenuJeu.Items.Clear();
                PartieOptions.cmenuJeu.Items.Add(Item5);
                MenuItem ItemRetour = new MenuItem();
                ItemRetour.Header = MemoireLangue.Langue.GetStringFromResources("RETOUR_MENU");
                ItemRetour.Click += new RoutedEventHandler(Back_Menu);
                PartieOptions.cmenuJeu.Items.Add(ItemRetour);
                PartieOptions.cmenuJeu.Items.Add(Item6);

                grid_option.Children.Add(PartieOptions);

                #endregion

                #region Mise en place de la page equipe

                // Clicking the team name, league name, coach name or team image opens the matching
                // page.
                PartieEquipe = new partie_equipe();
                PartieEquipe.equipe_nom.MouseDown += new MouseButtonEventHandler(Equipe_Textblock_Clic);
                PartieEquipe.champ_nom.MouseDown += new MouseButtonEventHandler(Championnat_Textblock_Clic);
                PartieEquipe.Coach_nom.MouseDown += new MouseButtonEventHandler(Coach_Textblock_Clic);
                PartieEquipe.image1.MouseDown += new MouseButtonEventHandler(Equipe_Image_Clic);
                grid_equipe.Children.Add(PartieEquipe);

                #endregion

                #region Mise en place de la page prochains matchs
                PartieProchainsMatchs = new partie_prochainsmatchs();
                // Selecting a row opens that team's detail; see ProchainMatchs_selectionChanged.
                PartieProchainsMatchs.dataGrid1.SelectionChanged += new SelectionChangedEventHandler(ProchainMatchs_selectionChanged);
                grid_prochains_matchs.Children.Add(PartieProchainsMatchs);
                #endregion

                #region Mise en place de la page classement
                PartieClassement = new partie_classement();
                // Same pattern for the standings grid; see Classement_selectionChanged.
                PartieClassement.dataGrid1.SelectionChanged += new SelectionChangedEventHandler(Classement_selectionChanged);
                grid_classement.Children.Add(PartieClassement);
                #endregion

                #region Mise en place de la page stat
                PartieStat = new partie_statistiques();
                grid_stats.Children.Add(PartieStat);
                #endregion

                #region Mise en place du panel musique
                PartieMusique = new partie_musique();
                grid_musique.Children.Add(PartieMusique);
                #endregion

                #region Mise en place de la page calendrier
                PartieCalendrier = new partie_calendrier();
                grid_calendrier.Children.Add(PartieCalendrier);

                // The three day-advance items get their handlers and are re-added in their
                // original order.
                MenuItem Item7 = (MenuItem)PartieCalendrier.contextJour.Items[0];
                Item7.Click += new RoutedEventHandler(jour_suivant_Click2);
                MenuItem Item8 = (MenuItem)PartieCalendrier.contextJour.Items[1];
                Item8.Click += new RoutedEventHandler(jour_suivant_Click7);
                MenuItem Item9 = (MenuItem)PartieCalendrier.contextJour.Items[2];
                Item9.Click += new RoutedEventHandler(jour_suivant_ClickMatch);
                PartieCalendrier.contextJour.Items.Clear();
                PartieCalendrier.contextJour.Items.Add(Item7);
                PartieCalendrier.contextJour.Items.Add(Item8);
                PartieCalendrier.contextJour.Items.Add(Item9);

                // Each of the seven day cells gets its own handler, Jour1_Click to Jour7_Click.
                PartieCalendrier.grid1.MouseDown += new MouseButtonEventHandler(Jour1_Click);
                PartieCalendrier.grid2.MouseDown += new MouseButtonEventHandler(Jour2_Click);
                PartieCalendrier.grid3.MouseDown += new MouseButtonEventHandler(Jour3_Click);
                PartieCalendrier.grid4.MouseDown += new MouseButtonEventHandler(Jour4_Click);
                PartieCalendrier.grid5.MouseDown += new MouseButtonEventHandler(Jour5_Click);
                PartieCalendrier.grid6.MouseDown += new MouseButtonEventHandler(Jour6_Click);
                PartieCalendrier.grid7.MouseDown += new MouseButtonEventHandler(Jour7_Click);

                // The calendar arrow and the top bar's back, next and mail icons are wired here
                // too.
                PartieCalendrier.FlecheSuivant.MouseDown += new MouseButtonEventHandler(fleche_Click);
                BouttonsHaut.FlecheBack.MouseDown += new MouseButtonEventHandler(Page_retour);
                BouttonsHaut.FlecheNext.MouseDown += new MouseButtonEventHandler(Page_suivant);
                BouttonsHaut.Mail.MouseDown += new MouseButtonEventHandler(afficher_messagerie);
                #endregion

                #region Mise en place de la page avancement
                PartieAvancement = new partie_avancement();
                grid_avancement.Children.Add(PartieAvancement);
                #endregion

                // Runs last. If images\couleur.xml cannot be read, the exception reaches the catch
                // and the palette is never initialised.
                RecupColor();
            }
            catch (Exception fds)
            {
                Monitoring.Exception("Probleme a lexecution", fds);
            }
        }
        #endregion

        #region Fin de video d'intro
        //Lorsque la video est terminee, ouvrir le menu principal
        private void Intro_Ending(object sender, EventArgs e)
        {
            // Handler for the end of the intro video; any failure to show the menu is logged
            // instead of propagating.
            try
            {
                Afficher_Menu_Principal();
            }
            catch (Exception ss)
            {
                Monitoring.Exception("Pb ending", ss);
            }
        }

        /// <summary>
        /// The only path Form1_Load uses to reach the menu.
        /// </summary>
        private void SimulerFinIntro()
        {
            Afficher_Menu_Principal();
        }
        #endregion

        #region chargerCouleur
        /// <summary>
        /// Parses images\couleur.xml with DTDs ignored and no resolver. It takes the first Couleurs
        /// element with id 1, skips its first child and reads the next 21 siblings as RRGGBB hex
        /// text. Example: "FF8000" gives red 255, green 128, blue 0. With no matching element, an
        /// empty list is passed on.
        /// </summary>
        private void RecupColor()
        {
            XmlReaderSettings settings_couleur = new XmlReaderSettings();
            settings_couleur.DtdProcessing = DtdProcessing.Ignore;
            settings_couleur.XmlResolver = null;
            XPathDocument doc_couleur;
            using (XmlReader reader_couleur = XmlReader.Create("images\\couleur.xml", settings_couleur))
            {
                doc_couleur = new XPathDocument(reader_couleur);
            }
            XPathNavigator nav_couleur = doc_couleur.CreateNavigator();
            XPathNodeIterator it_couleur;
            string query_couleur = "//Couleurs[@id='1']";
            it_couleur = nav_couleur.Select(nav_couleur.Compile(query_couleur));
            List<System.Windows.Media.Color> maListCouleurs = new List<System.Windows.Media.Color>();
            if (it_couleur.Count != 0)
            {
                int nb = 0;
                it_couleur.MoveNext();
                it_couleur.Current.MoveToFirstChild();

                // Exactly 21 colours are read. A value shorter than six characters makes Substring
                // throw.
                while (nb < 21)
                {
                    it_couleur.Current.MoveToNext();

                    string content = Convert.ToString(it_couleur.Current.Value);
                    string red = Convert.ToString(content.Substring(0, 2));
                    string green = Convert.ToString(content.Substring(2, 2));
                    string blue = Convert.ToString(content.Substring(4, 2));

                    int nbr = int.Parse(red, System.Globalization.NumberStyles.HexNumber);
                    int nbg = int.Parse(green, System.Globalization.NumberStyles.HexNumber);
                    int nbb = int.Parse(blue, System.Globalization.NumberStyles.HexNumber);

                    // The three-argument FromArgb gives a fully opaque colour, which is then
                    // turned into a WPF colour.
                    var col = System.Drawing.Color.FromArgb(nbr, nbg, nbb);

                    var colors = Utils.ConvertDrawingToMediaColor(col);
                    maListCouleurs.Add(colors);

                    nb++;
                }
            }
            Couleurs.InitialiserTableau(maListCouleurs);
        }
        #endregion

        /// <summary>
        /// Logs the unhandled exception with its stack trace.
        /// </summary>
        static void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            Monitoring.Exception(e, "MyHandler caught :       Stacktrace:" + e.StackTrace);
        }
        static ThreadStart hj;
        #region Mise en place changement page
        /// <summary>
        /// Bound to the fourth home-menu item; it closes this window.
        /// </summary>
        private void pictureBox2_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Switches the window into a loaded game. new_partie_en_creation is true right after a new
        /// game is created and adds the objectives and satisfaction step. The main grid is disabled
        /// while loading and re-enabled at the end.
        /// </summary>
        public void change_design_to_game(bool new_partie_en_creation)
        {
            try
            {
                grid_centre.Children.Clear();
                // A tips control fills the centre while loading; the polling loop below refreshes
                // it periodically.
                astuces gizmo = new astuces();
                grid_centre.Children.Add(gizmo);
                BouttonsHaut.Updatebouton(1);
                PartieOptions.Update(1);
                // The search box's key handler is attached each time a game is loaded.
                PartieOptions.recherche.KeyDown += recherche_KeyDown;
                PartieEquipe.Update(1);
                PartieProchainsMatchs.Update(1);
                PartieClassement.Update(1);
                PartieStat.Update(1);
                PartieMusique.Update(1);
                PartieCalendrier.Update(1);
                menu1 = false;
                menu2 = false;
                menu3 = false;
                menu4 = false;

                BouttonsHaut.setMenusDefault();
                BouttonsHaut.LancerUpdateAuClic();
                try
                {
                    // One connection serves the date read, parameters, team, allowed leagues,
                    // match fixes and every panel fill, and is closed only after them.
                    SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();
                    // The inner catch only logs errors. The steps after it, including re-enabling
                    // the grid, still run when loading fails.
                    EnableGridPrincipale(false);
                    IDbCommand mycom = new SqlCeCommand("SELECT * FROM DYN_date", conn);
                    IDataReader myreader = mycom.ExecuteReader();
                    // When DYN_date has several rows, the last row wins. With no row, the fields
                    // keep earlier values; if they are still 0, the DateTime below throws and the
                    // inner catch logs it.
                    while (myreader.Read())
                    {
                        date_jour = myreader.GetInt32(0);
                        date_mois = myreader.GetInt32(1);
                        date_annee = myreader.GetInt32(2);
                    }
                    myreader.Dispose();
                    // Columns 0, 1 and 2 are read as day, month and year; the time is fixed at
                    // 01:00.
                    Partie_Memoire.DateActuelle = new DateTime(date_annee, date_mois, date_jour, 1, 0, 0);
                    ChargerParams(conn);
                    PartieEquipe.RemplirEquipe(conn);

                    RemplirTableauChampionnatsAutorises(conn);
                    Partie_Memoire.DateActuelle = Partie_Memoire.DateActuelle.AddDays(-1);
                    Partie_Memoire.DateActuelle = Partie_Memoire.DateActuelle.AddDays(1);


                    // The first progress bar's maximum is the count of scenario-1 systems plus 4.
                    // Example: 20 rows give 24.
                    IDbCommand mycom2 = new SqlCeCommand("SELECT COUNT(*) AS nb FROM DYN_systemes WHERE scenario=1", conn);
                    int Nbsystemes = (Convert.ToInt32(mycom2.ExecuteScalar()) + 4);
                    mycom2.Dispose();

                    partie_avancement.InitAvancementDelegate(0, Nbsystemes);
                    // The notes mutex is taken before the three loading threads start.
                    MemoireService._mutexMajNotes.WaitOne();
                    // Background threads do not keep the process alive if the window closes; each
                    // starts with a null argument.
                    thread_chargement_systemes = new Thread(routineChargementSystemes);
                    thread_chargement_systemes.IsBackground = true;
                    thread_chargement_systemes.Start(null);

                    thread_chargement_autre = new Thread(routineChargementAutre);
                    thread_chargement_autre.IsBackground = true;
                    thread_chargement_autre.Start(null);

                    thread_chargement_joueurs = new Thread(routineChargementJoueurs);
                    thread_chargement_joueurs.IsBackground = true;
                    thread_chargement_joueurs.Start(null);

                    int iTemp = 0;
                    partie_avancement.InitAvancement2Delegate(0, 10000);
                    // Loops while any loading thread is null or alive. DoEvents lets queued UI
                    // work run so the progress bars repaint. Each pass sleeps 1 ms and moves the
                    // second bar one step on its 0–10000 scale.
                    while ((thread_chargement_joueurs == null || thread_chargement_joueurs.IsAlive)
                    || (thread_chargement_autre == null || thread_chargement_autre.IsAlive)
                    || (thread_chargement_systemes == null || thread_chargement_systemes.IsAlive))
                    {
                        DoEvents();
                        Thread.Sleep(1);
                        PartieAvancement.Avancement2Plus1();
                        iTemp++;

                        // iTemp reaches 4001 before the test passes, so the tips refresh once
                        // every 4001 passes.
                        if (iTemp > 4000)
                        {
                            gizmo.Update();
                            iTemp = 0;
                        }
                    }

                    // This wait does not call DoEvents, so the UI does not process queued work
                    // until the objectives thread ends. The thread field is then cleared.
                    if (new_partie_en_creation)
                    {
                        new_partie._threadCreationObj = new Thread(new_partie.routineThreadCreationObjectifsEtSatisfaction);
                        new_partie._threadCreationObj.Start(1); //1 équipe joueur est forcément licenciée, donc pas de test
                        PartieAvancement.InitialiseAvancement2(0, 10000);
                        while (new_partie._threadCreationObj != null && new_partie._threadCreationObj.IsAlive)
                        {
                            PartieAvancement.Avancement2Plus1();
                            Thread.Sleep(1);
                        }
                        new_partie._threadCreationObj = null;
                    }

                    // Past matches are corrected before the calendar, next matches, standings and
                    // stats are filled. Calendrier_a_change is then reset to 0.
                    simulation.CorrigerMatchsAvant(conn);
                    PartieCalendrier.RemplirCalendrier(conn);
                    PartieProchainsMatchs.RemplirCalendrier(conn);
                    PartieClassement.RemplirClassement();
                    PartieStat.RemplirStatistiques(conn);
                    Calendrier_a_change = 0;



                    conn.Close();
                    conn.Dispose();


                }
                catch (Exception ee)
                {
                    Monitoring.Exception("Pb remplir systeme", ee);
                }

                // The top menus are enabled according to whether LigueJoueur is the NBA id and
                // according to the player's team id.
                BouttonsHaut.ActiverMenusSelonEquipe(LigueJoueur == Championnats_CONSTANTES.ID_NBA, Partie_Memoire.Equipe_id);

                // The messaging page is the first screen shown in a game.
                afficher_messagerie(null, null);

                // Both progress bars are hidden before the grid is usable again.
                partie_avancement.CacherAvancementDelegate();
                partie_avancement.CacherAvancement2Delegate();
                EnableGridPrincipale(true);
            }
            catch (Exception fs)
            {
                Monitoring.Exception("Probleme pour charger le design du jeu", fs);
            }
        }
        #region methode qui affiche le menu principal
        /// <summary>
        /// Returns to the main menu. It resets the menu flags and the pages' history, frees memory,
        /// switches the panels to mode 0, where music stays in mode 1, and fills them with a null
        /// connection before showing the home page.
        /// </summary>
        public void Afficher_Menu_Principal()
        {
            try
            {
                // The background path is built from the folder of the running assembly, not the
                // working directory.
                SetImagefond(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\in game\\0_autre2.bmp");
                menu1 = false;
                menu2 = false;
                menu3 = false;
                menu4 = false;
                // The back and next arrows of the next game start from an empty history.
                Array.Clear(ArrayArriere, 0, ArrayArriere.Length);
                Array.Clear(ComplementArriere, 0, ComplementArriere.Length);
                ActuelArriere = 0;
                // This clears the game's data in MemoireService; the window's own LibererMemoire
                // is called further down.
                MemoireService.LibererMemoire();

                BouttonsHaut.Updatebouton(0);
                PartieOptions.Update(0);
                PartieEquipe.Update(0);
                PartieProchainsMatchs.Update(0);
                PartieClassement.Update(0);
                PartieStat.Update(0);
                PartieMusique.Update(1);
                PartieCalendrier.Update(0);
                PartieProchainsMatchs.RemplirCalendrier(null);
                PartieClassement.RemplirClassement();
                PartieStat.RemplirStatistiques(null);
                PartieCalendrier.RemplirCalendrier(null);
                try
                {
                    try
                    {
                        //Libere la memoire
                        LibererMemoire();
                        //Remettre à zero le grid central
                        grid_centre.Children.Clear();
                        //Mettre en place le patern du menu1
                        ShowAccueil = new accueil();
                        // The home page fills the centre grid with no margin.
                        ShowAccueil.Margin = new Thickness(0, 0, 0, 0);
                        grid_centre.Children.Add(ShowAccueil);
                    }
                    catch (Exception kjhg)
                    {
                        Monitoring.Exception("Probleme pour charger l'accueil", kjhg);
                    }
                }
                catch (Exception hg)
                {
                    Monitoring.Exception("Pb afficher menu1", hg);
                }
            }
            catch (Exception use)
            {
                Monitoring.Exception("Probleme afficher menu2", use);
            }
        }
        #endregion

        #region ducon
        /// <summary>
        /// Win32 call that changes the primary display mode from the given DEVMODE.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int ChangeDisplaySettings([In] ref DEVMODE lpDevMode, int dwFlags);
        /// <summary>
        /// Picks WIDTH and HEIGHT. With automatic resolution, the screen size is used. In windowed
        /// mode, the saved size is used. Otherwise a mode is chosen, saved, and applied to the
        /// display. h records how far the method got and appears in the logged message on failure.
        /// </summary>
        public void ChangeRes(bool fenetre)
        {
            int h = 0;
            try
            {
                if (Properties.Settings.Default.Resolution_Auto)
                {
                    HEIGHT = Convert.ToInt32(SystemParameters.PrimaryScreenHeight);
                    WIDTH = Convert.ToInt32(SystemParameters.PrimaryScreenWidth);
                }
                else
                {
                    if (fenetre)
                    {
                        HEIGHT = Properties.Settings.Default.Resolution_hauteur;
                        WIDTH = Properties.Settings.Default.Resolution_largeur;
                    }
                    else
                    {
                        int hauteurIni = Properties.Settings.Default.Resolution_hauteur;
                        int largeurIni = Properties.Settings.Default.Resolution_largeur;
                        h = 1;
                        // The screen size before any change is kept in Ex_Width and Ex_Height.
                        Ex_Width = Convert.ToInt32(SystemParameters.PrimaryScreenWidth);
                        Ex_Height = Convert.ToInt32(SystemParameters.PrimaryScreenHeight);

                        // A saved width smaller than its height is reset to 0, so the default
                        // choice below runs.
                        if (largeurIni < hauteurIni)
                        {
                            Properties.Settings.Default.Resolution_hauteur = 0;
                            Properties.Settings.Default.Resolution_largeur = 0;
                            Properties.Settings.Default.Save();
                        }

                        int hau = Properties.Settings.Default.Resolution_hauteur;
                        h = 2;
                        // Defaults: a 1024x768 or 1280x1024 screen gives 1024x768; 1280x768 gives
                        // 1280x768; any other width of 1280 or more gives 1280x768; anything
                        // narrower gives 1024x768. Example: 1920x1080 falls to t >= 1280 and gets
                        // 1280x768.
                        if (hau == 0)
                        {
                            var y = Convert.ToInt32(SystemParameters.PrimaryScreenHeight);
                            var t = Convert.ToInt32(SystemParameters.PrimaryScreenWidth);
                            if (y == 768 && t == 1024)
                            {
                                Properties.Settings.Default.Resolution_hauteur = 768;
                                Properties.Settings.Default.Resolution_largeur = 1024;
                                Properties.Settings.Default.Save();

                                HEIGHT = 768;
                                WIDTH = 1024;
                                h = 3;
                            }
                            else if (y == 1024 && t == 1280)
                            {
                                Properties.Settings.Default.Resolution_hauteur = 768;
                                Properties.Settings.Default.Resolution_largeur = 1024;
                                Properties.Settings.Default.Save();
                                HEIGHT = 768;
                                WIDTH = 1024;
                                Monitoring.Exception(null, "4");
                                h = 4;
                            }
                            else if (y == 768 && t == 1280)
                            {
                                Properties.Settings.Default.Resolution_hauteur = 768;
                                Properties.Settings.Default.Resolution_largeur = 1280;
                                Properties.Settings.Default.Save();
                                HEIGHT = 768;
                                WIDTH = 1280;
                                Monitoring.Exception(null, "5");
                                h = 5;
                            }
                            else if (t >= 1280)
                            {
                                Properties.Settings.Default.Resolution_hauteur = 768;
                                Properties.Settings.Default.Resolution_largeur = 1280;
                                Properties.Settings.Default.Save();
                                HEIGHT = 768;
                                WIDTH = 1280;
                                Monitoring.Exception(null, "6");
                                h = 6;
                            }
                            else
                            {
                                Properties.Settings.Default.Resolution_hauteur = 768;
                                Properties.Settings.Default.Resolution_largeur = 1024;
                                Properties.Settings.Default.Save();
                                HEIGHT = 768;
                                WIDTH = 1024;
                                Monitoring.Exception(null, "7");
                                h = 7;
                            }
                        }
                        else
                        {
                            HEIGHT = Properties.Settings.Default.Resolution_hauteur;
                            WIDTH = Properties.Settings.Default.Resolution_largeur;
                            Convert.ToInt32(SystemParameters.PrimaryScreenHeight);
                            Convert.ToInt32(SystemParameters.PrimaryScreenWidth);
                            h = 8;
                        }

                        // dmSize must hold the struct's marshalled size. dmFields marks only the
                        // pixel width and height as set. Flag 0 applies the mode dynamically for
                        // the current session.
                        DEVMODE dm = new DEVMODE();
                        dm.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
                        dm.dmPelsWidth = WIDTH;
                        dm.dmPelsHeight = HEIGHT;
                        dm.dmFields = 0x80000 | 0x100000;
                        h = 9;
                        ChangeDisplaySettings(ref dm, 0);
                    }

                }
            }
            catch (Exception sq)
            {
                Monitoring.Exception("Probleme pour changer la résolution nb erreur=" + h + "message:", sq);
            }
        }
        #endregion

        /// <summary>
        /// Invokes an empty delegate at Background priority. The call returns only after queued
        /// work of higher priority, such as input and rendering, has run. Any exception, for
        /// example with no current Application, is ignored.
        /// </summary>
        public static void DoEvents()
        {
            try
            {
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new ThreadStart(() => { }));
            }
            catch { }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, hence the guard. _Data is indexed in step
        /// with the grid's rows, and its Idt becomes Equipei before the team detail opens.
        /// </summary>
        public void ProchainMatchs_selectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PartieProchainsMatchs.dataGrid1.SelectedIndex >= 0)
            {
                Equipei = (PartieProchainsMatchs._Data[PartieProchainsMatchs.dataGrid1.SelectedIndex]).Idt;
                afficher_equipe_detail_liste(null, null);
            }
        }
        /// <summary>
        /// Same as the next-matches handler, but takes the row's Id from the standings data.
        /// </summary>
        public void Classement_selectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PartieClassement.dataGrid1.SelectedIndex >= 0)
            {
                Equipei = (PartieClassement._Data[PartieClassement.dataGrid1.SelectedIndex]).Id;
                afficher_equipe_detail_liste(null, null);
            }
        }
    }


}

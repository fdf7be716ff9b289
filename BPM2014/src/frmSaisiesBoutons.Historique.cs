/*
 * Keeps the main window's back-navigation history and rebuilds pages from it, along with static
 * state that page builders read. Navigating forward advances ActuelArriere, trims with
 * MAJArrierre, then stores a back handler's name in ArrayArriere and its argument in
 * ComplementArriere at the same index. Back handlers copy that argument into the static id their
 * page reads and replay the display method through Rejouer, which restores the history so no entry
 * is added. Page builders drop old page references through LibererMemoire before filling
 * grid_centre. A team change reloads team-dependent panels over one database connection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Data.SqlServerCe;
using System.Media;
using BPM2014_METIER;
using Microsoft.Win32;
using System.Threading;
using Transverse;
using Helper = Transverse.Helper;
using System.Windows.Threading;
using BPM2014.Comparaisons;
using MemoireLangue;
using WELVIVO;
using BPM2014.SVC;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour form1.xaml
    /// </summary>
    public partial class frmSaisiesBoutons : Window
    {
        public static int AnneeDebut = 2013;

        #region Delegate     

        public delegate void AugmenterProgressBar(int valeur);

        #endregion Delegate

        #region Variables et Structures

        #region Lock Tresorerie

        /// <summary>
        /// Created unsignaled: WaitOne blocks until some thread calls Set, and each Set releases
        /// one waiting thread before the event resets itself.
        /// </summary>
        public static readonly AutoResetEvent _signal = new AutoResetEvent(false);

        #endregion Lock Tresorerie
       

        public static bool Debugage = false;
        public static bool StopSimulation = false;
        public static int DesignChoisi = 0;
        public static int LigueJoueur = 0;
        public static int LigueIDLooked = 0;
        /// <summary>
        /// ChooseBouton leaves at most one of these true, marking the selected top menu.
        /// </summary>
        public static bool menu1 = false, menu2 = false, menu3 = false, menu4 = false;
        public static int HEIGHT;
        public static int JOURSUIVANTOK;
        public static int WIDTH;
        public static DateTime Attente = new DateTime();
        public static int EntrainementDimanche = 0;
        public static int Joueuri = 0;
        public static int Equipei = 0;
        public static int Coachi = 0;
        public static int Matchi = 0;
        public static int Calendrier_a_change = 0;
        public static int Classement_a_change = 0;
        public static int Ligue_a_change = 0;
        public static int Ex_Width;
        public static int Ex_Height;
        public static int YesNoForm = 0;
        /// <summary>
        /// Navigation history of 100 slots. ArrayArriere holds each entry's back-handler name,
        /// ComplementArriere holds the argument that handler reads at the same index, and
        /// ActuelArriere is the current entry. Both arrays must be written and shifted together.
        /// </summary>
        public static string[] ArrayArriere = new string[100];
        public static int ActuelArriere = 0;
        public static object[] ComplementArriere = new object[100];

        //Variable de filtre

        public static bool[] CorrespondanceTrue = new bool[32];
        public static int[] CorrespondanceDataGrid = new int[33];
        public static int NbFiltre = 0;
        public static int[] CorrespondanceFiltre = new int[30];
        public static int[] StockageOperateur = new int[30];
        public static int[] StockageLast = new int[30];
        public static int PremierPassage = 0;
        public static bool EntrainementOn = true;

        #region DYNDEVMODE

        /// /// DEVMODE auquel on a juste ajouté ce qui est nécessaire


        [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct DEVMODE
        {
            /// <summary>
            /// Fields keep the native DEVMODE order and sizes because sequential layout maps them
            /// by position; changing a type or the order shifts every later field. 0x20 is the
            /// fixed length, in characters, of the two inline name buffers, whose character width
            /// CharSet.Auto chooses.
            /// </summary>
            private const int CCHDEVICENAME = 0x20;
            private const int CCHFORMNAME = 0x20;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHDEVICENAME)]
            public string dmDeviceName;

            public Int16 dmSpecVersion;

            public Int16 dmDriverVersion;

            public Int16 dmSize;

            public Int16 dmDriverExtra;

            public Int32 dmFields;

            public Int32 dmPositionX;

            public Int32 dmPositionY;

            /// <summary>
            /// DMDO has int as its backing type, so it fills the same four bytes as an Int32 here.
            /// </summary>
            public DMDO dmDisplayOrientation;

            public Int32 dmDisplayFixedOutput;

            public Int16 dmColor;

            public Int16 dmDuplex;

            public Int16 dmYResolution;

            public Int16 dmTTOption;

            public Int16 dmCollate;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHFORMNAME)]
            public string dmFormName;

            public Int16 dmLogPixels;

            public Int32 dmBitsPerPel;

            public Int32 dmPelsWidth;

            public Int32 dmPelsHeight;

            public Int32 dmDisplayFlags;

            public Int32 dmDisplayFrequency;

            public Int32 dmICMMethod;

            public Int32 dmICMIntent;

            public Int32 dmMediaType;

            public Int32 dmDitherType;

            public Int32 dmReserved1;

            public Int32 dmReserved2;

            public Int32 dmPanningWidth;

            public Int32 dmPanningHeight;

            /// <summary>
            /// Bits set in dmFields to say that dmPelsWidth and dmPelsHeight carry values.
            /// </summary>
            public const int DM_PELSWIDTH = 0x00080000;

            public const int DM_PELSHEIGHT = 0x00100000;
        }

        /// <summary>
        /// Values are marshaled as plain ints, so they must keep 0 to 3 in this order.
        /// </summary>
        public enum DMDO
        {
            DEFAULT = 0,

            D90 = 1,

            D180 = 2,

            D270 = 3
        }


        #endregion DYNDEVMODE

        #endregion Variables et Structures

        #region Affichage

        #region Evenement Affichage pour les sous-menu

        /// <summary>
        /// Back handler: rebuilds the league statistics page for the league id stored with the
        /// current entry, without adding a history entry. The checkbox hook is attached to each new
        /// page because the old page is dropped.
        /// </summary>
        public void afficher_stat_ligue_back(object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");


            ActuelFonction = "afficher_stat_ligue";
            ActuelNom = "SOUS_MENU_STATS";
            LibererMemoire();
            Show_StatLigue = new stat_ligue(Convert.ToInt32(ComplementArriere[ActuelArriere]));
            grid_centre.Children.Clear();
            grid_centre.Children.Add(Show_StatLigue);

            Show_StatLigue.checkBox1.Checked += new RoutedEventHandler(checkBox12_CheckedChanged);
        }

        /// <summary>
        /// Rebuilds detailed player statistics for the stored player id. With 0 or less, for
        /// example from an empty slot, only the background and the current-function fields change
        /// and the previous page stays.
        /// </summary>
        public void afficher_statistiques_detaillees_back(object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");

            ActuelFonction ="";
            ActuelNom = "";

            Joueuri = Convert.ToInt32(ComplementArriere[ActuelArriere]);

            if (Joueuri > 0)
            {
                int j = Joueuri;

                LibererMemoire();

                grid_centre.Children.Clear();

                Joueuri = j;

                show_statistiques_detaillees = new Modules.joueur.Stats_Detaillees_Joueur_UC(Joueuri);

                grid_centre.Children.Add(show_statistiques_detaillees);
            }

        }

        public void afficher_une_journal_back(object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");

            ActuelFonction = "afficher_une_journal_back";
            ActuelNom = "";

            LibererMemoire();

            // Uses the stored league, or the player's own league when the stored value is 0 or
            // negative.
            LigueIDLooked = Convert.ToInt32(ComplementArriere[ActuelArriere]);

            if (LigueIDLooked <= 0)
            {
                LigueIDLooked = frmSaisiesBoutons.LigueJoueur;
            }

            journal_UC j;

            // When a newspaper is already loaded for the same league, the requested date decides.
            // A different date builds that edition, and the same date uses the parameterless
            // constructor. A different league, or no newspaper loaded, builds for the league id.
            // Example: league 3 loaded and league 3 requested for another date gives
            // journal_UC(dateJournalVoulue).
            if (journal_UC.journal != null)
            {
                if (LigueIDLooked == journal_UC.journal.id_championnat)
                {
                    if (journal_UC.journal != null && !journal_UC.dateJournalVoulue.Equals(journal_UC.journal.date.Value))
                    {
                        j = new journal_UC(journal_UC.dateJournalVoulue);
                    }
                    else
                    {
                        j = new journal_UC();
                    }
                }
                else
                {
                    j = new journal_UC(LigueIDLooked);
                }
            }
            else
                j = new journal_UC(LigueIDLooked);
            

            grid_centre.Children.Clear();

            grid_centre.Children.Add(j);
        }

        // La une du journal en cours de lecture : sa ligue est LigueIDLooked (posée par journal_UC),
        // sa date journal_UC.dateJournalVoulue
        public void afficher_une_journal(object sender, RoutedEventArgs e)
        {
            // The entry is written before the back handler is called because that handler reads
            // its league from ComplementArriere at ActuelArriere.
            ActuelArriere++;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_une_journal_back";
            ComplementArriere[ActuelArriere] = LigueIDLooked;
            afficher_une_journal_back(sender, e);
        }

        // Le journal du lundi et le sous-menu : la dernière édition de la ligue du joueur
        public void afficher_une_journal_menu(object sender, RoutedEventArgs e)
        {
            ChangerFond("statistiques");
            ActuelFonction = "afficher_une_journal_menu";
            ActuelNom = "PRESSE_JOURNAL";
            LibererMemoire();
            // Unlike afficher_une_journal, the page is built first and the entry recorded
            // afterwards; going back to it later runs afficher_une_journal_back with LigueJoueur.
            journal_UC j = new journal_UC(LigueJoueur);
            grid_centre.Children.Clear();
            grid_centre.Children.Add(j);
            ActuelArriere++;
            MAJArrierre();
            ArrayArriere[ActuelArriere] = "afficher_une_journal_back";
            ComplementArriere[ActuelArriere] = LigueJoueur;
        }

        // Fiche de transfert du joueur Joueuri ; une offre envoyée coche checkBox2 et ramène à la page des transferts
        public void afficher_transfert_liste(object sender, RoutedEventArgs e)
        {
            if (Joueuri > 0)
            {
                ChangerFond("recrutement");
                ActuelFonction = "";
                ActuelNom = "";
                LibererMemoire();
                show_transfert = new transfert(Joueuri, new RoutedEventHandler(afficher_equipe_detail_Hyperlink));
                show_transfert.checkBox2.Checked += new RoutedEventHandler(checkBox2_CheckedChanged);
                grid_centre.Children.Clear();
                grid_centre.Children.Add(show_transfert);
            }
        }

        #endregion Evenement Affichage pour les sous-menu

        #region Historique

        /// <summary>
        /// Libère les pages affichées au centre avant d'en construire une nouvelle
        /// </summary>
        private void LibererMemoire()
        {
            // Clearing every page reference makes the old pages unreachable from the window before
            // the forced collection. Callers run this before creating the next page.
            show_messagerie = null;
            choose_team = null;
            show_calendrier = null;
            show_calendrier_ligue = null;
            show_tactique = null;
            show_credit = null;
            show_info = null;
            ShowFinance = null;
            Show_recap_transfert = null;
            show_composition = null;
            show_joueur_detail = null;
            ShowEntrainement = null;
            ShowReunion = null;
            ShowTrain = null;
            show_charger = null;
            AfficherListe = null;
            ShowStaff = null;
            Show_Equipe_Detail = null;
            Show_Observer = null;
            show_new_partie = null;
            show_option = null;
            show_espoir_liste = null;
            Show_Search = null;
            Show_coach_detail = null;
            Show_ligue = null;
            Show_Classement_Ligue = null;
            Show_Stats = null;
            show_transfert = null;
            show_infrastructure = null;
            Show_DerniereJournee = null;
            Show_StatLigue = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Appelée après chaque avance de ActuelArriere : quand l'historique est plein, la plus
        /// ancienne page en sort pour que la nouvelle tienne dans les tableaux
        /// </summary>
        public void MAJArrierre()
        {
            // Example with 100 slots: advancing from 99 gives 100. Both arrays shift down one,
            // entry 0 is lost, ActuelArriere becomes 99 and that slot is emptied for the caller to
            // fill. Below the length nothing changes. Must run after the increment and before the
            // new slot is written.
            if (ActuelArriere >= ArrayArriere.Length)
            {
                Array.Copy(ArrayArriere, 1, ArrayArriere, 0, ArrayArriere.Length - 1);
                Array.Copy(ComplementArriere, 1, ComplementArriere, 0, ComplementArriere.Length - 1);
                ActuelArriere = ArrayArriere.Length - 1;
                ArrayArriere[ActuelArriere] = null;
                ComplementArriere[ActuelArriere] = null;
            }
        }

        /// <summary>
        /// Réaffiche une page de l'historique : la méthode d'affichage s'inscrit dans l'historique
        /// comme à une visite, l'historique tel qu'il était est ensuite remis
        /// </summary>
        private void Rejouer(RoutedEventHandler afficher, object sender = null)
        {
            // The display method records its own entry and may shift the arrays in place through
            // MAJArrierre. The index and clones of both arrays are therefore saved first and put
            // back afterwards, so the replayed page sits on the existing entry. The event args are
            // null, so replayed methods must not read them.
            int position = ActuelArriere;
            string[] pages = (string[])ArrayArriere.Clone();
            object[] complements = (object[])ComplementArriere.Clone();
            afficher(sender, null);
            ActuelArriere = position;
            ArrayArriere = pages;
            ComplementArriere = complements;
        }

        private int ComplementActuel()
        {
            // Convert.ToInt32 turns a null slot into 0.
            return Convert.ToInt32(ComplementArriere[ActuelArriere]);
        }

        /// <summary>
        /// Each back handler restores the static id its page reads from the stored argument, then
        /// replays the display method. For example, Equipei receives the stored team id before
        /// afficher_equipe_detail_liste runs. Handlers without an argument replay with the statics
        /// as they stand.
        /// </summary>
        public void afficher_calendrier_back(object sender, RoutedEventArgs e) { Rejouer(afficher_calendrier); }
        public void afficher_calendrier_autre_back(object sender, RoutedEventArgs e) { Equipei = ComplementActuel(); Rejouer(afficher_calendrier_autre); }
        public void afficher_calendrier_ligue_back(object sender, RoutedEventArgs e) { Rejouer(afficher_calendrier_ligue); }
        public void afficher_calendrier_ligue_autre_back(object sender, RoutedEventArgs e) { LigueIDLooked = ComplementActuel(); Rejouer(afficher_calendrier_ligue_autre); }
        public void afficher_classement_autre_back(object sender, RoutedEventArgs e) { LigueIDLooked = ComplementActuel(); Rejouer(afficher_classement_autre); }
        public void afficher_classement_j_back(object sender, RoutedEventArgs e) { Rejouer(afficher_classement_j); }
        public void afficher_coach_detail_liste_back(object sender, RoutedEventArgs e) { Coachi = ComplementActuel(); Rejouer(afficher_coach_detail_liste); }
        // afficher_comparaison_joueur lit les deux joueurs dans le Tag d'un MenuItem
        public void afficher_comparaison_joueur_back(object sender, RoutedEventArgs e) { Rejouer(afficher_comparaison_joueur, new MenuItem() { Tag = ComplementArriere[ActuelArriere] }); }
        public void afficher_composition_back(object sender, RoutedEventArgs e) { Rejouer(afficher_composition); }
        public void afficher_coupe_back(object sender, RoutedEventArgs e) { Rejouer(afficher_coupe); }
        // Comme afficher_stat_ligue_back : la page est refaite pour la ligue gardée avec elle (checkBox11_CheckedChanged)
        public void afficher_derniere_journee_back(object sender, RoutedEventArgs e) { MontrerDerniereJournee(ComplementActuel()); }
        public void afficher_entrainement_bis(object sender, RoutedEventArgs e) { Rejouer(afficher_entrainement); }
        public void afficher_equipe_detail_liste_back(object sender, RoutedEventArgs e) { Equipei = ComplementActuel(); Rejouer(afficher_equipe_detail_liste); }
        public void afficher_equipe_detail_liste_j_back(object sender, RoutedEventArgs e) { Equipei = ComplementActuel(); Rejouer(afficher_equipe_detail_liste_j); }
        public void afficher_espoir_autre_back(object sender, RoutedEventArgs e) { Equipei = ComplementActuel(); Rejouer(afficher_espoir_autre); }
        public void afficher_finances_bis(object sender, RoutedEventArgs e) { Rejouer(afficher_finances); }
        public void afficher_info_ligue_back(object sender, RoutedEventArgs e) { Rejouer(afficher_info_ligue); }
        public void afficher_info_monde_back(object sender, RoutedEventArgs e) { Rejouer(afficher_info_monde); }
        public void afficher_infrastructures_back(object sender, RoutedEventArgs e) { Rejouer(afficher_infrastructures); }
        public void afficher_joueur_detail_liste_back(object sender, RoutedEventArgs e) { Joueuri = ComplementActuel(); Rejouer(afficher_joueur_detail_liste); }
        public void afficher_ligue_back(object sender, RoutedEventArgs e) { LigueIDLooked = ComplementActuel(); Rejouer(afficher_ligue); }
        public void afficher_messagerie_back(object sender, RoutedEventArgs e) { Rejouer(afficher_messagerie); }
        // afficher_observer_liste et afficher_reperage s'inscrivent sous ce même nom : la page de suivi est réaffichée
        public void afficher_observer_back(object sender, RoutedEventArgs e) { Rejouer(afficher_reperage); }
        public void afficher_page_transfert_back(object sender, RoutedEventArgs e) { Rejouer(afficher_page_transfert); }
        public void afficher_recherche_bis(object sender, RoutedEventArgs e) { Rejouer(afficher_recherche); }
        public void afficher_rechercher_club_back(object sender, RoutedEventArgs e) { Rejouer(afficher_rechercher_club); }
        public void afficher_resume_draft_nba_back(object sender, RoutedEventArgs e) { Rejouer(afficher_resume_draft_nba); }
        public void afficher_reunion_depart_bis(object sender, RoutedEventArgs e) { Rejouer(afficher_reunion_depart); }
        public void afficher_satisfaction_back(object sender, RoutedEventArgs e) { Rejouer(afficher_satisfaction_Hyperlink); }
        public void afficher_staff_back(object sender, RoutedEventArgs e) { Rejouer(afficher_staff); }
        public void afficher_stats_back(object sender, RoutedEventArgs e) { Matchi = ComplementActuel(); Rejouer(afficher_stats); }
        public void afficher_systeme_bis(object sender, RoutedEventArgs e) { Rejouer(afficher_systeme); }
        public void afficher_tactiques_back(object sender, RoutedEventArgs e) { Rejouer(afficher_tactiques); }
        public void afficher_trade_back(object sender, RoutedEventArgs e) { Rejouer(afficher_trade); }

        #endregion Historique

        #region Choix Bouton

        private void ChooseBouton(int b)
        {
            // All four flags are reset first so at most one stays true; a value outside 1 to 4
            // selects none. BouttonsHaut is refreshed before its submenu is shown.
            menu1 = false; menu2 = false; menu3 = false; menu4 = false;

            switch (b)
            {
                case 1:
                    menu1 = true;
                    break;
                case 2:
                    menu2 = true;
                    break;
                case 3:
                    menu3 = true;
                    break;
                case 4:
                    menu4 = true;
                    break;
                default:
                    break;
            }

            BouttonsHaut.LancerUpdateAuClic();

            BouttonsHaut.AfficherSousMenu();

        }

        #endregion Choix Bouton

        private void sousMenu_MouseDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock item = (TextBlock)sender;

            // The TextBlock's Tag holds the submenu index that BouttonsHaut turns into an action;
            // a non-numeric Tag throws here.
            int i = Convert.ToInt32(item.Tag);

            BouttonsHaut.GetFonctionSousMenu(i);
        }

        #region Clique sur les 4 boutons

        /// <summary>
        /// Each top button selects its menu through ChooseBouton. When BouttonsHaut.type is 0, it
        /// also opens a page directly: new game, load, basketball tutorial or credits.
        /// </summary>
        private void text_manager_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ChooseBouton(1);

            if ( BouttonsHaut.type == 0)
                afficher_new_partie(null, null);
        }

        private void text_equipe_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ChooseBouton(2);

            if ( BouttonsHaut.type == 0)
                afficher_charger(null, null);
        }

        private void text_ligue_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ChooseBouton(3);
            if ( BouttonsHaut.type == 0)
                afficher_tutoriel_basketball(null, null);
        }

        private void text_monde_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ChooseBouton(4);

            if ( BouttonsHaut.type == 0)
                afficher_credits(null, null);
        }

        #endregion Clique sur les 4 boutons

        #endregion Affichage

        #region Evenements basique liés aux forms

        /// <summary>
        /// Reloads team-dependent panels after the player's team changes. One connection is opened
        /// and passed to each fill step in turn, except PartieClassement.RemplirClassement, which
        /// takes none. Menus are enabled from whether the player's league is the NBA id and from
        /// the current team id. If a step throws, the remaining steps are skipped and the error is
        /// reported with its message.
        /// </summary>
        public static void MajInterfaceChangementEquipe()
        {
            try
            {
                SqlCeConnection connexion = new SqlCeConnection(Connexion_Bdd.ConnexionString);

                connexion.Open();

                PartieEquipe.RemplirEquipe(connexion);

                BouttonsHaut.ActiverMenusSelonEquipe(LigueJoueur == Championnats_CONSTANTES.ID_NBA, Memoire.Partie.Partie_Memoire.Equipe_id);

                PartieCalendrier.RemplirCalendrier(connexion);

                PartieClassement.RemplirClassement();

                PartieProchainsMatchs.RemplirCalendrier(connexion);

                PartieStat.RemplirStatistiques(connexion);

                connexion.Close();
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour mettre à jour l'interface après un changement d'équipe,", ex);
            }
        }


        #endregion Evenements basique liés aux forms
    }
}

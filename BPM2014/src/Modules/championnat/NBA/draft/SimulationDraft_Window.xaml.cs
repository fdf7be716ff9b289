/*
 * Plays out the draft for the league given by idl and the current in-game year, one pick per
 * second, and fills a 60-row results grid as each pick is made. The constructor loads the
 * registered prospects and the year's draft picks, collapses every grid row except the header, and
 * starts a DispatcherTimer. On each tick, Nba_SVC chooses a player for a computer-run pick; when
 * the pick belongs to the player's team, the timer stops and a modal choice window opens instead.
 * After each pick, AjouterLigne reveals and fills the row, changes are saved and
 * _position_actuelle advances. After 60 picks the continue button appears and the timer stops.
 */
#region USING

using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.PaysSVC;
using BPM2014.SVC.Championnats;
using BPM2014_DAO.Joueurs;
using BPM2014_METIER.Joueurs;
using BPM2014.DAO.Championnats;
using Transverse.Helper;
using WELVIVO;
using Memoire.Partie;

#endregion

namespace BPM2014.Modules.championnat.NBA.draft
{
	/// <summary>
	/// Logique d'interaction pour SimulationDraft_Window.xaml
	/// </summary>
	public partial class SimulationDraft_Window : Window
	{
        #region CLASSE - INDEXS UTILISES DANS LA CLASSE

        /// <summary>
        /// Parallel arrays of grid controls, filled in the constructor. The four TextBlock arrays
        /// hold 61 entries whose index 0 is the header row, so pick i uses index i + 1. The two
        /// Image arrays hold 60 entries, and pick i uses index i directly.
        /// </summary>
        private Image[] logo_equipe;
        private Image[] pays_joueurs;
        private TextBlock[] nom_tour;
        private TextBlock[] nom_position;
        private TextBlock[] nom_Equipe;
        private TextBlock[] nom_Joueur;

        #endregion CLASSE - INDEXS UTILISES DANS LA CLASSE

        #region CLASSE - VARIABLES UTILISEES DANS LA CLASSE

        private List<Joueur> _joueursRestants = new List<Joueur>();
        /// <summary>
        /// Zero-based index of the next pick in listeDraftPicks. It starts at 0 and runs up to 60,
        /// the value at which the draft is treated as finished.
        /// </summary>
        private int _position_actuelle;
        private int _tour_actuel = 1;

        /// <summary>
        /// Picks for the current game year, read by index in order; the tick logic expects at least
        /// 60 of them.
        /// </summary>
        private List<DYN_draft_pick> listeDraftPicks;
        private List<Joueur> listeJoueursInscrits;
        /// <summary>
        /// Prospects registered for this year's draft, handed to both the automatic pick service
        /// and the user's choice window.
        /// </summary>
        private List<JoueurAptitudes> listeaptitudes;
        /// <summary>
        /// League id given to the constructor and used for the prospect query.
        /// </summary>
        private int _idl;

        #endregion CLASSE - VARIABLES UTILISEES DANS LA CLASSE

        #region CLASSE - GETTER / SETTER

        /// <summary>
        /// Getter / Setter
        /// Timer personnel
        /// </summary>
        public System.Windows.Threading.DispatcherTimer Timer1 { get; set; }

        #endregion CLASSE - GETTER / SETTER

        #region CONSTRUCTEUR

        /// <summary>
        /// Constructeur
        /// </summary>
        public SimulationDraft_Window(int idl)
        {
            _idl = idl;
            InitializeComponent();

            // The arrays are built after InitializeComponent because the named control fields are
            // still null before it runs. The order of each array decides which grid row a pick
            // lands in, so the entries must stay aligned with the grid rows.
            pays_joueurs = new Image[] { pays_joueur_13, pays_joueur_14, pays_joueur_15, pays_joueur_16, pays_joueur_17, pays_joueur_18, pays_joueur_19, pays_joueur_20, pays_joueur_21, pays_joueur_22, pays_joueur_303, pays_joueur_304, pays_joueur_305, pays_joueur_306, pays_joueur_307, pays_joueur_308, pays_joueur_309, pays_joueur_400, pays_joueur_401, pays_joueur_402, pays_joueur_403, pays_joueur_404, pays_joueur_405, pays_joueur_406, pays_joueur_407, pays_joueur_408, pays_joueur_409, pays_joueur_500, pays_joueur_501, pays_joueur_502, pays_joueur_503, pays_joueur_504, pays_joueur_505, pays_joueur_506, pays_joueur_507, pays_joueur_508, pays_joueur_509, pays_joueur_600, pays_joueur_601, pays_joueur_602, pays_joueur_603, pays_joueur_604, pays_joueur_605, pays_joueur_606, pays_joueur_607, pays_joueur_608, pays_joueur_609, pays_joueur_700, pays_joueur_701, pays_joueur_702, pays_joueur_703, pays_joueur_704, pays_joueur_705, pays_joueur_706, pays_joueur_707, pays_joueur_708, pays_joueur_709, pays_joueur_800, pays_joueur_801, pays_joueur_12 };
            logo_equipe = new Image[] { image13, image14, image15, image16, image17, image18, image19, image20, image21, image22, image303, image304, image305, image306, image307, image308, image309, image400, image401, image402, image403, image404, image405, image406, image407, image408, image409, image500, image501, image502, image503, image504, image505, image506, image507, image508, image509, image600, image601, image602, image603, image604, image605, image606, image607, image608, image609, image700, image701, image702, image703, image704, image705, image706, image707, image708, image709, image800, image801, image12 };
            nom_position = new TextBlock[] { textBlockPosition2, textBlockPosition3, textBlockPosition4, textBlockPosition5, textBlockPosition6, textBlockPosition7, textBlockPosition8, textBlockPosition9, textBlockPosition10, textBlockPosition11, textBlockPosition12, textBlockPosition36, textBlockPosition37, textBlockPosition38, textBlockPosition39, textBlockPosition40, textBlockPosition41, textBlockPosition42, textBlockPosition43, textBlockPosition44, textBlockPosition45, textBlockPosition46, textBlockPosition47, textBlockPosition48, textBlockPosition49, textBlockPosition50, textBlockPosition51, textBlockPosition52, textBlockPosition53, textBlockPosition54, textBlockPosition55, textBlockPosition56, textBlockPosition57, textBlockPosition58, textBlockPosition59, textBlockPosition60, textBlockPosition61, textBlockPosition62, textBlockPosition63, textBlockPosition64, textBlockPosition65, textBlockPosition66, textBlockPosition67, textBlockPosition68, textBlockPosition69, textBlockPosition70, textBlockPosition71, textBlockPosition72, textBlockPosition73, textBlockPosition74, textBlockPosition75, textBlockPosition76, textBlockPosition77, textBlockPosition78, textBlockPosition79, textBlockPosition80, textBlockPosition81, textBlockPosition82, textBlockPosition83, textBlockPosition84, textBlockPosition85 };
            nom_tour = new TextBlock[] { textBlockTour2, textBlockTour3, textBlockTour4, textBlockTour5, textBlockTour6, textBlockTour7, textBlockTour8, textBlockTour9, textBlockTour10, textBlockTour11, textBlockTour12, textBlockTour36, textBlockTour37, textBlockTour38, textBlockTour39, textBlockTour40, textBlockTour41, textBlockTour42, textBlockTour43, textBlockTour44, textBlockTour45, textBlockTour46, textBlockTour47, textBlockTour48, textBlockTour49, textBlockTour50, textBlockTour51, textBlockTour52, textBlockTour53, textBlockTour54, textBlockTour55, textBlockTour56, textBlockTour57, textBlockTour58, textBlockTour59, textBlockTour60, textBlockTour61, textBlockTour62, textBlockTour63, textBlockTour64, textBlockTour65, textBlockTour66, textBlockTour67, textBlockTour68, textBlockTour69, textBlockTour70, textBlockTour71, textBlockTour72, textBlockTour73, textBlockTour74, textBlockTour75, textBlockTour76, textBlockTour77, textBlockTour78, textBlockTour79, textBlockTour80, textBlockTour81, textBlockTour82, textBlockTour83, textBlockTour84, textBlockTour85 };
            nom_Equipe = new TextBlock[] { textBlockNomEquipe13, textBlockNomEquipe14, textBlockNomEquipe15, textBlockNomEquipe16, textBlockNomEquipe17, textBlockNomEquipe18, textBlockNomEquipe19, textBlockNomEquipe20, textBlockNomEquipe21, textBlockNomEquipe22, textBlockNomEquipe23, textBlockNomEquipe306, textBlockNomEquipe307, textBlockNomEquipe308, textBlockNomEquipe309, textBlockNomEquipe400, textBlockNomEquipe401, textBlockNomEquipe402, textBlockNomEquipe403, textBlockNomEquipe404, textBlockNomEquipe405, textBlockNomEquipe406, textBlockNomEquipe407, textBlockNomEquipe408, textBlockNomEquipe409, textBlockNomEquipe500, textBlockNomEquipe501, textBlockNomEquipe502, textBlockNomEquipe503, textBlockNomEquipe504, textBlockNomEquipe505, textBlockNomEquipe506, textBlockNomEquipe507, textBlockNomEquipe508, textBlockNomEquipe509, textBlockNomEquipe600, textBlockNomEquipe601, textBlockNomEquipe602, textBlockNomEquipe603, textBlockNomEquipe604, textBlockNomEquipe605, textBlockNomEquipe606, textBlockNomEquipe607, textBlockNomEquipe608, textBlockNomEquipe609, textBlockNomEquipe700, textBlockNomEquipe701, textBlockNomEquipe702, textBlockNomEquipe703, textBlockNomEquipe704, textBlockNomEquipe705, textBlockNomEquipe706, textBlockNomEquipe707, textBlockNomEquipe708, textBlockNomEquipe709, textBlockNomEquipe800, textBlockNomEquipe801, textBlockNomEquipe802, textBlockNomEquipe803, textBlockNomEquipe804, textBlockNomEquipe805 };
            nom_Joueur = new TextBlock[] { textBlockNomJoueur24, textBlockNomJoueur25, textBlockNomJoueur26, textBlockNomJoueur27, textBlockNomJoueur28, textBlockNomJoueur29, textBlockNomJoueur30, textBlockNomJoueur31, textBlockNomJoueur32, textBlockNomJoueur33, textBlockNomJoueur34, textBlockNomJoueur3006, textBlockNomJoueur3007, textBlockNomJoueur3008, textBlockNomJoueur3009, textBlockNomJoueur4000, textBlockNomJoueur4001, textBlockNomJoueur4002, textBlockNomJoueur4003, textBlockNomJoueur4004, textBlockNomJoueur4005, textBlockNomJoueur4006, textBlockNomJoueur4007, textBlockNomJoueur4008, textBlockNomJoueur4009, textBlockNomJoueur5000, textBlockNomJoueur5001, textBlockNomJoueur5002, textBlockNomJoueur5003, textBlockNomJoueur5004, textBlockNomJoueur5005, textBlockNomJoueur5006, textBlockNomJoueur5007, textBlockNomJoueur5008, textBlockNomJoueur5009, textBlockNomJoueur6000, textBlockNomJoueur6001, textBlockNomJoueur6002, textBlockNomJoueur6003, textBlockNomJoueur6004, textBlockNomJoueur6005, textBlockNomJoueur6006, textBlockNomJoueur6007, textBlockNomJoueur6008, textBlockNomJoueur6009, textBlockNomJoueur7000, textBlockNomJoueur7001, textBlockNomJoueur7002, textBlockNomJoueur7003, textBlockNomJoueur7004, textBlockNomJoueur7005, textBlockNomJoueur7006, textBlockNomJoueur7007, textBlockNomJoueur7008, textBlockNomJoueur7009, textBlockNomJoueur8000, textBlockNomJoueur8001, textBlockNomJoueur8002, textBlockNomJoueur8003, textBlockNomJoueur8004, textBlockNomJoueur8005 };

            // Stays hidden until all 60 picks have been made.
            button_continuer.Visibility = System.Windows.Visibility.Hidden;

            textBlock35.Text = MemoireLangue.Langue.GetStringFromResources("DRAFT_TITRE");

            // Collapses the rows before any pick is shown; AjouterLigne later opens them one at a
            // time.
            CacherToutesLesLignes();

            // Both queries use the current in-game year, so the prospects and the picks belong to
            // the same draft.
            listeaptitudes = Joueurs_DAO.RechercherJoueursInscritsALaDraft(_idl, Partie_Memoire.DateActuelle.Year);
            listeDraftPicks = NBA_DAO.RechercherDraftPicks(idl, Partie_Memoire.DateActuelle.Year);

            // Index 0 of each TextBlock array is the header row, labelled here from the language
            // resources.
            nom_Joueur[0].Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_NOM_JOUEUR");
            nom_Equipe[0].Text = MemoireLangue.Langue.GetStringFromResources("RECHERCHER_CLUB_NOM_EQUIPE");
            nom_position[0].Text = MemoireLangue.Langue.GetStringFromResources("TRADE_DRAFT_POSITION_TOOL");
            nom_tour[0].Text = MemoireLangue.Langue.GetStringFromResources("TRADE_DRAFT_TOUR");
            button_continuer.Content = MemoireLangue.Langue.GetStringFromResources("SUIVANT");

            // Timer
            this.Timer1 = new System.Windows.Threading.DispatcherTimer();
            // One pick per second. The timer is started in the constructor, so picks begin as soon
            // as the dispatcher processes its ticks.
            this.Timer1.Interval = TimeSpan.FromMilliseconds(1000);
            this.Timer1.Tick += Timer1_Tick;
            this.Timer1.Start();

            try
            {
                // If the league logo cannot be loaded, the image is hidden rather than letting the
                // constructor throw.
                image_logo.Source = Utils.GetImageSourceFromString(Championnats_SVC.GetLienLogo(idl));
            }
            catch
            {
                image_logo.Visibility = Visibility.Hidden;
            }
        }

        #endregion CONSTRUCTEUR

        #region CLASSE - METHODES PERSONNELLES

        /// <summary>
        /// Handles one pick per tick. For example, with _position_actuelle = 5 and the pick owned
        /// by Partie_Memoire.Equipe_id, the timer stops and the user chooses. Otherwise the service
        /// picks, grid row 6 is filled, the context is saved and the index moves to 6. Any
        /// exception is logged; if it is thrown before the increment, the same pick is tried again
        /// on the next tick because the timer keeps running.
        /// </summary>
        void Timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // On lance la simulation de la draft par automate (uniquement pour les futurs picks
                if (_position_actuelle < 60)
                {
                    // A pick with no team id never matches the user's team, so it goes to the
                    // automatic branch.
                    if (listeDraftPicks[_position_actuelle].idt == Partie_Memoire.Equipe_id && listeDraftPicks[_position_actuelle].idt != null)
                    {
                        // The timer is stopped first because ShowDialog runs a nested message
                        // loop, in which a running DispatcherTimer would keep firing and re-enter
                        // this handler for the same pick.
                        Timer1.Stop();
                        DemanderChoixUtilisateur();
                    }
                    else
                    {
                        var ddp = listeDraftPicks[_position_actuelle];
                        // ddp is passed by ref so the service can hand back the pick with its
                        // chosen player. listeaptitudes is passed by ref too, so later picks see
                        // whatever prospect list the service leaves behind.
                        Nba_SVC.ChoisirJoueurDraft(ref listeaptitudes, ref ddp);

                        AjouterLigne(_position_actuelle, ddp);

                        // Saves after every pick, so each choice is stored as soon as it is
                        // displayed.
                        Connexion_Bdd.SaveChangesCurrent();

                        _position_actuelle++;

                        // Keeps the newest filled row in view.
                        scrollviewer.ScrollToEnd();
                    }
                }
                else
                {
                    // All 60 picks are done, so the continue button becomes the way forward.
                    button_continuer.Visibility = Visibility.Visible;
                    Timer1.Stop();
                }
            }
            catch (Exception exc)
            {
                Monitoring.Exception(exc, "SimulationDraft_Window > Timer1_Tick");
            }
        }

        /// <summary>
        /// CLASSE 
        /// Permet de demander a l'utilisateur qui il souhaite selectionner en draft
        /// </summary>
        private void DemanderChoixUtilisateur()
        {
             // Called with the timer already stopped. ShowDialog blocks until the choice window
             // closes. The pick is then displayed, saved and counted as in the automatic branch,
             // and the timer restarts for the next pick.
             var ddp = listeDraftPicks[_position_actuelle];

             var _Fenetre = new ChoixUtilisateur_Window(ref ddp, listeaptitudes);
             _Fenetre.Owner = frmSaisiesBoutons._This;
             _Fenetre.ShowDialog();

             AjouterLigne(_position_actuelle, ddp);

             scrollviewer.ScrollToEnd();

             Connexion_Bdd.SaveChangesCurrent();

            _position_actuelle++;
            // The timer restarts only after the index has advanced, so the next tick handles the
            // following pick and not this one again.
            Timer1.Start();
        }

        private void CacherToutesLesLignes()
        {
            // Starts at 1 to leave the header row visible; every other row gets height 0.
            for (int i = 1; i < liste_matchs_sr.RowDefinitions.Count; i++)
            {
                liste_matchs_sr.RowDefinitions[i].Height = new GridLength(0);
            }
        }

        /// <summary>
        /// Ajoute une ligne entre les joueurs et les équipes composée des noms de joueurs/équipes et des photos
        /// </summary>
        private void AjouterLigne(int i, DYN_draft_pick ddp)
        {
            // Fills the grid row for pick i. The grid row and TextBlock index are i + 1 because of
            // the header, while the flag and logo images use i. For i = 0, the pick goes to row 1,
            // nom_tour[1] and logo_equipe[0]. Each .Value read throws if the pick lacks a round,
            // position, chosen player or team. The outer catch then logs i and the pick, leaving
            // the row partly filled.
            try
            {
                liste_matchs_sr.RowDefinitions[i + 1].Height = new GridLength(36);

                nom_tour[i + 1].Text = ddp.tour.Value.ToString();
                nom_position[i + 1].Text = ddp.position.Value.ToString();

                nom_Joueur[i + 1].Inlines.Clear();
                // Inlines are cleared before adding, so each cell holds a single hyperlink
                // labelled with the player's full name and carrying the player id. The one-element
                // handler array holds null.
                nom_Joueur[i + 1].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { Joueurs_SVC.RechercherNomCompletJoueur(ddp.joueur_choisi.Value, false) }, new RoutedEventHandler[1], new[] { ddp.joueur_choisi.Value }));
                nom_Equipe[i + 1].Inlines.Clear();
                // Same pattern for the team, labelled with its short name and carrying the team
                // id.
                nom_Equipe[i + 1].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { Equipes_SVC.RechercherNomCourtEquipe(ddp.idt.Value, false) }, new RoutedEventHandler[1], new[] { ddp.idt.Value }));

                // The flag comes from the chosen player's nationality; a failure here skips the
                // logo and Tag steps below, because the outer catch handles it.
                pays_joueurs[i].Source = Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(Joueurs_SVC.RechercherJoueurEtatCivil(ddp.joueur_choisi.Value, false).Nationalite));

                // A logo that fails to load only hides that image; the rest of the row still
                // shows.
                try
                {
                    logo_equipe[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.RechercherAbrevLogoEquipe(ddp.idt.Value, false));
                }
                catch
                {
                    logo_equipe[i].Visibility = System.Windows.Visibility.Hidden;
                }

                // Tag keeps the team id on the image even when the logo is hidden.
                logo_equipe[i].Tag = ddp.idt.Value;
            }
            catch (Exception exc)
            {
                Monitoring.Exception(exc, "SimulationDraft_Window > AjouterLigne(" + i + ", " + ddp.ToString() + ")");
            }
        }

        #endregion CLASSE - METHODES PERSONNELLES

        #region CLASSE - EVENEMENTS

        private void button3_choisir_Click(object sender, RoutedEventArgs e)
        {
            // Closes the window; every pick made so far has already been saved right after it was
            // displayed.
            this.Close();
        }

        #endregion CLASSE - EVENEMENTS
	}
}

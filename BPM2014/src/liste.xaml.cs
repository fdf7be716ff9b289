/*
 * Player search list control. It loads every player, narrows the list through a chain of
 * user-defined filters, shows the result in a grid whose attribute columns can be switched by
 * preset buttons, and lets the user follow or unfollow a player from the first column. The filter
 * chain (CorrespondanceFiltre, StockageOperateur, StockageLast, NbFiltre) and the column flags
 * (CorrespondanceTrue) are held on frmSaisiesBoutons rather than in this control, and they are
 * reread on every rebuild. ComboFiltre_SelectionChanged fills the operator and value combos and
 * the operator map. image1_MouseDown then stores a new filter as three indices, and
 * RemplirDataGrid and AfficherFiltres decode those indices later with the same offsets. The
 * selection, filtre and affichage buttons keep their state in Tag (0 or 1), and the filter and
 * display panels are closed whenever the other one opens.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Data.SqlServerCe;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using BPM2014_METIER.Joueurs;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.IO;
using System.Reflection;
using WELVIVO;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.PaysSVC;
using BPM2014.Comparaisons;
using Transverse.Helper;
using BPM2014_METIER.PaysMetier;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour liste.xaml
    /// </summary>
    public partial class liste : UserControl
    {
        /// <summary>
        /// Rows bound to dataGridView1. RemplirDataGrid rebuilds this collection from scratch, and
        /// the follow toggle edits it in place, removing a row when selection mode hides an
        /// unfollowed player.
        /// </summary>
        public ObservableCollection<ListeRechercheJoueur> _Data;
        /// <summary>
        /// One checkbox row per data column, bound to dataGridCases. RemplirCases rebuilds it from
        /// CorrespondanceTrue each time the display panel opens or a preset button is pressed.
        /// </summary>
        public ObservableCollection<ListeCasesRecherche> _DataCases;
        /// <summary>
        /// Display rows for the stored filters, bound to dataGridView2. The Index each row carries
        /// is its slot in the frmSaisiesBoutons filter arrays, and the delete handler relies on
        /// that.
        /// </summary>
        public ObservableCollection<ListeFiltresRecherche> _DataFiltres;
        /// <summary>
        /// Long localized labels for the 32 data columns, in grid order: entry i is the tooltip of
        /// grid column i + 1 and the label of display checkbox i. This order must match
        /// CorrespondanceAbrev, CorrespondanceBdd and the flag numbers used by the preset buttons.
        /// </summary>
        private string[] CorrespondanceAffichage = new string[] { MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_NOM"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_AGE"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_POSTE"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_TAILLE"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_EQUIPE"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_VALEUR"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_2PTS"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_LF"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_DINT"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_DEXT"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_INT"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_RDEF"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_ROFF"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_DRI"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_PAS"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_PEN"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_CON"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_TINT"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_COL"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_SF"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_PLA"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_INF"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_VIT"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_END"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_DET"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_PUI"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_EXP"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_CRE"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_PLO"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_ACC") };

        /// <summary>
        /// Short localized headers for the same 32 columns, in the same order. The constructor
        /// writes entry i into the header of grid column i + 1.
        /// </summary>
        private string[] CorrespondanceAbrev = new string[] { MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_NOM"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_AGE"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_NAT"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_POSTE"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_TAILLE"), 
        MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_EQUIPE"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_VALEUR"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_3PTS"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_2PTS"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_LF"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_DINT"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_DEXT"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_INT"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_RDEF"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_ROFF"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_DRI"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_PAS"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_PEN"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_CON"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_TINT"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_COL"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_SF"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_PLA"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_INF"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_VIT"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_END"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_DET"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_PUI"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_EXP"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_CRE"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_PLO"), MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_ACC") };

        /// <summary>
        /// Database column names parallel to CorrespondanceAffichage, one per grid column, in the
        /// same order.
        /// </summary>
        private string[] CorrespondanceBdd = new string[] { "joueur_nom", "age", "nat", "poste", "taille", "nom_court_equipe", "joueur_valeur", "attribut_3_points", "attribut_2_ponts", "attribut_lancer_franc",
        "attribut_defense_int", "attribut_defense_ext", "attribut_interception", "attribut_rebond_def", "attribut_rebond_off", "attribut_dribble", "attribut_passe", "attribut_penetration", "attribut_contre",
        "attribut_tir_interieur", "attribut_collectif", "attribut_sang_froid", "attribut_placement", "attribut_influence", "attribut_vitesse", "attribut_endurance", "attribut_detente",
        "attribut_puissance", "attribut_experience", "attribut_creation_shoot", "attribut_explosivite", "attribut_acc" };

        /// <summary>
        /// Database column names indexed by filter type, parallel to CorrespondanceAffichageFiltre.
        /// Entry 0 is the empty slot for "none", and entry 3 is the contract column, which has no
        /// grid column of its own.
        /// </summary>
        private string[] CorresBddFiltre = new string[] { "", "age", "nat", "contrat", "poste", "taille", "joueur_valeur", "attribut_3_points", "attribut_2_ponts", "attribut_lancer_franc",
        "attribut_defense_int", "attribut_defense_ext", "attribut_interception", "attribut_rebond_def", "attribut_rebond_off", "attribut_dribble", "attribut_passe", "attribut_penetration", "attribut_contre",
        "attribut_tir_interieur", "attribut_collectif", "attribut_sang_froid", "attribut_placement", "attribut_influence", "attribut_vitesse", "attribut_endurance", "attribut_detente",
        "attribut_puissance", "attribut_experience", "attribut_creation_shoot", "attribut_explosivite", "attribut_acc" };

        /// <summary>
        /// Localized filter type labels shown in ComboFiltre, so a ComboFiltre index is the filter
        /// type stored in CorrespondanceFiltre. The types are 0 none, 1 age, 2 nationality, 3
        /// contract, 4 position, 5 height, 6 value, and 7 to 31 the attributes. The attributes
        /// share their index with CorrespondanceAffichage (3PTS is 7 in both).
        /// </summary>
        private string[] CorrespondanceAffichageFiltre = new string[] { MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_AGE"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT"), MemoireLangue.Langue.GetStringFromResources("LISTE_CONTRAT"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_POSTE"), 
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_TAILLE"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_VALEUR"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_2PTS"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_LF"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_DINT"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_DEXT"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_INT"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_RDEF"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_ROFF"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_DRI"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_PAS"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_PEN"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_CON"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_TINT"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_COL"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_SF"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_PLA"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_INF"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_VIT"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_END"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_DET"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_PUI"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_EXP"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_CRE"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_PLO"), MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_ACC") };

        /// <summary>
        /// Maps a position in ComboOperateur to an operator index into
        /// CorrespondanceStringOperateur and CorrespondanceBddOperateur.
        /// ComboFiltre_SelectionChanged rewrites all six slots for each filter type and fills
        /// positions the combo does not offer with 7. Example: for nationality, combo position 1
        /// maps to operator 5.
        /// </summary>
        private int[] CorrespondanceComboBoxOperateur = new int[6];
        /// <summary>
        /// Localized operator labels by operator index: 0 LISTE_DIFFERENT, 1 LISTE_EGAL, 2
        /// LISTE_INFERIEUR, 3 LISTE_SUPERIEUR, 4 LISTE_EST, 5 LISTE_NESTPAS. This index is what
        /// StockageOperateur stores and what the ListeService calls receive.
        /// </summary>
        private string[] CorrespondanceStringOperateur = new string[] { MemoireLangue.Langue.GetStringFromResources("LISTE_DIFFERENT"), MemoireLangue.Langue.GetStringFromResources("LISTE_EGAL"),
        MemoireLangue.Langue.GetStringFromResources("LISTE_INFERIEUR"), MemoireLangue.Langue.GetStringFromResources("LISTE_SUPERIEUR"), MemoireLangue.Langue.GetStringFromResources("LISTE_EST"), 
        MemoireLangue.Langue.GetStringFromResources("LISTE_NESTPAS"), };

        /// <summary>
        /// SQL operator text for the same six operator indices. Indices 4 and 5 reuse "=" and "!=",
        /// so the two-choice operator pair used for category filters compares the same way as equal
        /// and different.
        /// </summary>
        private string[] CorrespondanceBddOperateur = new string[] { "!=", "=", "<", ">", "=","!=" };

        /// <summary>
        /// Country ids by nationality combo index. Slot 0 is 0 for the "none" entry, and slot t
        /// holds the id of the t-th country from Pays_SVC.GetTousLesPays, so a stored StockageLast
        /// value can be turned back into a country id.
        /// </summary>
        private int[] IdPays;
        /// <summary>
        /// Nationality labels parallel to IdPays, used both as the value combo items and as the
        /// label of stored nationality filters. It is filled only by a nationality lookup in
        /// ComboFiltre_SelectionChanged or AfficherFiltres.
        /// </summary>
        private string[] ComboPa;

        /// <summary>
        /// Suffix appended to the POSTE_* resource keys. The constructor sets it to "_1" when
        /// MemoireService.getSexePartie() returns 1; otherwise it stays empty and the plain keys
        /// are used.
        /// </summary>
        private string femme = "";

        /// <summary>
        /// Localizes the buttons, makes sure some columns are visible, sets headers and tooltips,
        /// then loads the grid. RemplirDataGrid runs last because it hides columns by the flags
        /// fixed above and needs the columns already labelled.
        /// </summary>
        public liste()
        {
            InitializeComponent();

            ressource_design.InitialiserBouton(button1, MemoireLangue.Langue.GetStringFromResources("LISTE_BOUTON_ATTAQUE"));
            ressource_design.InitialiserBouton(button2, MemoireLangue.Langue.GetStringFromResources("LISTE_BOUTON_DEFENSE"));
            ressource_design.InitialiserBouton(button3, MemoireLangue.Langue.GetStringFromResources("LISTE_BOUTON_PHYSIQUE"));
            ressource_design.InitialiserBouton(button4, MemoireLangue.Langue.GetStringFromResources("LISTE_BOUTON_MENTAL"));
            ressource_design.InitialiserBouton(button5, MemoireLangue.Langue.GetStringFromResources("LISTE_BOUTON_GENE"));
            ressource_design.InitialiserBouton(button6, MemoireLangue.Langue.GetStringFromResources("LISTE_BOUTON_TOUT"));

            int j = 0;

            if (MemoireService.getSexePartie() == 1)
            {
                femme = "_1";
            }

            int sum = 0;

            // Counts how many of the first 32 column flags are off. If that count equals the
            // length of the whole flag array, no data column would be shown.
            for (j = 0; j <= CorrespondanceAffichage.Length - 1; j++)
            {
                if (frmSaisiesBoutons.CorrespondanceTrue[j] == false)
                {
                    sum = sum + 1;
                }
            }

            // With every flag off, flags 0 to 6 are turned on (name through value, the same set as
            // button5), so the grid does not open with all data columns hidden.
            if (sum == frmSaisiesBoutons.CorrespondanceTrue.Length)
            {
                for (int i = 0; i <= 6; i++)
                {
                    frmSaisiesBoutons.CorrespondanceTrue[i] = true;
                }
            }

            ressource_design.InitialiserBouton(selection, MemoireLangue.Langue.GetStringFromResources("LISTE_SELECTION"));
            ressource_design.InitialiserBouton(filtre, MemoireLangue.Langue.GetStringFromResources("LISTE_FILTRE"));
            ressource_design.InitialiserBouton(affichage, MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE"));

            ressource_design.InitialiserProgressBar(progressBar1);

            // Column 0 holds the follow/unfollow icon and gets an empty header; data columns start
            // at 1.
            dataGridView1.Columns[0].Header = "";

            // Grid column i + 1 gets the short label as header and the long label as tooltip, so
            // the grid must define at least 33 columns.
            for (int i = 0; i < 32; i++)
            {
                dataGridView1.Columns[i + 1].Header = CorrespondanceAbrev[i];
                ToolTip ToolTips = new ToolTip();
                ToolTips.Content = CorrespondanceAffichage[i];
                ToolTipService.SetToolTip(dataGridView1.Columns[i + 1], ToolTips);
            }

            RemplirDataGrid();
        }

        /// <summary>
        /// Handles clicks in the player grid. A click on any data cell opens the player context
        /// menu for that row. A click in the icon column (display index 0) toggles whether the
        /// player is followed and swaps the row's plus/minus icons.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dep = (DependencyObject)e.OriginalSource;

            // Walks up the visual tree from the clicked element until it reaches a cell or a
            // column header. Clicks on neither end with dep null and are ignored, and header
            // clicks match neither branch below.
            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            if (dep == null)
                return;

            if (dep is DataGridCell)
            {
                DataGridCell c = (DataGridCell)dep;
                // DisplayIndex is the on-screen position, so this test follows any column
                // reordering rather than the column's definition order.
                if (c.Column.DisplayIndex > 0)
                {
                    while ((dep != null) && !(dep is DataGridRow))
                    { dep = VisualTreeHelper.GetParent(dep); }

                    // The row is found by continuing the same walk from the cell up to its
                    // DataGridRow.
                    DataGridRow currentRow = dep as DataGridRow;
                    // The menu is attached to the row and opened at once, so it appears on a left
                    // click rather than waiting for a right click.
                    currentRow.ContextMenu = context1;
                    context1.Style = (Style)FindResource("StyleContext");
                    // The clicked player's id is stored in frmSaisiesBoutons.Joueuri, and the same
                    // id is passed to joueur_detail.setMenuItems. That call also receives the
                    // three frmSaisiesBoutons display handlers and the result of
                    // Joueurs_SVC.RechercherSexeJoueur for this player.
                    frmSaisiesBoutons.Joueuri = (currentRow.Item as ListeRechercheJoueur).Id;
                    joueur_detail.setMenuItems(context1, frmSaisiesBoutons._This.afficher_joueur_detail_liste, frmSaisiesBoutons._This.afficher_observer_liste, frmSaisiesBoutons._This.afficher_transfert_liste, Joueurs_SVC.RechercherSexeJoueur(frmSaisiesBoutons.Joueuri, false), frmSaisiesBoutons.Joueuri);
                    context1.IsOpen = true;
                }
                else
                {
                    try
                    {
                        SqlCeConnection sqlconn = new SqlCeConnection(Connexion_Bdd.ConnexionString);

                        while ((dep != null) && !(dep is DataGridRow))
                        { dep = VisualTreeHelper.GetParent(dep); }

                        DataGridRow currentRow = dep as DataGridRow;
                        ListeRechercheJoueur rowItem = currentRow.Item as ListeRechercheJoueur;

                        sqlconn.Open();
                        int index = dataGridView1.ItemContainerGenerator.IndexFromContainer(currentRow);
                        // The items source is detached before the row or the collection changes
                        // and reattached after Items.Refresh, so the grid picks up the new icon
                        // paths and any removed row together.
                        dataGridView1.ItemsSource = null;
                        // Follow state lives in ListeSuivi, keyed on the player's IdJoueur. After
                        // the toggle, a followed row shows the moins icons and an unfollowed row
                        // the plus icons.
                        if (ListeSuivi.isJoueurSuivi(rowItem.Joueur.EtatCivil.IdJoueur) == true)
                        {
                            ListeSuivi.retirerJoueurSuivi(rowItem.Joueur.EtatCivil.IdJoueur);
                            // In selection mode (selection.Tag 1) the grid lists only followed
                            // players, so an unfollowed player is removed from _Data instead of
                            // getting the plus icon.
                            if (Convert.ToInt32(selection.Tag) == 1)
                            {
                                _Data.Remove(rowItem);
                            }
                            else
                            {
                                // Icon paths are absolute, built from the folder of the running
                                // assembly followed by images\design and the icon file name.
                                rowItem.ImgSource = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\plus.png";
                                rowItem.ImgSourceOver = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\plusover.png";
                            }
                        }
                        else
                        {
                            ListeSuivi.ajouterJoueurSuivi(rowItem.Joueur.EtatCivil.IdJoueur);
                            rowItem.ImgSource = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\moins.png";
                            rowItem.ImgSourceOver = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\moinsover.png";
                        }

                        dataGridView1.Items.Refresh();
                        dataGridView1.ItemsSource = _Data;

                        sqlconn.Close();
                        sqlconn.Dispose();

                    }

                    catch (Exception ex)
                    {
                        // Any failure during the toggle is logged through Monitoring and is not
                        // rethrown.
                        Monitoring.Exception("liste > datagrid1MouseButtonLeftUp", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the 32 flags in frmSaisiesBoutons.CorrespondanceTrue to grid columns 1 to 32,
        /// flag i - 1 driving column i. Column 0, the follow icon, is left untouched.
        /// Utils.GetVisibilityFromBool turns each flag into a Visibility value.
        /// </summary>
        private void CacherColonnesDatagrid()
        {
            for (int i = 1; i <= 32; i++)
            {
                dataGridView1.Columns[i].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(frmSaisiesBoutons.CorrespondanceTrue[i - 1]);
            }
        }

        /// <summary>
        /// Toggles between listing all players (Tag 0) and followed players only (Tag 1). Both
        /// directions close the display and filter panels and rebuild the grid, because
        /// RemplirDataGrid reads selection.Tag to decide which players get a row.
        /// </summary>
        private void selection_Click(object sender, RoutedEventArgs e)
        {
            if (Convert.ToInt32(selection.Tag) == 0)
            {
                affichage.Tag = 0;
                listeafficher.Visibility = Visibility.Hidden;
                filtre.Tag = 0;
                panel1.Visibility = Visibility.Hidden;
                selection.Tag = 1;
                RemplirDataGrid();
            }

            else
            {
                affichage.Tag = 0;
                listeafficher.Visibility = Visibility.Hidden;
                filtre.Tag = 0;
                panel1.Visibility = Visibility.Hidden;
                selection.Tag = 0;
                RemplirDataGrid();
            }
        }

        /// <summary>
        /// Opens or closes the column display panel. Opening closes the filter panel first and
        /// refreshes the checkbox list from the current flags. Closing rebuilds the grid, which
        /// reapplies column visibility as well.
        /// </summary>
        private void affichage_Click(object sender, RoutedEventArgs e)
        {
            if (Convert.ToInt32(filtre.Tag) == 1)
            {
                filtre.Tag = 0;
                panel1.Visibility = Visibility.Hidden;
            }

            if (Convert.ToInt32(affichage.Tag) == 0)
            {
                RemplirCases();
                listeafficher.Visibility = Visibility.Visible;
                affichage.Tag = 1;
            }

            else
            {
                listeafficher.Visibility = Visibility.Hidden;
                affichage.Tag = 0;
                RemplirDataGrid();
            }
        }

        /// <summary>
        /// Preset for LISTE_BOUTON_ATTAQUE. It keeps the name column and the 3PTS, 2PTS, LF, DRI,
        /// PAS, PEN and TINT columns (flags 0, 7, 8, 9, 15, 16, 17, 19) and hides every other one.
        /// The checkbox list and column visibility are refreshed immediately, without reloading the
        /// players.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i <= CorrespondanceAbrev.Length - 1; i++)
            {
                switch (i)
                {
                    case 0:
                    case 7:
                    case 8:
                    case 9:
                    case 15:
                    case 16:
                    case 17:
                    case 19:
                        frmSaisiesBoutons.CorrespondanceTrue[i] = true;
                        break;
                    default:
                        frmSaisiesBoutons.CorrespondanceTrue[i] = false;
                        break;
                }
            }
            RemplirCases();
            CacherColonnesDatagrid();
        }

        /// <summary>
        /// Preset for LISTE_BOUTON_DEFENSE: name plus DINT, DEXT, INT, RDEF, ROFF and CON (flags 0,
        /// 10 to 14 and 18); all other flags are cleared.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i <= CorrespondanceAbrev.Length - 1; i++)
            {
                switch (i)
                {
                    case 0:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 18:
                        frmSaisiesBoutons.CorrespondanceTrue[i] = true;
                        break;
                    default:
                        frmSaisiesBoutons.CorrespondanceTrue[i] = false;
                        break;
                }
            }
            RemplirCases();
            CacherColonnesDatagrid();
        }

        /// <summary>
        /// Preset for LISTE_BOUTON_PHYSIQUE: name plus VIT, END, DET, PUI, PLO and ACC (flags 0, 24
        /// to 27, 30 and 31); all other flags are cleared.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i <= CorrespondanceAbrev.Length - 1; i++)
            {
                switch (i)
                {
                    case 0:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 30:
                    case 31:
                        frmSaisiesBoutons.CorrespondanceTrue[i] = true;
                        break;
                    default:
                        frmSaisiesBoutons.CorrespondanceTrue[i] = false;
                        break;
                }
            }
            RemplirCases();
            CacherColonnesDatagrid();
        }

        /// <summary>
        /// Preset for LISTE_BOUTON_MENTAL: name plus COL, SF, PLA, INF, EXP and CRE (flags 0, 20 to
        /// 23, 28 and 29); all other flags are cleared.
        /// </summary>
        private void button4_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i <= CorrespondanceAbrev.Length - 1; i++)
            {
                switch (i)
                {
                    case 0:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 28:
                    case 29:
                        frmSaisiesBoutons.CorrespondanceTrue[i] = true;
                        break;
                    default:
                        frmSaisiesBoutons.CorrespondanceTrue[i] = false;
                        break;
                }
            }
            RemplirCases();
            CacherColonnesDatagrid();
        }

        /// <summary>
        /// Preset for LISTE_BOUTON_GENE: flags 0 to 6, which are name, age, NAT, POSTE, TAILLE,
        /// EQUIPE and VALEUR. This is the same set the constructor falls back to when every flag is
        /// off.
        /// </summary>
        private void button5_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i <= CorrespondanceAbrev.Length - 1; i++)
            {
                if (i == 0 || i == 1 || i == 2 || i == 3 || i == 4 || i == 5 || i == 6)
                {
                    frmSaisiesBoutons.CorrespondanceTrue[i] = true;
                }
                else
                {
                    frmSaisiesBoutons.CorrespondanceTrue[i] = false;
                }
            }
            RemplirCases();
            CacherColonnesDatagrid();
        }

        /// <summary>
        /// Preset for LISTE_BOUTON_TOUT: all 32 flags are turned on.
        /// </summary>
        private void button6_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i <= CorrespondanceAbrev.Length - 1; i++)
            {
                frmSaisiesBoutons.CorrespondanceTrue[i] = true;
            }
            RemplirCases();
            CacherColonnesDatagrid();
        }

        /// <summary>
        /// Rebuilds the display checkbox list with one ListeCasesRecherche per column, carrying its
        /// index, long label and current flag. The items source is detached before Items.Clear
        /// because WPF refuses to clear Items while an items source is set.
        /// </summary>
        private void RemplirCases()
        {
            DataContext = this;
            dataGridCases.ItemsSource = null;
            dataGridCases.Items.Clear();
            _DataCases = new ObservableCollection<ListeCasesRecherche>();
            for (int i = 0; i <= CorrespondanceAbrev.Length - 1; i++)
            {
                ListeCasesRecherche dataCases = new ListeCasesRecherche(i, CorrespondanceAffichage[i], frmSaisiesBoutons.CorrespondanceTrue[i]);
                _DataCases.Add(dataCases);
            }
            dataGridCases.ItemsSource = _DataCases;
        }

        /// <summary>
        /// Reloads the player grid. It fetches all players, passes them through
        /// ListeService.TrierSelonRetraite, applies each stored filter in order, sorts by name and
        /// binds one ListeRechercheJoueur per kept player. Each filter receives the list produced
        /// by the previous one, so the filters combine as a chain.
        /// </summary>
        private void RemplirDataGrid()
        {
            DataContext = this;
            dataGridView1.ItemsSource = null;
            dataGridView1.Items.Clear();
            progressBar1.Value = 0;

            List<Joueur> maListe = Joueurs_SVC.RechercherTousLesJoueurs(false);
            maListe = ListeService.TrierSelonRetraite(maListe);
            // Column visibility is reapplied on every reload, so the grid matches
            // CorrespondanceTrue whichever path changed the flags.
            CacherColonnesDatagrid();

            try
            {
                SqlCeConnection sqlconn = new SqlCeConnection(Connexion_Bdd.ConnexionString);

                sqlconn.Open();

                int i = 0;
                // Filter i is three parallel entries. CorrespondanceFiltre[i] is the filter type
                // (a ComboFiltre index), StockageOperateur[i] is an operator index, and
                // StockageLast[i] is the index picked in the value combo. The cases below turn
                // that value index back into a real value.
                if (frmSaisiesBoutons.NbFiltre > 0) // Les filtres ici
                {

                    for (i = 0; i < frmSaisiesBoutons.NbFiltre; i++)
                    {

                        switch (frmSaisiesBoutons.CorrespondanceFiltre[i])
                        {

                            case 2:

                                try
                                {
                                    // The country list is fetched again to rebuild IdPays, which
                                    // maps the stored value index to a country id. Example:
                                    // picking the third country stores 3, and IdPays[3] is the id
                                    // of paysListe[2]; index 0 maps to id 0.
                                    List<Pays> paysListe = Pays_SVC.GetTousLesPays();
                                    int tailleCombo = 1 + paysListe.Count;
                                    IdPays = new int[tailleCombo];
                                    int t = 1;
                                    IdPays[0] = 0;
                                    for (t = 1; t <= paysListe.Count; t++)
                                    {
                                        IdPays[t] = paysListe[t - 1].id;
                                    }
                                    maListe = ListeService.TrierSelonNationalite(frmSaisiesBoutons.StockageOperateur[i], IdPays[frmSaisiesBoutons.StockageLast[i]], maListe);
                                }
                                catch (Exception ex)
                                {
                                    // A failure here is logged and only this filter is skipped;
                                    // the loop goes on with the next one.
                                    Transverse.Helper.Monitoring.Exception("Erreur nationalite -1", ex);
                                }

                                break;

                            case 3:
                                // The contract value index (0 none, 1 to 3 the CONTRAT_* entries)
                                // and the operator index go to ListeService unchanged.
                                int last = frmSaisiesBoutons.StockageLast[i];
                                int selectedindex = frmSaisiesBoutons.StockageOperateur[i];
                                maListe = ListeService.TrierSelonContrat(selectedindex, last, maListe);

                                break;

                            case 4:
                                if (frmSaisiesBoutons.StockageOperateur[i] == 4) // égal
                                {
                                    //TRIER PAR POSTE = A, le plus fort pour le poste sélectionné 
                                    int[] TabPostes = new int[6];
                                    // The value combo lists the five positions at 0 to 4, so
                                    // StockageLast + 1 picks slot 1 to 5 of the six-slot array.
                                    // Example: the third position (index 2) sets TabPostes[3] to
                                    // 80, leaves every other slot at 0, and mode 0 is passed.
                                    TabPostes[frmSaisiesBoutons.StockageLast[i] + 1] = 80;
                                    maListe = ListeService.TrierSelonPoste(0, TabPostes, maListe);
                                }

                                else //différent
                                {
                                    // For "is not", slots 1 to 5 start at 101 and slot 0 at 0. The
                                    // chosen position's slot is then set to 80, and mode 1 is
                                    // passed.
                                    int[] TabPostes = new int[] { 0, 101, 101, 101, 101, 101 };
                                    TabPostes[frmSaisiesBoutons.StockageLast[i] + 1] = 80;
                                    maListe = ListeService.TrierSelonPoste(1, TabPostes, maListe);

                                    //TRIER PAR POSTE != A, le plus fort des trois autres postes

                                }
                                break;


                            case 6:
                                // The value combo steps by 100 k. Example: index 3 was shown as
                                // "300 k" and becomes 3 * 100 * 1000 = 300000; the largest index,
                                // 50, gives 5000000.
                                int valeur = frmSaisiesBoutons.StockageLast[i] * 100 * 1000;
                                maListe = ListeService.TrierSelonValeur(frmSaisiesBoutons.StockageOperateur[i], valeur, maListe);
                                break;

                            case 1:
                                // The age list starts at 15 at index 1, so age = index + 14; index
                                // 11 gives 25.
                                int age = frmSaisiesBoutons.StockageLast[i] + 14;
                                maListe = ListeService.TrierSelonAge(frmSaisiesBoutons.StockageOperateur[i], age, maListe);
                                break;

                            case 5:
                                // The height list starts at 150 at index 1, so height = index +
                                // 149; index 31 gives 180.
                                int taille = frmSaisiesBoutons.StockageLast[i] + 149;
                                maListe = ListeService.TrierSelonTaille(frmSaisiesBoutons.StockageOperateur[i], taille, maListe);
                                break;

                            default:
                                // For attribute filters the value index is the note itself,
                                // because the value combo lists 0 to 20 from index 0. The filter
                                // type (7 to 31) is passed along with it.
                                int last2 = frmSaisiesBoutons.StockageLast[i];
                                int selectedindex2 = frmSaisiesBoutons.CorrespondanceFiltre[i];
                                maListe = ListeService.TrierSelonNotes(frmSaisiesBoutons.StockageOperateur[i], last2, selectedindex2, maListe);
                                break;

                        }
                    }

                }

                // The final order is by name ascending through
                // ComparaisonJoueurs.TrierJoueursParNomAsc, whatever order the filters left.
                maListe.Sort(ComparaisonJoueurs.TrierJoueursParNomAsc);
                // Lancer la construction du tableau en fonction des joueurs que l'on garde.

                progressBar1.Maximum = (double)maListe.Count;
                // Joueuri is reset to 0 on each reload; the grid click handler sets it again
                // before it opens the context menu.
                frmSaisiesBoutons.Joueuri = 0;
                _Data = new ObservableCollection<ListeRechercheJoueur>();

                // The progress bar advances once per player examined, including players skipped in
                // selection mode, so it reaches Maximum exactly when the loop ends.
                for (int j = 0; j < maListe.Count; j++)
                {
                    bool isChecked = ListeSuivi.isJoueurSuivi(maListe[j].EtatCivil.IdJoueur);

                    // In selection mode only followed players get a row. Otherwise every player
                    // gets one, and isChecked passes its follow state to the row.
                    if (Convert.ToInt32(selection.Tag) == 1)//sélection seulement
                    {
                        if (isChecked == true)
                        {
                            ListeRechercheJoueur Data = null;
                            Data = new ListeRechercheJoueur(maListe[j], isChecked);
                            _Data.Add(Data);
                        }
                    }
                    else
                    {
                        ListeRechercheJoueur Data = null;
                        Data = new ListeRechercheJoueur(maListe[j], isChecked);
                        _Data.Add(Data);
                    }
                    progressBar1.Value = progressBar1.Value + 1;
                }
                // The collection is bound only once it is complete, replacing the null source set
                // at the start of the method.
                dataGridView1.ItemsSource = _Data;
                dataGridView1.Cursor = System.Windows.Input.Cursors.Hand;
                sqlconn.Close();
                sqlconn.Dispose();
                progressBar1.Visibility = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                // A failure in filtering or binding is logged here. The grid then keeps the null
                // items source it was given at the start, so it shows no rows.
                Transverse.Helper.Monitoring.Exception("liste bis", ex);
            }
        }

        private void dataGridView1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Gives the grid keyboard focus when the mouse enters it; MouseLeave hands focus back
            // to this control.
            dataGridView1.Focus();
            DependencyObject dep = (DependencyObject)e.OriginalSource;

            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

        }

        private void dataGridView1_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Rebuilds the filter list shown in dataGridView2 from the stored arrays. Each filter's
        /// operator and value indices are turned back into readable text with the same offsets
        /// RemplirDataGrid uses. Each row gets its slot number i, which the delete handler later
        /// uses as its index.
        /// </summary>
        private void AfficherFiltres()
        {
            int i = 0;

            dataGridView2.ItemsSource = null;
            _DataFiltres = new ObservableCollection<ListeFiltresRecherche>();
            // Affichage

            if (frmSaisiesBoutons.NbFiltre > 0)
            {
                for (i = 0; i < frmSaisiesBoutons.NbFiltre; i++)
                {
                    ListeFiltresRecherche dataFiltres;
                    switch (frmSaisiesBoutons.CorrespondanceFiltre[i])
                    {
                        case 2:
                            try
                            {

                                // Country labels are fetched again so ComboPa maps the stored
                                // value index to a label. This also refreshes ComboPa and IdPays
                                // for later use.
                                List<Pays> paysListe = Pays_SVC.GetTousLesPays();
                                int tailleCombo = 1 + paysListe.Count;
                                IdPays = new int[tailleCombo];
                                ComboPa = new string[tailleCombo];
                                int j = 1;
                                ComboPa[0] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                                for (j = 1; j < paysListe.Count + 1; j++)
                                {
                                    ComboPa[j] = Pays_SVC.GetPaysNationalite(paysListe[j - 1].id);
                                    IdPays[j] = paysListe[j - 1].id;
                                }
                            }
                            catch (Exception ex)
                            {
                                Transverse.Helper.Monitoring.Exception("Correspondance Nat -2", ex);
                            }

                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[i]],
                                                                CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[i]], ComboPa[frmSaisiesBoutons.StockageLast[i]], i);
                            _DataFiltres.Add(dataFiltres);

                            break;

                        case 3:
                            // Slot 0 is an empty label here, while the value combo shows
                            // ENTRAINEMENT_AUCUN in that slot. Slots 1 to 3 match the combo.
                            string[] stringContrat = new string[] { "", MemoireLangue.Langue.GetStringFromResources("CONTRAT_FINI"), MemoireLangue.Langue.GetStringFromResources("CONTRAT_FINISSANT"), 
                                                                    MemoireLangue.Langue.GetStringFromResources("CONTRAT_ENCOURS") };
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[i]],
                                                                CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[i]], stringContrat[frmSaisiesBoutons.StockageLast[i]], i);

                            _DataFiltres.Add(dataFiltres);

                            break;

                        case 4:
                            // The five positions, keyed with the femme suffix, in the order the
                            // value combo lists them, so StockageLast indexes this array directly.
                            string[] stringPostes = new string[] {MemoireLangue.Langue.GetStringFromResources("POSTE_MENEUR" + femme),
                            MemoireLangue.Langue.GetStringFromResources("POSTE_ARRIERE" + femme), MemoireLangue.Langue.GetStringFromResources("POSTE_AILIER" + femme),
                            MemoireLangue.Langue.GetStringFromResources("POSTE_INTERIEUR" + femme), MemoireLangue.Langue.GetStringFromResources("POSTE_PIVOT" + femme)};
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[i]],
                                                                CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[i]], stringPostes[frmSaisiesBoutons.StockageLast[i]], i);
                            _DataFiltres.Add(dataFiltres);
                            break;

                        case 6:
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[i]],
                                                                CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[i]], frmSaisiesBoutons.StockageLast[i] * 100 + " k", i);
                            _DataFiltres.Add(dataFiltres);
                            break;

                        case 1:
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[i]],
                                                                CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[i]], (frmSaisiesBoutons.StockageLast[i] + 14).ToString(), i);
                            _DataFiltres.Add(dataFiltres);
                            break;

                        case 5:
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[i]],
                                                                CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[i]], (frmSaisiesBoutons.StockageLast[i] + 149).ToString(), i);
                            _DataFiltres.Add(dataFiltres);
                            break;

                        default:
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[i]],
                                                                CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[i]], (frmSaisiesBoutons.StockageLast[i]).ToString(), i);
                            _DataFiltres.Add(dataFiltres);
                            break;
                    }
                }
            }
            // The grid is rebound only after the whole collection is built, because the items
            // source was set to null at the start.
            dataGridView2.ItemsSource = _DataFiltres;
            DataContext = this;
        }

        /// <summary>
        /// Opens or closes the filter panel. Opening closes the display panel, resets the three
        /// combos, fills ComboFiltre with the filter type labels, lists the stored filters and
        /// selects "none". Closing rebuilds the grid, so the filter chain as edited is applied.
        /// </summary>
        private void filtre_Click(object sender, RoutedEventArgs e)
        {
            if (Convert.ToInt32(affichage.Tag) == 1)
            {
                affichage.Tag = 0;
                listeafficher.Visibility = Visibility.Hidden;
            }

            if (Convert.ToInt32(filtre.Tag) == 0)
            {
                panel1.Visibility = Visibility.Visible;
                filtre.Tag = 1;
                ressource_design.InitialiserComboBox(ComboBoxFin);
                ressource_design.InitialiserComboBox(ComboOperateur);
                ressource_design.InitialiserComboBox(ComboFiltre, CorrespondanceAffichageFiltre);
                AfficherFiltres();
                ComboFiltre.SelectedIndex = 0;
            }

            else
            {
                panel1.Visibility = Visibility.Hidden;
                filtre.Tag = 0;
                RemplirDataGrid();
            }
        }

        // Ajouter un filtre

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Appends one filter from the current combo choices into slot NbFiltre of the
            // frmSaisiesBoutons arrays, adds its display row, then increments NbFiltre. At most 21
            // filters are kept (slots 0 to 20); beyond that a LISTE_MAXIMUM pop-up is shown
            // instead.
            if (frmSaisiesBoutons.NbFiltre < 21)
            {
                dataGridView2.ItemsSource = null;
                // Type 0 means "none" and is never stored. The operator position is converted
                // through CorrespondanceComboBoxOperateur, so StockageOperateur holds an operator
                // index from 0 to 5 rather than a combo position. Example: the second operator
                // offered for nationality is stored as 5.
                if (ComboFiltre.SelectedIndex > 0 && ComboOperateur.SelectedIndex >= 0 && ComboBoxFin.SelectedIndex >= 0)
                {
                    switch (ComboFiltre.SelectedIndex)
                    {

                        case 2:
                            // The label for a nationality filter is read from ComboPa at the same
                            // value index, so ComboPa must hold the list built when nationality
                            // was picked in ComboFiltre.
                            frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre] = 2;
                            frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre] = CorrespondanceComboBoxOperateur[ComboOperateur.SelectedIndex];
                            frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre] = ComboBoxFin.SelectedIndex;
                            ListeFiltresRecherche dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre]],
                                         CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre]], ComboPa[ComboBoxFin.SelectedIndex], frmSaisiesBoutons.NbFiltre);
                            _DataFiltres.Add(dataFiltres);
                            break;

                        case 3:
                            frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre] = 3;
                            frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre] = CorrespondanceComboBoxOperateur[ComboOperateur.SelectedIndex];
                            frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre] = ComboBoxFin.SelectedIndex;
                            string[] stringContrat = new string[] { "", MemoireLangue.Langue.GetStringFromResources("CONTRAT_FINI"), MemoireLangue.Langue.GetStringFromResources("CONTRAT_FINISSANT"),
                                                                    MemoireLangue.Langue.GetStringFromResources("CONTRAT_ENCOURS") };
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre]],
                                                                    CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre]], stringContrat[frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre]], frmSaisiesBoutons.NbFiltre);
                            _DataFiltres.Add(dataFiltres);
                            break;

                        case 4:
                            string[] stringPostes = new string[] {MemoireLangue.Langue.GetStringFromResources("POSTE_MENEUR" + femme),
                            MemoireLangue.Langue.GetStringFromResources("POSTE_ARRIERE" + femme), MemoireLangue.Langue.GetStringFromResources("POSTE_AILIER" + femme),
                            MemoireLangue.Langue.GetStringFromResources("POSTE_INTERIEUR" + femme), MemoireLangue.Langue.GetStringFromResources("POSTE_PIVOT" + femme)};
                            frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre] = 4;
                            frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre] = CorrespondanceComboBoxOperateur[ComboOperateur.SelectedIndex];
                            frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre] = ComboBoxFin.SelectedIndex;
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre]],
                                                                    CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre]], stringPostes[frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre]], frmSaisiesBoutons.NbFiltre);
                            _DataFiltres.Add(dataFiltres);
                            break;

                        case 6:
                            frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre] = 6;
                            frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre] = CorrespondanceComboBoxOperateur[ComboOperateur.SelectedIndex];
                            frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre] = ComboBoxFin.SelectedIndex;
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre]],
                                                                    CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre]], frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre] * 100 + " k", frmSaisiesBoutons.NbFiltre);
                            _DataFiltres.Add(dataFiltres);
                            break;

                        case 1:
                            frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre] = 1;
                            frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre] = CorrespondanceComboBoxOperateur[ComboOperateur.SelectedIndex];
                            frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre] = ComboBoxFin.SelectedIndex;
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre]],
                                                                    CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre]], (frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre] + 14).ToString(), frmSaisiesBoutons.NbFiltre);
                            _DataFiltres.Add(dataFiltres);
                            break;

                        case 5:
                            frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre] = 5;
                            frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre] = CorrespondanceComboBoxOperateur[ComboOperateur.SelectedIndex];
                            frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre] = ComboBoxFin.SelectedIndex;
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre]],
                                                                    CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre]], (frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre] + 149).ToString(), frmSaisiesBoutons.NbFiltre);
                            _DataFiltres.Add(dataFiltres);
                            break;

                        default:
                            // Attribute filters store the ComboFiltre index itself as the filter
                            // type, a value from 7 to 31.
                            frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre] = ComboFiltre.SelectedIndex;
                            frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre] = CorrespondanceComboBoxOperateur[ComboOperateur.SelectedIndex];
                            frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre] = ComboBoxFin.SelectedIndex;
                            dataFiltres = new ListeFiltresRecherche(CorrespondanceAffichageFiltre[frmSaisiesBoutons.CorrespondanceFiltre[frmSaisiesBoutons.NbFiltre]],
                                                                    CorrespondanceStringOperateur[frmSaisiesBoutons.StockageOperateur[frmSaisiesBoutons.NbFiltre]], (frmSaisiesBoutons.StockageLast[frmSaisiesBoutons.NbFiltre]).ToString(), frmSaisiesBoutons.NbFiltre);
                            _DataFiltres.Add(dataFiltres);
                            break;

                    }
                    // NbFiltre is incremented only after the slot is written, so the new row's
                    // Index equals the slot it describes.
                    frmSaisiesBoutons.NbFiltre = frmSaisiesBoutons.NbFiltre + 1;
                }
                dataGridView2.ItemsSource = _DataFiltres;
                // ComboFiltre goes back to "none", ready for the next filter.
                ComboFiltre.SelectedIndex = 0;
            }
            else
            {
                frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("LISTE_MAXIMUM"), "");
            }
        }

        /// <summary>
        /// Prepares the operator and value combos for the chosen filter type. Category types
        /// (nationality, contract, position) offer only the LISTE_EST/LISTE_NESTPAS pair, mapped to
        /// operator indices 4 and 5. Numeric types offer the four comparisons 0 to 3. The value
        /// combo's index is what gets stored, so each list built here sets the decoding used by
        /// RemplirDataGrid and AfficherFiltres.
        /// </summary>
        private void ComboFiltre_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Both combos are reset first, so choosing "none" (index 0) leaves them reset with
            // nothing to pick.
            ressource_design.InitialiserComboBox(ComboBoxFin);
            ressource_design.InitialiserComboBox(ComboOperateur);
            if (ComboFiltre.SelectedIndex > 0)
            {
                switch (ComboFiltre.SelectedIndex)
                {

                    case 2:
                        string[] stringOper = new string[] { CorrespondanceStringOperateur[4], CorrespondanceStringOperateur[5] };
                        ressource_design.InitialiserComboBox(ComboOperateur, stringOper);
                        // Positions 2 to 5 are not offered in the two-item operator combo and are
                        // set to 7.
                        CorrespondanceComboBoxOperateur[0] = 4;
                        CorrespondanceComboBoxOperateur[1] = 5;
                        CorrespondanceComboBoxOperateur[2] = 7;
                        CorrespondanceComboBoxOperateur[3] = 7;
                        CorrespondanceComboBoxOperateur[4] = 7;
                        CorrespondanceComboBoxOperateur[5] = 7;
                        ComboOperateur.SelectedIndex = 0;
                        try
                        {
                            // Fills ComboPa and IdPays in parallel. Slot 0 is the
                            // ENTRAINEMENT_AUCUN label with id 0, and slot j holds the nationality
                            // label and id of the j-th country.
                            List<Pays> paysListe = Pays_SVC.GetTousLesPays();
                            int tailleCombo = 1 + paysListe.Count;
                            IdPays = new int[tailleCombo];
                            ComboPa = new string[tailleCombo];
                            int j = 1;
                            ComboPa[0] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                            for (j = 1; j <= paysListe.Count; j++)
                            {
                                ComboPa[j] = Pays_SVC.GetPaysNationalite(paysListe[j - 1].id);
                                IdPays[j] = paysListe[j - 1].id;
                            }
                            ressource_design.InitialiserComboBox(ComboBoxFin, ComboPa);
                            ComboBoxFin.SelectedIndex = 0;
                        }
                        catch (Exception ex)
                        {
                            Transverse.Helper.Monitoring.Exception("+Correspondance Nat -3", ex);
                        }
                        break;

                    case 3:
                        string[] stringOper3 = new string[] { CorrespondanceStringOperateur[4], CorrespondanceStringOperateur[5] };
                        ressource_design.InitialiserComboBox(ComboOperateur, stringOper3);
                        ComboOperateur.SelectedIndex = 0;//Oui 4 et 5 ne sont pas des erreurs !
                        CorrespondanceComboBoxOperateur[0] = 4;
                        CorrespondanceComboBoxOperateur[1] = 5;
                        CorrespondanceComboBoxOperateur[2] = 7;
                        CorrespondanceComboBoxOperateur[3] = 7;
                        CorrespondanceComboBoxOperateur[4] = 7;
                        CorrespondanceComboBoxOperateur[5] = 7;
                        // Four contract choices with "none" at index 0, in the same order as the
                        // stringContrat arrays in AfficherFiltres and image1_MouseDown.
                        string[] stringContrat = new string[] { MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN"), MemoireLangue.Langue.GetStringFromResources("CONTRAT_FINI"), MemoireLangue.Langue.GetStringFromResources("CONTRAT_FINISSANT"),
                                                                MemoireLangue.Langue.GetStringFromResources("CONTRAT_ENCOURS") };
                        ressource_design.InitialiserComboBox(ComboBoxFin, stringContrat);
                        ComboBoxFin.SelectedIndex = 0;
                        break;

                    case 5:
                        string[] stringOper5 = new string[] { CorrespondanceStringOperateur[0], CorrespondanceStringOperateur[1], CorrespondanceStringOperateur[2], CorrespondanceStringOperateur[3] };
                        ressource_design.InitialiserComboBox(ComboOperateur, stringOper5);
                        ComboOperateur.SelectedIndex = 0;
                        CorrespondanceComboBoxOperateur[0] = 0;
                        CorrespondanceComboBoxOperateur[1] = 1;
                        CorrespondanceComboBoxOperateur[2] = 2;
                        CorrespondanceComboBoxOperateur[3] = 3;
                        CorrespondanceComboBoxOperateur[4] = 7;
                        CorrespondanceComboBoxOperateur[5] = 7;
                        // Ninety-two slots: "none" at 0 and heights 150 to 240 at 1 to 91, so
                        // index n stands for n + 149.
                        string[] stringTaille = new string[92];
                        stringTaille[0] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                        int k = 150;
                        int l = 1;
                        for (k = 150; k <= 240; k++)
                        {
                            stringTaille[l] = k.ToString();
                            l++;
                        }
                        ressource_design.InitialiserComboBox(ComboBoxFin, stringTaille);
                        ComboBoxFin.SelectedIndex = 0;
                        break;

                    case 1:
                        string[] stringOper1 = new string[] { CorrespondanceStringOperateur[0], CorrespondanceStringOperateur[1], CorrespondanceStringOperateur[2], CorrespondanceStringOperateur[3] };
                        ressource_design.InitialiserComboBox(ComboOperateur, stringOper1);
                        ComboOperateur.SelectedIndex = 0;
                        CorrespondanceComboBoxOperateur[0] = 0;
                        CorrespondanceComboBoxOperateur[1] = 1;
                        CorrespondanceComboBoxOperateur[2] = 2;
                        CorrespondanceComboBoxOperateur[3] = 3;
                        CorrespondanceComboBoxOperateur[4] = 7;
                        CorrespondanceComboBoxOperateur[5] = 7;
                        // Twenty-seven slots: "none" at 0 and ages 15 to 40 at 1 to 26, so index n
                        // stands for n + 14.
                        string[] stringAge = new string[27];
                        stringAge[0] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                        int m = 15;
                        int o = 1;
                        for (m = 15; m <= 40; m++)
                        {
                            stringAge[o] = m.ToString();
                            o++;
                        }
                        ressource_design.InitialiserComboBox(ComboBoxFin, stringAge);
                        ComboBoxFin.SelectedIndex = 0;
                        break;

                    case 4:
                        string[] stringOper4 = new string[] { CorrespondanceStringOperateur[4], CorrespondanceStringOperateur[5] };
                        ressource_design.InitialiserComboBox(ComboOperateur, stringOper4);
                        ComboOperateur.SelectedIndex = 0;
                        CorrespondanceComboBoxOperateur[0] = 4;
                        CorrespondanceComboBoxOperateur[1] = 5;
                        CorrespondanceComboBoxOperateur[2] = 7;
                        CorrespondanceComboBoxOperateur[3] = 7;
                        CorrespondanceComboBoxOperateur[4] = 7;
                        CorrespondanceComboBoxOperateur[5] = 7;
                        // Five positions with no "none" entry, at indices 0 to 4. RemplirDataGrid
                        // shifts the index by one to address TabPostes.
                        string[] stringPostes = new string[] {MemoireLangue.Langue.GetStringFromResources("POSTE_MENEUR" + femme),
                                               MemoireLangue.Langue.GetStringFromResources("POSTE_ARRIERE" + femme), MemoireLangue.Langue.GetStringFromResources("POSTE_AILIER" + femme),
                                               MemoireLangue.Langue.GetStringFromResources("POSTE_INTERIEUR" + femme), MemoireLangue.Langue.GetStringFromResources("POSTE_PIVOT" + femme) };
                        ressource_design.InitialiserComboBox(ComboBoxFin, stringPostes);
                        ComboBoxFin.SelectedIndex = 0;
                        break;

                    case 6:
                        string[] stringOper6 = new string[] { CorrespondanceStringOperateur[0], CorrespondanceStringOperateur[1], CorrespondanceStringOperateur[2], CorrespondanceStringOperateur[3] };
                        ressource_design.InitialiserComboBox(ComboOperateur, stringOper6);
                        ComboOperateur.SelectedIndex = 0;
                        CorrespondanceComboBoxOperateur[0] = 0;
                        CorrespondanceComboBoxOperateur[1] = 1;
                        CorrespondanceComboBoxOperateur[2] = 2;
                        CorrespondanceComboBoxOperateur[3] = 3;
                        CorrespondanceComboBoxOperateur[4] = 7;
                        CorrespondanceComboBoxOperateur[5] = 7;
                        // Fifty-one labels from "0 k" to "5000 k" in steps of 100, with no "none"
                        // entry, so index p stands for p * 100 k.
                        string[] stringValeur = new string[51];
                        int o1 = 0;
                        int p = 0;
                        for (o1 = 0; o1 <= 5000; o1 = o1 + 100)
                        {
                            stringValeur[p] = o1 + " k";
                            p++;
                        }
                        ressource_design.InitialiserComboBox(ComboBoxFin, stringValeur);
                        ComboBoxFin.SelectedIndex = 0;
                        break;

                    default:
                        string[] stringOper2 = new string[] { CorrespondanceStringOperateur[0], CorrespondanceStringOperateur[1], CorrespondanceStringOperateur[2], CorrespondanceStringOperateur[3] };
                        ressource_design.InitialiserComboBox(ComboOperateur, stringOper2);
                        ComboOperateur.SelectedIndex = 0;
                        CorrespondanceComboBoxOperateur[0] = 0;
                        CorrespondanceComboBoxOperateur[1] = 1;
                        CorrespondanceComboBoxOperateur[2] = 2;
                        CorrespondanceComboBoxOperateur[3] = 3;
                        CorrespondanceComboBoxOperateur[4] = 7;
                        CorrespondanceComboBoxOperateur[5] = 7;
                        // Notes 0 to 20 with no "none" entry, so the index is the note itself.
                        string[] stringNotes = new string[21];
                        for (int q = 0; q <= 20; q++)
                        {
                            stringNotes[q] = q.ToString();
                        }
                        ressource_design.InitialiserComboBox(ComboBoxFin, stringNotes);
                        ComboBoxFin.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Deletes a stored filter when the fourth displayed column (display index 3) of its row is
        /// clicked. The display row is removed, every later slot of the three arrays moves down by
        /// one, NbFiltre drops by one, and AfficherFiltres rebuilds the rows so their Index values
        /// match the new slots. Example: with 3 filters, deleting Index 1 copies slot 2 into slot 1
        /// and leaves NbFiltre at 2.
        /// </summary>
        private void dataGridView2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dep = (DependencyObject)e.OriginalSource;

            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            if (dep == null)
                return;

            if (dep is DataGridCell)
            {
                DataGridCell c = (DataGridCell)dep;
                if (c.Column.DisplayIndex == 3)
                {

                    while ((dep != null) && !(dep is DataGridRow))
                    { dep = VisualTreeHelper.GetParent(dep); }

                    DataGridRow currentRow = dep as DataGridRow;
                    int IndexFiltre = (currentRow.Item as ListeFiltresRecherche).Index;
                    dataGridView2.ItemsSource = null;
                    // _DataFiltres is built in slot order, so the row's Index is also its position
                    // in the collection.
                    _DataFiltres.RemoveAt(IndexFiltre);
                    dataGridView2.ItemsSource = _DataFiltres;

                    // The shift starts just after the deleted slot and copies each following entry
                    // one place down. The stale last slot is left as it is, because NbFiltre is
                    // lowered right after.
                    for (int i = (currentRow.Item as ListeFiltresRecherche).Index + 1; i < frmSaisiesBoutons.NbFiltre; i++)
                    {
                        // réarranger les filtres
                        if (i > 0)
                        {
                            frmSaisiesBoutons.StockageLast[i - 1] = frmSaisiesBoutons.StockageLast[i];
                            frmSaisiesBoutons.StockageOperateur[i - 1] = frmSaisiesBoutons.StockageOperateur[i];
                            frmSaisiesBoutons.CorrespondanceFiltre[i - 1] = frmSaisiesBoutons.CorrespondanceFiltre[i];
                        }
                    }
                    frmSaisiesBoutons.NbFiltre = frmSaisiesBoutons.NbFiltre - 1;
                    AfficherFiltres();

                }
            }
        }
    }
}

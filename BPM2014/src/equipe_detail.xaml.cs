/*
 * A WPF user control that shows one team across three tabs: details, roster and honours. The
 * constructor loads the team by id and picks resource keys, using a "_1" suffix when the team is
 * feminine. It calls Remplir to fill the honours and roster grids, then fills the labels, the
 * hyperlinks to the coach, the league and the rivals, the logo and arena images, and the link to
 * the associated pro or espoir team. Clicks reach other screens through static fields on
 * frmSaisiesBoutons (LigueIDLooked, Coachi, Equipei, Joueuri), which are set just before the
 * handlers run. TitresEquipe turns one trophy record into a display row for the honours grid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Joueurs;
using System.Data.SqlServerCe;
using System.Windows.Media.Effects;
using WELVIVO;
using System.Reflection;
using Transverse.Helper;
using CONSTANTES.Championnats;
using CONSTANTES.Equipes;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.PaysSVC;
using BPM2014.SVC.Joueurs;
using System.Windows.Documents;
using MemoireLangue;
namespace BPM2014
{
    public partial class equipe_detail : UserControl
    {
        /// <summary>
        /// One context menu reused for every roster row; dataGrid1_MouseLeftButtonUp rebuilds its
        /// items on each click.
        /// </summary>
        public ContextMenu contextJoueur;
        /// <summary>
        /// Team id given to the constructor; the rival click handlers reload the team from it.
        /// </summary>
        public int _idt;
        /// <summary>
        /// Loaded once in the constructor; Remplir reads its TypeEquipe, so it must be set before
        /// Remplir runs.
        /// </summary>
        Equipe _equipe;

        /// <summary>
        /// Roster rows bound to dataGrid1; Remplir replaces the whole collection each time it runs.
        /// </summary>
        public ObservableCollection<JoueursEquipe> _Data
        {
            get;
            set;
        }
        /// <summary>
        /// Honours rows bound to dataGrid2; RemplirTitres replaces the collection each time it
        /// runs.
        /// </summary>
        public ObservableCollection<TitresEquipe> _DataTitre
        {
            get;
            set;
        }
        /// <summary>
        /// Suffix appended to resource keys: it stays empty for a team that is not feminine and
        /// becomes "_1" for a feminine one, so "EQUIPE_DETAIL_JOUEUR" becomes
        /// "EQUIPE_DETAIL_JOUEUR_1".
        /// </summary>
        private string femme = "";
        /// <summary>
        /// j == 1 opens the roster tab; any other value leaves the default tab. idt is the team id
        /// loaded below.
        /// </summary>
        public equipe_detail(int idt, int j)
        {
            InitializeComponent();


            if (j == 1)
            {
                tabControl1.SelectedIndex = 1;
            }
            _idt = idt;
            // The team must be loaded before any header is built, because its Sexe picks the
            // resource keys used just after.
            _equipe = Equipes_SVC.RechercherEquipeParId(_idt);
            if (_equipe.Sexe == CONSTANTES.Joueurs.Joueurs_CONSTANTES.SEXE_FEMININ)
            {
                femme = "_1";
            }
            // Tab headers are set in the order details, players, honours, which is why index 1
            // selected above is the roster tab.
            ressource_design.InitialiserTabControl(tabControl1, new string[] { Langue.GetStringFromResources("EQUIPE_DETAIL_DETAILS"), Langue.GetStringFromResources("EQUIPE_DETAIL_JOUEUR" + femme), Langue.GetStringFromResources("EQUIPE_DETAIL_PALMARES") }, null);
            ressource_design.InitialiserDataGrid(dataGrid1);
            ressource_design.InitialiserDataGrid(dataGrid2);
            ressource_design.InitialiserBouton(button_calendrier, Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            ressource_design.InitialiserBouton(button_classement, Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
          
          
            
            // Column indices: 0 name, 1 position, 2 height, 3 nationality, 4 age, 5 level. The
            // tooltip loop further down uses the same order.
            dataGrid1.Columns[0].Header = Langue.GetStringFromResources("LISTE_NOM");
            dataGrid1.Columns[2].Header = Langue.GetStringFromResources("LISTE_TAILLE");
            dataGrid1.Columns[1].Header = Langue.GetStringFromResources("LISTE_POSTE");
            dataGrid1.Columns[3].Header = Langue.GetStringFromResources("LISTE_NAT");
            dataGrid1.Columns[4].Header = Langue.GetStringFromResources("LISTE_AGE");
            dataGrid1.Columns[5].Header = Langue.GetStringFromResources("LISTE_NIVEAU");

            label_coach.Text = Langue.GetStringFromResources("EQUIPE_COACH") + " :";
            label_nom.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_LABEL_NOM") + " :";
            label_ville.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_VILLE") + " :";
            label_creation.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_CREATION") + " :";
            label_president.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_PRESIDENT") + " :";
            label_championnat.Text = Langue.GetStringFromResources("CHAMPIONNAT_CREER") + " :";
            label_salle.Text = Langue.GetStringFromResources("SALLE_SALLE") + " :";
            label_rivales.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_RIVAL") + " :";

            contextJoueur = new ContextMenu();

            // Everything from here runs under one handler: the first exception stops the filling
            // at that point, leaves the rest of the page as it is and is logged.
            try
            {
                string connectionStringMemory = Connexion_Bdd.ConnexionString;
                SqlCeConnection connev = new SqlCeConnection(connectionStringMemory);
                connev.Open();
                // Stores the team's league on the shared frmSaisiesBoutons state so that other
                // screens opened from this page can read it.
                frmSaisiesBoutons.LigueIDLooked = _equipe.ChampionnatId;

              
                // Fills the honours grid first and then the roster grid.
                Remplir(connev, idt);
                // A coach id of 0 or less means no coach, and the "none" text is shown instead of
                // a link.
                if (_equipe.CoachId > 0)
                {
                    frmSaisiesBoutons.Coachi = _equipe.CoachId;

                    Hyperlink hyp = new Hyperlink();
                    // The Tag carries the coach id for the main window's click handler.
                    hyp.Tag = _equipe.CoachId;
                    hyp.Click += new RoutedEventHandler(frmSaisiesBoutons._This.afficher_coach_detail_Hyperlink);
                    hyp.Inlines.Add(Coachs_SVC.RechercherNomCompletCoach(_equipe.CoachId));
                    hyp.IsEnabled = true;
                    ressource_design.InitialiserHyperLink(hyp);

                    label7.Inlines.Clear();
                    label7.Inlines.Add(hyp);
                }
                else
                {
                    label7.Text = Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                }

                label16.Text = _equipe.NomEquipe;
                label11.Text = _equipe.ville;
                label6.Text = _equipe.creation.ToString();
                // A creation year under 1800, including 0, collapses row 2 of grid3.
                if (_equipe.creation < 1800)
                {
                    grid3.RowDefinitions[2].Height = new GridLength(0);
                }

                // Nested handler: if the league lookup returns null, reading NomChamp throws, and
                // the catch hides the league row and both league buttons, just as when there is no
                // league.
                try
                {
                    if (_equipe.ChampionnatId > 0)
                    {
                        label9.Inlines.Clear();
                        Hyperlink hyp = new Hyperlink();
                        hyp.Tag = _equipe.ChampionnatId;
                        hyp.Inlines.Add(Championnats_SVC.RechercherChampionnatParId(_equipe.ChampionnatId).NomChamp);
                        hyp.IsEnabled = true;
                        ressource_design.InitialiserHyperLink(hyp);
                        hyp.Click += new RoutedEventHandler(frmSaisiesBoutons._This.afficher_ligue_Hyperlink);
                        label9.Inlines.Add(hyp);

                    }
                    else
                    {
                        label9.Text = "";
                        grid3.RowDefinitions[4].Height = new GridLength(0);
                        button_calendrier.Visibility = Visibility.Collapsed;
                        button_classement.Visibility = Visibility.Collapsed;
                    }
                }
                catch
                {
                    label9.Text = "";
                    grid3.RowDefinitions[4].Height = new GridLength(0);
                    button_calendrier.Visibility = Visibility.Collapsed;
                    button_classement.Visibility = Visibility.Collapsed;
                }
                label10.Text = _equipe.president;

                // A president text of two characters or fewer, such as "" or "-", collapses row 5
                // of grid3.
                if (_equipe.president.Length <= 2)
                {
                    grid3.RowDefinitions[5].Height = new GridLength(0);
                }

                image2.Source = (ImageSource)Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_equipe.pays_id));

                String imageInString = Equipes_SVC.GetLinkLogo(_equipe.abrev_logo);

                // An empty logo link, or a failure while loading the image, hides the logo. Hidden
                // keeps its layout space, unlike Collapsed.
                try
                {
                    if (imageInString.Length > 0)
                    {
                        image1.Source = (ImageSource)Utils.GetImageSourceFromString(imageInString);
                        image1.Visibility = System.Windows.Visibility.Visible;

                        image1.Stretch = Stretch.Uniform;
                    }
                    else
                    {

                        image1.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
                catch
                {
                    image1.Visibility = System.Windows.Visibility.Hidden;
                }

                // The arena image follows the same rules as the logo: empty link or load failure
                // hides it.
                imageInString = _equipe.GetLinkSalle();

                try
                {
                    if (imageInString.Length > 0)
                    {
                        image_salle.Source = (ImageSource)Utils.GetImageSourceFromString(imageInString);
                        image_salle.Visibility = System.Windows.Visibility.Visible;

                        image_salle.Stretch = Stretch.Uniform;
                    }
                    else
                    {
                        image_salle.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
                catch
                {
                    image_salle.Visibility = System.Windows.Visibility.Hidden;
                }

                // Rival ids above 0 become links. Row 6 is collapsed only when the first rival is
                // 0 or less and the second is exactly 0.
                textBlock2.Text = "";
                if (_equipe.ennemie_1 > 0)
                {
                    Hyperlink hyp = new Hyperlink();
                    hyp.Click += new RoutedEventHandler(ClickEquipeEnnemie1);
                    hyp.Inlines.Add(Equipes_SVC.RechercherNomCourtEquipe(_equipe.ennemie_1));
                    hyp.IsEnabled = true;
                    ressource_design.InitialiserHyperLink(hyp);
                    textBlock2.Inlines.Add(hyp);
                }
                else if (_equipe.ennemie_2 == 0)
                    grid3.RowDefinitions[6].Height = new GridLength(0);

                // The second rival is added after a ", " separator, so with rivals 12 and 34 the
                // text reads "<name 12>, <name 34>".
                if (_equipe.ennemie_2 > 0)
                {
                    textBlock2.Inlines.Add(", ");
                    Hyperlink hyp = new Hyperlink();
                    hyp.Click += new RoutedEventHandler(ClickEquipeEnnemie2);
                    hyp.Inlines.Add(Equipes_SVC.RechercherNomCourtEquipe(_equipe.ennemie_2));
                    hyp.IsEnabled = true;
                    ressource_design.InitialiserHyperLink(hyp);
                    textBlock2.Inlines.Add(hyp);
                }

                // A non-pro team points the button at its associated pro team, and a pro team
                // points it at its espoir team. Either way the Tag holds the target team id, and
                // the button collapses when there is none.
                if (_equipe.TypeEquipe != Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO)
                {
                    Equipe equipePro = Equipes_SVC.RechercherEquipeProAssociee(_equipe.IdEquipe);
                    if (equipePro != null)
                    {
                        button_espoir.Tag = equipePro.IdEquipe;

                    }
                    else
                        button_espoir.Visibility = System.Windows.Visibility.Collapsed;
                    ressource_design.InitialiserBouton(button_espoir, Langue.GetStringFromResources("ESPOIR_EQUIPE"));
                }
                else
                {

                    Equipe equipeEspoir = Equipes_SVC.RechercherEquipeEspoirAssociee(_equipe.IdEquipe);
                    if (equipeEspoir != null)
                    {
                        button_espoir.Tag = equipeEspoir.IdEquipe;

                    }
                    else
                        button_espoir.Visibility = System.Windows.Visibility.Collapsed;
                    ressource_design.InitialiserBouton(button_espoir, Langue.GetStringFromResources("ESPOIR_EQUIPE"));
                }


                // Shows the arena name followed by its capacity, for example "Arena ( 3500 <places
                // text> )".
                label17.Text = _equipe.Salle.NomSalle;
                label17.Text += " ( " + _equipe.CapaciteSalle + " " + Langue.GetStringFromResources("SALLE_PLACES") + " )";

                // Tooltip texts in the column order listed above; column 3 uses the
                // LISTE_AFFICHAGE_NAT key rather than the LISTE_NAT header key.
                String[] listTexte = {
                                         Langue.GetStringFromResources("LISTE_NOM"),
                                         Langue.GetStringFromResources("LISTE_POSTE"),
                                         Langue.GetStringFromResources("LISTE_TAILLE"),
                                         Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT"),
                                         Langue.GetStringFromResources("LISTE_AGE"),
                                         Langue.GetStringFromResources("LISTE_NIVEAU")
                                     };

                // Requires dataGrid1 to have at least six columns, otherwise indexing throws and
                // the outer catch logs it.
                for (int i = 0; i < 6; i++)
                {
                    ToolTip t = new ToolTip();
                    t.Content = listTexte[i];
                    ToolTipService.SetToolTip(dataGrid1.Columns[i], t);
                }

                // Reached only when no exception was thrown earlier in the block.
                connev.Close();
                connev.Dispose();
            }
            catch (Exception exception)
            {

                Monitoring.Exception("equipe_detail", exception);
            }
        }

        /// <summary>
        /// Fills the honours grid through RemplirTitres using _idt, then builds one JoueursEquipe
        /// per player of team idt and binds the new collection. A failure is logged and leaves
        /// dataGrid1 unbound.
        /// </summary>
        public void Remplir(SqlCeConnection connev, int idt)
        {
            this.RemplirTitres(connev, _idt);

            // ItemsSource is cleared before Items.Clear because WPF throws when Items is changed
            // while an ItemsSource is set.
            dataGrid1.ItemsSource = null;
            dataGrid1.Items.Clear();
            _Data = new ObservableCollection<JoueursEquipe>();
            try
            {
                List<Joueur> joueursEquipe = Joueurs_SVC.RechercherJoueursEquipe(idt);
                for (int i = 0; i < joueursEquipe.Count; i++)
                {
                    // The id comes from casting EtatCivil to JoueurEtatCivil. The last argument is
                    // true for every team type other than pro.
                    JoueursEquipe jEquipe = new JoueursEquipe(
                        ((JoueurEtatCivil)joueursEquipe[i].EtatCivil).IdJoueur,
                        0,
                        0, (_equipe.TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO ? false : true)
                        );
                    _Data.Add(jEquipe);
                }

                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                dataGrid1.ItemsSource = _Data;
                dataGrid1.UpdateLayout();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Remplir equipe detail erreur," , e);
            }
        }
        /// <summary>
        /// Sets the honours headers and keeps each trophy that is a cup or whose championship still
        /// resolves. If any step throws, for example .Value on a null field, the grid stays unbound
        /// and the tab shows no titles.
        /// </summary>
        private void RemplirTitres(SqlCeConnection connev, int idt)
        {
            try
            {
                dataGrid2.ItemsSource = null;
                dataGrid2.Items.Clear();
                _DataTitre = new ObservableCollection<TitresEquipe>();

                dataGrid2.Columns[0].Header = "";
                dataGrid2.Columns[1].Header = Langue.GetStringFromResources("POSITION");
                dataGrid2.Columns[2].Header = Langue.GetStringFromResources("COMPOSITION_NOM");
                dataGrid2.Columns[3].Header = Langue.GetStringFromResources("CARRIERE_0");

                List<DYN_trophe> trophees = Trophée_SVC.RechercherTropheesParSaisonDesc(idt);
                if (trophees.Count > 0)
                {
                    for (int i = 0; i < trophees.Count; i++)
                    {
                        // For cups (coupe == 1) the || skips the championship lookup. For other
                        // trophies a null lookup drops the row.
                        if (trophees[i].coupe.Value == 1 || Championnats_SVC.RechercherChampionnatParId(trophees[i].id_championnat.Value) != null)
                        {
                            TitresEquipe titreEquipe = new TitresEquipe(trophees[i]);

                            _DataTitre.Add(titreEquipe);
                        }
                    }
                }

                dataGrid2.ItemsSource = null;
                dataGrid2.Items.Clear();
                dataGrid2.ItemsSource = _DataTitre;
                dataGrid2.UpdateLayout();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir les titres" , e);
            }
        }
        /// <summary>
        /// Re-reads the team to get its second rival, publishes it in Equipei, then sets checkBox1
        /// to false and back to true so it changes to checked even if it was already checked.
        /// </summary>
        void ClickEquipeEnnemie2(object sender, RoutedEventArgs e)
        {
            frmSaisiesBoutons.Equipei = Equipes_SVC.RechercherEquipeParId(_idt).ennemie_2;
            checkBox1.IsChecked = false;
            checkBox1.IsChecked = true;
        }

        /// <summary>
        /// Same as ClickEquipeEnnemie2, but for the first rival.
        /// </summary>
        void ClickEquipeEnnemie1(object sender, RoutedEventArgs e)
        {
            frmSaisiesBoutons.Equipei = Equipes_SVC.RechercherEquipeParId(_idt).ennemie_1;
            checkBox1.IsChecked = false;
            checkBox1.IsChecked = true;
        }
        /// <summary>
        /// Walks up the visual tree from the clicked element until it reaches a cell or a column
        /// header. A header click, or no match, opens no menu.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dep = (DependencyObject)e.OriginalSource;
            while (dep != null && !(dep is DataGridCell) && !(dep is System.Windows.Controls.Primitives.DataGridColumnHeader))
                dep = VisualTreeHelper.GetParent(dep);

            if (dep == null)
                return;

            if (dep is DataGridCell)
            {
                // From the cell, walks up again to its row, whose Item is the JoueursEquipe shown.
                while (dep != null && !(dep is DataGridRow))
                {
                    dep = VisualTreeHelper.GetParent(dep);
                }

                DataGridRow row = (DataGridRow)dep;

                // The shared menu is attached to the clicked row, and the row's player id is
                // published in Joueuri before the items are built from it.
                row.ContextMenu = contextJoueur;
                contextJoueur.Style = (Style)FindResource("StyleContext");

                frmSaisiesBoutons.Joueuri = (row.Item as JoueursEquipe).Id;

                // joueur_detail builds the items from three main window handlers, the player's sex
                // and the player id; the menu then opens at once.
                joueur_detail.setMenuItems(contextJoueur, frmSaisiesBoutons._This.afficher_joueur_detail_liste, frmSaisiesBoutons._This.afficher_observer_liste, frmSaisiesBoutons._This.afficher_transfert_liste, Joueurs_SVC.RechercherSexeJoueur(frmSaisiesBoutons.Joueuri), frmSaisiesBoutons.Joueuri);

                contextJoueur.IsOpen = true;
            }
        }

        /// <summary>
        /// Static builder of a team context menu: it clears old items, then adds a details item and
        /// a players item (feminine key when RechercherSexeEquipe returns 1). An espoir item is
        /// added only for a pro team whose id is not in NBA_CONSTANTES.IDT_EQUIPES. Styles come
        /// from the main window because a static method has no instance to call FindResource on.
        /// </summary>
        public static void setMenuItems(ContextMenu contextMenu, Action<Object, RoutedEventArgs> equipedetail_link,
                                                                 Action<Object, RoutedEventArgs> equipedetailjoueurs_link,
                                                                 Action<Object, RoutedEventArgs> espoir_link, int id_equipe)
        {
            try
            {

                // Clearing first lets the same menu be reused without items piling up.
                contextMenu.Items.Clear();
                contextMenu.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                MenuItem joueur = new MenuItem();
                joueur.Header = Langue.GetStringFromResources("EQUIPE_DETAIL_DETAILS");
                joueur.Click += new RoutedEventHandler(equipedetail_link);
                joueur.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                contextMenu.Items.Add(joueur);


                // FEMME
                string femmei = "";
                if (Equipes_SVC.RechercherSexeEquipe(id_equipe) == 1)
                {
                    femmei = "_1";
                }


                MenuItem palmareseuip = new MenuItem();
                palmareseuip.Header = Langue.GetStringFromResources("EQUIPE_DETAIL_JOUEUR" + femmei);
                palmareseuip.Click += new RoutedEventHandler(equipedetailjoueurs_link);
                palmareseuip.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");

                contextMenu.Items.Add(palmareseuip);

                //NBA : Si l'équipe n'est pas une équipe NBA et si c'est une équipe pro
                if (
                         !NBA_CONSTANTES.IDT_EQUIPES.Contains(id_equipe) &&
                         (Equipes_SVC.RechercherEquipeParId(id_equipe).TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO)
                    )
                {
                    MenuItem espoiri = new MenuItem();
                    espoiri.Header = Langue.GetStringFromResources("ESPOIR_EQUIPE");
                    espoiri.Click += new RoutedEventHandler(espoir_link);
                    espoiri.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");

                    contextMenu.Items.Add(espoiri);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour générer les menus item equipe detail," , e);
            }
        }
       
    }


    /// <summary>
    /// Read-only display row for the honours grid. Both constructors compute Nom, Saison and
    /// NomEquipe once, so later changes to the ids through the setters do not update them.
    /// </summary>
    public class TitresEquipe
    {
        int _id_equipe = 0;
        int _pays_id = 0;
        int _coupe = 0;
        int _id_championnat = 0;
        int _saison_debut = 0;
        int _saison_fin = 0;
        int _position = 0;
        string _saison;
        string _nom;
        string _nom_equipe;

        /// <summary>
        /// Cup names use "COUPE_" plus the country abbreviation, and "COUPE" when the country
        /// lookup throws. Other trophies use the championship name. Seasons 2013 and 2014 give the
        /// text "2013 - 2014".
        /// </summary>
        public TitresEquipe(int idt, int pid, int cou, int idchamp, int saisondeb, int saisonfin, int pos)
        {
            _id_equipe = idt;
            _pays_id = pid;
            _coupe = cou;
            _id_championnat = idchamp;
            _saison_debut = saisondeb;
            _saison_fin = saisonfin;
            _position = pos;

            if (_coupe == 1)
            {
                try
                {
                    _nom = Langue.GetStringFromResources("COUPE_" + Pays_SVC.GetPaysFromId(_pays_id).Abrev);
 
                }
                catch
                {
                    _nom = Langue.GetStringFromResources("COUPE");
                }
            }
            else
            {
                _nom = Championnats_SVC.rechercherChampionnatNomParId(_id_championnat);
            }
            _saison = saisondeb + " - " + saisonfin;
            _nom_equipe = Equipes_SVC.RechercherNomCourtEquipe(idt);
        }

        /// <summary>
        /// Builds the row from a trophy record. A null nullable field makes .Value throw; the
        /// exception is logged and the fields after it keep their defaults (0 for ints, null for
        /// strings).
        /// </summary>
        public TitresEquipe(DYN_trophe dt)
        {
            try
            {

                _id_equipe = dt.id_equipe.Value;
                _pays_id = dt.pays_id.Value;
                _coupe = dt.coupe.Value;
                _id_championnat = dt.id_championnat.Value;
                _saison_debut = dt.saison_debut.Value;
                _saison_fin = dt.saison_fin.Value;
                _position = dt.position.Value;

                if (_coupe == 1)
                {
                    try
                    {

                        // Here the key uses the numeric country id, so country 3 gives "COUPE_3".
                        // The fallback applies only when the resource lookup throws.
                        _nom = Langue.GetStringFromResources("COUPE_" + _pays_id);
                    }
                    catch
                    {
                        _nom = Langue.GetStringFromResources("COUPE");
                    }
                }
                else
                {
                    _nom = Championnats_SVC.rechercherChampionnatNomParId(_id_championnat);
                }

                // Correction anciens soucis nom equipes abrev_nation
                if (_pays_id == 0 && _id_championnat > 0 && Championnats_SVC.RechercherChampionnatParId(_id_championnat) != null)
                {
                    _pays_id = Championnats_SVC.RechercherChampionnatParId(_id_championnat).championnats_pays;
                }

                _saison = _saison_debut + " - " + _saison_fin;
                _nom_equipe = Equipes_SVC.RechercherNomCourtEquipe(_id_equipe);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        public int IdEquipe
        {
            get { return _id_equipe; }
            set { _id_equipe = value; }
        }
        public int PaysId
        {
            get { return _pays_id; }
            set { _pays_id = value; }
        }
        public int Coupe
        {
            get { return _coupe; }
            set { _coupe = value; }
        }
        public int IdChampionnat
        {
            get { return _id_championnat; }
            set { _id_championnat = value; }
        }
        public int SaisonDebut
        {
            get { return _saison_debut; }
            set { _saison_debut = value; }
        }
        public int SaisonFin
        {
            get { return _saison_fin; }
            set { _saison_fin = value; }
        }
        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }
        public string Saison
        {
            get { return _saison; }
            set { _saison = value; }
        }
        public string Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }
        /// <summary>
        /// No setter: only the constructors set this value.
        /// </summary>
        public string NomEquipe
        {
            get { return _nom_equipe; }
        }
        /// <summary>
        /// Computed on every read from the current PaysId, so changing PaysId changes the flag
        /// shown.
        /// </summary>
        public string SourcePays
        {
            get { return Pays_SVC.GetDrapeauLink(_pays_id); }

        }



    }

}

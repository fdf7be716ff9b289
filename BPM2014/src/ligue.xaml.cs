/*
 * A WPF user control that shows one basketball league: its name, abbreviation, country flag, logo,
 * division, president, foreign-player quota, team list, and tabs for tops, awards and history. The
 * constructor first settles which league id to show, then calls MAJ, which loads the league into
 * cp and fills every panel from it. RemplirEquipe rebuilds the team grid separately, looking the
 * league up again by IDC. A context menu lists other championships; choosing one changes IDC,
 * records a back-navigation entry in frmSaisiesBoutons and reruns MAJ. ImageConverter turns a
 * string into an image for bindings.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using System.Xml.Linq;
using BPM2014_METIER.Championnats;
using MemoireLangue;
using Transverse.Helper;
using Langue = MemoireLangue.Langue;
using BPM2014.AffichageListes;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.PaysSVC;
using Memoire.Championnats;
using Helper = Transverse.Helper;
using Utils = Transverse.Helper.Utils;
using CONSTANTES.Championnats;

namespace BPM2014
{
    public partial class ligue : UserControl
    {
        /// <summary>
        /// Id of the league being shown. 0 means not yet resolved. MAJ and RemplirEquipe both read
        /// it, so it must be set before either runs.
        /// </summary>
        private int IDC;
        /// <summary>
        /// Height of quota row 6 as defined in the XAML, kept so MAJ can restore it after
        /// collapsing the row to 0 for NBA or a European competition.
        /// </summary>
        private GridLength _hauteurQuotas;
        /// <summary>
        /// Rows bound to dataGrid1. Each RemplirEquipe call replaces this with a new collection
        /// rather than clearing the old one.
        /// </summary>
        public ObservableCollection<ListeEquipeLigue> _Data;
        /// <summary>
        /// Handlers passed on unchanged to the awards and tops child controls that MAJ creates.
        /// </summary>
        public RoutedEventHandler _clicHyperlinkJoueur;
        public MouseButtonEventHandler _clicImageJoueur;
        /// <summary>
        /// League loaded by the latest MAJ. MAJ resets it to null first, so it stays null if
        /// loading throws.
        /// </summary>
        public Championnat cp;

        /// <summary>
        /// An idc of 0 triggers two fallbacks below: the league of the team held in Partie_Memoire,
        /// then the first pro league with a nonzero id.
        /// </summary>
        public ligue(int idc, RoutedEventHandler clicHyperlinkJoueur, MouseButtonEventHandler clicImageJoueur) 
        {
            InitializeComponent();
            IDC = idc;
            frmSaisiesBoutons.LigueIDLooked = IDC;
            _clicHyperlinkJoueur = clicHyperlinkJoueur;
            _clicImageJoueur = clicImageJoueur;
            if(IDC == 0)
            {
                // L'utilisateur a recherch? une ligue via la m?moire
                try
                {
                    var cnn = new SqlCeConnection(global::WELVIVO.Connexion_Bdd.ConnexionString);
                    cnn.Open();
                    SqlCeCommand cmd = new SqlCeCommand("SELECT championnat_id FROM DYN_equipe WHERE id_equipe=@id_equipe", cnn);
                    cmd.Parameters.AddWithValue("@id_equipe", Memoire.Partie.Partie_Memoire.Equipe_id);
                    // ExecuteScalar returns null when no team row matches, and
                    // Convert.ToInt32(null) gives 0, so IDC stays 0 and the pro-league fallback
                    // runs.
                    IDC = Convert.ToInt32(cmd.ExecuteScalar());            
                    cnn.Close();
                }catch( Exception Fsdfsfdre )
                {
                    // The failure is logged and IDC keeps its value, so a 0 still reaches the
                    // fallback below.
                    Helper.Monitoring.Exception( "ligue erreur", Fsdfsfdre );
                }
            }
            if (IDC == 0)
            {
                var ListChampios = Championnats_SVC.GetAllChampPro(true);
                // Stops at the first nonzero id. For example, ids 0, 12, 5 give IDC = 12. An empty
                // list leaves IDC at 0.
                for (int v = 0; v < ListChampios.Count && IDC == 0; v++)
                    IDC = ListChampios[v].id;
            }
            // Publishes the resolved id. The assignment before the fallbacks may have stored 0.
            frmSaisiesBoutons.LigueIDLooked = IDC;

            label7.Text = Langue.GetStringFromResources("LIGUE_DIVISION") + " :";
            ressource_design.InitialiserBouton(button_calendrier, Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            ressource_design.InitialiserBouton(button_classement, Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
            ressource_design.InitialiserBouton(button_stats, Langue.GetStringFromResources("SOUS_MENU_STATS"));
            ressource_design.InitialiserTabControl(tabcontrol, new string[] { Langue.GetStringFromResources("LIGUE_DETAILS"), Langue.GetStringFromResources("RECOMPENSES_TOPS"), Langue.GetStringFromResources("RECOMPENSES_RECOMPENSES"), Langue.GetStringFromResources("LIGUE_HISTORIQUE") }, null);
            nom_ville.Text = Langue.GetStringFromResources("LIGUE_ABREVIATION") + " :";
            label_pays.Text = Langue.GetStringFromResources("PAYS") + " :";
            label_creation.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_CREATION") + " :";
            label_president.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_PRESIDENT") + " :";
            label_championnat.Text = Langue.GetStringFromResources("LIGUE_ORGANISATEUR") + " :";
   
            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CHAMP"));

            // Read before MAJ because MAJ may set this row's height to 0.
            _hauteurQuotas = grid3.RowDefinitions[6].Height;
            MAJ();
            // Fills context1 with championship items whose clicks go to mi2_Click, which reads the
            // league id from each item's Tag.
            Calculs.RemplirContextChampionnats(context1, mi2_Click, 0, true, true);
              
        }

        private void MAJ()
        {
            try
            {
                cp = null;
                
                // Hidden by default. Only the ordinary-league branch below shows it again.
                label_pays.Visibility = Helper.Utils.GetVisibilityFromBool(false);

                // The three European competitions come from Championnats_Memoire and get a
                // zero-height row 1 with no flag. Every other league is looked up through the
                // service and gets a 30-pixel row and a flag.
                if (IDC == Championnats_CONSTANTES.ID_EUROLEAGUE)
                {
                    grid3.RowDefinitions[1].Height = new GridLength(0);
                    cp = Memoire.Championnats.Championnats_Memoire.GetEuroleagueInfo();
                }
                else if(IDC == Championnats_CONSTANTES.ID_EUROCUP)
                {
                    grid3.RowDefinitions[1].Height = new GridLength(0);
                    cp = Memoire.Championnats.Championnats_Memoire.GetEuroCupInfo();
                }
                else if (IDC == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                {
                    grid3.RowDefinitions[1].Height = new GridLength(0);
                    cp = Memoire.Championnats.Championnats_Memoire.GetEuroChallengeInfo();
                }
                else
                {
                    grid3.RowDefinitions[1].Height = new GridLength(30);

                    label_pays.Visibility = Helper.Utils.GetVisibilityFromBool(true);

                

                    cp = Championnats_SVC.RechercherChampionnatParId(IDC, false);
                    try
                    {
                        // The empty catch leaves the previous flag image in place if the lookup
                        // fails.
                        pictureBox1.Source = (ImageSource)Helper.Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(cp.championnats_pays));
                    }
                    catch
                    {
                    }
                }

                // Runs before cp's fields are read, and reloads the league by IDC on its own,
                // independent of cp.
                RemplirEquipe();

                label2.Text = cp.Abrev_champ;
                label5.Text = cp.nom_ligue;
                label16.Text = cp.creation.ToString();
                textBlock1.Text = cp.NomChamp;
                try
                {
                    // A failure here blanks the president text instead of aborting the rest of
                    // MAJ.
                    label6.Text = cp.president;
                }catch
                {
                    label6.Text = "";
                }
                
                label3.Text = cp.Division.ToString();
                try
                {

                    // A logo that cannot be loaded hides the picture box instead of aborting MAJ.
                    pictureBox2.Source = (ImageSource)Helper.Utils.GetImageSourceFromString(Championnats_SVC.GetLienLogo(cp.AbrevLogo));
                    pictureBox2.Visibility = Visibility.Visible;
                    pictureBox2.Stretch = Stretch.Uniform;
                }catch
                {
                    pictureBox2.Visibility = Visibility.Hidden;
                }

                // Only playable championships get the awards and tops tabs. Fresh child controls
                // replace the previous ones on each MAJ through the Clear calls.
                if (Championnats_SVC.IsChampionnatJouable(cp.id))
                {
                    tabitem_recompenses.Visibility = Visibility.Visible;
                    tabitem_tops.Visibility = Visibility.Visible;
                    recompenses_championnat _rc = new recompenses_championnat(cp.id, _clicHyperlinkJoueur, _clicImageJoueur, this);
            
                    grid_recompenses.Children.Clear();
                    grid_recompenses.Children.Add(_rc);

                    tops_championnat _tc = new tops_championnat(cp.id, _clicHyperlinkJoueur, _clicImageJoueur, this);
                    grid_tops.Children.Clear();
                    grid_tops.Children.Add(_tc);
                }
                else
                {

                    tabitem_recompenses.Visibility = Visibility.Collapsed;
                    tabitem_tops.Visibility = Visibility.Collapsed;
                }

                // The quota row appears only for leagues other than NBA and the three European
                // competitions.
                if (IDC != Championnats_CONSTANTES.ID_NBA && IDC != Championnats_CONSTANTES.ID_EUROLEAGUE && IDC != Championnats_CONSTANTES.ID_EUROCUP && IDC != Championnats_CONSTANTES.ID_EUROCHALLENGE)
                {
                    try
                    {
                        label_quotas_valeurs.Visibility = Visibility.Visible;
                        label_quotas.Visibility = Visibility.Visible;
                        grid3.RowDefinitions[6].Height = _hauteurQuotas;
                        String Comp = "";
                        // Sexe == 1 selects the resource key QUOTA_LIGUE_1 instead of QUOTA_LIGUE.
                        if (cp.Sexe == 1)
                            Comp = "_1";

                        // A value above 10 shows the unlimited text: 11 gives the unlimited text,
                        // while 10 uses the template.
                        if (cp.regles.etranger_max > 10)
                            label_quotas_valeurs.Text = Langue.GetStringFromResources("QUOTA_UNLIMITED");
                        else
                        {
                            label_quotas.Text = Langue.GetStringFromResources("QUOTA_LIGUE_LABEL") + " :";
                            // Fills the template placeholders. With etranger_max 2 and usa_max 1,
                            // #q1 becomes 2 and #q2 becomes 1.
                            label_quotas_valeurs.Text = Langue.GetStringFromResources("QUOTA_LIGUE" + Comp).Replace("#q1",cp.regles.etranger_max.ToString()).Replace("#q2", cp.regles.usa_max.ToString());
                        }

                    }
                    catch
                    {
                        // Any failure reading rules hides the quota row instead of aborting MAJ.
                        // A later switch to an ordinary league makes it visible again.
                        label_quotas_valeurs.Visibility = Visibility.Hidden;
                        label_quotas.Visibility = Visibility.Hidden;
                        grid3.RowDefinitions[6].Height = new GridLength(0);
                    }
                }
                else
                {
                    label_quotas_valeurs.Visibility = Visibility.Hidden;
                    label_quotas.Visibility = Visibility.Hidden;
                    grid3.RowDefinitions[6].Height = new GridLength(0);
                }


                // The history panel is rebuilt on every MAJ and receives this control.
                historique_championnat _hc = new historique_championnat(this);
                grid_historique.Children.Clear();
                grid_historique.Children.Add(_hc);

            }
            catch( Exception er )
            {
                // Any exception is logged, and the panels keep whatever was filled before the
                // failure.
                Helper.Monitoring.Exception("MAJ ligue",er);
            }


            
        }

        private void RemplirEquipe()
        {
            
            // Bindings in the XAML resolve against this control's public members.
            this.DataContext = this;
            // ItemsSource is cleared first because WPF throws if Items.Clear is called while
            // ItemsSource is in use.
            dataGrid1.ItemsSource = null;

            this.dataGrid1.Items.Clear();
            _Data = new ObservableCollection<ListeEquipeLigue>();
            // The league is fetched again by IDC rather than taken from cp.
            BPM2014_METIER.Championnats.Championnat MonChamp = Championnats_SVC.RechercherChampionnatParId(IDC, false);
            for (int i = 0; i < MonChamp.ListEquipes.Count; i++ )
            {

                // One row per team id, in the order given by ListEquipes.
                ListeEquipeLigue _mee = new ListeEquipeLigue(Equipes_SVC.RechercherEquipeParId(MonChamp.ListEquipes[i], false));
                _Data.Add(_mee);
            
            }
        

            dataGrid1.ItemsSource = _Data;
        }


        /// <summary>
        /// Walks up the visual tree from the clicked element to the nearest cell or column header.
        /// Header clicks and clicks outside any cell open no menu.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Windows.DependencyObject dep = (DependencyObject)e.OriginalSource;
            while ((dep != null) && !(dep is DataGridCell) && !(dep is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                dep = System.Windows.Media.VisualTreeHelper.GetParent(dep);
            }

            if (dep == null)
                return;

            if (dep is DataGridCell)
            {
                // Continues up to the row, whose Item is the ListeEquipeLigue bound to it.
                while ((dep != null) && !(dep is DataGridRow))
                {
                    dep = System.Windows.Media.VisualTreeHelper.GetParent(dep);
                }
                DataGridRow row_clicked = dep as System.Windows.Controls.DataGridRow;

                row_clicked.ContextMenu = context2;
                // The clicked team id is stored where setMenuItems and the detail views can read
                // it.
                frmSaisiesBoutons.Equipei = (row_clicked.Item as ListeEquipeLigue).Id;

                equipe_detail.setMenuItems(this.context2, frmSaisiesBoutons._This.afficher_equipe_detail_liste, frmSaisiesBoutons._This.afficher_equipe_detail_liste_j, frmSaisiesBoutons._This.afficher_espoir_autre, frmSaisiesBoutons.Equipei);
         
        
        
                this.context2.IsOpen = true;
            }
        }


        private void button3_Click(object sender, RoutedEventArgs e)
        {
            // Anchors context1 under button3: the placement rectangle starts at the button's
            // top-left screen point, is 130 wide and as tall as the button, and has zero offsets.
            this.button3.ContextMenu = this.context1;
            this.button3.ContextMenu.Placement = PlacementMode.Bottom;
            Point p = button3.PointToScreen(new Point(0, 0));
            this.button3.ContextMenu.PlacementRectangle = new Rect(p.X, p.Y, 130, button3.ActualHeight);
            this.button3.ContextMenu.HorizontalOffset = 0;
            this.button3.ContextMenu.VerticalOffset = 0;
            this.context1.IsOpen = true;
        }


        private void mi2_Click(object sender, RoutedEventArgs e)
        {
            MenuItem _sender = (MenuItem)sender;
          
            // Each menu item's Tag holds a league id.
            IDC = Convert.ToInt32(_sender.Tag);
            frmSaisiesBoutons.LigueIDLooked = IDC;

            // Advances the back-history index, then writes this league into the new slot so going
            // back can reopen it.
            frmSaisiesBoutons.ActuelArriere++;
            frmSaisiesBoutons._This.MAJArrierre();

            frmSaisiesBoutons.ArrayArriere[frmSaisiesBoutons.ActuelArriere] = "afficher_ligue_back";
            frmSaisiesBoutons.ComplementArriere[frmSaisiesBoutons.ActuelArriere] = frmSaisiesBoutons.LigueIDLooked;


            // Reloads every panel for the newly chosen league.
            MAJ();
        }
        




    }


    /// <summary>
    /// One-way converter. Any failure, including a non-string value that breaks the cast, yields an
    /// empty BitmapImage so the binding shows nothing instead of throwing.
    /// </summary>
    public sealed class ImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            try
            {
                return Helper.Utils.GetImageSourceFromString((String)value);
            }
            catch
            {
                return new BitmapImage();
            }
        }

        public object ConvertBack(object value, Type targetType,
           object parameter, CultureInfo culture)
        {
            // Images are never converted back to strings.
            throw new NotSupportedException();
        }
    }

}

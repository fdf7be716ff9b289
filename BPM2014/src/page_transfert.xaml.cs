using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using BPM2014_METIER.Matchs;
using System.Windows.Input;
using System.Windows.Media;
using MemoireLangue;
using Memoire.Partie;
using System.Collections.ObjectModel;
using BPM2014.SVC.Championnats;
using Memoire;
using System.Data.SqlServerCe;
using System.Data;
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014.SVC.Contrats;
using BPM2014_METIER.Contrats;
using BPM2014.SVC.Joueurs;
using Transverse.Helper;
using WELVIVO;
using Transverse;
using CONSTANTES;
using BPM2014.SVC;


namespace BPM2014
{
    public partial class page_transfert : UserControl
    {

        public ObservableCollection<ListePageTransfert> _Data { get; set; }
        public ContextMenu contextJoueur;
        public ContextMenu contextEquipe;
        public int index_affiche;
        RoutedEventHandler _ClicEquipe;
        RoutedEventHandler _ClicEquipeEspoir;
        RoutedEventHandler _ClicEquipeJoueurs;
        RoutedEventHandler _ClicFicheJoueur;
        RoutedEventHandler _ClicObserverJoueur;
        RoutedEventHandler _ClicTransfertJoueur;

        public page_transfert(RoutedEventHandler ClicEquipe, RoutedEventHandler ClicEquipeEspoir, RoutedEventHandler ClicEquipeJoueurs, RoutedEventHandler ClicFicheJoueur, RoutedEventHandler ClicObserverJoueur, RoutedEventHandler ClicTransfertJoueur)
        {
            InitializeComponent();
            _ClicEquipe = ClicEquipe;
            _ClicEquipeEspoir = ClicEquipeEspoir;
            _ClicEquipeJoueurs = ClicEquipeJoueurs;
            _ClicObserverJoueur = ClicObserverJoueur;
            _ClicTransfertJoueur = ClicTransfertJoueur;
            _ClicFicheJoueur = ClicFicheJoueur;
            contextJoueur = new ContextMenu();
            contextEquipe = new ContextMenu();

            // Styling must run before the headers and tooltips below are set on the columns.
            ressource_design.InitialiserDataGrid(dataGrid1);
            ressource_design.InitialiserBouton(button_contrat_envoye, MemoireLangue.Langue.GetStringFromResources("PAGE_TRANSFERT_BUTTON_1"));
            ressource_design.InitialiserBouton(button_contrat_recu, MemoireLangue.Langue.GetStringFromResources("PAGE_TRANSFERT_BUTTON_1"));
            ressource_design.InitialiserBouton(button_transferts_envoye, MemoireLangue.Langue.GetStringFromResources("PAGE_TRANSFERT_BUTTON_2"));
            ressource_design.InitialiserBouton(button_transferts_recu, MemoireLangue.Langue.GetStringFromResources("PAGE_TRANSFERT_BUTTON_2"));
            ressource_design.InitialiserBouton(button_prets_envoye, MemoireLangue.Langue.GetStringFromResources("PAGE_TRANSFERT_BUTTON_3"));
            ressource_design.InitialiserBouton(button_prets_recu, MemoireLangue.Langue.GetStringFromResources("PAGE_TRANSFERT_BUTTON_3"));
            textBlock_recu.Text = MemoireLangue.Langue.GetStringFromResources("PAGE_TRANSFERT_RECU");
            textBlock_envoye.Text = MemoireLangue.Langue.GetStringFromResources("PAGE_TRANSFERT_ENVOYE");

            dataGrid1.Columns[0].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NOM");
            dataGrid1.Columns[2].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_TAILLE");
            dataGrid1.Columns[1].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_POSTE");
            dataGrid1.Columns[3].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NAT");
            dataGrid1.Columns[4].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NIVEAU");
            dataGrid1.Columns[5].Header = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_ABREV_MONTANT");
            dataGrid1.Columns[6].Header = MemoireLangue.Langue.GetStringFromResources("PRET_FIN_ABREV");
            dataGrid1.Columns[7].Header = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_CLUB");

            // Eight tooltips, one per grid column in column order; the loop below indexes this
            // array by column, so it must keep the same length and order as the columns.
            string[] Liste_ToolTip = {MemoireLangue.Langue.GetStringFromResources("LISTE_NOM"), MemoireLangue.Langue.GetStringFromResources("LISTE_POSTE"), MemoireLangue.Langue.GetStringFromResources("LISTE_TAILLE"), 
                                        MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT"), MemoireLangue.Langue.GetStringFromResources("LISTE_NIVEAU"), MemoireLangue.Langue.GetStringFromResources("ENVOYER_OFFRE_ACHAT_MONTANT"),
                                        MemoireLangue.Langue.GetStringFromResources("ENVOYER_OFFRE_PRET_DUREE"), MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_CLUB")};
            for (int i = 0; i < dataGrid1.Columns.Count; i++)
            {
                ToolTip tt = new ToolTip();
                tt.Content = Liste_ToolTip[i];
                ToolTipService.SetToolTip(dataGrid1.Columns[i], tt);
            }
            
            
            // The page opens on the sent contracts list.
            index_affiche = 0;
            RemplirDatagrid();
        }


        /// <summary>
        /// Rebuilds the grid for index_affiche: 0, 1, 2 are contracts, transfers and loans sent; 3,
        /// 4, 5 the same received. Values outside 0 to 5 leave an empty grid.
        /// </summary>
        private void RemplirDatagrid()
        {


            string tag = "";
            // Only the received contracts title has a "_1" variant, used when the game sex is 1.
            if (index_affiche == 3 && MemoireService.getSexePartie() == 1)
            {
                tag = "_1";               
            }

            textBlock_titre.Text = MemoireLangue.Langue.GetStringFromResources("PAGE_TRANSFERT_TITRE_" + this.index_affiche + tag);
            // ItemsSource is cleared and a fresh collection created on each call, so rows from the
            // previous list never remain.
            this.dataGrid1.ItemsSource = null;
            _Data = new ObservableCollection<ListePageTransfert>();
            // Each filler also sets which columns are visible, so switching lists always resets
            // the columns.
            switch (index_affiche)
            {
                case 0:
                    RemplirDatagridContratsEnvoyes();
                    break;
                case 1:
                    RemplirDatagridTransfertsEnvoyes();
                    break;
                case 2:
                    RemplirDatagridPretsEnvoyes();
                    break;
                case 3:
                    RemplirDatagridContratsRecus();
                    break;
                case 4:
                    RemplirDatagridTransfertsRecus();
                    break;
                case 5:
                    RemplirDatagridPretsRecus();
                    break;
                default:
                    break;
            }

            this.DataContext = this;
            dataGrid1.ItemsSource = _Data;
        }


        /// <summary>
        /// Received loans: rows of DYN_pret addressed to this club with accepte below 1.
        /// </summary>
        private void RemplirDatagridPretsRecus()
        {
            try
            {
                dataGrid1.Columns[0].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[1].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[2].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[3].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[4].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[5].Visibility = Utils.GetVisibilityFromBool(false);
                dataGrid1.Columns[6].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[7].Visibility = Utils.GetVisibilityFromBool(true);


                SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cn.Open();
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_pret WHERE idt_recep=@idt AND accepte<1 ", cn);
                ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Int32 vu = 0;
                    Brush couleur = Utils.BrushFromColor(Colors.White);
                    // Offers at accepte 0 are highlighted and get 1 as last argument, which later
                    // enables accept and refuse; other rows stay white with 0.
                    if ((Int32)reader["accepte"] == 0)
                    {
                        couleur = Utils.BrushFromColor(Color.FromArgb((byte)255, (byte)255, (byte)140, (byte)114));
                        vu = 1;
                    }
                    // The loan date columns are turned into a DateTime; an impossible day, month
                    // or year throws, the exception is logged and only the rows read so far stay
                    // listed.
                    ListePageTransfert J = new ListePageTransfert((Int32)reader["idj"], Partie_Memoire.DateActuelle, 0, new DateTime((Int32)reader["date_annee"], (Int32)reader["date_mois"], (Int32)reader["date_jour"]), (Int32)reader["idt_emet"], couleur, vu);
                    _Data.Add(J);
                }
                reader.Dispose();
                cmd.Dispose();
                cn.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le datagrid des prets reçus,", e);
            }
        }


        /// <summary>
        /// Received contracts: for every player of this club, each pending contract offered to him
        /// by any club.
        /// </summary>
        private void RemplirDatagridContratsRecus()
        {
            try
            {
                dataGrid1.Columns[0].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[1].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[2].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[3].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[4].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[5].Visibility = Utils.GetVisibilityFromBool(false);
                dataGrid1.Columns[6].Visibility = Utils.GetVisibilityFromBool(false);
                dataGrid1.Columns[7].Visibility = Utils.GetVisibilityFromBool(true);

                Equipe E = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id,false);
                // One service lookup per player, so the time grows with the squad size.
                for (int i = 0; i < E.Listej.Count; i++)
                {
                    List<ContratJoueur> Ljc = Contrats_SVC.rechercherContratsPendingsJoueur(E.Listej[i]);
                    for (int j = 0; j < Ljc.Count; j++)
                    {
                        Brush couleur = Utils.BrushFromColor(Colors.White);
                        ListePageTransfert J = new ListePageTransfert(Ljc[j].id_joueur, new DateTime(Ljc[j].emission_annee, Ljc[j].emission_mois, Ljc[j].emission_jour), 0, Partie_Memoire.DateActuelle, Ljc[j].id_equipe, couleur, 0);
                        _Data.Add(J);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le datagrid des contrats reçus,", e);
            }
        }


        /// <summary>
        /// Received transfers: rows of DYN_transfert addressed to this club with accepte below 4.
        /// </summary>
        private void RemplirDatagridTransfertsRecus()
        {
            try
            {
                dataGrid1.Columns[0].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[1].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[2].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[3].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[4].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[5].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[6].Visibility = Utils.GetVisibilityFromBool(false);
                dataGrid1.Columns[7].Visibility = Utils.GetVisibilityFromBool(true);

                SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cn.Open();
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_transfert WHERE idt_recep=@idt AND accepte<4 ", cn);
                ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Int32 vu = 0;
                    Brush couleur = Utils.BrushFromColor(Colors.White);
                    // As for loans, only accepte 0 is highlighted and marked for accept and
                    // refuse.
                    if ((Int32)reader["accepte"] == 0)
                    {
                        couleur = Utils.BrushFromColor(Color.FromArgb((byte)255, (byte)255, (byte)140, (byte)114));
                        vu = 1;
                    }
                    ListePageTransfert J = new ListePageTransfert((Int32)reader["idj"], Partie_Memoire.DateActuelle, (Int32)reader["montant"], Partie_Memoire.DateActuelle, (Int32)reader["idt_emet"], couleur, vu);
                    _Data.Add(J);
                }
                reader.Dispose();
                cmd.Dispose();
                cn.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le datagrid des transferts reçus,", e);
            }
        }


        /// <summary>
        /// Sent loans: rows of DYN_pret emitted by this club with accepte below 1; none can be
        /// accepted from here, so the last argument is always 0.
        /// </summary>
        private void RemplirDatagridPretsEnvoyes()
        {
            try
            {
                dataGrid1.Columns[0].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[1].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[2].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[3].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[4].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[5].Visibility = Utils.GetVisibilityFromBool(false);
                dataGrid1.Columns[6].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[7].Visibility = Utils.GetVisibilityFromBool(true);

                SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cn.Open();
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_pret WHERE idt_emet=@idt AND accepte<1 ", cn);
                ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Brush couleur = Utils.BrushFromColor(Colors.White);
                    ListePageTransfert J = new ListePageTransfert((Int32)reader["idj"], Partie_Memoire.DateActuelle, 0, new DateTime((Int32)reader["date_annee"], (Int32)reader["date_mois"], (Int32)reader["date_jour"]), (Int32)reader["idt_recep"], couleur, 0);
                    _Data.Add(J);
                }
                reader.Dispose();
                cmd.Dispose();
                cn.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le datagrid des prets envoyés,", e);
            }
        }

        /// <summary>
        /// Sent transfers: rows of DYN_transfert emitted by this club with accepte below 4.
        /// </summary>
        private void RemplirDatagridTransfertsEnvoyes()
        {
            try
            {
                dataGrid1.Columns[0].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[1].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[2].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[3].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[4].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[5].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[6].Visibility = Utils.GetVisibilityFromBool(false);
                dataGrid1.Columns[7].Visibility = Utils.GetVisibilityFromBool(true);

                SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cn.Open();
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_transfert WHERE idt_emet=@idt AND accepte<4 ", cn);
                ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Brush couleur = Utils.BrushFromColor(Colors.White);
                    // On the sent list it is accepte 1, not 0, that gets the highlight colour.
                    if ((Int32)reader["accepte"] == 1)
                    {
                        couleur = Utils.BrushFromColor(Color.FromArgb((byte)255, (byte)255, (byte)140, (byte)114));
                    }
                    ListePageTransfert J = new ListePageTransfert((Int32)reader["idj"], Partie_Memoire.DateActuelle, (Int32)reader["montant"], Partie_Memoire.DateActuelle, (Int32)reader["idt_recep"], couleur, 0);
                    _Data.Add(J);
                }
                reader.Dispose();
                cmd.Dispose();
                cn.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le datagrid des transferts envoyés,", e);
            }
        }

        /// <summary>
        /// Sent contracts: pending contracts of this club; the Club column is hidden here.
        /// </summary>
        private void RemplirDatagridContratsEnvoyes()
        {
            try
            {
                dataGrid1.Columns[0].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[1].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[2].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[3].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[4].Visibility = Utils.GetVisibilityFromBool(true);
                dataGrid1.Columns[5].Visibility = Utils.GetVisibilityFromBool(false);
                dataGrid1.Columns[6].Visibility = Utils.GetVisibilityFromBool(false);
                dataGrid1.Columns[7].Visibility = Utils.GetVisibilityFromBool(false);

                List<ContratJoueur> Ljc = Contrats_SVC.rechercherContratsPendingsEquipe(Partie_Memoire.Equipe_id);
                for (int i = 0; i < Ljc.Count; i++)
                {
                    Brush couleur = Utils.BrushFromColor(Colors.White);
                    ListePageTransfert J = new ListePageTransfert(Ljc[i].id_joueur, new DateTime(Ljc[i].emission_annee, Ljc[i].emission_mois, Ljc[i].emission_jour), 0, Partie_Memoire.DateActuelle, Ljc[i].id_equipe, couleur, 0);
                    _Data.Add(J);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le datagrid des contrats envoyés,", e);
            }
        }

        /// <summary>
        /// Each list button only sets index_affiche and rebuilds the grid.
        /// </summary>
        private void button_contrat_envoye_Click(object sender, RoutedEventArgs e)
        {
            index_affiche = 0;
            RemplirDatagrid();
        }

        private void button_transferts_envoye_Click(object sender, RoutedEventArgs e)
        {
            index_affiche = 1;
            RemplirDatagrid();
        }

        private void button_prets_envoye_Click(object sender, RoutedEventArgs e)
        {
            index_affiche = 2;
            RemplirDatagrid();
        }

        private void button_contrat_recu_Click(object sender, RoutedEventArgs e)
        {
            index_affiche = 3;
            RemplirDatagrid();
        }

        private void button_transferts_recu_Click(object sender, RoutedEventArgs e)
        {
            index_affiche = 4;
            RemplirDatagrid();
        }

        private void button_prets_recu_Click(object sender, RoutedEventArgs e)
        {
            index_affiche = 5;
            RemplirDatagrid();
        }

        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            DependencyObject dep = (DependencyObject)e.OriginalSource;
            // Walk up from the clicked element until a cell or a column header is reached; a click
            // on a header stops the walk but leads to no menu, and a click outside both leaves dep
            // null.
            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }


            if (dep == null)
                return;

            if (dep is DataGridCell)
            {
                DataGridCell cell = (DataGridCell)dep;

                // Display index 7 is the Club column, so a click there opens the club menu instead
                // of the player menu; reordering the columns changes which one triggers it.
                if (cell.Column.DisplayIndex == 7)
                {
                    while ((dep != null) && !(dep is DataGridRow))
                    { dep = VisualTreeHelper.GetParent(dep); }
                    DataGridRow ligne = dep as DataGridRow;


                    // The club menu is also shared between clicks, so it is emptied before being
                    // filled again.
                    contextEquipe.Items.Clear();
                    MenuItem menuitem_fiche = new MenuItem();
                    menuitem_fiche.Header = MemoireLangue.Langue.GetStringFromResources("EQUIPE_DETAIL_DETAILS");
                    menuitem_fiche.Click += _ClicEquipe;
                    contextEquipe.Items.Add(menuitem_fiche);
                    string tag = "";
                    // The players entry label has a "_1" variant for clubs whose sex is 1.
                    if ((ligne.Item as ListePageTransfert).Equipe.Sexe == 1)
                    {
                        tag = "_1";
                    }
                    MenuItem menuitem_observer_joueurs = new MenuItem();
                    menuitem_observer_joueurs.Header = MemoireLangue.Langue.GetStringFromResources("EQUIPE_DETAIL_JOUEUR" + tag);
                    menuitem_observer_joueurs.Click += _ClicEquipeJoueurs;
                    contextEquipe.Items.Add(menuitem_observer_joueurs);

                    MenuItem menuitem_ajouter_train = new MenuItem();
                    menuitem_ajouter_train.Header = MemoireLangue.Langue.GetStringFromResources("ESPOIR_EQUIPE");
                    menuitem_ajouter_train.Click += _ClicEquipeEspoir;
                    contextEquipe.Items.Add(menuitem_ajouter_train);


                    ligne.ContextMenu = contextEquipe;
                    // The club id is stored in frmSaisiesBoutons before the menu opens, since the
                    // shared club handlers receive only the menu item and read the target club
                    // from there.
                    frmSaisiesBoutons.Equipei = (ligne.Item as ListePageTransfert).Idt;
                    contextEquipe.IsOpen = true;
                }
                else
                {


                    while ((dep != null) && !(dep is DataGridRow))
                    { dep = VisualTreeHelper.GetParent(dep); }
                    DataGridRow ligne = dep as DataGridRow;

                    ListePageTransfert LPJ = ligne.Item as ListePageTransfert;
                    // The player id is stored in frmSaisiesBoutons the same way, for the shared
                    // player handlers.
                    frmSaisiesBoutons.Joueuri = LPJ.Idj;

                    string tag = "";
                    // Player menu labels use the "_1" variant when the player's sex is 1.
                    if (LPJ.Joueur.EtatCivil.Sexe == 1)
                    {
                        tag = "_1";
                    }                   

                    // Items are cleared because the same ContextMenu instance is reused for every
                    // click.
                    contextJoueur.Items.Clear();
                    MenuItem menuitem_fiche_joueur = new MenuItem();
                    menuitem_fiche_joueur.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_FICHE" + tag);
                    menuitem_fiche_joueur.Click += _ClicFicheJoueur;
                    contextJoueur.Items.Add(menuitem_fiche_joueur);

                    MenuItem menuitem_observer_joueur = new MenuItem();
                    menuitem_observer_joueur.Header = MemoireLangue.Langue.GetStringFromResources("LISTE_OBSERVER" + tag);
                    menuitem_observer_joueur.Click += _ClicObserverJoueur;
                    contextJoueur.Items.Add(menuitem_observer_joueur);

                    MenuItem menuitem_infos_joueur = new MenuItem();
                    menuitem_infos_joueur.Header = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_VOIR_OFFRE");
                    menuitem_infos_joueur.Click += _ClicTransfertJoueur;
                    contextJoueur.Items.Add(menuitem_infos_joueur);

                    // Cancelling is offered only on the three sent lists (index 0 to 2); the
                    // received lists never get this item.
                    if (index_affiche <= 2)
                    {
                        MenuItem menuitem_annuler_offre = new MenuItem();
                        menuitem_annuler_offre.Header = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_ANNULER_OFFRE");
                        menuitem_annuler_offre.Click += annuler_offre;
                        // The player id travels in Tag so the click handler knows which offer to
                        // act on without reading the grid.
                        menuitem_annuler_offre.Tag = LPJ.Idj;
                        contextJoueur.Items.Add(menuitem_annuler_offre);
                    }

                    // Accept and refuse appear only for rows built with a last argument of 1,
                    // which the received transfer and loan lists give to offers whose accepte is
                    // 0.
                    if (LPJ.Action == 1)
                    {


                        MenuItem menuitem_accepter_offre = new MenuItem();
                        menuitem_accepter_offre.Header = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_ACCEPTER_OFFRE");
                        menuitem_accepter_offre.Click += accepter_offre;
                        menuitem_accepter_offre.Tag = LPJ.Idj;
                        contextJoueur.Items.Add(menuitem_accepter_offre);


                        MenuItem menuitem_refuser_offre = new MenuItem();
                        menuitem_refuser_offre.Header = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_REFUSER_OFFRE");
                        menuitem_refuser_offre.Click += refuser_offre;
                        menuitem_refuser_offre.Tag = LPJ.Idj;
                        contextJoueur.Items.Add(menuitem_refuser_offre);
                    }

                    ligne.ContextMenu = contextJoueur;
                    contextJoueur.IsOpen = true;
                }

            }

        }

        private void annuler_offre(object sender, RoutedEventArgs e)
        {
            // The player id was put in Tag when the menu was built.
            MenuItem source = (MenuItem)sender;
            Int32 idj = (Int32)source.Tag;
            AnnulerOffre(idj);
        }

        private void accepter_offre(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem source = (MenuItem)sender;
                Int32 idj = (Int32)source.Tag;

                SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cn.Open();
                IDbCommand cmd = new SqlCeCommand("", cn);

                // Accepting only applies to received transfers (4) and received loans (5); on any
                // other list this method opens and closes a connection and reloads the grid.
                switch (index_affiche)
                {
                    case 4:
                        // Only an offer still at accepte 0 for this club can be accepted, so an
                        // offer already handled is not processed twice.
                        cmd.CommandText = "SELECT id FROM DYN_transfert WHERE idj=@idj AND idt_recep=@idt AND accepte=0";
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idj", idj);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                        // ExecuteScalar returns null when no row matches and Convert.ToInt32(null)
                        // gives 0, so the guard below skips the service call in that case.
                        Int32 ti = Convert.ToInt32(cmd.ExecuteScalar());
                        if(ti>0)
                            TransfertsService.AccepterTransfertUser(cn, ti);
                        break;
                    case 5:
                        cmd.CommandText = "SELECT id FROM DYN_pret WHERE idj=@idj AND idt_recep=@idt AND accepte=0";
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idj", idj);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                        Int32 pi = Convert.ToInt32(cmd.ExecuteScalar());
                        if(pi>0)
                            PretService.AccepterPretUser(cn, pi);
                        break;
                    default:
                        break;
                }

                cmd.Dispose();
                cn.Close();
                // Reload so the handled offer leaves the list or changes its colour.
                RemplirDatagrid();
            }
            catch (Exception ex)
            {
                // Any failure is logged and the grid is not reloaded.
                Monitoring.Exception("Probleme pour accepter l'offre, ", ex);
            }
        }

        private void refuser_offre(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem source = (MenuItem)sender;
                Int32 idj = (Int32)source.Tag;

                SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cn.Open();
                IDbCommand cmd = new SqlCeCommand("", cn);

                switch (index_affiche)
                {
                    case 4:
                        // Same lookup as for accepting: only an offer at accepte 0 addressed to
                        // this club can be refused.
                        cmd.CommandText = "SELECT id FROM DYN_transfert WHERE idj=@idj AND idt_recep=@idt AND accepte=0";
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idj", idj);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                        // A missing row yields 0 here, and the guard below then does nothing.
                        Int32 ti = Convert.ToInt32(cmd.ExecuteScalar());
                        if(ti>0)
                            TransfertsService.RefuserTransfertUser(cn, ti);
                        break;
                    case 5:
                        cmd.CommandText = "SELECT id FROM DYN_pret WHERE idj=@idj AND idt_recep=@idt AND accepte=0";
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idj", idj);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                        Int32 pi = Convert.ToInt32(cmd.ExecuteScalar());
                        if(pi>0)
                            PretService.RefuserPretUser(cn, pi);
                        break;
                    default:
                        break;
                }

                cmd.Dispose();
                cn.Close();
                RemplirDatagrid();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour refuser l'offre, ", ex);
            }
        }

        /// <summary>
        /// Cancels the offer this club sent for player idj on the list currently shown, then
        /// removes the scheduled events tied to it and reloads the grid.
        /// </summary>
        private void AnnulerOffre(Int32 idj)
        {
            try
            {
                SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cn.Open();
                IDbCommand cmd = new SqlCeCommand("", cn);

                switch (index_affiche)
                {
                    case 0:
                        // accepte is read before the delete below removes the pending contract; if
                        // no pending contract exists, indexing [0] throws, the exception is logged
                        // and nothing is deleted.
                        Int32 accepte = Contrats_SVC.rechercherContratsPendingsJoueurEquipe(idj, Partie_Memoire.Equipe_id)[0].accepte;
                        Contrats_SVC.supprimerContratsPendingsJoueurEquipe(idj, Partie_Memoire.Equipe_id);
                        Evenement.supprimerEvenementsParArgIdEtFonction("limite_envoi_contrat", idj);
                        // choisir_contrat is removed only when no club at all still has a pending
                        // contract for this player, because that event is shared by every offer
                        // for him.
                        if (Contrats_SVC.rechercherContratsPendingsJoueur(idj).Count == 0)
                        {
                            Evenement.supprimerEvenementsParArgIdEtFonction("choisir_contrat", idj);
                        }

                        // At accepte 3 the contract is linked to a transfer from this club, so
                        // that transfer and its events go too.
                        if (accepte == 3)
                        {
                            // The transfer id must be read before the DELETE, since the
                            // choisir_transfert event is found by that id together with the player
                            // id.
                            cmd = new SqlCeCommand("SELECT id FROM DYN_transfert WHERE idj=@idj AND idt_emet=@idt", cn);
                            ((SqlCeCommand)cmd).Parameters.AddWithValue("@idj", idj);
                            ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                            Int32 iti = Convert.ToInt32(cmd.ExecuteScalar());
                            cmd.Dispose();
                            cmd = new SqlCeCommand("DELETE FROM DYN_transfert WHERE idj=@idj AND idt_emet=@idt", cn);
                            ((SqlCeCommand)cmd).Parameters.AddWithValue("@idj", idj);
                            ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                            cmd.ExecuteNonQuery();
                            Evenement.supprimerEvenementsParArgIdEtFonction("fin_envoi_offres_transfert", idj);
                            Evenement.supprimerEvenementsParArgIdEtArgId2EtFonction("choisir_transfert", iti, idj);
                        }

                        break;
                    case 1:

                        // A sent transfer also drops this club's pending contract for the player
                        // and its limit event, with the same rule for choisir_contrat as above.
                        Contrats_SVC.supprimerContratsPendingsJoueurEquipe(idj, Partie_Memoire.Equipe_id);
                        Evenement.supprimerEvenementsParArgIdEtFonction("limite_envoi_contrat", idj);
                        if (Contrats_SVC.rechercherContratsPendingsJoueur(idj).Count == 0)
                        {
                            Evenement.supprimerEvenementsParArgIdEtFonction("choisir_contrat", idj);
                        }

                        // Read the id first; after the DELETE it can no longer be found to clear
                        // the matching event.
                        cmd = new SqlCeCommand("SELECT id FROM DYN_transfert WHERE idj=@idj AND idt_emet=@idt", cn);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idj", idj);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                        Int32 tid = Convert.ToInt32(cmd.ExecuteScalar());
                        cmd.Dispose();
                        // accepte<4 matches the filter of the sent transfers list, so only rows
                        // that list can show are deleted.
                        cmd = new SqlCeCommand("DELETE FROM DYN_transfert WHERE idj=@idj AND idt_emet=@idt AND accepte<4", cn);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idj", idj);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                        cmd.ExecuteNonQuery();
                        Evenement.supprimerEvenementsParArgIdEtArgId2EtFonction("choisir_transfert", tid, idj);
                        Evenement.supprimerEvenementsParArgIdEtFonction("fin_envoi_offres_transfert", idj);
                        break;
                    case 2:
                        // The loan id is read before deletion so the choisir_pret event for this
                        // loan and player can be removed afterwards.
                        cmd = new SqlCeCommand("SELECT id FROM DYN_pret WHERE idj=@idj AND idt_emet=@idt", cn);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idj", idj);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                        Int32 pid = Convert.ToInt32(cmd.ExecuteScalar());
                        cmd.Dispose();
                        // Only a loan still at accepte 0 is deleted.
                        cmd = new SqlCeCommand("DELETE FROM DYN_pret WHERE idj=@idj AND idt_emet=@idt AND accepte=0", cn);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idj", idj);
                        ((SqlCeCommand)cmd).Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                        cmd.ExecuteNonQuery();
                        Evenement.supprimerEvenementsParArgIdEtArgId2EtFonction("choisir_pret", pid, idj);
                        break;
                    default:
                        break;
                }



                cmd.Dispose();
                cn.Close();
                RemplirDatagrid();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Pb pour annuler offre, index_offre=" + this.index_affiche + ", ", e);
            }
        }

    }
}

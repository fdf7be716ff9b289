/*
 * Shows search results for the terms in the constructor's string array, in three grids: players,
 * professional teams and coaches. Each fill method loads a full list from its service, narrows it
 * with ListeService.TrierSelonNom, wraps each item in a row object and binds the resulting
 * ObservableCollection to its grid. A click on a row cell stores that row's Id in a static field
 * of frmSaisiesBoutons (Joueuri, Equipei or Coachi) and opens the grid's context menu on that row,
 * so the menu's actions read the selection from there. In the player grid, a click in display
 * column 0 adds or removes the player from the followed list (ListeSuivi) and swaps the row's
 * plus/minus images.
 */
using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Data.SqlServerCe;
using WELVIVO;
using System.Windows.Media;
using System.Reflection;
using System.IO;
using BPM2014_METIER.Joueurs;
using System.Linq;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Coachs;
using Transverse.Helper;
using System.Xml.Serialization;
using MemoireLangue;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour search.xaml
    /// </summary>
    public partial class search : UserControl
    {
        // The three context menus are resources of their grids in search.xaml (a name there makes no field).
        public ContextMenu context1 { get { return (ContextMenu)dataGridView1.Resources["context1"]; } }
        public ContextMenu contextEquipe { get { return (ContextMenu)dataGridView2.Resources["contextEquipe"]; } }
        public ContextMenu contextCoach { get { return (ContextMenu)dataGridView3.Resources["contextCoach"]; } }

        /// <summary>
        /// Full column labels, used as tooltips on the player grid and indexed by column position;
        /// entry 0 is empty, so the first column gets a blank tooltip.
        /// </summary>
        private string[] CorrespondanceAffichage = {
                                                    "",
                                                    Langue.GetStringFromResources("LISTE_AFFICHAGE_NOM"),
                                                    Langue.GetStringFromResources("LISTE_AFFICHAGE_AGE"),
                                                    Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT"),
                                                    Langue.GetStringFromResources("LISTE_AFFICHAGE_POSTE"),
                                                    Langue.GetStringFromResources("LISTE_AFFICHAGE_TAILLE"),
                                                    Langue.GetStringFromResources("LISTE_AFFICHAGE_EQUIPE"),
                                                    Langue.GetStringFromResources("LISTE_AFFICHAGE_VALEUR")
                                                };
        /// <summary>
        /// Short column headers for the player grid, matched by index to CorrespondanceAffichage;
        /// both arrays hold eight entries, so the player grid must have at most eight columns or
        /// the constructor loop reads past the end.
        /// </summary>
        private string[] CorrespondanceAbrev = {
                                                    "",
                                                    Langue.GetStringFromResources("LISTE_COLONNE_NOM"),
                                                    Langue.GetStringFromResources("LISTE_COLONNE_AGE"),
                                                    Langue.GetStringFromResources("LISTE_COLONNE_NAT"),
                                                    Langue.GetStringFromResources("LISTE_COLONNE_POSTE"),
                                                    Langue.GetStringFromResources("LISTE_COLONNE_TAILLE"),
                                                    Langue.GetStringFromResources("LISTE_COLONNE_EQUIPE"),
                                                    Langue.GetStringFromResources("LISTE_COLONNE_VALEUR")
                                                };
        /// <summary>
        /// Rows of the player grid, replaced on each fill; the click handler rebinds this same
        /// collection after a follow toggle.
        /// </summary>
        public ObservableCollection<ListeRechercheJoueur> _Data { get; set; }
        public ObservableCollection<AffichageListes.ListeEquipeLigue> _DataEquipe { get; set; }
        public ObservableCollection<AffichageListes.ListeCoach> _DataCoach { get; set; }

        #region initialisation
        /// <summary>
        /// The search terms in nom are passed unchanged to all three fill methods, so the three
        /// grids are filtered by the same query.
        /// </summary>
        public search(string[] nom)
        {
            InitializeComponent();
            // The shared grid styling is applied before the headers and tooltips below are set on
            // the columns.
            ressource_design.InitialiserDataGrid(dataGridView1);
            ressource_design.InitialiserDataGrid(dataGridView2);
            ressource_design.InitialiserDataGrid(dataGridView3);
            dataGridView1.Columns[0].Header = "";
            // Sets each column's header from CorrespondanceAbrev and its tooltip from
            // CorrespondanceAffichage at the same index; index 0 is empty in both, so the first
            // column has neither header text nor tooltip text.
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].Header = CorrespondanceAbrev[i];
                ToolTip tp = new ToolTip();
                tp.Content = CorrespondanceAffichage[i];
                ToolTipService.SetToolTip(dataGridView1.Columns[i], tp);
            }

            dataGridView2.Columns[0].Header = Langue.GetStringFromResources("LISTE_NOM");
            dataGridView2.Columns[1].Header = Langue.GetStringFromResources("LISTE_NAT");
            dataGridView2.Columns[2].Header = Langue.GetStringFromResources("SEARCH_CHAMPIONNAT");

            // Tooltips for the team grid, one per column; with three entries the grid must have at
            // most three columns.
            string[] toolTip = { Langue.GetStringFromResources("LISTE_AFFICHAGE_NOM"), Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT"), Langue.GetStringFromResources("SEARCH_CHAMPIONNAT") };

            for (int i = 0; i < dataGridView2.Columns.Count; i++)
            {
                ToolTip tp = new ToolTip();
                tp.Content = toolTip[i];
                ToolTipService.SetToolTip(dataGridView2.Columns[i], tp);
            }

            dataGridView3.Columns[0].Header = Langue.GetStringFromResources("LISTE_NOM");
            dataGridView3.Columns[1].Header = Langue.GetStringFromResources("LISTE_NAT");
            dataGridView3.Columns[2].Header = Langue.GetStringFromResources("LISTE_CLUB");

            // Reused for the coach grid with the same three-column limit; the third label names
            // the club rather than the championship.
            toolTip = new string[] { Langue.GetStringFromResources("LISTE_AFFICHAGE_NOM"), Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT"), Langue.GetStringFromResources("LISTE_AFFICHAGE_EQUIPE") };

            for (int i = 0; i < dataGridView3.Columns.Count; i++)
            {
                ToolTip tp = new ToolTip();
                tp.Content = toolTip[i];
                ToolTipService.SetToolTip(dataGridView3.Columns[i], tp);
            }


            // The grids are filled only after their headers and tooltips are set; each fill method
            // also sets DataContext to this control.
            RemplirDataJoueur(nom);
            RemplirDataEquipe(nom);
            RemplirDataCoach(nom);
            
            //Modification du texte

            string suffix1 = "";

            // A value of 1 switches to the resource key with suffix "_1", e.g.
            // "EQUIPE_DETAIL_JOUEUR" becomes "EQUIPE_DETAIL_JOUEUR_1"; any other value keeps the
            // base key.
            if (MemoireService.getSexePartie() == 1)
            {
                suffix1 = "_1";
            }

            textBlock1.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_JOUEUR" + suffix1);
            textBlock2.Text = Langue.GetStringFromResources("SEARCH_EQUIPE");
            textBlock3.Text = Langue.GetStringFromResources("SEARCH_COACH");
        }
        #endregion

        #region Remplir dataGrid

        /// <summary>
        /// Remplir le joueurs
        /// </summary>
        /// <param name="rq"></param>
        private void RemplirDataJoueur(string[] rq)
        {
            // Lets the XAML bind to this control's public collections and context menus.
            DataContext = this;
            // ItemsSource is cleared first because WPF throws on Items.Clear while an ItemsSource
            // is in use.
            dataGridView1.ItemsSource = null;
            dataGridView1.Items.Clear();

            // All players are loaded, then TrierSelonNom keeps or orders them according to the
            // query terms.
            List<BPM2014_METIER.Joueurs.Joueur> lstJoueur = SVC.Joueurs.Joueurs_SVC.RechercherTousLesJoueurs(false);
            //trier selon requete
            lstJoueur = ListeService.TrierSelonNom(rq, lstJoueur);
            
            try
            {
                int i = 0;
                // Resets the stored player selection to 0 before the list is rebuilt, so no Id
                // from an earlier list is left selected.
                frmSaisiesBoutons.Joueuri = 0;
                _Data = new ObservableCollection<ListeRechercheJoueur>();
                while (i < lstJoueur.Count)
                {
                    // Each row is built with its current follow state, which decides its starting
                    // plus/minus image.
                    bool bLigue = ListeSuivi.isJoueurSuivi(lstJoueur[i].EtatCivil.IdJoueur);

                    ListeRechercheJoueur l = new ListeRechercheJoueur(lstJoueur[i], bLigue);
                    _Data.Add(l);
                    i++;
                }

                dataGridView1.ItemsSource = _Data;
                dataGridView1.Cursor = System.Windows.Input.Cursors.Hand;
            }
            catch (Exception ex)
            {
                // A failure while building rows is logged and the grid is left with no
                // ItemsSource, so it shows nothing.
                Monitoring.Exception("recherche des joueurs", ex);
            }
        }

        /// <summary>
        /// Remplir les equipes
        /// </summary>
        /// <param name="rq"></param>
        private void RemplirDataEquipe(string[] rq)
        {
            DataContext = this;
            dataGridView2.ItemsSource = null;
            dataGridView2.Items.Clear();

            // Only professional teams are searched, narrowed by the same name filter as the
            // players.
            List<Equipe> lstEquipePRO = SVC.Equipes.Equipes_SVC.RechercherToutesLesEquipesPros();
            //trier selon requete
            lstEquipePRO = ListeService.TrierSelonNom(rq, lstEquipePRO);

            try
            {
                int i = 0;
                // Same reset as for players, for the team selection that contextEquipe reads.
                frmSaisiesBoutons.Equipei = 0;
                _DataEquipe = new ObservableCollection<AffichageListes.ListeEquipeLigue>();
                while (i < lstEquipePRO.Count)
                {
                    AffichageListes.ListeEquipeLigue l = new AffichageListes.ListeEquipeLigue(lstEquipePRO[i]);
                    _DataEquipe.Add(l);
                    i++;
                }

                dataGridView2.ItemsSource = _DataEquipe;
                dataGridView2.Cursor = System.Windows.Input.Cursors.Hand;
                
            }
            catch (Exception ex)
            {
                Monitoring.Exception("recherche des equipes", ex);
            }
        }

        /// <summary>
        /// Remplir les coachs
        /// </summary>
        /// <param name="rq"></param>
        private void RemplirDataCoach(string[] rq)
        {
            DataContext = this;
            dataGridView3.ItemsSource = null;
            dataGridView3.Items.Clear();

            // All coaches are loaded and filtered by the same terms.
            List<Coach> LstCoach = SVC.Coachs.Coachs_SVC.RechercherTousLesCoachs();
            //trier selon requete
            LstCoach = ListeService.TrierSelonNom(rq, LstCoach);

            try
            {
                int i = 0;
                // Same reset as for players, for the coach selection that contextCoach reads.
                frmSaisiesBoutons.Coachi = 0;
                _DataCoach = new ObservableCollection<AffichageListes.ListeCoach>();
                while (i < LstCoach.Count)
                {
                    AffichageListes.ListeCoach l = new AffichageListes.ListeCoach(LstCoach[i]);
                    _DataCoach.Add(l);
                    i++;
                }

                dataGridView3.ItemsSource = _DataCoach;
                dataGridView3.Cursor = System.Windows.Input.Cursors.Hand;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("recherche des coachs", ex);
            }
        }

        #endregion
        #region selection dataGrid

        #region découverte des datagrids

        /// <summary>
        /// Gives the grid keyboard focus while the pointer is over it; leaving hands focus back to
        /// the control.
        /// </summary>
        private void dataGridView1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            dataGridView1.Focus();
        }
        
        private void dataGridView1_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Focus();
        }

        #endregion

        /// <summary>
        /// selection joueurs
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Climbs the visual tree from the clicked element until it reaches a cell or a
                // column header; if neither is found, dep ends as null.
                DependencyObject dep = (DependencyObject)e.OriginalSource;
                while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
                {
                    dep = VisualTreeHelper.GetParent(dep);
                }

                // A click outside any cell or header does nothing.
                if (dep == null)
                    return;

                // A click on a column header reaches neither branch and is left to the grid, so
                // sorting or resizing is not turned into a selection.
                if (dep is DataGridCell)
                {
                    DataGridCell cell = (DataGridCell)dep;
                    // Any display column after the first selects the player and opens the action
                    // menu; display column 0 toggles following instead.
                    if (cell.Column.DisplayIndex > 0)
                    {
                        while ((dep != null) && !(dep is DataGridRow))
                        {
                            dep = VisualTreeHelper.GetParent(dep);
                        }

                        DataGridRow row = dep as DataGridRow;
                        // The menu is attached to the clicked row and opened in code, so it
                        // appears on a left click as well.
                        row.ContextMenu = context1;

                        // Stores the player Id in the shared static field that the context menu's
                        // actions read.
                        frmSaisiesBoutons.Joueuri = (Int32)((ListeRechercheJoueur)row.Item).Id;
                        context1.IsOpen = true;
                    }

                    else
                    {
                        try
                        {
                            //Ouverture bdd
                            SqlCeConnection ConnexionBdd = new SqlCeConnection(Connexion_Bdd.ConnexionString);

                            // Climbs from the cell up to its row to reach the ListeRechercheJoueur
                            // bound to it.
                            while ((dep != null) && !(dep is DataGridRow))
                            {
                                dep = VisualTreeHelper.GetParent(dep);
                            }

                            DataGridRow row = dep as DataGridRow;

                            ListeRechercheJoueur j = (ListeRechercheJoueur)row.Item;

                            ConnexionBdd.Open();

                            int k = dataGridView1.ItemContainerGenerator.IndexFromContainer(row);

                            // Unbinding here and rebinding _Data below makes the grid rebuild its
                            // rows, so the new image paths are shown.
                            dataGridView1.ItemsSource = null;

                            // Toggles following: a followed player is removed and gets the plus
                            // images; any other player is added and gets the minus images. Image
                            // paths are built from the directory of the running assembly.
                            if (ListeSuivi.isJoueurSuivi(j.Joueur.EtatCivil.IdJoueur))
                            {
                                ListeSuivi.retirerJoueurSuivi(j.Joueur.EtatCivil.IdJoueur);

                                //affichage ImgSource
                                j.ImgSource = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\plus.png";
                                j.ImgSourceOver = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\plusover.png";
                            }
                            else
                            {
                                ListeSuivi.ajouterJoueurSuivi(j.Joueur.EtatCivil.IdJoueur);

                                //affichage ImgSource
                                j.ImgSource = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\moins.png";
                                j.ImgSourceOver = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\moinsover.png";
                            }

                            dataGridView1.ItemsSource = _Data;
                            ConnexionBdd.Close();
                            ConnexionBdd.Dispose();
                        }
                        catch (Exception ex)
                        {
                            Monitoring.Exception("liste", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the click handling is logged rather than thrown to the UI.
                Monitoring.Exception(ex, "search.xaml.cs > dataGrid1_MouseLeftButtonUp");
            }
        }

        /// <summary>
        /// selection equipes
        /// </summary>
        private void dataGridView2_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            dataGridView2.Focus();
        }
        
        /// <summary>
        /// Same tree walk as the player grid, but every cell opens contextEquipe; the team grid has
        /// no toggle column.
        /// </summary>
        private void dataGridView2_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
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
                    DataGridCell cell = (DataGridCell)dep;
                    while ((dep != null) && !(dep is DataGridRow))
                    {
                        dep = VisualTreeHelper.GetParent(dep);
                    }

                    DataGridRow row = dep as DataGridRow;
                    row.ContextMenu = contextEquipe;

                    // Stores the team Id in the shared static field that the team menu reads.
                    frmSaisiesBoutons.Equipei = (Int32)((AffichageListes.ListeEquipeLigue)row.Item).Id;
                    contextEquipe.IsOpen = true;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// selection coachs
        /// </summary>
        private void dataGridView3_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            dataGridView3.Focus();
        }

        /// <summary>
        /// Same handling as the team grid, using contextCoach and the coach's Id.
        /// </summary>
        private void dataGridView3_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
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
                    DataGridCell cell = (DataGridCell)dep;
                    while ((dep != null) && !(dep is DataGridRow))
                    {
                        dep = VisualTreeHelper.GetParent(dep);
                    }

                    DataGridRow row = dep as DataGridRow;
                    row.ContextMenu = contextCoach;

                    // Stores the coach Id in the shared static field that the coach menu reads.
                    frmSaisiesBoutons.Coachi = (Int32)((AffichageListes.ListeCoach)row.Item).Id;
                    contextCoach.IsOpen = true;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        #endregion
    }


}

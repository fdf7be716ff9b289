/*
 * A user control that lists, for the league it receives, the teams found by two trophy lookups
 * (values 1 and 2) of that league's championship for each year, newest first. Clicking a team
 * opens the league's team context menu. The constructor sets localized headers and calls Remplir,
 * which rebuilds _Data from Trophée_SVC and Equipes_SVC lookups and binds it to dataGrid1. The
 * click handler walks up the visual tree from the clicked element to its cell and row, reads the
 * row's HistoriqueChampionnat, and stores the chosen team id in the static
 * frmSaisiesBoutons.Equipei before filling and opening the menu.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Data.SqlServerCe;
using Transverse;
using Transverse.Helper;
using System.Collections.ObjectModel;
using MemoireLangue;
using WELVIVO;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;
using BPM2014_METIER.Equipes;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for historique_championnat.xaml
    /// </summary>
    public partial class historique_championnat : UserControl
    {
        /// <summary>
        /// Its cp.id selects the championship whose trophies are listed. Its context2 menu is
        /// reused for team actions on every click.
        /// </summary>
        public ligue _ligue;
        /// <summary>
        /// A new collection is created on every Remplir call and bound as the grid's ItemsSource.
        /// </summary>
        public ObservableCollection<HistoriqueChampionnat> _Data;
       

        /// <summary>
        /// Headers can only be set after InitializeComponent has created the columns. The grid
        /// needs at least five columns (indexes 0 to 4), or these assignments throw outside any
        /// catch.
        /// </summary>
        public historique_championnat(ligue ligue1)
        {
            this._ligue = ligue1;
            InitializeComponent();
            ressource_design.InitialiserDataGrid(this.dataGrid1);
            this.dataGrid1.Columns[0].Header = Langue.GetStringFromResources("HISTORIQUE_ANNEE");
            this.dataGrid1.Columns[1].Header = Langue.GetStringFromResources("");
            this.dataGrid1.Columns[2].Header = Langue.GetStringFromResources("HISTORIQUE_EQUIPE1");
            this.dataGrid1.Columns[3].Header = Langue.GetStringFromResources("");
            this.dataGrid1.Columns[4].Header = Langue.GetStringFromResources("HISTORIQUE_EQUIPE2");
            this.Remplir();
        }

        /// <summary>
        /// Scans every year from 2040 down to 1901, making two trophy lookups per year (140 years,
        /// 280 calls), so rows come out newest first.
        /// </summary>
        public void Remplir()
        {
            try
            {
                // Detaches the grid from the old collection before a new one is built.
                this.dataGrid1.ItemsSource = null;
                this._Data = new ObservableCollection<HistoriqueChampionnat>();
                SqlCeConnection connjd = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connjd.Open();

                for (int annee = 2040; annee > 1900; annee--)
                {
                    DYN_trophe trophee = Trophée_SVC.RechercherTropheeFromChampionnatAndAnnee(this._ligue.cp.id, 1, annee);
                    DYN_trophe trophee2 = Trophée_SVC.RechercherTropheeFromChampionnatAndAnnee(this._ligue.cp.id, 2, annee);

                    // When both trophies exist, the row shows both teams. When only the first
                    // exists, the row leaves the second team blank with id 0. A year with only the
                    // second trophy, or with neither, adds no row.
                    if (trophee != null && trophee2 != null)
                    {
                        // A trophy with no team id gives no team, so that year is skipped.
                        Equipe equipe = trophee.id_equipe.HasValue ? Equipes_SVC.RechercherEquipeParId(trophee.id_equipe.Value, false) : null;
                        Equipe equipe2 = trophee2.id_equipe.HasValue ? Equipes_SVC.RechercherEquipeParId(trophee2.id_equipe.Value, false) : null;
                        // If either team cannot be found, the whole year is dropped instead of
                        // being shown with one side empty.
                        if (equipe != null && equipe2 != null)
                        {
                            HistoriqueChampionnat h = new HistoriqueChampionnat(this._ligue.cp.id,
                                                                                equipe.NomCourtEquipe,
                                                                                equipe2.NomCourtEquipe,
                                                                                equipe.IdEquipe,
                                                                                equipe2.IdEquipe, 
                                                                                Equipes_SVC.GetLinkLogo(equipe.abrev_logo),
                                                                                Equipes_SVC.GetLinkLogo(equipe2.abrev_logo),
                                                                                annee);
                            this._Data.Add(h);
                        }
                    }
                    else if (trophee != null)
                    {
                        Equipe equipe = trophee.id_equipe.HasValue ? Equipes_SVC.RechercherEquipeParId(trophee.id_equipe.Value, false) : null;
                        if (equipe != null)
                        {
                            // Id2 is 0 here; the click handler relies on that to keep the menu
                            // closed for the blank side.
                            HistoriqueChampionnat h = new HistoriqueChampionnat(this._ligue.cp.id,
                                                                                equipe.NomCourtEquipe,
                                                                                "",
                                                                                equipe.IdEquipe,
                                                                                0,
                                                                                Equipes_SVC.GetLinkLogo(equipe.abrev_logo),
                                                                                "",
                                                                                annee);
                            this._Data.Add(h);
                        }
                    }
                }


                this.DataContext = this;
                this.dataGrid1.ItemsSource = this._Data;
                connjd.Close();
               
            }
            catch (Exception e)
            {
                // On failure the error is only logged. If it happens before the final binding, the
                // grid stays empty because ItemsSource was cleared at the start.
                Monitoring.Exception("Probleme pour remplir l'historique d'un championnat, idl=" + this._ligue.cp.id + ",", e);
            }
        }



        /// <summary>
        /// Climbs from the clicked element to the nearest DataGridCell or column header. Clicks on
        /// a header, or outside any cell, end without action.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject parent = e.OriginalSource as DependencyObject;
            while (parent != null && !(parent is DataGridCell) && !(parent is DataGridColumnHeader))
                parent = VisualTreeHelper.GetParent(parent);
            if (parent == null) return;

            if (parent is DataGridCell)
            {
                DataGridCell dgc = (DataGridCell)parent;

                // DisplayIndex 1 and 2 pick the first team, 3 and 4 the second, and column 0 does
                // nothing. DisplayIndex follows on-screen order, so if columns are reordered, a
                // click can pick a different team.
                switch (dgc.Column.DisplayIndex)
                {
                    case 1:
                    case 2:

                        while (parent != null && !(parent is DataGridRow))
                            parent = VisualTreeHelper.GetParent(parent);

                        DataGridRow DGR = parent as DataGridRow;
                        DGR.ContextMenu = this._ligue.context2;
                        // The team id is stored in the static frmSaisiesBoutons.Equipei and also
                        // passed to setMenuItems, which fills context2 before it opens.
                        frmSaisiesBoutons.Equipei = (DGR.Item as HistoriqueChampionnat).Id1;

                        equipe_detail.setMenuItems(this._ligue.context2,
                                                   frmSaisiesBoutons._This.afficher_equipe_detail_liste,
                                                   frmSaisiesBoutons._This.afficher_equipe_detail_liste_j,
                                                   frmSaisiesBoutons._This.afficher_espoir_autre,
                                                   frmSaisiesBoutons.Equipei);
                        // The menu is attached to the row but opened in code only for a positive
                        // team id.
                        if (frmSaisiesBoutons.Equipei > 0)
                        {
                            this._ligue.context2.IsOpen = true;
                        }


                        break;


                    case 3:
                    case 4:

                        // Same steps as the first-team branch, but reading Id2.
                        while (parent != null && !(parent is DataGridRow))
                            parent = VisualTreeHelper.GetParent(parent);

                        DataGridRow DGR2 = parent as DataGridRow;
                        DGR2.ContextMenu = this._ligue.context2;
                        frmSaisiesBoutons.Equipei = (DGR2.Item as HistoriqueChampionnat).Id2;

                        equipe_detail.setMenuItems(this._ligue.context2,
                                                   frmSaisiesBoutons._This.afficher_equipe_detail_liste,
                                                   frmSaisiesBoutons._This.afficher_equipe_detail_liste_j,
                                                   frmSaisiesBoutons._This.afficher_espoir_autre,
                                                   frmSaisiesBoutons.Equipei);
                        // A second team left blank by Remplir has id 0, so clicking it leaves the
                        // menu closed.
                        if (frmSaisiesBoutons.Equipei > 0)
                        {
                            this._ligue.context2.IsOpen = true;
                        }


                        break;
                }
            }

        }

    }






}

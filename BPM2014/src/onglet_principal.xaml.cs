/*
 * Shows the lobby: a list of games taken from the shared connection data, a panel of online
 * players, and buttons to create a game or join the selected one. Update switches the buttons on
 * only while the client is connected, and only then rebuilds the list. refreshDatagrid copies each
 * game out of reseau.infosConnectes under its mutex, so the grid binds to copies that the network
 * side does not touch. Both the refresh and the join handler lock the collection object, so a join
 * never reads an index while the list is being swapped.
 */
#region usings

using System;
using System.Windows;
using System.Windows.Controls;
using Classes;
using System.Collections.ObjectModel;
using System.Threading;

#endregion


namespace BPM2014
{
    public partial class onglet_principal : UserControl
    {
        /// <summary>
        /// Static, so it holds the panel of the most recently built instance; each new instance
        /// replaces it.
        /// </summary>
        public static EnLigne enligneControl;
       
        /// <summary>
        /// Each refresh replaces this with a new collection rather than editing it, so a reference
        /// held elsewhere keeps the old list.
        /// </summary>
        public ObservableCollection<Partie> _Data;
        public onglet_principal()
        {
            InitializeComponent();
            enligneControl = new EnLigne(); grid_enligne.Children.Add(enligneControl);
            button_creer_partie.Content = "Créer Partie";
            _Data = new ObservableCollection<Partie>();
            // Runs once at construction, so the buttons match the connection state before the
            // first click.
            Update();
        }
        public void Update()
        {
            enligneControl.Update();
            if (ClientServices.Etat == ConnecteState.NonConnecte)
            {
                button_creer_partie.IsEnabled = false;
                button_rejoindre.IsEnabled = false;
            }
            else
            {
                button_creer_partie.IsEnabled = true;
                button_rejoindre.IsEnabled = true;
                refreshDatagrid();
            }
        }
        /// <summary>
        /// Removes the open game views before adding the creation tab.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            reseau.supprimerVuesParties();
            reseau.ajouterOnglet(new Onglet(new onglet_creation_partie()));
        }
        public void refreshDatagrid()
        {
            // A copy is kept because _Data is reassigned inside the lock; Exit must be called on
            // the object that was locked, not on the new collection.
            ObservableCollection<Partie> local = _Data;
            try
            {
                int selectedIndex, idEtSelectionnee, ii;
                bool temp = false;
                try
                {
                    Monitor.Enter(local = _Data, ref temp);

                    // Remembers the selected game by its id, not its position, because the rebuilt
                    // list may be in a different order.
                    selectedIndex = datagridParties.SelectedIndex;
                    idEtSelectionnee = 0;
                    if (selectedIndex > -1)
                        idEtSelectionnee = _Data[datagridParties.SelectedIndex].IdPartie;
                    // Detaches the grid before the collection is replaced.
                    datagridParties.ItemsSource = null;

                    _Data = new ObservableCollection<Partie>();
                    reseau.MutexInfosConnectes.WaitOne();
                    try
                    {
                    for (ii = 0; ii < reseau.infosConnectes._parties.Count; ii++)
                    {
                        _Data.Add(new Partie(reseau.infosConnectes._parties[ii]));
                        // Worked case: game 7 was at index 2 and is now first, so selectedIndex
                        // becomes 0. If the id is no longer present, the old index is left as it
                        // was.
                        if (idEtSelectionnee == reseau.infosConnectes._parties[ii].IdPartie)
                        {
                            selectedIndex = ii;
                        }
                    }
                    }
                    finally
                    {
                        reseau.MutexInfosConnectes.ReleaseMutex();
                    }
                    datagridParties.ItemsSource = _Data;

                    //on remet l'index sur la partie selectionnee sauvé juste avant
                    datagridParties.SelectedIndex = selectedIndex;
                    this.DataContext = this;
                }
                finally
                {
                    // temp is true only if Enter actually took the lock, so Exit is never called
                    // on a lock that was not acquired.
                    if (temp)
                        Monitor.Exit(local);
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour rafraichir la liste des parties,", e);
            }
           }

        /// <summary>
        /// Does nothing if no row is selected. The lock keeps _Data from being swapped between
        /// reading the index and reading the game.
        /// </summary>
        private void Button_rejoindre(object sender, RoutedEventArgs e)
        {
            Partie p;
            ObservableCollection<Partie> local = _Data;
            if (datagridParties.SelectedIndex > -1)
            {
                bool temp = false;
                try
                {
                    Monitor.Enter(local = _Data, ref temp);
                    p = _Data[datagridParties.SelectedIndex];
                    reseau.ajouterOnglet(new Onglet(new onglet_vue_partie(p)));
                }
                finally
                {
                    if (temp)
                        Monitor.Exit(local);
                }
            }
        }



    }
}

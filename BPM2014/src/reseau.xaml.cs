using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using MemoireLangue;
using Classes;
using System.Data.Common;
using System.Data.SqlServerCe;
using BPM2014.SVC.Joueurs;
using Transverse.Helper;
using BPM2014_METIER.Joueurs;
using Memoire.Partie;
using System.Threading;
using BPM2014_METIER.Equipes;
using System.Net.Sockets;
using System.Windows.Media.Effects;

namespace BPM2014
{
    public partial class reseau : UserControl
    {

        #region Variables
        public static ConnexionClient etatClient;
        public static onglet_principal ongletPrincipal ;
        /// <summary>
        /// Starts with empty lists so tabs read before the first refresh find no nulls.
        /// </summary>
        public static Classes.SerialisationRefresh infosConnectes = new Classes.SerialisationRefresh(new List<Classes.Partie>(), new List<Classes.ClassClient>(), new List<Classes.Amis>(), new List<Classes.Amis>(), new Classes.Joueur("", 0));
        public static List<Onglet> _liste_onglets;
        public static reseau _This;
        public static Collection<System.Windows.ResourceDictionary> dictionary = null;
        public static System.Threading.Mutex MutexInfosConnectes = new Mutex();

        #endregion

        #region Constructeur

        public reseau()
        {
            this.InitializeComponent();

            // _This must be set before ajouterOnglet, which goes through _This.tabControl.
            _This = this;
            _liste_onglets = new List<Onglet>();
            ClientServices.initialisation();

            //on affiche l'état de connexion du joueur
            etatClient = new ConnexionClient();
            grid_etat_joueur.Children.Add(etatClient);

            //on lance le premier onglet : rechercher un match
            ongletPrincipal = new onglet_principal();
            Onglet ogPrincipal = new Onglet(ongletPrincipal, Langue.GetStringFromResources("RESEAU_ONGLET_PRINCIPAL"));
            // ajouterOnglet selects the tab it adds, so the selection is set back to the main tab
            // afterwards.
            ajouterOnglet(ogPrincipal);
            // on ajoute le premier chat pour ne pas avoir à gérer une liste vide en premier
            onglet_chat test = new onglet_chat();
            Onglet oglet = new Onglet(test);
            ajouterOnglet(oglet);
            tabControl.SelectedIndex = 0;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode qui permet de supprimer un onglet par son id et de le retirer de la liste des onglets
        /// </summary>
        /// <param name="id">Id de l'onglet à supprimer</param>
        public static void supprimerOnglet(int id)
        {
            try
            {
                int monindex = -1;
                for (int i = 0; i < _liste_onglets.Count && monindex == -1; i++)
                {
                    if (_liste_onglets[i].Id == id)
                        monindex = i;
                }
                // Moves the selection to the first tab before the selected tab is removed.
                if (_This.tabControl.SelectedIndex == monindex)
                {
                    _This.tabControl.SelectedIndex = 0;
                }
                _This.tabControl.Items.RemoveAt(monindex);
                _liste_onglets[monindex] = null;
                _liste_onglets.RemoveAt(monindex);
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme dans la suppression des onglets, id=" + id + ",", ex);
            }
        }

        /// <summary>
        /// Méthode qui permet de rajouter un onglet
        /// </summary>
        /// <param name="og">Onglet</param>
        public static void ajouterOnglet(Onglet og)
        {
            try
            {
                _liste_onglets.Add(og);
                TabItem item_rec = new TabItem();
                item_rec.Content = og.getControl();
                ressource_design.InitialiserTabItem(item_rec, og);
                _This.tabControl.Items.Add(item_rec);
                _This.tabControl.SelectedIndex = _This.tabControl.Items.Count - 1;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour ajouter un onglet,", ex);
            }
        }

        /// <summary>
        /// On met à jour les différents onglets à appeler
        /// </summary>
        public static void updateOnglets()
        {
            try
            {
                for (int i = 0; i < _liste_onglets.Count; i++)
                {
                    if (_liste_onglets[i].Type == default(typeOnglet))
                        _liste_onglets[i].Update();
                    else if (_liste_onglets[i].Type == typeOnglet.VUE_ENLIGNE)
                        _liste_onglets[i].Update();
                    else if (_liste_onglets[i].Type == typeOnglet.VUE_CHAT)
                        _liste_onglets[i].Update();
                    else if (_liste_onglets[i].Type == typeOnglet.VUE_JOUEUR)
                        _liste_onglets[i].Update();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour updater les onglets,", ex);
            }
        }

        /// <summary>
        /// On affiche l'onglet de type t parmi la liste des onglets
        /// </summary>
        /// <param name="t">Le type de l'onglet à afficher</param>
        public static void basculerVers(typeOnglet t)
        {
            int numero = _This.tabControl.SelectedIndex;
            if (t == typeOnglet.VUE_CHAT)
            {
                for (int i = 0; i < _liste_onglets.Count; ++i)
                {
                    if (_liste_onglets[i].Type == typeOnglet.VUE_CHAT)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Méthode qui permet de supprimer toutes les vues de parties
        /// </summary>
        public static void supprimerVuesParties()
        {
            try
            {
                // Goes backwards because supprimerOnglet shrinks _liste_onglets; the indexes below
                // i stay valid.
                for (int i = _liste_onglets.Count - 1; i >= 0; --i)
                {
                    if (_liste_onglets[i].Type == typeOnglet.VUE_PARTIE)
                        reseau.supprimerOnglet(_liste_onglets[i].Id);  // on supprime les parties en vue lorsqu'un match va commencer
                    else if (_liste_onglets[i].Type == typeOnglet.CREATION_PARTIE)
                        reseau.supprimerOnglet(_liste_onglets[i].Id);  // on supprime les parties en vue lorsqu'un  match va commencer
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour supprimer les onglets qui concernent la création de partie,", ex);
            }
        }

        /// <summary>
        /// Permet de bloquer l'affichage pendant l'attente, sinon la fenêtre ne se rafarichie pas !
        /// </summary>
        public static void DoEvents()
        {
            try
            {
                Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(delegate { }));
            }
            catch { }
        }

        /// <summary>
        /// On lance le match en évoyant les informations de la prochaine rencontre nécessaire
        /// </summary>
        /// <param name="p"></param>
        public static void LancerMatch(SerialisationNouveauMatch p, bool isHost)
        {
            // Replaces the central content with the launch control, and Depart runs only once the
            // control is in the grid.
            frmSaisiesBoutons._This.grid_centre.Children.Clear();
            lancer_match_reseau temp = new lancer_match_reseau(p, isHost);
            frmSaisiesBoutons._This.grid_centre.Children.Add(temp);
            temp.Depart();
        }
        #endregion
    }
}

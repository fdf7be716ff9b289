/*
 * Builds the screen where the user's team composes a trade with up to two other teams, keeping the
 * trade in a static field. Both constructors first check the game date against the trade window.
 * Inside it, they create or load the trade and build one Equipe_trade panel per slot; otherwise
 * they show an error and hide the content. ajouterJoueur opens an ajouter_condition overlay for a
 * team, which returns through fermerAjouterJoueur. Validating checks legality, saves the trade and
 * schedules a follow-up event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MemoireLangue;
using BPM2014_METIER.Championnats.NBA;
using Transverse.Helper;
using BPM2014.SVC.Championnats;
using BPM2014.Metier.Evenements;
using BPM2014.SVC.Joueurs;
using CONSTANTES.Championnats;

namespace BPM2014
{
	/// <summary>
	/// Logique d'interaction pour envoyer_trade.xaml
	/// </summary>
	public partial class envoyer_trade : UserControl
	{
        /// <summary>
        /// Static: every instance reads and writes the same trade, and each constructor that passes
        /// the date check replaces it.
        /// </summary>
        public static Trade_NBA _trade;
        private Equipe_trade _et1;
        private Equipe_trade _et2;
        private Equipe_trade _et3;
		public envoyer_trade(int id_trade)
		{
			this.InitializeComponent();				
            // Trading is allowed from month 7 on, or before the deadline from
            // RechercherDateTradeLimite. A game date in month 8 passes at once; one in month 3
            // passes only while earlier than that deadline.
            if (Memoire.Partie.Partie_Memoire.DateActuelle.Month >= 7 ||
                Memoire.Partie.Partie_Memoire.DateActuelle < Nba_SVC.RechercherDateTradeLimite())
            {
                if (id_trade == 0)
                    _trade = new Trade_NBA(Memoire.Partie.Partie_Memoire.Equipe_id, 0, 0, 0, 0, 0, DateTime.Today, 0);
                else
                    _trade = Nba_SVC.rechercherTradeParId(id_trade);
                creer();
            }
            else
            {
                frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("TRADE_MESSAGE_DATE_LIMITE"), Langue.GetStringFromResources("POPUP_ERREUR"));
                Conteneur.Visibility = Visibility.Hidden;
            }
			
		}
        /// <summary>
        /// Starts a new trade aimed at one player: the player's team becomes the second team and
        /// the player is listed along with that team and the user's team. If the player's team id
        /// is not above zero, only the user's team is set.
        /// </summary>
        public envoyer_trade(int id_trade, int id_joueur)
        {
            this.InitializeComponent();
            if (Memoire.Partie.Partie_Memoire.DateActuelle.Month >= 7 ||
                Memoire.Partie.Partie_Memoire.DateActuelle < Nba_SVC.RechercherDateTradeLimite())
            {
                _trade = new Trade_NBA(Memoire.Partie.Partie_Memoire.Equipe_id, 0, 0, 0, 0, 0, DateTime.Today, 0);
                int idt = Joueurs_SVC.RechercherEquipeIdJoueur(id_joueur);
                if (idt > 0)
                {
                    _trade.Idt2 = idt;
                    _trade.ListeJoueurs.Add(new TradeJoueur_NBA(0, id_joueur, 0, idt,Memoire.Partie.Partie_Memoire.Equipe_id));
                }
                creer();
            }
            else
            {
                frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("TRADE_MESSAGE_DATE_LIMITE"), Langue.GetStringFromResources("POPUP_ERREUR"));
                Conteneur.Visibility = Visibility.Hidden;
            }
        }
        public void ajouterJoueur(int idt)
        {
            AjouterJoueur.Visibility = Visibility.Visible;
            AjouterJoueur.Children.Clear();
            AjouterJoueur.Children.Add(new ajouter_condition(_trade, idt,this));
        }

        /// <summary>
        /// ajouter_condition passes true after adding an asset and false on cancel.
        /// </summary>
        public void fermerAjouterJoueur(bool refresh)
        {
            AjouterJoueur.Visibility = Visibility.Hidden;
            AjouterJoueur.Children.Clear();
            if (refresh)
                remplir();
        }
        /// <summary>
        /// Rebuilds the three team panels from slots 0 to 2 and keeps them in _et1 to _et3 for
        /// remplir.
        /// </summary>
        public void creer()
        {
            GridEquipe1.Children.Clear();
            GridEquipe2.Children.Clear();
            GridEquipe3.Children.Clear();
            GridEquipe1.Children.Add(_et1 = new Equipe_trade(_trade, _trade.Idt1, 0,this));
            GridEquipe2.Children.Add(_et2 = new Equipe_trade(_trade, _trade.Idt2, 1,this));
            GridEquipe3.Children.Add(_et3 = new Equipe_trade(_trade, _trade.Idt3, 2,this));
        }

        /// <summary>
        /// If creer never ran, the fields are null and the resulting exception is only logged.
        /// </summary>
        public void remplir()
        {
            try
            {
                _et1.remplir();
                _et2.remplir();
                _et3.remplir();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir les données dans l'ihm des trades,", e);
            }
        }

        private void image_valider_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Nothing is saved unless isTradeValide accepts the trade; otherwise the panels
                // are refreshed.
                if (Nba_SVC.isTradeValide(_trade))//le trade est legal
                {
                    Nba_SVC.PersisterUnTrade(_trade);
                    // r.Next(0, 3) returns 0, 1 or 2, so the league message is sent about one time
                    // in three.
                    Random r=new Random();
                    if (r.Next(0, 3) == 1)
                    {
                        Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, Championnats_CONSTANTES.ID_NBA, 28, _trade.Id, _trade.Idt1, _trade.Idt2, _trade.Idt3, 0, 0, 0, 0, 0, true);
                    }
                    // Schedules a ChoisirTrade event carrying the trade id four game days after
                    // the current date.
                    DateTime d=Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(4); 
                    SVC.Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new ChoisirTrade(), _trade.Id, 0, 0, 0, 0,0, 0, 0, 0, "");
                    frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("TRADE_SENT"), Langue.GetStringFromResources("POPUP_INFO"));
                    frmSaisiesBoutons._This.afficher_messagerie(null,null);
                }
                else
                {
                    frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("TRADE_INVALIDE"), Langue.GetStringFromResources("POPUP_ERREUR"));
                    remplir();
                }
            }
            catch (Exception error)
            {
                Monitoring.Exception("Probleme pour valider le trade,", error);
            }
        }
        
	}
}

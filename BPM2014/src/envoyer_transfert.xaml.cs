/*
 * Hosts the transfer dialog for one player: a combo chooses between a purchase and a loan, and the
 * matching child panel is placed in grid1 with its validate handler hooked onto this control's
 * image_valider. ChargerDebut preselects the combo from any offer this club already has for the
 * player, then Charger builds the panel. Changing the combo deletes the club's offers and events
 * of the other kind before rebuilding. The checkbox callback passed to the constructor is attached
 * to this control's checkbox and to each child's, so the caller learns when an offer has been
 * sent.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using WELVIVO;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014
{
	/// <summary>
	/// Logique d'interaction pour envoyer_transfert.xaml
	/// </summary>
	public partial class envoyer_transfert : UserControl
	{
		public int Idj;
		public long Masse;
		public long Saly;
		BPM2014_METIER.Joueurs.Joueur _joueur;
		
		public int Typec = 2;
		
		transfert _transfert;
		
		envoyer_offre_achat _eoa;
		envoyer_offre_pret _eop;
		
		/// <summary>
		/// Callback supplied by the caller, reattached to every child panel that Charger creates.
		/// </summary>
		RoutedEventHandler checkboxChecked;
		
		/// <summary>
		/// Constructeur du controle envoyer_transfert
		/// </summary>
		public envoyer_transfert(int idj, RoutedEventHandler check)
		{
			this.InitializeComponent();
			checkboxChecked = check;
			
			// For a team in the NBA championship the content grid is hidden and nothing is loaded,
			// which leaves _joueur null.
			if(Equipes_SVC.RechercherChampionnatIdFromEquipe(Partie_Memoire.Equipe_id,false) == Championnats_CONSTANTES.ID_NBA)
			{
				grid_contenu.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
			}
			else
			{
				checkBox1.Checked += checkboxChecked;
				_joueur = Joueurs_SVC.RechercherJoueurParId(idj,false);				
				this.textBlock2.Text = Langue.GetStringFromResources("RAPPORT_OBSERVATION");	
				
				//combo
				this.label_type.Text = Langue.GetStringFromResources("ENVOYER_TRANSFERT_TYPE") + " :";
				string[] ws = { Langue.GetStringFromResources("ENVOYER_TRANSFERT_ACHAT"),Langue.GetStringFromResources("ENVOYER_TRANSFERT_PRET") }; 
				ressource_design.InitialiserComboBox(comboBox_type,ws);
				// A retired player has the box ticked at once, which fires the caller's callback
				// because it was attached just above.
				if(_joueur.EtatCivil.Retraite == 1)
				{
					checkBox1.IsChecked = true;
				}
				ChargerDebut();
			}
		}
		
		private void ChargerDebut()
		{
			try
			{
				SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
				cnn.Open();
				SqlCeCommand mycom = new SqlCeCommand("SELECT COUNT(*) FROM DYN_transfert WHERE idj=@idj AND idt_emet=@idt_emet",cnn);
				mycom.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
				mycom.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
				// Any purchase row selects the purchase entry; otherwise only a pending loan
				// (accepte 0) selects the loan entry, and with neither the combo stays unselected.
				if(Convert.ToInt32(mycom.ExecuteScalar()) > 0)
				{
					this.comboBox_type.SelectedIndex = 0;
				}
				else
				{
					SqlCeCommand mycom2 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_pret WHERE accepte=0 AND idj=@idj AND idt_emet=@idt_emet",cnn);
					mycom2.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
					mycom2.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
					if(Convert.ToInt32(mycom2.ExecuteScalar()) > 0)
					{
						this.comboBox_type.SelectedIndex = 1;
					}
					mycom2.Dispose();
				}
				mycom.Dispose();
				// Charger runs after the selection, so with no selection grid1 is left empty.
				Charger();
				cnn.Close();
			}
			catch(Exception exc)
			{
				Transverse.Helper.Monitoring.Exception("Probleme pour charger le début du transfert,",exc);
			}
		}
		
		private void Charger()
		{
			this.grid1.Children.Clear();
			try
			{
				// The empty catches absorb the exception raised when the previous child is null,
				// so each old handler is detached before a new one is added and a click reaches
				// only the current panel.
				image_valider.MouseDown -= _eoa.image_valider_MouseDown;
			}
			catch{}
			try
			{
				image_valider.MouseDown -= _eop.image_valider_MouseDown;
			}
			catch{}
			// Only indexes 0 and 1 build a panel; the other child reference is set to null so the
			// next call detaches just the current one.
			if(this.comboBox_type.SelectedIndex == 0)
			{
				_eop = null;
				_eoa = new envoyer_offre_achat(_joueur);
				image_valider.MouseDown += _eoa.image_valider_MouseDown;
				_eoa.checkBox1.Checked += checkboxChecked;
				this.grid1.Children.Clear();
				this.grid1.Children.Add(_eoa);
			}
			else
			{
				if(this.comboBox_type.SelectedIndex == 1)
				{
					_eoa = null;
					_eop = new envoyer_offre_pret(_joueur);
					image_valider.MouseDown += _eop.image_valider_MouseDown;
					_eop.checkBox1.Checked += checkboxChecked;
					this.grid1.Children.Clear();
					this.grid1.Children.Add(_eop);
				}
			}
		}

		void comboBox_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
				cnn.Open();
				// Choosing purchase deletes the club's pending loans (accepte 0) and the player's
				// choisir_pret events; choosing loan deletes every purchase row for this club and
				// player and the matching choisir_transfert events.
				if(this.comboBox_type.SelectedIndex == 0)
				{
					//Supprimer tous les prêts
					SqlCeCommand mycom = new SqlCeCommand("DELETE FROM DYN_pret WHERE idj=@idj AND accepte = 0 AND idt_emet=@idt_emet",cnn);
					mycom.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
					mycom.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
					mycom.ExecuteNonQuery();
					Evenement.supprimerEvenementsParArgId2EtFonction("choisir_pret",_joueur.EtatCivil.IdJoueur);
					mycom.Dispose();
				}
				else
				{
					if(this.comboBox_type.SelectedIndex == 1)
					{
						//Supprimer tous les achats
						SqlCeCommand mycom = new SqlCeCommand("DELETE FROM DYN_transfert WHERE idj=@idj AND idt_emet=@idt_emet",cnn);
						mycom.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
						mycom.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
						mycom.ExecuteNonQuery();
						Evenement.supprimerEvenementsParArgId2EtFonction("choisir_transfert",_joueur.EtatCivil.IdJoueur);
						mycom.Dispose();
					}
				}
				// Rebuilds the child panel for the new selection once the cleanup has run.
				Charger();
				cnn.Close();
			}
			catch(Exception exc)
			{
				Transverse.Helper.Monitoring.Exception("Probleme pour changer la combo envoyer transfert,",exc);
			}
		}
	}
}

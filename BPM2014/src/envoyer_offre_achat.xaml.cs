/*
 * Builds the purchase-offer panel for one player. The constructor shows the player's value and the
 * club's remaining budget, then charger prefills the amount from an existing offer in
 * DYN_transfert. When the user validates, image_valider_MouseDown checks the typed amount against
 * budget minus payroll and removes duplicate offers. It then creates or updates the single offer
 * row and schedules or reschedules the "choisir_transfert" event in which the player answers.
 * textBox_salaire_TextChanged recomputes the remaining budget as the user types; _equipe is loaded
 * in the constructor and read by both handlers, so they rely on construction having finished.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WELVIVO;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014.Metier.Evenements;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;

namespace BPM2014
{
	/// <summary>
	/// Logique d'interaction pour envoyer_offre_achat.xaml
	/// </summary>
	public partial class envoyer_offre_achat : UserControl
	{
		/// <summary>
		/// Player targeted by the offer; its EtatCivil supplies the player and team ids used in
		/// every query.
		/// </summary>
		Joueur _joueur;
		Equipe _equipe;
		/// <summary>
		/// Resource-key suffix: it becomes "_1" when Sexe is 1, so the value label is read from the
		/// feminine variant of the key.
		/// </summary>
		string femme="";
		
		/// <summary>
		/// Constructeur du controle envoyer_offre_achat
		/// </summary>
		public envoyer_offre_achat(Joueur j)
		{
			_joueur = j;
			if(_joueur.EtatCivil.Sexe == 1)
			{
				femme = "_1";
			}
			this.InitializeComponent();
			
			this.label_offre.Text = Langue.GetStringFromResources("ENVOYER_OFFRE_ACHAT_MONTANT") + " :";
			this.label_euro1.Text = Calculs.DeviseStrAbrev();
			textBlock_valeur.Text = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_JOUEUR_VALEUR" + femme) + " :";
			if(_joueur.Valeur > 0)
			{
				textBlock_prix_valeur.Text = Joueurs_SVC.AfficherValeur(_joueur.Valeur) + " " + Calculs.DeviseStrAbrev();
			}
			else
			{
				textBlock_prix_valeur.Text = "";
			}
			this.label_budget_restant.Text = Langue.GetStringFromResources("ENVOYER_OFFRE_ACHAT_BUDGET") + " :";
			
			//Budget
			_equipe = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id,false);		
			// Remaining budget before any offer is budget minus payroll; for example 2,000,000 −
			// 1,500,000 = 500,000 is shown in green, while a negative result is shown in red.
			long budgetRestant = _equipe.Budget - _equipe.MasseSalariale;
			this.budget_restant.Text = Transverse.Helper.Utils.Pointf(System.Convert.ToInt64(Calculs.Devise(budgetRestant, 0))) + " " + Calculs.DeviseStrAbrev();
			if(budgetRestant < 0)
			{
				this.budget_restant.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
			}
			else
			{
				this.budget_restant.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
			}
			this.charger();
		}
		
		private void charger()
		{
			try
			{
				SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
				cnn.Open();
				
				// Rows with accepte equal to 4 are left out here and in the send handler, so only
				// the other rows count as this club's current offer for the player.
				SqlCeCommand mycom = new SqlCeCommand("SELECT COUNT(*) FROM DYN_transfert WHERE idj=@idj AND accepte!=4 AND idt_emet=@idt_emet",cnn);
				mycom.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
				mycom.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
				int i = Convert.ToInt32(mycom.ExecuteScalar());
				// Only exactly one matching row prefills the box with its stored amount, converted
				// by Calculs.Devise; zero rows or several rows fall back to the player's aptitude
				// value.
				if(i == 1)
				{
					mycom = new SqlCeCommand("SELECT montant FROM DYN_transfert WHERE idj=@idj AND accepte!=4 AND idt_emet=@idt_emet",cnn);
					mycom.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
					mycom.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
					int montant = Convert.ToInt32(mycom.ExecuteScalar());
					mycom.Dispose();
					this.textBox_salaire.Text = Calculs.Devise(montant, 0).ToString();
				}
				else
				{
					this.textBox_salaire.Text = Joueurs_SVC.AfficherValeur(_joueur.Aptitudes.Valeur);
				}
				cnn.Close();
			}
			catch(Exception exc)
			{
				// Any database or conversion failure is logged and the box is not filled.
				Transverse.Helper.Monitoring.Exception("Probleme pour charger envoyer_offre_achat", exc);
			}
		}
		
		public void image_valider_MouseDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
				cnn.Open();
				
				int interdit = 0;
				
				//Verifier si l'équipe a les moyens
				int salaire = 5000;
				// An empty box keeps the default amount of 5000; non-numeric text makes
				// Convert.ToInt32 throw, and the outer catch logs it without sending anything.
				if(this.textBox_salaire.Text.Length > 0)
				{
					salaire = Convert.ToInt32(textBox_salaire.Text);
				}
				// The typed amount is converted back with Calculs.ConversionDeviseBack before
				// being compared with budget minus payroll; a negative result sets interdit, and
				// the error pop-up is shown instead of sending.
				if(_equipe.Budget - _equipe.MasseSalariale - Calculs.ConversionDeviseBack(salaire) < 0 )
				{
					++interdit;
				}

				
			
				//Ajouter l'offre d'abord pour voir si elle est possible en tenant compte des règles
				SqlCeCommand mycom = new SqlCeCommand("SELECT COUNT(*) FROM DYN_transfert WHERE idj=@idj AND accepte!=4 AND idt_emet=@idt_emet",cnn);
				mycom.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
				mycom.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
				// When several matching rows exist they are all deleted, so re-running the same
				// count below returns 0 and a fresh offer is created.
				if(Convert.ToInt32(mycom.ExecuteScalar()) > 1)
				{
					SqlCeCommand mycomSuppr = new SqlCeCommand("DELETE FROM DYN_transfert WHERE idj=@idj AND accepte!=4 AND idt_emet=@idt_emet",cnn);
					mycomSuppr.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
					mycomSuppr.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
					mycomSuppr.ExecuteNonQuery();
					mycomSuppr.Dispose();
				}
				if(interdit == 0)
				{
					int montant = Convert.ToInt32(Math.Round(Calculs.ConversionDeviseBack(salaire),0));
					
					TransfertsService nt=null;
					// This re-executes the count after the possible deletion: exactly one existing
					// row is loaded, otherwise a new row is built with state 0 and persisted so
					// that it receives an id.
					if(Convert.ToInt32(mycom.ExecuteScalar()) != 1)
					{
						nt = new TransfertsService(montant,_joueur.EtatCivil.IdEquipe,_joueur.EtatCivil.IdJoueur,Partie_Memoire.Equipe_id,0);
						nt.Persist(cnn);
					}
					else
					{
						nt = new TransfertsService(cnn,_joueur.EtatCivil.IdJoueur,Partie_Memoire.Equipe_id);
					}
					// In both branches the rounded amount is assigned and persisted, so the row
					// holds the latest amount before nt.id is used for the event lookup.
					nt.montant = montant;
					nt.Persist(cnn);
					// Events are matched on the offer id, so a resend of the same offer
					// reschedules its event rather than adding a second one.
					if(Evenement.rechercherEvenementsParArgIdEtFonction("choisir_transfert",nt.id).Count == 0)
					{
						//Ajouter un évènement pour que le joueur dise oui ou non
						Random r = new Random((int)DateTime.Now.Ticks);
						DateTime d = Partie_Memoire.DateActuelle;
						// Random.Next(4,7) excludes its upper bound, so the answer comes 4, 5 or 6
						// days after the current game date.
						d = d.AddDays(r.Next(4,7));
						Evenements_SVC.AjouterEvenement(0,d.Day,d.Month,d.Year,new ChoisirTransfert(),nt.id,_joueur.EtatCivil.IdJoueur,0,0,0,0,0,0,0,"");
					}
					else
					{
						List<Evenement> le = Evenement.rechercherEvenementsParArgIdEtFonction("choisir_transfert",nt.id);
						if(le.Count > 0)
						{
							// A resent offer delays the existing answer by two days, but never to
							// a date earlier than two days from now: an event on the 10th with the
							// game on the 15th would move to the 12th, which is past, so the 17th
							// is used.
							DateTime d = new DateTime(le[0].Date_annee,le[0].Date_mois,le[0].Date_jour);
							d = d.AddDays(2);
							if(d <Partie_Memoire.DateActuelle)
							{
								d = Partie_Memoire.DateActuelle.AddDays(2);
							}
							le[0].Date = d;
							le[0].Persist(cnn);
						}
						// Drops any "limite_reponse_transfert" event attached to this offer id
						// once the answer has been rescheduled.
						Evenement.supprimerEvenementsParArgIdEtFonction("limite_reponse_transfert",nt.id);
					}
					// Ticking checkBox1 fires any attached Checked handler, such as the one added
					// by the parent control, to signal that the offer was sent.
					this.checkBox1.IsChecked = true;
				}
				else
				{
					//Afficher un pop up
					frmSaisiesBoutons.Afficher_pop_up(1,Langue.GetStringFromResources("ERREUR_CONTRAT"),Langue.GetStringFromResources("POPUP_ERREUR"));
				}
				cnn.Close();
				cnn.Dispose();
			}
			catch(Exception exc)
			{
				Transverse.Helper.Monitoring.Exception("problème pour envoyer l'offre d'achat,",exc);
			}
		}
		
		private void textBox_salaire_TextChanged(object sender, TextChangedEventArgs e)
		{
			try
			{
				int np = Convert.ToInt32(textBox_salaire.Text);
				// Same calculation as in the constructor, with the typed amount converted back and
				// subtracted; 500,000 remaining minus an offer of 200,000 shows 300,000 in green.
				long budgetRestant = _equipe.Budget - _equipe.MasseSalariale - Convert.ToInt64(Calculs.ConversionDeviseBack(np));
				this.budget_restant.Text = Transverse.Helper.Utils.Pointf(System.Convert.ToInt64(Calculs.Devise(budgetRestant, 0))) + " " + Calculs.DeviseStrAbrev();
				if(budgetRestant < 0)
				{
					this.budget_restant.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
				}
				else
				{
					this.budget_restant.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
				}
			}
			catch
			{
				// Empty or unparsable text is replaced by "50000", which raises TextChanged again
				// and recomputes the budget with that amount.
				textBox_salaire.Text="50000";
			}
		}
	}
}

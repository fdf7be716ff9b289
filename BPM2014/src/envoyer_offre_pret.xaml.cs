/*
 * Builds the loan-offer panel for one player. The constructor proposes an end date one year after
 * the current game date and shows the payroll left once twelve months of the player's current
 * salary are counted. On validation, image_valider_MouseDown refuses the loan if that payroll
 * would go negative or if the chosen end date falls outside the allowed window. Otherwise it keeps
 * a DYN_pret row for this club and player, writes the chosen date into it, and creates or
 * postpones the "choisir_pret" event in which the player answers. _equipe is loaded in the
 * constructor and reused by the handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BPM2014.Metier.Evenements;
using BPM2014.SVC;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Equipes;
using Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;

namespace BPM2014
{
	/// <summary>
	/// Logique d'interaction pour envoyer_offre_pret.xaml
	/// </summary>
	public partial class envoyer_offre_pret : UserControl
	{
		BPM2014_METIER.Joueurs.Joueur _joueur;
		BPM2014_METIER.Equipes.Equipe _equipe;
		
		/// <summary>
		/// Suffix "_1" for Sexe 1 selects the feminine variant of the error messages.
		/// </summary>
		string femme="";
		
		/// <summary>
		/// Constructeur du controle envoyer_offre_pret
		/// </summary>
		public envoyer_offre_pret(BPM2014_METIER.Joueurs.Joueur j)
		{
			_joueur = j;
			this.InitializeComponent();
			
			this.label_offre.Text = Langue.GetStringFromResources("ENVOYER_OFFRE_PRET_DUREE") + " :";
			datePicker1.SelectedDate = Partie_Memoire.DateActuelle.AddYears(1);

			if(_joueur.EtatCivil.Sexe == 1)
			{
				femme = "_1";
			}
			
			this.label_budget_restant.Text = Langue.GetStringFromResources("ENVOYER_OFFRE_PRET_MS") + " :";
			
			//Budget
			_equipe = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id,false);		
			// Yearly cost is the current monthly salary times 12; with a payroll of 1,000,000 and
			// a salary of 50,000, 1,000,000 − 600,000 = 400,000 is shown in green.
			long masseRestante = _equipe.MasseSalariale - (Contrats_SVC.RechercherSalaireEnCoursJoueur(_joueur.EtatCivil.IdJoueur)*12);
			this.budget_restant.Text = Transverse.Helper.Utils.Pointf(System.Convert.ToInt64(Calculs.Devise(masseRestante, 0))) + " " + Calculs.DeviseStrAbrev();
			if(masseRestante < 0)
			{
				this.budget_restant.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
			}
			else
			{
				this.budget_restant.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
			}
		}
		
		public void image_valider_MouseDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				SqlCeConnection cnn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
				cnn.Open();
				
				int interdit = 0;
				
				//Verifier si l'équipe a les moyens
				if(_equipe.MasseSalariale - 12*Contrats_SVC.RechercherSalaireEnCoursJoueur(_joueur.EtatCivil.IdJoueur) < 0)
				{
					++interdit;
				}

				
				//Ajouter l'offre d'abord pour voir si elle est possible en tenant compte des règles
				SqlCeCommand mycom = new SqlCeCommand("SELECT COUNT(*) FROM DYN_pret WHERE idj=@idj AND idt_emet=@idt_emet",cnn);
				mycom.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
				mycom.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
				
				// Delete de l'offre précédente
				if(Convert.ToInt32(mycom.ExecuteScalar()) > 1)
				{
					SqlCeCommand mycomSuppr = new SqlCeCommand("DELETE FROM DYN_pret WHERE idj=@idj AND accepte=0 AND idt_emet=@idt_emet",cnn);
					mycomSuppr.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
					mycomSuppr.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
					mycomSuppr.ExecuteNonQuery();
					mycomSuppr.Dispose();
					
				}
				

				// dmax is 1 July of the year after Calculs.GetAnneeDebut(); the loan's end date
				// must be on or after it.
				DateTime dmax = new DateTime(Calculs.GetAnneeDebut()+1,7,1);
				if(interdit > 0)
				{
					//Afficher un pop up
					frmSaisiesBoutons.Afficher_pop_up(1,MemoireLangue.Langue.GetStringFromResources("ENVOYER_OFFRE_PRET_MSSHORT"+femme),MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
				}
				else
				{
					// The end date must be strictly before the end of the player's current
					// contract; if no date is picked, SelectedDate.Value throws and the outer
					// catch logs it.
					if(datePicker1.SelectedDate.Value >= Contrats_SVC.RechercherContratJoueurEnCours(_joueur.EtatCivil.IdJoueur).GetDateFinContrat())
					{
						//Afficher un pop up
						frmSaisiesBoutons.Afficher_pop_up(1,MemoireLangue.Langue.GetStringFromResources("ENVOYER_OFFRE_PRET_TROPLONG2"+femme),MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
					}
					else
					{
						if(dmax <= datePicker1.SelectedDate.Value)
						{
							// A new row is persisted only when the count is not exactly one; the
							// UPDATE below then writes the chosen end date into every row for this
							// club and player, new or old.
							if(Convert.ToInt32(mycom.ExecuteScalar()) != 1)
							{
								PretService pret = new PretService((DateTime)datePicker1.SelectedDate,
						                                       _joueur.EtatCivil.IdEquipe,
						                                       _joueur.EtatCivil.IdJoueur,
						                                       Partie_Memoire.Equipe_id);
								pret.Persist(cnn);
							}
							//L'update au cas où
							mycom = new SqlCeCommand("UPDATE DYN_pret SET date_jour=@date_jour, date_mois=@date_mois, date_annee=@date_annee"
							                         +" WHERE idt_emet=@idt_emet AND idj=@idj", cnn);
							mycom.Parameters.AddWithValue("@date_jour", datePicker1.SelectedDate.Value.Day);
							mycom.Parameters.AddWithValue("@date_mois", datePicker1.SelectedDate.Value.Month);
							mycom.Parameters.AddWithValue("@date_annee", datePicker1.SelectedDate.Value.Year);
							mycom.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
							mycom.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
							mycom.ExecuteNonQuery();
							mycom.Dispose();
							
							// If @@IDENTITY fails, the highest id of this club's offer for this player is used instead.
							mycom = new SqlCeCommand("SELECT @@IDENTITY AS TEMPNAME",cnn);
							// Starts at 0 and receives the row id either from @@IDENTITY or from
							// the fallback query, and is then passed to the new event.
							int id=0;
							try
							{
								id = Convert.ToInt32(mycom.ExecuteScalar());
							}
							catch
							{
								SqlCeCommand mycom2 = new SqlCeCommand("SELECT id FROM DYN_pret WHERE idt_emet=@idt_emet AND idj=@idj ORDER BY id DESC",cnn);
								mycom2.Parameters.AddWithValue("@idt_emet", Partie_Memoire.Equipe_id);
								mycom2.Parameters.AddWithValue("@idj", _joueur.EtatCivil.IdJoueur);
								id = Convert.ToInt32(mycom2.ExecuteScalar());
							}
							
							// Loan events are looked up by the player id in their second argument,
							// so an existing event for this player is rescheduled rather than
							// duplicated.
							if(Evenement.rechercherEvenementsParArgId2EtFonction("choisir_pret",_joueur.EtatCivil.IdJoueur).Count == 0)
							{

								//Ajouter un évènement pour que le joueur dise oui ou non
								Random r = new Random((int)DateTime.Now.Ticks);
								DateTime d = Partie_Memoire.DateActuelle;
								// The answer comes 4, 5 or 6 days after the current game date,
								// since Random.Next excludes 7.
								d = d.AddDays(r.Next(4,7));
								Evenements_SVC.AjouterEvenement(0,d.Day,d.Month,d.Year,new ChoisirPret(),id,_joueur.EtatCivil.IdJoueur,0,0,0,0,0,0,0,"");
							}
							else
							{
								List<Evenement> le = Evenement.rechercherEvenementsParArgId2EtFonction("choisir_pret",_joueur.EtatCivil.IdJoueur);
								if(le.Count > 0)
								{
									// Postponed by two days, but never to a date earlier than two
									// days after the current game date.
									DateTime d = new DateTime(le[0].Date_annee,le[0].Date_mois,le[0].Date_jour);
									d = d.AddDays(2);
									if(d <Partie_Memoire.DateActuelle)
									{
										d = Partie_Memoire.DateActuelle.AddDays(2);
									}
									le[0].Date = d;
									le[0].Persist(cnn);
								}								
							}
							// Ticking checkBox1 notifies any attached Checked handlers, such as
							// the parent's.
							this.checkBox1.IsChecked = true;
						}
						else
						{
							//Afficher un pop up
							frmSaisiesBoutons.Afficher_pop_up(1,MemoireLangue.Langue.GetStringFromResources("ENVOYER_OFFRE_PRET_TROPLONG"),MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
						}
					}
				}
				cnn.Close();
				cnn.Dispose();
			}
			catch(Exception exc)
			{
				// Errors are logged with the same message text as the purchase panel.
				Transverse.Helper.Monitoring.Exception("problème pour envoyer l'offre d'achat,",exc);
			}
		}
	}
}

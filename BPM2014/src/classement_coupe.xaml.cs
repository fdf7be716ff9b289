/*
 * Shows one round of a national cup for a chosen country. Matches are read from a SQL Server
 * Compact database and drawn into fixed rows of logos, team-name links and score links. The
 * constructor settles the country in IDPAYS, then works out Tourmax, Tour and TourMini and calls
 * Remplir. The arrow handlers move Tour between TourMini and Tourmax and call Remplir again. The
 * country menu (mi_Click) redoes the same round lookup for the new country. Remplir calls
 * RemplirHaut for the header, loads the round's matches and hands them to MatchParMatch, which
 * fills rows by index and calls CacherLignes to collapse the rest.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data.SqlServerCe;
using WELVIVO;
using Transverse.Helper;
using BPM2014_METIER.Calendrier;
using BPM2014.SVC;
using BPM2014_METIER.Championnats;
using BPM2014.SVC.Championnats;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.PaysSVC;
namespace BPM2014
{
	public partial class classement_coupe : UserControl
	{
		/// <summary>
		/// The five row arrays each hold 64 controls and line up by index: entry i of each array is
		/// grid row i (home logo, away logo, home name, away name, score), so at most 64 matches
		/// can be drawn.
		/// </summary>
		private Image[] image_hom;
		private Image[] image_away;
		private TextBlock[] nom_hom;
		private TextBlock[] nom_away;
		private TextBlock[] score;
		/// <summary>
		/// Tour is the tour_nb shown now. Tourmax is the highest tour_nb in STA_calendrier_coupe
		/// for IDPAYS, and TourMini is the lowest tour_nb that has cup matches in DYN_calendrier;
		/// the arrow handlers keep Tour between them.
		/// </summary>
		public int Tour = 1;
		public int Tourmax = 1;
		public int TourMini = 1;
		public int NbEquipePlayoff;
		public static DateTime date_today;
		public int IDPAYS;
		public MouseButtonEventHandler _clicchamp, _clicchampimage;
		public MouseButtonEventHandler _clicequipe;
		public RoutedEventHandler _clicstats;
		public RoutedEventHandler _clicequipeRouted;
		public RoutedEventHandler _clicstatsRouted;
		public RoutedEventHandler _clicclassement;
		public MouseButtonEventHandler _clicImageEquipe; 

		/// <summary>
		/// A pays of -1 means the country of the player's team, 0 means pick a fallback country,
		/// and any other value is used as the country id; mbe becomes the handler for clicks on
		/// team logos.
		/// </summary>
		public classement_coupe(int pays, MouseButtonEventHandler ClicChamp, RoutedEventHandler ClicClassement, MouseButtonEventHandler ClicEquipe, RoutedEventHandler ClicStats, RoutedEventHandler clicequiperouted, MouseButtonEventHandler mbe, RoutedEventHandler clicstatrouted, MouseButtonEventHandler ClicChampImage)
		{
			this.InitializeComponent();
			_clicchamp = ClicChamp;
			_clicchampimage = ClicChampImage;
			_clicequipe = ClicEquipe;
			_clicstats = ClicStats; 
			_clicequipeRouted = clicequiperouted;
			_clicstatsRouted = clicstatrouted;
			_clicclassement = ClicClassement;
			_clicImageEquipe = mbe; 

			// The order inside each initializer decides which XAML element shows match i, so the
			// five lists must stay in step.
			image_hom = new Image[] { image1, image2, image3, image4, image5, image6, image7, image8, image9, image10, image11, image33, image34, image35, image36, image37, image38, image39, image40, image41, image42, image43, image44, image45, image46, image47, image48, image49, image50, image51, image52, image53, image54, image55, image56, image57, image58, image59, image60, image61, image62, image63, image64, image65, image66, image67, image68, image69, image70, image71, image72, image73, image74, image75, image76, image77, image78, image79, image80, image81, image82, image83, image84, image85 };
			image_away = new Image[] { image12, image13, image14, image15, image16, image17, image18, image19, image20, image21, image22, image303, image304, image305, image306, image307, image308, image309, image400, image401, image402, image403, image404, image405, image406, image407, image408, image409, image500, image501, image502, image503, image504, image505, image506, image507, image508, image509, image600, image601, image602, image603, image604, image605, image606, image607, image608, image609, image700, image701, image702, image703, image704, image705, image706, image707, image708, image709, image800, image801, image802, image803, image804, image805 };
			nom_hom = new TextBlock[] { textBlock2, textBlock3, textBlock4, textBlock5, textBlock6, textBlock7, textBlock8, textBlock9, textBlock10, textBlock11, textBlock12, textBlock36, textBlock37, textBlock38, textBlock39, textBlock40, textBlock41, textBlock42, textBlock43, textBlock44, textBlock45, textBlock46, textBlock47, textBlock48, textBlock49, textBlock50, textBlock51, textBlock52, textBlock53, textBlock54, textBlock55, textBlock56, textBlock57, textBlock58, textBlock59, textBlock60, textBlock61, textBlock62, textBlock63, textBlock64, textBlock65, textBlock66, textBlock67, textBlock68, textBlock69, textBlock70, textBlock71, textBlock72, textBlock73, textBlock74, textBlock75, textBlock76, textBlock77, textBlock78, textBlock79, textBlock80, textBlock81, textBlock82, textBlock83, textBlock84, textBlock85, textBlock86, textBlock87, textBlock88 };
			nom_away = new TextBlock[] { textBlock13, textBlock14, textBlock15, textBlock16, textBlock17, textBlock18, textBlock19, textBlock20, textBlock21, textBlock22, textBlock23, textBlock306, textBlock307, textBlock308, textBlock309, textBlock400, textBlock401, textBlock402, textBlock403, textBlock404, textBlock405, textBlock406, textBlock407, textBlock408, textBlock409, textBlock500, textBlock501, textBlock502, textBlock503, textBlock504, textBlock505, textBlock506, textBlock507, textBlock508, textBlock509, textBlock600, textBlock601, textBlock602, textBlock603, textBlock604, textBlock605, textBlock606, textBlock607, textBlock608, textBlock609, textBlock700, textBlock701, textBlock702, textBlock703, textBlock704, textBlock705, textBlock706, textBlock707, textBlock708, textBlock709, textBlock800, textBlock801, textBlock802, textBlock803, textBlock804, textBlock805, textBlock806, textBlock807, textBlock808 };
			score = new TextBlock[] { textBlock24, textBlock25, textBlock26, textBlock27, textBlock28, textBlock29, textBlock30, textBlock31, textBlock32, textBlock33, textBlock34, textBlock3006, textBlock3007, textBlock3008, textBlock3009, textBlock4000, textBlock4001, textBlock4002, textBlock4003, textBlock4004, textBlock4005, textBlock4006, textBlock4007, textBlock4008, textBlock4009, textBlock5000, textBlock5001, textBlock5002, textBlock5003, textBlock5004, textBlock5005, textBlock5006, textBlock5007, textBlock5008, textBlock5009, textBlock6000, textBlock6001, textBlock6002, textBlock6003, textBlock6004, textBlock6005, textBlock6006, textBlock6007, textBlock6008, textBlock6009, textBlock7000, textBlock7001, textBlock7002, textBlock7003, textBlock7004, textBlock7005, textBlock7006, textBlock7007, textBlock7008, textBlock7009, textBlock8000, textBlock8001, textBlock8002, textBlock8003, textBlock8004, textBlock8005, textBlock8006, textBlock8007, textBlock8008 };
			
			// The finally block disposes the connection even when a query throws. The catch only
			// logs, so a failure midway leaves the control partly filled.
			SqlCeConnection connev = null;
			try
			{
				date_today = Memoire.Partie.Partie_Memoire.DateActuelle;
				ressource_design.InitialiserBouton(button3, MemoireLangue.Langue.GetStringFromResources("PAYS"));
				Calculs.RemplirContextPays(contextCoupe, new RoutedEventHandler(mi_Click), true);

				connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
				connev.Open();

				// With -1 the country comes from the pays_id of the team in
				// Memoire.Partie.Partie_Memoire.Equipe_id.
				if (pays == -1)
				{
					SqlCeCommand commandev;
					commandev = new SqlCeCommand("SELECT pays_id FROM DYN_equipe WHERE id_equipe=@equipe", connev);
					commandev.Parameters.AddWithValue("@equipe", Memoire.Partie.Partie_Memoire.Equipe_id);
					IDPAYS = System.Convert.ToInt32(commandev.ExecuteScalar());
				}
				else
                	IDPAYS = pays;

                // With 0 the loop takes the first pro championship whose country is not 2; the
                // IDPAYS == 0 test in the loop condition stops it at the first hit, and IDPAYS
                // stays 0 if none qualifies.
                if (IDPAYS == 0)
                {
                    List<Championnat> tous_champ = Championnats_SVC.GetAllChampPro(true);
                    for (int i = 0; i < tous_champ.Count && IDPAYS == 0; i++)
                    {
                        if (tous_champ[i].championnats_pays != 2)
                        {
                            IDPAYS = tous_champ[i].championnats_pays;
                        }
                    }
                }

				SqlCeCommand commande_nb_journee;
				// ExecuteScalar returns the first column of the first row, so ordering DESC yields
				// the highest tour_nb. With no rows it returns null, which Convert.ToInt32 turns
				// into 0.
				commande_nb_journee = new SqlCeCommand("SELECT tour_nb FROM STA_calendrier_coupe WHERE pays_id=@pays ORDER BY tour_nb DESC", connev);
				commande_nb_journee.Parameters.AddWithValue("@pays", IDPAYS);
				Tourmax = System.Convert.ToInt32(commande_nb_journee.ExecuteScalar());
				// Tour starts at the nb_tour of the newest avancement_coupe row for the country,
				// the one with the highest id.
				commande_nb_journee = new SqlCeCommand("SELECT nb_tour FROM avancement_coupe WHERE id_pays=@pays ORDER BY id DESC", connev);
				commande_nb_journee.Parameters.AddWithValue("@pays", IDPAYS);
				Tour = System.Convert.ToInt32(commande_nb_journee.ExecuteScalar());

				// TourMini is found by walking tour_nb upward and keeping the first one with at
				// least one cup match. For example, tours 1, 2, 3 where only 2 and 3 have matches
				// give TourMini = 2. If no tour has matches, it stays 1.
				commande_nb_journee = new SqlCeCommand("SELECT tour_nb FROM STA_calendrier_coupe WHERE pays_id=@pays ORDER BY tour_nb ASC", connev);
				commande_nb_journee.Parameters.AddWithValue("@pays", IDPAYS);
				SqlCeDataReader reader = (SqlCeDataReader)commande_nb_journee.ExecuteReader();
				TourMini = 1;
				int TourMiniValide = 0;
				while(reader.Read())
				{
					// Once TourMiniValide is set, later rows are read without running the COUNT
					// query.
					if (TourMiniValide == 0)
					{
						SqlCeCommand commande_nb_journee2 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_calendrier WHERE journe=@journee AND coupe=1 AND pays_id=@pays", connev);
						commande_nb_journee2.Parameters.AddWithValue("@journee", System.Convert.ToInt32(reader["tour_nb"]));
						commande_nb_journee2.Parameters.AddWithValue("@pays", IDPAYS);
						if (System.Convert.ToInt32(commande_nb_journee2.ExecuteScalar()) != 0)
						{
							TourMiniValide = 1;
							TourMini = System.Convert.ToInt32(reader["tour_nb"]);
						}
					}
				}
				reader.Dispose();
				// The stored progress can name a round past the calendar's last one, so Tour is
				// clamped down to Tourmax before drawing.
				if(Tour > Tourmax)
				{
					Tour = Tourmax;
				}
				Remplir(connev);
			}
			catch (Exception message)
			{
				Monitoring.Exception("Probleme pour remplir le classement de la coupe,", message);
			}
			finally
			{
				if (connev != null)
					connev.Dispose();
			}
		}

		/// <summary>
		/// Runs when a country is picked from the context menu. The item's Tag carries the country
		/// id, and a Tag of 0 or less falls back to country 1.
		/// </summary>
		void mi_Click(object sender, RoutedEventArgs e)
		{
			MenuItem p = (MenuItem)sender;
			IDPAYS = System.Convert.ToInt32(p.Tag);
			if (IDPAYS <= 0)
				IDPAYS = 1;
			// Setting IsChecked true and then false leaves the box unchecked. The Unchecked event
			// is raised, and Checked is too if the box was unchecked before.
			checkBox1.IsChecked = true;
			checkBox1.IsChecked = false;
			try
			{
				// The same three queries as in the constructor recompute Tourmax, Tour and
				// TourMini for the new country before redrawing.
				SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
				connev.Open();
				SqlCeCommand commande_nb_journee;
				commande_nb_journee = new SqlCeCommand("SELECT tour_nb FROM STA_calendrier_coupe WHERE pays_id=@pays ORDER BY tour_nb DESC", connev);
				commande_nb_journee.Parameters.AddWithValue("@pays", IDPAYS);
				Tourmax = System.Convert.ToInt32(commande_nb_journee.ExecuteScalar());
				commande_nb_journee = new SqlCeCommand("SELECT nb_tour FROM avancement_coupe WHERE id_pays=@pays ORDER BY id DESC", connev);
				commande_nb_journee.Parameters.AddWithValue("@pays", IDPAYS);
				Tour = System.Convert.ToInt32(commande_nb_journee.ExecuteScalar());

				commande_nb_journee = new SqlCeCommand("SELECT tour_nb FROM STA_calendrier_coupe WHERE pays_id=@pays ORDER BY tour_nb ASC", connev);
				commande_nb_journee.Parameters.AddWithValue("@pays", IDPAYS);
				SqlCeDataReader reader = (SqlCeDataReader)commande_nb_journee.ExecuteReader();
				TourMini = 1;
				int TourMiniValide = 0;
				while (reader.Read())
				{
					if (TourMiniValide == 0)
					{
						SqlCeCommand commande_nb_journee2 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_calendrier WHERE journe=@journee AND coupe=1 AND pays_id=@pays", connev);
						commande_nb_journee2.Parameters.AddWithValue("@journee", System.Convert.ToInt32(reader["tour_nb"]));
						commande_nb_journee2.Parameters.AddWithValue("@pays", IDPAYS);
						if (System.Convert.ToInt32(commande_nb_journee2.ExecuteScalar()) != 0)
						{
							TourMiniValide = 1;
							TourMini = System.Convert.ToInt32(reader["tour_nb"]);
						}
					}
				}
				reader.Dispose();
				RemplirHaut(connev);

				Remplir(connev);
				connev.Close();
			}
			catch (Exception m)
			{
				Monitoring.Exception("Pb Changement de pays coupe ", m); 
			}
		}

		/// <summary>
		/// Sets the header flag from the country record and the title from the resource key
		/// "COUPE_" plus the id, so IDPAYS 3 reads "COUPE_3". A failure is only logged.
		/// </summary>
		private void RemplirHaut(SqlCeConnection connev)
		{
			try
			{
				image_logo.Source = Utils.GetImageSourceFromString(Pays_SVC.GetPaysFromId(IDPAYS).GetLienDrapeau());
				textBlock35.Text = MemoireLangue.Langue.GetStringFromResources("COUPE_" + IDPAYS);
			}
			catch (Exception ex)
			{
				Monitoring.Exception(ex, "classement_coupe > RemplirHaut");
			}
		}

		/// <summary>
		/// Redraws the whole round held in Tour, using the open connection passed in by the caller.
		/// </summary>
		private void Remplir(SqlCeConnection connev)
		{
			try
			{
				RemplirHaut(connev);
				SqlCeCommand commande_nb_match;
				// equipe_nb is the number of teams in the round. It picks the title key, so 16
				// gives "TOUR_COUPE_16", and MatchParMatch uses it as its row limit.
				commande_nb_match = new SqlCeCommand("SELECT equipe_nb AS nbr FROM STA_calendrier_coupe WHERE tour_nb=@tour AND pays_id=@pays", connev);
				commande_nb_match.Parameters.AddWithValue("@tour", Tour);
				commande_nb_match.Parameters.AddWithValue("@pays", IDPAYS);
				int tour = System.Convert.ToInt32(commande_nb_match.ExecuteScalar());
				int premier = 0;
				journe.Text = MemoireLangue.Langue.GetStringFromResources("TOUR_COUPE_" + tour);
				journe.Text += "    ";
				SqlCeCommand commande_date;
				// Archived rows are left out, and ordering by match_id fixes which row each match
				// lands in.
				commande_date = new SqlCeCommand("SELECT DYN_calendrier.date, DYN_calendrier.match_id"
				+ " FROM DYN_calendrier WHERE DYN_calendrier.pays_id=@pays AND DYN_calendrier.journe=@tour AND DYN_calendrier.coupe=1 AND DYN_calendrier.archives!=1 ORDER BY match_id ASC"
							, connev);
				commande_date.Parameters.AddWithValue("@pays", IDPAYS);
				commande_date.Parameters.AddWithValue("@tour", Tour);
				SqlCeDataReader reader_date = (SqlCeDataReader)commande_date.ExecuteReader();
				List<CalendrierMatch> calendrier = new List<CalendrierMatch>();
				while (reader_date.Read())
				{
					// When the first lookup by match_id returns null, it is tried once more before
					// the result is added.
					CalendrierMatch calendrier_match = Calendrier_SVC.RechercherMatchFromId(System.Convert.ToInt32(reader_date["match_id"]));
					if (calendrier_match == null)
						calendrier_match = Calendrier_SVC.RechercherMatchFromId(System.Convert.ToInt32(reader_date["match_id"]));
					calendrier.Add(calendrier_match);
					// Only the first match in match_id order sets the date label: its day number,
					// then its year-month pattern in the current culture.
					if (premier == 0)
					{
						DateTime date_match = System.Convert.ToDateTime(reader_date["date"]);
						label1.Text = date_match.Day.ToString() + " " + date_match.ToString("y");
					}
					premier++;
				}
				reader_date.Dispose();
				MatchParMatch(calendrier, tour, connev);
			}
			catch (Exception message)
			{
				Monitoring.Exception(message, "classementcoupe pb pour remplir");
			}
		}

		/// <summary>
		/// A match fills row i only when i is below half of nombre_equipe, so a 16-team round fills
		/// at most rows 0 to 7. The counter still runs to liste.Count, and that value is passed to
		/// CacherLignes.
		/// </summary>
		private void MatchParMatch(List<CalendrierMatch> liste, int nombre_equipe, SqlCeConnection connev)
		{
			int i = 0;
			for (; i < liste.Count; i++)
			{
				if (i < (nombre_equipe / 2))
				{
					// Height 36 brings back a row that CacherLignes set to 0 when an earlier round
					// had fewer matches.
					liste_matchs_sr.RowDefinitions[i].Height = new System.Windows.GridLength(36);
					Equipe equipe_home = Equipes_SVC.RechercherEquipeParId(liste[i].equipeHome, false);
					Equipe equipe_away = Equipes_SVC.RechercherEquipeParId(liste[i].equipeAway, false);

					try
					{
						image_hom[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_home.abrev_logo));
						// Removing the handler before adding it keeps exactly one subscription
						// when the same image is reused for another round. The team id in Tag is
						// what the handler reads.
						image_hom[i].MouseDown -= _clicImageEquipe;
						image_hom[i].MouseDown += _clicImageEquipe;
						image_hom[i].Tag = equipe_home.IdEquipe;
						image_hom[i].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
					}
					catch
					{
						image_hom[i].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
					}


					try
					{
						image_away[i].MouseDown -= _clicImageEquipe;
						image_away[i].MouseDown += _clicImageEquipe;
						image_away[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_away.abrev_logo));
						image_away[i].Tag = equipe_away.IdEquipe;
						image_away[i].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
					}
					catch
					{
						image_away[i].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
					}
					nom_hom[i].Inlines.Clear();
					// Each name becomes a hyperlink inline built from the short team name, the
					// routed team handler and the team id.
					nom_hom[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { equipe_home.NomCourtEquipe }, new RoutedEventHandler[] { _clicequipeRouted }, new[] { equipe_home.IdEquipe }));
					nom_away[i].Inlines.Clear();
					nom_away[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { equipe_away.NomCourtEquipe }, new RoutedEventHandler[] { _clicequipeRouted }, new[] { equipe_away.IdEquipe }));
					score[i].Inlines.Clear();
					// resultat holds the home goals at index 0 and the away goals at index 1.
					int[] resultat = Calendrier_SVC.RechercherResultatMatch(liste[i].match_id);
					int but_home = resultat[0];
					int but_away = resultat[1];

					RoutedEventHandler RoutedEventHandler1 = _clicstatsRouted;
					// A 0 - 0 result gets a null handler, so only scores with at least one goal
					// link to match stats.
					if(but_home == 0 && but_away == 0)
						RoutedEventHandler1 = null;

					score[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { but_home + " - " + but_away }, new RoutedEventHandler[] { RoutedEventHandler1 }, new[] { liste[i].match_id }));

				}
			}
			CacherLignes(i);
		}

		/// <summary>
		/// The left arrow steps one round back but never below TourMini, then redraws on a fresh
		/// connection.
		/// </summary>
		private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
		{
			if (Tour > TourMini)
			{
				try
				{
					Tour--;
					SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
					connev.Open();
					Remplir(connev);
					connev.Close();
				}
				catch (Exception e1)
				{
					Monitoring.Exception("Probleme pour passer au jour précédent dans classement coupe,", e1);
				}
			}
		}

		/// <summary>
		/// The right arrow steps one round forward but never past Tourmax, then redraws the same
		/// way.
		/// </summary>
		private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
		{
			if (Tour < Tourmax)
			{
				try
				{
					Tour++;
					SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
					connev.Open();
					Remplir(connev);
					connev.Close();
				}
				catch (Exception e2)
				{
					Monitoring.Exception("Probleme pour passer au jour suivant dans classement coupe ,", e2);
				}
			}
		}

		/// <summary>
		/// Collapses every grid row from index i to the end to height 0. For example, 8 matches
		/// hide rows 8 onward, and MatchParMatch restores the rows it uses.
		/// </summary>
		public void CacherLignes(int i)
		{
			while (i < liste_matchs_sr.RowDefinitions.Count)
			{
				liste_matchs_sr.RowDefinitions[i].Height = new System.Windows.GridLength(0);
				i++;
			}
		}

		/// <summary>
		/// Opens the country menu just under button3. The placement rectangle starts at the
		/// button's screen position and is 130 wide and as tall as the button, with no extra
		/// offset.
		/// </summary>
		private void button3_Click(object sender, RoutedEventArgs e)
		{
			button3.ContextMenu = this.contextCoupe;
			this.button3.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
			System.Windows.Point p = button3.PointToScreen(new System.Windows.Point(0, 0));
			System.Windows.Controls.ContextMenuService.SetPlacementRectangle(button3.ContextMenu, new Rect(p.X, p.Y, 130, button3.ActualHeight));
			System.Windows.Controls.ContextMenuService.SetHorizontalOffset(button3.ContextMenu, 0);
			System.Windows.Controls.ContextMenuService.SetVerticalOffset(button3.ContextMenu, 0);
			this.contextCoupe.IsOpen = true;
		}

		/// <summary>
		/// Moves focus to this control when the pointer enters the scroll area.
		/// </summary>
		private void ScrollViewer_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			this.Focus();
		}
	}
}

/*
 * Lets the user plan a week of team training in seven hourly slots per day, and stores the plan in
 * the DYN_equipe_train and DYN_equipe_session tables. The constructor builds seven selectable
 * dates in ListeDatetime, skipping a window that runs from June 1 to shortly before the
 * championship starts. Selecting a date redraws every slot through RemplirGrid. Clicking a slot
 * sets the shared Toge and Datet, reopens the editor, and replays the stored choice through the
 * combo handlers. The handlers cascade from comboBox4 to comboBox2, comboBox3 and comboBox5, with
 * STOP and PREREMPLIR controlling which handlers react and which write rows. Save and load turn
 * the week into an XML model file under tactiques\entrainement, keyed by weekday and hour.
 */
using Classes;
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Linq;
using System.Xml.Xsl;
using System.Drawing;
using System.Threading;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Windows.Media;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;


using System.Reflection;
using System.Windows;
using System.Windows.Automation;

using WELVIVO;
using System.Data.SqlServerCe;

using CommonControls;
using Transverse.Helper;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Joueurs;
using Joueur = BPM2014_METIER.Joueurs.Joueur;


namespace BPM2014 {
	public partial class entrainement : UserControl {

		/// <summary>
		/// Slot number from 1 to 7 taken from the clicked grid's Tag; it is used as the heure
		/// column in every slot query. Because it is static, every instance of the control shares
		/// it.
		/// </summary>
		public static int Toge = 0;
		/// <summary>
		/// Set to 0 before the individual player list is rebuilt and to 1 once dataGrid1 is bound
		/// to the new rows.
		/// </summary>
		public static int Rot = 0;
		/// <summary>
		/// Date of the slot being edited, always taken from ListeDatetime at the selected day
		/// index. The insert, update and delete statements split it into day, month and year
		/// columns.
		/// </summary>
		public static DateTime Datet;
		/// <summary>
		/// Becomes 1 when the team has a calendar match whose day, month and year equal the current
		/// game date; it is reset to 0 on every day change.
		/// </summary>
		public static int yes = 0;
		/// <summary>
		/// Number of days the constructor skipped to get past the excluded window. Every later date
		/// in ListeDatetime is shifted by this amount.
		/// </summary>
		public static int Retard = 0;
		/// <summary>
		/// The seven slot grids, where slot n is drawn into element n-1.
		/// </summary>
		public Grid[] ListeJour;
		/// <summary>
		/// Hour labels for each slot; the label of the clicked slot is copied into the editor's
		/// title.
		/// </summary>
		public TextBlock[] LabelGrid;
		/// <summary>
		/// Rows bound to dataGrid1 when a slot is edited as individual training, with one
		/// JoueursEntrainement per team player.
		/// </summary>
		public ObservableCollection<JoueursEntrainement> _Data { get; set; }


		/// <summary>
		/// The seven dates offered in comboBox1, in the same order as its items, so the selected
		/// index reads the matching date.
		/// </summary>
		public DateTime[] ListeDatetime;

		/// <summary>
		/// Menu attached to whichever player row was last clicked in dataGrid1; it is rebuilt on
		/// each click.
		/// </summary>
		public ContextMenu contextJoueur;
		/// <summary>
		/// Set to 1 while a combo is being refilled, so the comboBox2 to comboBox5 handlers ignore
		/// the selection events caused by the refill.
		/// </summary>
		private int STOP = 0;
		/// <summary>
		/// Set to 1 while a stored slot is replayed into the editor. The cascading handlers then
		/// pick the stored values, and comboBox5's handler skips writing.
		/// </summary>
		private int PREREMPLIR = 0;
		/// <summary>
		/// Stored type of the slot being replayed, or -1 when the slot has no row. The two fields
		/// below hold that row's autre and autre2 values.
		/// </summary>
		private int PreRemplir_type = 0;
		private int PreRemplir_Autre = 0;
		private int PreRemplir_Autre2 = 0;

		/// <summary>
		/// Choices of the collective type combo. Index 0 is saved as type 0 (physical) and index 1
		/// is saved as type 2 with a Carac entry.
		/// </summary>
		private string[] Types;
		private string[] Carac;
		/// <summary>
		/// Intensity labels, indexed by the stored autre2 value (0 to 2).
		/// </summary>
		private string[] Intensite;

		/// <summary>
		/// Resource key suffix, set to "_1" when the team's sex code is 1, so that the player
		/// column header uses the matching wording.
		/// </summary>
		private string femme = "";
		/// <summary>
		/// Builds the localized lists, computes the seven dates, fills the day combo and sets up
		/// the management menu. Any failure is logged and leaves the control partly initialised.
		/// </summary>
		public entrainement()
		{
			Types = new string[2] { MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_PHYSIQUE"), MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_JEU") };
			Carac = new string[17] {  MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_PLACEMENT"),
                                   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_DEF_INT"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_DEF_EXT"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_INT"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_REB_OFF"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_REB_DEF"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_3PTS"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_2PTS"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_LF"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_DRIBBLE"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_PASSE"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_PENETRATION"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_TIR_INT"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_CONTRE"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_SANG_FROID"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_REGULARITE"),
								   MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_COLLECTIF")};
			Intensite = new string[3] { MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_PEU_INTENSE"),
                                        MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_INTENSE"),
                                        MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_TRES_INTENSE") };

			InitializeComponent();
			contextJoueur = new ContextMenu();
			ListeDatetime = new DateTime[7];

            // Grid n-1 holds slot n; RemplirGrid and grid7_MouseDown rely on this order.
            ListeJour = new Grid[7] { grid_jour_1, grid_jour_2, grid_jour_3, grid_jour_4, grid_jour_5, grid_jour_6, grid_jour_7 };
            DateTime d1 = Memoire.Partie.Partie_Memoire.DateActuelle;
			LabelGrid = new TextBlock[7] { label1, label2, label3, label4, label5, label6, label7 };
			// The slots run from 10H to 18H and leave out 12H - 13H, so slot 3 starts at 13H.
			LabelGrid[0].Text = "10H - 11H"; LabelGrid[1].Text = "11H - 12H"; LabelGrid[2].Text = "13H - 14H"; LabelGrid[3].Text = "14H - 15H"; LabelGrid[4].Text = "15H - 16H"; LabelGrid[5].Text = "16H - 17H"; LabelGrid[6].Text = "17H - 18H";



            // The team's sex code decides the femme suffix below.
            int sexe = Equipes_SVC.RechercherSexeEquipe(Memoire.Partie.Partie_Memoire.Equipe_id, false);

			if (sexe == 1) {
				femme = "_1";
			}
			int i = 0;

			string[] strings = new string[7];
			comboBox1.Items.Clear();

			// Start of the excluded window: June 1 of the current game year.
			DateTime d9 = new DateTime(d1.Year, 6, 1);

            ressource_design.InitialiserBouton(button1, MemoireLangue.Langue.GetStringFromResources("ASSISTANT"));
            ressource_design.InitialiserBouton(buttonCharger, MemoireLangue.Langue.GetStringFromResources("NEWSYS_CHARGER"));
            ressource_design.InitialiserBouton(buttonSave, MemoireLangue.Langue.GetStringFromResources("TACTIQUE_SAUVER"));

			try {

				SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);
				

				sqlConnection1.Open();

				context1.Items.Clear();
               
                // Single menu item that switches assisted management on or off. Its header names
                // the action opposite to the current state.
                System.Windows.Controls.MenuItem mi3 = new System.Windows.Controls.MenuItem();
				mi3.Click += mi_Click;


			
                // The day combo and both panels can be used only while training is managed by
                // hand.
                if (frmSaisiesBoutons.EntrainementOn)
                {
                    mi3.Header = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_PAS_GERER");
                    comboBox1.IsEnabled = true;
                    tableLayoutPanel1.IsEnabled = true;
                    tableLayoutPanel2.IsEnabled = true;
				} else {
                    mi3.Header = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_GERER");
                    comboBox1.IsEnabled = false;
                    tableLayoutPanel1.IsEnabled = false;
                    tableLayoutPanel2.IsEnabled = false;
                }
                mi3.Style = (Style)FindResource("MenuItemStyle");
               
                context1.Style = (Style)FindResource("StyleContext");
                context1.Items.Add(mi3);
				
				DateTime d2;

                
                // d2 is the end of the excluded window, 45 days before the championship start.
                Championnat c = Championnats_SVC.RechercherChampionnatParId(Equipes_SVC.RechercherChampionnatIdFromEquipe(Memoire.Partie.Partie_Memoire.Equipe_id, false), false);


				// If the championship or its rules cannot be read, the window falls back to ending
				// on August 10 of the current year.
				try {
					d2 = c.regles.debut_championnat;
					d2 = d2.AddDays(-45);
				} catch {
                    d2 = new DateTime(d1.Year, 8, 10);
				}
				Retard = 0;
				// Builds seven consecutive dates from the current date, pushing past the excluded
				// window. Example: current date June 28 and championship start September 20 give
				// d2 = August 6. Day 0 then advances 39 days to August 6, so Retard becomes 39,
				// and days 1 to 6 run from August 7 to August 12.
				while (i <= 6) {
                    DateTime d3 = d1.AddDays(Retard + i);

                    // Both comparisons are strict, so June 1 and d2 themselves are kept. If d2
                    // falls on or before June 1, no date is skipped.
                    while (d3.CompareTo(d9) > 0 && d3.CompareTo(d2) < 0) {
						Retard++;
						d3 = d3.AddDays(1);
					}
					// The long date pattern of the current thread culture is the text shown in the
					// day combo.
					strings[i] = d3.ToString("D", Thread.CurrentThread.CurrentCulture);
					ListeDatetime[i] = d3;
					i++;
				}
				// STOP is set around the refill so it matches the other combos. comboBox1's
				// handler does not test it.
				STOP = 1;
				ressource_design.InitialiserComboBox(comboBox1, strings);

                STOP = 0;

				// Selecting the first day goes through comboBox1_SelectedIndexChanged, which sets
				// Datet and draws all seven slots.
				comboBox1.SelectedIndex = 0;

                label8.Text = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_TYPE") + " :";
                label9.Text = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_SPECIFICITE") + " :";
                label10.Text = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_TRAIN") + " :";
                label11.Text = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_INTENSITE") + " :";

				// The slot editor stays hidden until a slot grid is clicked.
				tableLayoutPanel2.Visibility = Visibility.Hidden;

				sqlConnection1.Close();
				sqlConnection1.Dispose();

				


			} catch (Exception ex) {
                Monitoring.Exception(ex, "entrainement > constructeur");
			}
		}

		/// <summary>
		/// Switches assisted management, saves the new state, rebuilds the menu item with the
		/// opposite wording and redraws every slot.
		/// </summary>
		private void mi_Click(System.Object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);

				
				sqlConnection1.Open();

                // The flag is static on frmSaisiesBoutons, so other screens that read it see the
                // change at once.
                if (frmSaisiesBoutons.EntrainementOn)
                {
                    frmSaisiesBoutons.EntrainementOn = false;
                } else {
					frmSaisiesBoutons.EntrainementOn = true;
				}

				int va = 0;
                if (frmSaisiesBoutons.EntrainementOn)
                {
                    va = 1;
				}

                // Saves 1 for manual management and 0 otherwise. With no WHERE clause, every row
                // of DYN_param_partie receives the value.
                IDbCommand cmd = new SqlCeCommand("UPDATE DYN_param_partie SET entrainement_on=" + va, sqlConnection1);

				cmd.ExecuteNonQuery();
				cmd.Dispose();
				// The item is rebuilt instead of relabelled, and it is wired to this same handler
				// again.
				context1.Items.Clear();
				
				System.Windows.Controls.MenuItem mi3 = new System.Windows.Controls.MenuItem();

                mi3.Click += mi_Click;

                if (frmSaisiesBoutons.EntrainementOn)
                {
                    mi3.Header = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_PAS_GERER");
                    comboBox1.IsEnabled = true;
                    tableLayoutPanel1.IsEnabled = true;
                    tableLayoutPanel2.IsEnabled = true;
				} else {
                    mi3.Header = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_GERER");
                    comboBox1.IsEnabled = false;
                    tableLayoutPanel1.IsEnabled = false;
                    tableLayoutPanel2.IsEnabled = false;
				}
				context1.Items.Add(mi3);

                // Turning management off also closes the slot editor.
                if (!frmSaisiesBoutons.EntrainementOn)
                {
					tableLayoutPanel2.Visibility = Visibility.Hidden;
					UpdateLayout();
				}

				// With management off, each slot shows only the assistant text; with it on, the
				// stored sessions come back.
				RemplirAssistant();

				sqlConnection1.Close();
			}
			catch (Exception ex) {
                Monitoring.Exception("mi click entrainement", ex);
			}
		}

		/// <summary>
		/// Shows the management menu just under the button. The 14-pixel-wide placement rectangle
		/// sits at the button's top-left corner on screen.
		/// </summary>
		private void button1_Click(System.Object sender, System.Windows.RoutedEventArgs e)
		{
			button1.ContextMenu = context1;
			ContextMenuService.SetPlacement(button1.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
			System.Windows.Point point = button1.PointToScreen(new System.Windows.Point(0, 0));
			ContextMenuService.SetPlacementRectangle(button1.ContextMenu, new Rect(point.X, point.Y, 14, button1.ActualHeight - 1));
			ContextMenuService.SetHorizontalOffset(button1.ContextMenu, 0);
			ContextMenuService.SetVerticalOffset(button1.ContextMenu, 0);
			context1.IsOpen = true;
		}

        /// <summary>
        /// Called when the day changes: it refreshes Datet and the match flag, then redraws every
        /// slot of the newly selected day.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            int indexj = 0;
            
            // indexj is derived from the current date plus Retard. Datet, RemplirGrid and
            // grid7_MouseDown read ListeDatetime instead.
            if (Retard > 0)
            {
                indexj = comboBox1.SelectedIndex;
            }
            else
            {
                indexj = comboBox1.SelectedIndex + 1;
            }
           
    
			DateTime d = Memoire.Partie.Partie_Memoire.DateActuelle;
			d = d.AddDays( indexj + Retard);
			// A selection of -1 falls back to the computed d so that Datet always has a value.
			Datet = comboBox1.SelectedIndex >= 0 ? ListeDatetime[comboBox1.SelectedIndex] : d;
			try {
                SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);

                
                sqlConnection1.Open();

                // Reads the dates of every match the team plays, at home or away.
                IDbCommand cmd = new SqlCeCommand("SELECT date FROM DYN_calendrier WHERE (equipe_home=" + Memoire.Partie.Partie_Memoire.Equipe_id + " OR equipe_away=" + Memoire.Partie.Partie_Memoire.Equipe_id + ") ORDER BY match_id ASC", sqlConnection1);
				IDataReader r = cmd.ExecuteReader();
				yes = 0;

				// Each date is compared with the current game date, not with Datet. One match is
				// enough to set yes, and later rows do not reset it.
				while (r.Read()) {
					DateTime date1 = r.GetDateTime(0);
					if (date1.Year == Memoire.Partie.Partie_Memoire.DateActuelle.Year) {
						if (date1.Month == Memoire.Partie.Partie_Memoire.DateActuelle.Month) {
							if (date1.Day == Memoire.Partie.Partie_Memoire.DateActuelle.Day) {
								yes = 1;
							}
						}
					}
				}
				r.Dispose();
				// RemplirGrid reads the selected day itself outside its own try block. An invalid
				// selection therefore throws there and is logged by the catch below.
				for (int i = 1; i <= 7; i++) {
					RemplirGrid(i);
				}

				sqlConnection1.Close();
				sqlConnection1.Dispose();
			} catch (Exception ex) {
                Monitoring.Exception("entrainement 11,", ex);
            }
		}

      
        /// <summary>
        /// Second level of a collective slot: fills comboBox3 with the details that belong to the
        /// chosen type.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
			if (STOP == 0) {
				comboBox3.Visibility = Visibility.Hidden;
				comboBox5.Visibility =  Visibility.Hidden;
				label11.Visibility =  Visibility.Hidden;
				label9.Visibility = Visibility.Visible;
				comboBox3.Visibility = Visibility.Visible;
				// Index 0 lists the six physical aspects, index 1 lists Carac, and index 3 lists
				// the team's systems.
				int h = comboBox2.SelectedIndex;
				if (h == 0) {
					string[] strings = new string[6] { MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_VITESSE"), MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_ENDURANCE"), MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_DETENTE"), MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_PUISSANCE"), MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_ACC"), MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_EXPLO") };
					STOP = 1;
					ressource_design.InitialiserComboBox(comboBox3, strings);

                    STOP = 0;
				} else if (h == 3) {
					try {
						SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);
						
						sqlConnection1.Open();
						// Each system is shown as its name followed by its learning percentage in
						// brackets, for example "Zone[40%]", ordered by name.
						IDbCommand cmd = new SqlCeCommand("SELECT apprentissage, nom FROM DYN_equipes_systemes, DYN_systemes WHERE id_equipe=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND DYN_equipes_systemes.id_systeme=DYN_systemes.id ORDER BY DYN_systemes.nom", sqlConnection1);
						IDataReader data = cmd.ExecuteReader();
						// The separate COUNT gives the array size. The reader then fills one entry
						// per system row.
						IDbCommand cmd2 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_equipes_systemes WHERE id_equipe=" + Memoire.Partie.Partie_Memoire.Equipe_id, sqlConnection1);
						int nbr = Convert.ToInt32(cmd2.ExecuteScalar());
						string[] nomsSystemes = new string[nbr];
						int j = 0;
						while (data.Read()) {
							nomsSystemes[j] = Convert.ToString(data["nom"]) + "[" + Convert.ToString(data["apprentissage"]) + "%]";
							j++;
						}
						data.Dispose();
                        STOP = 1;

						ressource_design.InitialiserComboBox(comboBox3, nomsSystemes);
						STOP = 0;
						sqlConnection1.Close();
						sqlConnection1.Dispose();
					} catch (Exception ex) {
						Monitoring.Exception("entrainement 777,", ex);
					}

				} else if (h == 1) {
					STOP = 1;
					ressource_design.InitialiserComboBox(comboBox3, Carac);

					STOP = 0;
				}
				// During replay, the stored autre picks the detail, which in turn triggers
				// comboBox3's handler.
				if (PREREMPLIR == 1) {
					comboBox3.SelectedIndex = PreRemplir_Autre;
				}
			}
		}

		/// <summary>
		/// Third level: a system choice is saved at once. Any other type reveals the intensity
		/// combo, and the save waits for that choice.
		/// </summary>
		private void comboBox3_SelectedIndexChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			if (STOP == 0) {
				comboBox5.Visibility = Visibility.Hidden;
				label11.Visibility = Visibility.Hidden;

				// For index 3, a system needs no intensity, so the row is written here instead of
				// in comboBox5's handler.
				if (comboBox2.SelectedIndex == 3) {
					try {
						SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);
						
						sqlConnection1.Open();
						// The system is stored as its 1-based position in the name-ordered list,
						// so the third entry is saved as 3.
						int nbr = comboBox3.SelectedIndex + 1;
						IDbCommand cmd2 = new SqlCeCommand("SELECT COUNT(*) AS Nbr FROM DYN_equipe_train WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND heure=" + Toge + "AND quand_jour=" + Datet.Day + " AND quand_mois=" + Datet.Month + " AND quand_annee=" + Datet.Year, sqlConnection1);
						int nbSeances = Convert.ToInt32(cmd2.ExecuteScalar());
						cmd2.Dispose();
						if (nbSeances > 0) {
							// Updates the existing row of this team, date and hour when there is
							// one; otherwise it inserts a new row.
							IDbCommand cmd3 = new SqlCeCommand("UPDATE DYN_equipe_train SET type=" + comboBox2.SelectedIndex + ",autre2=0, autre=" + nbr + " WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND heure=" + Toge + "AND quand_jour=" + Datet.Day + " AND quand_mois=" + Datet.Month + " AND quand_annee=" + Datet.Year, sqlConnection1);
							cmd3.ExecuteNonQuery();
							cmd3.Dispose();
						} else {
							IDbCommand cmd4 = new SqlCeCommand(string.Concat(new object[]
							{
								"INSERT INTO DYN_equipe_train (equipe_id, type,quand_jour, quand_mois, quand_annee, autre, heure,autre2) VALUES(",
								Memoire.Partie.Partie_Memoire.Equipe_id,
								",",
								comboBox2.SelectedIndex,
								", ",
								Datet.Day,
								", ",
								Datet.Month,
								", ",
								Datet.Year,
								",",
								nbr,
								",",
								Toge,
								", ",
								comboBox5.SelectedIndex,
								")"
							}), sqlConnection1);
							cmd4.ExecuteNonQuery();
							cmd4.Dispose();
						}
					} catch (Exception ex) {
						Monitoring.Exception("entrainement 456,", ex);
					}
				} else {
					// Shows the intensity combo. It is refilled with STOP set so that the refill
					// itself writes nothing.
					comboBox5.Visibility = Visibility.Visible;
					label11.Visibility = Visibility.Visible;

					STOP = 1;

					ressource_design.InitialiserComboBox(comboBox5, Intensite);

                    STOP = 0;
				}
				// During replay, the stored intensity is selected. comboBox5's handler ignores it
				// because PREREMPLIR is still 1.
				if (PREREMPLIR == 1) {
					comboBox5.SelectedIndex = PreRemplir_Autre2;
				}
			}
		}

		/// <summary>
		/// First level: index 0 opens the per-player grid, index 1 opens the collective type combo,
		/// and index 2 clears the slot.
		/// </summary>
		private void comboBox4_SelectedIndexChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			if (STOP == 0) {
				comboBox2.Visibility = Visibility.Hidden;
				comboBox3.Visibility = Visibility.Hidden;
				comboBox5.Visibility = Visibility.Hidden;
				label11.Visibility = Visibility.Hidden;
				label9.Visibility = Visibility.Hidden;
				label8.Visibility =  Visibility.Hidden;
				// Individual mode rebuilds _Data from scratch so that the grid only shows this
				// slot's players.
				if (comboBox4.SelectedIndex == 0) {
					Rot = 0;
					dataGrid1.ItemsSource = null;
					dataGrid1.Items.Clear();
                    this.DataContext = this;
                    _Data = new System.Collections.ObjectModel.ObservableCollection<JoueursEntrainement>();
                    dataGrid1.Visibility =  Visibility.Visible;
                    dataGrid1.Columns[0].Header = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_JOUEUR" + femme);
                    dataGrid1.Columns[1].Header = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_TYPE_I");
                    dataGrid1.Columns[2].Header = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_INTE");
					try {
						SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);
						
						sqlConnection1.Open();
						comboBox5.Visibility = Visibility.Hidden;
						comboBox3.Visibility = Visibility.Hidden;
						comboBox2.Visibility = Visibility.Hidden;
						label11.Visibility = Visibility.Hidden;
						label9.Visibility = Visibility.Hidden;
						label8.Visibility = Visibility.Hidden;
						
						// One row per player of the team, whether or not that player already has a
						// session in this slot.
						List<Joueur> l = Joueurs_SVC.RechercherJoueursEquipe(Memoire.Partie.Partie_Memoire.Equipe_id, false);

						for (int k = 0; k < l.Count; k++) {

                            // Looks for this player's session at the selected date and hour.
                            IDbCommand cmd2 = new SqlCeCommand("SELECT COUNT(*) AS Nbr FROM DYN_equipe_session WHERE joueur_id=" + l[k].EtatCivil.IdJoueur + " AND heure=" + Toge + "AND date_jour=" + Datet.Day + " AND date_mois=" + Datet.Month + " AND date_annee=" + Datet.Year + "", sqlConnection1);
							int nbSeances = Convert.ToInt32(cmd2.ExecuteScalar());
							cmd2.Dispose();
							int itype = -1;
							int iintensite = -1;
							IDbCommand cmd0;
							IDbCommand cmd;
							// Without a stored session, type and intensity stay -1 for that row.
							if (nbSeances > 0) {
								cmd0 = new SqlCeCommand("SELECT type FROM DYN_equipe_session WHERE joueur_id=" + l[k].EtatCivil.IdJoueur + " AND heure=" + Toge + "AND date_jour=" + Datet.Day + " AND date_mois=" + Datet.Month + " AND date_annee=" + Datet.Year + "", sqlConnection1);
								cmd = new SqlCeCommand("SELECT intensite FROM DYN_equipe_session WHERE joueur_id=" + l[k].EtatCivil.IdJoueur + " AND heure=" + Toge + "AND date_jour=" + Datet.Day + " AND date_mois=" + Datet.Month + " AND date_annee=" + Datet.Year + "", sqlConnection1);
								itype = Convert.ToInt32(cmd0.ExecuteScalar());
								iintensite = Convert.ToInt32(cmd.ExecuteScalar());
								cmd0.Dispose();
								cmd.Dispose();
							}
							// Each row receives the slot hour, the date and this control, so it
							// can save its own changes.
							JoueursEntrainement ji = new JoueursEntrainement(l[k].EtatCivil.IdJoueur, l[k].EtatCivil.Joueur_prenom, l[k].EtatCivil.Joueur_nom, itype, iintensite, Toge, Datet, this);


                            _Data.Add(ji);
						}
						Rot = 1;
                        dataGrid1.ItemsSource = _Data;
                        dataGrid1.UpdateLayout();

						sqlConnection1.Close();
						sqlConnection1.Dispose();
					} catch (Exception ex) {
						Monitoring.Exception("entrainement 789,", ex);

					}
				} else if (comboBox4.SelectedIndex == 1) {
					// Collective mode: only the type combo is shown. The player grid is hidden and
					// comboBox3 waits for a type.
					label8.Visibility = Visibility.Visible;
					label9.Visibility = Visibility.Hidden;
					comboBox3.Visibility = Visibility.Hidden;
					comboBox2.Visibility = Visibility.Visible;
					dataGrid1.Visibility = Visibility.Hidden;
					STOP = 1;
					
					ressource_design.InitialiserComboBox(comboBox2, Types);

                    STOP = 0;
				} else {
					// Clearing the slot deletes the team's row for this date and hour.
					try {
						SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);
						
						sqlConnection1.Open();
						IDbCommand cmd = new SqlCeCommand("DELETE FROM DYN_equipe_train WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND heure=" + Toge + "AND quand_jour=" + Datet.Day + " AND quand_mois=" + Datet.Month + " AND quand_annee=" + Datet.Year, sqlConnection1);
						cmd.ExecuteNonQuery();
						// The session delete has no team or player filter, so it removes every
						// session stored at this date and hour.
						cmd.CommandText = "DELETE FROM DYN_equipe_session WHERE date_jour=" + Datet.Day + " AND date_mois=" + Datet.Month + " AND heure=" + Toge + " AND date_annee=" + Datet.Year;
						cmd.ExecuteNonQuery();
						cmd.Dispose();
						RemplirGrid(Toge);
						sqlConnection1.Close();
						sqlConnection1.Dispose();
					} catch (Exception ex) {
						Monitoring.Exception("entrainement 123111,", ex);
					}
				}
				// During replay, stored type 2 (skill) maps back to combo index 1, and stored type
				// 0 maps to index 0.
				if (PREREMPLIR == 1) {
					if (PreRemplir_type == 2) {
						comboBox2.SelectedIndex = 1;
					} else {
						comboBox2.SelectedIndex = PreRemplir_type;
					}
				}
			}
		}

		/// <summary>
		/// Last level: saves the slot with the chosen detail and intensity, then closes the editor
		/// and redraws the slot. Replay does not pass the guard, so loading a slot never writes.
		/// </summary>
		private void comboBox5_SelectedIndexChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			if (STOP == 0 && PREREMPLIR == 0) {
				comboBox5.Visibility = Visibility.Hidden;
				comboBox3.Visibility = Visibility.Hidden;
				comboBox2.Visibility =  Visibility.Hidden;
				label11.Visibility =  Visibility.Hidden;
				label9.Visibility =  Visibility.Hidden;
				label8.Visibility =  Visibility.Hidden;
				dataGrid1.Visibility =  Visibility.Hidden;
			
				try {
					SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);

                    
                    sqlConnection1.Open();
					// Physical training is stored as type 0, with the aspect index in autre and
					// the intensity in autre2.
					if (comboBox2.SelectedIndex == 0) {
                        IDbCommand cmdc = new SqlCeCommand("SELECT COUNT(*) AS Nbr FROM DYN_equipe_train WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND heure=" + Toge + "AND quand_jour=" + Datet.Day + " AND quand_mois=" + Datet.Month + " AND quand_annee=" + Datet.Year, sqlConnection1);
						int nbr2 = Convert.ToInt32(cmdc.ExecuteScalar());
						cmdc.Dispose();
						// The count decides between updating the slot's row and inserting one.
						// This branch therefore adds no second row for the same team, date and
						// hour.
						if (nbr2 > 0) {
							IDbCommand cmdu1 = new SqlCeCommand(string.Concat(new object[]
							{
								"UPDATE DYN_equipe_train SET type=",
								comboBox2.SelectedIndex,
								",autre2=",
								comboBox5.SelectedIndex,
								", autre=",
								comboBox3.SelectedIndex,
								" WHERE equipe_id=",
								Memoire.Partie.Partie_Memoire.Equipe_id,
								" AND heure=",
								Toge,
								"AND quand_jour=",
								Datet.Day,
								" AND quand_mois=",
								Datet.Month,
								" AND quand_annee=",
								Datet.Year
							}), sqlConnection1);
							cmdu1.ExecuteNonQuery();
							cmdu1.Dispose();
						} else {
							IDbCommand cmdi1 = new SqlCeCommand(string.Concat(new object[]
							{
								"INSERT INTO DYN_equipe_train (equipe_id, type,quand_jour, quand_mois, quand_annee, autre, heure,autre2) VALUES(",
								Memoire.Partie.Partie_Memoire.Equipe_id,
								",",
								comboBox2.SelectedIndex,
								", ",
								Datet.Day,
								", ",
								Datet.Month,
								", ",
								Datet.Year,
								",",
								comboBox3.SelectedIndex,
								",",
								Toge,
								", ",
								comboBox5.SelectedIndex,
								")"
							}), sqlConnection1);
							cmdi1.ExecuteNonQuery();
							cmdi1.Dispose();
						}
					} else if (comboBox2.SelectedIndex == 3) {
						// A system is stored as type 3 here, with the 1-based list position as
						// autre.
						int nbr = comboBox3.SelectedIndex + 1;
                        IDbCommand cmd3c = new SqlCeCommand("SELECT COUNT(*) AS Nbr FROM DYN_equipe_train WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND heure=" + Toge + "AND quand_jour=" + Datet.Day + " AND quand_mois=" + Datet.Month + " AND quand_annee=" + Datet.Year, sqlConnection1);
						int nbSeances = Convert.ToInt32(cmd3c.ExecuteScalar());
						cmd3c.Dispose();
						if (nbSeances > 0) {
							IDbCommand cmd3u1 = new SqlCeCommand(string.Concat(new object[]
							{
								"UPDATE DYN_equipe_train SET type=",
								comboBox2.SelectedIndex,
								", autre=",
								nbr,
								" WHERE equipe_id=",
								Memoire.Partie.Partie_Memoire.Equipe_id,
								" AND heure=",
								Toge,
								"AND quand_jour=",
								Datet.Day,
								" AND quand_mois=",
								Datet.Month,
								" AND quand_annee=",
								Datet.Year
							}), sqlConnection1);
							cmd3u1.ExecuteNonQuery();
							cmd3u1.Dispose();
						} else {
							IDbCommand cmd3i1 = new SqlCeCommand(string.Concat(new object[]
							{
								"INSERT INTO DYN_equipe_train (equipe_id, type,quand_jour, quand_mois, quand_annee, autre, heure,autre2) VALUES(",
								Memoire.Partie.Partie_Memoire.Equipe_id,
								",",
								comboBox2.SelectedIndex,
								", ",
								Datet.Day,
								", ",
								Datet.Month,
								", ",
								Datet.Year,
								",",
								nbr,
								",",
								Toge,
								", ",
								comboBox5.SelectedIndex,
								")"
							}), sqlConnection1);
							cmd3i1.ExecuteNonQuery();
							cmd3i1.Dispose();
						}
					} else if (comboBox2.SelectedIndex == 1) {
						// A Carac choice is saved as type 2, not as the combo index 1, which keeps
						// stored types aligned with libellesTypes.
						int nbr = comboBox3.SelectedIndex;
                        IDbCommand cmd1c = new SqlCeCommand("SELECT COUNT(*) AS Nbr FROM DYN_equipe_train WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND heure=" + Toge + "AND quand_jour=" + Datet.Day + " AND quand_mois=" + Datet.Month + " AND quand_annee=" + Datet.Year, sqlConnection1);
						int nbSeances = Convert.ToInt32(cmd1c.ExecuteScalar());
						cmd1c.Dispose();
						if (nbSeances > 0) {
							IDbCommand cmd1u1 = new SqlCeCommand(string.Concat(new object[]
							{
								"UPDATE DYN_equipe_train SET type=2,autre2=",
								comboBox5.SelectedIndex,
								", autre=",
								nbr,
								" WHERE equipe_id=",
								Memoire.Partie.Partie_Memoire.Equipe_id,
								" AND heure=",
								Toge,
								"AND quand_jour=",
								Datet.Day,
								" AND quand_mois=",
								Datet.Month,
								" AND quand_annee=",
								Datet.Year
							}), sqlConnection1);
							cmd1u1.ExecuteNonQuery();
							cmd1u1.Dispose();
						} else {
							IDbCommand cmd1i1 = new SqlCeCommand(string.Concat(new object[]
							{
								"INSERT INTO DYN_equipe_train (equipe_id, type,quand_jour, quand_mois, quand_annee, autre, heure,autre2) VALUES(",
								Memoire.Partie.Partie_Memoire.Equipe_id,
								",2, ",
								Datet.Day,
								", ",
								Datet.Month,
								", ",
								Datet.Year,
								",",
								nbr,
								",",
								Toge,
								",",
								comboBox5.SelectedIndex,
								")"
							}), sqlConnection1);
							cmd1i1.ExecuteNonQuery();
							cmd1i1.Dispose();
						}
					}
					// Only the edited slot is redrawn.
					RemplirGrid(Toge);
					sqlConnection1.Close();
					sqlConnection1.Dispose();
				} catch (Exception ex) {
					Monitoring.Exception("entrainement nnnn,", ex);
				}
			}
		}

		/// <summary>
		/// Opens the player menu for the clicked row; clicks on column headers or outside any cell
		/// do nothing.
		/// </summary>
		private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
            DependencyObject dep = (DependencyObject)e.OriginalSource;

			// Climbs the visual tree from the clicked element until it reaches a cell, a column
			// header or the root.
			while (dep != null && !(dep is DataGridCell) && !(dep is System.Windows.Controls.Primitives.DataGridColumnHeader)) {
				dep = VisualTreeHelper.GetParent(dep);
			}
			if (dep == null) {
				return;
			}
			if (dep is DataGridCell) {
				// From the cell, the climb continues to the row that owns it.
				while (dep != null && !(dep is DataGridRow)) {
					dep = VisualTreeHelper.GetParent(dep);
				}
				DataGridRow row = dep as DataGridRow;

				row.ContextMenu = contextJoueur;
                contextJoueur.Style = (Style)FindResource("StyleContext");
                // The player id is stored in the static Joueuri, and the shared detail, scouting
                // and transfer actions read it.
                frmSaisiesBoutons.Joueuri = (row.Item as JoueursEntrainement).Id ;


                // The menu entries depend on the player's sex and are rebuilt on every click.
                joueur_detail.setMenuItems(contextJoueur, frmSaisiesBoutons._This.afficher_joueur_detail_liste, frmSaisiesBoutons._This.afficher_observer_liste, frmSaisiesBoutons._This.afficher_transfert_liste, Joueurs_SVC.RechercherSexeJoueur(frmSaisiesBoutons.Joueuri, false), frmSaisiesBoutons.Joueuri);
				
				contextJoueur.IsOpen = true;
			}
		}


		/// <summary>
		/// Resets the slot editor so that only the first-level combo is visible, then refills that
		/// combo. STOP is set so the refill starts no cascade.
		/// </summary>
		private void AfficherCreneau(int index)
		{
			tableLayoutPanel2.Visibility = Visibility.Visible;

			label10.Visibility =  Visibility.Visible;
			comboBox4.Visibility =  Visibility.Visible;
			comboBox5.Visibility =  Visibility.Hidden;
			comboBox3.Visibility =  Visibility.Hidden;
			comboBox2.Visibility =  Visibility.Hidden;
			label11.Visibility = Visibility.Hidden;
			label9.Visibility =  Visibility.Hidden;
			label8.Visibility =  Visibility.Hidden;
			dataGrid1.Visibility =  Visibility.Hidden;

			// The order here defines the indexes tested by comboBox4's handler: 0 individual, 1
			// collective, 2 none.
			string[] strings = new string[3] { MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_INDIVIDUEL"), MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_COLLECTIF"), MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN") };
			STOP = 1;
			
			ressource_design.InitialiserComboBox(comboBox4, strings);

            STOP = 0;
		}


		/// <summary>
		/// Redraws slot index (1 to 7) of the selected day from DYN_equipe_train.
		/// </summary>
		public void RemplirGrid(int index)
		{
			// The date comes from the current day selection, not from Datet.
			DateTime date = ListeDatetime[comboBox1.SelectedIndex];
			
			string[] libellesTypes = new string[]
			{
				MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_PHYSIQUE"),
				MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_SYSTEME"),
				MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_JEU"),
				MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_INDIV")
			};
			
			try {
				SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);

                
                sqlConnection1.Open();

                IDbCommand cmd2 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_equipe_train WHERE heure=" + index + " AND equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND quand_jour=" + date.Day + " AND quand_mois=" + date.Month + " AND quand_annee=" + date.Year, sqlConnection1);
				int nbSeances = Convert.ToInt32(cmd2.ExecuteScalar());


				// The grid is emptied first so a redraw never stacks on old content.
				ListeJour[index - 1].Children.Clear();
				// Drawing priority: assistant text when management is off, then a rest label and
				// icon when no row exists, otherwise one block per stored row.
				if (!frmSaisiesBoutons.EntrainementOn)
                {
					TextBlock textBlock = new TextBlock();
					textBlock.TextAlignment = TextAlignment.Center;
					textBlock.Margin = new System.Windows.Thickness(1, 30, 0, 0);
					textBlock.Text = MemoireLangue.Langue.GetStringFromResources("ASSISTANT");
					ListeJour[index - 1].Children.Add(textBlock);
				} else if (nbSeances == 0) {
                    System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                    // The rest icon is loaded from the images folder next to the running assembly.
                    image.Source = Transverse.Helper.Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\100.png");

					image.Margin = new System.Windows.Thickness(1, 65, 0, 0);
					image.Width = 63;
					image.Height = 80;
					image.Stretch = System.Windows.Media.Stretch.Uniform;
					TextBlock textBlock2 = new TextBlock();
					textBlock2.TextAlignment = TextAlignment.Center;
					textBlock2.Margin = new System.Windows.Thickness(1, 30, 0, 0);
					textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_REPOS");
					ListeJour[index - 1].Children.Add(textBlock2);
					ListeJour[index - 1].Children.Add(image);
				} else {
                    IDbCommand cmd = new SqlCeCommand(
                                            "SELECT * " +
                                            "FROM DYN_equipe_train " +
                                            "WHERE heure=" + index +
                                            " AND equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id +
                                            " AND quand_jour=" + date.Day +
                                            " AND quand_mois=" + date.Month +
                                            " AND quand_annee=" + date.Year,
                                            sqlConnection1
                                            );
					IDataReader data = cmd.ExecuteReader();
                   
					while (data.Read()) {
                       
						System.Windows.Controls.Image image2 = new System.Windows.Controls.Image();
						// The icon file is named after the stored type, for example type 2 loads
						// "2.bmp".
						image2.Source = Transverse.Helper.Utils.GetImageSourceFromString( Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\" + Convert.ToInt32(data["type"]) + ".bmp");
						image2.Margin = new System.Windows.Thickness(2, 65, 0, 0);
						image2.Width = 60;
						image2.Height = 80;
						image2.Stretch = System.Windows.Media.Stretch.Uniform;
						TextBlock textBlock3 = new TextBlock();
						textBlock3.TextAlignment = TextAlignment.Center;
						textBlock3.Margin = new System.Windows.Thickness(1, 30, 0, 0);
						int i = Convert.ToInt32(data["type"]);
						// libellesTypes is indexed by the stored type: 0 physical, 1 system, 2 skill, 3
						// individual.
						textBlock3.Text = libellesTypes[i];
						TextBlock textBlock4 = new TextBlock();
						textBlock4.Margin = new System.Windows.Thickness(1, 70, 0, 0);
						textBlock4.Height = 35;
						textBlock4.TextWrapping = TextWrapping.Wrap;
						textBlock4.TextAlignment = TextAlignment.Center;
						int reductionPolice = 0;
						// Type 0 shows the physical aspect chosen by autre, plus a smaller
						// intensity line taken from autre2.
						if (Convert.ToInt32(data["type"]) == 0) {
							string[] libellesPhysique = new string[]
							{
								MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_VITESSE"),
								MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_ENDURANCE"),
								MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_DETENTE"),
								MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_PUISSANCE"),
                                MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_ACC"),
								MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_EXPLO")
							};
							textBlock4.Text = libellesPhysique[Convert.ToInt32(data["autre"])];
							TextBlock textBlock5 = new TextBlock();
							textBlock5.Margin = new System.Windows.Thickness(1, 90, 0, 0);
							textBlock5.TextAlignment = TextAlignment.Center;
							textBlock5.Text = Intensite[Convert.ToInt32(data["autre2"])];
							textBlock5.FontSize = 10;
							ListeJour[index - 1].Children.Add(textBlock5);
						} else if (Convert.ToInt32(data["type"]) == 1) {
                           
                            // Type 1 shows the name of the DYN_systemes row whose id equals autre.
                            IDbCommand cmd2a = new SqlCeCommand("SELECT nom FROM DYN_systemes WHERE id=" + Convert.ToInt32(data["autre"]), sqlConnection1);
							
                            
                            string value = Convert.ToString(cmd2a.ExecuteScalar());
							textBlock4.Text = value;
						} else if (Convert.ToInt32(data["type"]) == 2) {
							textBlock4.Text = Carac[Convert.ToInt32(data["autre"])];
							TextBlock textBlock6 = new TextBlock();
							textBlock6.Margin = new System.Windows.Thickness(1, 90, 0, 0);
							textBlock6.Text = Intensite[Convert.ToInt32(data["autre2"])];
							textBlock6.TextAlignment = TextAlignment.Center;
							textBlock6.FontSize = 10;
							ListeJour[index - 1].Children.Add(textBlock6);
						}
						// Long details are cut to 12 characters plus a dot, so a 15-character name
						// shows as 13 characters.
						if (textBlock4.Text.Length > 12) {
							textBlock4.Text = textBlock4.Text.Substring(0, 12) + ".";
						}
						ListeJour[index - 1].Children.Add(textBlock3);
						ListeJour[index - 1].Children.Add(textBlock4);
						while (textBlock4.Width > 66 && 9 - reductionPolice > 0) {
							textBlock4.FontSize = 9 - reductionPolice;
							reductionPolice++;
						}
					}
					
					data.Dispose();
				}
				cmd2.Dispose();
				sqlConnection1.Close();
				sqlConnection1.Dispose();
			} catch (Exception ex) {
                Monitoring.Exception("entrainement RemplirGrid,", ex);
			}
		}



		/// <summary>
		/// Redraws all seven slots of the selected day.
		/// </summary>
		private void RemplirAssistant()
		{
			for (int i = 1; i <= 7; i++) {
				RemplirGrid(i);
			}
		}

		/// <summary>
		/// Shared handler of the slot grids: the grid's Tag gives the slot number. The editor then
		/// opens and shows that slot's stored plan.
		/// </summary>
		private void grid7_MouseDown(System.Object sender, MouseButtonEventArgs e)
		{
			try {
                Grid g = (Grid)sender;
				Toge = Convert.ToInt32(g.Tag);
				// Datet is refreshed from the selected day, so saving always targets the date the
				// user is looking at.
				Datet = ListeDatetime[comboBox1.SelectedIndex];
				textBlock1.Text = LabelGrid[Toge - 1].Text;
				AfficherCreneau(Toge - 1);
				PreRemplirCreneau();
			} catch {
				// If anything fails, replay mode is cleared so that later combo changes still
				// save.
				PREREMPLIR = 0;
			}
		}

		/// <summary>
		/// Replays the stored row of the current slot through the combo cascade, which shows the
		/// same choices as when the slot was saved.
		/// </summary>
		private void PreRemplirCreneau()
		{
			// Raised for the whole replay; comboBox5's handler tests it and skips writing.
			PREREMPLIR = 1;
			try {
				PreRemplir_type = -1;
				SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);
				
				sqlConnection1.Open();
				IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_equipe_train WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND heure=" + Toge + "AND quand_jour=" + Datet.Day + " AND quand_mois=" + Datet.Month + " AND quand_annee=" + Datet.Year, sqlConnection1);
				IDataReader data = cmd.ExecuteReader();
				// If several rows match, the last one read sets the stored values.
				while (data.Read()) {
					PreRemplir_type = Convert.ToInt32(data["type"]);
					PreRemplir_Autre = Convert.ToInt32(data["autre"]);
					PreRemplir_Autre2 = Convert.ToInt32(data["autre2"]);
				}
				data.Dispose();
				// Types 0 to 2 reopen the collective branch and type 3 reopens the individual
				// branch. With no row (-1), the editor stays at the first level.
				if (PreRemplir_type < 3 && PreRemplir_type >= 0) {
					comboBox4.SelectedIndex = 1;
				} else if (PreRemplir_type == 3) {
					comboBox4.SelectedIndex = 0;
				}
				sqlConnection1.Close();
				sqlConnection1.Dispose();
			} catch {
			}
			// Reset even when an error is swallowed above.
			PREREMPLIR = 0;
		}

		/// <summary>
		/// Saves the displayed week as a new XML model named by textBox_partie, built from a copy
		/// of default.xml.
		/// </summary>
		private void buttonSave_Click(System.Object sender, System.Windows.RoutedEventArgs e)
		{
			string nomModele = textBox_partie.Text;
			try {
				// The folder is relative to the current working directory.
				if (!Directory.Exists(Path.GetFullPath("tactiques\\entrainement"))) {
					Directory.CreateDirectory(Path.GetFullPath("tactiques\\entrainement"));
				}
				string[] fichiers = Directory.GetFiles("tactiques\\entrainement", "*.xml");
				int existe = 0;
				for (int i = 0; i < fichiers.Length; i++) {
					if (existe == 0) {
						// The model name is used as a regular expression and searched anywhere in
						// each existing path. For example "semaine" clashes with an existing
						// "semaine1.xml".
						Regex regex = new Regex(nomModele);
						if (regex.IsMatch(fichiers[i])) {
							existe = 1;
						}
					}
				}
				if (existe == 0) {
					string fullPath = Path.GetFullPath("tactiques\\entrainement");
					string cheminDefaut = fullPath + "\\default.xml";
					string cheminModele = fullPath + "\\" + nomModele + ".xml";
					// The default template provides the Jour, Heure and Individuel structure that
					// the XPath queries below expect. If it is missing, the copy throws and the
					// error popup is shown.
					File.Copy(cheminDefaut, cheminModele);
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.Load("tactiques\\entrainement\\" + nomModele + ".xml");
					XPathNavigator xPathNavigator = xmlDocument.CreateNavigator();
					try {
						SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);
						
						sqlConnection1.Open();
						for (int j = 0; j <= 6; j++) {
							// Days are keyed by weekday, not by date, so a model can be reloaded
							// onto any week.
							int jourSemaine = IndexJour(ListeDatetime[j]);
							for (int k = 1; k <= 7; k++) {
								string xpath = "/Jours/Jour[@id='" + jourSemaine + "']/Heures/Heure[@id='" + k + "']";
								XPathNodeIterator xPathNodeIterator;
								xPathNodeIterator = xPathNavigator.Select(xPathNavigator.Compile(xpath));
								// Empty slots are written with type -1, and loading skips them.
								int type = -1;
								int autre = 0;
								int autre2 = 0;
								IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_equipe_train WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND heure=" + k + "AND quand_jour=" + ListeDatetime[j].Day + " AND quand_mois=" + ListeDatetime[j].Month + " AND quand_annee=" + ListeDatetime[j].Year, sqlConnection1);
								IDataReader data = cmd.ExecuteReader();
								while (data.Read()) {
									type = Convert.ToInt32(data["type"]);
									autre = Convert.ToInt32(data["autre"]);
									autre2 = Convert.ToInt32(data["autre2"]);
								}
								data.Dispose();
								cmd.Dispose();
								// The first three child elements of the Heure node receive type,
								// autre and autre2, in that order.
								if (xPathNodeIterator.Count != 0) {
									xPathNodeIterator.MoveNext();
									xPathNodeIterator.Current.MoveToFirstChild();
									xPathNodeIterator.Current.SetValue(type.ToString());
									xPathNodeIterator.Current.MoveToNext();
									xPathNodeIterator.Current.SetValue(autre.ToString());
									xPathNodeIterator.Current.MoveToNext();
									xPathNodeIterator.Current.SetValue(autre2.ToString());
									// For individual slots, every session at this date and hour is
									// added as an Individuel element. Numbering starts at 2
									// because id 1 is the template's model entry.
									if (type == 3) {
										int idIndividuel = 2;
										// This query has no team filter, so sessions of any team
										// stored at this date and hour are copied.
										IDbCommand cmd2 = new SqlCeCommand("SELECT * FROM DYN_equipe_session WHERE heure=" + k + "AND date_jour=" + ListeDatetime[j].Day + " AND date_mois=" + ListeDatetime[j].Month + " AND date_annee=" + ListeDatetime[j].Year, sqlConnection1);
										IDataReader data2 = cmd2.ExecuteReader();
										while (data2.Read()) {
											int joueurId = Convert.ToInt32(data2["joueur_id"]);
											int typeIndividuel = Convert.ToInt32(data2["type"]);
											int intensite = Convert.ToInt32(data2["intensite"]);
											xpath = "/Jours/Jour[@id='" + jourSemaine + "']/Heures/Heure[@id='" + k + "']/Individuels/Individuel[@id='1']";
											xPathNodeIterator = xPathNavigator.Select(xPathNavigator.Compile(xpath));
											if (xPathNodeIterator.Count != 0) {
												xPathNodeIterator.MoveNext();
												xPathNodeIterator.Current.MoveToNext();
												// The new element is placed next to the model entry
												// and gets an id attribute plus Id, Type and
												// Intensite children.
												xPathNodeIterator.Current.InsertElementAfter("", "Individuel", "", "");
												xPathNodeIterator.Current.MoveToNext(XPathNodeType.Element);
												xPathNodeIterator.Current.CreateAttribute("", "id", "", idIndividuel.ToString());
												xPathNodeIterator.Current.AppendChildElement("", "Id", "", joueurId.ToString());
												xPathNodeIterator.Current.AppendChildElement("", "Type", "", typeIndividuel.ToString());
												xPathNodeIterator.Current.AppendChildElement("", "Intensite", "", intensite.ToString());
												xmlDocument.Save("tactiques\\entrainement\\" + nomModele + ".xml");
											}
											idIndividuel++;
										}
										data2.Dispose();
										cmd2.Dispose();
									}
									// Saved after each slot, so an error later leaves the file
									// filled up to that point. The catch below swallows database
									// errors without a message.
									xmlDocument.Save("tactiques\\entrainement\\" + nomModele + ".xml");
								}
							}
						}
						sqlConnection1.Close();
						sqlConnection1.Dispose();
					} catch {
					}
				} else {
	                frmSaisiesBoutons.Afficher_pop_up(1,  MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_NOMENTRAINEMENT"),  MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
				}
			} catch {
                frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_NOMENTRAINEMENT"), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
			}
		}

		/// <summary>
		/// Maps a date to the weekday id used in model files: Monday is 1 and Sunday is 7.
		/// DayOfWeek gives Sunday as 0, so Sunday falls to the else branch and becomes 7.
		/// </summary>
		private int IndexJour(DateTime d)
		{
			int result;
			if (d.DayOfWeek == DayOfWeek.Monday) {
				result = 1;
			} else if (d.DayOfWeek == DayOfWeek.Tuesday) {
				result = 2;
			} else if (d.DayOfWeek == DayOfWeek.Wednesday) {
				result = 3;
			} else if (d.DayOfWeek == DayOfWeek.Thursday) {
				result = 4;
			} else if (d.DayOfWeek == DayOfWeek.Friday) {
				result = 5;
			} else if (d.DayOfWeek == DayOfWeek.Saturday) {
				result = 6;
			} else {
				result = 7;
			}
			return result;
		}

		/// <summary>
		/// Lists the saved training models in a menu under the load button, leaving out the default
		/// template.
		/// </summary>
		private void button2_Click(System.Object sender, System.Windows.RoutedEventArgs e)
		{
			string[] fichiers = Directory.GetFiles("tactiques\\entrainement", "*.xml");
            context2.Items.Clear();
			
			context2.Style = (Style)FindResource("StyleContext");
			for (int i = 0; i < fichiers.Length; i++) {
                // GetFiles on the relative folder returns paths such as
                // tactiques\entrainement\name.xml, so the third part is the file name.
                string nomFichier = fichiers[i].Split(new char[]{'\\'})[2];
				// Only the text before the first dot is kept, so "a.b.xml" is listed as "a".
				string nomModele = nomFichier.Split(new char[]{'.'})[0];
				if (nomModele != "default") {
					System.Windows.Controls.MenuItem menuItem = new System.Windows.Controls.MenuItem();

                    menuItem.Header = nomModele;

                    
                    menuItem.Style = (Style)FindResource("MenuItemStyle");
					menuItem.Click += Charger_Item_Click;
                    // The Tag keeps the model name for Charger_Item_Click.
                    menuItem.Tag = nomModele;
					context2.Items.Add(menuItem);
				}
			}
			buttonCharger.ContextMenu = context2;
			ContextMenuService.SetPlacement(buttonCharger.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
			System.Windows.Point point = buttonCharger.PointToScreen(new System.Windows.Point(0, 0));
			ContextMenuService.SetPlacementRectangle(buttonCharger.ContextMenu, new Rect(point.X, point.Y, 14, buttonCharger.ActualHeight - 1));
			ContextMenuService.SetHorizontalOffset(buttonCharger.ContextMenu, 0);
			ContextMenuService.SetVerticalOffset(buttonCharger.ContextMenu, 0);
			context2.IsOpen = true;
		}

		/// <summary>
		/// Replaces the whole displayed week with the chosen model, then redraws the selected day.
		/// </summary>
		private void Charger_Item_Click(System.Object sender, System.Windows.RoutedEventArgs e)
		{
			try {
				SqlCeConnection sqlConnection1 = new SqlCeConnection(Connexion_Bdd.ConnexionString);
				sqlConnection1.Open();
                System.Windows.Controls.MenuItem mi = (System.Windows.Controls.MenuItem)sender;
				string nomModele = Convert.ToString(mi.Tag);
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.Load("tactiques\\entrainement\\" + nomModele + ".xml");
				XPathNavigator xPathNavigator = xmlDocument.CreateNavigator();
				XPathNodeIterator xPathNodeIterator;
				for (int i = 0; i <= 6; i++) {
					int jourSemaine = IndexJour(ListeDatetime[i]);
					// Each date is cleared first, taking all of the team's slots and every session
					// stored on that date.
					IDbCommand cmd7 = new SqlCeCommand("DELETE FROM DYN_equipe_train WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND quand_jour=" + ListeDatetime[i].Day + " AND quand_mois=" + ListeDatetime[i].Month + " AND quand_annee=" + ListeDatetime[i].Year, sqlConnection1);
					cmd7.ExecuteNonQuery();
					cmd7.CommandText = "DELETE FROM DYN_equipe_session WHERE date_jour=" + ListeDatetime[i].Day + " AND date_mois=" + ListeDatetime[i].Month + " AND date_annee=" + ListeDatetime[i].Year;
					cmd7.ExecuteNonQuery();
					cmd7.Dispose();
					for (int j = 1; j <= 7; j++) {
						string xpath = "/Jours/Jour[@id='" + jourSemaine + "']/Heures/Heure[@id='" + j + "']";
						xPathNodeIterator = xPathNavigator.Select(xPathNavigator.Compile(xpath));
						int type = 0;
						int autre = 0;
						int autre2 = 0;
						// An hour with no node in the file stays empty after the clear.
						if (xPathNodeIterator.Count != 0) {
							xPathNodeIterator.MoveNext();
							xPathNodeIterator.Current.MoveToFirstChild();
							type = Convert.ToInt32(xPathNodeIterator.Current.Value);
							xPathNodeIterator.Current.MoveToNext();
							autre = Convert.ToInt32(xPathNodeIterator.Current.Value);
							xPathNodeIterator.Current.MoveToNext();
							autre2 = Convert.ToInt32(xPathNodeIterator.Current.Value);
							// Type -1 marks an empty slot in the model, and no row is inserted for
							// it.
							if (type > -1) {
								IDbCommand cmd = new SqlCeCommand(string.Concat(new object[]
								{
									"INSERT INTO DYN_equipe_train (equipe_id, type,quand_jour, quand_mois, quand_annee, autre, heure,autre2) VALUES(",
									Memoire.Partie.Partie_Memoire.Equipe_id,
									",",
									type,
									", ",
									ListeDatetime[i].Day,
									", ",
									ListeDatetime[i].Month,
									", ",
									ListeDatetime[i].Year,
									",",
									autre,
									",",
									j,
									", ",
									autre2,
									")"
								}), sqlConnection1);
								cmd.ExecuteNonQuery();
								cmd.Dispose();
							}
							if (type == 3) {
								int joueurId = 0;
								int typeIndividuel = 0;
								int intensite = 0;
								int sessionId = 0;
								// Reads back the autre just stored for this slot; ExecuteScalar
								// takes the first row, which is the highest value. That value
								// becomes the session_id of the players' sessions.
								IDbCommand cmd2 = new SqlCeCommand("SELECT autre FROM DYN_equipe_train WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND heure=" + j + "AND quand_jour=" + ListeDatetime[i].Day + " AND quand_mois=" + ListeDatetime[i].Month + " AND quand_annee=" + ListeDatetime[i].Year + " ORDER BY autre DESC", sqlConnection1);
								
								sessionId = Convert.ToInt32(cmd2.ExecuteScalar());
								cmd2.Dispose();
								IDbCommand cmd3 = new SqlCeCommand("UPDATE DYN_equipe_train SET type=3, autre=" + sessionId + " WHERE equipe_id=" + Memoire.Partie.Partie_Memoire.Equipe_id + " AND heure=" + j + "AND quand_jour=" + ListeDatetime[i].Day + " AND quand_mois=" + ListeDatetime[i].Month + " AND quand_annee=" + ListeDatetime[i].Year, sqlConnection1);
								cmd3.ExecuteNonQuery();
								cmd3.Dispose();
								// Skips the model entry with id 1 and reads every real
								// individual entry.
								xpath = "/Jours/Jour[@id='" + jourSemaine + "']/Heures/Heure[@id='" + j + "']/Individuels/Individuel[@id!='1']";
								xPathNodeIterator = xPathNavigator.Select(xPathNavigator.Compile(xpath));
								while (xPathNodeIterator.MoveNext()) {
									// The cursor is cloned so that walking the children does not
									// move the iterator.
									XPathNavigator individuel = xPathNodeIterator.Current.Clone();
									individuel.MoveToFirstChild();
									joueurId = Convert.ToInt32(individuel.Value);
									individuel.MoveToNext();
									typeIndividuel = Convert.ToInt32(individuel.Value);
									individuel.MoveToNext();
									intensite = Convert.ToInt32(individuel.Value);
									IDbCommand cmd4 = new SqlCeCommand(string.Concat(new object[]
									{
										"INSERT INTO DYN_equipe_session (session_id, joueur_id, type, intensite, date_annee, date_mois, date_jour, heure) VALUES(",
										sessionId,
										", ",
										joueurId,
										", ",
										typeIndividuel,
										", ",
										intensite,
										", ",
										ListeDatetime[i].Year,
										", ",
										ListeDatetime[i].Month,
										", ",
										ListeDatetime[i].Day,
										", ",
										j,
										")"
									}), sqlConnection1);
									cmd4.ExecuteNonQuery();
									cmd4.Dispose();
								}
							}
						}
					}
				}
				// Moving to the next day and back raises the selection change twice, which redraws
				// the grids for the original day. For example, index 6 of 7 goes to 0, then back
				// to 6.
				int selectedIndex = comboBox1.SelectedIndex;
				comboBox1.SelectedIndex = (selectedIndex + 1) % comboBox1.Items.Count;
				comboBox1.SelectedIndex = selectedIndex;
				sqlConnection1.Close();
				sqlConnection1.Dispose();
			} catch (Exception ex) {
				Monitoring.Exception("mi click Item", ex);
			}
		}
	}
}

/*
 * Builds the NBA league standings view: two conference tabs, each with a whole-conference grid and
 * three division grids, filled from the local SQL Server Compact database. The constructor names
 * the tabs, wires the eight grids into a [conference][tab] array, sets their headers and tooltips,
 * then calls Remplir on the same open connection. Remplir reloads every grid with standings rows
 * and per-team scoring averages worked out from match results. Clicking a team cell opens the
 * parent control's context menu for that team.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BPM2014.SVC.Equipes;
using WELVIVO;
using MemoireLangue;
using Transverse.Helper;

namespace BPM2014
{
	public partial class classement_ligue_NBA : UserControl
	{
		/// <summary>
		/// The parent classement_ligue is kept because Remplir reads its championship id and the
		/// click handler uses its context2 menu.
		/// </summary>
		public classement_ligue_NBA(classement_ligue cl)
		{
			this._cl = cl;
			InitializeComponent();
            ressource_design.InitialiserTabControl(this.tabControl_conference, new string[]
			{
				Langue.GetStringFromResources("CONFERENCE_NBA_0"),
				Langue.GetStringFromResources("CONFERENCE_NBA_1"),
            }, null); 
			try
			{
				SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
				conne.Open();
				// Onglet Conférence 1
				string[] maNamesConférence = new string[4];
				maNamesConférence[0] = Langue.GetStringFromResources("CONFERENCE_NBA_0");
				SqlCeCommand cmd = new SqlCeCommand("SELECT id, nom FROM STA_division_infos WHERE idl=44 AND conference=0 ORDER BY id ASC", conne);
				IDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    maNamesConférence[Convert.ToInt32(dr["id"])] = Convert.ToString(dr["nom"]);
                }
                dr.Dispose();
				ressource_design.InitialiserTabControl(this.tabControl_ouest, maNamesConférence, null);
				// Onglet Conférence 2
				string[]  maNamesConférence2 = new string[4];
				maNamesConférence2[0] = Langue.GetStringFromResources("CONFERENCE_NBA_1");
				cmd = new SqlCeCommand("SELECT id, nom FROM STA_division_infos WHERE idl=44 AND conference=1 ORDER BY id ASC", conne);
				dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Conference 1 divisions are read as ids 4 to 6, and subtracting 3 maps them
                    // onto tab slots 1 to 3 (id 5 goes to slot 2).
                    int index = Convert.ToInt32(dr["id"]) - 3;
                    maNamesConférence2[index] = Convert.ToString(dr["nom"]);
                }
                dr.Dispose();
				ressource_design.InitialiserTabControl(this.tabControl_est, maNamesConférence2, null);
				// Outer index is the conference and inner index the tab, in the same order as the
				// tabs built above; Remplir and _Data use the same layout.
				this.datagrids = new System.Windows.Controls.DataGrid[2][];
				this.datagrids[0] = new System.Windows.Controls.DataGrid[]
				{
					this.dataGrid1,
					this.dataGrid2,
					this.dataGrid3,
					this.dataGrid4
				};
				this.datagrids[1] = new System.Windows.Controls.DataGrid[]
				{
					this.dataGrid5,
					this.dataGrid6,
					this.dataGrid7,
					this.dataGrid8
				};
				// Tooltips give the full column names while the headers below hold short forms;
				// column 1 has no header and an empty tooltip.
				string[] names = new string[]
				{
					Langue.GetStringFromResources("CLASSEMENT_POSITION"),
					"",
					Langue.GetStringFromResources("LISTE_COLONNE_NOM"),
					"%",
					Langue.GetStringFromResources("CLASSEMENT_VIC"),
					Langue.GetStringFromResources("CLASSEMENT_DEF"),
					Langue.GetStringFromResources("CLASSEMENT_ATT"),
					Langue.GetStringFromResources("CLASSEMENT_CON"),
				};
				for (int i = 0; i <= 1; i++)
				{
					for (int j = 0; j < 4; j++)
					{
                        ressource_design.InitialiserDataGrid(datagrids[i][j]);
						datagrids[i][j].Columns[0].Header = "°";
						datagrids[i][j].Columns[2].Header = Langue.GetStringFromResources("LISTE_NOM");
						datagrids[i][j].Columns[3].Header = "%";
						datagrids[i][j].Columns[4].Header = Langue.GetStringFromResources("ABREV_VICTOIRE");
						datagrids[i][j].Columns[5].Header = Langue.GetStringFromResources("ABREV_DEFAITE");
						datagrids[i][j].Columns[6].Header = Langue.GetStringFromResources("PTS_POUR");
						datagrids[i][j].Columns[7].Header = Langue.GetStringFromResources("PTS_CONTRE");
						datagrids[i][j].RowHeight = 35.0;
						for (int k = 0; k < names.Length; k++)
						{
							ToolTip maToolTip = new ToolTip();
							maToolTip.Content = (names[k]);
							ToolTipService.SetToolTip(datagrids[i][j].Columns[k], maToolTip);
						}
					}
				}
				// Allocated before Remplir because Remplir stores each new list into these slots.
				this._Data = new ObservableCollection<ListeEquipeClassementLigue>[2][];
				this._Data[0] = new ObservableCollection<ListeEquipeClassementLigue>[4];
				this._Data[1] = new ObservableCollection<ListeEquipeClassementLigue>[4];
                Remplir(conne);
				conne.Close();
			}
			catch (Exception ex)
			{
				Transverse.Helper.Monitoring.Exception("Probleme pour charger le classement NBA,", ex);
			}
		}
		/// <summary>
		/// Expects an open connection and the datagrids and _Data arrays set up by the constructor.
		/// </summary>
		public void Remplir(SqlCeConnection connev)
		{
			
			string txt = "";
			string order = "";
			for (int i = 0; i <= 1; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					// Division number for the query: conference 0 uses j (1 to 3) and conference 1
					// uses j+3 (4 to 6), matching the tab mapping in the constructor. For j equal
					// to 0 the value is not used.
					int campus = j;
					if (i == 1)
					{
						campus = j + 3;
					}
					// Tab 0 lists the whole conference ranked by position_conf, and the other tabs
					// one division ranked by position_div.
					if (j >= 1)
					{
						txt = " AND conf=" + i + " AND division=" + campus + " ";
						order = " ORDER BY position_div ASC";
					}
					else
					{
						txt = " AND conf=" + i + " ";
						order = " ORDER BY position_conf ASC";
					}
					IDbCommand cmd = new SqlCeCommand("SELECT position_div, position_conf, victoire, defaite, points, nom_court_equipe, DYN_classement_divisions.idt FROM DYN_classement_divisions, DYN_equipe WHERE DYN_classement_divisions.idl=" + this._cl._championnats.id + " " + txt + " AND DYN_classement_divisions.idt=DYN_equipe.id_equipe" + order, connev);
					// The old source is dropped before the new list is bound, so a reload replaces
					// the grid's rows.
					this.datagrids[i][j].ItemsSource = null;
					this.datagrids[i][j].Items.Clear();
					ObservableCollection<ListeEquipeClassementLigue> list = new ObservableCollection<ListeEquipeClassementLigue>();
					this._Data[i][j] = list;
					int position = 0;
                    IDataReader dataReader = cmd.ExecuteReader();
                    while (dataReader.Read()) 
					{
						// This rank is the row's order in this grid, counted from 1; it is not the
						// position_div column read below.
						int position_div = position + 1;
						int teamIdt = (int)dataReader["idt"];
                        int point = Convert.ToInt32(dataReader["points"]);
						int number_victory = Convert.ToInt32(dataReader["victoire"]);
						int number_defeat = Convert.ToInt32(dataReader["defaite"]);
						// Collects this team's scores in non-archived, non-cup matches of the
						// current competition, home or away.
						IDbCommand cmd2 = new SqlCeCommand("SELECT home_score, away_score, equipe_home, equipe_away FROM DYN_resultat, DYN_calendrier WHERE DYN_resultat.id_match=DYN_calendrier.match_id AND DYN_calendrier.archives=0 AND DYN_calendrier.competition_id=" + this._cl._championnats.id + " AND DYN_calendrier.coupe=0 AND (DYN_calendrier.equipe_home=" + (int)dataReader["idt"] + " OR DYN_calendrier.equipe_away=" + (int)dataReader["idt"] + ") AND DYN_calendrier.Archives=0", connev);
						IDataReader dataReaderbis = cmd2.ExecuteReader();
						int fPoints_pour = 0;
						int fPoints_contres = 0;
						int maxIter = 0;
						while (dataReaderbis.Read())
						{
                            if (Convert.ToInt32(dataReaderbis["equipe_home"]) == (int)dataReader["idt"])
                            {
                                // Matches ending exactly 30-0 or 0-30 are skipped and do not count
                                // toward the match total or the averages.
                                if (Convert.ToInt32(dataReaderbis["home_score"]) == 30 && Convert.ToInt32(dataReaderbis["away_score"]) == 0 || Convert.ToInt32(dataReaderbis["home_score"]) == 0 && Convert.ToInt32(dataReaderbis["away_score"]) == 30)
                                {
                                    continue;
                                }
                                maxIter++;
                                fPoints_pour += Convert.ToInt32(dataReaderbis["home_score"]);
                                fPoints_contres += Convert.ToInt32(dataReaderbis["away_score"]);
                            }
                            else
                            {
                                if (Convert.ToInt32(dataReaderbis["home_score"]) == 30 && Convert.ToInt32(dataReaderbis["away_score"]) == 0 || Convert.ToInt32(dataReaderbis["home_score"]) == 0 && Convert.ToInt32(dataReaderbis["away_score"]) == 30)
                                {
                                    continue;
                                }
                                maxIter++;
                                // For an away game the team's own points are away_score. Example:
                                // a 100-90 home game and a 95-85 away win give 195 for and 175
                                // against.
                                fPoints_contres += Convert.ToInt32(dataReaderbis["home_score"]);
                                fPoints_pour += Convert.ToInt32(dataReaderbis["away_score"]);
                            }
						}
						dataReaderbis.Dispose();
						cmd2.Dispose();
						double points_pour = 0.0;
						double points_contres = 0.0;
						// The averages stay 0 when no match counted, so there is no division by
						// zero. For the example above: 195/2 = 97.5 for and 175/2 = 87.5 against.
						if (maxIter > 0)
						{
							points_pour = Math.Round(Convert.ToDouble((double)fPoints_pour / (double)maxIter), 1);
							points_contres = Math.Round(Convert.ToDouble((double)fPoints_contres / (double)maxIter), 1);
						}
                        Brush fondDynamique = Utils.BrushFromColor(System.Windows.Media.Colors.Transparent);
                        // In the conference tab the first eight rows are highlighted. A team whose
                        // stored position_div is 1 (a division leader) is highlighted in any tab,
                        // even if it ranks below eighth in the conference.
                        if (j == 0 && position < 8)
                        {
						    fondDynamique = Utils.BrushFromDrawingColor(CPlay);
                        }
                        else if (Convert.ToInt32(dataReader["position_div"]) == 1)
						{
							fondDynamique = Utils.BrushFromDrawingColor(CPlay);
						}
						// Games played is victories plus defeats.
						ListeEquipeClassementLigue jcdc = new ListeEquipeClassementLigue(Equipes_SVC.RechercherEquipeParId(teamIdt, false), number_victory + number_defeat, number_victory, number_defeat, points_pour, points_contres, fondDynamique, position_div);
						list.Add(jcdc);
						position++;
					}
                    dataReader.Dispose();
					this.datagrids[i][j].ItemsSource = this._Data[i][j];
					base.DataContext = this;
				}
			}
		}
        /// <summary>
        /// Highlight colour for the rows chosen in Remplir.
        /// </summary>
        private System.Drawing.Color CPlay = System.Drawing.Color.FromArgb(204, 233, 255);
		private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			var elem = (DependencyObject)e.OriginalSource;
			// The click may land on any element inside a cell, so the handler walks up the visual
			// tree to the enclosing cell or column header. A header click, or a click on neither,
			// opens nothing.
			while (elem != null && !(elem is DataGridCell || elem is System.Windows.Controls.Primitives.DataGridColumnHeader))
			{
				elem = VisualTreeHelper.GetParent(elem);
			}
            if (elem == null)
            {
                return;
            }
			if (elem is DataGridCell)
			{
				while (elem != null && !(elem is DataGridRow))
				{
					elem = VisualTreeHelper.GetParent(elem);
				}
				DataGridRow dataGridRow = elem as DataGridRow;
				// The team id is stored in the shared frmSaisiesBoutons.Equipei before the menu
				// items are built, and the same id is passed to setMenuItems, so each menu action
				// targets the clicked row's team.
				dataGridRow.ContextMenu = this._cl.context2;
				frmSaisiesBoutons.Equipei = (dataGridRow.Item as ListeEquipeClassementLigue).Id;
				equipe_detail.setMenuItems(this._cl.context2, 
					new Action<object, System.Windows.RoutedEventArgs>(frmSaisiesBoutons._This.afficher_equipe_detail_liste), 
					new Action<object, System.Windows.RoutedEventArgs>(frmSaisiesBoutons._This.afficher_equipe_detail_liste_j),
					new Action<object, System.Windows.RoutedEventArgs>(frmSaisiesBoutons._This.afficher_espoir_liste),
					frmSaisiesBoutons.Equipei);
				this._cl.context2.IsOpen = true;
			}
		}
		private classement_ligue _cl;


		private DataGrid[][] datagrids;
		/// <summary>
		/// Holds each grid's bound rows, in the same [conference][tab] layout as datagrids, and is
		/// replaced whenever Remplir runs.
		/// </summary>
		public ObservableCollection<ListeEquipeClassementLigue>[][] _Data;
	}
}

/*
 * Builds and fills a WPF user control that shows one player's detail sheet: characteristics,
 * profile, contract, career and scout report, plus the action menus for that player. The
 * constructor loads the player through Joueurs_SVC and, when found, calls Remplir to fill every
 * tab. Remplir opens one SqlCe connection and passes it to LoadTeam, RemplirScout and
 * RemplirCarriere before closing it. Player and team ids are also written to static fields of
 * frmSaisiesBoutons, which tsm_Click and the trade and statistics menu items read later. The
 * static menu builders reach the sheet on screen through frmSaisiesBoutons.show_joueur_detail.
 * Nearly every step has its own try/catch that logs through
 * Transverse.Helper.Monitoring.Exception, so the rest of the sheet still fills.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls.DataVisualization.Charting;
using System.IO;
using System.Windows.Media.Animation;
using System.Data;
using System.Data.SqlServerCe;
using System.Reflection;
using System.ComponentModel;
using BPM2014_METIER;
using MemoireLangue;
using Memoire;
using Memoire.Partie;

using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Contrats;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Contrats;
using CONSTANTES;
using CONSTANTES.Equipes;
using BPM2014.SVC.PaysSVC;
using CONSTANTES.Championnats;

namespace BPM2014
{
	/// <summary>
	/// Description de joueur_detail.
	/// </summary>
	public partial class joueur_detail : UserControl
	{
		#region Attributs

		/// <summary>
		/// Id given to the constructor. Every per-player query and log message uses it, even when
		/// the player lookup fails.
		/// </summary>
		private int _idj = 0;
		/// <summary>
		/// Set by the constructor's lookup and null when RechercherJoueurParId finds nothing. In
		/// that case Remplir never runs, and nothing else in this class sets it again.
		/// </summary>
		public BPM2014_METIER.Joueurs.Joueur _joueur;

		/// <summary>
		/// Bar data for the four category averages. RemplirGraphique rebuilds it on each call and
		/// binds it to colonnes.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<GraphiqueValeurs> _DataGraph { set; get; }

		/// <summary>
		/// Career rows that RemplirCarriere reads from DYN_stat_archives and binds to dataGrid2.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<CarriereJoueur> _DataTitre { get; set; }

		/// <summary>
		/// One hyperlink for the team name. Remplir adds the team's short name to its inlines and
		/// places it inside label_equipe.
		/// </summary>
		public Hyperlink hpEquipe = new Hyperlink();
        /// <summary>
        /// Resource-key suffix. It is "_1" when EtatCivil.Sexe is 1 and empty otherwise, and it is
        /// appended to several Langue keys to fetch alternate wording. Remplir sets it before any
        /// of those lookups, so keys read earlier would miss the suffix.
        /// </summary>
        private string femme = "";
        /// <summary>
        /// Runs parallel to tb_rapport and is indexed by the scout report row type (0–4). Slot 1 is
        /// null because type 1 rows hold a salary, shown in label_salaire instead of a star icon.
        /// For example, a type 3 row uses pictureBox_pot and label_pot.
        /// </summary>
        public System.Windows.Controls.Image[] im_rapport;
        public System.Windows.Controls.TextBlock[] tb_rapport;
		/// <summary>
		/// Click handler supplied by the caller. It is passed to GetXamlHyperlink with the lending
		/// team's id, so the loan text links that team's name to it.
		/// </summary>
		public RoutedEventHandler _routedEquipe;

        /// <summary>
        /// Action menu opened under button3. selection and button2_Click replace its item at index
        /// 0, so it must already hold at least one item. setMenuItemsBoutonAction always puts the
        /// follow-list item in that slot.
        /// </summary>
        public ContextMenu cmenuAction;
		#endregion

		/// <summary>
		/// The player is recorded among recently consulted players before the lookup, so the id
		/// feeds the comparison submenus even if the player is not found. InitializeComponent must
		/// run first because Remplir writes to the XAML controls.
		/// </summary>
		public joueur_detail(int idj, RoutedEventHandler routedHyperlinkEquipe)
		{
            InitializeComponent();

            comparaison_joueurs.addJoueursConsultes(idj);

			_idj = idj;

			_routedEquipe = routedHyperlinkEquipe;

			// Static id read later by tsm_Click and the menu handlers. It is set before the
			// lookup, so it is current even when nothing is found.
			frmSaisiesBoutons.Joueuri = idj;

            cmenuAction = new ContextMenu();

			// The assignment sits inside the condition, so _joueur is set either way. Remplir runs
			// only for a found player; otherwise the controls keep their XAML defaults.
			if (
				(_joueur = Joueurs_SVC.RechercherJoueurParId(idj, false)) != null
			)
			{
				Remplir();
			}
		}
		
		#region Méthodes
		
		/// <summary>
		/// Fills the tabs in a fixed order. First come the header and characteristic labels. Then,
		/// on one open connection, come injury, team, attribute notes, birth details, contract,
		/// aptitude circles and mental profile. LoadTeam, RemplirScout, RemplirCarriere and
		/// RemplirGraphique run last. Separate try/catch blocks mean a failing lookup blanks only
		/// its own part.
		/// </summary>
		private void Remplir()
		{
            // Report controls indexed by row type. Slot 1 stays null in both arrays, and
            // RemplirScout checks for that before touching a slot.
            im_rapport = new Image[] { pictureBox_ble, null, pictureBox_moti, pictureBox_pot, pictureBox_reg };
            tb_rapport = new TextBlock[] { label_ble, null, label_moti, label_pot, label_reg };
            // Cleared here. RemplirScout fills it only when the report has a salary row (type 1).
            label_salaire.Text = "";
            // The suffix is set before any resource key that appends it.
            if (_joueur.EtatCivil.Sexe == 1)
            {
                femme = "_1";
            }
			try
			{
				textBlock1.Text = _joueur.EtatCivil.NomComplet;

				// Tab headers in display order: characteristics, profile, contract, career,
				// report.
				ressource_design.InitialiserTabControl(
					tabControl1, 
					new string[]{
						Langue.GetStringFromResources("JOUEUR_DETAIL_CARACTERISTIQUE") ,
						Langue.GetStringFromResources("JOUEUR_DETAIL_PROFIL"),
						Langue.GetStringFromResources("JOUEUR_DETAIL_CONTRAT") ,
						Langue.GetStringFromResources("JOUEUR_DETAIL_CARRIERE"),
						Langue.GetStringFromResources("JOUEUR_DETAIL_RAPPORT") ,
					},
					null
				);


				// The action button's caption. Remplir hides the button for retired players
				// further down.
				ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("JOUEUR_DETAIL_ACTION"));

				// Tab caractéristiques //

				textBlock2.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_POS_PREF");
				textBlock3.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_CARAC");
				label_blessure_restante.Text = "";
				// Images come from paths built as strings. The decor images are read from an
				// images folder next to the running assembly, so that folder must be deployed
				// beside the executable.
				photo.Source = Transverse.Helper.Utils.GetImageSourceFromString(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherLienPhoto(_joueur.EtatCivil.IdJoueur));
				pictureBox1.Source = Transverse.Helper.Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\terrain\\terrain_moitie.bmp");

				pays1.Source = Transverse.Helper.Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_joueur.EtatCivil.Nationalite));
				// The second nationality is shown only for a positive id. Otherwise the second
				// flag is Hidden, which keeps its layout space rather than collapsing it.
				if (_joueur.EtatCivil.Nationalite_bis > 0)
				{
					pays2.Source = Transverse.Helper.Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_joueur.EtatCivil.Nationalite_bis));
				}
				else
				{
					pays2.Visibility = Visibility.Hidden;
				}

				label_attaque.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_ATTAQUE");
				label_mental.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_MENTAL");
				label_defense.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DEFENSE");
				label_physique.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PHYSIQUE");

				moyenne.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_MOYENNE");

				label_collectif.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_COLLECTIF");
				label_sang_froid.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_SANG");
				label_placement.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PLACEMENT");
				label_influence.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_INFLUENCE");
				label_regularite.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_REGULARITE");
				label_experience.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_EXP");

				label_vitesse.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_VITESSE");
				label_endurance.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_END");
				label_detente.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DETENTE");
				label_puissance.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PUISSANCE");
				label_acc.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_ACC");
				label_explosivite.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_EXPLOSIVITE");

				label_3pts.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_3P");
				label_2pts.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_2P");
				label_lf.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_LF");
				label_dribble.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DRIBBLE");
				label_passe.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PASSE");
				label_drive.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DRIVE");
				label_int.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_INT");
				label_creation.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_CREATION");

				label_def_int.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DEF_INT");
				label_def_ext.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DEF_EXT");
				label_interception.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_INTER");
				label_reb_off.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_REB_OFF");
				label_reb_def.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_REB_DEF");
				label_contre.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_CONTRE");
				// The average rating and its label appear only for players of the user's own team
				// (Partie_Memoire.Equipe_id). Every other player's sheet hides both.
				if (_joueur.EtatCivil.IdEquipe != Partie_Memoire.Equipe_id)
				{
					moyenne.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
					note_moyenne.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
				}
				else
				{
					moyenne.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
					note_moyenne.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                }
			}
			catch (Exception e)
			{
				Transverse.Helper.Monitoring.Exception(_idj.ToString() + "Erreur debut joueur", e);
			}
			
			// This outer try covers opening the connection and every step that uses it. Anything
			// not caught by an inner block is logged here.
			try
			{
			/// ROUVRE LA CONNEXION
			SqlCeConnection connev = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
			connev.Open();

			try
			{
				try
				{
					// A Blesse value above 0 marks an injury. The same value picks the icon file,
					// so blessure_<Blesse>.bmp must exist for each value used.
					if (_joueur.Blesse > 0)
					{
						int duree = Blessures_SVC.rechercherDureeRestanteBlessure(_idj, Memoire.Partie.Partie_Memoire.DateActuelle);
						// '#nb' in the resource text is replaced by the remaining duration. A
						// duration of 3 uses the plural text with "3"; a duration of 1 or 0 uses
						// the singular text.
						if (duree > 1)
						{
							label_blessure_restante.Text = MemoireLangue.Langue.GetStringFromResources("BLESSURE_RESTANT_PLURIEL").Replace("#nb", duree.ToString());
						}
						else
						{
							label_blessure_restante.Text = MemoireLangue.Langue.GetStringFromResources("BLESSURE_RESTANT_SINGULIER").Replace("#nb", duree.ToString());
						}
						// The icon path concatenates the Blesse value directly. For example,
						// Blesse 2 loads blessure_2.bmp from the icones folder.
						pictureBox3.Source = Transverse.Helper.Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\blessure_" + _joueur.Blesse + ".bmp");
					}
					else
					{
						pictureBox3.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
					}
				}
				catch
				{
					// Any failure in the duration lookup or the icon load hides the icon and lets
					// the rest of the section continue.
					pictureBox3.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
				}

				// Retired players get no action button, so none of the action menus can be opened
				// from this sheet.
				if (_joueur.EtatCivil.Retraite == 1)
				{
					button3.Visibility = Visibility.Hidden;
				}

				// Cleared first so the hyperlink or text does not pile onto earlier content.
				label_equipe.Inlines.Clear();
				// IdEquipe 0 means no team. The label then shows retired or free-agent text with
				// Tag 0. Otherwise Tag carries the team id and the short name becomes the
				// hyperlink.
				if (_joueur.EtatCivil.IdEquipe > 0)
				{
					// Static team id read by tsm_Click when the player is dismissed.
					frmSaisiesBoutons.Equipei = _joueur.EtatCivil.IdEquipe;

					label_equipe.Tag = _joueur.EtatCivil.IdEquipe;
                    // The team name is added to the shared hpEquipe inlines. That field is created
                    // once per control, and Remplir runs once from the constructor.
                    hpEquipe.Inlines.Add(Equipes_SVC.RechercherNomCourtEquipe(_joueur.EtatCivil.IdEquipe, false));
					hpEquipe.IsEnabled = true;
					ressource_design.InitialiserHyperLink(hpEquipe);
					label_equipe.Inlines.Add(hpEquipe);
				}
				else
				{
					label_equipe.Tag = 0;
					if (_joueur.EtatCivil.Retraite == 1)
					{
						// The retired text takes the suffix; the free-agent key below does not.
						label_equipe.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_RETRAITE" + femme);
					}
					else
					{
						label_equipe.Text = Langue.GetStringFromResources("TRANSFERT_AGENT_LIBRE");
					}
				}

				// Each attribute goes through note, which shows "-" for 0 and clamps other values
				// to 1–20.
				note(_joueur.TroisPts, note_3pts);
				note(_joueur.DeuxPts, note_2pts);
				note(_joueur.LF, note_lf);
				note(_joueur.Dribble, note_dribble);
				note(_joueur.Passe, note_passe);
				note(_joueur.Penetration, note_drive);
				note(_joueur.TirInterieur, note_int);
				note(_joueur.Creation, note_creation);
				note(_joueur.DefenseInt, note_def_int);
				note(_joueur.DefenseExt, note_def_ext);
				note(_joueur.Interception, note_interception);
				note(_joueur.RebondOff, note_reb_off);
				note(_joueur.RebondDef, note_reb_def);
				note(_joueur.Contre, note_contre);
				note(_joueur.Vitesse, note_vitesse);
				note(_joueur.Endurance, note_endurance);
				note(_joueur.Detente, note_detente);
				note(_joueur.Puissance, note_puissance);
				note(_joueur.Acc, note_acc);
				note(_joueur.Explosivite, note_explosivite);

				note(_joueur.Collectif, note_collectif);
				note(_joueur.SangFroid, note_sang_froid);
				note(_joueur.Placement, note_placement);
				note(_joueur.Influence, note_influence);
				note(_joueur.Regularite, note_regularite);
				note(_joueur.Experience, note_experience);

                // The average is a double. note2 rounds it without the 0 and range handling that
                // note applies.
                note2(_joueur.MoyenneAffichage, note_moyenne);

			}
			catch (Exception e3)
			{
				Transverse.Helper.Monitoring.Exception(e3, _idj.ToString() + "Probleme au debut joueur detail detail de l'objet:" + _joueur.ToString());
			}

			// Onglet 1 //

            try
            {
                // The position text depends on both the aptitudes and Sexe, and the height is
                // formatted by Joueurs_SVC.
                label_poste.Text = Joueurs_SVC.GetPosteTextuelString(_joueur.Aptitudes, _joueur.EtatCivil.Sexe);
                label_taille.Text = Joueurs_SVC.GetTailleString(_joueur.EtatCivil.Taille);

                DateTime date_naiss = _joueur.EtatCivil.DateNaissance;
                // The birth line reads "<born> dd/MM/yyyy (<age> <years>)". The birth date uses a
                // fixed day/month/year pattern, while contract dates below follow the current
                // culture.
                label_naissance.Text = Langue.GetStringFromResources("DATE_NAISSANCE_NE") + " " + date_naiss.ToString("dd/MM/yyyy");
                label_naissance.Text += " (" + _joueur.EtatCivil.Age + " " + Langue.GetStringFromResources("GENERAL_ANS") + ")";

                // " <at> place" is appended only for a non-empty birthplace. An empty string
                // leaves just the date and the age.
                if (_joueur.EtatCivil.Lieu_naissance.Length > 0)
                {
                    label_naissance.Text += " " + Langue.GetStringFromResources("DATE_NAISSANCE_A") + " " + _joueur.EtatCivil.Lieu_naissance;
                }
                // Onglet 2 //

                label8.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DEBUT") + " :";
                // Field captions for the contract tab, each followed by " :".
                label10.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_FIN") + " :";
                label12.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_SALAIRE") + " :";
                label14.Text = Langue.GetStringFromResources("LABEL_STATUT") + " :";
                label16.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_AUGMENTATION") + " :";
                label18.Text = Langue.GetStringFromResources("LABEL_CLAUSE") + " :";

                /// VERFICIE SI LE JOUEURE EST PRET
                if (_joueur.EtatCivil.IdEquipe != 0 && Contrats_SVC.IsJoueurPrete(_joueur.EtatCivil.IdEquipe, _idj))
                {

                    // Runs only for a player who has a team and is on loan. The && check skips
                    // IsJoueurPrete when IdEquipe is 0.
                    string textePret = Langue.GetStringFromResources("JOUEUR_DETAIL_PRET" + femme);
                    // The lending team comes from PretService. In the loan text, the "#t1"
                    // placeholder becomes a hyperlink with that team's short name, wired to
                    // _routedEquipe with its id.
                    int equipePretId = PretService.GetEquipeQuiPrete(_idj, _joueur.EtatCivil.IdEquipe);
                    string[] paramNomPret = new string[] { Equipes_SVC.RechercherNomCourtEquipe(equipePretId, false) };
                    string[] linkVarPret = { "#t1" };
                    int[] paramIdPret = new int[] { equipePretId };
                    RoutedEventHandler[] actionPret = new RoutedEventHandler[] { _routedEquipe };

                    Span hiPret = Transverse.Helper.Utils.GetXamlHyperlink(textePret, linkVarPret, paramNomPret, actionPret, paramIdPret);
                    // Cleared before adding so the span appears only once.
                    label_pret.Inlines.Clear();
                    label_pret.Inlines.Add(hiPret);

                }

                // With no team, the contract grid is hidden and the contract tab is collapsed out
                // of the tab strip. The same happens when no current contract is found.
                if (_joueur.EtatCivil.IdEquipe == 0)
                {
                    grid2.Visibility = System.Windows.Visibility.Hidden;
                    tabItem3.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    grid2.Visibility = System.Windows.Visibility.Visible;
                    // Only the contract currently in force is read. A null result takes the hiding
                    // branch below.
                    ContratJoueur ct = Contrats_SVC.RechercherContratJoueurEnCours(_idj);
                    if (ct != null)
                    {
                        
                        try
                        {
                            // Contract dates are rebuilt from separate year, month and day fields.
                            // An invalid combination makes the DateTime constructor throw, and
                            // both date labels are then left empty.
                            DateTime dated = new DateTime(ct.debut_annee, ct.debut_mois, ct.debut_jour);
                            DateTime datef = new DateTime(ct.fin_annee, ct.fin_mois, ct.fin_jour);
                            label9.Text = dated.ToString("d", System.Globalization.CultureInfo.CurrentCulture);
                            label11.Text = datef.ToString("d", System.Globalization.CultureInfo.CurrentCulture);
                        }
                        catch
                        {
                            label9.Text = "";
                            label11.Text = "";
                        }
                        // ct.salaire is shown as the monthly amount; the annual figure is
                        // salaire*12. Both go through Calculs.Devise and Convert.ToInt32. For
                        // example, salaire 5000 shows Devise(60000) per year and Devise(5000) per
                        // month, each with the currency abbreviation.
                        int salAnneEuro = Convert.ToInt32(Calculs.Devise(ct.salaire * 12,0));
                        label13.Text = Transverse.Helper.Utils.Pointf(salAnneEuro) + Calculs.DeviseStrAbrev() + Langue.GetStringFromResources("STAFF_PAR_AN") + " (" + Transverse.Helper.Utils.Pointf(Convert.ToInt32(Calculs.Devise(ct.salaire,0))) + Calculs.DeviseStrAbrev() + " " + Langue.GetStringFromResources("PAR_MOIS") + ")";

                        string[] lstStatut = new string[] { Langue.GetStringFromResources("COMBO_STAR"), Langue.GetStringFromResources("COMBO_TITULAIRE"), Langue.GetStringFromResources("COMBO_TITU"), Langue.GetStringFromResources("COMBO_6" + femme), Langue.GetStringFromResources("COMBO_REMP" + femme), Langue.GetStringFromResources("COMBO_ROT"), Langue.GetStringFromResources("COMBO_ESP" + femme) };
                        // ct.statut indexes the seven labels above, so it must be 0–6. Any other
                        // value throws IndexOutOfRangeException. That is caught below, and the
                        // raise and clause labels stay unfilled.
                        label15.Text = lstStatut[ct.statut];
                        label17.Text = ct.augmentation_annuelle + "%";
                        // A clause of 0 shows the "none" text. Any other amount is converted with
                        // Devise and formatted as a 64-bit value.
                        if (ct.clause_liberatoire == 0)
                        {
                            label19.Text = Langue.GetStringFromResources("PROMESSE_AUCUNE");
                        }
                        else
                        {
                            label19.Text = Transverse.Helper.Utils.Pointf(Convert.ToInt64(Calculs.Devise(ct.clause_liberatoire,0))) + " " + Calculs.DeviseStrAbrev();
                        }
                    }
                    else
                    {
                        grid2.Visibility = System.Windows.Visibility.Hidden;
                        tabItem3.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(_idj.ToString() + "Erreur joueur detail 2", e);
            }

			// Onglet 3 //

			try
			{
				// Each of the five aptitude circles is 22×22 at a fixed canvas position. Its
				// colour follows one banding: exactly 100 gets the first RGB colour, 80–99 the
				// second, 60–79 orange, 40–59 red, and below 40 the circle is hidden. For example,
				// Aptitude_meneur 85 colours oval1 with the second RGB colour.
				oval1.Width = 22;
				oval1.Height = 22;
				Canvas.SetLeft(oval1, 84);
				Canvas.SetTop(oval1, 36);
				if (_joueur.Aptitudes.Aptitude_meneur == 100)
				{
					oval1.Fill = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(0, 255, 29));
					oval1.Stroke = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(0, 255, 29));
				}
				else if (_joueur.Aptitudes.Aptitude_meneur >= 80)
				{
					oval1.Fill = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(164, 255, 7));
					oval1.Stroke = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(164, 255, 7));
				}
				else if (_joueur.Aptitudes.Aptitude_meneur >= 60)
				{
					oval1.Fill = Transverse.Helper.Utils.BrushFromColor(Colors.Orange);
					oval1.Stroke = Transverse.Helper.Utils.BrushFromColor(Colors.Orange);
				}
				else if (_joueur.Aptitudes.Aptitude_meneur >= 40)
				{
					oval1.Fill = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
					oval1.Stroke = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
				}
				else
				{
					oval1.Visibility = Visibility.Hidden;
				}

				// Same bands and colours as oval1; only the aptitude, the circle and its position
				// differ.
				oval2.Width = 22;
				oval2.Height = 22;
				Canvas.SetLeft(oval2, 203);
				Canvas.SetTop(oval2, 61);
				if (_joueur.Aptitudes.Aptitude_arriere == 100)
				{
					oval2.Fill = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(0, 255, 29));
					oval2.Stroke = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(0, 255, 29));
				}
				else if (_joueur.Aptitudes.Aptitude_arriere >= 80)
				{
					oval2.Fill = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(164, 255, 7));
					oval2.Stroke = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(164, 255, 7));
				}
				else if (_joueur.Aptitudes.Aptitude_arriere >= 60)
				{
					oval2.Fill = Transverse.Helper.Utils.BrushFromColor(Colors.Orange);
					oval2.Stroke = Transverse.Helper.Utils.BrushFromColor(Colors.Orange);
				}
				else if (_joueur.Aptitudes.Aptitude_arriere >= 40)
				{
					oval2.Fill = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
					oval2.Stroke = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
				}
				else
				{
					oval2.Visibility = Visibility.Hidden;
				}

				oval3.Width = 22;
				oval3.Height = 22;
				Canvas.SetLeft(oval3, 35);
				Canvas.SetTop(oval3, 109);
				if (_joueur.Aptitudes.Aptitude_ailier == 100)
				{
					oval3.Fill = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(0, 255, 29));
					oval3.Stroke = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(0, 255, 29));
				}
				else if (_joueur.Aptitudes.Aptitude_ailier >= 80)
				{
					oval3.Fill = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(164, 255, 7));
					oval3.Stroke = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(164, 255, 7));
				}
				else if (_joueur.Aptitudes.Aptitude_ailier >= 60)
				{
					oval3.Fill = Transverse.Helper.Utils.BrushFromColor(Colors.Orange);
					oval3.Stroke = Transverse.Helper.Utils.BrushFromColor(Colors.Orange);
				}
				else if (_joueur.Aptitudes.Aptitude_ailier >= 40)
				{
					oval3.Fill = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
					oval3.Stroke = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
				}
				else
				{
					oval3.Visibility = Visibility.Hidden;
				}

				oval4.Width = 22;
				oval4.Height = 22;
				Canvas.SetLeft(oval4, 170);
				Canvas.SetTop(oval4, 103);
				if (_joueur.Aptitudes.Aptitude_interieur == 100)
				{
					oval4.Fill = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(0, 255, 29));
					oval4.Stroke = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(0, 255, 29));
				}
				else if (_joueur.Aptitudes.Aptitude_interieur >= 80)
				{
					oval4.Fill = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(164, 255, 7));
					oval4.Stroke = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(164, 255, 7));
				}
				else if (_joueur.Aptitudes.Aptitude_interieur >= 60)
				{
					oval4.Fill = Transverse.Helper.Utils.BrushFromColor(Colors.Orange);
					oval4.Stroke = Transverse.Helper.Utils.BrushFromColor(Colors.Orange);
				}
				else if (_joueur.Aptitudes.Aptitude_interieur >= 40)
				{
					oval4.Fill = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
					oval4.Stroke = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
				}
				else
				{
					oval4.Visibility = Visibility.Hidden;
				}

				oval5.Width = 22;
				oval5.Height = 22;
				Canvas.SetLeft(oval5, 74);
				Canvas.SetTop(oval5, 163);
				if (_joueur.Aptitudes.Aptitude_pivot == 100)
				{
					oval5.Fill = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(0, 255, 29));
					oval5.Stroke = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(0, 255, 29));
				}
				else if (_joueur.Aptitudes.Aptitude_pivot >= 80)
				{
					oval5.Fill = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(164, 255, 7));
					oval5.Stroke = Transverse.Helper.Utils.BrushFromColor(Color.FromRgb(164, 255, 7));
				}
				else if (_joueur.Aptitudes.Aptitude_pivot >= 60)
				{
					oval5.Fill = Transverse.Helper.Utils.BrushFromColor(Colors.Orange);
					oval5.Stroke = Transverse.Helper.Utils.BrushFromColor(Colors.Orange);
				}
				else if (_joueur.Aptitudes.Aptitude_pivot >= 40)
				{
					oval5.Fill = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
					oval5.Stroke = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
				}
				else
				{
					oval5.Visibility = Visibility.Hidden;
				}


				// The type caption takes the suffix; the other three captions do not.
				label_type.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PROFIL_TYPE" + femme) + " :";
				label2.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PROFIL_PROFIL") + " :";
				label4.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PROFIL_COMPOR") + " :";
				label6.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PROFIL_MENTAL") + " :";

				// Keys are built from the numeric profile fields. For example, Type_joueur 2 reads
				// "TYPE_2", and the JEU_ and COMPORTEMENT_ keys also take the suffix, so each
				// value needs a matching resource.
				label1.Text = Langue.GetStringFromResources("TYPE_" + _joueur.Mental.Type_joueur);
				label3.Text = Langue.GetStringFromResources("JEU_" + _joueur.Mental.Caractere_jeu + femme);
				label5.Text = Langue.GetStringFromResources("COMPORTEMENT_" + _joueur.Mental.Caractere_comportement + femme);
				
				int mental = _joueur.Mental.Caractere_mental;
				string strMental = "";

				// Caractere_mental is grouped into three keys: up to 7, 8–14, and above 14. For
				// example, 10 reads "MENTAL_1" plus the suffix, and 15 reads "MENTAL_2".
				if (mental <= 7)
				{
					strMental = Langue.GetStringFromResources("MENTAL_0" + femme);
				}
				else if (mental <= 14)
				{
					strMental = Langue.GetStringFromResources("MENTAL_1" + femme);
				}
				else
				{
					strMental = Langue.GetStringFromResources("MENTAL_2" + femme);
				}
				label7.Text = strMental;

			}
			catch (Exception e)
			{
				Transverse.Helper.Monitoring.Exception(_idj.ToString() + "Erreur joueur 3", e);
			}

			// LoadTeam can delete signed contracts before the report, career and chart are filled.
			// The first three calls share connev, which must stay open until RemplirCarriere
			// returns; RemplirGraphique does not use it.
			LoadTeam(connev);
			RemplirScout(connev); // Onglet 4 : Rapport
			RemplirCarriere(connev, _idj);
			RemplirGraphique();

			connev.Close();
			connev.Dispose();
			}
			catch (Exception er)
			{
				Transverse.Helper.Monitoring.Exception("joueur detail Erreur 12", er);
			}

		}

		/// <summary>
		/// Rempli le rapport du scout
		/// </summary>
		/// <param name="connev"></param>
		private void RemplirScout(SqlCeConnection connev)
		{
			// Fills the report tab for this player as seen by the user's team
			// (Partie_Memoire.Equipe_id). Only rows dated up to the current game date count. The
			// method counts report rows, then reads the observation period from DYN_observer, then
			// the salary row (type 1), then the rating rows (other types). Whatever has no data is
			// hidden.
			try
			{
				/// on cache les images
				for (int i = 0; i <= 4; i++)
				{
					// Slot 1 is skipped because it is null. All icons and texts start hidden, and
					// only rating rows found later are shown again.
					if (im_rapport[i] != null)
					{
						im_rapport[i].Visibility = Visibility.Hidden;
						tb_rapport[i].Visibility = Visibility.Hidden;
					}
				}
				// Existence check. If there is no report row up to the current date, the "no
				// report" text is shown and the rating grid is hidden.
				IDbCommand comm = new SqlCeCommand("SELECT COUNT(*) FROM DYN_rapport_observer WHERE joueur_id=@joueur_id AND equipe_id=@equipe_id AND date<=@date", connev);
				comm.Parameters.Add(new SqlCeParameter("@joueur_id", _idj));
				comm.Parameters.Add(new SqlCeParameter("@equipe_id", Partie_Memoire.Equipe_id));
				SqlCeParameter p1 = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
				p1.Value = Partie_Memoire.DateActuelle;
				comm.Parameters.Add(p1);
				int nb = Convert.ToInt32(comm.ExecuteScalar());
				if (nb > 0)
				{
					/// on recherche les infos pour l'equipe
					int id_rapport = 0;
					// Defaults used when no observation row matches. id_rapport then stays 0, and
					// both dates show the current game date.
					DateTime date_debut = Partie_Memoire.DateActuelle;
					DateTime date_fin = Partie_Memoire.DateActuelle;
					int fin = 0;
					IDbCommand comm2 = new SqlCeCommand("SELECT * FROM DYN_observer WHERE joueur_id=@joueur_id AND equipe_id=@equipe_id", connev);
					comm2.Parameters.Add(new SqlCeParameter("@joueur_id", _idj));
					comm2.Parameters.Add(new SqlCeParameter("@equipe_id", Partie_Memoire.Equipe_id));
					IDataReader reader2 = comm2.ExecuteReader();
					while (reader2.Read())
					{
						// When several observation rows match, each one overwrites these values,
						// so the last row read is kept.
						id_rapport = Convert.ToInt32(reader2["id"]);
						date_debut = Convert.ToDateTime(reader2["date_debut"]);
						date_fin = Convert.ToDateTime(reader2["date_fin"]);
						fin = Convert.ToInt32(reader2["fin"]);
					}
					reader2.Dispose();
					// The start date is always shown. The end date is appended only when fin is 1.
					textBlock_rapport.Text = Langue.GetStringFromResources("RAPPORT_DEBUT") + " " + date_debut.ToString("d", System.Globalization.CultureInfo.CurrentCulture);
					if (fin == 1)
					{
						textBlock_rapport.Text += " " + Langue.GetStringFromResources("RAPPORT_FIN") + " " + date_fin.ToString("d", System.Globalization.CultureInfo.CurrentCulture);
					}
					
					/// on recherche le salaire
					IDbCommand comm3 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_rapport_observer WHERE id=@id AND type=1 AND date<=@date", connev);
					// Salary rows are the type 1 rows of this report id. They are counted first
					// and read only when at least one exists.
					comm3.Parameters.Add(new SqlCeParameter("@id", id_rapport));
					SqlCeParameter p2 = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
					p2.Value = Partie_Memoire.DateActuelle;
					comm3.Parameters.Add(p2);
					if (Convert.ToInt32(comm3.ExecuteScalar()) > 0)
					{
						label_salaire.Text = "";
						IDbCommand comm4 = new SqlCeCommand("SELECT * FROM DYN_rapport_observer WHERE id=@id AND type=1 AND date<=@date", connev);
						comm4.Parameters.Add(new SqlCeParameter("@id", id_rapport));
						SqlCeParameter p3 = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
						p3.Value = Partie_Memoire.DateActuelle;
						comm4.Parameters.Add(p3);
						IDataReader reader4 = comm4.ExecuteReader();
						// Each salary row overwrites the label, so the last one read is shown.
						// info holds the amount, converted with Devise and followed by the
						// currency abbreviation and the per-month text.
						while (reader4.Read())
						{
							int id_rapport_reponse = Convert.ToInt32(reader4["type"]);
							if (femme.Length > 0)
							{
								label_salaire.Text = Langue.GetStringFromResources("RAPPORT_SALAIRE" + femme + "1") + " " + (Transverse.Helper.Utils.Pointf(Convert.ToInt32(Calculs.Devise(Convert.ToInt32(reader4["info"]),0)))) + " " + Calculs.DeviseStrAbrev() + " " + Langue.GetStringFromResources("PAR_MOIS");
							}
							else
							{
								label_salaire.Text = Langue.GetStringFromResources("RAPPORT_SALAIRE" + femme + "1") + " " + (Transverse.Helper.Utils.Pointf(Convert.ToInt32(Calculs.Devise(Convert.ToInt32(reader4["info"]), 0)))) + " " + Calculs.DeviseStrAbrev() + " " + Langue.GetStringFromResources("PAR_MOIS");
							}

						}
						reader4.Dispose();
						comm4.Dispose();
					}
					else
					{
						// With no salary row, the label is hidden instead of left empty.
						label_salaire.Visibility = System.Windows.Visibility.Hidden;
					}
					comm3.Dispose();

                    /// On recherche les notes
                    IDbCommand comm5 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_rapport_observer WHERE id=@id AND type!=1 AND date<=@date", connev);
                    // Ratings are every non-salary row of the same report up to the current date.
                    comm5.Parameters.Add(new SqlCeParameter("@id", id_rapport));
                    SqlCeParameter p4 = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                    p4.Value = Partie_Memoire.DateActuelle;
                    comm5.Parameters.Add(p4);
					if (Convert.ToInt32(comm5.ExecuteScalar()) > 0)
					{
						IDbCommand comm6 = new SqlCeCommand("SELECT * FROM DYN_rapport_observer WHERE id=@id AND type!=1 AND date<=@date", connev);
						comm6.Parameters.Add(new SqlCeParameter("@id", id_rapport));
						SqlCeParameter p5 = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
						p5.Value = Partie_Memoire.DateActuelle;
						comm6.Parameters.Add(p5);
						IDataReader reader6 = comm6.ExecuteReader();
						// j is the grid row. Each rating row read takes the next row in read
						// order, so shown ratings stack from row 0. j also advances when a type
						// has no controls, which leaves that grid row empty.
						int j = 0;
						while (reader6.Read())
						{
							int id_rapport_reponse = Convert.ToInt32(reader6["type"]);
							int note_rapport = Convert.ToInt32(reader6["info"]);
							// The type indexes the five-slot arrays. Type 1 is excluded by the
							// query, and a type above 4 throws, which ends the method in the catch
							// below.
							if (tb_rapport[id_rapport_reponse] != null && im_rapport[id_rapport_reponse] != null)
							{
								tb_rapport[id_rapport_reponse].Visibility = Visibility.Visible;
								im_rapport[id_rapport_reponse].Visibility = Visibility.Visible;
								
								tb_rapport[id_rapport_reponse].Text = Langue.GetStringFromResources("RAPPORT_I_" + id_rapport_reponse.ToString());
								Grid.SetRow(im_rapport[id_rapport_reponse], j);
								Grid.SetRow(tb_rapport[id_rapport_reponse], j);
								// Ratings above 20 are capped at 20 before NbEtoilesPotentiel
								// picks the etoile<n>.png image. For example, 23 is treated as 20.
								if (note_rapport > 20)
								{
									note_rapport = 20;
								}
                                
								im_rapport[id_rapport_reponse].Source = Transverse.Helper.Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\etoile" + Transverse.Helper.Utils.NbEtoilesPotentiel(note_rapport)+".png");
							}
							j++;
						}
						reader6.Dispose();
						comm6.Dispose();
					}
					else
					{
						// A report exists but has no ratings, so the whole rating grid is hidden.
						grid_rapport.Visibility = Visibility.Hidden;
					}
					comm5.Dispose();
				}
				else
				{
					textBlock_rapport.Text = Langue.GetStringFromResources("RAPPORT_AUCUN" + femme);
					grid_rapport.Visibility = Visibility.Hidden;
				}
				comm.Dispose();
			}
			catch (Exception er)
			{
				Transverse.Helper.Monitoring.Exception(er, "joueur_detail > RemplirScout( " + _idj + ")");
			}
        }

		private void RemplirGraphique()
		{
			// Unbinding first makes the series take the new collection assigned below.
			colonnes.ItemsSource = null;
			_DataGraph = new System.Collections.ObjectModel.ObservableCollection<GraphiqueValeurs>();
			// The bars are the attack, defence, mental and physical averages from
			// _joueur.Attributs. Each label is the first three characters of the localized name
			// plus ".", so a name "Abcdef" gives "Abc.". A name shorter than three characters
			// makes Substring throw.
			_DataGraph.Add(new GraphiqueValeurs(_joueur.Attributs.GetMoyenneAttaque(), Langue.GetStringFromResources("JOUEUR_DETAIL_ATTAQUE").Substring(0, 3) + "."));
			_DataGraph.Add(new GraphiqueValeurs(_joueur.Attributs.GetMoyenneDefense(), Langue.GetStringFromResources("JOUEUR_DETAIL_DEFENSE").Substring(0, 3) + "."));
			_DataGraph.Add(new GraphiqueValeurs(_joueur.Attributs.GetMoyenneMental(), Langue.GetStringFromResources("JOUEUR_DETAIL_MENTAL").Substring(0, 3) + "."));
			_DataGraph.Add(new GraphiqueValeurs(_joueur.Attributs.GetMoyennePhysique(), Langue.GetStringFromResources("JOUEUR_DETAIL_PHYSIQUE").Substring(0, 3) + "."));
			colonnes.ItemsSource = _DataGraph;
            
			// Sets a tooltip with empty content on colonnes.
			ToolTip a = new ToolTip();
			a.Content = "";
			ToolTipService.SetToolTip(colonnes, a);
			colonnes.UpdateLayout();
		}

		/// <summary>
		/// Dismiss handler for the action menu. It uses the static Joueuri and Equipei rather than
		/// _idj, so it acts on the ids last written by the constructor, Remplir or
		/// setMenuItemsBoutonAction. The compensation from PrixLicencier appears in the
		/// confirmation text, and the same value is passed to LicencierJoueur.
		/// </summary>
		private void tsm_Click(object sender, RoutedEventArgs e)
		{
			try
			{
			try
			{
				SqlCeConnection connev = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
				connev.Open();
				int indemnite_recue = VirerJoueur.PrixLicencier(frmSaisiesBoutons.Joueuri, frmSaisiesBoutons.Equipei);
				bool? result = frmSaisiesBoutons.Afficher_pop_up(0,Langue.GetStringFromResources("LICENCIER_0" + femme) + " " + Convert.ToInt32(Calculs.Devise(indemnite_recue,0)) + " " + Calculs.DeviseStrAbrev() + ". " + Langue.GetStringFromResources("LICENCIER_1" + femme), Langue.GetStringFromResources("LICENCIER"));
				// Only an explicit true from the pop-up dismisses. False or null leaves the player
				// untouched.
				if (result==true)
				{
					VirerJoueur.LicencierJoueur(connev, frmSaisiesBoutons.Joueuri, frmSaisiesBoutons.Equipei, indemnite_recue);
					// Ticked only after LicencierJoueur returns. If that call throws, the box
					// stays unticked and the error is logged.
					checkBox1.IsChecked = true;
				}
				connev.Close();
			}
			catch (Exception er)
			{
				Transverse.Helper.Monitoring.Exception("joueur_detail > tsm_click", er);
			}
			}
			catch (Exception er2)
			{
				Transverse.Helper.Monitoring.Exception("Probleme pour virer", er2);
			}
		}

        /// <summary>
        /// Fills no team display. When rechercherContratsSignesJoueur returns more than one signed
        /// contract, supprimerContratsSignesJoueur runs on the shared connection. This happens
        /// whether or not IdEquipe is 0; with zero or one contract, nothing is deleted.
        /// </summary>
        public void LoadTeam(SqlCeConnection connev)
        {
            try
            {
            try
            {
				if (_joueur.EtatCivil.IdEquipe == 0)
				{
					if (Contrats_SVC.rechercherContratsSignesJoueur(_idj).Count > 1)
					{
						
						Contrats_SVC.supprimerContratsSignesJoueur(_idj, connev);
					}
				}
				else
				{
					if (Contrats_SVC.rechercherContratsSignesJoueur(_idj).Count > 1)
					{
						Contrats_SVC.supprimerContratsSignesJoueur(_idj, connev);
					}
				}
            }
            catch (Exception er)
            {
				Transverse.Helper.Monitoring.Exception("Erreur load team joueur", er);
            }
            }
            catch (Exception er2)
            {
				Transverse.Helper.Monitoring.Exception("Probleme pour afficher lequipe", er2);
            }
        }

		/// <summary>
		/// Follow-list toggle. A followed player is removed and an unfollowed one is added. Item 0
		/// of cmenuAction is then swapped for a new item that calls this method again and whose
		/// header offers the opposite action: JOUEUR_DETAIL_SELECTION after removal,
		/// JOUEUR_DETAIL_MSELECTION after adding.
		/// </summary>
		public void selection(object sender, RoutedEventArgs e)
		{
			try
			{
				if (ListeSuivi.isJoueurSuivi(_idj))
				{
					ListeSuivi.retirerJoueurSuivi(_idj);
					MenuItem mi = new MenuItem();
					mi.Click += selection;
					mi.Header = Langue.GetStringFromResources("JOUEUR_DETAIL_SELECTION");
					// Assigning index 0 needs an existing item there. On an empty menu the
					// assignment throws and is logged.
					cmenuAction.Items[0] = mi;
				}
				else
				{
					ListeSuivi.ajouterJoueurSuivi(_idj);
					MenuItem mi = new MenuItem();
					mi.Click += selection;
					mi.Header = Langue.GetStringFromResources("JOUEUR_DETAIL_MSELECTION");
					cmenuAction.Items[0] = mi;
				}
			}
			catch (Exception er)
			{
				Transverse.Helper.Monitoring.Exception("selection joueur detail", er);
			}
		}
		#endregion

		/// <summary>
		/// Opens the action menu under button3. Item 0 is rebuilt from the current follow state, so
		/// its header is right even if the follow list changed elsewhere.
		/// </summary>
		private void button2_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The menu is detached while item 0 is replaced and reattached before its
				// placement is set.
				button3.ContextMenu = null;
                if (ListeSuivi.isJoueurSuivi(_idj))
                {
                    MenuItem mi = new MenuItem();
                    mi.Click += selection;
                    mi.Header = Langue.GetStringFromResources("JOUEUR_DETAIL_MSELECTION");
                    mi.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    cmenuAction.Items[0] = mi;
                }
                else
                {
                    MenuItem mi = new MenuItem();
                    mi.Click += selection;
                    mi.Header = Langue.GetStringFromResources("JOUEUR_DETAIL_SELECTION");
                    mi.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    cmenuAction.Items[0] = mi;
                }
				button3.ContextMenu = cmenuAction;
				ContextMenuService.SetPlacement(button3.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
				// Placement is Bottom, with a rectangle at the button's screen origin that is 14
				// wide and ActualHeight−1 tall, and zero offsets. Setting IsOpen opens the menu
				// straight away from this click handler.
				Point p = button3.PointToScreen(new Point(0, 0));
				ContextMenuService.SetPlacementRectangle(button3.ContextMenu, new Rect(p.X, p.Y, 14, button3.ActualHeight - 1));
				ContextMenuService.SetHorizontalOffset(button3.ContextMenu, 0);
				ContextMenuService.SetVerticalOffset(button3.ContextMenu, 0);
				button3.ContextMenu.IsOpen = true;
			}
			catch (Exception er)
			{
				Transverse.Helper.Monitoring.Exception(er, this.GetType().ToString() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
			}
        }
        
        /// <summary>
        /// Rebuilds the given menu from scratch for player idj and sets the static Joueuri. The
        /// follow-list item always goes first, because selection and button2_Click replace index 0.
        /// The follow and dismiss items call methods on frmSaisiesBoutons.show_joueur_detail, the
        /// sheet currently shown.
        /// </summary>
        public static void setMenuItemsBoutonAction(ContextMenu cmenuAction, Action<object, RoutedEventArgs> afficherObserverListe, Action<object, RoutedEventArgs> afficherTransfertListe, int sexe, int idj)
        {
            try
            {
                frmSaisiesBoutons.Joueuri = idj;
                cmenuAction.Items.Clear();
				cmenuAction.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                MenuItem mi_fiche = new MenuItem();
                mi_fiche.Header = Langue.GetStringFromResources("JOUEUR_DETAIL_SELECTION");
				mi_fiche.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mi_fiche.Click += frmSaisiesBoutons.show_joueur_detail.selection;
                cmenuAction.Items.Add(mi_fiche);

                // Observer, transfer and dismiss items need a user team (Equipe_id above 0). The
                // statistics and comparison items are added without that condition.
                if (Partie_Memoire.Equipe_id > 0)
                {
                    string femme = "";
                    if (sexe == 1)
                    {
                        femme = "_1";
                    }
                    MenuItem mi_obs = new MenuItem();
                    mi_obs.Header = Langue.GetStringFromResources("LISTE_OBSERVER" + femme);
					mi_obs.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
					mi_obs.Click += new RoutedEventHandler(afficherObserverListe);
                    cmenuAction.Items.Add(mi_obs);

                    if (Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false).TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO)
                    {
                        // Transfer items exist only when the user's team type is EQUIPE_PRO. The
                        // player's league counts as special when his team's championnat is ID_NBA
                        // or ID_NCAA. A player with no team (idEquipeJ 0) never counts as special.
                        int idEquipeJ = Joueurs_SVC.RechercherEquipeIdJoueur(idj, false);
                        
                        int LigueJoueur2 = 0;
                        bool ligueParticuliere = false;
                        if (idEquipeJ != 0)
                        {
                            int LigueJoueur = Equipes_SVC.RechercherChampionnatIdFromEquipe(idEquipeJ, false);
                            LigueJoueur2 = LigueJoueur;
                            if (LigueJoueur == Championnats_CONSTANTES.ID_NBA || LigueJoueur2 == Championnats_CONSTANTES.ID_NCAA)
                            {
                                ligueParticuliere = true;
                            }
                        }
                        // A non-special league gets the transfer list. In a special league, the
                        // item is added only when frmSaisiesBoutons.LigueJoueur is ID_NBA. It
                        // opens the transfer list when the player is on the user's own team and
                        // afficher_trade_joueur otherwise. Any other special case adds no transfer
                        // item.
                        if (!ligueParticuliere)
                        {
                            // si on est FFL
                            // on affiche toujours la liste de tous les transferts
                            MenuItem mi_tran0 = new MenuItem();
                            mi_tran0.Header = Langue.GetStringFromResources("LISTE_TRAN");
                            mi_tran0.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                            mi_tran0.Click += new RoutedEventHandler(afficherTransfertListe);
                            cmenuAction.Items.Add(mi_tran0);
                        }
                        // vient d'un club Big3 ?
                        else if (frmSaisiesBoutons.LigueJoueur == Championnats_CONSTANTES.ID_NBA)
                        {
                            if (idEquipeJ == Partie_Memoire.Equipe_id)
                            {
                                // il vient d'un big3
                                // on affiche la liste de tous les transferts
                                MenuItem mi_tran4 = new MenuItem();
                                mi_tran4.Header = Langue.GetStringFromResources("LISTE_TRAN");
								mi_tran4.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
								mi_tran4.Click += new RoutedEventHandler(afficherTransfertListe);
                                cmenuAction.Items.Add(mi_tran4);
                            }
                            else
                            {
                                // il vient d'un autre club
                                // on affiche la fonction transfert
                                MenuItem mi_tran1 = new MenuItem();
                                mi_tran1.Header = Langue.GetStringFromResources("LISTE_TRAN");
								mi_tran1.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
								mi_tran1.Click += new RoutedEventHandler(frmSaisiesBoutons._This.afficher_trade_joueur);
                                cmenuAction.Items.Add(mi_tran1);

                            }
                        }
                    }

                    try
                    {
                        // The dismiss item appears only for a player of the user's own
                        // professional team. The check reads the shown sheet's _joueur, and any
                        // failure just leaves the item out.
                        if ((Partie_Memoire.Equipe_id == frmSaisiesBoutons.show_joueur_detail._joueur.EtatCivil.IdEquipe) && (Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false).TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO))
                        {

                            MenuItem mi_viter = new MenuItem();
                            mi_viter.Header = Langue.GetStringFromResources("LICENCIER");
							mi_viter.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
							mi_viter.Click += new RoutedEventHandler(frmSaisiesBoutons.show_joueur_detail.tsm_Click);
                            cmenuAction.Items.Add(mi_viter);
                        }

                    }
                    catch (Exception j)
                    {
						Transverse.Helper.Monitoring.Exception("Probleme pour ajouter la fonction virer", j);
                    }
                }
				
				MenuItem mi_statdetaille = new MenuItem();
				mi_statdetaille.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_NOM");
				mi_statdetaille.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
				// Joueuri is set again next to the statistics item so
				// afficher_statistiques_detaillees reads idj.
				frmSaisiesBoutons.Joueuri = idj;
				mi_statdetaille.Click += frmSaisiesBoutons._This.afficher_statistiques_detaillees;
				cmenuAction.Items.Add(mi_statdetaille);

                // The comparison submenu lists recently consulted players other than idj. Each
                // item's Tag holds {idj, other id}. For example, a consulted list [7, 12] with idj
                // 7 gives one item tagged {7, 12}, while a list of only [7] adds no submenu.
                if (comparaison_joueurs.getDerniersJoueursConsultes().Count > 0)
                {
                    MenuItem mi_comparer_avec = new MenuItem();
                    mi_comparer_avec.Header = Langue.GetStringFromResources("COMPARAISON_BUTTON_COMPARER_AVEC");
					mi_comparer_avec.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
					List<int> Joueurs_consultes = comparaison_joueurs.getDerniersJoueursConsultes();
                    for (int i = 0; i < Joueurs_consultes.Count; i++)
                    {
                        if (Joueurs_consultes[i] != idj)
                        {
                            MenuItem mi_joueur_comparaison = new MenuItem();
                            mi_joueur_comparaison.Header = Joueurs_SVC.RechercherNomCourtJoueur(Joueurs_consultes[i], false);
                            mi_joueur_comparaison.Tag = new int[] { idj, Joueurs_consultes[i] };
                            mi_joueur_comparaison.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                            mi_joueur_comparaison.Click += frmSaisiesBoutons._This.afficher_comparaison_joueur;
                            mi_comparer_avec.Items.Add(mi_joueur_comparaison);
                        }
                    }
                    if (mi_comparer_avec.Items.Count > 0)
                    {
                        cmenuAction.Items.Add(mi_comparer_avec);
                    }
                }
            }
            catch(Exception er)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour générer les menus item du bouton de joueur detail,", er);
            }
        }
        /// <summary>
        /// Builds a player list's context menu with the same rules as setMenuItemsBoutonAction. The
        /// first item opens the sheet through afficher_joueurdetailliste using the suffixed
        /// LISTE_FICHE key. Observer and transfer items follow under the same team and league
        /// conditions. No follow, dismiss or statistics item is added, and Joueuri is left
        /// untouched.
        /// </summary>
        public static void setMenuItems(ContextMenu contextMenu, Action<object, RoutedEventArgs> afficher_joueurdetailliste, Action<object, RoutedEventArgs> AfficherObserverListe, Action<object, RoutedEventArgs> AfficherTransfertListe, int sexe, int idj)
        {
            try
            {
                contextMenu.Items.Clear();
				contextMenu.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
				MenuItem mi_fiche = new MenuItem();
                string femme = "";
                if(sexe == 1)
                {
                    femme = "_1";
                }
                // The suffix is computed locally from the sexe argument because this method is
                // static and cannot read the femme field.
                mi_fiche.Header = Langue.GetStringFromResources("LISTE_FICHE" + femme);
                mi_fiche.Click += new RoutedEventHandler(afficher_joueurdetailliste);
				mi_fiche.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
				contextMenu.Items.Add(mi_fiche);

                if (Partie_Memoire.Equipe_id > 0)
                {
                    MenuItem mi_obs = new MenuItem();
                    mi_obs.Header = Langue.GetStringFromResources("LISTE_OBSERVER" + femme);
                    mi_obs.Click += new RoutedEventHandler(AfficherObserverListe);
					mi_obs.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
					contextMenu.Items.Add(mi_obs);

                    if (Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false).TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO)
                    {
                        // Same league decision as in setMenuItemsBoutonAction, including the final
                        // check on the static frmSaisiesBoutons.LigueJoueur.
                        int idEquipeJ = Joueurs_SVC.RechercherEquipeIdJoueur(idj, false);
                        int LigueJoueur2 = 0;
                        bool ligueParticuliere = false;
                        if (idEquipeJ != 0)
                        {
                            int LigueJoueur = Equipes_SVC.RechercherChampionnatIdFromEquipe(idEquipeJ, false);
                            LigueJoueur2 = LigueJoueur;
                            if (LigueJoueur == Championnats_CONSTANTES.ID_NBA || LigueJoueur2 == Championnats_CONSTANTES.ID_NCAA)
                            {
                                ligueParticuliere = true;
                            }
                        }
                        if (!ligueParticuliere)
                        {
                            // si on est FFL
                            // on affiche toujours la liste de tous les transferts
                            MenuItem mi_tran0 = new MenuItem();
                            mi_tran0.Header = Langue.GetStringFromResources("LISTE_TRAN");
                            mi_tran0.Click += new RoutedEventHandler(AfficherTransfertListe);
                            mi_tran0.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                            contextMenu.Items.Add(mi_tran0);
                        }
                        // vient d'un club Big3 ?
                        else if (frmSaisiesBoutons.LigueJoueur == Championnats_CONSTANTES.ID_NBA)
                        {
                            if (idEquipeJ == Partie_Memoire.Equipe_id)
                            {
                                // il vient d'un big3
                                // on affiche la liste de tous les transferts
                                MenuItem mi_tran4 = new MenuItem();
                                mi_tran4.Header = Langue.GetStringFromResources("LISTE_TRAN");
                                mi_tran4.Click += new RoutedEventHandler(AfficherTransfertListe);
								mi_tran4.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
								contextMenu.Items.Add(mi_tran4);
                            }
                            else
                            {
                                // il vient d'un autre club
                                // on affiche la fonction transfert
                                MenuItem mi_tran1 = new MenuItem();
                                mi_tran1.Header = Langue.GetStringFromResources("LISTE_TRAN");
                                mi_tran1.Click += new RoutedEventHandler(frmSaisiesBoutons._This.afficher_trade_joueur);
								mi_tran1.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
								contextMenu.Items.Add(mi_tran1);

                            }
                        }
                    }
                }

                // Builds the same comparison submenu as the action menu, tagged {idj, other id}
                // and added only when non-empty.
                if (comparaison_joueurs.getDerniersJoueursConsultes().Count > 0)
                {
                    MenuItem mi_comparer_avec = new MenuItem();
                    mi_comparer_avec.Header = Langue.GetStringFromResources("COMPARAISON_BUTTON_COMPARER_AVEC");
                    mi_comparer_avec.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    List <int> Joueurs_consultes = comparaison_joueurs.getDerniersJoueursConsultes();
                    for (int i = 0; i < Joueurs_consultes.Count; i++)
                    {
                        if(Joueurs_consultes[i] != idj)
                        {
                            MenuItem mi_joueur_comparaison = new MenuItem();
                            mi_joueur_comparaison.Header = Joueurs_SVC.RechercherNomCourtJoueur(Joueurs_consultes[i], false);
                            mi_joueur_comparaison.Tag = new int[]{idj,Joueurs_consultes[i]};
                            mi_joueur_comparaison.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                            mi_joueur_comparaison.Click += frmSaisiesBoutons._This.afficher_comparaison_joueur;
                            mi_comparer_avec.Items.Add(mi_joueur_comparaison);
                        }
                    }
                    if (mi_comparer_avec.Items.Count > 0)
                    {
                        contextMenu.Items.Add(mi_comparer_avec);
                    }
                }
            }
            catch (Exception er)
            {
                Transverse.Helper.Monitoring.Exception("probleme pour set menu items,", er);
            }
        }




		#region méthode noteur
		/// <summary>
		/// Shows an integer rating in t. A value of 0 means no rating and shows a light grey "-".
		/// Other values are clamped to 1–20, with out-of-range ones logged together with the
		/// TextBlock. For example, 25 shows "20" and is logged, −3 shows "1" and is logged, and 14
		/// shows "14".
		/// </summary>
		public void note(int note, TextBlock t)
		{
			if (note == 0)
			{
				t.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.LightGray);
                t.Background = Transverse.Helper.Utils.BrushFromColor(Colors.Transparent);
				t.Text = "-";
				t.FontWeight = FontWeights.Bold;
			}
			else
			{
				if (note > 20)
				{
					note = 20;
					Transverse.Helper.Monitoring.Exception(null, "joueur_detail : La note était plus grande que 20 : " + t.ToString());
				}
				else if (note < 1)
				{
					note = 1;
					Transverse.Helper.Monitoring.Exception(null, "joueur_detail : La note était plus petite que 1 : " + t.ToString());
				}
				// The colour comes from GetCouleurFromNote applied to the clamped value, so it
				// always matches the number shown.
				t.Foreground = Transverse.Helper.Utils.BrushFromColor(Transverse.Helper.Couleurs.GetCouleurFromNote(note));
                t.Background = Transverse.Helper.Utils.BrushFromColor(Colors.Transparent);
				t.Text = note.ToString();
				t.FontWeight = FontWeights.Bold;
			}
		}

        public void note2(double note, TextBlock t)
        {
            // Convert.ToInt32 rounds half to even, so 12.5 gives 12, 13.5 gives 14 and 12.6 gives
            // 13. There is no clamping or 0 handling, so 0.0 shows "0" in a note colour.
            int note_arrondie = Convert.ToInt32(note);
            t.Foreground = Transverse.Helper.Utils.BrushFromColor(Transverse.Helper.Couleurs.GetCouleurFromNote(note_arrondie));
            t.Background = Transverse.Helper.Utils.BrushFromColor(Colors.Transparent);
            t.Text = note_arrondie.ToString();
            t.FontWeight = FontWeights.Bold;
        }
		#endregion

		
		/// <summary>
		/// Rempli le Datagrid avec les titres et selections du joueur
		/// </summary>
		/// <param name="connev"></param>
		/// <param name="idj"></param>
		private void RemplirCarriere(SqlCeConnection connev, int idj)
		{
			// The career tab stays only for players whose Statut is SELECTION; others get it
			// collapsed. Headers come from CARRIERE_0 to CARRIERE_13, so the grid needs at least
			// 14 columns. Rows come from DYN_stat_archives joined to DYN_equipe for the team short
			// name, newest saison_fin first.
			try
			{
				if (_joueur.Statut != Joueur_CONSTANTES.Statut.SELECTION)
				{
					tabItem4.Visibility = Visibility.Collapsed;
				}
				else
				{
					// ItemsSource must be null before Items.Clear, because WPF throws
					// InvalidOperationException when clearing the Items of a bound ItemsControl.
					dataGrid2.ItemsSource = null;
					dataGrid2.Items.Clear();

					_DataTitre = new System.Collections.ObjectModel.ObservableCollection<CarriereJoueur>();

					// Nommage des colonnes

					dataGrid2.Columns[0].Header = Langue.GetStringFromResources("CARRIERE_0");
					dataGrid2.Columns[1].Header = Langue.GetStringFromResources("CARRIERE_1");
					dataGrid2.Columns[2].Header = Langue.GetStringFromResources("CARRIERE_2");
					dataGrid2.Columns[3].Header = Langue.GetStringFromResources("CARRIERE_3");
					dataGrid2.Columns[4].Header = Langue.GetStringFromResources("CARRIERE_4");
					dataGrid2.Columns[5].Header = Langue.GetStringFromResources("CARRIERE_5");
					dataGrid2.Columns[6].Header = Langue.GetStringFromResources("CARRIERE_6");
					dataGrid2.Columns[7].Header = Langue.GetStringFromResources("CARRIERE_7");
					dataGrid2.Columns[8].Header = Langue.GetStringFromResources("CARRIERE_8");
					dataGrid2.Columns[9].Header = Langue.GetStringFromResources("CARRIERE_9");
					dataGrid2.Columns[10].Header = Langue.GetStringFromResources("CARRIERE_10");
					dataGrid2.Columns[11].Header = Langue.GetStringFromResources("CARRIERE_11");
					dataGrid2.Columns[12].Header = Langue.GetStringFromResources("CARRIERE_12");
					dataGrid2.Columns[13].Header = Langue.GetStringFromResources("CARRIERE_13");

					// Texte d'aide des colonnes
					for (int i = 0; i < dataGrid2.Columns.Count; i++)
					{
						// Every column gets a tooltip, so each column index needs a CARRIERE_T_
						// key.
						ToolTip ai = new ToolTip();
						ai.Content = Langue.GetStringFromResources("CARRIERE_T_" + i.ToString());
						ToolTipService.SetToolTip(dataGrid2.Columns[i], ai);
					}

					IDbCommand comm = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_archives WHERE id_joueur=@id_joueur", connev);
					comm.Parameters.Add(new SqlCeParameter("@id_joueur", idj));
					// The count skips the join when no archive exists. The grid is then bound to
					// an empty collection.
					if (Convert.ToInt32(comm.ExecuteScalar()) > 0)
					{
						IDbCommand comm2 = new SqlCeCommand("SELECT DYN_stat_archives.*, DYN_equipe.nom_court_equipe FROM DYN_stat_archives, DYN_equipe WHERE id_joueur=@id_joueur AND DYN_stat_archives.id_equipe=DYN_equipe.id_equipe ORDER BY saison_fin DESC", connev);
						comm2.Parameters.Add(new SqlCeParameter("@id_joueur", idj));
						IDataReader reader2 = comm2.ExecuteReader();
						int e = 0;
						while (reader2.Read())
						{
							// Each joined row is turned into a CarriereJoueur directly from the
							// reader, in saison_fin order.
							CarriereJoueur titre = new CarriereJoueur(reader2);
							_DataTitre.Add(titre);
							e++;
						}
						reader2.Dispose();
						comm2.Dispose();
					}
					// The same unbind-then-clear order as above is used before binding the filled
					// collection.
					dataGrid2.ItemsSource = null;
					dataGrid2.Items.Clear();
					dataGrid2.ItemsSource = _DataTitre;
					dataGrid2.UpdateLayout();
				}
			}
			catch (Exception ee)
			{
				Transverse.Helper.Monitoring.Exception("Probleme pour remplir la carrière", ee);
			}
		}
	}
}

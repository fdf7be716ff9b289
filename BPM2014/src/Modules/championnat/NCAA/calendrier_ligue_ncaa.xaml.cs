/*
 * Shows the NCAA league calendar as a WPF control with up to four tabs: two regular-season phases,
 * each listing one conference's matches for one match day, then playoffs and a final tournament.
 * The constructor builds one conference menu per phase tab and reads the championship's progress
 * from avancement_championnat. That progress decides which tabs are visible, which day each phase
 * opens on and which child controls are added; Remplir then fills both lists on one connection.
 * Each phase keeps its own day, last day and conference in fields. The arrow and menu handlers
 * change those fields and then rerun RemplirSR or RemplirSR2 on a fresh connection. Each fill
 * writes into fixed arrays of 15 predeclared controls and sets unused grid rows to zero height.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WELVIVO;
using System.Data.SqlServerCe;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Calendrier;
using System.Windows.Media.Animation;
using Memoire.Partie;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;
using Transverse.Helper;
using BPM2014.DOMAINES.Championnats;
using BPM2014_METIER.Championnats;
using CONSTANTES.Championnats;

namespace BPM2014.Modules.championnat.NCAA
{
    /// <summary>
    /// Logique d'interaction pour calendrier_ligue_NCAA.xaml
    /// </summary>
    public partial class calendrier_ligue_NCAA : UserControl
    {
        /// <summary>
        /// Parent calendar: its handlers are attached to logos, names, scores and ranking buttons,
        /// and its _championnats.id is the key of the progress query in the constructor.
        /// </summary>
        public calendrier_ligue _cl; // calendrier principal
        /// <summary>
        /// Day state of the first regular-season tab. The arrow handlers move jour between 1 and
        /// jour_max, and RemplirSR recomputes jour_max from the conference size and clamps jour to
        /// it.
        /// </summary>
        public int jour; public int jour_max;
        /// <summary>
        /// Loaded once in the constructor. It builds both conference menus and lets each fill find
        /// the displayed conference name by id.
        /// </summary>
        List<Conference_ncaa> listeConf;

        /// <summary>
        /// Day state of the second regular-season tab. Being static, it is shared by every instance
        /// of this control, and each constructor sets jour_sr_2 again before filling.
        /// </summary>
        public static int jour_sr_2; public static int jour_sr_2_max;

        /// <summary>
        /// Conference shown in each regular-season tab. It stays 1 unless Ncaa_DOMAINE holds a
        /// consulted id above 1 or a menu item is chosen.
        /// </summary>
        public int id_conference_sr = 1;
        public int id_conference_sr2 = 1;

        private DateTime date;
        /// <summary>
        /// Parallel arrays for the first tab's grid liste_matchs_sr: index j of each array is the
        /// same match row j, and with 15 entries at most 15 matches per day can be drawn.
        /// </summary>
        Image[] image_hom; Image[] image_away; TextBlock[] nom_hom; TextBlock[] nom_away; TextBlock[] score;

        /// <summary>
        /// The same row-parallel layout, for the second tab's grid liste_matchs_sr2.
        /// </summary>
        Image[] image_hom_top16; Image[] image_away_top16; TextBlock[] nom_hom_sr2; TextBlock[] nom_away_sr2; TextBlock[] score_sr2;

        /// <summary>
        /// The order is needed: the control arrays must exist and jour/jour_sr_2 must be set by the
        /// progress branch before Remplir reads them.
        /// </summary>
        public calendrier_ligue_NCAA(calendrier_ligue cl)
        {
            this.InitializeComponent();
            _cl = cl; // calendrier principal

            date = Partie_Memoire.DateActuelle; // date actuelle en mémoire coté client

            // Gathers the named XAML controls into arrays so each fill can address row j by index
            // instead of by name.
            image_hom = new Image[] { image1, image2, image3, image4, image5, image6, image7, image8, image9, image10, image11, image12, image13, image14, image15 };// les 15 images des equipes a domicile
            image_away = new Image[] { image16, image17, image18, image19, image20, image21, image22, image23, image24, image25, image26, image27, image28, image29, image30 };// les 15 images des equipes exterieures
            nom_hom = new TextBlock[] { textBlock2, textBlock3, textBlock4, textBlock5, textBlock6, textBlock7, textBlock8, textBlock9, textBlock10, textBlock11, textBlock12, textBlock13, textBlock14, textBlock15, textBlock16 };// les 15 textblocks des noms a domicile
            nom_away = new TextBlock[] { textBlock17, textBlock18, textBlock19, textBlock20, textBlock21, textBlock22, textBlock23, textBlock24, textBlock25, textBlock26, textBlock27, textBlock28, textBlock29, textBlock30, textBlock31 };// les 15 textblocks des noms exterieurs
            score = new TextBlock[] { textBlock32, textBlock33, textBlock34, textBlock35, textBlock36, textBlock37, textBlock38, textBlock39, textBlock40, textBlock41, textBlock42, textBlock43, textBlock44, textBlock45, textBlock46 };// les 15 textblocks des resultats

            image_hom_top16 = new Image[] { image001, image002, image003, image004, image005, image006, image007, image008, image009, image0010, image0011, image0012, image0013, image0014, image0015 };// les 15 images des equipes a domicile
            image_away_top16 = new Image[] { image0016, image0017, image0018, image0019, image0020, image0021, image0022, image0023, image0024, image0025, image0026, image0027, image0028, image0029, image0030 };// les 15 images des equipes exterieures
            nom_hom_sr2 = new TextBlock[] { textBlock002, textBlock003, textBlock004, textBlock005, textBlock006, textBlock007, textBlock008, textBlock009, textBlock0010, textBlock0011, textBlock0012, textBlock0013, textBlock0014, textBlock0015, textBlock0016 };// les 15 textblocks des noms a domicile
            nom_away_sr2 = new TextBlock[] { textBlock0017, textBlock0018, textBlock0019, textBlock0020, textBlock0021, textBlock0022, textBlock0023, textBlock0024, textBlock0025, textBlock0026, textBlock0027, textBlock0028, textBlock0029, textBlock0030, textBlock0031 };// les 15 textblocks des noms exterieurs
            score_sr2 = new TextBlock[] { textBlock0032, textBlock0033, textBlock0034, textBlock0035, textBlock0036, textBlock0037, textBlock0038, textBlock0039, textBlock0040, textBlock0041, textBlock0042, textBlock0043, textBlock0044, textBlock0045, textBlock0046 };// les 15 textblocks des resultats

            // Read at the start; after loading, this stored tab overrides the progress-based tab
            // choice when it is below 3.
            int TabASelectionner = Ncaa_DOMAINE.OngletCalendrier;

            try
            {
                // One connection serves the progress queries and both fills through Remplir, and
                // it is closed at the end of this block.
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open(); // ouverture connexion

                // Both menus are emptied before items are added, so the conference entries appear
                // only once.
                contextMenu1.Items.Clear();
                contextMenu1.Style =
               (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                contextMenu2.Items.Clear();
                contextMenu2.Style =
              (Style)frmSaisiesBoutons._This.FindResource("StyleContext");


                // Each conference yields two items, one per regular-season tab. The conference id
                // goes in Tag, and mi_Click or mi2_Click reads it back with Convert.ToInt32.
                listeConf = Ncaa_SVC.getConferencesNCAA(1);
                for (int i = 0; i < listeConf.Count; i++)
                {
                    MenuItem mi = new MenuItem();
                    mi.Header = listeConf[i].Nom;
                    mi.Click += mi_Click;
                    mi.Tag = listeConf[i].Id;
                    mi.Style =
                (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    contextMenu1.Items.Add(mi);

                    MenuItem mi2 = new MenuItem();
                    mi2.Header = listeConf[i].Nom;
                    mi2.Click += mi2_Click;
                    mi2.Tag = listeConf[i].Id;
                    mi2.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    contextMenu2.Items.Add(mi2);
                }
                // Only a stored id above 1 replaces the default of 1, so a stored 0 or 1 both open
                // conference 1.
                if (Ncaa_DOMAINE.ConferenceConsultee > 1)
                {
                    id_conference_sr = Ncaa_DOMAINE.ConferenceConsultee;
                }
                if (Ncaa_DOMAINE.Conference2Consultee > 1)
                {
                    id_conference_sr2 = Ncaa_DOMAINE.Conference2Consultee;
                }

                button_groupe_sr.Content = MemoireLangue.Langue.GetStringFromResources("CONFERENCE");
                button_groupe_sr2.Content = MemoireLangue.Langue.GetStringFromResources("CONFERENCE");

                // Four headers in tab order: 0 and 1 are the regular phases, 2 the playoffs and 3
                // the final tournament. The SelectedIndex values below follow this order.
                ressource_design.InitialiserTabControl(tabControl1,
                    new string[]{ MemoireLangue.Langue.GetStringFromResources("REGULIERE")
                    ,MemoireLangue.Langue.GetStringFromResources("REGULIERE")+" 2"
                     ,MemoireLangue.Langue.GetStringFromResources("EUROLEAGUE_PLAYOFFS") 
                     ,MemoireLangue.Langue.GetStringFromResources("NCAA_TOURNOI_FINAL") },
                     null);

                // When no row exists, ExecuteScalar returns null and Convert.ToInt32 turns it into
                // 0, so a missing row takes the avancement 0 branch.
                IDbCommand SqlCommand = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=@id",
                connev);
                SqlCommand.Parameters.Add(new SqlCeParameter("@id", _cl._championnats.id));

                int avancement = Convert.ToInt32(SqlCommand.ExecuteScalar());

                // Every later tab is hidden first, and each progress branch shows only the tabs
                // its phase has reached.
                tabItem_march_madness.Visibility = Utils.GetVisibilityFromBool(false);
                tabItem_sr_2.Visibility = Utils.GetVisibilityFromBool(false);
                tabItem_playoffs.Visibility = Utils.GetVisibilityFromBool(false);

                // si le tournoi ne commence pas encore, remplir la phase reguliere en affichant la date la plus proche
                jour = 0;
                // Both days start at 0. A progress value outside 0 to 3 matches no branch and
                // leaves them at 0.
                jour_sr_2 = 0;

                // Progress 0: first regular phase under way, so that tab opens on the next match
                // day.
                if (avancement == 0)
                {
                    tabControl1.SelectedIndex = 0;

                    // ExecuteScalar takes the first row of a date-ascending list, that is, the
                    // match day of the earliest type 0 fixture dated today or later that is not
                    // archived.
                    IDbCommand SqlCommand3 = new SqlCeCommand("SELECT journe FROM DYN_calendrier WHERE competition_id="
              + Championnats_CONSTANTES.ID_NCAA + " AND type=0 AND date>=@date AND archives=0 ORDER BY date ASC", connev);
                    SqlCeParameter p3 = new SqlCeParameter("@date", SqlDbType.DateTime);
                    p3.Value = Partie_Memoire.DateActuelle;
                    SqlCommand3.Parameters.Add(p3);

                    int calendrier = Convert.ToInt32(SqlCommand3.ExecuteScalar());

                    // Example: next fixture on day 4 gives jour 4, on day 12 gives 10, and none at
                    // all gives 0, then 10, the end-of-season view. The value 10 is provisional,
                    // because RemplirSR replaces jour_max from the conference size.
                    jour = calendrier; jour_max = 10;
                    if (jour > jour_max)
                    {
                        jour = jour_max; // affichage pour le fin de saison
                    }
                    if (jour == 0)
                    {
                        jour = jour_max;
                    }
                }
                else if (avancement == 1)
                {
                    // Progress 1: the second phase is under way, so the first phase is shown on
                    // day 10 and its tab stays visible.
                    tabItem_sr_2.Visibility = Utils.GetVisibilityFromBool(true);
                    tabControl1.SelectedIndex = 1;
                    jour = 10; jour_max = 10;

                    IDbCommand SqlCommand3 = new SqlCeCommand("SELECT journe FROM DYN_calendrier WHERE competition_id="
              + Championnats_CONSTANTES.ID_NCAA + " AND type=1 AND date>=@date AND archives=0 ORDER BY date ASC", connev);
                    SqlCeParameter p3 = new SqlCeParameter("@date", SqlDbType.DateTime);
                    p3.Value = Partie_Memoire.DateActuelle;
                    SqlCommand3.Parameters.Add(p3);

                    int calendrier = Convert.ToInt32(SqlCommand3.ExecuteScalar());

                    // Same lookup for type 1 fixtures. A next day beyond 10 is clamped to 10.
                    jour_sr_2 = calendrier; jour_sr_2_max = 10;
                    if (jour_sr_2 > jour_sr_2_max)
                    {
                        jour_sr_2 = jour_sr_2_max; // affichage pour le fin de saison
                    }
                }
                else if (avancement == 2)
                {
                    // Progress 2: both regular phases are shown on day 10 and the playoffs control
                    // is added to its panel.
                    jour = 10; jour_max = 10;
                    jour_sr_2 = 10; jour_sr_2_max = 10;
                    tabItem_sr_2.Visibility = Utils.GetVisibilityFromBool(true);
                    tabItem_playoffs.Visibility = Utils.GetVisibilityFromBool(true);

                    Playoffs_ncaa_uc uc_playoffs = new Playoffs_ncaa_uc(_cl);
                    Playoffs.Children.Add(uc_playoffs);

                    tabControl1.SelectedIndex = 2;

                }
                else if (avancement == 3)
                {
                    // Progress 3 also adds the final-tournament control, and it still adds the
                    // playoffs control so the earlier tab keeps its content.
                    jour = 10; jour_max = 10;
                    jour_sr_2 = 10; jour_sr_2_max = 10;
                    tabItem_sr_2.Visibility = Utils.GetVisibilityFromBool(true);
                    tabItem_playoffs.Visibility = Utils.GetVisibilityFromBool(true);
                    tabItem_march_madness.Visibility = Utils.GetVisibilityFromBool(true);

                    Playoffs_ncaa_uc uc_playoffs = new Playoffs_ncaa_uc(_cl);
                    Playoffs.Children.Add(uc_playoffs);

                    March_Madness_UC uc_mm = new March_Madness_UC(_cl);
                    MarchMadness.Children.Add(uc_mm);

                    tabControl1.SelectedIndex = 3;
                }

                // Runs after the branch above, so both fills use its jour and jour_sr_2.
                this.Remplir(connev);

                ressource_design.InitialiserBouton(this.button3, MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
                // The ranking buttons of both phase tabs use the parent's ranking click handler.
                button3.Click += _cl._clicclassement;
                ressource_design.InitialiserBouton(this.button003, MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
                button003.Click += _cl._clicclassement;

                connev.Close();
            }
            catch (Exception e)
            {
                // Any failure while loading is logged. Controls filled before the failure keep
                // their content and the rest stay as declared in XAML.
                Monitoring.Exception("Probleme charger calendrier_ligue NCAA", e);
            }
            try
            {
                // Restores the stored tab for indexes 0 to 2, overriding the progress choice.
                // Index 3 or above keeps the tab chosen by progress.
                if (TabASelectionner < 3)
                {
                    tabControl1.SelectedIndex = TabASelectionner;
                }
            }
            catch
            {
                // If setting the stored index throws, the first tab is selected instead.
                tabControl1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Keeps the current jour when the conference changes, and RemplirSR clamps it to the new
        /// conference's day count. The choice is stored in Ncaa_DOMAINE so the next constructor
        /// reopens on it when its id is above 1.
        /// </summary>
        private void mi_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            id_conference_sr = Convert.ToInt32(mi.Tag);
            Ncaa_DOMAINE.ConferenceConsultee = id_conference_sr;
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open(); // ouverture connexion

                RemplirSR(connev);

                connev.Close();
            }
            catch (Exception e2)
            {
                Monitoring.Exception("Probleme pour changer la conférence du calendrier de la SR de NCAA,", e2);
            }
        }
        /// <summary>
        /// Same as mi_Click for the second tab, with id_conference_sr2, Conference2Consultee and
        /// RemplirSR2.
        /// </summary>
        private void mi2_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            id_conference_sr2 = Convert.ToInt32(mi.Tag);
            Ncaa_DOMAINE.Conference2Consultee = id_conference_sr2;
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open(); // ouverture connexion

                RemplirSR2(connev);

                connev.Close();
            }
            catch (Exception e2)
            {
                Monitoring.Exception("Probleme pour changer la conférence du calendrier de la SR 2 de NCAA,", e2);
            }
        }

        /// <summary>
        /// Fills the first tab, then the second. Each fill catches and logs its own errors, so a
        /// failure in one does not stop the other.
        /// </summary>
        private void Remplir(SqlCeConnection connev)
        {
            RemplirSR(connev); // remplir le calendrier de la saison reguliere

            RemplirSR2(connev); // remplir le calendrier de sr 2

        }

        /// <summary>
        /// Redraws the first tab for the current jour and id_conference_sr. It sets the conference
        /// name, recomputes the last day, loads that day's matches, fills one row per match and
        /// collapses the remaining rows.
        /// </summary>
        private void RemplirSR(SqlCeConnection connev)
        {
            try
            {
                // A score is linked to statistics only when the player's team belongs to the NCAA
                // championship and to the conference on screen.
                bool MatchsStatsDispos = false;
                // tester si dans les stats des matchs sont disponibles
                if (Equipes_SVC.RechercherChampionnatIdFromEquipe(Partie_Memoire.Equipe_id, false) == Championnats_CONSTANTES.ID_NCAA)
                {
                    MatchsStatsDispos = (Ncaa_SVC.getConferenceNCAAByEquipe(Partie_Memoire.Equipe_id) == id_conference_sr);
                }

                // The team count of the conference decides both the number of days and the number
                // of matches drawn per day.
                List<Equipe> listeEquipes = Ncaa_SVC.getEquipeByConferencesNCAA(id_conference_sr);

                // le nom de la conference concernée
                for (int i = 0; i < listeConf.Count; i++)
                {
                    if (listeConf[i].Id == id_conference_sr)
                    {
                        textBlock1_sr.Text = listeConf[i].Nom;
                    }
                }

                // les matchs de ce jour //
                int nbEquipesSR = listeEquipes.Count;

                // n teams give n-1 days when n is even and n days when n is odd. Example: 12 teams
                // give 11 days, and 11 teams also give 11.
                jour_max = nbEquipesSR - 1;
                if ((nbEquipesSR % 2) != 0)
                { jour_max = jour_max + 1; }
                // Needed after a conference change, when the kept day can exceed the new
                // conference's last day.
                if (jour > jour_max)
                { jour = jour_max; }
                textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + jour + "    ";

                // Matches of the current day for the season year from Calculs.GetAnneeDebut and
                // the chosen conference.
                List<CalendrierMatch> listematchs = Ncaa_SVC.RechercherMatchNCAASR(jour, Calculs.GetAnneeDebut(), id_conference_sr);

                int j;
                for (j = 0; j < listematchs.Count; j++)
                {
                    // At most nbEquipesSR/2 rows are drawn, so 11 teams give 5. Extra list entries
                    // are skipped, but j still advances to listematchs.Count, the row where
                    // CacherLignes starts.
                    if (j < (nbEquipesSR / 2))
                    {
                        // A drawn row gets height 36. CacherLignes gives the remaining rows 0, so
                        // a reused row must be set again here.
                        liste_matchs_sr.RowDefinitions[j].Height = new GridLength(36);
                        Equipe e = Equipes_SVC.RechercherEquipeParId(listematchs[j].equipeHome, false); // équipe à domicile
                        Equipe e2 = Equipes_SVC.RechercherEquipeParId(listematchs[j].equipeAway, false); // équipe exterieure
                        #region logos
                        // equipe a domicile
                        try
                        {
                            // ouvrir  l'image de l'equipe
                            image_hom[j].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(e.abrev_logo));
                            // Removing before adding keeps a single handler on the image when the
                            // same row is filled again on another day or conference.
                            image_hom[j].MouseDown -= this._cl._clicImageEquipe;
                            image_hom[j].MouseDown += this._cl._clicImageEquipe;
                            // The team id in Tag is what the parent's image click handler
                            // receives.
                            image_hom[j].Tag = e.IdEquipe;
                            image_hom[j].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            // Any failure hides the logo, including a null team, which throws at
                            // e.abrev_logo.
                            image_hom[j].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        // equipe a l'exterieur
                        try
                        {
                            image_away[j].MouseDown -= this._cl._clicImageEquipe;
                            image_away[j].MouseDown += this._cl._clicImageEquipe;
                            // ouvrir  l'image de l'equipe
                            image_away[j].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(e2.abrev_logo));
                            image_away[j].Tag = e2.IdEquipe;
                            image_away[j].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_away[j].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        #endregion
                        // le nom de l'equipe à domicile
                        nom_hom[j].Inlines.Clear(); // reinitialiser le textblock
                        // The name is added only for a found team, so a null team leaves an empty
                        // cell. The team id is passed with the parent's team click handler.
                        if (e != null) { nom_hom[j].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { e.NomCourtEquipe }, new RoutedEventHandler[] { this._cl._clicequipeRouted }, new int[] { e.IdEquipe })); }
                        // le nom de l'equipe "extérieure"
                        nom_away[j].Inlines.Clear(); // reinitialiser le textblock
                        if (e2 != null) { nom_away[j].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { e2.NomCourtEquipe }, new RoutedEventHandler[] { this._cl._clicequipeRouted }, new int[] { e2.IdEquipe })); }
                        // le résultat
                        score[j].Inlines.Clear();
                        // Index 0 holds the home result and index 1 the away result.
                        int[] Score = Calendrier_SVC.RechercherResultatMatch(listematchs[j].match_id);
                        int butsHome = Score[0];
                        int butsAway = Score[1];

                        if (MatchsStatsDispos)
                        {
                            // recuperer l'id du match pour renvoyer les statistiques

                            score[j].Inlines.Clear();

                            // verifier si le match a été joué en regardant pour les 2 résultats  
                            RoutedEventHandler clics_stats = this._cl._clicstatsRouted;
                            // A 0 - 0 result counts as not played: the link gets a null handler,
                            // so no statistics open for it.
                            if ((butsHome == 0) && (butsAway == 0))
                            {
                                clics_stats = null;
                            }
                            // The match id is kept in Tag as well as passed with the link.
                            score[j].Tag = listematchs[j].match_id;
                            score[j].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { butsHome + " - " + butsAway }, new RoutedEventHandler[] { clics_stats },
                            new int[] { listematchs[j].match_id }));
                        }
                        else
                        {
                            score[j].Inlines.Clear();
                            // Without statistics, the link gets an array holding one null handler
                            // in place of the stats handler.
                            score[j].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { butsHome + " - " + butsAway }, new RoutedEventHandler[1],
                            new int[] { listematchs[j].match_id }));
                        }
                    }
                }
                // j equals listematchs.Count here, so the rows from that index on are collapsed.
                CacherLignes(j);
            }
            catch (Exception e)
            {
                // An error is logged, and the rows drawn before it keep their new content.
                Monitoring.Exception("Probleme pour remplir la saison régulière de NCAA,", e);
            }
        }

        /// <summary>
        /// Takes the match id from the clicked Hyperlink's Tag into frmSaisiesBoutons.Matchi, then
        /// calls the parent's stats handler with null arguments. If the Tag does not convert or the
        /// call throws, Matchi is reset to 0.
        /// </summary>
        private void playoffs_MouseDown(object sender, RoutedEventArgs e)
        {
            Hyperlink image = (Hyperlink)sender;

            try
            {
                frmSaisiesBoutons.Matchi = Convert.ToInt32(image.Tag);
                _cl._clicstatsRouted.Invoke(null, null);
            }
            catch
            {
                frmSaisiesBoutons.Matchi = 0;
            }
        }

        /// <summary>
        /// Redraws the second tab for jour_sr_2 and id_conference_sr2 with the same steps as
        /// RemplirSR, using the second match query and the second set of controls.
        /// </summary>
        private void RemplirSR2(SqlCeConnection connev)
        {
            try
            {
                bool MatchsStatsDispos = false;
                // tester si dans les stats des matchs sont disponibles
                if (Equipes_SVC.RechercherChampionnatIdFromEquipe(Partie_Memoire.Equipe_id, false) == Championnats_CONSTANTES.ID_NCAA)
                {
                    MatchsStatsDispos = (Ncaa_SVC.getConferenceNCAAByEquipe(Partie_Memoire.Equipe_id) == id_conference_sr2);
                }

                List<Equipe> listeEquipes = Ncaa_SVC.getEquipeByConferencesNCAA(id_conference_sr2);
                // le nom de la conference concernée
                for (int i = 0; i < listeConf.Count; i++)
                {
                    if (listeConf[i].Id == id_conference_sr2)
                    {
                        textBlock1_sr2.Text = listeConf[i].Nom;
                    }
                }
                // Written with the value jour_sr_2 has before the clamp a few lines below.
                textBlock1_top16.Text = MemoireLangue.Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + jour_sr_2 + "    ";
                // les matchs de ce jour //
                int nbEquipesSR = listeEquipes.Count;

                // Same day count as in RemplirSR: n-1 days for an even team count, n for an odd
                // one.
                jour_sr_2_max = nbEquipesSR - 1;
                if ((nbEquipesSR % 2) != 0)
                { jour_sr_2_max = jour_sr_2_max + 1; }
                if (jour_sr_2 > jour_sr_2_max)
                { jour_sr_2 = jour_sr_2_max; }

                // Matches of the current second-phase day, season year and chosen conference.
                List<CalendrierMatch> listematchs = Ncaa_SVC.RechercherMatchNCAASR2(jour_sr_2, Calculs.GetAnneeDebut(), id_conference_sr2);

                int j;
                for (j = 0; j < listematchs.Count; j++)
                {
                    // At most nbEquipesSR/2 rows are drawn, as in RemplirSR.
                    if (j < (nbEquipesSR / 2))
                    {
                        liste_matchs_sr2.RowDefinitions[j].Height = new GridLength(36);

                        Equipe e = Equipes_SVC.RechercherEquipeParId(listematchs[j].equipeHome, false); // équipe à domicile
                        Equipe e2 = Equipes_SVC.RechercherEquipeParId(listematchs[j].equipeAway, false); // équipe exterieure
                        #region logos
                        // equipe a domicile

                        try
                        {
                            // ouvrir  l'image de l'equipe
                            image_hom_top16[j].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(e.abrev_logo));
                            // Removing before adding keeps a single handler on each logo over
                            // repeated fills.
                            image_hom_top16[j].MouseDown -= this._cl._clicImageEquipe;
                            image_hom_top16[j].MouseDown += this._cl._clicImageEquipe;
                            image_hom_top16[j].Tag = e.IdEquipe;
                            image_hom_top16[j].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_hom_top16[j].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        // equipe a l'exterieur
                        try
                        {
                            image_away_top16[j].MouseDown -= this._cl._clicImageEquipe;
                            image_away_top16[j].MouseDown += this._cl._clicImageEquipe;
                            // ouvrir  l'image de l'equipe
                            image_away_top16[j].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(e2.abrev_logo));
                            image_away_top16[j].Tag = e2.IdEquipe;
                            image_away_top16[j].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_away_top16[j].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        #endregion
                        // le nom de l'equipe à domicile
                        nom_hom_sr2[j].Inlines.Clear(); // reinitialiser le textblock
                        // The names are built without a null check, so a missing team throws here.
                        // The outer catch logs it, and the remaining rows are not drawn.
                        nom_hom_sr2[j].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { e.NomCourtEquipe }, new RoutedEventHandler[] { this._cl._clicequipeRouted }, new int[] { e.IdEquipe }));
                        // le nom de l'equipe "extérieure"
                        nom_away_sr2[j].Inlines.Clear(); // reinitialiser le textblock
                        nom_away_sr2[j].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { e2.NomCourtEquipe }, new RoutedEventHandler[] { this._cl._clicequipeRouted }, new int[] { e2.IdEquipe }));
                        // le résultat
                        int[] Score = Calendrier_SVC.RechercherResultatMatch(listematchs[j].match_id);
                        int butsHome = Score[0];
                        int butsAway = Score[1];

                        if (MatchsStatsDispos)
                        {
                            // recuperer l'id du match pour renvoyer les statistiques
                            score_sr2[j].Inlines.Clear();
                            score_sr2[j].Tag = listematchs[j].match_id;
                            // With statistics, the stats handler is attached for any score, 0 - 0
                            // included.
                            score_sr2[j].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { butsHome + " - " + butsAway }, new RoutedEventHandler[] { this._cl._clicstatsRouted },
                            new int[] { listematchs[j].match_id }));
                        }
                        else
                        {
                            score_sr2[j].Inlines.Clear();
                            score_sr2[j].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { butsHome + " - " + butsAway }, new RoutedEventHandler[1],
                            new int[] { listematchs[j].match_id }));
                        }
                    }
                }
                // j equals listematchs.Count, so the rows from there on in liste_matchs_sr2 are
                // collapsed.
                CacherLignesTOP16(j);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le top 16,", e);
            }
        }

        private void StatsNonDisponibles(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Moves to the previous day, stopping at day 1. The day changes before RemplirSR so that
        /// the fill reads the new value.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            if (jour > 1)
            {
                try
                {
                    jour--;
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open(); // ouverture connexion

                    // les matchs de ce jour //
                    RemplirSR(connev);

                    connev.Close();
                }
                catch (Exception e2)
                {
                    Monitoring.Exception("Probleme pour passer au jour précédent dans calendrier ligue NCAA SR,", e2);
                }
            }
        }
        /// <summary>
        /// Moves to the next day, up to the jour_max computed by the last RemplirSR for the current
        /// conference.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {

            if (jour < jour_max)
            {

                try
                {
                    jour++;

                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open(); // ouverture connexion

                    // les matchs de ce jour //
                    RemplirSR(connev);

                    connev.Close();
                }
                catch (Exception e2)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans calendrier ligue NCAA SR ,", e2);
                }
            }
        }
        /// <summary>
        /// Previous day of the second tab, stopping at 1. jour_sr_2 is static, so the change is
        /// shared by every instance.
        /// </summary>
        private void ellipse_gauche_Click_top16(object sender, RoutedEventArgs e)
        {
            if (jour_sr_2 > 1)
            {
                try
                {
                    jour_sr_2--;
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open(); // ouverture connexion

                    // les matchs de ce jour //
                    RemplirSR2(connev);

                    connev.Close();
                }
                catch (Exception e2)
                {
                    Monitoring.Exception("Probleme pour passer au jour précédent dans calendrier ligue NCAA top16,", e2);
                }
            }
        }
        /// <summary>
        /// Next day of the second tab, bounded by the jour_sr_2_max set by the last RemplirSR2.
        /// </summary>
        private void ellipse_droite_MouseDown_top16(object sender, RoutedEventArgs e)
        {

            if (jour_sr_2 < jour_sr_2_max)
            {

                try
                {
                    jour_sr_2++;

                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open(); // ouverture connexion

                    // les matchs de ce jour //
                    RemplirSR2(connev);

                    connev.Close();
                }
                catch (Exception e2)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans calendrier ligue NCAA Top16 ,", e2);
                }
            }
        }

        /// <summary>
        /// Collapses every row from index i to the end. Example: 5 matches drawn means rows 5 and
        /// up get height 0 until a later fill sets them back to 36.
        /// </summary>
        public void CacherLignes(int i)
        {
            for (; i < liste_matchs_sr.RowDefinitions.Count; i++)
            {
                liste_matchs_sr.RowDefinitions[i].Height = new GridLength(0);
            }
        }
        /// <summary>
        /// Same as CacherLignes for the second tab's grid liste_matchs_sr2.
        /// </summary>
        public void CacherLignesTOP16(int i)
        {
            for (; i < liste_matchs_sr2.RowDefinitions.Count; i++)
            {
                liste_matchs_sr2.RowDefinitions[i].Height = new GridLength(0);
            }
        }

        /// <summary>
        /// Stores only tab indexes 0 and 1 in Ncaa_DOMAINE.OngletClassement. Choosing tab 2 or 3
        /// leaves the stored value unchanged.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                Ncaa_DOMAINE.OngletClassement = 0;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                Ncaa_DOMAINE.OngletClassement = 1;
            }
        }

        /// <summary>
        /// Opens the first tab's conference menu, and a chosen item then runs mi_Click.
        /// </summary>
        private void button_groupe_sr_Click(object sender, RoutedEventArgs e)
        {
            this.contextMenu1.IsOpen = true;
        }
        /// <summary>
        /// Opens the second tab's conference menu, and a chosen item then runs mi2_Click.
        /// </summary>
        private void button_groupe_sr2_Click(object sender, RoutedEventArgs e)
        {
            this.contextMenu2.IsOpen = true;
        }
    }
}

/*
 * Builds the pre-match screen for one calendar match. The constructor loads the match, fills four
 * tabs and a header, then calls Do_Accueil. The header shows the date, the competition stage, both
 * logos, the team records and the arena. Do_Accueil has Do_composition build the lineup of
 * whichever side is not Partie_Memoire.Equipe_id, reads both lineups from DYN_composition
 * (trimming rows past the twelfth) and binds twelve paired rows to dataGrid1. Do_composition can
 * settle the match early: when a side cannot field five players it writes a 30-0 forfeit result,
 * updates the league and sends messages. Reselecting the first tab reruns Do_Accueil, which
 * rereads the database each time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.PaysSVC;
using WELVIVO;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Equipes.Salle;
using BPM2014_METIER.Joueurs;
using CONSTANTES.Championnats;
using CONSTANTES.Equipes;
using MemoireLangue;
using System.Data.SqlServerCe;
using Memoire.Partie;
using Transverse.Helper;
using BPM2014.SVC.Equipes;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour prematch.xaml
    /// </summary>
    public partial class prematch : UserControl
    {
        #region Variables

        /// <summary>
        /// Team ids are copied from _cm in the constructor. Do_composition compares against them to
        /// decide which side is scored 0 and which 30 in a forfeit.
        /// </summary>
        private int equipe_home = 0;
        private int equipe_away = 0;
        /// <summary>
        /// Match loaded once in the constructor. Do_Accueil and Do_composition read its
        /// competitionId, coupe and type, so both need the constructor to have set it.
        /// </summary>
        private CalendrierMatch _cm;
        private int match_id;
        /// <summary>
        /// Set only when the home team is a pro or youth team. Otherwise it stays null and the
        /// header shows the arena name without an attendance figure.
        /// </summary>
        SalleXML salle_match;

        /// <summary>
        /// Replaced by a new collection on every Do_Accueil call, which always fills it with
        /// exactly twelve rows.
        /// </summary>
        public ObservableCollection<ListePreMatch> _Data { get; set; }
        /// <summary>
        /// Localized labels for the seven position resource keys, resolved once when the control is
        /// created.
        /// </summary>
        string[] postes =
                 {
                        Langue.GetStringFromResources("POSTE_1"),
                        Langue.GetStringFromResources("POSTE_2"),
                        Langue.GetStringFromResources("POSTE_3"),
                        Langue.GetStringFromResources("POSTE_4"),
                        Langue.GetStringFromResources("POSTE_5"),
                        Langue.GetStringFromResources("POSTE_6"),
                        Langue.GetStringFromResources("POSTE_7")
                    };
        #endregion

        #region Constructeur

        /// <summary>
        /// Needs a valid match id: every header step below dereferences the match returned by
        /// RechercherMatchFromId.
        /// </summary>
        public prematch(int id_match)
        {
            InitializeComponent();
            match_id = id_match;

            _cm = Calendrier_SVC.RechercherMatchFromId(match_id);

            string[] ListeOnglets =
            {
               Langue.GetStringFromResources(@"PREMATCH_PRES"),
               Langue.GetStringFromResources(@"PREMATCH_COMPOSITION"),
               Langue.GetStringFromResources(@"PREMATCH_TACTIQUE"),
               Langue.GetStringFromResources(@"PREMATCH_RENCONTRE")
            };
            // The same localized array is passed as both arguments to InitialiserTabControl.
            ressource_design.InitialiserTabControl(tabControl1, ListeOnglets, ListeOnglets);

            // Any exception past this point stops the header filling and is logged. Execution
            // still continues to button1.Tag and Do_Accueil.
            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                sqlConnection.Open();

                // Each sub-tab is created in its own try, so a failing composition or tactics view
                // does not stop the rest of the header.
                try
                {
                    composition_match tab2 = new composition_match();
                    tabitem2_grid.Children.Add(tab2);
                }
                catch (Exception ex)
                {
                    Transverse.Helper.Monitoring.Exception(@"Probleme pour afficher la compo prematch", ex);
                }

                try
                {
                    tactique_match tab3 = new tactique_match();
                    tabitem3_grid.Children.Add(tab3);
                }
                catch (Exception ex)
                {
                    Transverse.Helper.Monitoring.Exception(@"Probleme pour afficher les tactiques", ex);
                }

                #region Remplir grid_haut

                equipe_home = 0;
                equipe_away = 0;

                // These stay empty for friendly and cup matches, because only the championship
                // branch below computes the records.
                string bilanhome = "";
                string bilanaway = "";

                equipe_home = _cm.equipeHome;
                equipe_away = _cm.equipeAway;

                // Cases are checked in order: an invitation friendly with competitionId 0 first,
                // then any cup (coupe above 0), then championships. Only the friendly branch hides
                // the logo outright.
                if (_cm.competitionId == 0 && _cm.type == (int) Equipes_CONSTANTES.AmicauxType.Invitation)
                {
                    textBlock_rencontre.Text = _cm.date.ToString("d", CultureInfo.CurrentCulture) + @" - " +
                                               Langue.GetStringFromResources(@"AMICAL");
                    image_logo.Visibility = Utils.GetVisibilityFromBool(false);
                }
                else if (_cm.coupe > 0)
                {
                    // The cup label comes from the resource key "COUPE_" followed by the match's
                    // pays_id.
                    textBlock_rencontre.Text = _cm.date.ToString("d", CultureInfo.CurrentCulture) + @" - " +
                                               Langue.GetStringFromResources(@"COUPE_" + _cm.pays_id);
                    // The cup logo is the country flag for pays_id, shown at its native size
                    // (Stretch.None).
                    image_logo.Source = Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_cm.pays_id));
                    image_logo.Stretch = Stretch.None;
                }
                else
                {
                    // Default text is the date plus the championship name. The switch below either
                    // appends a stage to it or replaces it.
                    textBlock_rencontre.Text = _cm.date.ToString("d", CultureInfo.CurrentCulture) + @" - " +
                                               Championnats_SVC.RechercherChampionnatParId(_cm.competitionId, false).NomChamp;

                    // BProLigue and LifeSportLeague replace the text with the date alone.
                    // Euroleague reads type 1 to 4, while Eurocup and Eulj start at 0. A type with
                    // no branch leaves the text as date plus name.
                    switch (_cm.competitionId)
                    {
                        case (int) Championnats_CONSTANTES.Championnats.BProLigue:
                            textBlock_rencontre.Text =
                                _cm.date.ToString("d", CultureInfo.CurrentCulture);
                            break;
                        case (int) Championnats_CONSTANTES.Championnats.LifeSportLeague:
                            textBlock_rencontre.Text =
                                _cm.date.ToString("d", CultureInfo.CurrentCulture);
                            break;
                        case (int) Championnats_CONSTANTES.Championnats.Euroleague:
                            // Example: a Euroleague match of type 2 on round 5 reads "date - name
                            // : " followed by the localized TOP16 label and the localized round
                            // label, then 5.
                            if (_cm.type == 1)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"REGULIERE") + @"  " + Langue.GetStringFromResources(@"JOURNEE") + @" " + _cm.journe;
                            }
                            else if (_cm.type == 2)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"EUROLEAGUE_TOP16") + @"  " + Langue.GetStringFromResources(@"JOURNEE") + @" " + _cm.journe;
                            }
                            else if (_cm.type == 3)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"PLAYOFFS");
                            }
                            else if (_cm.type == 4)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"EUROLEAGUE_FINAL4");
                            }
                            break;
                        case (int) Championnats_CONSTANTES.Championnats.Eurocup:
                            if (_cm.type == 0)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"REGULIERE") + @"  " + Langue.GetStringFromResources(@"JOURNEE") + @" " + _cm.journe;
                            }
                            else if (_cm.type == 1)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"EUROLEAGUE_TOP16") + @"  " + Langue.GetStringFromResources(@"JOURNEE") + @" " + _cm.journe;
                            }
                            else if (_cm.type == 2)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"PLAYOFFS");
                            }
                            break;
                        case (int) Championnats_CONSTANTES.Championnats.Eulj:
                            if (_cm.type == 0)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"REGULIERE") + @"  " + Langue.GetStringFromResources(@"JOURNEE") + @" " + _cm.journe;
                            }
                            else if (_cm.type == 1)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"EUROLEAGUE_TOP16") + @"  " + Langue.GetStringFromResources(@"JOURNEE") + @" " + _cm.journe;
                            }
                            else if (_cm.type == 2)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"PLAYOFFS");
                            }
                            else if (_cm.type == 3)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"EUROLEAGUE_FINAL4");
                            }
                            break;
                        // Any other championship appends the round number for type 0 and the
                        // playoffs label for type 1.
                        default:
                            if (_cm.type == 0)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"JOURNEE") + @" " +
                                                            _cm.journe;
                            }
                            else if (_cm.type == 1)
                            {
                                textBlock_rencontre.Text += @" : " + Langue.GetStringFromResources(@"PLAYOFFS");
                            }
                            break;
                    }

                    #region logo compet

                    // If the competition logo cannot be loaded, the image is hidden instead of
                    // aborting the header.
                    try
                    {
                        image_logo.Source =
                            Utils.GetImageSourceFromString(Championnats_SVC.GetLienLogo(_cm.competitionId));
                        
                    }
                    catch
                    {
                        image_logo.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    #endregion

                    // Records are computed with the connection opened above, for the competition
                    // and this match.
                    bilanhome = Equipes_SVC.GetBilanEquipe(_cm.competitionId, equipe_home,_cm, sqlConnection);
                    bilanaway = Equipes_SVC.GetBilanEquipe( _cm.competitionId, equipe_away, _cm,  sqlConnection);
                }

                //salle match
                Equipes_CONSTANTES.typeEquipe type_equipe_home = Equipes_SVC.RechercherEquipeParId(equipe_home,false).TypeEquipe;
                // Attendance is simulated only when the home team's type is EQUIPE_PRO or
                // EQUIPE_JEUNE. The result feeds the arena line below.
                if (type_equipe_home == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO || type_equipe_home == Equipes_CONSTANTES.typeEquipe.EQUIPE_JEUNE)
                {
                    salle_match = Salle_SVC.simuAffluence(equipe_home, equipe_away, _cm.coupe, _cm.competitionId, match_id, _cm.date,true);
                }

                try
                {
                    // The last-meetings tab shares the open connection. It is collapsed when there
                    // are no earlier meetings to list.
                    derniererencontre tab4 = new derniererencontre(equipe_home, equipe_away, sqlConnection);
                    tabitem4_grid.Children.Add(tab4);
                    if (tab4._Data.Count == 0)
                        tabItem4.Visibility = Visibility.Collapsed;
                }
                catch (Exception ex)
                {
                    Transverse.Helper.Monitoring.Exception(@"Probleme pour afficher les derniers matchs", ex);
                }

                // The home team is looked up a second time for its display data. The variable is
                // reused for the away team further down.
                Equipe equipe_dom = Equipes_SVC.RechercherEquipeParId(equipe_home,false);
                try
                {
                    image_dom.Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_dom.abrev_logo));
                }
                catch
                {
                    image_dom.Visibility = Utils.GetVisibilityFromBool(false);
                }
                textBlock_home.Text = equipe_dom.NomCourtEquipe;
                textBlock_bilan_home.Text = bilanhome;

                // The spectator count is appended only when the simulation ran and reports its
                // attendance as done.
                if (salle_match != null && salle_match.AffluencesFaites == true)
                {
                    textBlock_salle.Text = equipe_dom.Salle.NomSalle + @": " + salle_match.getAffluenceTotale() + @" " + Langue.GetStringFromResources(@"SALLE_SPECTATEUR");
                }
                else
                {
                    textBlock_salle.Text = equipe_dom.Salle.NomSalle;
                }


                try
                {
                    // An empty link or a loading failure sets the arena image to Hidden, which
                    // keeps its layout space.
                    string link_salle = equipe_dom.GetLinkSalle();
                    if (link_salle.Length > 0)
                    {
                        image_salle.Source = Utils.GetImageSourceFromString(link_salle);
                        image_salle.Visibility = Visibility.Visible;
                        image_salle.Stretch = Stretch.Uniform;
                    }
                    else
                        image_salle.Visibility = Visibility.Hidden;
                }
                catch
                {
                    image_salle.Visibility = Visibility.Hidden;
                }

                // From here equipe_dom holds the away team. Nothing later in the constructor reads
                // the home team again.
                equipe_dom = Equipes_SVC.RechercherEquipeParId(equipe_away,false);
                try
                {
                    image_away.Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_dom.abrev_logo));
                }
                catch
                {
                    image_away.Visibility = Utils.GetVisibilityFromBool(false);
                }
                textBlock_away.Text = equipe_dom.NomCourtEquipe;
                textBlock_bilan_away.Text = bilanaway;

                #endregion
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception( @"Probleme pour quitter prematch",ex);
            }
            try
            {
                // Stores the match id on button1's Tag.
                button1.Tag = id_match;
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e,@"Probleme de langue");
            }

            // Runs last because it reads _cm, equipe_home and equipe_away, which are set above.
            Do_Accueil();
        }
        
        #endregion

        #region Affichage de la compo

        /// <summary>
        /// Rebuilds the lineup grid. Only the side that is not Partie_Memoire.Equipe_id gets a
        /// generated lineup via Do_composition. Each side's stored rows are read in position order,
        /// and entries beyond the twelfth are deleted. The two id lists are then zipped into twelve
        /// ListePreMatch rows. Exceptions are logged, not rethrown.
        /// </summary>
        void Do_Accueil()
        {
            try
            {
                SqlCeConnection sqlConnection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                



                // The ItemsSource is detached before _Data is replaced, so the grid never shows
                // the old collection during the rebuild.
                dataGrid1.ItemsSource = null;
                _Data = new ObservableCollection<ListePreMatch>();

                List<int> idcompo_home = new List<int>();
                List<int> idcompo_away = new List<int>();

                sqlConnection.Open();

                // The branch decides which side's lineup is generated. When the current team plays
                // at home, the away side is generated, and the reverse otherwise.
                if (equipe_home == Partie_Memoire.Equipe_id)
                {
                    // Reads composition rows with id=1 and poste below 7 for one team, joined to
                    // player and country, ordered by poste. Row order sets the order of the id
                    // list.
                    SqlCeCommand dbcommand = new SqlCeCommand(@"SELECT DYN_composition.id_joueur, DYN_composition.poste,joueur_nom, joueur_prenom, DYN_pays.abreviation  FROM DYN_composition, DYN_joueur, DYN_pays WHERE DYN_composition.id=1 AND DYN_pays.id=DYN_joueur.nationalite AND DYN_composition.id_equipe=@id_equipe AND DYN_joueur.joueur_id=DYN_composition.id_joueur AND DYN_composition.poste<7 ORDER BY poste ASC", sqlConnection);
                    dbcommand.Parameters.AddWithValue(@"@id_equipe", equipe_home);
                    IDataReader datareader = dbcommand.ExecuteReader();

                    int compteur_num = 0;

                    // The current team's lineup is read only when VerifierQuotasComposition
                    // returns true. Otherwise its list stays empty and its column shows 0 in all
                    // twelve rows.
                    bool verification_quotas = Equipes_SVC.VerifierQuotasComposition(equipe_home, _cm.coupe, _cm.competitionId);

                    if (verification_quotas == true)
                    {
                        while (datareader.Read())
                        {
                            // Rows from index 12 on are deleted rather than kept. Example: 14 rows
                            // keep indexes 0 to 11 and delete the players at indexes 12 and 13.
                            if (compteur_num > 11)
                            {
                                // The delete matches only id=1 and the player id, not the team.
                                SqlCeCommand dbcommand2 = new SqlCeCommand(@"DELETE FROM DYN_composition WHERE id=1 AND id_joueur=@id_joueur", sqlConnection);
                                dbcommand2.Parameters.AddWithValue(@"@id_joueur", Convert.ToInt32(datareader["id_joueur"]));
                                dbcommand2.ExecuteNonQuery();
                                dbcommand2.Dispose();
                            }
                            else 
                                idcompo_home.Add(Convert.ToInt32(datareader["id_joueur"]));

                            compteur_num++;
                        }
                        datareader.Dispose();
                    }

                    #region affiche compo away

                    // Do_composition runs before the away rows are read, so the query sees the
                    // freshly generated lineup. Do_composition may also record a forfeit for the
                    // match.
                    Do_composition(equipe_away);

                    dbcommand = new SqlCeCommand(@"SELECT DYN_composition.id_joueur, DYN_composition.poste,joueur_nom, joueur_prenom, DYN_pays.abreviation  FROM DYN_composition, DYN_joueur, DYN_pays WHERE DYN_composition.id=1 AND DYN_pays.id=DYN_joueur.nationalite AND DYN_composition.id_equipe=@id_equipe AND DYN_composition.poste<7 AND DYN_joueur.joueur_id=DYN_composition.id_joueur ORDER BY poste ASC", sqlConnection);
                    dbcommand.Parameters.AddWithValue(@"@id_equipe", equipe_away);
                    datareader = dbcommand.ExecuteReader();

                    compteur_num = 0;

                    while (datareader.Read())
                    {
                        if (compteur_num > 11)
                        {
                            SqlCeCommand dbcommand2 = new SqlCeCommand(@"DELETE FROM DYN_composition WHERE id=1 AND id_joueur=@id_joueur", sqlConnection);
                            dbcommand2.Parameters.AddWithValue(@"@id_joueur", Convert.ToInt32(datareader["id_joueur"]));
                            dbcommand2.ExecuteNonQuery();
                            dbcommand2.Dispose();
                        }
                        else 
                            idcompo_away.Add(Convert.ToInt32(datareader["id_joueur"]));

                        compteur_num++;
                    }

                    datareader.Dispose();
                    #endregion

                }
                else
                {
                    // Mirror case: the home side is generated first, then read without a quota
                    // check.
                    Do_composition(equipe_home);

                    SqlCeCommand dbcommand = new SqlCeCommand(@"SELECT DYN_composition.id_joueur, DYN_composition.poste,joueur_nom, joueur_prenom, DYN_pays.abreviation  FROM DYN_composition, DYN_joueur, DYN_pays WHERE DYN_composition.id=1 AND DYN_pays.id=DYN_joueur.nationalite AND DYN_composition.id_equipe=@id_equipe AND DYN_joueur.joueur_id=DYN_composition.id_joueur AND DYN_composition.poste<7 ORDER BY poste ASC", sqlConnection);
                    dbcommand.Parameters.AddWithValue(@"@id_equipe", equipe_home);
                    IDataReader datareader = dbcommand.ExecuteReader();

                    int compteur_num = 0;

                    while (datareader.Read())
                    {
                        if (compteur_num > 11)
                        {
                            SqlCeCommand dbcommand2 = new SqlCeCommand(@"DELETE FROM DYN_composition WHERE id=1 AND id_joueur=@id_joueur", sqlConnection);
                            dbcommand2.Parameters.AddWithValue(@"@id_joueur", Convert.ToInt32(datareader["id_joueur"]));
                            dbcommand2.ExecuteNonQuery();
                            dbcommand2.Dispose();
                        }
                        else 
                            idcompo_home.Add(Convert.ToInt32(datareader["id_joueur"]));

                        compteur_num++;
                    }
                    datareader.Dispose();

                    #region affiche compo away

                    // The away side is the current team here, so its lineup is read only if it
                    // passes the quota check.
                    bool verification_quotas = Equipes_SVC.VerifierQuotasComposition(equipe_away, _cm.coupe, _cm.competitionId);

                    if (verification_quotas == true)
                    {
                        dbcommand = new SqlCeCommand(@"SELECT DYN_composition.id_joueur, DYN_composition.poste,joueur_nom, joueur_prenom, DYN_pays.abreviation  FROM DYN_composition, DYN_joueur, DYN_pays WHERE DYN_composition.id=1 AND DYN_pays.id=DYN_joueur.nationalite AND DYN_composition.id_equipe=@id_equipe AND DYN_composition.poste<7 AND DYN_joueur.joueur_id=DYN_composition.id_joueur ORDER BY poste ASC", sqlConnection);
                        dbcommand.Parameters.AddWithValue(@"@id_equipe", equipe_away);
                        datareader = dbcommand.ExecuteReader();

                        compteur_num = 0;

                        while (datareader.Read())
                        {
                            if (compteur_num > 11)
                            {
                                SqlCeCommand dbcommand2 = new SqlCeCommand(@"DELETE FROM DYN_composition WHERE id=1 AND id_joueur=@id_joueur", sqlConnection);
                                dbcommand2.Parameters.AddWithValue(@"@id_joueur", Convert.ToInt32(datareader["id_joueur"]));
                                dbcommand2.ExecuteNonQuery();
                                dbcommand2.Dispose();
                            }
                            else 
                                idcompo_away.Add(Convert.ToInt32(datareader["id_joueur"]));

                            compteur_num++;
                        }

                        datareader.Dispose();
                    }
                    #endregion

                }

                // Missing entries throw ArgumentOutOfRangeException, and the catch turns them into
                // 0. Example: with 10 home players, rows 10 and 11 get id_j1 = 0.
                for (int i = 0; i < 12; i++)
                {
                    int id_j1 = 0;
                    int id_j2 = 0;

                    try
                    {
                        id_j1 = idcompo_home[i];
                    }
                    catch
                    {
                        id_j1 = 0;
                    }

                    try
                    {
                        id_j2 = idcompo_away[i];
                    }
                    catch
                    {
                        id_j2 = 0;
                    }

                    ListePreMatch p = new ListePreMatch(i, id_j1, id_j2);
                    _Data.Add(p);
                }


                // DataContext is set to the control itself, so the XAML bindings resolve against
                // its public properties such as _Data.
                dataGrid1.ItemsSource = _Data;
                dataGrid1.UpdateLayout();
                this.DataContext = this;


                // Only the success path closes the connection.
                sqlConnection.Close();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(@"+DO Accueil",e);
            }
        }

        #endregion

        #region Evenements

        /// <summary>
        /// SelectionChanged is a bubbling routed event and this handler does not check
        /// e.OriginalSource. A selection change in a nested Selector can therefore also rebuild the
        /// grid while the first tab is selected.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                Do_Accueil();
            }
        }

        /// <summary>
        /// Generates the lineup of id_equipe, then, if the match has no result yet, decides whether
        /// it must end as a forfeit. If id_equipe has fewer than five starters, it forfeits.
        /// Otherwise the current team's eligible players are counted against the foreign-player
        /// caps, and fewer than five makes the current team forfeit. A forfeit writes the result,
        /// updates standings and sends messages. checkBox1 is checked whenever the match already
        /// has a result or a forfeit was just recorded.
        /// </summary>
        public void Do_composition(int id_equipe)
        {
            SqlCeConnection sqlConnection;
            SqlCeCommand dbcommand;
            SqlCeCommand dbcommand2;

            try
            {
                sqlConnection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                sqlConnection.Open();

                // Builds id_equipe's composition from the competition, cup and match type before
                // its starters are counted.
                tactique_service.Do_compositione(id_equipe, sqlConnection,_cm.competitionId,_cm.coupe,_cm.type);

                dbcommand = new SqlCeCommand(@"SELECT COUNT(*) FROM DYN_resultat WHERE id_match=@id_match", sqlConnection);
                dbcommand.Parameters.AddWithValue(@"@id_match", match_id);
                // Nothing below runs once DYN_resultat holds a row for this match, so a forfeit is
                // recorded at most once per result check.
                if (Convert.ToInt32(dbcommand.ExecuteScalar()) == 0)
                {
                    // Counts rows with poste below 6 for the team. Unlike the Do_Accueil queries,
                    // it does not filter on id=1.
                    dbcommand2 = new SqlCeCommand(@"SELECT COUNT(*) FROM DYN_composition WHERE id_equipe=@id_equipe AND poste<6", sqlConnection);
                    dbcommand2.Parameters.AddWithValue(@"@id_equipe", id_equipe);
                    if (Convert.ToInt32(dbcommand2.ExecuteScalar()) < 5)
                    {

                        int resultat_dom = 0;
                        int resultat_ext = 0;
                        int equipe_win = 0;
                        int equipe_looser = 0;

                        // The team short of starters loses 30-0. Example: if id_equipe is the home
                        // team, resultat_dom = 0 and resultat_ext = 30, and the away team wins.
                        if (id_equipe == equipe_home)
                        {
                            resultat_dom = 0;
                            resultat_ext = 30;
                            equipe_win = equipe_away;
                            equipe_looser = equipe_home;
                        }
                        else
                        {
                            resultat_dom = 30;
                            resultat_ext = 0;
                            equipe_win = equipe_home;
                            equipe_looser = equipe_away;
                        }


                        Calendrier_SVC.InsererResultat(match_id, resultat_dom, resultat_ext, 0, true);
                        Championnats_SVC.FinMatchs(_cm.competitionId, _cm, equipe_win, equipe_looser, resultat_dom, resultat_ext, false, true);

                        // Only the current team gets a message: type 16 with MESSAGE_FORFAIT_1
                        // when it loses, type 15 with MESSAGE_FORFAIT_0 when it wins. The resource
                        // reads are done under a lock on Langue.RM.
                        if (equipe_looser == Partie_Memoire.Equipe_id)
                        {
                            string mail_subject = "";
                            string mail_message = "";
                            lock (Langue.RM)
                            {
                                mail_subject = Langue.GetStringFromResources(@"TITRE_LIGUE");
                                mail_message = Langue.GetStringFromResources(@"MESSAGE_FORFAIT_1");
                            }

                            Messagerie_SVC.envoyerEmail( Partie_Memoire.DateActuelle, mail_subject, mail_message,
                                                          16, equipe_win, 0, 0, 0, 0, 0, 0, 0, 0);
                        }
                        else if (equipe_win == Partie_Memoire.Equipe_id)
                        {
                            string mail_subject = "";
                            string mail_message = "";

                            lock (Langue.RM)
                            {
                                mail_subject = Langue.GetStringFromResources(@"TITRE_LIGUE");
                                mail_message = Langue.GetStringFromResources(@"MESSAGE_FORFAIT_0");
                            }

                            Messagerie_SVC.envoyerEmail( Partie_Memoire.DateActuelle, mail_subject,
                                                          mail_message, 15, equipe_looser, 0, 0, 0, 0, 0, 0, 0, 0);
                        }
                        // The league information message about the forfeit is sent whether or not
                        // the current team is involved.
                        Championnats_SVC.envoyerInformationLigue( Partie_Memoire.DateActuelle, _cm.competitionId,
                                                             (int) Championnats_CONSTANTES.Message_Match_Info_Ligue.Forfait_Match, equipe_win,
                                                             equipe_looser, 0, 0, 0, 0, 0, 0, 0, true);

                        checkBox1.IsChecked = true;
                    }
                    else
                    {

                        // This branch checks the current team (Partie_Memoire.Equipe_id), not
                        // id_equipe, by counting its players who are within the quotas and fit.
                        Equipe equipe_dom = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id,false);

                        int compteur_num = 0;
                        int compteur_aff = 0;
                        int compteur_etr = 0;
                        int pays_champ = 0;

                        // pays_champ stays 0 for cups and AmicauxFrancais. With 0, a player whose
                        // Nationalite_bis is 0 matches it and so never counts as foreign.
                        if (_cm.coupe == 0 && _cm.competitionId != (int)Championnats_CONSTANTES.Championnats.AmicauxFrancais)
                        {
                            if (_cm.type != (int)Equipes_CONSTANTES.CalendrierType.Qualifs || _cm.competitionId != (int)Championnats_CONSTANTES.Championnats.AmicauxFrancais)
                            {
                                try
                                {
                                    // If the championship lookup fails, pays_champ falls back to
                                    // 0.
                                    pays_champ =
                                        Championnats_SVC.RechercherChampionnatParId(_cm.competitionId,false).championnats_pays;
                                }
                                catch
                                {
                                    pays_champ = 0;
                                }
                            }
                        }


                        int max_aff = 0;
                        int max_etr = 0;
                        int max_usa = 0;

                        // The caps depend on the competition id and the cup value of this match.
                        max_etr = Championnats_SVC.RechercherEtrangerMaxFromIdc( _cm.competitionId,  _cm.coupe);
                        max_usa = Championnats_SVC.RechercherUSAMaxFromIdc( _cm.competitionId,  _cm.coupe);

                        for (int i = 0; i < equipe_dom.Listej.Count; i++)
                        {
                            bool quotas = true;

                            Joueur lejoueur = Joueurs_SVC.RechercherJoueurParId( equipe_dom.Listej[i],false);
                            // Players with Nationalite 2 and no second nationality count against
                            // max_usa and also raise the foreign counter. A player is refused only
                            // when the counter already exceeds the cap. Example: with max_usa 1,
                            // counters 0 and 1 pass and the third such player is refused.
                            if (((JoueurEtatCivil)lejoueur.EtatCivil).Nationalite == 2 && ((JoueurEtatCivil)lejoueur.EtatCivil).Nationalite_bis == 0)
                            {
                                if (compteur_aff > max_usa)
                                    quotas = false;
                                else
                                {
                                    compteur_aff++;
                                    compteur_etr++;
                                }
                            }
                            else if (((JoueurEtatCivil)lejoueur.EtatCivil).Nationalite != pays_champ && ((JoueurEtatCivil)lejoueur.EtatCivil).Nationalite_bis != pays_champ)
                            {
                                if (compteur_etr > max_etr)
                                    quotas = false;
                                else
                                    compteur_etr++;
                            }

                            // A player counts toward the five only if within quotas and Blesse is
                            // below 2.
                            if (quotas == true && lejoueur.Blesse <  2)
                                compteur_num++;
                        }
                        
                        // Fewer than five usable players makes the current team lose 30-0, with
                        // the score placed by whether it plays at home.
                        if (compteur_num < 5)
                        {
                            int resultat_dom = 0;
                            int resultat_ext = 0;
                            int equipe_win = 0;
                            int equipe_looser = 0;

                            if (Partie_Memoire.Equipe_id == equipe_home)
                            {
                                resultat_dom = 0;
                                resultat_ext = 30;
                                equipe_win = equipe_away;
                                equipe_looser = equipe_home;
                            }
                            else
                            {
                                resultat_dom = 30;
                                resultat_ext = 0;
                                equipe_win = equipe_home;
                                equipe_looser = equipe_away;
                            }

                            Calendrier_SVC.InsererResultat(match_id, resultat_dom, resultat_ext, 0, true);
                            // Standings are updated through FinMatchs except when the match type
                            // is 2. The result itself is inserted in every case.
                            if (_cm.type != 2)
                            {
                                Championnats_SVC.FinMatchs(_cm.competitionId, _cm, equipe_win, equipe_looser, resultat_dom, resultat_ext, false, true);
                            }
                            string mail_subject = Langue.GetStringFromResources(@"TITRE_LIGUE");
                            string mail_message = Langue.GetStringFromResources(@"MESSAGE_FORFAIT_1");
                            // This message uses type 16 and is addressed with id_equipe.
                            Messagerie_SVC.envoyerEmail( Partie_Memoire.DateActuelle, mail_subject, mail_message, 16, id_equipe, 0, 0, 0, 0, 0, 0, 0, 0);
                            Championnats_SVC.envoyerInformationLigue( Partie_Memoire.DateActuelle, _cm.competitionId, (int)Championnats_CONSTANTES.Message_Match_Info_Ligue.Forfait_Match, equipe_win, equipe_looser, 0, 0, 0, 0, 0, 0, 0, true);

                            checkBox1.IsChecked = true;
                        }
                        else
                        {
                            // Reuses dbcommand2 with its parameters cleared to count the current
                            // team's starters. Fewer than five switches to the second tab, whose
                            // header is PREMATCH_COMPOSITION. That index is not 0, so Do_Accueil
                            // is not rerun.
                            dbcommand2.CommandText = @"SELECT COUNT(*) FROM DYN_composition WHERE poste<6 AND id_equipe=@id_equipe";
                            dbcommand2.Parameters.Clear();
                            dbcommand2.Parameters.AddWithValue(@"@id_equipe", Partie_Memoire.Equipe_id);
                            if (Convert.ToInt32(dbcommand2.ExecuteScalar()) < 5)
                            {
                                tabControl1.SelectedIndex = 1;
                            }
                        }
                    }
                    // dbcommand2 exists only when no result was found, so it is disposed inside
                    // this branch.
                    dbcommand2.Dispose();
                }
                else
                    checkBox1.IsChecked = true;

                dbcommand.Dispose();

                sqlConnection.Close();
                sqlConnection.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so Do_Accueil carries on to read the lineup
                // rows after a failed generation.
                Transverse.Helper.Monitoring.Exception(@"Do Compo",ex);
            }

        }

        private void dataGrid1_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }
        #endregion
    }
}

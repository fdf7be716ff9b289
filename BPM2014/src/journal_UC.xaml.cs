/*
 * Shows the front page of a league's newspaper: match results grouped by day, up to seven article
 * headlines, and a combobox to pick another issue date. The journal, the list of available dates
 * and the wanted date are static, so they are shared with sommaire_UC and kept from one instance
 * to the next. Each constructor first loads data into those statics and then calls initJournal,
 * which builds the UI, fills the date combobox and draws the issue. Picking another date reloads
 * journal from the service, clears the drawn content with resetJournal and redraws it with
 * remplirJournal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour journal_UC.xaml
    /// </summary>
    public partial class journal_UC : UserControl
    {
        //Attributs
        public static Journal journal = null ;
        /// <summary>
        /// Issue dates for the current league in the order the service returns them;
        /// remplirListeDate lists them in this order and sommaire_UC reads the same list.
        /// </summary>
        public static List<DateTime> datesJournalDisponible = new List<DateTime>() ;
        /// <summary>
        /// Last issue date asked for by either control; both combobox handlers set it to the chosen
        /// day at 01:00.
        /// </summary>
        public static DateTime dateJournalVoulue = DateTime.MinValue ;
        /// <summary>
        /// Static, so the parameterless and date constructors reuse the league id set by the last
        /// journal_UC(int) call; it is -1 until such a call.
        /// </summary>
        private static int idChampionnatEnCours = -1 ;
        /// <summary>
        /// Number of headline slots on the front page; it has to match the seven Grid and TextBlock
        /// pairs wired up in initJournal.
        /// </summary>
        private static int nbArticleUne = 7 ;
        /// <summary>
        /// Headline containers and their text blocks, indexed 0 to 6; slot 0 receives the most
        /// important article.
        /// </summary>
        private Grid[] tabArticleJournal;
        private TextBlock[] tabTextArticleJournal;
        //Constructeur
        //----------------------------------------------
        public journal_UC()
        {
            try
            {
                // Shows whatever journal and dates the statics already hold, without calling the
                // service.
                initJournal();
            }
            catch(Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme charger journal_UC (constructeur avec sans paramètre)", ex) ;
            }

        }

        public journal_UC(DateTime date)
        {
            try
            {
                // Uses the league id kept from an earlier construction; datesJournalDisponible is
                // not reloaded here, so the combobox shows the dates already held.
                journal = BPM2014.SVC.Journal_SVC.recupererJournal(idChampionnatEnCours,date);
                dateJournalVoulue = date ;
                initJournal();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme charger journal_UC (constructeur avec paramètre date)", ex) ;
            }
        }

        public journal_UC(int idChampionnat)
        {
            try
            {
                // Must be set before initDatesJournalDisponible, which queries the service with
                // it.
                idChampionnatEnCours = idChampionnat;
                initDatesJournalDisponible();
                initJournal();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme charger journal_UC (constructeur avec paramètre idChampionnat)", ex) ;
            }
        }
        //----------------------------------------------
        /// <summary>
        /// Initialisation des dates existantes de journal
        /// </summary>
        private void initDatesJournalDisponible()
        {
            try
            {
                datesJournalDisponible = BPM2014.SVC.Journal_SVC.recupererDatesJournal(idChampionnatEnCours);
                // If the list is empty, no journal is loaded and dateJournalVoulue stays as it
                // was. The list is still replaced by the empty one.
                if (datesJournalDisponible.Count() > 0)
                {
                    // The first date in service order becomes the default issue; for dates [d1,
                    // d2] the journal for d1 is loaded.
                    dateJournalVoulue = datesJournalDisponible.FirstOrDefault();
                    journal = BPM2014.SVC.Journal_SVC.recupererJournal(idChampionnatEnCours, datesJournalDisponible.FirstOrDefault());
                }
                else
                {
                    journal = null;
                }
            }
            catch(Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("initDatesJournalDisponible (journal_UC)", ex);
            }
        }

        /// <summary>
        /// Initialisation classique
        /// </summary>
        private void initJournal()
        {
            try
            {
                // The named controls used below exist only after InitializeComponent, and because
                // it runs here each constructor builds the XAML tree through this call.
                InitializeComponent();
                // The header image is read from images\decor\journal\posterdunk.png under the
                // folder of the running assembly.
                imageEnTete.Source = Transverse.Helper.Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\images\decor\journal\posterdunk.png");
                LabelChoixDate.Text = MemoireLangue.Langue.GetStringFromResources("PRESSE_LABEL_CHOIX_DATE") + " :" ;
                // When the date list is not empty this needs journal already set, because each
                // date is compared with journal.date.
                remplirListeDate();
                textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("PRESSE_JOURNAL");
                // The date combobox handler later reloads issues with this league id.
                frmSaisiesBoutons.LigueIDLooked = idChampionnatEnCours;

                // Boutons Edition Degradé
                ressource_design.InitialiserBouton(buttonSommaire, MemoireLangue.Langue.GetStringFromResources("PRESSE_BOUTON_SOMMAIRE"));

                // Both arrays have to be filled before remplirJournal, which writes headlines into
                // them by index.
                tabArticleJournal = new Grid[nbArticleUne];
                tabArticleJournal[0] = GridArticleJournal1;
                tabArticleJournal[1] = GridArticleJournal2;
                tabArticleJournal[2] = GridArticleJournal3;
                tabArticleJournal[3] = GridArticleJournal4;
                tabArticleJournal[4] = GridArticleJournal5;
                tabArticleJournal[5] = GridArticleJournal6;
                tabArticleJournal[6] = GridArticleJournal7;

                tabTextArticleJournal = new TextBlock[nbArticleUne];
                tabTextArticleJournal[0] = TextArticleJournal1;
                tabTextArticleJournal[1] = TextArticleJournal2;
                tabTextArticleJournal[2] = TextArticleJournal3;
                tabTextArticleJournal[3] = TextArticleJournal4;
                tabTextArticleJournal[4] = TextArticleJournal5;
                tabTextArticleJournal[5] = TextArticleJournal6;
                tabTextArticleJournal[6] = TextArticleJournal7;

                remplirJournal();
            }
            catch(Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("initJournal (journal_UC)", ex);            
            }
        }

        /// <summary>
        /// Remplir combobox dates possible
        /// </summary>
        private void remplirListeDate()
        {
            try
            {
                if (datesJournalDisponible != null)
                {
                    // The list is cleared first so that repeated calls do not add the dates twice.
                    CbxChoixDate.Items.Clear();
                    int i = 0;
                    int indexAParcourir = 0;
                    foreach (DateTime dateTemp in datesJournalDisponible)
                    {
                        CbxChoixDate.Items.Add(dateTemp.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture));
                        // DateTime.Equals compares the full value, time of day included; when no
                        // entry matches, index 0 stays selected.
                        if (dateTemp.Equals(journal.date.Value)) { indexAParcourir = i; }
                        i++;
                    }
                    // Setting the index raises CbxChoixDate_SelectionChanged; the handler's first
                    // flag makes it ignore this initial selection.
                    CbxChoixDate.SelectedIndex = indexAParcourir;
                }
            }catch(Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("remplirListeDate (journal_UC)", ex);            
            }
        }

        /// <summary>
        /// Remplir journal résultats
        /// </summary>
        private void remplirJournal()
        {
            try
            {
                if (journal != null)
                {
                    // Résultats
                    int i = 0;
                    // Date of the previous result. A header row is written whenever it changes, so
                    // results from the same day share one header only when they are adjacent in
                    // journal.resultats. For results dated D1, D1, D2 the rows are: 0 header D1, 1
                    // and 2 results, 3 header D2, 4 result.
                    DateTime? dateTemp = null;
                    // i is the next free grid row; it advances once per header and once per
                    // result.
                    foreach (JournalResultat resultat in journal.resultats)
                    {
                        // Afficher date
                        if (dateTemp == null || !dateTemp.Equals(resultat.date)) {
                            // On affiche la date
                            dateTemp = resultat.date;
                            TextBlock textBlockDate = new TextBlock();
                            textBlockDate.Inlines.Clear();
                            string texte = string.Format("{0} :",dateTemp.Value.ToString("dd/MM"));
                            textBlockDate.Inlines.Add(texte);
                            // Each header and each result adds one 20-pixel row definition, so row
                            // i always exists when a cell is placed in it.
                            GridResultatJournal.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(20) });
                            Grid.SetRow(textBlockDate, i);
                            Grid.SetColumn(textBlockDate, 0);
                            GridResultatJournal.Children.Add(textBlockDate);
                            i++;
                        }

                        // Index 0 holds the home team, 1 the score and 2 the away team, and they
                        // go to columns 0, 1 and 2.
                        string[] tabLibelleResultat = resultat.getStringResultat();
                        string equipeDomiciliereTexte = tabLibelleResultat[0] ;
                        // Names longer than 12 characters are cut to their first 9 characters plus
                        // "...", 12 characters in all; a 15-character name keeps only its first 9.
                        if (equipeDomiciliereTexte.Length > 12) equipeDomiciliereTexte = equipeDomiciliereTexte.Substring(0, 9) + "...";
                        TextBlock textEquipeDomicile = new TextBlock();
                        textEquipeDomicile.Inlines.Clear();
                        // The home team name becomes a link that calls the main form's team detail
                        // handler with the home team id.
                        textEquipeDomicile.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("#abcdef", new string[] { "#abcdef" }, new string[] { equipeDomiciliereTexte }, new RoutedEventHandler[] { BPM2014.frmSaisiesBoutons._This.afficher_equipe_detail_Hyperlink }, new int[] { resultat.id_equipe_domicile }));
                        // Only the home team cell adds the row definition; the score and away
                        // cells are placed in the same row i.
                        GridResultatJournal.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(20) });
                        Grid.SetRow(textEquipeDomicile, i);
                        Grid.SetColumn(textEquipeDomicile, 0);
                        textEquipeDomicile.HorizontalAlignment = HorizontalAlignment.Center;
                        textEquipeDomicile.FontSize = 11;
                        GridResultatJournal.Children.Add(textEquipeDomicile);

                        TextBlock scoreText = new TextBlock();
                        scoreText.Inlines.Clear();
                        // The score links to the match statistics handler with the match id.
                        scoreText.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("#abcdef", new string[] { "#abcdef" }, new string[] { tabLibelleResultat[1] }, new RoutedEventHandler[] { BPM2014.frmSaisiesBoutons._This.afficher_stats_Hyperlink }, new int[] { resultat.id_match }));
                        Grid.SetRow(scoreText, i);
                        Grid.SetColumn(scoreText, 1);
                        scoreText.HorizontalAlignment = HorizontalAlignment.Center;
                        scoreText.FontSize = 11;
                        GridResultatJournal.Children.Add(scoreText);

                        TextBlock textEquipeExterieur = new TextBlock();
                        string equipeAdverseTexte = tabLibelleResultat[2];
                        if (equipeAdverseTexte.Length > 12) equipeAdverseTexte = equipeAdverseTexte.Substring(0, 9) + "...";
                        textEquipeExterieur.Text = tabLibelleResultat[2];
                        textEquipeExterieur.Inlines.Clear();
                        // The away team link shows the shortened name and carries the away team
                        // id.
                        textEquipeExterieur.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("#abcdef", new string[] { "#abcdef" }, new string[] { equipeAdverseTexte }, new RoutedEventHandler[] { BPM2014.frmSaisiesBoutons._This.afficher_equipe_detail_Hyperlink }, new int[] { resultat.id_equipe_exterieure }));
                        Grid.SetRow(textEquipeExterieur, i);
                        Grid.SetColumn(textEquipeExterieur, 2);
                        textEquipeExterieur.HorizontalAlignment = HorizontalAlignment.Center;
                        textEquipeExterieur.FontSize = 11;
                        GridResultatJournal.Children.Add(textEquipeExterieur);

                        i++;
                    }
                    // Articles
                    List<Article> listOfArticles = journal.articles.OrderByDescending(a => a.importance).ToList();
                    // Articles are ordered by importance, highest first; OrderByDescending keeps
                    // the original order among articles of equal importance.
                    if (listOfArticles.Count() > 0)
                    {
                        // The top article fills slot 0 with a larger 17-point font.
                        Article a = listOfArticles[0];
                        TextBlock textArticle = tabTextArticleJournal[0];
                        textArticle.Text = a.libelle_titre;
                        textArticle.Inlines.Clear();
                        textArticle.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("#abcdef", new string[] { "#abcdef" }, new string[] { a.libelle_titre }, new RoutedEventHandler[] { BPM2014.frmSaisiesBoutons._This.afficher_article_journal }, new int[] { (int)a.id_article }));
                        textArticle.TextAlignment = TextAlignment.Center;
                        textArticle.TextWrapping = TextWrapping.Wrap;
                        textArticle.FontSize = 17;
                        textArticle.HorizontalAlignment = HorizontalAlignment.Center;
                        textArticle.VerticalAlignment = VerticalAlignment.Center;
                        // The remaining articles fill slots 1 to 6 in order. With 10 articles only
                        // the top 7 appear; with 3 articles, slots 3 to 6 keep their previous
                        // content.
                        for (int j = 1; j < listOfArticles.Count() && j < tabArticleJournal.Count() && j < nbArticleUne; j++)
                        {
                            Article aTemp = listOfArticles[j];
                            textArticle = tabTextArticleJournal[j];
                            textArticle.FontSize = 12;
                            textArticle.HorizontalAlignment = HorizontalAlignment.Center;
                            textArticle.VerticalAlignment = VerticalAlignment.Center;
                            textArticle.TextAlignment = TextAlignment.Center;
                            textArticle.Text = aTemp.libelle_titre;
                            textArticle.Inlines.Clear();
                            textArticle.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("#abcdef", new string[] { "#abcdef" }, new string[] { aTemp.libelle_titre }, new RoutedEventHandler[] { BPM2014.frmSaisiesBoutons._This.afficher_article_journal }, new int[] { (int)aTemp.id_article }));
                            textArticle.TextWrapping = TextWrapping.Wrap;
                        }
                    }
                }
                else
                {
                    // With no journal the date list is emptied, so no date can be picked.
                    CbxChoixDate.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme remplirJournal", ex);
            }
        }

        /// <summary>
        /// Gestion affichage du sommaire du journal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSommaire_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The summary opens only when an issue is loaded.
                if(journal != null)
                {
                    BPM2014.frmSaisiesBoutons._This.afficher_sommaire_journal(sender, e);
                }           
            }catch(Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("buttonSommaire_Click (journal_UC)", ex);
            }
        }

        /// <summary>
        /// Removes what remplirJournal draws so that another issue can be drawn: the result cells
        /// and their row definitions, so rows start again at 0, and the inlines of the seven
        /// headline blocks. Font and alignment settings on the headline blocks are left as they
        /// were set.
        /// </summary>
        private void resetJournal()
        {
            try
            {
                // Résultats
                GridResultatJournal.Children.Clear();
                GridResultatJournal.RowDefinitions.Clear();
                // Articles
                for (int j = 0; j < tabArticleJournal.Count() && j < nbArticleUne; j++)
                {
                    tabTextArticleJournal[j].Inlines.Clear();
                }
            }
            catch(Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("resetJournal (journal_UC)", ex);
            }
        }

        /// <summary>
        /// True until the first SelectionChanged, which is raised when remplirListeDate sets
        /// SelectedIndex during construction and not by the user.
        /// </summary>
        private bool first = true ;
        /// <summary>
        /// Changement de date sélectionnée : on met à jour le journal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbxChoixDate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (first)
                {
                    first = false;
                }
                else if (CbxChoixDate.Items.Count > 0)
                {
                    // The selected text is parsed back with the same format it was written in and
                    // moved to 01:00, so a chosen day D becomes D at 01:00.
                    dateJournalVoulue = DateTime.ParseExact(CbxChoixDate.SelectedItem.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture).AddHours(1);
                    // Reloads with LigueIDLooked, which initJournal set from idChampionnatEnCours.
                    journal = BPM2014.SVC.Journal_SVC.recupererJournal(frmSaisiesBoutons.LigueIDLooked, dateJournalVoulue);
                    // The reset has to come before the fill; otherwise the old result cells would
                    // stay in the grid alongside the new ones, and the row definitions would keep
                    // growing.
                    resetJournal();
                    remplirJournal();
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("CbxChoixDate_SelectionChanged (journal_UC)", ex);
            }
        }
    }
}

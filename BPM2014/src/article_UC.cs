/*
 * Shows one newspaper article inside a user control. The constructor fills a date combo box from
 * journal_UC.datesJournalDisponible, selects the date of the current journal_UC.journal, finds the
 * article by id in that journal, and labels the buttons with localized text. RemplirArticle then
 * adds one grid per interview to GridArticle, holding the interview title and its question and
 * answer rows. Navigation goes through the shared frmSaisiesBoutons._This instance. The first
 * selection change, raised when the constructor sets SelectedIndex, is skipped through the first
 * flag; later changes open the front page for the chosen date.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BPM2014.SVC.Joueurs;

namespace BPM2014 {
    
    
    /// <summary>
    /// article_UC
    /// </summary>
    public partial class article_UC : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        /// <summary>
        /// When journal_UC.journal is null, only InitializeComponent runs and the control stays
        /// empty. Any exception is logged and swallowed, so the control can be left partly filled.
        /// </summary>
        public article_UC(int id_article) {

            this.InitializeComponent();

            try {
                if (journal_UC.journal != null) {

                    LabelChoixDate.Text = MemoireLangue.Langue.GetStringFromResources("PRESSE_LABEL_CHOIX_DATE") + " :";

                    // i is the position of each date in the combo box, and resultat is the index
                    // of the date matching the journal's date. Example: dates 01/03, 08/03 and
                    // 15/03 with the journal on 08/03 give resultat 1. If no date matches,
                    // resultat stays 0 and the first entry is selected.
                    int i = 0;
                    int resultat = 0;
                    foreach (DateTime date in journal_UC.datesJournalDisponible) {
                        // The dd/MM/yyyy format must match the one ParseExact uses in
                        // CbxChoixDate_SelectionChanged, or reading the selection back fails.
                        CbxChoixDate.Items.Add(date.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture));
                        if (date.Equals(journal_UC.journal.date)) {
                            resultat = i;
                        }

                        i++;
                    }

                    // This selection change is the one the first flag absorbs in
                    // CbxChoixDate_SelectionChanged.
                    CbxChoixDate.SelectedIndex = resultat;

                    textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("PRESSE_JOURNAL");

                    // FirstOrDefault gives null when no article has this id. RemplirArticle then
                    // fails on the title, the error is logged, and the article area stays empty.
                    this.article = journal_UC.journal.articles.Where(a => a.id_article == id_article).FirstOrDefault();
                   
                    ressource_design.InitialiserBouton(this.buttonSommaire, MemoireLangue.Langue.GetStringFromResources("PRESSE_BOUTON_SOMMAIRE"));
                    ressource_design.InitialiserBouton(this.buttonUneJournal, MemoireLangue.Langue.GetStringFromResources("PRESSE_BOUTON_UNE"));
                    // Must run after this.article is assigned, because RemplirArticle reads it.
                    this.RemplirArticle();
                }
            }
            catch (Exception ex) {
                Transverse.Helper.Monitoring.Exception("Probleme charger article_UC", ex);
            }
        }
        
        /// <summary>
        /// Interview grids are placed in rows of GridArticle starting at row 1, and one row
        /// definition is added per interview. An exception stops the loop, but interviews already
        /// added stay on screen.
        /// </summary>
        private void RemplirArticle() {

            try {

                titreArticle.Text = this.article.libelle_titre;

                int i = 1;
                int nbInterviews = this.article.interviews.Count();
                foreach (Interview iv in this.article.interviews) {
                    Grid gridInterview = new Grid();

                    // Titre Interview
                    TextBlock titreInterview = new TextBlock();
                    titreInterview.Text = iv.libelle_titre_interview;
                    titreInterview.TextWrapping = System.Windows.TextWrapping.Wrap;
                    titreInterview.FontSize = 14;
                    titreInterview.FontWeight = System.Windows.FontWeights.Bold;

                    // Player interviews get a 40-pixel header row: the photo sits in a 40-pixel
                    // column and the title in the remaining column. id_joueur must have a value
                    // here; if it has none, the exception ends the loop.
                    if (CONSTANTES.Interviews_CONSTANTES.TYPE_INTERVIEW_JOUEUR.Contains(iv.type_interview)) {
                        gridInterview.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(40) });

                        titreInterview.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                        // Clearing the inlines replaces the plain title text with a hyperlink to
                        // the player's detail, keyed by id_joueur.
                        titreInterview.Inlines.Clear();
                        titreInterview.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("#abcdefj", new string[] { "#abcdefj" }, new string[] { iv.libelle_titre_interview }, new System.Windows.RoutedEventHandler[] { BPM2014.frmSaisiesBoutons._This.afficher_joueur_detail_Hyperlink }, new int[] { iv.id_joueur.Value }));


                        Grid gridImageJoueur = new Grid();
                        gridImageJoueur.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                        gridImageJoueur.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(40) });
                        gridImageJoueur.ColumnDefinitions.Add(new ColumnDefinition());

                        Image imageJoueur = new Image();
                        imageJoueur.Source = Transverse.Helper.Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(iv.id_joueur.Value));
                        Grid.SetColumn(imageJoueur, 0);

                        gridImageJoueur.Children.Add(imageJoueur);

                        Grid.SetColumn(titreInterview, 1);
                        gridImageJoueur.Children.Add(titreInterview);

                        Grid.SetRow(gridImageJoueur, 0);
                        gridInterview.Children.Add(gridImageJoueur);
                    }
                    else {
                        // All other interview types get a 20-pixel header with a link to the
                        // coach's detail, which requires id_coach to have a value.
                        gridInterview.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(20) });

                        titreInterview.Inlines.Clear();
                        titreInterview.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("#abcdefjk", new string[] { "#abcdefjk" }, new string[] { iv.libelle_titre_interview }, new System.Windows.RoutedEventHandler[] { BPM2014.frmSaisiesBoutons._This.afficher_coach_detail_Hyperlink }, new int[] { iv.id_coach.Value }));


                        Grid.SetRow(titreInterview, 0);
                        gridInterview.Children.Add(titreInterview);
                    }

                    // Each QuestionReponse takes two rows, the question at the even index and the
                    // answer at the next one. Example: three pairs fill rows 0 to 5, and j ends at
                    // 6.
                    Grid gridQuestions = new Grid();
                    // Questions / réponse
                    int j = 0;
                    foreach (QuestionReponse qr in iv.questions) {
                        // Question
                        TextBlock question = new TextBlock();
                        question.FontWeight = System.Windows.FontWeights.Bold;
                        question.TextWrapping = System.Windows.TextWrapping.Wrap;
                        question.Margin = new System.Windows.Thickness(0,5,0,5);
                        question.Text = qr.libelle_question;

                        gridQuestions.RowDefinitions.Add(new RowDefinition());
                        Grid.SetRow(question, j++);
                        
                        gridQuestions.Children.Add(question);

                        // Reponse
                        TextBlock reponse = new TextBlock();
                        reponse.TextWrapping = System.Windows.TextWrapping.Wrap;
                        reponse.Text = qr.libelle_reponse;
                        
                        gridQuestions.RowDefinitions.Add(new RowDefinition());
                        Grid.SetRow(reponse, j++);

                        gridQuestions.Children.Add(reponse);

                    }

                    // Interview
                    gridInterview.RowDefinitions.Add(new RowDefinition());
                    // The questions sit in row 1, under the header in row 0.
                    Grid.SetRow(gridQuestions, 1);
                    gridInterview.Children.Add(gridQuestions);

                    // The 20-unit bottom margin spaces consecutive interviews apart.
                    gridInterview.Margin = new System.Windows.Thickness(0, 0, 0, 20);
                    this.GridArticle.RowDefinitions.Add(new RowDefinition());
                    Grid.SetRow(gridInterview, i);
                    this.GridArticle.Children.Add(gridInterview);

                    i++;
                }
            }
            catch (Exception ex) {
                Transverse.Helper.Monitoring.Exception("Probleme charger RemplirArticle", ex);
            }
        }

        public static int? id_article = null;

        /// <summary>
        /// Set only by the constructor. It stays null if the journal is missing or the id is not
        /// found.
        /// </summary>
        private Article article;
        /// <summary>
        /// True until the first SelectionChanged, which comes from the constructor's own selection
        /// rather than from the user.
        /// </summary>
        bool first = true;

        /// <summary>
        /// Both buttons only forward to the main form and log any failure.
        /// </summary>
        private void buttonSommaire_Click(object sender, System.Windows.RoutedEventArgs e) {
            try {
                BPM2014.frmSaisiesBoutons._This.afficher_sommaire_journal(sender, e);
            }
            catch (Exception ex) {
                Transverse.Helper.Monitoring.Exception("buttonSommaire_Click (article_UC)", ex);
            }
        }

        private void buttonUneJournal_Click(object sender, System.Windows.RoutedEventArgs e) {
            try {
                BPM2014.frmSaisiesBoutons._This.afficher_une_journal(sender, e);
            }
            catch (Exception ex) {
                Transverse.Helper.Monitoring.Exception("buttonUneJournal_Click (article_UC)", ex);
            }
        }

        private void CbxChoixDate_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            try {
                if (first) {
                    first = false;
                }
                else {
                    // The selected text is parsed back with the same format and shifted by one
                    // hour. It is stored in the static journal_UC.dateJournalVoulue before the
                    // front page is requested.
                    journal_UC.dateJournalVoulue = DateTime.ParseExact(CbxChoixDate.SelectedItem.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture).AddHours(1);
                    BPM2014.frmSaisiesBoutons._This.afficher_une_journal(sender, e);
                }
            }
            catch (Exception ex) {
                Transverse.Helper.Monitoring.Exception("CbxChoixDate_SelectionChanged", ex);
            }
        }
    }
}

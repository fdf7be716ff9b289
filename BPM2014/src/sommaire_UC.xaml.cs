/*
 * Shows the summary of a newspaper issue: every article title of the shared journal_UC.journal as
 * a link in order of importance, a date combobox, and a button back to the front page. It reads
 * and writes the static state of journal_UC and keeps no issue data of its own. Changing the date
 * only records the wanted date in journal_UC.dateJournalVoulue and asks the main form to show the
 * front page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour sommaire_UC.xaml
    /// </summary>
    public partial class sommaire_UC : UserControl
    {
        /// <summary>
        /// Ignores the SelectionChanged raised when initSommaire sets SelectedIndex.
        /// </summary>
        private bool first = true;
        public sommaire_UC(int idChampionnat, DateTime date)
        {
            InitializeComponent();
            try
            {
                // The issue is loaded into journal_UC's shared field, so the front page works with
                // the same journal.
                journal_UC.journal = BPM2014.SVC.Journal_SVC.recupererJournal(idChampionnat, date);
                initSommaire();
            }
            catch(Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme charger sommaire_UC",ex);
            }
        }
        /// <summary>
        /// Relies on the journal and dates journal_UC already holds.
        /// </summary>
        public sommaire_UC()
        {
            InitializeComponent();
            initSommaire();
        }

        private void initSommaire()
        {
            try
            {
                LabelChoixDate.Text = MemoireLangue.Langue.GetStringFromResources("PRESSE_LABEL_CHOIX_DATE") + " :";
                int i = 0;
                int indexAParcourir = 0;
                // Dates come from journal_UC's shared list; the entry equal to the current
                // journal's date is preselected, and the first entry otherwise.
                foreach (DateTime dateTemp in journal_UC.datesJournalDisponible)
                {
                    CbxChoixDate.Items.Add(dateTemp.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture));
                    if (dateTemp.Equals(journal_UC.journal.date)) { indexAParcourir = i; }
                    i++;
                }
                CbxChoixDate.SelectedIndex = indexAParcourir;
                textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("PRESSE_JOURNAL");
                sommaire.Text = MemoireLangue.Langue.GetStringFromResources("PRESSE_TITRE_SOMMAIRE");
                // Boutons Edition Degradé
                ressource_design.InitialiserBouton(buttonUneJournal, MemoireLangue.Langue.GetStringFromResources("PRESSE_BOUTON_UNE"));
                RemplirSommaire();
            }
            catch(Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("initSommaire (sommaire_UC)",ex);            
            }
        }

        /// <summary>
        /// Forwards the link click to the main form with the same sender and arguments.
        /// </summary>
        private void clickArticle(object sender, RoutedEventArgs e)
        {
            try
            {
                BPM2014.frmSaisiesBoutons._This.afficher_article_journal(sender, e);
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("clickArticle (sommaire_UC)", ex);
            }
        }

        private void RemplirSommaire()
        {
            try
            {
                if (journal_UC.journal != null)
                {
                    GridSommaire.Children.Clear();
                    // Unlike the front page, every article is listed here, one 20-pixel row per
                    // article in order of importance.
                    List<Article> listOfArticles = journal_UC.journal.articles.OrderByDescending(a => a.importance).ToList();
                    for (int i = 0; i < listOfArticles.Count(); ++i)
                    {
                        Article a = listOfArticles[i];
                        TextBlock texteArticle = new TextBlock();
                        texteArticle.Inlines.Clear();
                        texteArticle.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("#abcdef", new string[] { "#abcdef" }, new string[] { a.libelle_titre }, new RoutedEventHandler[] { clickArticle }, new int[] { (int)a.id_article }));
                        texteArticle.FontSize = 13;
                        GridSommaire.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(20) });
                        Grid.SetRow(texteArticle, i);
                        GridSommaire.Children.Add(texteArticle);
                    }
                }
            }
            catch(Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme RemplirSommaire", ex) ;
            }
        }

        private void buttonUneJournal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                BPM2014.frmSaisiesBoutons._This.afficher_une_journal(sender, e);
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("buttonUneJournal_Click (sommaire_UC)", ex);
            }
        }

        private void CbxChoixDate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    // The chosen day at 01:00, parsed with the format used to fill the list; the
                    // journal is not fetched here, only the shared date is set before the view
                    // changes.
                    journal_UC.dateJournalVoulue = DateTime.ParseExact(CbxChoixDate.SelectedItem.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture).AddHours(1);
                    BPM2014.frmSaisiesBoutons._This.afficher_une_journal(sender, e);
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("CbxChoixDate_SelectionChanged (sommaire_UC)", ex);
            }
        }
    }
}

/*
 * Fills the Euroleague preliminary round tab when the control is built. It reads the match ids of
 * the season starting in the year from Calculs.GetAnneeDebut, ordered by round and then by series.
 * It adds a bold header to stackPanel_tours each time the round changes, then one line per match
 * with the date, the linked home team, the score or a dash, and the linked away team. An exception
 * is logged and leaves the panel with the rows added before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BPM2014_METIER.Calendrier;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using MemoireLangue;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014.Modules.euroleague
{
    /// <summary>
    /// Onglet du tour préliminaire de l'Euroleague : les matchs de la saison (DYN_euroleague_preliminaire)
    /// tour par tour, dans l'ordre des rencontres, avec leur score une fois joués ; une équipe encore
    /// inconnue (vainqueur d'un match à venir) reste vide.
    /// </summary>
    public partial class tournoi_preliminaire : UserControl
    {
        /// <summary>
        /// Kept only for its team click handler, which every team link uses.
        /// </summary>
        private calendrier_ligue _cl;

        public tournoi_preliminaire(calendrier_ligue cl)
        {
            _cl = cl;
            // Must run before the title and the panel declared in XAML are used.
            InitializeComponent();
            textBlock_titre.Text = Langue.GetStringFromResources("EUROLEAGUE_PRELIM");
            Remplir();
        }

        private void Remplir()
        {
            try
            {
                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    SqlCeCommand cmd = new SqlCeCommand("SELECT id_match, tour FROM DYN_euroleague_preliminaire WHERE annee=@annee ORDER BY tour ASC, serie_nb ASC", connev);
                    cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                    IDataReader r = cmd.ExecuteReader();
                    // The -1 makes the first row always start a header. Because rows are ordered
                    // by tour, each round gets a single header, shown as tour + 1, so round 0
                    // reads 1.
                    int tourAffiche = -1;
                    while (r.Read())
                    {
                        int tour = Convert.ToInt32(r["tour"]);
                        if (tour != tourAffiche)
                        {
                            tourAffiche = tour;
                            stackPanel_tours.Children.Add(new TextBlock { Text = Langue.GetStringFromResources("EUROLEAGUE_PRELIM_ABREV") + " " + (tour + 1), FontWeight = FontWeights.Bold, Margin = new Thickness(0, 6, 0, 2) });
                        }
                        CalendrierMatch cm = Calendrier_SVC.RechercherMatchFromId(Convert.ToInt32(r["id_match"]));
                        // A match id with no match found is skipped, and the rest of the round is
                        // still shown.
                        if (cm != null) stackPanel_tours.Children.Add(LigneMatch(cm));
                    }
                    r.Dispose();
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour afficher le tour préliminaire de l'euroleague,", e);
            }
        }

        private TextBlock LigneMatch(CalendrierMatch cm)
        {
            TextBlock ligne = new TextBlock();
            ligne.Inlines.Add(cm.date.ToString("d") + "   ");
            AjouterEquipe(ligne, cm.equipeHome);
            int[] scores = Calendrier_SVC.RechercherResultatMatch(cm.match_id);
            // The score is shown only when the two scores add up to more than zero. [78, 71] shows
            // "78 - 71", while an unplayed 0-0 shows "-".
            ligne.Inlines.Add((scores[0] + scores[1] > 0) ? "  " + scores[0] + " - " + scores[1] + "  " : "  -  ");
            AjouterEquipe(ligne, cm.equipeAway);
            return ligne;
        }

        private void AjouterEquipe(TextBlock ligne, int idt)
        {
            // A team not known yet (id 0 or less) adds nothing, so that side of the line is left
            // blank.
            if (idt <= 0) return;
            string nom = Equipes_SVC.RechercherNomCourtEquipe(idt, false);
            // The arrays are parallel, with one entry for the single #t1 marker: the short name,
            // the handler from _cl and the team id.
            ligne.Inlines.Add(Utils.GetXamlHyperlink("#t1", new string[] { "#t1" }, new string[] { nom }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { idt }));
        }
    }
}

/*
 * Shows two players' 25 ratings side by side, with their difference. A static, most-recent-first
 * list of consulted player ids, fed by addJoueursConsultes, fills the second player's combo.
 * Choosing an entry maps its index through _choix to an id, and Remplir rebuilds the grid from
 * both players' ratings, read through Notes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using MemoireLangue;
using BPM2014.SVC.Joueurs;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour comparaison_joueurs.xaml
    /// Compares the ratings of two players, attribute by attribute. The second player is picked
    /// among the players consulted lately (joueur_detail records each player it shows).
    /// </summary>
    public partial class comparaison_joueurs : UserControl
    {
        /// <summary>
        /// Holds at most NB_JOUEURS_CONSULTES ids, most recent first. It is static, so it outlives
        /// each page and is shared by every instance.
        /// </summary>
        private const int NB_JOUEURS_CONSULTES = 10;
        private static List<int> _derniersJoueursConsultes = new List<int>();

        // The list headers' keys for the 25 ratings, in the order of the ratings read below.
        private static readonly string[] CLES_ATTRIBUTS = new string[] { "3PTS", "2PTS", "LF", "DINT", "DEXT", "INT", "RDEF", "ROFF", "DRI", "PAS", "PEN", "CON", "TINT", "COL", "SF", "PLA", "INF", "VIT", "END", "DET", "PUI", "EXP", "CRE", "PLO", "ACC" };

        private int _idJoueur1;
        /// <summary>
        /// Holds the ids behind comboBox_joueur2's items, at the same index; this is how a
        /// selection is turned back into a player.
        /// </summary>
        private List<int> _choix = new List<int>();

        public ObservableCollection<LigneComparaison> _Data { get; set; }

        public comparaison_joueurs(int idJoueur1, int idJoueur2)
        {
            InitializeComponent();
            _idJoueur1 = idJoueur1;
            textBlock_titre.Text = Langue.GetStringFromResources("COMPARAISON_TITRE_PAGE");
            dataGrid1.Columns[0].Header = Langue.GetStringFromResources("COMPARAISON_LIBELLE_ATTRIBUT");
            dataGrid1.Columns[1].Header = Langue.GetStringFromResources("COMPARAISON_LIBELLE_NOTE");
            dataGrid1.Columns[2].Header = Langue.GetStringFromResources("COMPARAISON_LIBELLE_DIFFERENCE");
            dataGrid1.Columns[3].Header = Langue.GetStringFromResources("COMPARAISON_LIBELLE_NOTE");
            if (idJoueur1 > 0)
            {
                textBlock_joueur1.Text = Joueurs_SVC.RechercherNomCompletJoueur(idJoueur1);
            }

            // The second player is chosen in the combo: the players consulted lately, except the first.
            int index = -1;
            // For example, with a consulted list of [7, 3, 9], idJoueur1 3 and idJoueur2 9, _choix
            // becomes [7, 9] and index 1. If idJoueur2 were 5, which is not in the list, the next
            // block appends it and index becomes 2.
            foreach (int id in _derniersJoueursConsultes)
            {
                if (id != idJoueur1)
                {
                    if (id == idJoueur2) index = _choix.Count;
                    _choix.Add(id);
                    comboBox_joueur2.Items.Add(Joueurs_SVC.RechercherNomCompletJoueur(id));
                }
            }
            if (idJoueur2 > 0 && index < 0)
            {
                index = _choix.Count;
                _choix.Add(idJoueur2);
                comboBox_joueur2.Items.Add(Joueurs_SVC.RechercherNomCompletJoueur(idJoueur2));
            }
            // Setting SelectedIndex from -1 raises SelectionChanged, which fills the grid. With no
            // second player, the grid is filled once with player 1's ratings and an empty second
            // column.
            if (index >= 0)
                comboBox_joueur2.SelectedIndex = index;
            else
                Remplir(0);
        }

        /// <summary>
        /// Moves the id to the front: with [7, 3, 9], adding 9 gives [9, 7, 3]. An eleventh id
        /// pushes out the last one, and ids of zero or less are ignored.
        /// </summary>
        public static void addJoueursConsultes(int idJoueur)
        {
            if (idJoueur <= 0) return;
            _derniersJoueursConsultes.Remove(idJoueur);
            _derniersJoueursConsultes.Insert(0, idJoueur);
            if (_derniersJoueursConsultes.Count > NB_JOUEURS_CONSULTES)
                _derniersJoueursConsultes.RemoveAt(NB_JOUEURS_CONSULTES);
        }

        public static List<int> getDerniersJoueursConsultes()
        {
            // Returns a copy, so callers cannot change the shared list.
            return new List<int>(_derniersJoueursConsultes);
        }

        private void comboBox_joueur2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBox_joueur2.SelectedIndex >= 0)
                Remplir(_choix[comboBox_joueur2.SelectedIndex]);
        }

        /// <summary>
        /// Returns null for an id of zero or less, or for a player not found. The array's order
        /// must stay that of CLES_ATTRIBUTS, because Remplir pairs the two by index.
        /// </summary>
        private static int[] Notes(int idJoueur)
        {
            if (idJoueur <= 0) return null;
            BPM2014_METIER.Joueurs.Joueur j = Joueurs_SVC.RechercherJoueurParId(idJoueur, false);
            if (j == null) return null;
            return new int[] { j.TroisPts, j.DeuxPts, j.LF, j.DefenseInt, j.DefenseExt, j.Interception, j.RebondDef, j.RebondOff, j.Dribble, j.Passe, j.Penetration, j.Contre, j.TirInterieur, j.Collectif, j.SangFroid, j.Placement, j.Influence, j.Vitesse, j.Endurance, j.Detente, j.Puissance, j.Experience, j.Creation, j.Explosivite, j.Acc };
        }

        private void Remplir(int idJoueur2)
        {
            try
            {
                int[] notes1 = Notes(_idJoueur1);
                int[] notes2 = Notes(idJoueur2);
                _Data = new ObservableCollection<LigneComparaison>();
                for (int i = 0; i < CLES_ATTRIBUTS.Length; i++)
                {
                    LigneComparaison l = new LigneComparaison();
                    l.Attribut = Langue.GetStringFromResources("LISTE_AFFICHAGE_" + CLES_ATTRIBUTS[i]);
                    l.Note1 = notes1 != null ? notes1[i].ToString() : "";
                    l.Note2 = notes2 != null ? notes2[i].ToString() : "";
                    // The format always gives a sign: 72 against 65 shows +7, 60 against 65 shows
                    // -5, and equal notes show 0. The cell stays empty when either player is
                    // missing.
                    l.Difference = (notes1 != null && notes2 != null) ? (notes1[i] - notes2[i]).ToString("+0;-0;0") : "";
                    _Data.Add(l);
                }
                dataGrid1.ItemsSource = _Data;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour remplir la comparaison des joueurs", ex);
            }
        }
    }

    /// <summary>
    /// One row of the comparison grid. All values are strings, so a missing player's notes can be
    /// shown empty.
    /// </summary>
    public class LigneComparaison
    {
        public string Attribut { get; set; }
        public string Note1 { get; set; }
        public string Difference { get; set; }
        public string Note2 { get; set; }
    }
}

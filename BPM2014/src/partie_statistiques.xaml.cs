/*
 * Shows a team's season averages in a grid, each with the team's rank among the teams of its
 * championship. Update stores the match count and switches between a welcome panel, shown when
 * there are no matches and carrying a culture-dependent image, and the statistics panel.
 * RemplirStatistiques must run after Update because it reads that stored count, and it also needs
 * a non-zero team id in Partie_Memoire. It reads the team's row from DYN_stat_equipe_moyenne and
 * ranks each figure with a COUNT query over the same championship. It then binds five
 * StatistiqueGauche lines to dataGrid1, each pairing two statistics.
 */
using Memoire.Partie;
using System;
using System.Windows;
using System.Windows.Controls;

using System.Data.SqlServerCe;
using BPM2014.SVC.Equipes;
using System.Data;
using System.Collections.ObjectModel;
using MemoireLangue;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour partie_statistiques.xaml
    /// </summary>
    public partial class partie_statistiques : UserControl
    {
        /// <summary>
        /// Match count stored by Update. RemplirStatistiques hides the grid and stops when it is 0.
        /// </summary>
        public int NB;

        /// <summary>
        /// Collection bound to dataGrid1. Each RemplirStatistiques call that gets past the early
        /// returns replaces it with a new one, so rows from an earlier team never remain.
        /// </summary>
        public ObservableCollection<StatistiqueGauche> _Data
        { get; set; }

        /// <summary>
        /// Constructeur de la page Statistiques du jeu
        /// </summary>
        public partie_statistiques()
        {
            InitializeComponent();
            titre_stat.Text = Langue.GetStringFromResources("ONGLET_STAT");
        }

        /// <summary>
        /// Stores nb for RemplirStatistiques and chooses the visible panel. With 0, only Accueil
        /// and one of the two images show; with any other value, the title, the game area and the
        /// icon show instead.
        /// </summary>
        public void Update(int nb)
        {
            NB = nb;

            if (nb == 0)
            {
                titre_stat.Visibility = Visibility.Collapsed;
                Jeu.Visibility = Visibility.Collapsed;
                Accueil.Visibility = Visibility.Visible;
                icone.Visibility = Visibility.Collapsed;
                
                // Compared by language, so any German culture, whether neutral or regional,
                // shows image3, and every other culture shows image2.
                System.Globalization.CultureInfo us_ci = new System.Globalization.CultureInfo("de");
                if (System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == us_ci.TwoLetterISOLanguageName)
                {
                    image2.Visibility = Visibility.Collapsed;
                    image3.Visibility = Visibility.Visible;
                }
                else
                {
                    image2.Visibility = Visibility.Visible;
                    image3.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                titre_stat.Visibility = Visibility.Visible;
                Jeu.Visibility = Visibility.Visible;
                Accueil.Visibility = Visibility.Collapsed;
                icone.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Remplir les statistiques de l'AP
        /// </summary>
        public void RemplirStatistiques(SqlCeConnection connev)
        {
            // Aucun match joué
            if (NB == 0)
            {
                dataGrid1.Visibility = Visibility.Collapsed;
                return;
            }

            // A team id of 0 is treated as no team selected and hides the grid, just like a match
            // count of 0.
            if (Partie_Memoire.Equipe_id == 0)
            {
                dataGrid1.Visibility = Visibility.Collapsed;
                return;
            }
            dataGrid1.Visibility = Visibility.Visible;

            StatistiqueGauche item;

            // ItemsSource is detached before Items.Clear because WPF throws when Items is modified
            // while an ItemsSource is set.
            dataGrid1.ItemsSource = null;
            dataGrid1.Items.Clear();

            // Makes the control its own binding source, so bindings on it resolve against its
            // properties such as _Data.
            DataContext = this;
            _Data = new ObservableCollection < StatistiqueGauche>();
         

            // Recherche les statistiques de l'équipe (moyenne)
            IDbCommand _cmd = new SqlCeCommand("SELECT * FROM DYN_stat_equipe_moyenne WHERE "
                                                                   + "coupe=0 AND id_equipe=" + Partie_Memoire.Equipe_id
                                                                   + " AND id_championnat=" + Equipes_SVC.RechercherChampionnatIdFromEquipe(Partie_Memoire.Equipe_id, false), connev);
            // The query filters on coupe=0, the team and the championship found for that team.
            // Each row returned adds five lines to _Data, and if no row comes back the grid is
            // bound to an empty collection.
            IDataReader _ir = _cmd.ExecuteReader();
            while (_ir.Read())
            {
                // Taken from the row, this id restricts every ranking query below to teams of the
                // same championship.
                int id_championnat = Convert.ToInt32(_ir["id_championnat"]);

                string nom_stat = Langue.GetStringFromResources("STAT_ATTAQUE");
                int position1 = 0;
                double val_stat = Convert.ToDouble(_ir["attaque"]);
                string nom_stat2 = Langue.GetStringFromResources("STAT_PASSE");
                int position2 = 0;
                double val_stat2 = Convert.ToDouble(_ir["passe_match"]);

                // Position 1 = RANK() > mon attaque + 1
                if (val_stat == 0)
                {
                    // A value of 0 skips the query and is shown at rank 1, whatever the other
                    // teams have.
                    position1 = 1;
                }
                else
                {
                    // Rank is the number of teams in the championship with a strictly higher
                    // average, plus 1, so ties share a rank. Example: averages 85, 80, 80 and 72
                    // give both 80 teams rank 2 and the 72 team rank 4.
                    _cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE "
                                                                       + "coupe=0 AND id_championnat=" + id_championnat + " AND "
                                                                       + "attaque>@at", connev);
                    // The compared value goes in as a Float parameter, so the exact double read
                    // from the row is what the other teams are measured against.
                    SqlCeParameter paramat = new SqlCeParameter("@at", SqlDbType.Float);
                    paramat.Value = val_stat;
                    _cmd.Parameters.Add(paramat);

                    // ExecuteScalar returns the COUNT, and adding 1 turns the number of teams
                    // ahead into a 1-based position: no team ahead gives rank 1.
                    position1 = System.Convert.ToInt32(_cmd.ExecuteScalar()) + 1;
                }

                // Position 2 = RANK() > mes passes + 1
                if (val_stat2 == 0)
                {
                    position2 = 1;
                }
                else
                {
                    // Same strictly-greater rule, applied to passe_match.
                    _cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE "
                                                                       + "coupe=0 AND id_championnat=" + id_championnat + " AND "
                                                                       + "passe_match>@at", connev);
                    SqlCeParameter paramat = new SqlCeParameter("@at", SqlDbType.Float);
                    paramat.Value = val_stat2;
                    _cmd.Parameters.Add(paramat);

                    position2 = System.Convert.ToInt32(_cmd.ExecuteScalar()) + 1;
                }

                // Insertion dans le tableau : ATTAQUE+PASSE
                item = new StatistiqueGauche(nom_stat, position1,
                                                                   nom_stat2, position2,
                                                                   val_stat, val_stat2);
                // First grid line: attack on the left and passes on the right, each with its value
                // and rank.
                _Data.Add(item);


                /********** SECOND TABLEAU ******************/

                // Insertion dans le tableau : DEFENSE
                nom_stat = Langue.GetStringFromResources("STAT_DEFENSE");
                val_stat = Convert.ToDouble(_ir["defense"]);
                if (val_stat == 0)
                {
                    position1 = 1;
                }
                else
                {
                    // Defense is ranked the other way. Teams with a strictly lower value count as
                    // ahead, so the lowest average is rank 1. Example: defenses 70, 75, 75 and 82
                    // give both 75 teams rank 2 and the 82 team rank 4.
                    _cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE "
                                                                       + "coupe=0 AND id_championnat=" + id_championnat + " AND "
                                                                       + "defense<@at", connev);
                    SqlCeParameter paramat = new SqlCeParameter("@at", SqlDbType.Float);
                    paramat.Value = val_stat;
                    _cmd.Parameters.Add(paramat);

                    position1 = System.Convert.ToInt32(_cmd.ExecuteScalar()) + 1;
                }

                // Insertion dans le tableau : EVAL
                nom_stat2 = Langue.GetStringFromResources("STAT_EVAL");
                val_stat2 = Convert.ToDouble(_ir["eval_match"]);
                if (val_stat2 == 0)
                {
                    position2 = 1;
                }
                else
                {
                    _cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE "
                                                                       + "coupe=0 AND id_championnat=" + id_championnat + " AND "
                                                                       + "eval_match>@at", connev);
                    SqlCeParameter paramat = new SqlCeParameter("@at", SqlDbType.Float);
                    paramat.Value = val_stat2;
                    _cmd.Parameters.Add(paramat);

                    position2 = System.Convert.ToInt32(_cmd.ExecuteScalar()) + 1;
                }

                item = new StatistiqueGauche(nom_stat, position1,
                                                 nom_stat2, position2,
                                                 val_stat, val_stat2);
                _Data.Add(item);


                /********** THIRD TABLEAU ******************/

                // Insertion dans le tableau : REBOND
                nom_stat = Langue.GetStringFromResources("STAT_REBOND");
                // Rebounds are the sum of the offensive and defensive averages. Example: 11.2 +
                // 27.5 gives 38.7.
                val_stat = System.Convert.ToDouble(_ir["rebond_off_match"])
                                + System.Convert.ToDouble(_ir["rebond_def_match"]);
                if (val_stat == 0)
                {
                    position1 = 1;
                }
                else
                {
                    // The ranking query adds the same two columns for each team before comparing
                    // with @at, so both sides of the comparison measure the same sum.
                    _cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE "
                                                                       + "coupe=0 AND id_championnat=" + id_championnat + " AND "
                                                                       + "rebond_off_match+rebond_def_match>@at", connev);
                    SqlCeParameter paramat = new SqlCeParameter("@at", SqlDbType.Float);
                    paramat.Value = val_stat;
                    _cmd.Parameters.Add(paramat);

                    position1 = System.Convert.ToInt32(_cmd.ExecuteScalar()) + 1;
                }

                // Insertion dans le tableau : PER3
                nom_stat2 = Langue.GetStringFromResources("STAT_PER3");
                // Ranked higher-is-better on pourcent_3, like attack and passes.
                val_stat2 = Convert.ToDouble(_ir["pourcent_3"]);
                if (val_stat2 == 0)
                {
                    position2 = 1;
                }
                else
                {
                    _cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE "
                                                                       + "coupe=0 AND id_championnat=" + id_championnat + " AND "
                                                                       + "pourcent_3>@at", connev);
                    SqlCeParameter paramat = new SqlCeParameter("@at", SqlDbType.Float);
                    paramat.Value = val_stat2;
                    _cmd.Parameters.Add(paramat);

                    position2 = System.Convert.ToInt32(_cmd.ExecuteScalar()) + 1;
                }

                item = new StatistiqueGauche(nom_stat, position1,
                                                 nom_stat2, position2,
                                                 val_stat, val_stat2);
                _Data.Add(item);



                /********** FOURTH TABLEAU ******************/

                // Insertion dans le tableau : INTER
                nom_stat = Langue.GetStringFromResources("STAT_INTER");
                // Interceptions follow the greater-than rule: the highest interception_match gets
                // rank 1.
                val_stat = Convert.ToDouble(_ir["interception_match"]);
                if (val_stat == 0)
                {
                    position1 = 1;
                }
                else
                {
                    _cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE "
                                                                       + "coupe=0 AND id_championnat=" + id_championnat + " AND "
                                                                       + "interception_match>@at", connev);
                    SqlCeParameter paramat = new SqlCeParameter("@at", SqlDbType.Float);
                    paramat.Value = val_stat;
                    _cmd.Parameters.Add(paramat);

                    position1 = System.Convert.ToInt32(_cmd.ExecuteScalar()) + 1;
                }

                // Insertion dans le tableau : PER2
                nom_stat2 = Langue.GetStringFromResources("STAT_PER2");
                // Ranked on pourcent_2 with the same strictly-greater count.
                val_stat2 = Convert.ToDouble(_ir["pourcent_2"]);
                if (val_stat2 == 0)
                {
                    position2 = 1;
                }
                else
                {
                    _cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE "
                                                                       + "coupe=0 AND id_championnat=" + id_championnat + " AND "
                                                                       + "pourcent_2>@at", connev);
                    SqlCeParameter paramat = new SqlCeParameter("@at", SqlDbType.Float);
                    paramat.Value = val_stat2;
                    _cmd.Parameters.Add(paramat);

                    position2 = System.Convert.ToInt32(_cmd.ExecuteScalar()) + 1;
                }

                item = new StatistiqueGauche(nom_stat, position1,
                                                 nom_stat2, position2,
                                                 val_stat, val_stat2);
                _Data.Add(item);


                
                /********** FIFTH TABLEAU ******************/

                // Insertion dans le tableau : BP
                nom_stat = Langue.GetStringFromResources("STAT_BP");
                // Ranked with the same greater-than rule as most figures, not the lower-than rule
                // used for defense, so the highest balle_perdue_match gets rank 1.
                val_stat = Convert.ToDouble(_ir["balle_perdue_match"]);
                if (val_stat == 0)
                {
                    position1 = 1;
                }
                else
                {
                    _cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE "
                                                                       + "coupe=0 AND id_championnat=" + id_championnat + " AND "
                                                                       + "balle_perdue_match>@at", connev);
                    SqlCeParameter paramat = new SqlCeParameter("@at", SqlDbType.Float);
                    paramat.Value = val_stat;
                    _cmd.Parameters.Add(paramat);

                    position1 = System.Convert.ToInt32(_cmd.ExecuteScalar()) + 1;
                }

                // Insertion dans le tableau : PER1
                nom_stat2 = Langue.GetStringFromResources("STAT_PER1");
                // The rank is counted on the stored percentage itself, not a rounded one, so the
                // team never counts as better than itself.
                val_stat2 = Convert.ToDouble(_ir["pourcent_1"]);
                if (val_stat2 == 0)
                {
                    position2 = 1;
                }
                else
                {
                    _cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_stat_equipe_moyenne WHERE "
                                                                       + "coupe=0 AND id_championnat=" + id_championnat + " AND "
                                                                       + "pourcent_1>@at", connev);
                    SqlCeParameter paramat = new SqlCeParameter("@at", SqlDbType.Float);
                    paramat.Value = val_stat2;
                    _cmd.Parameters.Add(paramat);

                    position2 = System.Convert.ToInt32(_cmd.ExecuteScalar()) + 1;
                }

                item = new StatistiqueGauche(nom_stat, position1,
                                                 nom_stat2, position2,
                                                 val_stat, val_stat2);
                // Fifth and last line for this row: lost balls paired with pourcent_1.
                _Data.Add(item);
            }
            // The reader stays open through the loop while each ranking query runs on the same
            // connection, and it is disposed only once all rows are read.
            _ir.Dispose();

            // Once the grid data is rebuilt, the shared Ligue_a_change flag in frmSaisiesBoutons
            // is reset to 0.
            frmSaisiesBoutons.Ligue_a_change = 0;
            // ItemsSource and Items are cleared again before rebinding, so the grid starts from
            // nothing and takes the new _Data collection.
            dataGrid1.ItemsSource = null;
            dataGrid1.Items.Clear();
            dataGrid1.ItemsSource = _Data;
            // Forces an immediate layout pass so the grid is measured with its new rows.
            dataGrid1.UpdateLayout();
        }
    }

    /// <summary>
    /// One grid line holding two statistics side by side: their names, displayed ranks and values.
    /// Each rank is turned into text once, in the constructor. The int rank fields are kept as
    /// given, while the Position setters change only the text.
    /// </summary>
    public class StatistiqueGauche
    {
        private string _nomStat;
        private int _position;
        private string _positionStr;
        private string _nomStat2;
        private int _position2;
        private string _position2Str;
        private double _valeurStat;
        private double _valeurStat2;

        public StatistiqueGauche(string anomStat, int aposition, 
                                 string anomStat2, int aposition2,
                                 double avaleurStat, double avaleurStat2)
        {
            _nomStat = anomStat;
            _nomStat2 = anomStat2;
            _position = aposition;
            _position2 = aposition2;
            _valeurStat = avaleurStat;
            _valeurStat2 = avaleurStat2;
            // Example: rank 3 becomes "(3)". The displayed text is fixed here and does not follow
            // later changes to the int fields.
            _positionStr = "(" + _position + ")";
            _position2Str = "(" + _position2 + ")";
        }

        public String NomStat
        {
            get { return _nomStat; }
            set { _nomStat = value; }
        }
        /// <summary>
        /// Returns the bracketed text. Setting it replaces that text without touching the stored
        /// rank.
        /// </summary>
        public String Position
        {
            get { return _positionStr; }
            set { _positionStr = value; }
        }
        public String Position2
        {
            get { return _position2Str; }
            set { _position2Str = value; }
        }

        public String NomStat2
        {
            get { return _nomStat2; }
            set { _nomStat2 = value; }
        }
        public double ValeurStat
        {
            // Values arrive unrounded and are shown rounded to whole numbers: 12.6 is displayed as
            // 13. The rank was computed on the unrounded value.
            get { return Math.Round(_valeurStat, 0); }
            // The setter stores the value unrounded, and rounding happens only when the value is
            // read.
            set { _valeurStat = value; }
        }
        public double ValeurStat2
        {
            // Rounded like ValeurStat. Math.Round with a digit count rounds midpoints to even by
            // default, so 2.5 shows as 2 and 3.5 shows as 4.
            get { return Math.Round(_valeurStat2, 0); }
            set { _valeurStat2 = value; }
        }
    }
}

/*
 * Shows in a grid the past meetings between two teams, read from the local SQL Server Compact
 * calendar. The constructor first counts DYN_calendrier rows for the pair in either home/away
 * order. It then reads those rows joined with DYN_equipe. For each match dated before the current
 * game date it builds a ListeDerniereRencontre with a competition logo, plus a score when a
 * DYN_resultat row exists. ListeDerniereRencontre loads both teams and their logo links itself,
 * and the grid binds to its read-only properties.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Data.SqlServerCe;
using WELVIVO;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Equipes;
using BPM2014_METIER;
using BPM2014_DAO;
using System.Data.SqlClient;
using System.Collections.ObjectModel;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for derniererencontre.xaml
    /// </summary>
    public partial class derniererencontre : UserControl
    {
        #region Data

        /// <summary>
        /// Rows bound to dataGrid1; filled once in the constructor and assigned as ItemsSource only
        /// after the whole reader has been read.
        /// </summary>
        public ObservableCollection<ListeDerniereRencontre> _Data { get; set; }

        #endregion

        #region Constructeur

        public derniererencontre(int equipe1, int equipe2, SqlCeConnection connev)
        {
            this.InitializeComponent();

            try
            {
                dataGrid1.ItemsSource = null;

                DataContext = this;

                _Data = new ObservableCollection<ListeDerniereRencontre>();

                // Counts fixtures between the two teams in both orders, so a pair that never met
                // skips the joined query and leaves the grid empty.
                SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_calendrier WHERE " +
                                                    "(equipe_home=" + equipe1 + " AND " +
                                                    "equipe_away=" + equipe2 + ") OR " +
                                                    "(equipe_home=" + equipe2 + " AND " +
                                                    "equipe_away=" + equipe1 + ")",
                                                    connev);

                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    SqlCeCommand cmd1 = new SqlCeCommand("SELECT match_id, competition_id,DYN_calendrier.pays_id, equipe_home, equipe_away, date, coupe, journe, t1.nom_court_equipe AS nom_equipe1, t2.nom_court_equipe AS nom_equipe2,t1.abrev_logo AS logo_equipe1,t2.abrev_logo AS logo_equipe2  FROM DYN_calendrier, DYN_equipe AS t1, DYN_equipe AS t2 WHERE " +
                                                    "((equipe_home=" + equipe1 + " AND " +
                                                    "equipe_away=" + equipe2 + ") OR " +
                                                    "(equipe_home=" + equipe2 + " AND " +
                                                    "equipe_away=" + equipe1 + ")) " +
                                                    "AND t1.id_equipe=DYN_calendrier.equipe_home " +
                                                    "AND t2.id_equipe=DYN_calendrier.equipe_away",
                                                    connev);
                    IDataReader dr1 = cmd1.ExecuteReader();

                    // Counts every row read, including future fixtures that are not added, so the
                    // Index values stored on items can skip numbers.
                    int index = 0;

               
                    while (dr1.Read())
                    {
                        int coupe = Convert.ToInt32(dr1["coupe"]);
                        int pays_id = Convert.ToInt32(dr1["pays_id"]);

                        int id_equipe1 = Convert.ToInt32(dr1["equipe_home"]);
                        int id_equipe2 = Convert.ToInt32(dr1["equipe_away"]);

                        int id_champ = 0;

                        string sourelogoCompet = "";
                        
                        // A positive coupe value takes the country flag from pays_id; zero or
                        // below uses the logo of the championship in competition_id.
                        if (coupe>0) 
                            sourelogoCompet = BPM2014.SVC.PaysSVC.Pays_SVC.GetDrapeauLink(pays_id);
                        else
                        {
                            id_champ = Convert.ToInt32(dr1["competition_id"]);
                            sourelogoCompet = BPM2014.SVC.Championnats.Championnats_SVC.GetLienLogo(id_champ);
                        }                        

                        DateTime date = Convert.ToDateTime(dr1["date"]);

                        string score = "";

                        // Only matches strictly before the current game date are listed; later
                        // fixtures are read but dropped.
                        if (date < Memoire.Partie.Partie_Memoire.DateActuelle)
                        {
                            // A past match without a DYN_resultat row keeps an empty score but is
                            // still added to the list.
                            SqlCeCommand cmdres = new SqlCeCommand("SELECT COUNT(*) FROM DYN_resultat WHERE id_match=" + Convert.ToInt32(dr1["match_id"]), connev);

                            if (Convert.ToInt32(cmdres.ExecuteScalar()) > 0)
                            {
                                int[] ress = BPM2014.SVC.Calendrier_SVC.RechercherResultatMatch(Convert.ToInt32(dr1["match_id"]));

                                int buts = ress[0];
                                int butadvers = ress[1];

                                // The two goal counts are joined by a single space, e.g. ress {78,
                                // 65} gives the text "78 65".
                                score = buts + " " + butadvers;
                            }

                            ListeDerniereRencontre item = new ListeDerniereRencontre(index, id_equipe1, id_equipe2, score, date,sourelogoCompet);

                            _Data.Add(item);
                        }

                        index++;
                    }
                     dr1.Dispose();

                    dataGrid1.ItemsSource = _Data;
                }
            }
            catch (Exception exc)
            {
                // Any failure in the queries or in building an item ends here; the grid then keeps
                // a null ItemsSource if the failure happens before the final assignment.
                Transverse.Helper.Monitoring.Exception("Probleme affichage des dernières rencontres", exc);
            }
        }

        #endregion
    }

    /// <summary>
    /// Display row for one past meeting: both Equipe objects, their logo links, the score text, the
    /// date and the competition logo link passed in.
    /// </summary>
    public class ListeDerniereRencontre
    {
        private int _index;
        private Equipe _equipe1;
        private string _score;
        private string _sourcelogo;

        private Equipe _equipe2;
        private string _sourcelogo2;

        private DateTime _date;

        private string _compet;

        public ListeDerniereRencontre(int ainddex, int id_equipe, int id_equipe2, string score, DateTime d, string c)
        {

            _index = ainddex;

            // Team ids above zero are looked up through Equipes_SVC; otherwise only the logo field
            // is set to empty and the Equipe stays null.
            if (id_equipe > 0)
                _equipe1 = Equipes_SVC.RechercherEquipeParId(id_equipe, false);
            else
                _sourcelogo = "";

            if (id_equipe2 > 0)
                _equipe2 = Equipes_SVC.RechercherEquipeParId(id_equipe2, false);
            else
                _sourcelogo2 = "";

            _score = score;
            
            // Logo links come from each team's abrev_logo, so both Equipe lookups must have
            // produced objects by this point.
            _sourcelogo = Equipes_SVC.GetLinkLogo(_equipe1.abrev_logo);
            _sourcelogo2 = Equipes_SVC.GetLinkLogo(_equipe2.abrev_logo);

            _date = d;

            _compet = c;

        }

        #region Getter/Setter

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }


        public string Score
        {
            get { return _score; }
            set { _score = value; }
        }

        public Equipe Equipe
        {
            get { return _equipe1; }
        }


        public string SourceLogo
        {
            get { return _sourcelogo; }
        }

        public Equipe Equipe2
        {
            get { return _equipe2; }
        }

        public string SourceLogo2
        {
            get { return _sourcelogo2; }
        }

        public string DateStr
        {
            // Formatted with the current culture's short date pattern, so the text follows the
            // machine's regional settings.
            get { return _date.ToString("d", System.Globalization.CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// Returns the flag or championship link chosen in the constructor.
        /// </summary>
        public string SourceLogoChamp
        {
            get { return _compet; }
        }



        #endregion
    }
}

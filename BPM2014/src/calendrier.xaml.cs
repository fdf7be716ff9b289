/*
 * Shows one month of the game calendar as a grid of day cells with Monday in the first column, and
 * lets the user step a month back or forward. The constructor registers the caller's change and
 * day-click handlers, then fills the grid from the current game date. Each refill replaces every
 * day cell, so matches placed with SetMatch are lost when the month changes. Every month change
 * raises _PropertyChanged through Update.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Memoire.Partie;
using Transverse.Helper;

#endregion

// BPM2014
namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour calendrier.xaml
    /// </summary>
    public partial class calendrier
    {
        #region Fields

        /// <summary>
        /// Month currently shown; Remplir overwrites it with the date it is given.
        /// </summary>
        public DateTime _date;
        private int _modification;
        /// <summary>
        /// Day cells of the shown month in date order, rebuilt by each Remplir and searched by
        /// GetJourFromDate.
        /// </summary>
        public List<calendrier_jour> _jours;

        #endregion

        #region Constructors and Destructors

        public calendrier(PropertyChangedEventHandler pgeh, MouseButtonEventHandler jour)
        {
            InitializeComponent();

            // Both handlers are attached before Remplir runs, because Remplir hooks _jourChoisi
            // onto every day cell it creates.
            _PropertyChanged += pgeh;
            _date = Partie_Memoire.DateActuelle;
            _jourChoisi += jour;

            Remplir(_date);
        }

        #endregion

        #region Public Events

        public event PropertyChangedEventHandler _PropertyChanged;
        public event MouseButtonEventHandler _jourChoisi;

        #endregion

        #region Properties

        public int Update
        {
            get { return _modification; }
            set
            {
                _modification = value;

                // Any assignment to Update raises _PropertyChanged with null event data, whatever
                // the value; the month methods increment it after refilling.
                PropertyChangedEventHandler handler = _PropertyChanged;

                if (handler != null)
                    handler(this, null);
            }
        }

        #endregion

        #region Methods

        public void Remplir(DateTime date)
        {
            _date = date;
            var j = _date.Month;
            var a = _date.Year;

            Calendrier.Children.Clear();
            _jours = new List<calendrier_jour>();

            var nbr_jours = DateTime.DaysInMonth(_date.Year, _date.Month);
            int y = 0;
            // Column of day 1, Monday 0 to Sunday 6. Example: a 31-day month starting on a Sunday
            // puts day 1 at column 6 of row 0, days 2 to 8 on row 1, and days 30 and 31 on row 5,
            // so the grid can need six rows.
            var n = GetDayOfWeek(new DateTime(_date.Year, _date.Month, 1).DayOfWeek);

            for (int i = 0; i < nbr_jours; i++)
            {
                calendrier_jour cj = new calendrier_jour(new DateTime(a, j, i + 1));

                // The event's current delegate is copied onto the cell, so handlers added to
                // _jourChoisi later reach the cells only after the next Remplir.
                cj.MouseDown += _jourChoisi;

                cj.Cacher(true);

                _jours.Add(cj);

                Calendrier.Children.Add(cj);
                Grid.SetColumn(cj, n);
                Grid.SetRow(cj, y);
                n++;

                // After column 6 the next day wraps to column 0 of the next row.
                if (n > 6)
                {
                    n = 0;
                    y++;
                }
            }

            // The title uses one resource key per month number, DATE_MOIS_1 to DATE_MOIS_12,
            // followed by the year.
            textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("DATE_MOIS_" + _date.Month) + " " + a;
        }

        public void MoisPrecedent()
        {
            _date = _date.AddMonths(-1);
            Remplir(_date);
            Update++;
        }

        public void MoisSuivant()
        {
            _date = _date.AddMonths(1);
            Remplir(_date);
            Update++;
        }

        /// <summary>
        /// GetJourFromDate returns null for a date outside the shown month, and the resulting
        /// exception is caught and dropped, so such matches are ignored without notice.
        /// </summary>
        public void SetMatch(DateTime d, int id_match, int id_equipe_home, int id_equipe_away, bool dom, int id_compet, int coupe, int pays_id)
        {
            try
            {
                GetJourFromDate(d).SetMatch(id_match, id_equipe_home, id_equipe_away, dom, id_compet, coupe, pays_id);
            }
            catch (Exception)
            {
            }
        }

        public calendrier_jour GetJourFromDate(DateTime d)
        {
            calendrier_jour jour = null;

            // Compares year, month and day only, ignoring the time of day; the loop runs to the
            // end and keeps the last match, which is the only one because each date occurs once.
            for (int i = 0; i < _jours.Count; i++)
            {
                if (_jours[i]._date.Month == d.Month && _jours[i]._date.Day == d.Day && _jours[i]._date.Year == d.Year)
                {
                    jour = _jours[i];
                }
            }

            return jour;
        }

        #endregion

        #region Event Handling

        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            MoisSuivant();
            return;
        }

        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            MoisPrecedent();
            return;
        }

        #endregion

        /// <summary>
        /// Maps the Sunday-first DayOfWeek to a Monday-first index; Monday falls through to the
        /// initial 0.
        /// </summary>
        public static int GetDayOfWeek(DayOfWeek day)
        {
            int cons = 0;
            if (day.Equals(DayOfWeek.Tuesday))
            {
                cons = 1;
            }
            else if (day.Equals(DayOfWeek.Wednesday))
            {
                cons = 2;
            }
            else if (day.Equals(DayOfWeek.Thursday))
            {
                cons = 3;
            }
            else if (day.Equals(DayOfWeek.Friday))
            {
                cons = 4;
            }
            else if (day.Equals(DayOfWeek.Saturday))
            {
                cons = 5;
            }
            else if (day.Equals(DayOfWeek.Sunday))
            {
                cons = 6;
            }

            return cons;
        }
    }
}

/*
 * Draws two chart series, one per team, that plot each team's points against elapsed match time.
 * The constructor stores the match and calls Remplir. Remplir titles each series with its team's
 * abbreviation, picks two distinct series colors from the jersey colors and creates the empty
 * point collections. Update is then called repeatedly and appends one point to both series
 * whenever either team's points differ from the last recorded point. Both methods detach the
 * charts' ItemsSource, change the data and then reattach it, so the charts read the collections
 * afresh.
 */
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Joue;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour ScoreEvolutionMatch.xaml
    /// </summary>
    public partial class ScoreEvolutionMatch : UserControl
    {

        #region variable

        /// <summary>
        /// match sur lequel construire l'affichage
        /// </summary>
        private MatchJoue _M;

        /// <summary>
        /// le dernier temps ou les données ont été ajoutées.
        /// </summary>
        private int last_temps = 0;
        /// <summary>
        /// données sur les points de l'équipe locale
        /// </summary>
        public ObservableCollection<ScoreEvolutionData> _DataHome { get; set; }

        /// <summary>
        /// données sur les points de l'équipe visiteuse
        /// </summary>
        public ObservableCollection<ScoreEvolutionData> _DataAway { get; set; }

        /// <summary>
        /// couleur de l'équipe locale
        /// </summary>
        public Brush _colHome;

        /// <summary>
        /// couleur de l'équipe visiteuse
        /// </summary>
        public Brush _colAway;
        #endregion


        #region constructeur

        public ScoreEvolutionMatch(MatchJoue M)
        {
            try
            {

                _M = M;
                InitializeComponent();
                Remplir();
            }
            catch (Exception e) { Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod()); }  

        }



        #endregion
                    
        #region Remplir

        /// <summary>
        /// rempli les données et initialise les variables necessaire a l'affichage des graphiques
        /// </summary>
        public void Remplir()
        {
            try
            {
                // Setting DataContext to this control lets XAML bindings resolve against its
                // public members, such as _DataHome and _DataAway.
                DataContext = this;
                Domicile.ItemsSource = null;
                Exterieur.ItemsSource = null;
                // Equipes[0] is treated as the home team and Equipes[1] as the away team
                // throughout this class.
                Exterieur.Title = ((EquipeMatch)_M.Equipes[1]).ObjetEquipe.abrev_nom;
                Domicile.Title = ((EquipeMatch)_M.Equipes[0]).ObjetEquipe.abrev_nom;
                
                try
                {                 
                    //on compare les couleurs des maillots pour ne pas avoir 2 fois la meme couleur
                    Color colHome = _M.Equipes[0].CouleurMaillot;
                    // Brightness is the integer average of the three channels. Above 180 the color
                    // is replaced by gray, so a white jersey (255,255,255) scores 255 and becomes
                    // gray. If that gray equals the away jersey color, home uses blue instead.
                    double p1 = (colHome.B + colHome.G + colHome.R) / 3;
                    if (p1 > 180)
                    {
                        colHome = Colors.Gray;
                        if (colHome == _M.Equipes[1].CouleurMaillot) colHome = Colors.Blue;
                    }

                    Color colAway = _M.Equipes[1].CouleurMaillot;
                    double p2 = (colAway.B + colAway.G + colAway.R) / 3;
                    // The away color gets the same brightness test, but it is compared with the
                    // home color already chosen. Two bright jerseys therefore end up as gray for
                    // home and blue for away.
                    if (p2 > 180)
                    {
                        colAway = Colors.Gray;
                        if (colAway == colHome) colAway = Colors.Blue;
                    }                   

                    Domicile.Foreground = Utils.BrushFromColor(colHome);
                    Exterieur.Foreground = Utils.BrushFromColor(colAway);

                    // The collections and brushes are created only here. Update depends on them
                    // and attaches _colHome and _colAway to each new point.
                    _DataHome = new ObservableCollection<ScoreEvolutionData>();
                    _DataAway = new ObservableCollection<ScoreEvolutionData>();
                    _colHome = Utils.BrushFromColor(colHome);
                    _colAway = Utils.BrushFromColor(colAway);
                }
                catch { }

                Domicile.ItemsSource = _DataHome;
                Exterieur.ItemsSource = _DataAway;
            }
            catch (Exception ex) { Monitoring.Exception("Remplir evolution score erreur,", ex); }
        }

        

        /// <summary>
        /// met a jour en fonction des évolutions du score
        /// </summary>
        public void Update()
        {

            try
            {
                int MaxHome = 0; int MaxAway = 0;
                // The last point in each series holds the most recently recorded score, and an
                // empty series counts as 0. At 0-0 nothing is added, so the first point appears
                // only once a team scores.
                if (_DataHome.Count > 0) MaxHome = _DataHome[_DataHome.Count - 1].Score;
                if (_DataAway.Count > 0) MaxAway = _DataAway[_DataAway.Count - 1].Score;
                if (MaxHome != _M.Score.GetPointsHome() || MaxAway != _M.Score.GetPointsAway())
                {
                    last_temps = _M.Score.TempsEcoule;
                    DataContext = this;

                    Domicile.ItemsSource = null;
                    Exterieur.ItemsSource = null;
                    try
                    {
                        try
                        {
                            // Both series get a point at the same elapsed time even if only one
                            // team scored. For example, home going from 10 to 12 while away stays
                            // at 8 adds a point at 12 for home and a point at 8 for away.
                            _DataHome.Add(new ScoreEvolutionData(_M.Score.TempsEcoule, _M.Score.GetPointsHome(), _colHome));
                            _DataAway.Add(new ScoreEvolutionData(_M.Score.TempsEcoule, _M.Score.GetPointsAway(), _colAway));
                        }
                        catch { }
                        Domicile.ItemsSource = _DataHome;
                        Exterieur.ItemsSource = _DataAway;
                    }
                    catch (Exception ex) { Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod() + " > Update evolution score erreur"); }
                }
            }
            catch (Exception ex) { Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod()); }
        }
        #endregion

    }
}

/*
 * Builds a chart that compares the two teams of a played match, statistic by statistic. The
 * constructor keeps the MatchJoue, loads the XAML and calls Remplir. Remplir points DataContext at
 * the control and fills Serie1. Update later repeats the same build without touching DataContext,
 * so it relies on Remplir having run first. Each build detaches the series, creates 24 points (12
 * statistics, team 0 then team 1 for each) in a fresh collection and attaches it. Each of the
 * three entry points catches its own exceptions and logs them through Monitoring.Exception instead
 * of rethrowing.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Joue;
using MemoireLangue;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for ComparaisonStats.xaml
    /// </summary>
    public partial class ComparaisonStats : UserControl
    {
        #region variables

        // le match
        private MatchJoue _M;
        
        /// <summary>
        /// la liste des points du graphique
        /// </summary>
        public ObservableCollection<ScoreData> _Data
        {
            // Holds the collection last handed to Serie1. Each Remplir or Update call replaces it
            // with a new instance rather than clearing it, so any code that kept a reference to an
            // earlier collection will not see later values.
            get;
            set; 
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// M needs at least two entries in Equipes, both castable to EquipeMatch, or Remplir fails
        /// inside its own catch and the series is left with no items. The reference is kept in _M
        /// and read again by every later Update, so the chart reflects whatever the match object
        /// holds at that moment.
        /// </summary>
        public ComparaisonStats(MatchJoue M)
        {
            // _M must be set before Remplir reads it, and InitializeComponent must come before
            // Remplir because it creates Serie1; without it, the series field would still be null
            // when Remplir uses it.
            try{
                // sauvegarde
                _M = M;

                // init
                InitializeComponent();

                // remplissage
                Remplir();
            }
            catch (Exception e){
                // Remplir catches its own failures, so this block mainly receives errors from
                // InitializeComponent; the log text is the control's type followed by the
                // constructor's signature from reflection.
                Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        #endregion

        #region Fonctions
         
        /// <summary>
        /// Remplir
        /// </summary>
        public void Remplir()
        {
            // Mise a jour des data
            try {
                // Data context
                DataContext = this;

                // reset
                ((DataPointSeries)this.Serie1).ItemsSource = null;

                // Data
                _Data = new ObservableCollection<ScoreData>();

                // Cas des 2 points
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_3"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Pourcentage2pts,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                // Points come in pairs with the same label: the team 0 entry first, then team 1,
                // each coloured from its own team's jersey colour. For the k-th statistic, index
                // 2k is team 0 and 2k+1 is team 1, so the two-point percentages sit at 0 and 1 and
                // the _Eval values at 22 and 23.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_3"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Pourcentage2pts,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // Cas des 3 points
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Pourcentage3pts,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                // The three-point pair sits at indices 2 and 3. As in every pair, the team is cast
                // to EquipeMatch before Stats is read, so a team of another type throws
                // InvalidCastException here; the later points are then never added and the series
                // stays detached.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Pourcentage3pts,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // Cas des lancers francs 
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_7"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._PourcentageLf,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                // The free-throw pair at indices 4 and 5 is the last of the three fields named as
                // percentages. The pairs that follow read the other Stats fields into the same
                // series.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_7"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._PourcentageLf,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // Player receives the localized label of the statistic, not a person's name. Both
                // entries of a pair use the same resource key, so they carry identical text and
                // differ only in Score and GradeColor. _PasseDecisive sits at indices 6 and 7.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_PASSE"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._PasseDecisive,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_PASSE"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._PasseDecisive,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // The _RebondDef pair sits at indices 8 and 9, followed by _RebondOff at 10 and
                // 11. Each label key is looked up once per team, so every build makes 24 resource
                // lookups.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_RDEF"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._RebondDef,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_RDEF"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._RebondDef,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot) 
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_ROFF"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._RebondOff,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_ROFF"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._RebondOff,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // The _Interception pair sits at indices 12 and 13.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_INTER"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Interception,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_INTER"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Interception,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });


                // The _Contre pair sits at indices 14 and 15. Its label comes from a
                // LISTE_AFFICHAGE_ key, like the three-point pair, while its neighbours use
                // LISTE_GRAPH_ keys.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_CON"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Contre,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_CON"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Contre,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // The _BallePerdue pair sits at indices 16 and 17.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_11"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._BallePerdue,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_11"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._BallePerdue,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // The _Faute pair sits at indices 18 and 19, followed by _FauteProvoquee at 20 and
                // 21.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTE"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Faute,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTE"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Faute,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTEP"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._FauteProvoquee,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTEP"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._FauteProvoquee,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // The _Eval pair is last, at indices 22 and 23.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_17"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Eval,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                // This is the final point, index 23. The collection is handed to the series only
                // after all 24 points are in it, so the chart never receives a partly built list
                // or a notification for each Add.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_17"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Eval,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });


              

                // Binding
                ((DataPointSeries)this.Serie1).ItemsSource = _Data;
                
            }
            catch (Exception ex) {
                // Logs with a fixed message instead of the type-and-method text used by the other
                // catch blocks. Either way, the error is swallowed and Remplir returns normally,
                // possibly with the series detached.
                Monitoring.Exception("Remplir comparaison erreur,", ex);
            }
        }

        /// <summary>
        /// mise a jour des valeurs en live
        /// </summary>
        public void Update(){
            // Repeats Remplir's build step for step, minus the DataContext assignment. A statistic
            // added to or removed from one method must be mirrored in the other with the same
            // order and keys, or the chart layout would differ between the first fill and the live
            // refreshes.
            try {
                // on reset
                ((DataPointSeries)this.Serie1).ItemsSource = null;

                // Data
                _Data = new ObservableCollection<ScoreData>();

                // Cas des 2 points
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_3"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Pourcentage2pts,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                // Stats is read again on every call, so each refresh picks up whatever values the
                // match's EquipeMatch objects hold at that moment; nothing is cached between
                // calls.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_3"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Pourcentage2pts,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // Cas des 3 points
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Pourcentage3pts,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Pourcentage3pts,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // Cas des lancers francs 
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_7"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._PourcentageLf,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_7"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._PourcentageLf,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                // The pairs keep the same index layout as in Remplir: _PasseDecisive at 6 and 7,
                // and so on down to _Eval at 22 and 23.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_PASSE"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._PasseDecisive,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_PASSE"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._PasseDecisive,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_RDEF"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._RebondDef,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_RDEF"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._RebondDef,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot) 
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_ROFF"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._RebondOff,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_ROFF"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._RebondOff,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_INTER"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Interception,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_INTER"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Interception,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });


                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_CON"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Contre,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_AFFICHAGE_CON"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Contre,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_11"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._BallePerdue,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_11"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._BallePerdue,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTE"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Faute,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTE"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Faute,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTEP"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._FauteProvoquee,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("LISTE_GRAPH_FAUTEP"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._FauteProvoquee,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                });

                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_17"),
                    Score = ((EquipeMatch)_M.Equipes[0]).Stats._Eval,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[0].CouleurMaillot)
                });

                // Last point, index 23. The series was detached at the start, so the adds above
                // raise no chart updates; the complete list reaches Serie1 in the single
                // assignment that follows.
                _Data.Add(new ScoreData()
                {
                    Player = Langue.GetStringFromResources("STAT_COLONNE_17"),
                    Score = ((EquipeMatch)_M.Equipes[1]).Stats._Eval,
                    GradeColor = Utils.BrushFromColor(_M.Equipes[1].CouleurMaillot)
                }); 


                // On remet  
                ((DataPointSeries) this.Serie1).ItemsSource = _Data;
            }
            catch (Exception ex){
                // A failure anywhere after the series is detached leaves it with no items until
                // the next successful Remplir or Update, because the new collection is attached
                // only at the very end.
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        #endregion
    }

}

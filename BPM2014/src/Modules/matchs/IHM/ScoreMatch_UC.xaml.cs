/*
 * Shows a live scoreboard for one match: the two scores, team fouls, the period label, the game
 * clock and the 24-second clock. Rafraichir is the entry point; it calls MAJQT, MAJScore and
 * MAJTemps in that order, and MAJTemps ends by calling MAJFautes, so one refresh updates every
 * field. The scores are read from the match stored at construction, while the other fields come
 * from the EtatScore passed in. Each method catches its own exceptions and reports them to
 * Monitoring, so a failure in one part does not stop the others from being updated.
 */
using BPM2014_METIER.Matchs.Joue;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Transverse.Helper;

namespace BPM2014.Modules.matchs.IHM
{
    /// <summary>
    /// Logique d'interaction pour ScoreMatch_UC.xaml
    /// </summary>
    public partial class ScoreMatch_UC : UserControl
    {

        #region variable

        /// <summary>
        /// Le match a suivre
        /// </summary>
        private MatchJoue _M;


        #endregion


        #region constructeurs ET MENU
        public ScoreMatch_UC(MatchJoue M) 
        {
            _M = M;
            InitializeComponent();
        }
        #endregion

        public void  MAJFautes(EtatScore Es)
        {
            try
            {
                // Five or more team fouls turn the count red; below five it uses the default text
                // color, and the same rule is applied to the away side.
                if (Es.FauteHome >= 5)
                {
                    faute_home.Foreground = Utils.BrushFromColor(Colors.Red);
                }
                else
                {
                    faute_home.Foreground = Utils.BrushFromColor(Color.FromArgb(255, 255, 232, 20));
                }
                faute_home.Text = Es.FauteHome.ToString();

                if (Es.FauteAway >= 5)
                {
                    faute_away.Foreground = Utils.BrushFromColor(Colors.Red);
                }
                else
                {
                    faute_away.Foreground = Utils.BrushFromColor(Color.FromArgb(255, 255, 232, 20));
                }
                faute_away.Text = Es.FauteAway.ToString();                
            }
            catch (Exception ex) { Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod()); }
        }

        public void MAJQT(EtatScore Es)
        {
            try
            {
                // Periods after the fourth are labelled with the ABREV_PR resource and numbered
                // again from 1, so QuartTempsActuel 6 gives that prefix plus 2. This label is only
                // written when both teams have the same points; otherwise the previous text stays.
                if (Es.QuartTempsActuel >= 5)
                {
                    int result = Es.GetPointsHome().CompareTo(Es.GetPointsAway());
                    if (result == 0)
                    {
                        quart_temps.Text = MemoireLangue.Langue.GetStringFromResources("ABREV_PR") + (Es.QuartTempsActuel - 4).ToString();
                    }
                }
                else
                    quart_temps.Text = MemoireLangue.Langue.GetStringFromResources("ABREV_QUART") + Es.QuartTempsActuel.ToString();
            }
            catch (Exception ex) { Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod()); }
        
        }

        public void MAJTemps(EtatScore Es)
        {
            try
            {
                if (Es.TempsRestantDansLeQuartTemps >= 0)
                {
                    // Times are in milliseconds: 125400 gives minute 2 and seconde (125400 -
                    // 120000) / 1000 = 5, displayed as "2  :  05" with the zero padding below. A
                    // negative remaining time leaves the clock text untouched.
                    int minute = Convert.ToInt32(Math.Floor(System.Convert.ToDecimal(Es.TempsRestantDansLeQuartTemps / 60000)));
                    int seconde = ((Es.TempsRestantDansLeQuartTemps) - (minute * 60000)) / 1000;
                    
                    if (seconde < 10)chrono.Text = minute.ToString() + "  :  0" + seconde.ToString();
                    else chrono.Text = minute.ToString() + "  :  " + seconde.ToString();
                                        
                }

                // The 24-second clock is shown empty whenever more time remains on it than in the
                // current period.
                if (Es.TempsRestantSurLes24Secondes > Es.TempsRestantDansLeQuartTemps)
                {
                    chrono_24s.Text = "";
                }
                else
                {
                    // The value is rounded to whole seconds, so 4600 ms gives 5. Negative values
                    // are clamped to 0, and 5 or below is drawn in red.
                    int secondes24 = Convert.ToInt32(Math.Round(Convert.ToDouble((Es.TempsRestantSurLes24Secondes) / 1000d), 0));
                    if (secondes24 < 0) secondes24 = 0;
                    chrono_24s.Text = secondes24.ToString();
                    if (secondes24 <= 5) chrono_24s.Foreground = Utils.BrushFromColor(Colors.Red);
                    else chrono_24s.Foreground = Utils.BrushFromColor(Color.FromArgb(255, 255, 232, 20));
                }
                // Fouls are refreshed here, so every Rafraichir call also updates them.
                MAJFautes(Es);
                
            }
            catch (Exception ex) { Monitoring.Exception(ex,this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod()); }
        
        }

        /// <summary>
        /// met a jour le score de l'objet en fonction du score des joueurs
        /// </summary>
        public void MAJScore(EtatScore Es)
        {

            try
            {
                // Points come from the stored match's score, not from the Es argument.
                score_home.Text = _M.Score.GetPointsHome().ToString();
                score_away.Text = _M.Score.GetPointsAway().ToString();
            }
            catch (Exception ex) { Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod()); }

        }

        /// <summary>
        /// rafraichi l'enssemble des champs a mettre a jour
        /// </summary>
        public void Rafraichir(EtatScore Es)
        {
            try
            {
                MAJQT(Es);
                MAJScore(Es);
                MAJTemps(Es);
               
            }
            catch(Exception ex) { Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod()); }
        }
    }
}

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Timers;
using System.Reflection;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Joue;
using System.Windows.Threading;
using System.Resources;
using System.Windows.Media.Effects;
using MemoireLangue;
using Transverse;
using Helper = Transverse.Helper;
namespace BPM2014.Modules.matchs.IHM
{
    /// <summary>
    /// Logique d'interaction pour TempsMort_UC.xaml
    /// </summary>
    public partial class TempsMort_UC
    {

         /// <summary>
         /// The instance created here is not started; ActiverTm replaces it with a new one, wires
         /// timer4_Tick to it and starts it, and button1_MouseDown stops whichever instance the
         /// field holds at that moment.
         /// </summary>
         public DispatcherTimer timer4 = new DispatcherTimer();
         /// <summary>
         /// Time left in the timeout, in milliseconds: set from the minutes passed to the
         /// constructor and lowered by the tick interval on each tick; at or below 0 the countdown
         /// ends.
         /// </summary>
         public int DureeRestante;
         /// <summary>
         /// Match being played; its Score supplies the margin, elapsed time, quarter and
         /// EquipeReussi, and its Equipes supply the players whose Fatigue and Moral are changed.
         /// </summary>
         public BPM2014_METIER.Matchs.Joue.MatchJoue M;
         /// <summary>
         /// TypeDemande holds comboBox1's selected index when button1 is pressed; TypeMessage holds
         /// the score band 1 to 8 set by ActiverTm and is 0 until then; h is M.Score.UserId, used
         /// directly as the index into M.Equipes for the morale change; ecart keeps the user's
         /// margin; au is 1 when UserId is 0 and 0 otherwise, the value counted in EquipeReussi.
         /// </summary>
         public int TypeDemande; public int TypeMessage; public int h; public int ecart; public int au;

         /// <summary>
         /// Running total of every random draw AugmenterMental applies from construction on;
         /// button1_MouseDown reads it to choose the negative, neutral or positive feedback text.
         /// Nothing here resets it, so a second application of morale adds to the first total.
         /// </summary>
         private int gain=0;

         /// <summary>
         /// Six localized lines offered when the user leads or is level (bands 1 to 4); each
         /// resource key gets the _1 suffix when team 0's Sexe is 1.
         /// </summary>
         private string[] LargeVictoire;
         /// <summary>
         /// Six localized lines offered when the user trails (bands 5 to 8), built with the same
         /// suffix rule.
         /// </summary>
         private string[] LargeDefaite;
   
        /// <summary>
        /// duree is the timeout length in minutes: it becomes milliseconds for the countdown and
        /// also scales the fatigue added by GainFatigue. All steps share one try block, so a
        /// failure at any step skips the steps after it and is only reported.
        /// </summary>
        public TempsMort_UC(double duree, BPM2014_METIER.Matchs.Joue.MatchJoue M2)
        {
            try
            {
                // Must run first so the named controls (labels, combo box) exist before any text
                // is assigned to them.
                InitializeComponent();
                M = M2;
                string sexe="";
                // The suffix comes only from team 0, whichever side the user controls; any Sexe
                // value other than 1 uses the plain keys.
                if (((EquipeMatch)M.Equipes[0]).ObjetEquipe.Sexe == 1)
                    sexe = "_1";

                // Order matters: the index picked later in the combo box becomes TypeDemande and
                // the Gerer methods switch on that index, so reordering these keys changes which
                // morale range each line triggers.
                LargeVictoire = new string[6] 
                { 
                    Langue.GetStringFromResources("TM_RELACHER" + sexe), 
                    Langue.GetStringFromResources("TM_CONTINUER" + sexe), 
                    Langue.GetStringFromResources("TM_CONTINUER2" + sexe), 
                    Langue.GetStringFromResources("TM_RIEN" + sexe), 
                    Langue.GetStringFromResources("TM_ATTENTION" + sexe),
                    Langue.GetStringFromResources("TM_ATTENTION_RETOUR" + sexe)
                };
                // Same index contract as LargeVictoire: position i here is handled by case i of
                // the Gerer methods for bands 5 to 8.
                LargeDefaite = new string[6] 
                { 
                    Langue.GetStringFromResources("TM_RIEN_PERDU" + sexe), 
                    Langue.GetStringFromResources("TM_ENCORE_PLUS" + sexe), 
                    Langue.GetStringFromResources("TM_CONTINUER3" + sexe),  
                    Langue.GetStringFromResources("TM_PAS_GRAND_CHOSE" + sexe), 
                    Langue.GetStringFromResources("TM_CONCENTRE" + sexe),
                    Langue.GetStringFromResources("TM_MIEUX_FAIRE" + sexe)
                };
            
            // Convert.ToInt32 rounds the product to the nearest millisecond; for example duree
            // 1.25 gives 75000.
            DureeRestante = Convert.ToInt32(duree * 60 * 1000);
            // DureeRestante / 60000 is already integer division, so the Floor call leaves the
            // value unchanged; 75000 gives 1 minute.
            int minute = Convert.ToInt32(Math.Floor(Convert.ToDouble(DureeRestante / 60000)));
            label_minute.Text = minute.ToString();
            // Remainder after the whole minutes, still in milliseconds: 75000 - 60000 = 15000,
            // shown as 15 seconds after the integer division on the next line.
            int reste = DureeRestante - minute * 60000;
            label_seconde.Text = (reste / 1000).ToString();
            // label1 and label3 get fixed captions here; the countdown never changes them.
            label1.Text = Langue.GetStringFromResources("TEMPS_MORT") + " :";
            label3.Text = Langue.GetStringFromResources("TM_COLLECTIF") + " :";
            // UserId doubles as a team index: AugmenterMental uses h to pick M.Equipes[h], so the
            // morale change goes to the team at the user's index. Because h is copied once here, a
            // later change to UserId does not move the target team.
            h = M.Score.UserId;
            
        
            // Fatigue is added once, at construction, before the user chooses any speech.
            GainFatigue(duree);
        }
        catch (Exception Ex)
        {
            // Reports the exception with the type and method name; the control is still
            // constructed, with whatever setup steps ran before the failure.
            Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
        }

    }

        // PARAMETRER COMBO BOX
         public void ActiverTm()
         {
             // Must be called after construction and before button1 is pressed: it sets
             // TypeMessage, which the button dispatches on, fills comboBox1 and starts the
             // countdown. Each call creates and starts a fresh timer.
             try
             {


                 // Margin from the user's point of view: UserId 0 reads home minus away, any other
                 // UserId reads away minus home. Example: home 60 and away 52 give 8 with UserId 0
                 // and -8 with UserId 1.
                 int ecart1 = 0;
                 if (M.Score.UserId == 0)
                 {
                     ecart1 = (M.Score.GetPointsHome() - M.Score.GetPointsAway());
                 }
                 else
                     ecart1 = (M.Score.GetPointsAway() - M.Score.GetPointsHome());
                 // Kept in the public field; the band choice below uses the local value.
                 ecart = ecart1;

                 // au is the other side's index when UserId is 0 or 1; the case 5 branches of the
                 // Gerer methods count how many recent EquipeReussi entries equal it.
                 au = 0;
                 if (M.Score.UserId == 0)
                     au = 1;

               
                 // LARGE VICTOIRE

                 if (ecart1 > 18)
                 {
                     // Bands are tested from the largest lead down, so each margin lands in the
                     // first band it satisfies: above 18 is band 1, 11 to 18 band 2, 6 to 10 band
                     // 3, 0 to 5 band 4.
                     TypeMessage = 1;
                     ressource_design.InitialiserComboBox(comboBox1, LargeVictoire);
                 }
                 // BONNE VICTOIRE
                 else if (ecart1 > 10)
                 {
                     // Example: a lead of 12 fails > 18 and passes > 10, giving band 2.
                     TypeMessage = 2;
                     ressource_design.InitialiserComboBox(comboBox1, LargeVictoire);
                 }
                 // VICTOIRE
                 else if (ecart1 > 5)
                 {
                     // A margin of exactly 10 falls here, because the previous test is strictly
                     // greater than 10.
                     TypeMessage = 3;
                     ressource_design.InitialiserComboBox(comboBox1, LargeVictoire);
                 }
                 // MATCH SERRE
                 else if (ecart1 >= 0)
                 {
                     // A tied score (margin 0) counts as a win band and gets the LargeVictoire
                     // lines.
                     TypeMessage = 4;
                     ressource_design.InitialiserComboBox(comboBox1, LargeVictoire);
                 }
                 // PETITE DEFAITE
                 else if (ecart1 >= -5)
                 {
                     // Negative margins start here: -1 to -5 is band 5, which button1_MouseDown
                     // sends to GererPetiteDefaiteSerree.
                     TypeMessage = 5;
                     ressource_design.InitialiserComboBox(comboBox1, LargeDefaite);
                 }
                 // BONNE DEFAITE
                 else if (ecart1 >= -10)
                 {
                     // -6 to -10 is band 6, sent to GererPetiteDefaite.
                     TypeMessage = 6;
                     ressource_design.InitialiserComboBox(comboBox1, LargeDefaite);
                 }
                 // DEFAITE
                 else if (ecart1 > -19)
                 {
                     // -11 to -18 is band 7, sent to GererBonneDefaite; for example -11 fails >=
                     // -10 and passes > -19.
                     TypeMessage = 7;
                     ressource_design.InitialiserComboBox(comboBox1, LargeDefaite);
                 }
                 // GROSSE DEFAITE

                 else
                 {
                     // -19 or lower is band 8, sent to GererGrosseDefaite.
                     TypeMessage = 8;
                     ressource_design.InitialiserComboBox(comboBox1, LargeDefaite);
                 }

                 // A new timer object on each call; the handler below is attached to this new
                 // instance only.
                 timer4 = new DispatcherTimer();

                 timer4.Tick += new EventHandler(timer4_Tick);
                 // 60 ms per tick; timer4_Tick subtracts this same interval from DureeRestante, so
                 // the countdown measures ticks handled, not wall-clock time.
                 timer4.Interval = TimeSpan.FromMilliseconds(60);
                 timer4.Start();
                 // Start already enables a DispatcherTimer; setting IsEnabled afterwards has no
                 // further effect.
                 timer4.IsEnabled = true;
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }
         /// <summary>
         /// Adds duree * 2 fatigue to each player of teams 0 and 1, capped at 100. Example: duree
         /// 1.5 adds 3, so a player at 98 ends at 100 and one at 40 ends at 43. The number of
         /// players per team comes from each EquipeMatch's NbJoueur.
         /// </summary>
         private void GainFatigue(double duree)
         {
             try
             {
                 // Only indexes 0 and 1 of M.Equipes are visited.
                 for (int i = 0; i <= 1; i++)
                     for (int j = 0; j < ((EquipeMatch)M.Equipes[i]).NbJoueur; j++)
                     {
                         M.Equipes[i].Joueurs[j].Fatigue += duree * 2;
                         // The cap is checked after the addition, so no player is left above 100
                         // by this loop.
                         if (M.Equipes[i].Joueurs[j].Fatigue > 100)
                             M.Equipes[i].Joueurs[j].Fatigue = 100;
                     }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }

         /// <summary>
         /// Runs on each tick of the timer started by ActiverTm: lowers DureeRestante, redraws
         /// minutes and whole seconds, turns the labels red for the last 10 seconds, and at or
         /// below zero stops the timer and checks checkBox1.
         /// </summary>
         private void timer4_Tick(Object sender, EventArgs e)
         {
             try
             {
                 // TimeSpan.Milliseconds is the milliseconds component of the interval, which is
                 // 60 for the interval set in ActiverTm.
                 DureeRestante -= timer4.Interval.Milliseconds;

                 if (DureeRestante > 0)
                 {
                     // Same integer minute split as in the constructor; for example 74940 ms gives
                     // minute 1.
                     int minute = Convert.ToInt32(Math.Floor(Convert.ToDouble(DureeRestante / 60000)));
                     label_minute.Text = minute.ToString();
                     // Milliseconds left within the current minute: 74940 - 60000 = 14940.
                     double reste = DureeRestante - minute * 60000;
                     int seconde = Convert.ToInt32(Math.Floor(reste));

                     // seconde / 1000 is integer division done before the conversion to double, so
                     // the label shows whole seconds: 14940 gives 14, never 14.94.
                     double duree2 = seconde / 1000;
                     label_seconde.Text = duree2.ToString();

                     // The 10000 ms test runs on every tick and the else branch resets the colour
                     // to black, so the colour follows the remaining time in both directions.
                     if (DureeRestante <= 10000)
                     {
                         label_minute.Foreground = Helper.Utils.BrushFromColor(Colors.Red);
                         label_seconde.Foreground = Helper.Utils.BrushFromColor(Colors.Red);
                         label2.Foreground = Helper.Utils.BrushFromColor(Colors.Red);
                     }
                     else
                     {
                         label_minute.Foreground = Helper.Utils.BrushFromColor(Colors.Black);
                         label_seconde.Foreground = Helper.Utils.BrushFromColor(Colors.Black);
                         label2.Foreground = Helper.Utils.BrushFromColor(Colors.Black);

                         
                     }
                 }
                 else
                 {

                     // Disabling stops further ticks; checking checkBox1 is the same end signal
                     // button1_MouseDown gives after a speech is applied. The labels keep the
                     // values from the previous tick.
                     timer4.IsEnabled = false; checkBox1.IsChecked = true;

  
                 }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }

         private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
         {

         }

         // GERER RECUPERATION DU MENTAL PAR TYPE DE MESSAGE 
         private void GererLargeVictoire()
         {
             // Band 1 morale rules (lead above 18). TypeDemande, the index chosen in comboBox1,
             // selects a case, and inside it elapsed time and the current quarter pick the range
             // passed to AugmenterMental. An index with no matching case changes nothing and
             // leaves gain as it was.
             try
             {

                 // Seeded from the current tick count cast to int; this one Random instance feeds
                 // every draw made during this call.
                 Random rand = new Random((int)DateTime.Now.Ticks);


                 // q1 and q2 are the bounds of the backward scan of M.Score.EquipeReussi in case
                 // 5.
                 int q1;
                 int q2;
                 // Because TypeDemande is the combo index, case k handles entry k of the list
                 // loaded for this band.
                 switch (TypeDemande)
                 {

                     // Branches are tried in order, so the TempsEcoule test takes priority over
                     // the quarter test. Random.Next excludes its upper bound, so (-11, 2) gives
                     // each of the five players a change from -11 to 1.
                     case 0: //Conti
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -11, -2);
                         else AugmenterMental(rand, -11, 2);
                         break;
                     // Example: with TempsEcoule at most 2280000 and GetQuartTempsActuel() at 4 or
                     // more, the range (1, 6) gives each player +1 to +5.
                     case 1: // Conti2
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, 2, 8);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 1, 6);
                         else AugmenterMental(rand, -7, 2);
                         break;
                     // Uses the lower TempsEcoule threshold 2200000, so this case switches to its
                     // first range earlier than cases 0 and 1.
                     case 2: // Rien

                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -7, 1);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 0, 4);
                         else AugmenterMental(rand, 1, 6);
                         break;
                     // Same thresholds as case 2; before the final quarter each player gets +2 to
                     // +7.
                     case 3: //attention
                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -7, 1);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -1, 4);
                         else AugmenterMental(rand, 2, 8);
                         break;
                     // Calls AugmenterMental twice, so each of the five players gets two draws,
                     // one from -1 to 1 and one from 0 to 3, and gain collects all ten.
                     case 4: // Relacher , couper les jambes
                         AugmenterMental(rand, -1, 2);
                         AugmenterMental(rand, 0, 4);
                         break;


                     // The scan runs only when EquipeReussi has more than 7 entries: it walks
                     // indexes Count-1 down to Count-7, the last seven entries, and counts those
                     // equal to au. Example: Count 10 scans indexes 9 down to 3. With 7 or fewer
                     // entries the flat range (0, 2) is used.
                     case 5:
                         q1 = M.Score.EquipeReussi.Count - 1;

                         q2 = M.Score.EquipeReussi.Count - 7;

                         if (M.Score.EquipeReussi.Count > 7)
                         {
                             int nb = 0;

                             // Since Count exceeds 7 here, q2 is at least 1, so the q1 >= 0 test
                             // never ends the loop before q1 >= q2 does.
                             for (; q1 >= q2 && q1 >= 0; q1--)
                             {
                                 if ((int)M.Score.EquipeReussi[q1] == au)
                                     nb++;
                             }
                             // Three or more matches give the best range; nb == 0 is the only
                             // value left for the last branch.
                             if (nb >= 3)
                                 AugmenterMental(rand, 2, 7);
                             else if (nb > 0)
                                 AugmenterMental(rand, 1, 5);
                             else if (nb == 0)
                                 AugmenterMental(rand, -5, 2);
                         }
                         else AugmenterMental(rand, 0, 2);
                         break;

                     // The quarter is tested before TempsEcoule, so a quarter value of 2 or less,
                     // or exactly 3, gets a fixed range whatever the elapsed time; only from
                     // quarter 4 on does TempsEcoule above 2100000 choose the lowest range.
                     case 6: // il reste qq minutes

                         if (M.Score.GetQuartTempsActuel() <= 2)
                             AugmenterMental(rand, 2, 8);

                         else if (M.Score.GetQuartTempsActuel() == 3)
                             AugmenterMental(rand, 1, 6);

                         else if (M.Score.TempsEcoule > 2100000)
                             AugmenterMental(rand, -8, 0);

                         else AugmenterMental(rand, -4, 5);

                         break;





                 }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }

         /// <summary>
         /// Band 2 rules (lead 11 to 18): the same case layout and thresholds as
         /// GererLargeVictoire, with different ranges.
         /// </summary>
         private void GererBonneVictoire()
         {
             try
             {

                 Random rand = new Random((int)DateTime.Now.Ticks);


                 int q1;
                 int q2;
                 switch (TypeDemande)
                 {

                     // Example: with TempsEcoule above 2280000 each player loses 1 to 9, since
                     // Next(-9, 0) never returns 0.
                     case 0: //Conti
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -9, 0);
                         else AugmenterMental(rand, -4, 5);
                         break;
                     case 1: // Conti2
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, 1, 6);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 1, 5);
                         else AugmenterMental(rand, -7, 2);
                         break;
                     case 2: // Rien

                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -4, 4);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 0, 4);
                         else AugmenterMental(rand, 2, 9);
                         break;
                     case 3: //attention
                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -4, 5);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 0, 4);
                         else AugmenterMental(rand, 2, 8);
                         break;
                     case 4: // Relacher , couper les jambes
                         AugmenterMental(rand, -1, 2);
                         AugmenterMental(rand, 0, 4);
                         break;
                     // Same last-seven scan as in GererLargeVictoire; here even nb == 0 can give
                     // up to +1, and with 7 or fewer entries the range is -2 to 2.
                     case 5:
                         q1 = M.Score.EquipeReussi.Count - 1;

                         q2 = M.Score.EquipeReussi.Count - 7;

                         if (M.Score.EquipeReussi.Count > 7)
                         {
                             int nb = 0;

                             for (; q1 >= q2 && q1 >= 0; q1--)
                             {
                                 if ((int)M.Score.EquipeReussi[q1] == au)
                                     nb++;
                             }
                             if (nb >= 3)
                                 AugmenterMental(rand, 3, 8);
                             else if (nb > 0)
                                 AugmenterMental(rand, 2, 8);
                             else if (nb == 0)
                                 AugmenterMental(rand, -3, 2);
                         }
                         else AugmenterMental(rand, -2, 3);
                         break;
                     case 6:

                         // A quarter value of 2 or less gives +4 to +7 per player, the upper bound
                         // 8 being excluded.
                         if (M.Score.GetQuartTempsActuel() <= 2)
                             AugmenterMental(rand, 4, 8);

                         else if (M.Score.GetQuartTempsActuel() == 3)
                             AugmenterMental(rand, 1, 4);

                         else if (M.Score.TempsEcoule > 2100000)
                             AugmenterMental(rand, -6, 0);

                         else AugmenterMental(rand, -4, 5);
                         
                         break;

                     


                 }
          

             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }

         /// <summary>
         /// Band 3 rules (lead 6 to 10), reached from TypeMessage 3, with the same case layout and
         /// thresholds as the other win bands.
         /// </summary>
         private void GererPetiteVictoire()
         {
             try
             {

                 Random rand = new Random((int)DateTime.Now.Ticks);


                 int q1;
                 int q2;
                 switch (TypeDemande)
                 {

                     case 0: //Conti
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -4, 5);
                         else AugmenterMental(rand, -1, 5);
                         break;
                     // Before the final quarter this case draws from -8 to -3 per player, so there
                     // every draw lowers morale.
                     case 1: // Conti2
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, 1, 4);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -2, 5);
                         else AugmenterMental(rand, -8, -2);
                         break;
                     case 2: // Rien

                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -2, 4);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 0, 4);
                         else AugmenterMental(rand, 2, 8);
                         break;
                     case 3: //attention
                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -4, 5);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 0, 4);
                         else AugmenterMental(rand, 2, 8);
                         break;
                     case 4: // Relacher , couper les jambes
                         AugmenterMental(rand, -1, 2);
                         AugmenterMental(rand, 0, 4);
                         break;

                     // Unlike bands 1 and 2, every nb outcome here allows a negative change: (-4,
                     // 5), (-5, 4) and (-5, 3).
                     case 5:

                         q1 = M.Score.EquipeReussi.Count - 1;

                         q2 = M.Score.EquipeReussi.Count - 7;

                         if (M.Score.EquipeReussi.Count > 7)
                         {
                             int nb = 0;

                             for (; q1 >= q2 && q1 >= 0; q1--)
                             {
                                 if ((int)M.Score.EquipeReussi[q1] == au)
                                     nb++;
                             }
                             if (nb >= 3)
                                 AugmenterMental(rand, -4, 5);
                             else if (nb > 0)
                                 AugmenterMental(rand, -5, 4);
                             else if (nb == 0)
                                 AugmenterMental(rand, -5, 3);
                         }
                         else AugmenterMental(rand, -2, 3);
                         break;
                     case 6:
                         if (M.Score.GetQuartTempsActuel() <= 2)
                             AugmenterMental(rand, 4, 8);

                         else if (M.Score.GetQuartTempsActuel() == 3)
                             AugmenterMental(rand, 2, 5);

                         else if (M.Score.TempsEcoule > 2100000)
                             AugmenterMental(rand, -3, 4);

                         else AugmenterMental(rand, -4, 5);

                         break;



                 }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }

         /// <summary>
         /// Band 4 rules (margin 0 to 5, ties included), reached from TypeMessage 4.
         /// </summary>
         private void GererMatchSerre()
         {
             try
             {

                 Random rand = new Random((int)DateTime.Now.Ticks);


                 int q1;
                 int q2;
                 switch (TypeDemande)
                 {

                     case 0: //Conti
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -2, 3);
                         else AugmenterMental(rand, 0, 5);
                         break;
                     // The late-time and final-quarter branches both use (-5, 2); only earlier
                     // quarters draw from -8 to -3.
                     case 1: // Conti2
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -5, 2);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -5, 2);
                         else AugmenterMental(rand, -8, -2);
                         break;
                     // Every branch of this case gives at least +1 per player: (3, 8), (1, 8) and
                     // (1, 6).
                     case 2: // Rien

                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, 3, 8);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 1, 8);
                         else AugmenterMental(rand, 1, 6);
                         break;
                     case 3: //attention
                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -1, 5);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 0, 4);
                         else AugmenterMental(rand, -4, 5);
                         break;
                     case 4: // Relacher , couper les jambes
                         AugmenterMental(rand, -1, 2);
                         AugmenterMental(rand, 0, 4);
                         break;
                     case 5:

                         q1 = M.Score.EquipeReussi.Count - 1;

                         q2 = M.Score.EquipeReussi.Count - 7;

                         if (M.Score.EquipeReussi.Count > 7)
                         {
                             int nb = 0;

                             for (; q1 >= q2 && q1 >= 0; q1--)
                             {
                                 if ((int)M.Score.EquipeReussi[q1] == au)
                                     nb++;
                             }
                             if (nb >= 3)
                                 AugmenterMental(rand, -1, 5);
                             else if (nb > 0)
                                 AugmenterMental(rand, -2, 4);
                             else if (nb == 0)
                                 AugmenterMental(rand, -5, 4);
                         }
                         else AugmenterMental(rand, -2, 3);
                         break;
                     // Here quarter 3 gives -2 to 2 while a quarter value of 2 or less gives +4 to
                     // +7.
                     case 6:
                         if (M.Score.GetQuartTempsActuel() <= 2)
                             AugmenterMental(rand, 4, 8);

                         else if (M.Score.GetQuartTempsActuel() == 3)
                             AugmenterMental(rand, -2, 3);

                         else if (M.Score.TempsEcoule > 2100000)
                             AugmenterMental(rand, -1, 6);

                         else AugmenterMental(rand, -2, 5);

                         break;



                 }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }

         /// <summary>
         /// Band 8 rules (margin -19 or lower), reached from TypeMessage 8; the ranges are the
         /// lowest of the defeat bands.
         /// </summary>
         private void GererGrosseDefaite()
         {
             try
             {

                 Random rand = new Random((int)DateTime.Now.Ticks);


                 int q1;
                 int q2;
                 switch (TypeDemande)
                 {

                     case 0: //Conti
                         // Unlike cases 1 to 3, this case tests GetQuartTempsActuel() == 4 rather
                         // than >= 4, so a quarter value above 4 with TempsEcoule at most 2280000
                         // falls to the last range (-4, 5).
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -8, -2);
                         else if (M.Score.GetQuartTempsActuel() == 4)
                             AugmenterMental(rand, -6, 0);
                         else AugmenterMental(rand, -4, 5);
                         break;
                     case 1: // Conti2
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -8, -3);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -7, 2);
                         else AugmenterMental(rand, -5, 6);
                         break;
                     case 2: // Rien

                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -8, -2);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -6, 1);
                         else AugmenterMental(rand, -1, 8);
                         break;
                     // No draw in this case is above -1: late time gives -10 to -5, the final
                     // quarter -8 to -1, earlier quarters -6 to -1.
                     case 3: //attention
                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -10, -4);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -8, 0);
                         else AugmenterMental(rand, -6, 0);
                         break;
                     case 4: // Relacher , couper les jambes
                         AugmenterMental(rand, -1, 2);
                         AugmenterMental(rand, 0, 4);
                         break;

                     // With no matches among the last seven entries each player loses 4 to 10,
                     // since Next(-10, -3) stops at -4.
                     case 5:

                         q1 = M.Score.EquipeReussi.Count - 1;

                         q2 = M.Score.EquipeReussi.Count - 7;

                         if (M.Score.EquipeReussi.Count > 7)
                         {
                             int nb = 0;

                             for (; q1 >= q2 && q1 >= 0; q1--)
                             {
                                 if ((int)M.Score.EquipeReussi[q1] == au)
                                     nb++;
                             }
                             if (nb >= 3)
                                 AugmenterMental(rand, -2, 5);
                             else if (nb > 0)
                                 AugmenterMental(rand, -4, 4);
                             else if (nb == 0)
                                 AugmenterMental(rand, -10, -3);
                         }
                         else AugmenterMental(rand, -2, 3);

                         break;
                     // From quarter 4 with TempsEcoule above 2100000 each player loses 4 to 11.
                     case 6:
                         if (M.Score.GetQuartTempsActuel() <= 2)
                             AugmenterMental(rand, 4, 8);

                         else if (M.Score.GetQuartTempsActuel() == 3)
                             AugmenterMental(rand, -2, 4);

                         else if (M.Score.TempsEcoule > 2100000)
                             AugmenterMental(rand, -11, -3);

                         else AugmenterMental(rand, -7, 1);

                         break;



                 }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }
         /// <summary>
         /// Band 7 rules (margin -11 to -18), same layout as GererGrosseDefaite including the == 4
         /// quarter test in case 0; each range here starts and ends no lower than the matching one
         /// there.
         /// </summary>
         private void GererBonneDefaite()
         {
             try
             {

                 Random rand = new Random((int)DateTime.Now.Ticks);


                 int q1;
                 int q2;
                 switch (TypeDemande)
                 {

                     case 0: //Conti
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -7, -1);
                         else if (M.Score.GetQuartTempsActuel() == 4)
                             AugmenterMental(rand, -5, 1);
                         else AugmenterMental(rand, -3, 5);
                         break;
                     case 1: // Conti2
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -6, -1);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -5, 5);
                         else AugmenterMental(rand, -2, 6);
                         break;
                     case 2: // Rien

                         // Before the final quarter this case gives 0 to +7 per player.
                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -6, -1);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -4, 1);
                         else AugmenterMental(rand, 0, 8);
                         break;
                     case 3: //attention
                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -8, -3);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -6, 2);
                         else AugmenterMental(rand, -4, 3);
                         break;
                     case 4: // Relacher , couper les jambes
                         AugmenterMental(rand, -1, 2);
                         AugmenterMental(rand, 0, 4);
                         break;

                     case 5:
                         q1 = M.Score.EquipeReussi.Count - 1;

                         q2 = M.Score.EquipeReussi.Count - 7;

                         if (M.Score.EquipeReussi.Count > 7)
                         {
                             int nb = 0;

                             for (; q1 >= q2 && q1 >= 0; q1--)
                             {
                                 if ((int)M.Score.EquipeReussi[q1] == au)
                                     nb++;
                             }
                             if (nb >= 3)
                                 AugmenterMental(rand, -1, 5);
                             else if (nb > 0)
                                 AugmenterMental(rand, -3, 4);
                             else if (nb == 0)
                                 AugmenterMental(rand, -7, 1);
                         }
                         else AugmenterMental(rand, -2, 3);
                         break;

                     // A quarter value of 2 or less gives +4 to +8 per player.
                     case 6: // il reste qq minutes
                         if (M.Score.GetQuartTempsActuel() <= 2)
                             AugmenterMental(rand, 4, 9);

                         else if (M.Score.GetQuartTempsActuel() == 3)
                             AugmenterMental(rand, -1, 6);

                         else if (M.Score.TempsEcoule > 2100000)
                             AugmenterMental(rand, -6, 1);

                         else AugmenterMental(rand, -5, 4);

                         break;



                 }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }


         /// <summary>
         /// Band 6 rules (margin -6 to -10), reached from TypeMessage 6; case 0 again uses the == 4
         /// quarter test.
         /// </summary>
         private void GererPetiteDefaite()
         {
             try
             {

                 Random rand = new Random((int)DateTime.Now.Ticks);


                 int q1;
                 int q2;
                 switch (TypeDemande)
                 {

                     // Before TempsEcoule passes 2280000 and outside quarter 4 this case cannot
                     // lower morale: (0, 7) gives 0 to 6.
                     case 0: //Conti
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -3, 5);
                         else if (M.Score.GetQuartTempsActuel() == 4)
                             AugmenterMental(rand, -1, 6);
                         else AugmenterMental(rand, 0, 7);
                         break;
                     case 1: // Conti2
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -4, 5);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -3, 4);
                         else AugmenterMental(rand, -1, 6);
                         break;
                     case 2: // Rien

                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -3, 5);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 2, 5);
                         else AugmenterMental(rand, 1, 8);
                         break;
                     case 3: //attention
                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -4, 5);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -1, 6);
                         else AugmenterMental(rand, -2, 6); 
                         break;
                     case 4: // Relacher , couper les jambes
                         AugmenterMental(rand, -1, 2);
                         AugmenterMental(rand, 0, 4);
                         break;

                     case 5:

                         q1 = M.Score.EquipeReussi.Count - 1;

                         q2 = M.Score.EquipeReussi.Count - 7;

                         if (M.Score.EquipeReussi.Count > 7)
                         {
                             int nb = 0;

                             for (; q1 >= q2 && q1 >= 0; q1--)
                             {
                                 if ((int)M.Score.EquipeReussi[q1] == au)
                                     nb++;
                             }
                             // Three or more matches among the last seven entries give +2 to +6
                             // per player.
                             if (nb >= 3)
                                 AugmenterMental(rand, 2, 7);
                             else if (nb > 0)
                                 AugmenterMental(rand, 0, 5);
                             else if (nb == 0)
                                 AugmenterMental(rand, -5, 2);
                         }
                         else AugmenterMental(rand, -2, 3);
                         break;
                     case 6:
                         if (M.Score.GetQuartTempsActuel() <= 2)
                             AugmenterMental(rand, 2, 6);

                         else if (M.Score.GetQuartTempsActuel() == 3)
                             AugmenterMental(rand, 1, 6);

                         else if (M.Score.TempsEcoule > 2100000)
                             AugmenterMental(rand, -5, 5);

                         else AugmenterMental(rand, -3, 5);

                         break;

                     


                 }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }


         /// <summary>
         /// Band 5 rules (margin -1 to -5), reached from TypeMessage 5; case 0 again uses the == 4
         /// quarter test.
         /// </summary>
         private void GererPetiteDefaiteSerree()
         {
             try
             {

                 Random rand = new Random((int)DateTime.Now.Ticks);


                 int q1;
                 int q2;
                 switch (TypeDemande)
                 {

                     case 0: //Conti
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, -1, 7);
                         else if (M.Score.GetQuartTempsActuel() == 4)
                             AugmenterMental(rand, -2, 6);
                         else AugmenterMental(rand, -5, 5);
                         break;
                     case 1: // Conti2
                         if (M.Score.TempsEcoule > 2280000)
                             AugmenterMental(rand, 1, 7);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 1, 8);
                         else AugmenterMental(rand, -3, 5);
                         break;
                     // Before the final quarter this case draws +3 to +9, the highest upper bound
                     // in this method.
                     case 2: // Rien

                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, -2, 4);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, -1, 5);
                         else AugmenterMental(rand, 3, 10);
                         break;
                     // All three branches use (2, 8), so the result does not depend on time or
                     // quarter: +2 to +7 per player.
                     case 3: //attention
                         if (M.Score.TempsEcoule > 2200000)
                             AugmenterMental(rand, 2, 8);
                         else if (M.Score.GetQuartTempsActuel() >= 4)
                             AugmenterMental(rand, 2, 8);
                         else AugmenterMental(rand, 2, 8);
                         break;
                     case 4: // Relacher , couper les jambes
                         AugmenterMental(rand, -1, 2);
                         AugmenterMental(rand, 0, 4);
                         break;

                     case 5:
                         q1 = M.Score.EquipeReussi.Count - 1;

                         q2 = M.Score.EquipeReussi.Count - 7;

                         if (M.Score.EquipeReussi.Count > 7)
                         {
                             int nb = 0;

                             for (; q1 >= q2 && q1 >= 0; q1--)
                             {
                                 if ((int)M.Score.EquipeReussi[q1] == au)
                                     nb++;
                             }
                             if (nb >= 3)
                                 AugmenterMental(rand, 3, 7);
                             else if (nb > 0)
                                 AugmenterMental(rand, 0, 5);
                             else if (nb == 0)
                                 AugmenterMental(rand, -5, 1);
                         }
                         else AugmenterMental(rand, -2, 3);
                         break;
                     case 6:
                         if (M.Score.GetQuartTempsActuel() <= 2)
                             AugmenterMental(rand, 2, 8);

                         else if (M.Score.GetQuartTempsActuel() == 3)
                             AugmenterMental(rand, 1, 6);

                         else if (M.Score.TempsEcoule > 2100000)
                             AugmenterMental(rand, -3, 3);

                         else AugmenterMental(rand, -3, 4);

                         break;

                     
                 }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }

         /// <summary>
         /// Draws five values with q.Next(debut, fin), lower bound included and upper bound
         /// excluded, adding each to gain and to the Moral of one of players 0 to 4 of team h.
         /// Players beyond index 4 are never touched, and no bound is applied to Moral here. Every
         /// call in this document passes debut below fin, which Next requires.
         /// </summary>
         private void AugmenterMental(Random q, int debut, int fin)
         {
             try
             {
                 for (int i = 0; i < 5; i++)
                 {
                     // Example: (-4, 5) yields values from -4 to 4; draws of 2, -1, 4, 0 and 3 add
                     // 8 to gain.
                     int q2 = q.Next(debut, fin);
                     gain += q2;
                     M.Equipes[h].Joueurs[i].Moral += q2;
                 }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }

         /// <summary>
         /// Applies the chosen speech: reads the selected index, runs the Gerer method for the band
         /// set by ActiverTm, locks the combo box, shows feedback based on gain, then ends the
         /// timeout by stopping the timer and checking checkBox1.
         /// </summary>
         private void button1_MouseDown(object sender, MouseButtonEventArgs e)
         {
             try
             {
                 TypeDemande = comboBox1.SelectedIndex;
                 // SelectedIndex is -1 when no item is chosen; then nothing below runs and the
                 // timer keeps going.
                 if (TypeDemande > -1)
                 {
                     // TypeMessage 0, its value before ActiverTm runs, matches no case, so no
                     // morale changes, but the lock, feedback and stop below still run.
                     switch (TypeMessage)
                     {
                         case 1: GererLargeVictoire(); break;
                         case 2: GererBonneVictoire(); break;
                         case 3: GererPetiteVictoire(); break;
                         case 4: GererMatchSerre(); break;
                         case 5: GererPetiteDefaiteSerree(); break;
                         case 6: GererPetiteDefaite(); break;
                         case 7: GererBonneDefaite(); break;
                         case 8: GererGrosseDefaite(); break;

                     }
                     // Disabling the combo box keeps the chosen index fixed once the speech is
                     // applied.
                     comboBox1.IsEnabled = false;

                     string txt = "";
                     // gain holds the sum of all draws, five per AugmenterMental call and ten for
                     // case 4: below -6 is negative, -6 to 6 neutral, above 6 positive. Example: a
                     // total of 7 shows TM_POSITIF.
                     if (gain < -6)
                         txt = Langue.GetStringFromResources("TM_NEGATIF");
                     else if (gain >= -6 && gain <= 6)
                         txt = Langue.GetStringFromResources("TM_NEUTRE");
                     else txt = Langue.GetStringFromResources("TM_POSITIF");

                     // The feedback is shown before the timer stops, so the countdown can still
                     // tick while the pop-up call runs.
                     frmSaisiesBoutons.Afficher_pop_up(1, txt, "");

                     // Stops the instance currently held in timer4, so the displayed minutes and
                     // seconds freeze at their last values.
                     timer4.Stop();

                     // Gives the same end signal the tick handler sets when time runs out, so
                     // whatever watches checkBox1 sees one outcome either way.
                     checkBox1.IsChecked = true;

                 }
             }
             catch (Exception Ex)
             {
                 Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
             }
         }

    
    }
}

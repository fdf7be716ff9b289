/*
 * Controls the pace of a played match through four clickable images: pause (x0) and speeds 1, 2
 * and 4. Each image's Tag holds 1 when it is the selected one and 0 otherwise, and its picture
 * switches between the plain and the red bitmap to match. Selecting a speed first runs
 * VerifierExpulses. If any flagged player remains, it asks the match to handle substitutions and
 * checks again; only when none is left does it start the host's Timer1, with a shorter interval
 * for a faster speed. Otherwise it shows an error popup and pauses, and pausing stops Timer1 and
 * sets the match's EncoursTimer to 1.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;
using Transverse.Helper;
using BPM2014_METIER.Matchs.Joue;

namespace BPM2014.Modules.matchs.IHM
{
    public partial class VitesseMatch : UserControl
    {
        /// <summary>
        /// Match being played; its teams, players and score are read by the speed checks, and
        /// player expulsion flags are written by VerifierExpulses.
        /// </summary>
        private MatchJoue _M;
        /// <summary>
        /// Host control that owns Timer1, the court with the ball and the time-out flag; this class
        /// starts, stops and re-times that timer.
        /// </summary>
        private Match_UC _match;
        /// <summary>
        /// Last speed set by these methods: 0 after a pause, else 1, 2 or 4. It is kept apart from
        /// the Tags, so right after construction it reads 1 while GetVitesseActuelle returns 0.
        /// </summary>
        public int vitesse_actuelle = 1;
        /// <summary>
        /// Suffix appended to the MATCH_EXCLUS resource key; it stays empty unless the constructor
        /// sets it to "_1".
        /// </summary>
        private string femme = "";

        public VitesseMatch(MatchJoue M, Match_UC match)
        {
            // Errors are logged through Monitoring and not rethrown, so a failed constructor still
            // yields a control.
            try
            {
              
                this._M = M;
                this._match = match;
                this.InitializeComponent();
                // Must follow InitializeComponent, because it writes to the four images created
                // there; it leaves every Tag at 0, so no speed is selected at start.
                this.ResetCouleurs();
                // Only the first team's Sexe is checked; a value of 1 switches the error popup to
                // the "_1" variant of its message key.
                if (M.Equipes[0].ObjetEquipe.Sexe == 1){ femme = "_1"; }
            }
            catch (Exception e) { Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod()); }
        }

        /// <summary>
        /// On leaving the pause image, redraw it red if it is the selected one (Tag 1) and plain
        /// otherwise, so the picture keeps showing the current state.
        /// </summary>
        private void vitesse_x0_MouseLeave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(this.vitesse_x0.Tag) == 1)
            {
                this.vitesse_x0.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x0_rouge.bmp");
            }
            else
            {
                this.vitesse_x0.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x0.bmp");
            }
        }

        /// <summary>
        /// Same rule for the speed-1 image: red while its Tag is 1, plain otherwise.
        /// </summary>
        private void x1_MouseLeave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(this.vitesse_x1.Tag) == 1)
            {
                this.vitesse_x1.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x1_rouge.bmp");
            }
            else
            {
                this.vitesse_x1.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x1.bmp"); 
            }
        }

        /// <summary>
        /// Same rule for the speed-2 image.
        /// </summary>
        private void x2_MouseLeave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(this.vitesse_x2.Tag) == 1)
            {
                this.vitesse_x2.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x2_rouge.bmp");
            }
            else
            {
                this.vitesse_x2.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x2.bmp");
            }
        }

        /// <summary>
        /// Same rule for the speed-4 image.
        /// </summary>
        private void x4_MouseLeave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(this.vitesse_x4.Tag) == 1)
            {
                this.vitesse_x4.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x4_rouge.bmp");
            }
            else
            {
                this.vitesse_x4.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x4.bmp");
            }
        }

        /// <summary>
        /// Pauses the match: it clears every image, marks x0 as selected and red, then stops
        /// Timer1. Unlike the speed methods it has no guard, so it also runs when the match has
        /// ended or during a time-out.
        /// </summary>
        public void ActiverPause()
        {
            try
            {
                this.ResetCouleurs();
                this.vitesse_x0.Tag = 1;
                this.vitesse_x0.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x0_rouge.bmp");
                // Disabling the timer stops its ticks; each speed method restarts it with Start
                // after setting a new Interval.
                this._match.Timer1.IsEnabled = false;
                this.vitesse_actuelle = 0;
                // EncoursTimer is 1 while paused here, and each speed method sets it back to 0
                // when it starts the timer.
                this._M.EncoursTimer = 1;
            }
            catch (Exception e) { Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod()); }
        }

        /// <summary>
        /// Starts the match at speed 1, a 40 ms tick. It does nothing at all when the match is over
        /// or TempsMortEnCours is not 0.
        /// </summary>
        public void ActiverVitesse1()
        {
            try
            {
                if (this._M.Score.IsMatchTermine == false && _match.TempsMortEnCours==0)
                {
                    this._match.Terrain._balle.Visibility = System.Windows.Visibility.Visible;
                    ResetCouleurs();
                    // Count of players who are expelled or have Blesse equal to 2. When it is
                    // nonzero, the match gets one chance to make substitutions and the interface
                    // is refreshed before counting again. Example: one player reaching FauteMax
                    // gives 1; GererChangements runs, and a recount of 0 starts the timer, while
                    // anything else leads to the popup below.
                    int LeCompte = VerifierExpulses();
                    if (LeCompte != 0)
                    {
                        _M.GererChangements();
                        this._match.MajInterfaceApresChangements();
                        LeCompte = VerifierExpulses();
                    }

                    if (LeCompte == 0)
                    {
                        // Match end is checked again here, after the substitution step.
                        if (this._M.Score.IsMatchTermine == false)
                        {
                            if (Convert.ToInt32(this.vitesse_x1.Tag) == 0)
                            {
                                this.vitesse_x1.Tag = 1;
                                this.vitesse_x1.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x1_rouge.bmp");
                                // 40 ms is the speed-1 interval; speeds 2 and 4 use 24 and 14 ms,
                                // so a higher speed makes the host timer tick more often.
                                this._match.Timer1.Interval = TimeSpan.FromMilliseconds(40);
                                this._match.Timer1.Start();
                                this.vitesse_actuelle = 1;
                                this._M.EncoursTimer = 0;
                            }
                            else
                            {
                                this.ActiverPause();
                            }
                        }
                        else
                        {
                            this.ActiverPause();
                        }
                    }
                    else
                    {
                        // The popup text comes from the language resources, with the suffix chosen
                        // in the constructor. The match stays paused until a later call finds no
                        // flagged player.
                        frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("MATCH_EXCLUS" + this.femme), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                        this.ActiverPause();
                    }
                }
            }
            catch (Exception e) { Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod()); }
        }

        /// <summary>
        /// Same steps as ActiverVitesse1 with a 24 ms tick, except that when x2 is already selected
        /// it falls back to speed 1 instead of pausing.
        /// </summary>
        public void ActiverVitesse2()
        {
            try
            {
                if (this._M.Score.IsMatchTermine == false && _match.TempsMortEnCours==0)
                {
                    this._match.Terrain._balle.Visibility = System.Windows.Visibility.Visible;
                    ResetCouleurs();
                    int LeCompte = VerifierExpulses();
                    if (LeCompte != 0)
                    {
                        _M.GererChangements();
                        this._match.MajInterfaceApresChangements();
                        LeCompte = VerifierExpulses();
                    }

                    if (LeCompte == 0)
                    {
                        if (this._M.Score.IsMatchTermine == false)
                        {
                            if (Convert.ToInt32(this.vitesse_x2.Tag) == 0)
                            {
                                this.vitesse_x2.Tag = 1;
                                this.vitesse_x2.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x2_rouge.bmp");
                                // 24 ms per tick, against 40 ms at speed 1.
                                this._match.Timer1.Interval = TimeSpan.FromMilliseconds(24);
                                this._match.Timer1.Start();
                                this.vitesse_actuelle = 2;
                                this._M.EncoursTimer = 0;
                            }
                            else
                            {
                                // Fallback branch: restores the 40 ms speed-1 tick and marks x1 as
                                // selected rather than x2.
                                this._match.Timer1.Interval = TimeSpan.FromMilliseconds(40);
                                this._match.Timer1.Start();
                                this.vitesse_x1.Tag = 1;
                                this.vitesse_x1.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x1_rouge.bmp");
                                this.vitesse_actuelle = 1;
                                this._M.EncoursTimer = 0;
                            }
                        }
                        else
                        {
                            this.ActiverPause();
                        }
                    }
                    else
                    {
                        frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("MATCH_EXCLUS" + this.femme), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                        this.ActiverPause();
                    }
                }
            }
            catch (Exception e) { Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod()); }
        }

        /// <summary>
        /// Same steps with a 14 ms tick. It clears the images a second time once the player check
        /// passes, and falls back to speed 1 when x4 is already selected.
        /// </summary>
        public void ActiverVitesse4()
        {
            try
            {
                if (this._M.Score.IsMatchTermine == false && _match.TempsMortEnCours==0)
                {
                    this._match.Terrain._balle.Visibility = System.Windows.Visibility.Visible;
                    ResetCouleurs();
                    int LeCompte = VerifierExpulses();
                    if (LeCompte != 0)
                    {
                        _M.GererChangements();
                        this._match.MajInterfaceApresChangements();
                        LeCompte = VerifierExpulses();
                    }

                    if (LeCompte == 0)
                    {
                        ResetCouleurs();
                        if (this._M.Score.IsMatchTermine == false)
                        {
                            if (Convert.ToInt32(this.vitesse_x4.Tag) == 0)
                            {
                                this.vitesse_x4.Tag = 1;
                                this.vitesse_x4.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x4_rouge.bmp");
                                this._match.Timer1.Interval = TimeSpan.FromMilliseconds(14);
                                this._match.Timer1.Start();
                                this.vitesse_actuelle = 4;
                                this._M.EncoursTimer = 0;
                            }
                            else
                            {
                                this._match.Timer1.Interval = TimeSpan.FromMilliseconds(40);
                                this._match.Timer1.Start();
                                this.vitesse_x1.Tag = 1;
                                this.vitesse_x1.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x1_rouge.bmp");
                                this.vitesse_actuelle = 1;
                                this._M.EncoursTimer = 0;
                            }
                        }
                        else
                        {
                            this.ActiverPause();
                        }
                    }
                    else
                    {
                        frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("MATCH_EXCLUS" + this.femme), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                        this.ActiverPause();
                    }
                }
            }
            catch (Exception e) { Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod()); }
        }

        /// <summary>
        /// Returns how many of the ten players checked (indices 0 to 4 in each of the two teams)
        /// are expelled or have Blesse equal to 2. It also has a side effect: the first pass
        /// permanently flags as expelled every player whose fouls reached Score.FauteMax.
        /// </summary>
        private int VerifierExpulses()
        {
            int result = 0;
            int joueur = 0;
            int equipe = 0;
            try
            {
                // First pass: promotes players at or above the foul limit to expelled. Its running
                // count is thrown away below.
                for (; equipe <= 1; equipe++)
                {
                    joueur = 0;
                    for (; joueur <= 4; joueur++)
                    {
                        if ((this._M.Equipes[equipe].Joueurs[joueur].IsExpulse == true) || (this._M.Equipes[equipe].Joueurs[joueur].Stats.Faute >= this._M.Score.FauteMax))
                        {
                            result += 1;
                            this._M.Equipes[equipe].Joueurs[joueur].IsExpulse = true;
                        }
                    }
                }
                // Only the second pass, which sees the flags just set, gives the result. Example:
                // with FauteMax 5, one player on 5 fouls and another with Blesse 2 gives 2.
                result = 0;
                joueur = 0;
                equipe = 0;
                for (; equipe <= 1; equipe++)
                {
                    joueur = 0;
                    for (; joueur <= 4; joueur++)
                    {
                        if ((this._M.Equipes[equipe].Joueurs[joueur].IsExpulse == true) || (this._M.Equipes[equipe].Joueurs[joueur].Blesse == 2))
                        {
                            result += 1;
                        }
                    }
                }
            }
            catch (Exception e) { Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod()); }
            // If a lookup throws, the exception is logged and the count reached so far is
            // returned.
            return result;
        }

        /// <summary>
        /// Deselects every image by setting all Tags to 0 and loading the plain bitmaps. Each speed
        /// method calls it before selecting its own image, so after a selection only one image is
        /// red.
        /// </summary>
        private void ResetCouleurs()
        {
            try
            {
                this.vitesse_x1.Tag = 0;
                this.vitesse_x1.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x1.bmp");
                this.vitesse_x2.Tag = 0;
                this.vitesse_x2.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x2.bmp");
                this.vitesse_x4.Tag = 0;
                this.vitesse_x4.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x4.bmp");
                this.vitesse_x0.Tag = 0;
                this.vitesse_x0.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\x0.bmp");
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Clicking the pause image while paused resumes at speed 1; clicking it otherwise pauses.
        /// </summary>
        private void vitesse_x0_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Convert.ToInt32(this.vitesse_x0.Tag) == 1)
            {
                this.ActiverVitesse1();
            }
            else
            {
                this.ActiverPause();
            }
        }

        /// <summary>
        /// Clicking a speed image toggles it: when unselected it starts that speed, and when
        /// selected it pauses.
        /// </summary>
        private void vitesse_x1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Convert.ToInt32(this.vitesse_x1.Tag) == 0)
            {
                this.ActiverVitesse1();
            }
            else
            {
                this.ActiverPause();
            }
        }

        /// <summary>
        /// Same toggle for speed 2.
        /// </summary>
        private void vitesse_x2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Convert.ToInt32(this.vitesse_x2.Tag) == 0)
            {
                this.ActiverVitesse2();
            }
            else
            {
                this.ActiverPause();
            }
        }

        /// <summary>
        /// Same toggle for speed 4.
        /// </summary>
        private void vitesse_x4_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Convert.ToInt32(this.vitesse_x4.Tag) == 0)
            {
                this.ActiverVitesse4();
            }
            else
            {
                this.ActiverPause();
            }
        }

        /// <summary>
        /// Maps a number to a speed method; any value other than 2 or 4, such as 0 or 3, starts
        /// speed 1.
        /// </summary>
        public void ActiverVitesse(int vitesse)
        {
            try
            {
                int vitesseChoisie = vitesse;
                switch (vitesseChoisie)
                {
                    case 1:
                        this.ActiverVitesse1();
                        break;
                    case 2:
                        this.ActiverVitesse2();
                        break;
                    case 4:
                        this.ActiverVitesse4();
                        break;
                    default:
                        this.ActiverVitesse1();
                        break;
                }
            }
            catch (Exception e) { Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod()); }
        }
        /// <summary>
        /// Reads the speed from the Tags rather than from vitesse_actuelle. It returns 1, 2 or 4
        /// for the selected image, checked in that order, and 0 when paused or when nothing is
        /// selected, as right after construction.
        /// </summary>
        public int GetVitesseActuelle()
        {
            int getVitesseActuelle = 0;
            try
            {
              
                if (Convert.ToInt32(this.vitesse_x1.Tag) == 1) { getVitesseActuelle = 1; }
                else if (Convert.ToInt32(this.vitesse_x2.Tag) == 1) { getVitesseActuelle = 2; }
                else if (Convert.ToInt32(this.vitesse_x4.Tag) == 1) { getVitesseActuelle = 4; }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return getVitesseActuelle;
        }
    }
}

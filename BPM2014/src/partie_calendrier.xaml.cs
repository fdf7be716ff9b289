/*
 * A WPF user control that shows a seven-day strip of the current team's schedule. The constructor
 * builds a three-entry simulation context menu and maps the seven day grids into an array indexed
 * by day. Update switches between the game panel and the home panel, and on the home panel picks
 * the German or French grid from the thread culture. RemplirCalendrier clears the day cells and
 * relabels them through SetDate. Then, for each day starting at Partie_Memoire.DateActuelle, it
 * queries the calendar service and draws the opponent's logo and label when the first returned
 * match falls on that day.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using BPM2014_METIER;
using Transverse.Helper;
using Memoire;
using Memoire.Partie;
using System.Data.SqlServerCe;

namespace BPM2014 {
    public partial class partie_calendrier : UserControl {
        /// <summary>
        /// Holds the last value given to Update; it is stored before either branch runs.
        /// </summary>
        public int NB;
        public ContextMenu contextJour;
        /// <summary>
        /// The labels are read from the language resources each time an instance is created, and
        /// their order matches the three menu items built in the constructor.
        /// </summary>
        public string[] ListeSimulation = { MemoireLangue.Langue.GetStringFromResources("SIMULER_1"),
                                         MemoireLangue.Langue.GetStringFromResources("SIMULER_7"),
                                         MemoireLangue.Langue.GetStringFromResources("SIMULER_NEXT")};

        private Grid[] ListeGrid;
        public partie_calendrier() {
            try {
                InitializeComponent();
                contextJour = new ContextMenu();
                // The style is looked up through frmSaisiesBoutons._This, so that form must
                // already exist; any exception here jumps to the catch, which logs it and skips
                // the remaining setup steps.
                contextJour.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
                MenuItem titi = new MenuItem(); titi.Header = ListeSimulation[0];
                MenuItem titi2 = new MenuItem(); titi2.Header = ListeSimulation[1];
                MenuItem titi3 = new MenuItem(); titi3.Header = ListeSimulation[2];
                contextJour.Items.Add(titi);
                contextJour.Items.Add(titi2);
                contextJour.Items.Add(titi3);
                // Slot 0 is null so that index J lines up with day J, the same numbering as jour1
                // to jour7; every loop over this array starts at 1.
                ListeGrid = new Grid[8] { null, grid1_contenu, grid2_contenu, grid3_contenu, grid4_contenu, grid5_contenu, grid6_contenu, grid7_contenu };
            }
            catch (Exception exx) {
                Monitoring.Exception("Probleme initialisation partie calendrier,", exx);
            }
        }
        public void Update(int nb)
        {
            NB = nb;
            // A value of 1 shows the game panel and returns early, leaving the language grids as
            // they were; any other value shows the home panel.
            if (nb == 1)
            {
                gridprincipale.Visibility = Visibility.Visible;
                Jeu.Visibility = Visibility.Visible;
                Accueil.Visibility = Visibility.Hidden;
                return;
            }
            else {
                gridprincipale.Visibility = Visibility.Visible;
                Jeu.Visibility = Visibility.Hidden;
                Accueil.Visibility = Visibility.Visible;
            }
            //faire la positions des images des games
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("de");

            // Cultures are compared by EnglishName, which for "de" is "German", so only the
            // neutral German culture matches; a specific culture such as de-DE reports "German
            // (Germany)" and shows the French grid.
            if (Thread.CurrentThread.CurrentCulture.EnglishName == ci.EnglishName) {
                grid_Allemand.Visibility = Visibility.Visible;
                grid_Francais.Visibility = Visibility.Hidden;
            }
            else {
                grid_Allemand.Visibility = Visibility.Hidden;
                grid_Francais.Visibility = Visibility.Visible;
            }
        }
        public void SetDate() {
            // "ddd" gives the culture's abbreviated day name, and "/" is replaced by the culture's
            // date separator; each label then gets an upper-case first character and a lower-case
            // remainder, so a French "lun." prefix becomes "Lun.".
            string format = "ddd dd/MM";
            // jour1 shows the current game date, and each following label is one day later.
            jour1.Text = Partie_Memoire.DateActuelle.ToString(format)[0].ToString().ToUpper() + Partie_Memoire.DateActuelle.ToString(format).Substring(1).ToLower();
            jour2.Text = Partie_Memoire.DateActuelle.AddDays(1).ToString(format)[0].ToString().ToUpper() + Partie_Memoire.DateActuelle.AddDays(1).ToString(format).Substring(1).ToLower();
            jour3.Text = Partie_Memoire.DateActuelle.AddDays(2).ToString(format)[0].ToString().ToUpper() + Partie_Memoire.DateActuelle.AddDays(2).ToString(format).Substring(1).ToLower();
            jour4.Text = Partie_Memoire.DateActuelle.AddDays(3).ToString(format)[0].ToString().ToUpper() + Partie_Memoire.DateActuelle.AddDays(3).ToString(format).Substring(1).ToLower();
            jour5.Text = Partie_Memoire.DateActuelle.AddDays(4).ToString(format)[0].ToString().ToUpper() + Partie_Memoire.DateActuelle.AddDays(4).ToString(format).Substring(1).ToLower();
            jour6.Text = Partie_Memoire.DateActuelle.AddDays(5).ToString(format)[0].ToString().ToUpper() + Partie_Memoire.DateActuelle.AddDays(5).ToString(format).Substring(1).ToLower();
            jour7.Text = Partie_Memoire.DateActuelle.AddDays(6).ToString(format)[0].ToString().ToUpper() + Partie_Memoire.DateActuelle.AddDays(6).ToString(format).Substring(1).ToLower();
        }
        public void RemplirCalendrier(SqlCeConnection connev) {
            for (int i = 1; i <= 7; i++) {
                // Cells are emptied before the connection and team checks, so stale logos
                // disappear even when nothing is drawn afterwards.
                ListeGrid[i].Children.Clear();
            }
            SetDate();
            // Nothing is queried without an open connection and a positive team id; the day labels
            // are still refreshed in that case.
            if (connev != null && Partie_Memoire.Equipe_id > 0) {
                try {
                    int J = 1;
                    DateTime DateRef = Partie_Memoire.DateActuelle;
                    int nb = 0;
                    for (; J <= 7; J++) {
                        List<BPM2014_METIER.Calendrier.CalendrierMatch> listematch = 
                            BPM2014.SVC.Calendrier_SVC.RechercherMatchPlusVieuxEquipe(DateRef.AddHours(-10), Partie_Memoire.Equipe_id);
                        // Because nb is reset per day and set to 1 after the first item, only
                        // listematch[0] is examined and later matches are ignored.
                        nb = 0;
                        ListeGrid[J].Children.Clear();
                        for (int j = 0; j < listematch.Count; j++) {
                            if (nb == 0) {

                                DateTime dd = listematch[j].date;
                                nb++;
                                // Only year, month and day are compared, so the time of day plays
                                // no part; if the first match falls on another date, the cell
                                // stays empty.
                                if (dd.Year == DateRef.Year && dd.Month == DateRef.Month && DateRef.Day == dd.Day) {

                                    Image ii = new Image();
                                    ii.Stretch = Stretch.Uniform;
                                    ii.Height = 33;
                                    ii.Width = 63;
                                    string lien = "";
                                    string _adv = "";


                                    ToolTip tooltip = new ToolTip();
                                    tooltip.Content = "";
                                    // When the team plays at home, the logo and label show the
                                    // away side and the tooltip reads "own - away". Otherwise the
                                    // label gets an "@ " prefix before the home side, and the
                                    // tooltip reads "home - own".
                                    if (Partie_Memoire.Equipe_id == listematch[j].equipeHome) {
                                        lien = BPM2014.SVC.Equipes.Equipes_SVC.GetLinkLogo(BPM2014.SVC.Equipes.Equipes_SVC.RechercherAbrevLogoEquipe(listematch[j].equipeAway, false));
                                       tooltip.Content = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false).NomCourtEquipe
                                            + " - "
                                            + BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(listematch[j].equipeAway, false).NomCourtEquipe;
                                        _adv = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(listematch[j].equipeAway, false).abrev_nom;
                                    }
                                    else {
                                        tooltip.Content = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(listematch[j].equipeHome, false).NomCourtEquipe + 
                                             " - " + BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false).NomCourtEquipe;
                                        lien = BPM2014.SVC.Equipes.Equipes_SVC.GetLinkLogo(BPM2014.SVC.Equipes.Equipes_SVC.RechercherAbrevLogoEquipe(listematch[j].equipeHome, false));
                                        _adv = "@ " + BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(listematch[j].equipeHome, false).abrev_nom;
                                    }
                                    try {
                                        ii.Source = Transverse.Helper.Utils.GetImageSourceFromString(lien);
                                        RenderOptions.SetBitmapScalingMode(ii, BitmapScalingMode.HighQuality);
                                    }
                                    catch {
                                        ii.Source = Transverse.Helper.Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png");
                                    }

                                    // The day index is kept on the image so handlers can tell
                                    // which day cell it belongs to.
                                    ii.Tag = J;
                                    ii.Margin = new Thickness { Left = 3, Top = 0, Right = 0, Bottom = 0 };
                                    ListeGrid[J].Children.Add(ii);

                                    TextBlock bb = new TextBlock();
                                    bb.Width = ListeGrid[J].Width;
                                    bb.TextAlignment = TextAlignment.Center;
                                    bb.FontFamily = new System.Windows.Media.FontFamily("Calibri");
                                    bb.FontSize = 9;
                                    bb.Text = _adv;
                                    bb.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;
                                    bb.Margin = new Thickness { Bottom = 3, Left = 0, Right = 0 };

                                    ListeGrid[J].Children.Add(bb);
                                    // The tooltip is attached to the whole day grid rather than to
                                    // the image, so hovering anywhere in the cell shows the
                                    // matchup.
                                    ToolTipService.SetToolTip(ListeGrid[J], tooltip);
                                }
                            }
                        }
                        // Advancing DateRef once per loop keeps it in step with J, so grid J
                        // always holds DateActuelle plus J-1 days.
                        DateRef = DateRef.AddDays(1);
                    }

                }
                catch (Exception exx) {
                    // An exception stops the loop, so earlier days stay filled and later days stay
                    // empty.
                    Monitoring.Exception("Problème remplir calendrier bas, ", exx);
                }
            }

        }
    }
}

/*
 * Builds the Euroleague calendar view for the championship held by the calendrier_ligue passed in,
 * with one tab per competition phase. The constructor reads the championship's progress value from
 * the database and reveals the phase tabs reached so far. It then picks the opening day for the
 * regular season and the top 16, and fills both day grids through Remplir. RemplirSR and
 * RemplirTop16 map each match of the current day onto fixed arrays of logo images and text blocks,
 * collapse unused grid rows, and route clicks back to handlers exposed by the parent
 * calendrier_ligue. The arrow handlers move the current day within its bounds and refill only the
 * matching grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using BPM2014_METIER;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using Transverse.Helper;
using MemoireLangue;
using System.Data.SqlServerCe;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER;
using BPM2014.SVC;
using WELVIVO;
using Memoire.Partie;
using BPM2014_METIER.Equipes;
using CONSTANTES;
using BPM2014.SVC.Joueurs;
using CommonControls;
using BPM2014.DOMAINES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour calendrier_ligue_euroleague.xaml
    /// </summary>
    public partial class calendrier_ligue_euroleague : UserControl
    {
        #region Attributs

        /// <summary>
        /// Parent calendar. It supplies the championship id and every click handler wired into the
        /// grids.
        /// </summary>
        public calendrier_ligue _cl;
        /// <summary>
        /// Regular-season day shown. The arrows keep it between 1 and jour_max, but the constructor
        /// leaves it at 0 when the progress value matches no branch.
        /// </summary>
        public int jour;
        /// <summary>
        /// Upper bound for jour. Every known progress branch sets it to 10; otherwise it stays 0.
        /// </summary>
        public int jour_max;
        /// <summary>
        /// Static, so the top-16 day is shared by every instance of this control. The constructor
        /// resets it to 0 before choosing a value.
        /// </summary>
        public static int jour_top16=0;
        /// <summary>
        /// Static upper bound for jour_top16. Only the branches for progress 2, 3 and 4 set it to
        /// 14, so for progress 0 or 1 it keeps whatever an earlier instance stored.
        /// </summary>
        public static int jour_top16_max = 0;
        DateTime date;

        /// <summary>
        /// Regular-season slots: index n of each of these five arrays addresses grid row n, holding
        /// home logo, away logo, home name, away name and score. Each array has 15 entries, filled
        /// in the constructor.
        /// </summary>
        System.Windows.Controls.Image[] image_hom;
        System.Windows.Controls.Image[] image_away;
        System.Windows.Controls.TextBlock[] nom_hom;
        System.Windows.Controls.TextBlock[] nom_away;
        System.Windows.Controls.TextBlock[] score;

        /// <summary>
        /// Same row-aligned layout for the top-16 grid, again 15 slots per array.
        /// </summary>
        System.Windows.Controls.Image[] image_hom_top16;
        System.Windows.Controls.Image[] image_away_top16;
        System.Windows.Controls.TextBlock[] nom_hom_top16;
        System.Windows.Controls.TextBlock[] nom_away_top16;
        System.Windows.Controls.TextBlock[] score_top16;
        #endregion

        

        #region Contstructeurs

        public calendrier_ligue_euroleague(calendrier_ligue cl)
        {
            // Must run first so the named XAML controls exist before they are gathered into arrays
            // below.
            InitializeComponent();
            this._cl = cl;
            date = Partie_Memoire.DateActuelle;

            // Array position is the row index used by RemplirSR, so image1, image16, textBlock2,
            // textBlock17 and textBlock32 together make up the first row.
            image_hom = new System.Windows.Controls.Image[] { image1, image2, image3, image4, image5, image6, image7, image8, image9, image10, image11, image12, image13, image14, image15 };
            image_away = new System.Windows.Controls.Image[] { image16, image17, image18, image19, image20, image21, image22, image23, image24, image25, image26, image27, image28, image29, image30 };
            nom_hom = new System.Windows.Controls.TextBlock[] { textBlock2, textBlock3, textBlock4, textBlock5, textBlock6, textBlock7, textBlock8, textBlock9, textBlock10, textBlock11, textBlock12, textBlock13, textBlock14, textBlock15, textBlock16 };
            nom_away = new System.Windows.Controls.TextBlock[] { textBlock17, textBlock18, textBlock19, textBlock20, textBlock21, textBlock22, textBlock23, textBlock24, textBlock25, textBlock26, textBlock27, textBlock28, textBlock29, textBlock30, textBlock31 };
            score = new System.Windows.Controls.TextBlock[] { textBlock32, textBlock33, textBlock34, textBlock35, textBlock36, textBlock37, textBlock38, textBlock39, textBlock40, textBlock41, textBlock42, textBlock43, textBlock44, textBlock45, textBlock46 };



            // Same alignment for the top-16 grid: image001, image0016, textBlock002, textBlock0017
            // and textBlock0032 form row 0.
            image_hom_top16 = new System.Windows.Controls.Image[] { image001, image002, image003, image004, image005, image006, image007, image008, image009, image0010, image0011, image0012, image0013, image0014, image0015 };
            image_away_top16 = new System.Windows.Controls.Image[] { image0016, image0017, image0018, image0019, image0020, image0021, image0022, image0023, image0024, image0025, image0026, image0027, image0028, image0029, image0030 };
            nom_hom_top16 = new System.Windows.Controls.TextBlock[] { textBlock002, textBlock003, textBlock004, textBlock005, textBlock006, textBlock007, textBlock008, textBlock009, textBlock0010, textBlock0011, textBlock0012, textBlock0013, textBlock0014, textBlock0015, textBlock0016 };
            nom_away_top16 = new System.Windows.Controls.TextBlock[] { textBlock0017, textBlock0018, textBlock0019, textBlock0020, textBlock0021, textBlock0022, textBlock0023, textBlock0024, textBlock0025, textBlock0026, textBlock0027, textBlock0028, textBlock0029, textBlock0030, textBlock0031 };
            score_top16 = new System.Windows.Controls.TextBlock[] { textBlock0032, textBlock0033, textBlock0034, textBlock0035, textBlock0036, textBlock0037, textBlock0038, textBlock0039, textBlock0040, textBlock0041, textBlock0042, textBlock0043, textBlock0044, textBlock0045, textBlock0046 };
            



            // Captured before the progress branches change the selected tab; read again at the end
            // of the constructor to restore an earlier tab choice.
            int iong = Euroleague_DOMAINE.OngletCalendrier;

            try
            {
                // One connection serves the whole construction. It is closed at the end of this
                // try block; if anything throws earlier, the catch only logs.
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                // Headers in index order: 0 preliminary tournament, 1 regular season, 2 top 16, 3
                // playoffs, 4 final four. Every SelectedIndex value in this class relies on this
                // order.
                ressource_design.InitialiserTabControl(tabControl1, new String[] {
                    MemoireLangue.Langue.GetStringFromResources("EUROLEAGUE_PRELIM_ABREV"),
                    MemoireLangue.Langue.GetStringFromResources("REGULIERE"),
                    MemoireLangue.Langue.GetStringFromResources("EUROLEAGUE_TOP16"),
                    MemoireLangue.Langue.GetStringFromResources("EUROLEAGUE_PLAYOFFS"),
                    MemoireLangue.Langue.GetStringFromResources("EUROLEAGUE_FINAL4")});
                
                

                // The progress value decides which phase tabs appear and which day opens first.
                // When no row exists, ExecuteScalar yields null and Convert.ToInt32 turns it into
                // 0, the same as progress 0.
                IDbCommand cmd_a = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=@id_championnat", connev);
                SqlCeParameter param_cmd_a = new SqlCeParameter("@id_championnat", _cl._championnats.id);
                cmd_a.Parameters.Add(param_cmd_a);
                int avancement = Convert.ToInt32(cmd_a.ExecuteScalar()); 
                
                // All later phase tabs start hidden; each branch below reveals only those already
                // reached.
                tabItem_Finale_4.Visibility = Utils.GetVisibilityFromBool(false);
                tabItem_top16.Visibility = Utils.GetVisibilityFromBool(false);
                tabItem_Playoffs.Visibility = Utils.GetVisibilityFromBool(false);

                // Reset before branching, so a progress value matching no branch leaves both days
                // at 0.
                jour = 0;
                jour_top16 = 0;
                
                 // Progress 0 or 1: the regular season is the current phase, so its tab is
                 // selected and its next day is looked up.
                 if (avancement == 0 || avancement == 1)
                {
                    tabControl1.SelectedIndex = 1;
                    
                    // With date-ascending order, ExecuteScalar takes the first row: the earliest
                    // non-archived regular-season day (type 1) on or after the current game date.
                    IDbCommand cmd_jour_max = new SqlCeCommand("SELECT journe FROM DYN_calendrier WHERE competition_id=47 AND type=1 AND date>=@date AND archives=0 ORDER BY date ASC", connev);
                    SqlCeParameter param_cmd_jour_max = new SqlCeParameter("@date", SqlDbType.DateTime); param_cmd_jour_max.Value = Partie_Memoire.DateActuelle;
                    cmd_jour_max.Parameters.Add(param_cmd_jour_max);
                    // Becomes 0 when no such day remains, because ExecuteScalar returns null and
                    // Convert.ToInt32 maps null to 0.
                    int temp1 = Convert.ToInt32(cmd_jour_max.ExecuteScalar());

                    jour = temp1;
                    jour_max = 10;
                    // A result of 12 is clamped to 10, and a result of 0 also becomes 10 on the
                    // next line, so the last day is shown once the season is over.
                    if (jour > jour_max) jour = jour_max;
                    if (jour == 0) jour = jour_max;
                }
                else if (avancement == 2)
                {
                    // Progress 2: the regular season is pinned to its last day, and the top 16
                    // opens on its next type-2 day, capped at 14.
                    tabItem_top16.Visibility = Utils.GetVisibilityFromBool(true);
                    tabControl1.SelectedIndex = 2;
                    jour = 10;
                    jour_max = 10;
                    
                    IDbCommand cmd_jour_max = new SqlCeCommand("SELECT journe FROM DYN_calendrier WHERE competition_id=47 AND type=2 AND date>=@date AND archives=0 ORDER BY date ASC", connev);
                    SqlCeParameter param_cmd_jour_max = new SqlCeParameter("@date", SqlDbType.DateTime); param_cmd_jour_max.Value = Partie_Memoire.DateActuelle;
                    cmd_jour_max.Parameters.Add(param_cmd_jour_max);
                    int temp1_top16 = Convert.ToInt32(cmd_jour_max.ExecuteScalar());

                    jour_top16 = temp1_top16;
                    jour_top16_max = 14;
                    if (jour_top16 > jour_top16_max) jour_top16 = jour_top16_max;
                    
                }
                else if (avancement == 3)
                {
                    // Progress 3: both group phases are pinned to their last day, and a playoffs
                    // control is created and hosted in the Playoffs panel.
                    jour = 10;
                    jour_max = 10;
                    jour_top16 = 14;
                    jour_top16_max = 14;


                    tabItem_top16.Visibility = Utils.GetVisibilityFromBool(true);
                    tabItem_Playoffs.Visibility = Utils.GetVisibilityFromBool(true);

                    playoffs_euroleague playoffs = new playoffs_euroleague(_cl);
                    Playoffs.Children.Add(playoffs);

                    tabControl1.SelectedIndex = 3;
                }
                else if (avancement == 4)
                {
                    // Progress 4 reveals everything progress 3 does, plus the final four tab with
                    // its own control.
                    jour = 10;
                    jour_max = 10;
                    jour_top16 = 14;
                    jour_top16_max = 14;

                    tabItem_top16.Visibility = Utils.GetVisibilityFromBool(true);
                    tabItem_Playoffs.Visibility = Utils.GetVisibilityFromBool(true);
                    tabItem_Finale_4.Visibility = Utils.GetVisibilityFromBool(true);

                    playoffs_euroleague playoffs = new playoffs_euroleague(_cl);
                    Playoffs.Children.Add(playoffs);


                    final4 f4 = new final4(_cl);
                    Playoffs_finale_4.Children.Add(f4);

                    tabControl1.SelectedIndex = 4;
                }


                // Fills the preliminary tournament and both day grids whatever the progress, using
                // the days chosen above.
                Remplir(connev);

                // button3 and button003 get the same label and both forward to the parent's
                // ranking handler.
                ressource_design.InitialiserBouton(button3, MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
                button3.Click += _cl._clicclassement;

                ressource_design.InitialiserBouton(button003, MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
                button003.Click+=_cl._clicclassement;

                connev.Close();
                
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme charger calendrier_ligue Euroleague",e);
            }



            try
            {
                // Restores a remembered tab only for indexes 0 to 2. This class only ever writes
                // 10 into OngletCalendrier, so after a visit to the playoffs or final four tab,
                // the choice made by the progress branches stands.
                if (iong < 3) tabControl1.SelectedIndex = iong;
            }
            catch
            {
                // Falls back to the preliminary tab if the assignment throws.
                tabControl1.SelectedIndex = 0;

            }


            
            
        }

        #endregion


        #region _Méthodes

        /// <summary>
        /// Clearing first keeps the panel from stacking a second preliminary control when this runs
        /// again. The two grid fills that follow touch separate grids.
        /// </summary>
        private void Remplir(SqlCeConnection connev)
        {
            #region Tournoi préliminaire
            Preliminaire.Children.Clear();
            BPM2014.Modules.euroleague.tournoi_preliminaire tournoi_prelim = new BPM2014.Modules.euroleague.tournoi_preliminaire(_cl);
            Preliminaire.Children.Add(tournoi_prelim);
            #endregion

            RemplirSR(connev);

            RemplirTop16(connev);
        }

        /// <summary>
        /// Handles a hyperlink whose Tag holds a match id. It stores the id in
        /// frmSaisiesBoutons.Matchi and asks the parent to open match statistics. If the Tag cannot
        /// be converted or the call throws, Matchi is set back to 0.
        /// </summary>
        private void playoffs_MouseDown(object sender, RoutedEventArgs e)
        {
            Hyperlink h = (Hyperlink) sender;

            try
            {
                frmSaisiesBoutons.Matchi = Convert.ToInt32(h.Tag);
                _cl._clicstatsRouted(null, null);
            }
            catch(Exception ee)
            {
                frmSaisiesBoutons.Matchi = 0;
                
            }

        }



        /// <summary>
        /// Fills the top-16 grid for jour_top16: header label, up to eight match rows, then
        /// collapses the remaining rows. Any exception is logged, and rows filled before it stay on
        /// screen.
        /// </summary>
        private void RemplirTop16(SqlCeConnection connev)
        {
            try
            {
                int compt;


                textBlock1_top16.Text = MemoireLangue.Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + jour_top16 + "    ";


                // Only NbMatchs / 2 = 8 rows are filled. Matches beyond the eighth are skipped,
                // but they still advance compt.
                int NbMatchs = 16;



                List<CalendrierMatch> listeMatchs_top16 = Euroleague_SVC.RechercherMatchEuroleagueTop16(jour_top16);



                for (compt = 0; compt < listeMatchs_top16.Count; compt++)
                {

                    if (compt < NbMatchs / 2)
                    {
                        // Height is set back to 36 because an earlier fill may have collapsed this
                        // row to 0.
                        liste_matchs_top16.RowDefinitions[compt].Height = new GridLength(36);


                        Equipe equipe_hom_top16 = Equipes_SVC.RechercherEquipeParId(listeMatchs_top16[compt].equipeHome, false);
                        Equipe equipe_away_top16 = Equipes_SVC.RechercherEquipeParId(listeMatchs_top16[compt].equipeAway, false);


                        try
                        {

                            // The logo path comes from the team's abrev_logo. Any failure, such as
                            // a null team, hides the image instead of aborting the row.
                            image_hom_top16[compt].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_hom_top16.abrev_logo));

                            // Removing before adding keeps exactly one handler per image, since
                            // the grid is refilled on every day change.
                            image_hom_top16[compt].MouseDown -= _cl._clicImageEquipe;
                            image_hom_top16[compt].MouseDown += _cl._clicImageEquipe;
                            // The team id in Tag is what _clicImageEquipe receives through the
                            // sender.
                            image_hom_top16[compt].Tag = equipe_hom_top16.IdEquipe;

                            image_hom_top16[compt].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch (Exception ee)
                        {
                            image_hom_top16[compt].Visibility = Utils.GetVisibilityFromBool(false);
                        }

                        try
                        {
                            image_away_top16[compt].MouseDown -= _cl._clicImageEquipe;
                            image_away_top16[compt].MouseDown += _cl._clicImageEquipe;
                            image_away_top16[compt].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_away_top16.abrev_logo));
                            image_away_top16[compt].Tag = equipe_away_top16.IdEquipe;
                            image_away_top16[compt].Visibility = Utils.GetVisibilityFromBool(true);

                        }
                        catch (Exception ee)
                        {
                            image_away_top16[compt].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                     
                        // Clearing makes a refill replace the previous day's link instead of
                        // appending to it.
                        nom_hom_top16[compt].Inlines.Clear();
                        // Builds a link showing the team's short name, wired to the parent's team
                        // handler and carrying the team id.
                        nom_hom_top16[compt].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { equipe_hom_top16.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipe_hom_top16.IdEquipe }));
                        nom_away_top16[compt].Inlines.Clear();
                        nom_away_top16[compt].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { equipe_away_top16.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipe_away_top16.IdEquipe }));

                      

                        //JEP-26 affichage des resultats euroleague. 
                        score_top16[compt].Inlines.Clear();
                        // The first entry is shown left of the dash and the second right of it;
                        // for example {82, 75} displays "82 - 75".
                        int[] scores = Calendrier_SVC.RechercherResultatMatch(listeMatchs_top16[compt].match_id);
                        int resultat1 = scores[0];
                        int resultat2 = scores[1];

                        // Unlike the regular-season grid, the top-16 score link always keeps the
                        // stats handler, even at 0 - 0.
                        score_top16[compt].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { resultat1 + " - " + resultat2 }, new RoutedEventHandler[] { _cl._clicstatsRouted }, new int[] { listeMatchs_top16[compt].match_id }));




                    }







                }

                // After the loop, compt equals the number of matches; for example, 6 matches keep
                // rows 0 to 5 and collapse row 6 onward.
                CacherLignesTOP16(compt);

            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le top 16,", e);
            }

        }

        /// <summary>
        /// Fills the regular-season grid for jour in the same way as RemplirTop16, with up to
        /// twelve rows and extra checks on teams and scores.
        /// </summary>
        private void RemplirSR(SqlCeConnection connev)
        {
            try
            {
                int compt;



                textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + jour + "    ";


                // 24 / 2 gives 12 fillable rows; later matches only advance compt.
                int NbMatchs = 24;

                List<CalendrierMatch> listeMatchs = Euroleague_SVC.RechercherMatchEuroleagueSaisonReguliere(jour);


                for (compt = 0; compt < listeMatchs.Count; compt++)
                {

                    if (compt < NbMatchs / 2)
                    {

                        liste_matchs_sr.RowDefinitions[compt].Height = new GridLength(36);
                        Equipe equipe_hom = Equipes_SVC.RechercherEquipeParId(listeMatchs[compt].equipeHome, false);
                        Equipe equipe_away = Equipes_SVC.RechercherEquipeParId(listeMatchs[compt].equipeAway, false);

                        try
                        {
                            
                            image_hom[compt].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_hom.abrev_logo));

                            image_hom[compt].MouseDown -= _cl._clicImageEquipe;
                            image_hom[compt].MouseDown += _cl._clicImageEquipe;
                            image_hom[compt].Tag = equipe_hom.IdEquipe;

                            image_hom[compt].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch (Exception ee)
                        {
                            image_hom[compt].Visibility = Utils.GetVisibilityFromBool(false);
                        }


                        try
                        {
                            image_away[compt].MouseDown -= _cl._clicImageEquipe;
                            image_away[compt].MouseDown += _cl._clicImageEquipe;
                            image_away[compt].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_away.abrev_logo));
                            image_away[compt].Tag = equipe_away.IdEquipe;
                            image_away[compt].Visibility = Utils.GetVisibilityFromBool(true);

                        }
                        catch (Exception ee)
                        {
                            image_away[compt].Visibility = Utils.GetVisibilityFromBool(false);
                        }


                        nom_hom[compt].Inlines.Clear();

                        // A link is added only for a real team, so a null team or an id of 0 or
                        // below leaves the cell empty after the Clear.
                        if (equipe_hom != null && equipe_hom.IdEquipe > 0)
                            nom_hom[compt].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { equipe_hom.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipe_hom.IdEquipe }));


                        nom_away[compt].Inlines.Clear();
                        if (equipe_away != null && equipe_away.IdEquipe > 0)
                            nom_away[compt].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { equipe_away.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipe_away.IdEquipe }));


                        

                        score[compt].Inlines.Clear();
                        int[] scores = Calendrier_SVC.RechercherResultatMatch(listeMatchs[compt].match_id);
                        int resultat1 = scores[0];
                        int resultat2 = scores[1];

                        RoutedEventHandler rt = _cl._clicstatsRouted;
                        // A 0 - 0 result counts as not yet played: the text still appears, but
                        // with a null handler, so clicking does not open statistics.
                        if (resultat1 == 0 && resultat2 == 0)
                        {
                            rt = null;
                        }
                        // The match id is also kept in the text block's Tag.
                        score[compt].Tag = listeMatchs[compt].match_id;
                        score[compt].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { resultat1 + " - " + resultat2 }, new RoutedEventHandler[] { rt }, new int[] { listeMatchs[compt].match_id }));

                    }





                }


                // Collapses every row from the match count onward, as in the top-16 grid.
                CacherLignes(compt);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir la saison régulière d'euroleague,", e);
            }
        }

        /// <summary>
        /// Previous-day arrow. It stops at day 1 and decrements before refilling, so RemplirSR
        /// reads the new day. It opens its own connection because the constructor's one is closed.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            if (jour > 1)
            {
                try
                {
                    jour--;
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();

                    RemplirSR(connev);
                    connev.Close();
                }
                catch (Exception ee)
                {
                    Monitoring.Exception("Probleme pour passer au jour précédent dans calendrier ligue euroleague SR,", ee);
                }
            }
        }

        /// <summary>
        /// Next-day arrow. It stops at jour_max; for example, from day 9 with a maximum of 10 it
        /// shows day 10, and further clicks do nothing.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            if (jour < jour_max)
            {
                try
                {
                    jour++;
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                    RemplirSR(connev);
                    connev.Close();
                }
                catch (Exception ee)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans calendrier ligue euroleague SR ,", ee);
                }
            }
        }


        /// <summary>
        /// Top-16 counterpart of the previous-day arrow, bounded below by 1. Since jour_top16 is
        /// static, the new day is also seen by other instances.
        /// </summary>
        private void ellipse_gauche_Click_top16(object sender, RoutedEventArgs e)
        {
            if (jour_top16 > 1)
            {
                try
                {
                    jour_top16--;
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();

                    RemplirTop16(connev);
                    connev.Close();
                }
                catch (Exception ee)
                {
                    Monitoring.Exception("Probleme pour passer au jour précédent dans calendrier ligue Euroleague top16,", ee);
                }
            }
        }

        /// <summary>
        /// Top-16 next-day arrow, bounded by the static jour_top16_max.
        /// </summary>
        private void ellipse_droite_MouseDown_top16(object sender, RoutedEventArgs e)
        {
            if (jour_top16 < jour_top16_max)
            {
                try
                {
                    jour_top16++;
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                    RemplirTop16(connev);
                    connev.Close();
                }
                catch (Exception ee)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans calendrier ligue Euroleague Top16 ,", ee);
                }
            }

        }


        //Méthode permettant de caher toutes les autres lignes vides
        public void CacherLignes(int i)
        {
            // Sets every row from i to the end to height 0. With i = 0 all rows collapse; with i
            // at or beyond the row count nothing changes.
            for (; i < liste_matchs_sr.RowDefinitions.Count; i++)
            {
                liste_matchs_sr.RowDefinitions[i].Height = new GridLength(0);
            }
        }

        /// <summary>
        /// Same collapsing for the top-16 grid.
        /// </summary>
        public void CacherLignesTOP16(int i)
        {
            for (; i < liste_matchs_top16.RowDefinitions.Count; i++)
            {
                liste_matchs_top16.RowDefinitions[i].Height = new GridLength(0);
            }
        }



        #endregion

        /// <summary>
        /// Tabs 1 and 2 record which ranking tab to open (0 for regular season, 1 for top 16) and
        /// return without touching OngletCalendrier. Tab 0 changes nothing. Tabs 3 and 4 store 10,
        /// which the constructor's iong &lt; 3 test ignores.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabControl1.SelectedIndex == 1)
            {
                Euroleague_DOMAINE.OngletClassement = 0;
                return;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                Euroleague_DOMAINE.OngletClassement = 1;
                return;
            }
            if (tabControl1.SelectedIndex != 0)
            {
                Euroleague_DOMAINE.OngletCalendrier = 10;
            }
        }
    }
}

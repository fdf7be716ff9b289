/*
 * Shows the Eurocup calendar in a tabbed user control, with one tab for the regular season, one
 * for the Top 16 and one that hosts a playoffs control. The constructor reads the championship's
 * progress from avancement_championnat and reveals only the tabs for phases already reached. It
 * also picks each phase's starting matchday from the next unarchived DYN_calendrier fixture.
 * RemplirSR and RemplirTop16 fill fixed grids of logos, team-name links and score links for the
 * current matchday and collapse the unused rows. The arrow handlers move the matchday within its
 * bounds, open a fresh connection and refill one grid, while every click action is delegated to
 * the parent calendrier_ligue. Tab state is read from and written back to Eurocup_DOMAINE.
 */
using BPM2014.DOMAINES.Championnats;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using WELVIVO;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using CommonControls;
using MemoireLangue;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour calendrier_ligue.xaml
    /// </summary>
    public partial class calendrier_ligue_eurocup : UserControl
    {
        /// <summary>
        /// Parent calendar that supplies every click handler (team, logo, statistics, standings)
        /// wired onto the generated controls.
        /// </summary>
        public calendrier_ligue _cl;
        /// <summary>
        /// Regular-season matchday shown, kept between 1 and jour_max by the arrow handlers; the
        /// constructor sets it from the database, or to 6 once a later phase has started.
        /// </summary>
        public int jour;
        public int jour_max;
        /// <summary>
        /// The Top 16 matchday and its bound are static, so every instance of this control shares
        /// them; the constructor resets jour_top16 to 0 before recomputing it.
        /// </summary>
        public static int jour_top16;
        public static int jour_top16_max;
        private DateTime date;

        /// <summary>
        /// Regular-season row controls are index-aligned: row i uses image_hom[i], image_away[i],
        /// nom_hom[i], nom_away[i] and score[i] together with row i of liste_matchs_sr. Each array
        /// holds 16 entries, which matches the 32 / 2 match limit in RemplirSR.
        /// </summary>
        private Image[] image_hom;
        private Image[] image_away;
        private TextBlock[] nom_hom;
        private TextBlock[] nom_away;
        private TextBlock[] score;
      
        /// <summary>
        /// Same index-aligned layout for the Top 16 grid, with 15 entries per array; RemplirTop16
        /// fills at most 8 of them (16 / 2).
        /// </summary>
        private Image[] image_hom_top16;
        private Image[] image_away_top16;
        private TextBlock[] nom_hom_top16;
        private TextBlock[] nom_away_top16;
        private TextBlock[] score_top16;      

       

        public calendrier_ligue_eurocup(calendrier_ligue cl)
        {
            // InitializeComponent must run first so that the named XAML controls gathered into the
            // arrays below exist.
            InitializeComponent();
            _cl = cl;
            date = Memoire.Partie.Partie_Memoire.DateActuelle;
            image_hom = new Image[] { image1, image2, image3, image4, image5, image6, image7, image8, image9, image10, image11, image12, image13, image14,image15,image130};
            image_away = new Image[] { image16, image17, image18, image19, image20, image21, image22, image23, image24, image25, image26, image27, image28, image29, image30,image280 };
            nom_hom = new TextBlock[] { textBlock2, textBlock3, textBlock4, textBlock5, textBlock6, textBlock7, textBlock8, textBlock9, textBlock10, textBlock11, textBlock12, textBlock13, textBlock14, textBlock15, textBlock16, textBlock140 };
            nom_away = new TextBlock[] { textBlock17, textBlock18, textBlock19, textBlock20, textBlock21, textBlock22, textBlock23, textBlock24, textBlock25, textBlock26, textBlock27, textBlock28, textBlock29, textBlock30, textBlock31, textBlock290 };
            score = new TextBlock[] { textBlock32, textBlock33, textBlock34, textBlock35, textBlock36, textBlock37, textBlock38, textBlock39, textBlock40, textBlock41, textBlock42, textBlock43, textBlock44, textBlock45, textBlock46 , textBlock440 };
            image_hom_top16 = new Image[] { image001, image002, image003, image004, image005, image006, image007, image008, image009, image0010, image0011, image0012, image0013, image0014, image0015 };
            image_away_top16 = new Image[] { image0016, image0017, image0018, image0019, image0020, image0021, image0022, image0023, image0024, image0025, image0026, image0027, image0028, image0029, image0030 };
            nom_hom_top16 = new TextBlock[] { textBlock002, textBlock003, textBlock004, textBlock005, textBlock006, textBlock007, textBlock008, textBlock009, textBlock0010, textBlock0011, textBlock0012, textBlock0013, textBlock0014, textBlock0015, textBlock0016 };
            nom_away_top16 = new TextBlock[] { textBlock0017, textBlock0018, textBlock0019, textBlock0020, textBlock0021, textBlock0022, textBlock0023, textBlock0024, textBlock0025, textBlock0026, textBlock0027, textBlock0028, textBlock0029, textBlock0030, textBlock0031 };
            score_top16 = new TextBlock[] { textBlock0032, textBlock0033, textBlock0034, textBlock0035, textBlock0036, textBlock0037, textBlock0038, textBlock0039, textBlock0040, textBlock0041, textBlock0042, textBlock0043, textBlock0044, textBlock0045, textBlock0046 };

            // Tab index stored from an earlier selection. It is applied only after the phase-based
            // choice, and only when it is below 2, so a stored 10 leaves the phase choice in
            // place.
            int emplacement = Eurocup_DOMAINE.OngletCalendrier;
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                // All three captions are set up front; the Top 16 and playoffs tabs are then
                // hidden until the progress value shows that those phases have been reached.
                ressource_design.InitialiserTabControl(tabControl1, new string[] { Langue.GetStringFromResources("REGULIERE"), Langue.GetStringFromResources("EUROLEAGUE_TOP16"), Langue.GetStringFromResources("EUROLEAGUE_PLAYOFFS") }, null);

                IDbCommand s = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=@id", connev);
                s.Parameters.Add(new SqlCeParameter("@id", _cl._championnats.id));
                // ExecuteScalar returns the first column of the first row; with no row it returns
                // null, Convert.ToInt32 turns that into 0, and the regular-season branch is taken.
                int avancement = Convert.ToInt32(s.ExecuteScalar());
                //Avancement = 0 -> Saison Régulière
                //Avancement = 1 -> Top 16
                //Avancement = 2 -> Playoffs

                tabItem_top16.Visibility = Utils.GetVisibilityFromBool(false);
                tabItem_Playoffs.Visibility = Utils.GetVisibilityFromBool(false);

                jour = 0;
                jour_top16 = 0;
                if (avancement == 0)
                {
                    tabControl1.SelectedIndex = 0;
                    // Takes the matchday of the earliest unarchived regular-season fixture (type
                    // 0) dated at or after the current game date, for the competition id fixed in
                    // the query.
                    IDbCommand req = new SqlCeCommand("SELECT journe FROM DYN_calendrier WHERE competition_id=49 AND type=0 AND date>=@date AND archives=0 ORDER BY date ASC", connev);
                    SqlCeParameter param = new SqlCeParameter("@date", SqlDbType.DateTime);
                    param.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                    req.Parameters.Add(param);
                    int journee = Convert.ToInt32(req.ExecuteScalar());
                    jour = journee;
                    jour_max = 6;
                    // Clamps to the six regular-season matchdays: a result of 8 becomes 6, and a
                    // result of 0 (no upcoming fixture found) also opens on matchday 6.
                    if (jour > jour_max) { jour = jour_max; }
                    if (jour == 0) { jour = jour_max; }
                }
                else if (avancement == 1)
                {
                    tabItem_top16.Visibility = Utils.GetVisibilityFromBool(true);
                    tabControl1.SelectedIndex = 1;

                    // In the Top 16 phase the regular-season tab opens on its final matchday, 6.
                    jour = 6;
                    jour_max = 6;

                    // Same lookup with type=1 for Top 16 fixtures; only the upper bound is
                    // enforced here, so a result of 0 stays 0.
                    IDbCommand req = new SqlCeCommand("SELECT journe FROM DYN_calendrier WHERE competition_id=49 AND type=1 AND date>=@date AND archives=0 ORDER BY date ASC", connev);
                    SqlCeParameter param = new SqlCeParameter("@date", SqlDbType.DateTime);
                    param.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                    req.Parameters.Add(param);
                    int journee = Convert.ToInt32(req.ExecuteScalar());
                    jour_top16 = journee;
                    jour_top16_max = 6;
                    if (jour_top16 > jour_top16_max) { jour_top16 = jour_top16_max; }
                }
                else if (avancement == 2)
                {

                    // Both earlier phases are complete, so each one opens on its last matchday.
                    jour = 6;
                    jour_max = 6;
                    jour_top16 = 6;
                    jour_top16_max = 6;

                    tabItem_top16.Visibility = Utils.GetVisibilityFromBool(true);
                    tabItem_Playoffs.Visibility = Utils.GetVisibilityFromBool(true);

                    // The playoffs view is a separate control built with the same parent and
                    // placed in the Playoffs panel; this class does nothing more with it.
                    playoffs_eurocup play = new playoffs_eurocup(_cl);
                    Playoffs.Children.Add(play);
                    tabControl1.SelectedIndex = 2;
                }
                

                // Both grids are filled whichever tabs are visible; in the regular-season phase
                // the Top 16 grid is asked for matchday 0.
                Remplir(connev);


                ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
                // Each tab's standings button forwards to the same parent handler; the constructor
                // runs once per instance, so each button is subscribed once.
                button3.Click += _cl._clicclassement;

                ressource_design.InitialiserBouton(button003, Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
                button003.Click += _cl._clicclassement;

                connev.Close();
            }
            catch (Exception e)
            {
                // A failure anywhere above is logged and the grids keep whatever was filled so
                // far; the tab selection below still runs.
                Monitoring.Exception("Probleme charger calendrier_ligue Eurocup", e);
            }

            //Selection de l'onglet
            try
            {
                if (emplacement < 2)
                {
                    tabControl1.SelectedIndex = emplacement;
                }
            }
            catch
            {
                // If applying the stored index throws, the first tab is selected instead.
                tabControl1.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Refreshes the regular-season grid and then the Top 16 grid; each method catches and logs
        /// its own errors, so a regular-season failure does not stop the Top 16 fill.
        /// </summary>
        private void Remplir(SqlCeConnection connev)
        {
            RemplirSR(connev);
            RemplirTop16(connev);
        }

        private void RemplirSR(SqlCeConnection connev)
        {
            try
            {
                // Thirty-two teams give at most 16 matches per matchday, which is the number of
                // row control sets available.
                int nb_matchs_max = 32;
                textBlock1.Text = Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + jour + "    ";
                // The service returns the matches for the current matchday, and their order
                // decides which row each match occupies.
                List<CalendrierMatch> calendrier = Eurocup_SVC.RechercherMatchEurocupSaisonReguliere(jour);

                int i = 0;

                // i is declared outside the loop so that its final value, the match count, tells
                // CacherLignes where to start hiding rows.
                for (; i < calendrier.Count; i++)
                {
                    // Matches past the 16th get no row and are not shown.
                    if (i < nb_matchs_max / 2)
                    {

                        // A height of 36 reveals a row that an earlier, shorter matchday may have
                        // collapsed to 0.
                        liste_matchs_sr.RowDefinitions[i].Height = new GridLength(36);
                        Equipe equipehome = Equipes_SVC.RechercherEquipeParId(calendrier[i].equipeHome, false);
                        Equipe equipeaway = Equipes_SVC.RechercherEquipeParId(calendrier[i].equipeAway, false);

                        // Each logo is set in its own try block: if the team lookup result or the
                        // image load throws, only that logo is hidden and the rest of the row is
                        // still filled.
                        try
                        {
                            image_hom[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipehome.abrev_logo));
                            // Removing the handler before adding it keeps one subscription when
                            // the same image is refilled after a matchday change; Tag holds the
                            // team id for that row.
                            image_hom[i].MouseDown -= _cl._clicImageEquipe;
                            image_hom[i].MouseDown += _cl._clicImageEquipe;
                            image_hom[i].Tag = equipehome.IdEquipe;
                            image_hom[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_hom[i].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        try
                        {
                            image_away[i].MouseDown -= _cl._clicImageEquipe;
                            image_away[i].MouseDown += _cl._clicImageEquipe;
                            image_away[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipeaway.abrev_logo));
                            image_away[i].Tag = equipeaway.IdEquipe;
                            image_away[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_away[i].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        // Inlines are cleared first because the same TextBlocks are refilled on
                        // every matchday change; the short team name becomes a hyperlink to the
                        // parent's team handler, carrying the team id.
                        nom_hom[i].Inlines.Clear();
                        nom_hom[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { equipehome.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipehome.IdEquipe }));
                        

                        nom_away[i].Inlines.Clear();
                        nom_away[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { equipeaway.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipeaway.IdEquipe }));


                         score[i].Inlines.Clear();

                        // The result comes back as a two-element array, with the home score at
                        // index 0 and the away score at index 1.
                        int[] buts = Calendrier_SVC.RechercherResultatMatch(calendrier[i].match_id);
                        int buts_home = buts[0];
                        int buts_away = buts[1];

                        RoutedEventHandler clicMatch = _cl._clicstatsRouted;
                        // A 0 - 0 result passes a null handler, so that score link gets no
                        // statistics action; a result such as 78 - 71 keeps the statistics
                        // handler.
                        if (buts_home == 0 && buts_away == 0) { clicMatch = null; }

                        // The match id is stored both in the TextBlock's Tag and in the
                        // hyperlink's id array.
                        score[i].Tag = calendrier[i].match_id;

                        score[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { buts_home + " - " + buts_away }, new RoutedEventHandler[] { clicMatch }, new int[] { calendrier[i].match_id }));

                    }
                }
                // Collapses every row from i onward: with 10 matches, rows 0 to 9 stay at height
                // 36 and the remaining rows drop to 0.
                CacherLignes(i);
                
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Probleme pour remplir la saison régulière d'eurocup,");
            }
        }

        /// <summary>
        /// Reads the match id from the clicked hyperlink's Tag, stores it in
        /// frmSaisiesBoutons.Matchi and invokes the parent's statistics handler with null
        /// arguments. If the Tag cannot be converted or the handler throws, Matchi is reset to 0.
        /// </summary>
        private void playoffs_MouseDown(object sender, RoutedEventArgs e)
        {
            Hyperlink button = (Hyperlink)sender;
            try
            {
                frmSaisiesBoutons.Matchi = Convert.ToInt32(button.Tag);
                _cl._clicstatsRouted.Invoke(null, null);
            }
            catch
            {
                frmSaisiesBoutons.Matchi = 0;
            }

          
        }

        /// <summary>
        /// Works like RemplirSR but for the Top 16 grid, with a 16-team limit and so at most 8
        /// matches, and it keeps the statistics handler on every score, including 0 - 0.
        /// </summary>
        private void RemplirTop16(SqlCeConnection connev)
        {
            try
            {
                textBlock1_top16.Text = Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + jour_top16 + "    ";
                int nb_matchs_max = 16;
                List<CalendrierMatch> calendrier = Eurocup_SVC.RechercherMatchEurocupTop16(jour_top16);

                int i = 0;

                for (; i < calendrier.Count; i++)
                {
                    if (i < nb_matchs_max / 2)
                    {

                        liste_matchs_top16.RowDefinitions[i].Height = new GridLength(36);
                        Equipe equipehome = Equipes_SVC.RechercherEquipeParId(calendrier[i].equipeHome, false);
                        Equipe equipeaway = Equipes_SVC.RechercherEquipeParId(calendrier[i].equipeAway, false);

                        try
                        {
                            image_hom_top16[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipehome.abrev_logo));
                            image_hom_top16[i].MouseDown -= _cl._clicImageEquipe;
                            image_hom_top16[i].MouseDown += _cl._clicImageEquipe;
                            image_hom_top16[i].Tag = equipehome.IdEquipe;
                            image_hom_top16[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_hom_top16[i].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        try
                        {
                            image_away_top16[i].MouseDown -= _cl._clicImageEquipe;
                            image_away_top16[i].MouseDown += _cl._clicImageEquipe;
                            image_away_top16[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipeaway.abrev_logo));
                            image_away_top16[i].Tag = equipeaway.IdEquipe;
                            image_away_top16[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_away_top16[i].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        nom_hom_top16[i].Inlines.Clear();
                        nom_hom_top16[i].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { equipehome.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipehome.IdEquipe }));

                        nom_away_top16[i].Inlines.Clear();
                        nom_away_top16[i].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { equipeaway.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipeaway.IdEquipe }));

                        score_top16[i].Inlines.Clear();

                        int[] buts = Calendrier_SVC.RechercherResultatMatch(calendrier[i].match_id);

                        int buts_home = buts[0];
                        int buts_away = buts[1];
                        score_top16[i].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { buts_home + " - " + buts_away }, new RoutedEventHandler[] { _cl._clicstatsRouted }, new int[] { calendrier[i].match_id }));
                    }
                }
                // Hides the Top 16 rows from the match count onward, as CacherLignes does for the
                // regular season.
                CacherLignesTOP16(i);

            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le top 16 eurocup,", e);
            }
        }

        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            // Steps back one regular-season matchday and never goes below 1. A new connection is
            // opened because the constructor's connection is already closed, and only the
            // regular-season grid is refilled.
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
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour précédent dans calendrier ligue eurocup SR,", ex);
                }
            }
        }

        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            // Steps forward only while below jour_max (6): from 5 it moves to 6 and refills the
            // grid, and from 6 nothing happens.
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
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans calendrier ligue eurocup SR ,", ex);
                }
            }
        }

        //gestion des journées Top16 -->2 fonctions pour les boutons droit et gauche pour changer de journées
        private void ellipse_gauche_Click_top16(object sender, RoutedEventArgs e)
        {
            // The lower bound of 1 applies to the static jour_top16, which is shared with other
            // instances.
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
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour précédent dans calendrier ligue Eurocup top16,", ex);
                }
            }
        }

        private void ellipse_droite_MouseDown_top16(object sender, RoutedEventArgs e)
        {
            // The upper bound is the static jour_top16_max, which the constructor sets to 6 in the
            // Top 16 and playoffs phases.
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
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans calendrier ligue Eurocup Top16 ,", ex);
                }
            }
        }


        /// <summary>
        /// Sets every row from index i to the last RowDefinition to height 0; an i at or past the
        /// row count changes nothing.
        /// </summary>
        public void CacherLignes(int i)
        {
            for (; i < liste_matchs_sr.RowDefinitions.Count; i++)
            {
                liste_matchs_sr.RowDefinitions[i].Height = new GridLength(0);
            }
        }

        /// <summary>
        /// Same collapsing for the Top 16 grid, starting at index i.
        /// </summary>
        public void CacherLignesTOP16(int i)
        {
            for (; i < liste_matchs_top16.RowDefinitions.Count; i++)
            {
                liste_matchs_top16.RowDefinitions[i].Height = new GridLength(0);
            }
        }

        /// <summary>
        /// Records the chosen tab: index 0 or 1 is written to OngletClassement, and any other index
        /// writes 10 to OngletCalendrier, a value the constructor's below-2 test leaves unused.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabControl1.SelectedIndex == 0) { Eurocup_DOMAINE.OngletClassement = 0; }
            else if (tabControl1.SelectedIndex == 1) { Eurocup_DOMAINE.OngletClassement = 1; }
            else { Eurocup_DOMAINE.OngletCalendrier = 10; }
        }
    }
}

/*
 * Shows, for each team of a played match, which player leads six statistics and by how much. The
 * constructor fills the fixed parts of the view: competition logo, fixture text, team short names,
 * records and translated column titles. It also gathers the named TextBlocks into two 2×6 grids,
 * noms and valeurs, indexed by team (0 home, 1 away) and then by statistic row. MAJ rescans every
 * player's stats and rewrites both grids, so it needs a finished constructor and can be called
 * again whenever stats change. When several players tie at the top, their count followed by a
 * localized word replaces the name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BPM2014.Modules.matchs.IHM
{
    public partial class TopScoreur : UserControl
    {
        /// <summary>
        /// Match being shown; MAJ rereads its teams and player stats on every call.
        /// </summary>
        private BPM2014_METIER.Matchs.Joue.MatchJoue _M;
        /// <summary>
        /// Leader labels as [team][row]; MAJ fills the rows in this order: Points, rebounds
        /// (RebondDef + RebondOff), PasseDecisive, Interception, Contre, BallePerdue.
        /// </summary>
        private TextBlock[][] noms;
        /// <summary>
        /// Value labels with the same [team][row] layout as noms.
        /// </summary>
        private TextBlock[][] valeurs;

        /// <summary>
        /// Suffix appended to the "JOUEURS" resource key, so a tie label reads from "JOUEURS" or
        /// from "JOUEURS_1".
        /// </summary>
        private string femme = "";

        /// <summary>
        /// Any exception during setup is logged rather than thrown, so a caller always gets a
        /// control, possibly only partly filled.
        /// </summary>
        public TopScoreur(BPM2014_METIER.Matchs.Joue.MatchJoue M)
        {
            try
            {
                _M = M;
                InitializeComponent();
                // This inner try means a logo that fails to load or convert only hides the image
                // instead of stopping the rest of the setup.
                try
                {
                    //Le logo de la compétition
                    image_logo.Source = Transverse.Helper.Utils.GetImageSourceFromString(M.Score.LogoChamp);
                    //specific de la coupe du monde (logo trop grand )
                    if (M.ObjetMatch.coupe == 1)
                    { image_logo.Stretch = Stretch.None; }
                }
                catch
                {
                    // Reached on any failure in the block above, including reading
                    // M.ObjetMatch.coupe.
                    image_logo.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                }

                textBlock_rencontre.Text = M.Score.Rencontre;
                // Index 0 is used as home and index 1 as away here and in MAJ. An exception from
                // this point on goes to the outer catch, and every later line, the grids included,
                // stays unset.
                equipe_home.Text = _M.Equipes[0].ObjetEquipe.NomCourtEquipe;
                equipe_away.Text = M.Equipes[1].ObjetEquipe.NomCourtEquipe;
                BilanHome.Text = M.Score.BilanHome ;
                BilanAway.Text = M.Score.BilanAway ;

                // Only team 0's Sexe is checked; a value of 1 switches the tie label of both teams
                // to the "_1" resource key.
                if (_M.Equipes[0].ObjetEquipe.Sexe == 1)
                {
                    femme = "_1";
                }

                // Column titles come from language resources, so they follow the current
                // MemoireLangue language.
                textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("STAT_COLONNE_2");
                textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("STAT_RBD");
                textBlock3.Text = MemoireLangue.Langue.GetStringFromResources("STAT_COLONNE_10");
                textBlock4.Text = MemoireLangue.Langue.GetStringFromResources("STAT_COLONNE_9");
                textBlock5.Text = MemoireLangue.Langue.GetStringFromResources("STAT_COLONNE_16");
                textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("STAT_COLONNE_11");
                // The order of each inner array sets the row index that MAJ writes to; reordering
                // it moves values under different titles.
                noms = new TextBlock[][]{new TextBlock[]{nom_home_1, nom_home_2, nom_home_3, nom_home_4, nom_home_5, nom_home_6},
                    new TextBlock[] {nom_away_1, nom_away_2, nom_away_3, nom_away_4, nom_away_5, nom_away_6}};
                valeurs = new TextBlock[][]{new TextBlock[]{valeur_home_1, valeur_home_2, valeur_home_3, valeur_home_4, valeur_home_5, valeur_home_6},
                    new TextBlock[] {valeur_away_1, valeur_away_2, valeur_away_3, valeur_away_4, valeur_away_5, valeur_away_6}};

            }
            catch (Exception ex)
            {
                // The log entry carries the control type and the current method name.
                Transverse.Helper.Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Recomputes all twelve leader cells (2 teams × 6 stats) from current stats; an exception
        /// in the middle leaves the cells not yet reached with their old text.
        /// </summary>
        public void MAJ()
        {
            try
            { 
                // e is both the Equipes index and the first index of noms/valeurs.
                for (int e = 0; e <= 1; e++)
                {
                    // Index of the player who first reached the current maximum; it stays -1 when
                    // no player rose above 0.
                    int h_points = -1;
                    int h_rebonds = -1;
                    int h_pertes = -1;
                    int h_passes = -1;
                    int h_contres = -1;
                    int h_interceptions = -1;

                    // Running maxima start at 0, so a negative stat never wins, and players at 0
                    // are counted as tied while the maximum is still 0.
                    int valeur_points = 0;
                    int valeur_rebonds = 0;
                    int valeur_pertes = 0;
                    int valeur_passes = 0;
                    int valeur_contres = 0;
                    int valeur_interceptions = 0;

                    // Number of players sharing the current maximum; reset to 1 each time a higher
                    // value appears.
                    int nb_joueur_match_points = 0;
                    int nb_joueur_match_rebonds = 0;
                    int nb_joueur_match_pertes = 0;
                    int nb_joueur_match_passes = 0;
                    int nb_joueur_match_contres = 0;
                    int nb_joueur_match_interceptions = 0;

                    // Declared outside the try so the catch below can report which player index
                    // failed.
                    int g = 0;
                    try
                    {
                        // Walks players 0 to NbJoueur-1, which assumes Joueurs holds at least
                        // NbJoueur entries.
                        for (g = 0; g <= _M.Equipes[e].NbJoueur - 1; g++)
                        {
                            int points = _M.Equipes[e].Joueurs[g].Stats.Points;
                            // Example with Points 10, 12, 12: player 0 sets max 10 (h=0, count 1),
                            // player 1 sets max 12 (h=1, count 1), player 2 equals it (count 2).
                            // The result shows "2" plus the players word with value 12.
                            if (valeur_points == points)
                            {
                                nb_joueur_match_points += 1;
                            }
                            else if (valeur_points < points)
                            {
                                valeur_points = _M.Equipes[e].Joueurs[g].Stats.Points;
                                h_points = g;
                                nb_joueur_match_points = 1;
                            }

                            // Rebounds are ranked on defensive plus offensive, e.g. 3 + 2 = 5.
                            if (valeur_rebonds == _M.Equipes[e].Joueurs[g].Stats.RebondDef + _M.Equipes[e].Joueurs[g].Stats.RebondOff)
                            {
                                nb_joueur_match_rebonds += 1;
                            }
                            else if (valeur_rebonds < _M.Equipes[e].Joueurs[g].Stats.RebondDef + _M.Equipes[e].Joueurs[g].Stats.RebondOff)
                            {
                                valeur_rebonds = _M.Equipes[e].Joueurs[g].Stats.RebondDef + _M.Equipes[e].Joueurs[g].Stats.RebondOff;
                                h_rebonds = g;
                                nb_joueur_match_rebonds = 1;
                            }

                            if (valeur_pertes == _M.Equipes[e].Joueurs[g].Stats.BallePerdue)
                            {
                                nb_joueur_match_pertes += 1;
                            }
                            else if (valeur_pertes < _M.Equipes[e].Joueurs[g].Stats.BallePerdue)
                            {
                                valeur_pertes = _M.Equipes[e].Joueurs[g].Stats.BallePerdue;
                                h_pertes = g;
                                nb_joueur_match_pertes = 1;
                            }

                            if (valeur_passes == _M.Equipes[e].Joueurs[g].Stats.PasseDecisive)
                            {
                                nb_joueur_match_passes += 1;
                            }
                            else if (valeur_passes < _M.Equipes[e].Joueurs[g].Stats.PasseDecisive)
                            {
                                valeur_passes = _M.Equipes[e].Joueurs[g].Stats.PasseDecisive;
                                h_passes = g;
                                nb_joueur_match_passes = 1;
                            }

                            if (valeur_contres == _M.Equipes[e].Joueurs[g].Stats.Contre)
                            {
                                nb_joueur_match_contres += 1;
                            }
                            else if (valeur_contres < _M.Equipes[e].Joueurs[g].Stats.Contre)
                            {
                                valeur_contres = _M.Equipes[e].Joueurs[g].Stats.Contre;
                                h_contres = g;
                                nb_joueur_match_contres = 1;
                            }

                            if (valeur_interceptions == _M.Equipes[e].Joueurs[g].Stats.Interception)
                            {
                                nb_joueur_match_interceptions += 1;
                            }
                            else if (valeur_interceptions < _M.Equipes[e].Joueurs[g].Stats.Interception)
                            {
                                valeur_interceptions = _M.Equipes[e].Joueurs[g].Stats.Interception;
                                h_interceptions = g;
                                nb_joueur_match_interceptions = 1;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logging here lets the code carry on, so values found before the failing
                        // player are still shown.
                        Transverse.Helper.Monitoring.Exception("Sous problème dans maj interface g=" + g + " erreur=" , ex);
                    }
                        

                    string _nom = "";
                    // A count above 1 is a tie. With three players all at 0, the count is 3, so
                    // the label shows "3" plus the word and the value is 0.
                    if (nb_joueur_match_points > 1)
                    {
                        _nom = nb_joueur_match_points + " " + MemoireLangue.Langue.GetStringFromResources("JOUEURS" + femme);
                    }
                    else if (h_points >= 0)
                    {
                        // Single leader shown as first name then surname. With one player at 0, h
                        // stays -1 and the name is left blank.
                        _nom = _M.Equipes[e].Joueurs[h_points].ObjetJoueur.EtatCivil.Joueur_prenom + " " + _M.Equipes[e].Joueurs[h_points].ObjetJoueur.EtatCivil.Joueur_nom;
                    }
                    // Row 0 holds points.
                    noms[e][0].Text = _nom;
                    valeurs[e][0].Text = valeur_points.ToString();

                    _nom = "";
                    if (nb_joueur_match_rebonds > 1)
                    {
                        _nom = nb_joueur_match_rebonds + " " + MemoireLangue.Langue.GetStringFromResources("JOUEURS" + femme);
                    }
                    else if (h_rebonds >= 0)
                    {                    
                        _nom = _M.Equipes[e].Joueurs[h_rebonds].ObjetJoueur.EtatCivil.Joueur_prenom + " " + _M.Equipes[e].Joueurs[h_rebonds].ObjetJoueur.EtatCivil.Joueur_nom;
                    }
                    else
                    { _nom = ""; }
                    // Row 1 holds rebounds; rows follow the grid order, not the order in which the
                    // stats were computed.
                    valeurs[e][1].Text = valeur_rebonds.ToString();
                    noms[e][1].Text = _nom;

                    _nom = "";
                    if (nb_joueur_match_passes > 1)  
                    {
                        _nom = nb_joueur_match_passes + " " + MemoireLangue.Langue.GetStringFromResources("JOUEURS" + femme);
                    }
                    else if (h_passes >= 0)
                    {             
                        _nom = _M.Equipes[e].Joueurs[h_passes].ObjetJoueur.EtatCivil.Joueur_prenom + " " + _M.Equipes[e].Joueurs[h_passes].ObjetJoueur.EtatCivil.Joueur_nom;
                    }
                    else
                    { _nom = ""; }
                    // Row 2 holds PasseDecisive.
                    valeurs[e][2].Text = valeur_passes.ToString();
                    noms[e][2].Text = _nom;

                    _nom = "";
                    if (nb_joueur_match_interceptions > 1) 
                    {
                        _nom = nb_joueur_match_interceptions + " " + MemoireLangue.Langue.GetStringFromResources("JOUEURS" + femme);
                    }
                    else if (h_interceptions >= 0)
                    {                     
                        _nom = _M.Equipes[e].Joueurs[h_interceptions].ObjetJoueur.EtatCivil.Joueur_prenom + " " + _M.Equipes[e].Joueurs[h_interceptions].ObjetJoueur.EtatCivil.Joueur_nom;
                    }
                    else
                    { _nom = ""; }
                    // Row 3 holds Interception.
                    valeurs[e][3].Text = valeur_interceptions.ToString();
                    noms[e][3].Text = _nom;

                    _nom ="";
                    if (nb_joueur_match_contres > 1)  
                    {
                        _nom = nb_joueur_match_contres + " " + MemoireLangue.Langue.GetStringFromResources("JOUEURS" + femme);
                    }
                    else if (h_contres >= 0)
                    {
                        _nom = _M.Equipes[e].Joueurs[h_contres].ObjetJoueur.EtatCivil.Joueur_prenom + " " + _M.Equipes[e].Joueurs[h_contres].ObjetJoueur.EtatCivil.Joueur_nom;
                    }
                    else
                    { _nom = ""; }
                    // Row 4 holds Contre.
                    valeurs[e][4].Text = valeur_contres.ToString();
                    noms[e][4].Text = _nom;

                    _nom = "";
                    if (nb_joueur_match_pertes > 1)  
                    {
                        _nom = nb_joueur_match_pertes + " " + MemoireLangue.Langue.GetStringFromResources("JOUEURS" + femme);
                    }
                    else if (h_pertes >= 0)
                    {
                        _nom = _M.Equipes[e].Joueurs[h_pertes].ObjetJoueur.EtatCivil.Joueur_prenom + " " + _M.Equipes[e].Joueurs[h_pertes].ObjetJoueur.EtatCivil.Joueur_nom;
                    }
                    else
                    { _nom = ""; }
                    // Row 5 holds BallePerdue, ranked highest first like the others.
                    valeurs[e][5].Text = valeur_pertes.ToString();
                    noms[e][5].Text = _nom;
                }
            }
            catch (Exception ex)
            {
                // An exception outside the inner catch ends MAJ at once, so the away team may keep
                // its previous values.
                Transverse.Helper.Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }   
    }
}

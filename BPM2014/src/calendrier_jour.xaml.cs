/*
 * A calendar cell for one day that shows the day number and, once a match is attached, the
 * opponent's short name, colour and logo, plus a tooltip naming the competition and either a
 * "versus" label or the stored score. The constructor stores the date and calls Load; SetMatch
 * overwrites the match fields and calls Load again, so Load rebuilds the whole display from fields
 * alone each time. The tooltip is built inside a try block whose failures are logged, after which
 * the opponent display still runs. Cacher toggles the border and day elements together.
 */
using Transverse;
using Helper = Transverse.Helper;
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Data.SqlServerCe;
using WELVIVO;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Equipes;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;


namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour calendrier_jour.xaml
    /// </summary>
    public partial class calendrier_jour : UserControl
    {
        public DateTime _date;
        /// <summary>
        /// A value of 0 or less means no match on this day, and Load then clears the opponent text.
        /// </summary>
        public int _id_match;
        public int _id_home;
        public int _id_away;
        public int _id_competition;
        public int _coupe;
        public int _pays_id;

        /// <summary>
        /// When true, Load shows the away team in green; when false, it shows the home team
        /// prefixed with "@ " in red.
        /// </summary>
        public bool _domicile = true;

        /// <summary>
        /// Grows by one on each Load that finds a stored result, so it counts such loads rather
        /// than acting as a flag.
        /// </summary>
        public int resultat_existe = 0;

        public calendrier_jour(DateTime date)
        {
            _date = date;
            InitializeComponent();
            // At this point no match id is set, so only the day number is shown until SetMatch is
            // called.
            this.Load();
        }

        public void SetMatch(int id_match, int id_equipe_home, int id_equipe_away, bool dom,int id_compet, int coupe, int pays_id)
        {
            _id_match = id_match;
            _id_home = id_equipe_home;
            _id_away = id_equipe_away;
            _domicile = dom;
            _id_competition = id_compet;
            _coupe = coupe;
            _pays_id = pays_id;
            // All fields are assigned before this call because Load reads nothing but fields.
            this.Load();
        }

        public void Load()
        {
            textBlock1.Text = _date.Day.ToString();

            if (_id_match > 0)
            //affiche les données du match
            {
                string MatchToolTip = "";
                string dom_ext = "";
                string toolTipTerrainName = "";

                 try
                 {
                    //try-catch : evite pbs ouverture bdd 2x
                    SqlCeConnection sqlconn_tooltip = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    sqlconn_tooltip.Open();

                    // The tooltip is only built when both team ids are positive as well as the
                    // match id.
                    if (_id_match > 0 && _id_away > 0 && _id_home > 0)
                    {
                        BPM2014_METIER.Equipes.Equipe Equipe_Home, Equipe_Away;
                        Equipe_Home = Equipes_SVC.RechercherEquipeParId(_id_home, false);
                        Equipe_Away = Equipes_SVC.RechercherEquipeParId(_id_away, false);

                        MatchToolTip = Equipe_Home.NomCourtEquipe;
                        dom_ext = " " + MemoireLangue.Langue.GetStringFromResources("CALENDRIER_VERSUS") + " ";
                        toolTipTerrainName = Equipe_Away.NomCourtEquipe;

                        // A competition id of 0 with a match of type 2 gets the friendly label;
                        // otherwise _coupe 0 uses the championship name, and _coupe 1 uses the
                        // resource key "COUPE_" plus the country id, so _pays_id 3 gives
                        // "COUPE_3". Any other _coupe value leaves the label without a prefix.
                        if ((_id_competition == 0) && (Calendrier_SVC.RechercherMatchFromId(_id_match).type == 2))
                        {
                            MatchToolTip = MemoireLangue.Langue.GetStringFromResources("AMICAL") + "   : " + MatchToolTip;
                        }
                        else
                            if (_coupe == 0)
                            {
                                BPM2014_METIER.Championnats.Championnat champ = Championnats_SVC.RechercherChampionnatParId(_id_competition, false);

                                MatchToolTip = champ.NomChamp + "   : " + MatchToolTip;
                            }
                            else
                                if (_coupe == 1)
                                {
                                    MatchToolTip = MemoireLangue.Langue.GetStringFromResources("COUPE_" + _pays_id) + "   : " + MatchToolTip;
                                }

                        // Result rows are counted first so that RechercherResultatMatch is only
                        // called when a result exists.
                        SqlCeCommand c = new SqlCeCommand("SELECT COUNT(*) FROM DYN_resultat WHERE id_match=@id_match", sqlconn_tooltip);
                        c.Parameters.AddWithValue("@id_match", _id_match);
                        if (Convert.ToInt32(c.ExecuteScalar()) > 0)
                        {
                            int[] result_match = Calendrier_SVC.RechercherResultatMatch(_id_match);
                            // Index 0 is the home score and index 1 the away score; with 2 and 1
                            // the middle text becomes " 2 - 1 ", replacing the versus text.
                            int resultat_home = result_match[0];
                            int resultat_away = result_match[1];
                            resultat_existe++;

                            dom_ext = " " + resultat_home + " - " + resultat_away + " ";
                        }
                        c.Dispose();

                        ToolTip matchToolTip = new ToolTip();
                        // Joins prefix, home short name, middle text and away short name, for
                        // example "Label   : HOME vs AWAY".
                        matchToolTip.Content = MatchToolTip + dom_ext + toolTipTerrainName;
                        ToolTipService.SetToolTip(this, matchToolTip);
                    }

                    sqlconn_tooltip.Close();
                    sqlconn_tooltip.Dispose();
                 }
                 catch (Exception ex)
                 {
                     // After logging, execution continues to the opponent display below, which
                     // looks up the teams again outside this try.
                     Transverse.Helper.Monitoring.Exception("jour choisi tooltip, calendrier_jour,", ex);
                 }

                if (_domicile)
                {
                    //si match domicile == 1
                    BPM2014_METIER.Equipes.Equipe equipe_domicile_ext = Equipes_SVC.RechercherEquipeParId(_id_away, false);
                    textBlock2.Text = equipe_domicile_ext.abrev_nom;
                    textBlock2.Foreground = Helper.Utils.BrushFromColor(Colors.Green);
                    textBlock2.Visibility = Helper.Utils.GetVisibilityFromBool(true);

                    //logo équipe extérieur
                    try
                    {
                        // The image is made visible before its source is set, and the catch hides
                        // it again if the logo lookup or image creation throws.
                        image1.Visibility = Helper.Utils.GetVisibilityFromBool(true);
                        image1.Source = Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_domicile_ext.abrev_logo));
                    }
                    catch
                    {
                        image1.Visibility = Helper.Utils.GetVisibilityFromBool(false);
                    }
                }
                else
                {
                    //si match domicile == 0
                    BPM2014_METIER.Equipes.Equipe equipe_domicile_ext = Equipes_SVC.RechercherEquipeParId(_id_home, false);
                    textBlock2.Text = "@ " + equipe_domicile_ext.abrev_nom;
                    textBlock2.Foreground = Helper.Utils.BrushFromColor(Colors.Red);
                    textBlock2.Visibility = Helper.Utils.GetVisibilityFromBool(true);

                    //logo équipe adverse
                    try
                    {
                        image1.Visibility = Helper.Utils.GetVisibilityFromBool(true);
                        image1.Source = Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_domicile_ext.abrev_logo));
                    }
                    catch
                    {
                        image1.Visibility = Helper.Utils.GetVisibilityFromBool(false);
                    }
                }
            }
            else //Pas de match ce jour là
            {
                textBlock2.Text = "";
            }
        }

        public void Cacher(Boolean valeur)
        {
            // The same valeur drives both elements, so the border and the day always share one
            // visibility.
            Bordure.Visibility = Helper.Utils.GetVisibilityFromBool(valeur);
            Jour.Visibility = Helper.Utils.GetVisibilityFromBool(valeur);
        }
    }
}

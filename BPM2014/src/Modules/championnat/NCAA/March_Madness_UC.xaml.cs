/*
 * Shows one round of the NCAA final tournament at a time: the home team, away team and score of
 * each match, laid out in the rows of the liste_matchs_sr grid. The constructor finds the last
 * round that has stored matches and opens on it. Remplir then reads that round's rows from
 * DYN_playoff_correspondance, loads each match and hands the list to MatchParMatch. MatchParMatch
 * fills one grid row per match and collapses the rest. The two arrow handlers move Tour between
 * TourMini and Tourmax and refill through Remplir, each on its own database connection.
 */
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using WELVIVO;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Equipes;
using MemoireLangue;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Transverse.Helper;
using CONSTANTES.Championnats;
namespace BPM2014.Modules.championnat.NCAA
{
    /// <summary>
    /// Logique d'interaction pour March_Madness_UC.xaml
    /// </summary>
    public partial class March_Madness_UC : UserControl
    {
   
        #region Variables
        /// <summary>
        /// Current round, from 1 to 6. Remplir turns it into a team count of 128 / 2^Tour, so round
        /// 1 shows 64 teams and round 6 shows 2.
        /// </summary>
        public int Tour = 1;
        /// <summary>
        /// Upper and lower limits for Tour used by the arrow handlers; the constructor sets them to
        /// 6 and 1.
        /// </summary>
        public int Tourmax = 1;
        public int TourMini = 1;
        /// <summary>
        /// Parallel arrays of the XAML controls for each match slot: index i in every array is the
        /// same match and the same grid row i.
        /// </summary>
        Image[] image_hom;
        Image[] image_away;
        TextBlock[] nom_hom;
        TextBlock[] nom_away;
        TextBlock[] score;
        public int NbEquipePlayoff = 0;
        /// <summary>
        /// Static, so each new instance overwrites the value read from
        /// Memoire.Partie.Partie_Memoire.DateActuelle for all instances.
        /// </summary>
        public static DateTime date_today;
        public int IDPAYS = 0;
        /// <summary>
        /// Owning calendar control; it supplies the championship id used in every query and the
        /// click handlers copied below.
        /// </summary>
        public calendrier_ligue _cl;
        public MouseButtonEventHandler _clicchamp;
        public MouseButtonEventHandler _clicchampimage;
        public MouseButtonEventHandler _clicequipe;
        public MouseButtonEventHandler _clicImageEquipe;
        public RoutedEventHandler _clicstats;
        public RoutedEventHandler _clicequipeRouted;
        public RoutedEventHandler _clicstatsRouted;
        public RoutedEventHandler _clicclassement;
        #endregion
        #region Constructeurs
        /// <summary>
        /// Copies the owner's handlers so clicks on logos, names and scores here reach the same
        /// handlers as the rest of the calendar. It then picks the starting round and fills the
        /// view. Any failure during the database part is passed to Monitoring.Exception, leaving
        /// the control empty rather than throwing.
        /// </summary>
        public March_Madness_UC(calendrier_ligue cl)
        {
            InitializeComponent();
            _cl = cl;
            _clicchamp = cl._clicchamp;
            _clicchampimage = cl._clicchampimage;
            _clicequipe = cl._clicequipe;
            _clicstats = cl._clicstats;
            _clicequipeRouted = cl._clicequipeRouted;
            _clicstatsRouted = cl._clicstatsRouted;
            _clicclassement = cl._clicclassement;
            _clicImageEquipe = cl._clicImageEquipe;
            // Each array is listed in display order, so position i must match grid row i for the
            // rows that MatchParMatch fills.
            image_hom = new Image[64] {  image1,  image2,  image3,  image4,  image5,  image6,  image7,  image8,  image9,  image10,  image11,  image33,  image34,  image35,  image36,  image37,  image38,  image39,  image40,  image41,  image42,  image43,  image44,  image45,  image46,  image47,  image48,  image49,  image50,  image51,  image52,
                image53,  image54,  image55,  image56,  image57,  image58,  image59,  image60,  image61,  image62,  image63,  image64,  image65,  image66,  image67,  image68,  image69,  image70,  image71, image72,  image73,  image74,  image75,  image76,  image77,  image78,  image79,  image80,  image81,  image82,  image83,  image84,  image85,
             };
            image_away = new Image[64] {  image12,  image13,  image14,  image15,  image16,  image17,  image18,  image19,  image20,  image21,  image22,  image303, image304,  image305,  image306,  image307,  image308,  image309,  image400,  image401,  image402,  image403,  image404,  image405,  image406, image407,  image408,  image409,  image500,  image501,  image502,  image503,
                image504,  image505,  image506,  image507,  image508,  image509,  image600,  image601,  image602,  image603,  image604,  image605,  image606,  image607,  image608,  image609,  image700,  image701,  image702,  image703,  image704,  image705,  image706,  image707,  image708,  image709,  image800,
                image801,  image802,  image803,  image804,  image805, };

            nom_hom = new TextBlock[64] { textBlock2, textBlock3, textBlock4, textBlock5, textBlock6, textBlock7, textBlock8, textBlock9, textBlock10, textBlock11, textBlock12, textBlock36, textBlock37, textBlock38, textBlock39, textBlock40, textBlock41, textBlock42, textBlock43, textBlock44, textBlock45, textBlock46, textBlock47, textBlock48, textBlock49, textBlock50, textBlock51, textBlock52,
                textBlock53, textBlock54, textBlock55, textBlock56, textBlock57, textBlock58, textBlock59, textBlock60, textBlock61, textBlock62, textBlock63, textBlock64, textBlock65, textBlock66, textBlock67, textBlock68, textBlock69, textBlock70, textBlock71, textBlock72, textBlock73, textBlock74, textBlock75, textBlock76, textBlock77, textBlock78, textBlock79, textBlock80, textBlock81, textBlock82, textBlock83, textBlock84, textBlock85,  textBlock86, textBlock87, textBlock88,  };
            nom_away = new TextBlock[64] { textBlock13, textBlock14, textBlock15, textBlock16, textBlock17, textBlock18, textBlock19, textBlock20, textBlock21, textBlock22, textBlock23,  textBlock306, textBlock307, textBlock308, textBlock309, textBlock400, textBlock401, textBlock402, textBlock403, textBlock404, textBlock405, textBlock406, textBlock407, textBlock408, textBlock409, textBlock500, textBlock501, textBlock502, textBlock503,
                textBlock504, textBlock505, textBlock506, textBlock507, textBlock508, textBlock509, textBlock600, textBlock601, textBlock602,textBlock603, textBlock604, textBlock605, textBlock606, textBlock607, textBlock608, textBlock609, textBlock700, textBlock701, textBlock702, textBlock703, textBlock704, textBlock705, textBlock706, textBlock707, textBlock708, textBlock709, textBlock800, textBlock801, textBlock802, textBlock803, textBlock804, textBlock805, textBlock806, textBlock807, textBlock808,  };
            score = new TextBlock[64] { textBlock24, textBlock25, textBlock26, textBlock27, textBlock28, textBlock29, textBlock30, textBlock31, textBlock32, textBlock33, textBlock34, textBlock3006, textBlock3007, textBlock3008, textBlock3009, textBlock4000, textBlock4001, textBlock4002, textBlock4003, textBlock4004, textBlock4005, textBlock4006, textBlock4007, textBlock4008, textBlock4009, textBlock5000, textBlock5001, textBlock5002, textBlock5003, textBlock5004, textBlock5005, textBlock5006, textBlock5007, textBlock5008, textBlock5009, textBlock6000, textBlock6001, textBlock6002, textBlock6003, textBlock6004, textBlock6005, textBlock6006, textBlock6007, textBlock6008, textBlock6009, textBlock7000, textBlock7001, textBlock7002, textBlock7003, textBlock7004, textBlock7005, textBlock7006, textBlock7007, textBlock7008, textBlock7009, textBlock8000, textBlock8001, textBlock8002, textBlock8003, textBlock8004, textBlock8005, textBlock8006, textBlock8007, textBlock8008 };
            try
            {
                date_today = Memoire.Partie.Partie_Memoire.DateActuelle;
                SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conne.Open();
                // Probes rounds from 6 downward and stops at the first round with a non-zero
                // count, so the view opens on the latest round already drawn. For example, if only
                // rounds 1 to 3 exist, the counts for 6, 5 and 4 are zero, round 3 returns a
                // count, and avant ends at 3. The view then opens on 16 teams and 8 matches. If
                // rounds 6 to 2 are all empty, avant reaches 1.
                int avant = 6;
                System.Data.IDbCommand dbcommand = CreerCommandeComptage(6, conne);
                Int32 count = Convert.ToInt32(dbcommand.ExecuteScalar());
                if (count == 0)
                {
                    avant--;
                    dbcommand = CreerCommandeComptage(5, conne);
                    count = Convert.ToInt32(dbcommand.ExecuteScalar());
                    if (count == 0)
                    {
                        avant--;
                        dbcommand = CreerCommandeComptage(4, conne);
                        count = Convert.ToInt32(dbcommand.ExecuteScalar());
                        if (count == 0)
                        {
                            avant--;
                            dbcommand = CreerCommandeComptage(3, conne);
                            count = Convert.ToInt32(dbcommand.ExecuteScalar());
                            if (count == 0)
                            {
                                avant--;
                                dbcommand = CreerCommandeComptage(2, conne);
                                count = Convert.ToInt32(dbcommand.ExecuteScalar());
                                if (count == 0)
                                {
                                    avant--;
                                    dbcommand = CreerCommandeComptage(1, conne);
                                }
                            }
                        }
                    }
                }
                // The probe command is disposed here, before Remplir runs its own command on the
                // same open connection.
                dbcommand.Dispose();
                Tour = avant;
                TourMini = 1;
                Tourmax = 6;
                Remplir(conne);
                conne.Close();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour remplir la march madness de la ncaa,", ex);
            }

        }
        #endregion
        /// <summary>
        /// Builds, but does not run, a row count for one round of this championship and season. The
        /// caller executes and disposes it. The conference value 100 is written into the SQL text,
        /// while the other values are parameters.
        /// </summary>
        private SqlCeCommand CreerCommandeComptage(int tour, SqlCeConnection conne)
        {
            SqlCeCommand commande = new SqlCeCommand("SELECT COUNT(*) FROM DYN_playoff_correspondance WHERE id_championnat=@id_championnat AND tour=@tour AND conference=" + 100 + " AND annee=@annee", conne);
            commande.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);
            commande.Parameters.AddWithValue("@tour", tour);
            commande.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
            return commande;
        }
        /// <summary>
        /// Sets the header. A failure to load the NCAA logo only hides the image, so the title text
        /// is still set afterwards.
        /// </summary>
        private void RemplirHaut(SqlCeConnection connev)
        {
            try
            {
                try
                {
                    image_logo.Source = Utils.GetImageSourceFromString(Championnats_SVC.GetLienLogo(Championnats_CONSTANTES.ID_NCAA));
                }
                catch
                {
                    image_logo.Visibility = Visibility.Hidden;
                }
                textBlock35.Text = Langue.GetStringFromResources("NCAA_TOURNOI_FINAL");
            }
            catch (Exception Ex)
            {
                Monitoring.Exception(Ex, "March_Madness_UC, RemplirHaut");
            }
        }
        /// <summary>
        /// Needs an open connection. The header is refreshed on every call, including calls from
        /// the arrow handlers.
        /// </summary>
        private void Remplir(SqlCeConnection connev)
        {
            RemplirHaut(connev);
            // The result is exact, because 128 divided by a power of two up to 2^6 is a whole
            // number; for example, Tour 3 gives 16.
            int nombre_equipe = Convert.ToInt32(128 / Math.Pow(2, Tour));

            int j = 0;
            // The resource key depends on the team count, for example TOUR_COUPE_16 for round 3.
            journe.Text = Langue.GetStringFromResources("TOUR_COUPE_" + nombre_equipe);
            journe.Text += "    ";
            SqlCeCommand dbcommav = new SqlCeCommand("SELECT match_id, tour,idm, match FROM DYN_playoff_correspondance WHERE id_championnat=@id_championnat AND annee=@annee AND conference=" + 100 + " AND tour=@tour", connev);
            dbcommav.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);
            dbcommav.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
            dbcommav.Parameters.AddWithValue("@tour", Tour);
            try
            {
                System.Data.IDataReader m = dbcommav.ExecuteReader();

                List<CalendrierMatch> listetout = new List<CalendrierMatch>();
                // Matches are collected in the order the reader returns them, and that order
                // decides which grid row each match gets.
                while (m.Read())
                {
                    CalendrierMatch matchv = Calendrier_SVC.RechercherMatchFromId((int)m["match_id"]);
                    if (matchv == null)
                    {
                        //Cas du cse helper ou pour X raison on n'arrive pas à recuperer le match on re essaye
                        matchv = Calendrier_SVC.RechercherMatchFromId((int)m["match_id"]);
                    }
                    listetout.Add(matchv);
                    // Only the first match's date is used for the date label: day number, then the
                    // culture's year-month pattern.
                    if (j == 0)
                    {
                        DateTime d = matchv.date;
                        label1.Text = d.Day.ToString() + " " + d.ToString("y");
                    }

                    j++;
                }
                // The reader is disposed before MatchParMatch, which runs further lookups while
                // the connection is still open.
                m.Dispose();
                MatchParMatch(listetout, nombre_equipe, connev);
            }
            catch (Exception E)
            {
                Monitoring.Exception(E, "classementcoupe pb pour remplir - ");
            }

        }
        /// <summary>
        /// Fills at most nombre_equipe / 2 rows, one per match: round 1 allows 32 rows and round 6
        /// allows 1. Each filled row gets a height of 36. Logos and short names carry team ids, and
        /// the score carries the match id, for the owner's handlers.
        /// </summary>
        private void MatchParMatch(List<CalendrierMatch> liste, int nombre_equipe, SqlCeConnection connev)
        {
            // Declared outside the loop so that CacherLignes can start hiding at the row where
            // filling stopped, whether the loop ended normally or by an exception.
            int i = 0;
            try
            {
                for (i = 0; i < liste.Count; i++)
                {
                    if (i < nombre_equipe / 2)
                    {

                        liste_matchs_sr.RowDefinitions[i].Height = new System.Windows.GridLength(36);
                        Equipe eheavant = Equipes_SVC.RechercherEquipeParId(liste[i].equipeHome, false);
                        Equipe eaweavant = Equipes_SVC.RechercherEquipeParId(liste[i].equipeAway, false);
                        // A failure while loading the home logo hides only that image; the names
                        // and score of the row are still filled.
                        try
                        {
                            image_hom[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eheavant.abrev_logo));
                            // The handler is removed before being added on every refill, so moving
                            // back and forth between rounds keeps a single handler on the same
                            // image.
                            image_hom[i].MouseDown -= _clicImageEquipe;
                            image_hom[i].MouseDown += _clicImageEquipe;
                            // The team id in Tag is what _clicImageEquipe receives through the
                            // clicked image.
                            image_hom[i].Tag = eheavant.IdEquipe;
                            image_hom[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch { image_hom[i].Visibility = Utils.GetVisibilityFromBool(false); }
                        try
                        {
                            image_away[i].MouseDown -= _clicImageEquipe;
                            image_away[i].MouseDown += _clicImageEquipe;
                            image_away[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eaweavant.abrev_logo));
                            image_away[i].Tag = eaweavant.IdEquipe;
                            image_away[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch { image_away[i].Visibility = Utils.GetVisibilityFromBool(false); }
                        // Inlines are cleared before each add, so a refill replaces the previous
                        // round's link instead of appending to it.
                        nom_hom[i].Inlines.Clear();
                        nom_hom[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { eheavant.NomCourtEquipe }, new RoutedEventHandler[] { _clicequipeRouted }, new[] { eheavant.IdEquipe }));
                        nom_away[i].Inlines.Clear();
                        nom_away[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { eaweavant.NomCourtEquipe }, new RoutedEventHandler[] { _clicequipeRouted }, new[] { eaweavant.IdEquipe }));
                        score[i].Inlines.Clear();
                        // The first element of the result is shown as the home score and the
                        // second as the away score, joined as "home - away".
                        int[] score_match = Calendrier_SVC.RechercherResultatMatch(liste[i].match_id);
                        int score1 = score_match[0];
                        int score2 = score_match[1];
                        // The score link passes the match id to _clicstatsRouted.
                        score[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { score1 + " - " + score2 }, new RoutedEventHandler[] { _clicstatsRouted }, new[] { liste[i].match_id }));

                    }
                }
            }
            catch (Exception E)
            {
                Monitoring.Exception(E, "March_Madness_UC MatchParMatch");
            }
            // This collapses rows left over from a larger round. For example, going from round 1
            // (32 matches) to round 2 (16) refills rows 0 to 15 and collapses rows 16 onward.
            CacherLignes(i);
        }
        #region Gestion Click Jour
        /// <summary>
        /// Goes back one round, but only while Tour is above TourMini, so round 1 is the lowest
        /// reachable. It refills on a new connection.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            if (Tour > TourMini)
            {
                try
                {
                    Tour--;
                    SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conne.Open();
                    Remplir(conne);
                    conne.Close();
                }
                catch (Exception ex)
                {

                    Monitoring.Exception("Probleme pour passer au jour précédent dans classement ncaa,", ex);
                }
            }
        }
        /// <summary>
        /// Goes forward one round while Tour is below Tourmax. Tour is increased before the try, so
        /// it keeps its new value even if the refill fails.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            if (Tour < Tourmax)
            {
                Tour++;
                try
                {
                    SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conne.Open();
                    Remplir(conne);
                    conne.Close();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans classement ncaa ,", ex);
                }
            }
        }
        #endregion
        /// <summary>
        /// Sets every grid row from index i to the last row to zero height. The rows stay in the
        /// grid and reappear when a later fill sets their height back to 36.
        /// </summary>
        public void CacherLignes(int i)
        {
            while (i < liste_matchs_sr.RowDefinitions.Count)
            {
                liste_matchs_sr.RowDefinitions[i].Height = new System.Windows.GridLength(0);
                i++;
            }
        }
        /// <summary>
        /// Gives this control focus whenever the pointer enters the scroll viewer.
        /// </summary>
        private void ScrollViewer_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

    }
}

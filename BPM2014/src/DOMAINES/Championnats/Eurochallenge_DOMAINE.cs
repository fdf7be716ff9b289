/*
 * Runs a European club cup as a chain of phases kept in SQL Server Compact tables: league
 * qualification, eight regular season groups, four top 16 groups, best-of-three playoff series and
 * a final four. GetQualifiesSREurochallenge fills the entry list. CreerCalendrierEuroChallenge
 * then draws the groups and writes standings rows, fixtures, link rows and an end-of-phase event.
 * FinSaisonReguliere, FinTop16 and FinPlayoffs each build the next phase from the ranking of the
 * previous one, and each creation step moves the progress value that DoClassementEurochallenge
 * reads. FinMatchEurochallenge passes each result to a per-phase handler, and DoClassementFinal
 * records places 1 to 4.
 */
#region using

using System.Collections.Generic;

using BPM2014.DAO.Classements;

using BPM2014.SVC.Equipes;

using Transverse.Helper;

using WELVIVO;

using BPM2014.Metier.Evenements;
using CONSTANTES.Championnats;

using System;

using System.Data.SqlServerCe;

using System.Data;

using BPM2014.SVC;

using BPM2014.SVC.Joueurs;

using BPM2014.DAO.Classements;



using BPM2014.SVC.Joueurs;



using MemoireLangue;

using Transverse.Helper;


using BPM2014.SVC.Equipes;

using BPM2014.SVC;

using BPM2014.DAO.Calendriers;

using BPM2014_METIER.Championnats;

using BPM2014_METIER.Calendrier;

using BPM2014.Metier.Evenements;

using BPM2014.DAO.Classements;

using System.Windows;


using BPM2014.DAO.Calendriers;

#endregion



namespace BPM2014.DOMAINES.Championnats
{
    /// <summary>
    /// Every member is static, so no instance is needed. The phases hand work to one another
    /// through database rows, scheduled events and the championship progress value.
    /// </summary>
    public class Eurochallenge_DOMAINE
    {
        #region Variables

        public static int OngletCalendrier = 0;

        public static int OngletClassement = 0;

        /// <summary>
        /// Being const, the value is copied into each place that uses it. It is the idl, id_champ
        /// or competition_id value in the standings inserts and queries below, and it is passed to
        /// the services as the cup's id.
        /// </summary>
        public const int id_eurochallenge = Championnats_CONSTANTES.ID_EUROCHALLENGE;

        /// <summary>
        /// Shared lock for the handlers that change later fixtures after a result.
        /// </summary>
        static System.Threading.Mutex mut = new System.Threading.Mutex();

        #endregion



        #region Methodes


        /// <summary>
        /// Creates the regular season only when championship 50 exists. Any failure is logged and
        /// not rethrown.
        /// </summary>
        public static void CreerCalendrierEuroChallenge()
        {
            // When the lookup returns null, the method returns without creating anything and
            // without logging.
            if (BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(id_eurochallenge) != null)
            {
                try
                {
                    // CreerCalendrierEurochallengeSr catches its own errors as well. This outer
                    // catch therefore sees only errors raised outside that method's try block,
                    // such as opening the connection or the championship lookup done before it.
                    CreerCalendrierEurochallengeSr();
                }
                catch (Exception e)
                {
                    Monitoring.Exception("Probleme pour créer le calendrier de l'eurochallenge", e);
                }
            }
        }

        /// <summary>
        /// Crée le calendrier de la saison régulière de l'eurochallenge
        /// </summary>
        private static void CreerCalendrierEurochallengeSr()
        {
            // One DAO instance persists every fixture of the season. It is used only inside the
            // fixture loop.
            Calendrier_DAO tmpDao = new Calendrier_DAO();

            // Opened before the try block, so a failure to open reaches the caller's catch instead
            // of the one below. Every raw insert of this method goes through it, and it is closed
            // after the catch whether generation succeeded or failed.
            SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
            connev.Open();

            int id_champ = Eurochallenge_DOMAINE.id_eurochallenge;
            // Seeded from the clock's tick count truncated to int, so each call gives a different
            // group draw, and a past draw cannot be reproduced.
            Random rand = new Random((int)(DateTime.Now.Ticks));


            // date_dimanche is the matchday being written, date_max is the last matchday already
            // used, and date_prochains_dimanche is the latest date DecalerMatch actually returned.
            // All three start at DateTime's default, which is earlier than any real date, so the
            // first comparison always takes the real value.
            DateTime date_dimanche = new DateTime();
            DateTime date_prochains_dimanche = new DateTime();
            DateTime date_mercredi = new DateTime();
            DateTime date_max = new DateTime();
            // Looked up again here rather than passed in. Its team list is read once for the count
            // and then drawn from.
            BPM2014_METIER.Championnats.Championnat champ_eurochallenge = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(id_champ);
            // Reference date; only its month and day matter. It is moved to the game year and then
            // aligned to a Wednesday.
            DateTime date_evenement_qualifies = new DateTime(2012, 11, 06, 01, 00, 00);

            try
            {
                // Counted before the draw below removes teams from the list, so this is the full
                // entry count. Group sizes and matches per day are computed from this number, not
                // from the group lists.
                int nombreEquipes = champ_eurochallenge.ListEquipes.Count;
                date_mercredi = date_evenement_qualifies;


                // diff can be negative, so earlier game years move the date backwards as well.
                if (frmSaisiesBoutons.date_annee != 2012)
                {
                    int diff = frmSaisiesBoutons.date_annee - 2012;
                    date_mercredi = date_mercredi.AddYears(diff);
                }
                // Moves forward 0 to 6 days to the first Wednesday on or after the shifted date.
                // For example, a Friday the 5th becomes Wednesday the 10th, which is below 16 and
                // is kept.
                while (date_mercredi.DayOfWeek != DayOfWeek.Wednesday)
                    date_mercredi = date_mercredi.AddDays(1);

                // Aligning forward can pass the middle of the month. Stepping back one week keeps
                // the first matchday on or before the 15th.
                if (date_mercredi.Day >= 16)
                    date_mercredi = date_mercredi.AddDays(-7);

                // The first matchday must fall strictly after the current game date.
                while (date_mercredi <= Memoire.Partie.Partie_Memoire.DateActuelle)
                    date_mercredi = date_mercredi.AddDays(7);

                //Créer l'évenement post qualificatifem eurochallenge
                BPM2014.SVC.Evenements_SVC.AjouterEvenement(0, date_evenement_qualifies.Day, date_evenement_qualifies.Month, frmSaisiesBoutons.date_annee, new Pronostic(), id_champ, 0, 0, 0, 0, 0, 0, 0, 0);


                // The draw removes teams from this same list, so whatever is left when it stops
                // becomes the eighth group.
                List<int> eq = champ_eurochallenge.ListEquipes;
                // Groups 1 to 7. Each pass of the draw gives each of them exactly one team.
                List<int> equipes1 = new List<int>();
                List<int> equipes2 = new List<int>();
                List<int> equipes3 = new List<int>();
                List<int> equipes4 = new List<int>();
                List<int> equipes5 = new List<int>();
                List<int> equipes6 = new List<int>();
                List<int> equipes7 = new List<int>();


                //repartition des equipes
                while (eq.Count > 4)
                {
                    // Each pass takes seven teams, one per group, at uniformly random indices, and
                    // removing each pick at once keeps a team out of two groups. With 32 entries
                    // the pool goes 32, 25, 18, 11, 4. Four passes therefore give groups 1 to 7
                    // four teams each, and the 4 left in eq become group 8.
                    int tmp = rand.Next(0, eq.Count);
                    equipes1.Add(eq[tmp]);
                    eq.RemoveAt(tmp);
                    tmp = rand.Next(0, eq.Count);
                    equipes2.Add(eq[tmp]);
                    eq.RemoveAt(tmp);
                    tmp = rand.Next(0, eq.Count);
                    equipes3.Add(eq[tmp]);
                    eq.RemoveAt(tmp);
                    tmp = rand.Next(0, eq.Count);
                    equipes4.Add(eq[tmp]);
                    eq.RemoveAt(tmp);
                    tmp = rand.Next(0, eq.Count);
                    equipes5.Add(eq[tmp]);
                    eq.RemoveAt(tmp);
                    tmp = rand.Next(0, eq.Count);
                    equipes6.Add(eq[tmp]);
                    eq.RemoveAt(tmp);
                    tmp = rand.Next(0, eq.Count);
                    equipes7.Add(eq[tmp]);
                    eq.RemoveAt(tmp);
                }
                // The order fixes the group numbers written below: list index 0 is group 1, and
                // eq, at index 7, is group 8. The fixture loop reads the same lists, so standings
                // groups and fixture groups match.
                List<List<int>> ll = new List<List<int>>() { equipes1, equipes2, equipes3, equipes4, equipes5, equipes6, equipes7, eq };

                // Positions 1..n are written in draw order, and every team starts with 0 wins, 0
                // losses and 0 points.
                for (int cpt6 = 0; cpt6 < ll.Count; cpt6++)
                {
                    // Position cpt7 + 1 is the team's rank in draw order. It is only a starting
                    // value until DoClassementSaisonReguliere rewrites positions from points.
                    for (int cpt7 = 0; cpt7 < ll[cpt6].Count; cpt7++)
                    {
                        // The standings rows are keyed by Calculs.GetAnneeDebut().
                        // DoClassementSaisonReguliere and GetQualifiesTop16 filter on the same
                        // year, which is how they find these rows.
                        IDbCommand Comm = new SqlCeCommand("INSERT INTO DYN_classement_eurochallenge_saison_reguliere (idl, idt, position, victoire, defaite, points, groupe, annee) VALUES(" + id_champ + ", " + ll[cpt6][cpt7] + ", " + (cpt7 + 1) + ",0,0,0," + (cpt6 + 1) + ", " + Calculs.GetAnneeDebut() + ")", connev);
                        Comm.ExecuteNonQuery();
                        Comm.Dispose();

                    }
                }

                // Two rounds. The second replays the first round's pairings in the same week
                // order, with home and away reversed by the parity tests below.
                int nombreTour = 2;
                // Eight groups, matching the eight lists in ll. The group size is the entry count
                // divided by this value.
                int nombreGroupeSouhaite = 8;
                // With 32 teams: 4 per group, 2 matches per group per matchday, 3 weeks per round.
                // That gives 6 matchdays over the two rounds. If fewer than 16 teams are present,
                // the count per match drops to 0 and no fixtures are created.
                int nombreEquipesGroupe = nombreEquipes / nombreGroupeSouhaite;
                int nb_match_par_jour_pour_une_poule = nombreEquipesGroupe / 2;

                if (nb_match_par_jour_pour_une_poule > 0)
                {
                    // Weeks per round equal the group size minus one, which is the number of
                    // opponents each team has: 3 for groups of 4.
                    int nb_semaine_max = nombreEquipesGroupe - 1;
                    int tour = 1;
                    // Equals the group size. Any rotation index at or above it wraps back by
                    // nb_semaine_max, so it lands again in the range 1..3.
                    int nb_semaine_a_repeter = (nombreEquipes / nombreGroupeSouhaite);
                    for (; tour <= nombreTour; tour++) //double tour
                    {
                        for (int nbwk = 1; nbwk <= nb_semaine_max; nbwk++)
                        {
                            // Week nbwk of a round is placed 7*(nbwk-1) days after the first
                            // Wednesday, so week 3 is 14 days later.
                            int i = 7 * (nbwk - 1);

                            date_dimanche = date_mercredi.AddDays(i);

                            // date_max carries over from one week to the next and from round 1
                            // into round 2. In round 2, nbwk=1 recomputes the start Wednesday,
                            // which is never later than date_max, so it is pushed to the week
                            // after the last date used. This keeps every matchday strictly later
                            // than the one before.
                            if (date_max > date_dimanche)
                                date_dimanche = date_max.AddDays(7);

                            // Catches the equal case that the test above lets through. If the
                            // computed date equals the last one used, it moves one week past it.
                            if (date_max >= date_dimanche)
                                date_dimanche = date_max.AddDays(7);

                            // Recorded before any match is written. The next week therefore
                            // compares against this week's planned date, not against dates moved
                            // by DecalerMatch.
                            date_max = date_dimanche;

                            // One array per group for this week. Entry x holds the rotated team
                            // that plays in slot x; the fixed team at index 0 never appears in
                            // these arrays.
                            int[] equipe1 = new int[nb_match_par_jour_pour_une_poule];
                            int[] equipe2 = new int[nb_match_par_jour_pour_une_poule];
                            int[] equipe3 = new int[nb_match_par_jour_pour_une_poule];
                            int[] equipe4 = new int[nb_match_par_jour_pour_une_poule];
                            int[] equipe5 = new int[nb_match_par_jour_pour_une_poule];
                            int[] equipe6 = new int[nb_match_par_jour_pour_une_poule];
                            int[] equipe7 = new int[nb_match_par_jour_pour_une_poule];
                            int[] equipe8 = new int[nb_match_par_jour_pour_une_poule];

                            int x = 0;
                            int a = 0;
                            while (x < nb_match_par_jour_pour_une_poule)
                            {
                                // Round-robin rotation with the team at index 0 held fixed and
                                // indices 1..3 rotating. For 4 teams per group, nbwk=1 gives a =
                                // 1, 2; nbwk=2 gives 2, 3; nbwk=3 gives 3, then 4 wraps to 4 - 3 =
                                // 1. Index 0 is never produced here, so the fixed team is paired
                                // separately when xx reaches 0.
                                a = x + nbwk;
                                if ((a) >= nb_semaine_a_repeter)
                                    a -= nb_semaine_max;
                                // equipesN is group N and eq is group 8. Every group must hold at
                                // least nb_semaine_a_repeter teams or these indexers throw.
                                equipe1[x] = equipes1[a];
                                equipe2[x] = equipes2[a];
                                equipe3[x] = equipes3[a];
                                equipe4[x] = equipes4[a];
                                equipe5[x] = equipes5[a];
                                equipe6[x] = equipes6[a];
                                equipe7[x] = equipes7[a];
                                // eq is group 8, so it feeds equipe8.
                                equipe8[x] = eq[a];
                                x++;
                            } //fin while (x < nb_match_par_jour_pour_une_poule)
                            // boucle correspondance
                            int xx = nb_match_par_jour_pour_une_poule - 1;
                            int i1 = 1;
                            while (xx >= 0)
                            {
                                // i1 counts slots from the end. With 2 slots, xx = 1 gives i1 = 1
                                // and xx = 0 gives i1 = 2; only the xx > 0 branch uses it.
                                i1 = (nb_match_par_jour_pour_une_poule - xx);
                                int home1 = 0;
                                int away1 = 0;
                                int home2 = 0;
                                int away2 = 0;
                                int home3 = 0;
                                int away3 = 0;
                                int home4 = 0;
                                int away4 = 0;
                                // The slot at xx == 0 always pairs the fixed team at index 0 with
                                // the first rotated team. All other slots pair two rotated teams.
                                if (xx == 0)
                                {
                                    // homeN and awayN here are simply the opponents taken from
                                    // groups 2N-1 and 2N. Who hosts is decided later by the parity
                                    // tests, so the names do not fix the side.
                                    home1 = equipes1[0];
                                    away1 = equipes2[0];
                                    home2 = equipes3[0];
                                    away2 = equipes4[0];
                                    home3 = equipes5[0];
                                    away3 = equipes6[0];
                                    home4 = equipes7[0];
                                    away4 = eq[0];
                                }
                                else
                                {
                                    // a still holds its value from the last pass of the loop
                                    // above. Worked pairings for 4 teams t0..t3: week 1 is t0-t1
                                    // and t3-t2, week 2 is t0-t2 and t1-t3, week 3 is t0-t3 and
                                    // t2-t1. Over the 3 weeks every pair meets exactly once.
                                    int tmp1 = a + i1;
                                    if ((a + i1) >= nb_semaine_a_repeter)
                                        tmp1 = (a + i1) - nb_semaine_max;
                                    // tmp1 picks the rotated team that faces equipeN[xx]. In week
                                    // 1, a = 2, so slot 1 gives tmp1 = 3, and team 3 meets team 2
                                    // in every group.
                                    home1 = equipes1[tmp1];
                                    away1 = equipes2[tmp1];
                                    home2 = equipes3[tmp1];
                                    away2 = equipes4[tmp1];
                                    home3 = equipes5[tmp1];
                                    away3 = equipes6[tmp1];
                                    home4 = equipes7[tmp1];
                                    away4 = eq[tmp1];
                                }
                                // homeeN and awayeN are this slot's rotated teams from groups 2N-1
                                // and 2N, the partners of homeN and awayN above.
                                int homee1 = equipe1[xx];
                                int awaye1 = equipe2[xx];
                                int homee2 = equipe3[xx];
                                int awaye2 = equipe4[xx];
                                int homee3 = equipe5[xx];
                                int awaye3 = equipe6[xx];
                                int homee4 = equipe7[xx];
                                int awaye4 = equipe8[xx];
                                int h1 = 0;
                                int h2 = 0;
                                int h3 = 0;
                                int h4 = 0;
                                int h5 = 0;
                                int h6 = 0;
                                int h7 = 0;
                                int h8 = 0;
                                int h9 = 0;
                                int h10 = 0;
                                int h11 = 0;
                                int h12 = 0;
                                int h13 = 0;
                                int h14 = 0;
                                int h15 = 0;
                                int h16 = 0;
                                if (xx == 0)
                                {
                                    // Home/away for the fixed team alternates with the week number,
                                    // and tour flips it, as for the other pairs.
                                    if ((nbwk + tour - 1) % 2 == 0)
                                    {
                                        // In this branch the rotated team hosts the fixed team.
                                        // Round 1 week 2 (2 + 1 - 1 = 2) has t2 hosting t0. Round
                                        // 2 week 1 (1 + 2 - 1 = 2) has t1 hosting t0, the return
                                        // of round 1's t0-t1.
                                        h1 = homee1;
                                        h2 = home1;
                                        h3 = awaye1;
                                        h4 = away1;
                                        h5 = homee2;
                                        h6 = home2;
                                        h7 = awaye2;
                                        h8 = away2;
                                        h9 = homee3;
                                        h10 = home3;
                                        h11 = awaye3;
                                        h12 = away3;
                                        h13 = homee4;
                                        h14 = home4;
                                        h15 = awaye4;
                                        h16 = away4;
                                    }
                                    else
                                    {
                                        // Here the fixed team hosts. In round 1, weeks 1 and 3
                                        // give t0-t1 and t0-t3.
                                        h1 = home1;
                                        h2 = homee1;
                                        h3 = away1;
                                        h4 = awaye1;
                                        h5 = home2;
                                        h6 = homee2;
                                        h7 = away2;
                                        h8 = awaye2;
                                        h9 = home3;
                                        h10 = homee3;
                                        h11 = away3;
                                        h12 = awaye3;
                                        h13 = home4;
                                        h14 = homee4;
                                        h15 = away4;
                                        h16 = awaye4;
                                    }

                                }
                                else
                                {
                                    // Adding tour flips the parity between the two rounds, so a
                                    // pair of rotated teams swaps home and away in the return leg.
                                    int d = xx + tour - 1;
                                    if ((d) % 2 == 0)
                                    {
                                        // With 2 slots per group, only xx = 1 reaches this test,
                                        // so d is 1 in round 1 and 2 in round 2. Round 1 week 1
                                        // writes t3-t2 through the odd branch, and round 2 week 1
                                        // writes t2-t3 here.
                                        h1 = homee1;
                                        h2 = home1;
                                        h3 = awaye1;
                                        h4 = away1;
                                        h5 = homee2;
                                        h6 = home2;
                                        h7 = awaye2;
                                        h8 = away2;
                                        h9 = homee3;
                                        h10 = home3;
                                        h11 = awaye3;
                                        h12 = away3;
                                        h13 = homee4;
                                        h14 = home4;
                                        h15 = awaye4;
                                        h16 = away4;
                                    }
                                    else
                                    {
                                        h1 = home1;
                                        h2 = homee1;
                                        h3 = away1;
                                        h4 = awaye1;
                                        h5 = home2;
                                        h6 = homee2;
                                        h7 = away2;
                                        h8 = awaye2;
                                        h9 = home3;
                                        h10 = homee3;
                                        h11 = away3;
                                        h12 = awaye3;
                                        h13 = home4;
                                        h14 = homee4;
                                        h15 = away4;
                                        h16 = awaye4;
                                    }
                                }



                                // Each even/odd h pair is one match inside a single group: h1/h2
                                // come from group 1, h3/h4 from group 2, and so on. So homes[k]
                                // and aways[k] belong to group k+1, and k+1 is the value stored as
                                // groupe below.
                                int[] homes = {
                                         h1,
                                         h3,                               //affectation entre les pairs et les impairs
                                         h5,
                                         h7,
                                         h9,
                                         h11,
                                         h13,
                                         h15

                                              };
                                int[] aways = {
                                          h2,
                                          h4,
                                          h6,
                                          h8,
                                          h10,
                                          h12,
                                          h14,
                                          h16

                                              };

                                // Writes one match per group for this slot. With groups of 4 that
                                // is 2 slots x 8 groups = 16 matches per matchday, 96 over the 6
                                // matchdays, and 12 per group.
                                for (int cpt3 = 0; cpt3 < homes.Length; cpt3++)
                                {
                                    DateTime datefinale = new DateTime();
                                    // A per-match copy, so shifting groups 5 to 8 by a day does
                                    // not move the matchday date used by the next slot or week.
                                    DateTime tmp = date_dimanche;

                                    // Groups 5..8 play one day after groups 1..4.
                                    if (cpt3 > 3)
                                        tmp = tmp.AddDays(1);
                                    // The final date comes from DecalerMatch and can move away
                                    // from tmp. The latest of these dates, not the planned one, is
                                    // what decides when the end-of-phase event fires.
                                    datefinale = MemoireService.DecalerMatch(id_champ, homes[cpt3], aways[cpt3], tmp, 0, 1);

                                    // Keeps the latest final date of the whole phase across both
                                    // rounds. It is never reset between weeks.
                                    if (date_prochains_dimanche.CompareTo(datefinale) < 0)
                                        date_prochains_dimanche = datefinale;

                                    // Errors are caught per match, so a failed insert is logged
                                    // and the remaining groups, slots and weeks are still written.
                                    // If only the link insert fails, the match is already in the
                                    // calendar without its link row.
                                    try
                                    {
                                        // Numbers the matchdays 1..6 across both rounds. For
                                        // example, round 2, week 1 gives 1 + 1*3 = 4.
                                        int matchNb = nbwk + (tour - 1) * nb_semaine_max;

                                        CalendrierMatch matchy = new CalendrierMatch(id_champ, homes[cpt3], aways[cpt3], datefinale, 0, 0, 0, 0, matchNb, 0, 0);
                                        // The link row below reads matchy.match_id after this
                                        // call, so the persist has to come first.
                                        tmpDao.PersisterUnMatch(ref matchy, true);


                                        // Links the match to its group. This row's annee is the
                                        // current game date's year, while the standings rows above
                                        // use Calculs.GetAnneeDebut().
                                        IDbCommand Command4 = new SqlCeCommand("INSERT INTO DYN_eurochallenge_saison_reguliere (id_match, groupe, annee) VALUES(" + matchy.match_id + ", " + (cpt3 + 1) + ", " + Memoire.Partie.Partie_Memoire.DateActuelle.Year + ")", connev);
                                        Command4.ExecuteNonQuery();
                                        Command4.Dispose();
                                    }
                                    catch (Exception e)
                                    {
                                        Monitoring.Exception("Erreur Insertion DYN calendrier eurochallenge SR", e);
                                    }

                                } //fin statique des equipes

                                // Moves to the previous slot. The loop ends after slot 0, the
                                // fixed team's match.
                                xx--;
                            }// fin boucle correspondance

                        } // fin boucle semaines


                        // True only after the last week of round 2, so the event and the progress
                        // change are made once per season creation.
                        if (tour == nombreTour)
                        {
                            // The end-of-regular-season event is placed 5 days after the latest
                            // scheduled match. That event is what starts the top 16 phase.
                            date_prochains_dimanche = date_prochains_dimanche.AddDays(5);
                            BPM2014.SVC.Evenements_SVC.AjouterEvenement(0, date_prochains_dimanche.Day, date_prochains_dimanche.Month, date_prochains_dimanche.Year, new FinSaisonReguliereEurochallenge(), id_champ, 0, 0, 0, 0, 0, 0, 0, 0);

                            // Progress value 0 is the regular season. DoClassementEurochallenge
                            // reads this value to choose which group table to rank: the cup's one
                            // row (made the first season) goes back to it.
                            Phases_DOMAINE.ChangerAvancement(connev, id_champ, 0);
                        } // fin if tour

                    } // fin boucle tour max

                } // fin
            }
            catch (Exception e)
            {
                // Everything written before the failure is left in place; nothing is rolled back.
                Monitoring.Exception("Probleme pour generer la saison régulière d'eurochallenge, ", e);
            }


            connev.Close();

            // Runs after the connection is closed, and also after a caught failure.
            Connexion_Bdd.SaveChangesCurrent();
        }

        /// <summary>
        /// Ranks the regular season, places the 16 qualifiers into groups 9..12 and pays each one
        /// 100000. It then schedules a 4-team double round robin per group and moves progress to 1.
        /// </summary>
        private static void CreerCalendrierEurochallengeTop16(SqlCeConnection connev)
        {
            // The standings rows, prize payments, fixtures, event and progress change all run
            // inside this one try. A failure part way keeps the rows and payments already made and
            // skips everything after it.
            try
            {

                int id_champ1 = id_eurochallenge;
                Random rand = new Random((int)(DateTime.Now.Ticks));
                // Persists all the top 16 fixtures, 48 when every group holds 4 teams.
                Calendrier_DAO tmpDao = new Calendrier_DAO();


                DateTime date_dimanche = new DateTime();
                DateTime date_prochains_dimanche = new DateTime();
                DateTime date_mercredi = new DateTime();
                DateTime date_max = new DateTime();
                // Read once. The standings rows, the link rows and every later top 16 query use
                // this season start year.
                int annee_debut_championnat1 = Calculs.GetAnneeDebut();
                BPM2014_METIER.Championnats.Championnat champ_eurochallenge = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(id_champ1);
                //initialisation a 2012 pour demarrage
                DateTime date_evenement_qualifies7 = new DateTime(2012, 01, 15, 01, 00, 00);
                // Only the year changes: the date stays 15 January and moves forward year by year
                // until it reaches the game date's year. For a game date in 2016 it becomes 15
                // January 2016.
                while (date_evenement_qualifies7.Year < Memoire.Partie.Partie_Memoire.DateActuelle.Year)
                    date_evenement_qualifies7 = date_evenement_qualifies7.AddYears(1);
                // Fin de l'initialisation

                #region ajout des qualifies top16 et creation calendrier

                DoClassementSaisonReguliere(connev);

                //Creation Classement
                List<int> g1 = GetQualifiesTop16(connev, 0);
                // Each call runs all four group queries again and returns one list. Nothing is
                // written between the calls, so the four lists come from the same standings.
                List<int> g2 = GetQualifiesTop16(connev, 1);
                List<int> g3 = GetQualifiesTop16(connev, 2);
                List<int> g4 = GetQualifiesTop16(connev, 3);

                // Index 0 to 3 becomes stored group 9 to 12 in the inserts below.
                List<List<int>> lll = new List<List<int>>() { g1, g2, g3, g4 };

                for (int cpt6 = 0; cpt6 < lll.Count; cpt6++)
                {
                    // Position cpt7 + 1 follows the order of the qualifier list. The teams read
                    // first therefore start ahead until DoClassementTop16 rewrites positions from
                    // points.
                    for (int cpt7 = 0; cpt7 < lll[cpt6].Count; cpt7++)
                    {


                        // Top 16 groups are numbered 9..12, following the regular season's 1..8.
                        // Every other top 16 query relies on this offset.
                        IDbCommand Comm = new SqlCeCommand("INSERT INTO DYN_classement_eurochallenge_top16 (idl, idt, position, victoire, defaite, points, groupe, annee) VALUES(" + id_champ1 + ", " + lll[cpt6][cpt7] + ", " + (cpt7 + 1) + ",0,0,0," + (cpt6 + 9) + ", " + annee_debut_championnat1 + ")", connev);
                        Comm.ExecuteNonQuery();
                        Comm.Dispose();
                        // Each qualifier is paid 100000 right after its standings row is written,
                        // which makes 16 payments when each group holds 4 teams.
                        BPM2014.SVC.Equipes.Equipes_SVC.AjouterPrimeEquipe(lll[cpt6][cpt7], 100000, id_eurochallenge, connev);


                    }
                }//fin classement

                // DEBUT TOP 16
                int nombreTour7 = 2;

                // Fixed at 16 rather than counted, so the group size is always 4. The indexing
                // below therefore needs each of g1 to g4 to hold at least 4 teams.
                int nombreEquipes7 = 16;
                int nombreGroupeSouhaite7 = 4;
                int nombreEquipesGroupe7 = nombreEquipes7 / nombreGroupeSouhaite7;
                // 4 / 2 = 2 matches per group per matchday.
                int nb_match_par_jour_pour_une_poule7 = nombreEquipesGroupe7 / 2;


                // With the fixed counts this is always true.
                if (nb_match_par_jour_pour_une_poule7 > 0)
                {
                    // 3 weeks per round, 6 matchdays in all.
                    int nb_semaine_max7 = nombreEquipesGroupe7 - 1;
                    int tour6 = 1;
                    int nb_semaine_a_repeter7 = (nombreEquipes7 / nombreGroupeSouhaite7);
                    // Starts from the mid-January reference and is aligned below.
                    date_mercredi = date_evenement_qualifies7;

                    // Starting from the 15th, the Wednesday found falls on the 15th to the 21st.
                    // The step back below therefore always applies and gives the 8th to the 14th.
                    while (date_mercredi.DayOfWeek != DayOfWeek.Wednesday)
                        date_mercredi = date_mercredi.AddDays(1);
                    // Any Wednesday later than the 1st steps back one week before being pushed
                    // past the current date.
                    if (date_mercredi.Day >= 2)
                        date_mercredi = date_mercredi.AddDays(-7);
                    // Weekly steps then move the date past the game date. When the game date is
                    // already later in the year, this loop, not the reference, sets the first
                    // matchday.
                    while (date_mercredi <= Memoire.Partie.Partie_Memoire.DateActuelle)
                        date_mercredi = date_mercredi.AddDays(7);

                    // Same two-round rotation as the regular season, over four lists instead of
                    // eight.
                    for (; tour6 <= nombreTour7; tour6++) //double tour
                    {
                        for (int nbwk6 = 1; nbwk6 <= nb_semaine_max7; nbwk6++)
                        {
                            int i6 = 7 * (nbwk6 - 1);

                            // date_max is a fresh default in this method. Round 1 therefore keeps
                            // the aligned Wednesdays, and only round 2 is pushed past the last
                            // date of round 1.
                            date_dimanche = date_mercredi.AddDays(i6);

                            if (date_max > date_dimanche)
                                date_dimanche = date_max.AddDays(7);

                            if (date_max >= date_dimanche)
                                date_dimanche = date_max.AddDays(7);

                            date_max = date_dimanche;

                            // Rotated teams for this week, one array per top 16 group, 9 to 12.
                            int[] equipe1 = new int[nb_match_par_jour_pour_une_poule7];
                            int[] equipe2 = new int[nb_match_par_jour_pour_une_poule7];
                            int[] equipe3 = new int[nb_match_par_jour_pour_une_poule7];
                            int[] equipe4 = new int[nb_match_par_jour_pour_une_poule7];

                            int x = 0;
                            int a = 0;
                            while (x < nb_match_par_jour_pour_une_poule7)
                            {
                                // Same rotation as the regular season. For 4 teams, a runs 1,2
                                // then 2,3 then 3,1 over the three weeks.
                                a = x + nbwk6;
                                if ((a) >= nb_semaine_a_repeter7)
                                    a -= nb_semaine_max7;
                                equipe1[x] = g1[a];
                                equipe2[x] = g2[a];
                                equipe3[x] = g3[a];
                                equipe4[x] = g4[a];
                                x++;
                            } //fin while (x < nb_match_par_jour_pour_une_poule)
                            // boucle correspondance
                            int xx = nb_match_par_jour_pour_une_poule7 - 1;
                            int i1 = 1;
                            while (xx >= 0)
                            {
                                // As in the regular season, i1 is 1 for slot 1 and 2 for slot 0.
                                i1 = (nb_match_par_jour_pour_une_poule7 - xx);
                                int home1 = 0;
                                int away1 = 0;
                                int home2 = 0;
                                int away2 = 0;

                                if (xx == 0)
                                {
                                    // home1, away1, home2 and away2 are the opponents taken from
                                    // g1, g2, g3 and g4. The sides are chosen by the parity tests
                                    // below.
                                    home1 = g1[0];
                                    away1 = g2[0];
                                    home2 = g3[0];
                                    away2 = g4[0];

                                }
                                else
                                {
                                    // Same wrap as the regular season. In week 2, a = 3 and i1 = 1
                                    // give 4, which wraps to 1.
                                    int tmp1 = a + i1;
                                    if ((a + i1) >= nb_semaine_a_repeter7)
                                        tmp1 = (a + i1) - nb_semaine_max7;
                                    home1 = g1[tmp1];
                                    away1 = g2[tmp1];
                                    home2 = g3[tmp1];
                                    away2 = g4[tmp1];

                                }
                                // The slot's rotated teams from g1 to g4, paired with home1 to
                                // away2 above.
                                int homee1 = equipe1[xx];
                                int awaye1 = equipe2[xx];
                                int homee2 = equipe3[xx];
                                int awaye2 = equipe4[xx];
                                int h1 = 0;
                                int h2 = 0;
                                int h3 = 0;
                                int h4 = 0;
                                int h5 = 0;
                                int h6 = 0;
                                int h7 = 0;
                                int h8 = 0;
                                if (xx == 0)
                                {
                                    // The fixed team alternates sides by week and round exactly as
                                    // in the regular season.
                                    if ((nbwk6 + tour6 - 1) % 2 == 0)
                                    {
                                        h1 = homee1;
                                        h2 = home1;
                                        h3 = awaye1;
                                        h4 = away1;
                                        h5 = homee2;
                                        h6 = home2;
                                        h7 = awaye2;
                                        h8 = away2;

                                    }
                                    else
                                    {
                                        h1 = home1;
                                        h2 = homee1;
                                        h3 = away1;
                                        h4 = awaye1;
                                        h5 = home2;
                                        h6 = homee2;
                                        h7 = away2;
                                        h8 = awaye2;

                                    }

                                }
                                else
                                {
                                    // d flips parity between the rounds, so each rotated pair
                                    // swaps hosts in round 2.
                                    int d = xx + tour6 - 1;
                                    if ((d) % 2 == 0)
                                    {
                                        h1 = homee1;
                                        h2 = home1;
                                        h3 = awaye1;
                                        h4 = away1;
                                        h5 = homee2;
                                        h6 = home2;
                                        h7 = awaye2;
                                        h8 = away2;

                                    }
                                    else
                                    {
                                        h1 = home1;
                                        h2 = homee1;
                                        h3 = away1;
                                        h4 = awaye1;
                                        h5 = home2;
                                        h6 = homee2;
                                        h7 = away2;
                                        h8 = awaye2;

                                    }
                                }

                                // homes[k] and aways[k] are the two teams of group 9 + k.
                                int[] homes = {
                                     h1,
                                     h3,

                                     h5,
                                     h7
                                }; //affectation entre les pairs et les impairs

                                int[] aways = {
                                  h2,
                                  h4,

                                  h6,
                                  h8

                                          };
                                // 4 groups x 2 slots = 8 matches per matchday, 48 over the phase,
                                // and 12 per group.
                                for (int cpt3 = 0; cpt3 < homes.Length; cpt3++)
                                {
                                    DateTime datefinale = new DateTime();
                                    // Copied per match so that the day added for groups 11 and 12
                                    // does not carry over to the next slot.
                                    DateTime tmp = date_dimanche;

                                    // Groups 11 and 12 play one day after groups 9 and 10.
                                    if (cpt3 > 1)
                                        tmp = tmp.AddDays(1);
                                    // Same DecalerMatch arguments as the regular season. The final
                                    // date may differ from tmp.
                                    datefinale = MemoireService.DecalerMatch(id_champ1, homes[cpt3], aways[cpt3], tmp, 0, 1);

                                    // Tracks the latest top 16 date. This local starts at the
                                    // default date, so the regular season's dates play no part.
                                    if (date_prochains_dimanche.CompareTo(datefinale) < 0)
                                        date_prochains_dimanche = datefinale;

                                    try
                                    {
                                        // Numbers the matchdays 1 to 6 across both rounds, as in
                                        // the regular season.
                                        int matchNb = nbwk6 + (tour6 - 1) * nb_semaine_max7;

                                        // The last argument is the phase code: 0 regular season, 1
                                        // top 16, 2 playoffs, 3 final four. The same codes appear
                                        // as type in the ranking queries.
                                        CalendrierMatch matchy = new CalendrierMatch(id_champ1, homes[cpt3], aways[cpt3], datefinale, 0, 0, 0, 0, matchNb, 0, 1);
                                        // matchy.match_id is read right after this for the link
                                        // row, so this persist must succeed first.
                                        tmpDao.PersisterUnMatch(ref matchy, true);

                                        // The group column is cpt3 + 9, the same number as in the
                                        // standings rows, and annee is the season start year.
                                        IDbCommand Command4 = new SqlCeCommand("INSERT INTO DYN_eurochallenge_top16 (id_match, groupe, annee) VALUES(" + matchy.match_id + ", " + (cpt3 + 9) + ", " + annee_debut_championnat1 + ")", connev);
                                        Command4.ExecuteNonQuery();
                                        Command4.Dispose();
                                    }
                                    catch (Exception ex1)
                                    {
                                        Monitoring.Exception("Erreur Insertion DYN calendrier eurochallenge top16", ex1);
                                    }

                                } //fin statique des equipes

                                xx--;
                            }// fin boucle correspondance

                        } // fin boucle semaines


                        // Reached once, after the last week of round 2.
                        if (tour6 == nombreTour7)
                        {
                            // Placed 5 days after the latest top 16 match date, as for the regular
                            // season.
                            date_prochains_dimanche = date_prochains_dimanche.AddDays(5);

                            BPM2014.SVC.Evenements_SVC.AjouterEvenement(0, date_prochains_dimanche.Day, date_prochains_dimanche.Month, date_prochains_dimanche.Year, new FinTop16Eurochallenge(), id_champ1, 0, 0, 0, 0, 0, 0, 0, 0);


                            // Progress 1 makes DoClassementEurochallenge rank the top 16 groups.
                            BPM2014.SVC.Championnats.Championnats_SVC.updateAvancementChampionnat(id_eurochallenge, 1);
                        } // fin if tour
                    } // fin boucle tour max

                } // fin


                #endregion

                // Reached only when every step succeeded; a failure jumps straight to the catch.
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour créer la phase top 16 de l'eurochallenge,", e);
            }
        }

        /// <summary>
        /// Builds four best-of-three series and pays each team in them 100000. The first of each
        /// top 16 group meets the second of another group.
        /// </summary>
        private static void CreerCalendrierEurochallengePlayoffs(SqlCeConnection connev)
        {

            // Prize payments, fixtures, the event and the progress change all run inside this try.
            // A failure stops the remaining series but keeps what was already written.
            try
            {
                Calendrier_DAO tmpDao = new Calendrier_DAO();

                int id_champ1 = id_eurochallenge;
                Random rand = new Random((int)(DateTime.Now.Ticks));


                DateTime date_dimanche = new DateTime();
                DateTime date_prochains_dimanche = new DateTime();
                DateTime date_mercredi = new DateTime();
                DateTime date_max = new DateTime();
                // Season start year, used as annee for every link row. GetQualifiesFinal4 and
                // FinMatchPlayoffs filter on the same value.
                int annee_debut_championnat1 = Calculs.GetAnneeDebut();
                BPM2014_METIER.Championnats.Championnat champ_eurochallenge = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(id_champ1);
                //initialisation a 2012 pour demarrage
                DateTime date_evenement_qualifies8 = Memoire.Partie.Partie_Memoire.DateActuelle;
                // Overwrites the value just assigned. Only this fixed March reference, moved to
                // the game year, is used.
                date_evenement_qualifies8 = new DateTime(2012, 03, 12, 01, 00, 00);

                // Moves the reference forward by whole years until it reaches the game date's
                // year.
                while (date_evenement_qualifies8.Year < Memoire.Partie.Partie_Memoire.DateActuelle.Year)
                    date_evenement_qualifies8 = date_evenement_qualifies8.AddYears(1);
                // Fin de l'initialisation

                #region ajout des qualifies playoffs et creation calendrier

                date_mercredi = date_evenement_qualifies8;

                // No mid-month step back here, unlike the other phases. The first Wednesday on or
                // after the reference is kept unless the game date is later.
                while (date_mercredi.DayOfWeek != DayOfWeek.Wednesday)
                    date_mercredi = date_mercredi.AddDays(1);
                // Weekly steps move the Wednesday past the game date. DecalerMatch may still move
                // individual games after this.
                while (date_mercredi <= Memoire.Partie.Partie_Memoire.DateActuelle)
                    date_mercredi = date_mercredi.AddDays(7);


                // Every series is created with all 3 games. FinMatchPlayoffs later removes the
                // unplayed game once a team has 2 wins.
                int nombre_matchs_d_affilee = 3;
                //Creation Classement
                List<int> g1 = GetQualifiesPlayoffs(connev, 0);
                // Each list is [winner, runner-up] of one top 16 group, read from the positions
                // DoClassementTop16 wrote just before in FinTop16.
                List<int> g2 = GetQualifiesPlayoffs(connev, 1);
                List<int> g3 = GetQualifiesPlayoffs(connev, 2);
                List<int> g4 = GetQualifiesPlayoffs(connev, 3);

                // home[i] is the winner of group 9 + i. Indexing [0] and [1] throws when a group
                // returned fewer than two teams, and the catch then logs it before any prize or
                // match is written.
                int[] home = { g1[0], g2[0], g3[0], g4[0] };
                // Seconds are crossed between groups: 1 plays 3, 2 plays 4, 3 plays 1, 4 plays 2.
                // So no series repeats a top 16 group meeting.
                int[] away = { g3[1], g4[1], g1[1], g2[1] };




                // One pass per series. The series number cpt7 + 1 is what the link rows,
                // FinMatchPlayoffs and GetQualifiesFinal4 use.
                for (int cpt7 = 0; cpt7 < home.Length; cpt7++)
                {
                    // Both teams of each series are paid 100000, 8 payments in all, before the
                    // series' games are created.
                    Equipes_SVC.AjouterPrimeEquipe(home[cpt7], 100000, id_eurochallenge, connev);
                    Equipes_SVC.AjouterPrimeEquipe(away[cpt7], 100000, id_eurochallenge, connev);

                    // Each series starts from the same Wednesday, so the four series share dates
                    // before DecalerMatch moves any game.
                    DateTime date_actuelle = date_mercredi;

                    for (int nbMatch = 1; nbMatch <= nombre_matchs_d_affilee; nbMatch++)
                    {
                        int h = home[cpt7];
                        int a = away[cpt7];

                        // Game 1 is hosted by the group runner-up; games 2 and 3 are hosted by the
                        // group winner.
                        if (nbMatch == 1)
                        {
                            h = away[cpt7];
                            a = home[cpt7];
                        }

                        // Game 1 is on the Wednesday, game 2 six days later, and game 3 two days
                        // after game 2.
                        if (nbMatch == 3)
                            date_actuelle = date_actuelle.AddDays(2);
                        else if (nbMatch == 2)
                            date_actuelle = date_mercredi.AddDays(6);

                        // Worked dates: game 1 on Wednesday W, game 2 on W + 6 (a Tuesday), game 3
                        // on W + 8 (a Thursday), each then passed through DecalerMatch. The last
                        // argument is 0 here, whereas the group phases pass 1.
                        DateTime datefinale = MemoireService.DecalerMatch(id_champ1, h, a, date_actuelle, 0, 0);

                        // Tracks the latest game date over all series, game 3 included.
                        if (date_prochains_dimanche.CompareTo(datefinale) < 0)
                            date_prochains_dimanche = datefinale;

                        try
                        {
                            // nbMatch, 1 to 3, is stored as the match number, and 2 is the phase
                            // code.
                            CalendrierMatch matchy = new CalendrierMatch(id_champ1, h, a, datefinale, 0, 0, 0, 0, nbMatch, 0, 2);
                            tmpDao.PersisterUnMatch(ref matchy, true);

                            // match is the series number 1..4 and match_nb is the game number
                            // 1..3. The final four pairs series 1 with 2 and series 3 with 4.
                            IDbCommand Command4 = new SqlCeCommand("INSERT INTO DYN_eurochallenge_playoffs (id_match, match, match_nb, annee) VALUES(" + matchy.match_id + ", " + (cpt7 + 1) + "," + nbMatch + ", " + annee_debut_championnat1 + ")", connev);
                            Command4.ExecuteNonQuery();
                            Command4.Dispose();
                        }
                        catch (Exception e)
                        {
                            Monitoring.Exception("Erreur Insertion DYN calendrier playoffs eurochallenge", e);
                        }


                    }
                }



                // The end-of-playoffs event fires two days after the latest playoff date, counting
                // game 3 even if it is later deleted.
                date_prochains_dimanche = date_prochains_dimanche.AddDays(2);

                BPM2014.SVC.Evenements_SVC.AjouterEvenement(0, date_prochains_dimanche.Day, date_prochains_dimanche.Month, date_prochains_dimanche.Year, new FinPlayOffsEurochallenge(), id_champ1,0,0,0,0,0,0,0,0);


                // Neither 2 nor the 3 set after the final four is created has a case in
                // DoClassementEurochallenge, so no group table is ranked from here on.
                BPM2014.SVC.Championnats.Championnats_SVC.updateAvancementChampionnat(id_eurochallenge, 2);
                // Also called after the final four is created, but not by the regular season or
                // top 16 creation.
                partie_avancement.AvancementPlus1Delegate();

                #endregion

                // Reached only when every step above succeeded.
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour créer la phase playoffs de l'eurochallenge,", e);
            }
        }
        /// <summary>
        /// Schedules the two semi-finals on the same Tuesday. It also creates the final (tour 1)
        /// and the third-place game (tour 2) with both teams set to 0; the semi-final handler fills
        /// them in later.
        /// </summary>
        private static void CreerCalendrierEurochallengeFinal4(SqlCeConnection connev)
        {
            try
            {
                Calendrier_DAO tmpDao = new Calendrier_DAO();

                int id_champ1 = id_eurochallenge;
                Random rand = new Random((int)(DateTime.Now.Ticks));
                // Used for the year search below and as annee of the three link rows.
                // GetQualifiesFinal4, FinMatchFinal4 and DoClassementFinal filter on the same
                // year.
                int annee_debut_championnat1 = Calculs.GetAnneeDebut();


                // The latest semi-final date returned by DecalerMatch. The final, the third-place
                // game and the ranking event are all dated from it.
                DateTime date_prochains_dimanche = new DateTime();
                DateTime date_mardi = new DateTime();
                BPM2014_METIER.Championnats.Championnat champ_eurochallenge = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(id_champ1);
                //initialisation a 2012 pour demarrage
                DateTime date_evenement_qualifies9 = new DateTime(2012, 04, 26, 01, 00, 00);
                // The year is that of the season's second half, taken from the season start year
                // rather than the game date.
                while (date_evenement_qualifies9.Year < annee_debut_championnat1 + 1)
                    date_evenement_qualifies9 = date_evenement_qualifies9.AddYears(1);
                // Fin de l'initialisation

                #region ajout des qualifies final4 et creation calendrier

                //Creation Classement
                List<int> groupe1 = GetQualifiesFinal4(connev, 0);
                // groupe1 holds the winners of series 1 and 2, and groupe2 those of series 3 and
                // 4.
                List<int> groupe2 = GetQualifiesFinal4(connev, 1);

                date_mardi = date_evenement_qualifies9;

                // Moves to the first Tuesday on or after 26 April of that year. A Tuesday on the
                // 28th then steps back to the 21st, while one on 1 May stays.
                while (date_mardi.DayOfWeek != DayOfWeek.Tuesday)
                    date_mardi = date_mardi.AddDays(1);
                // Keeps the semi-finals within the first half of the month before moving them past
                // the current date.
                if (date_mardi.Day >= 15)
                    date_mardi = date_mardi.AddDays(-7);
                // Then moved in whole weeks past the game date.
                while (date_mardi <= Memoire.Partie.Partie_Memoire.DateActuelle)
                    date_mardi = date_mardi.AddDays(7);


                // Semi-final 1 has the winner of series 1 hosting the winner of series 2.
                // Semi-final 2 has the winner of series 3 hosting the winner of series 4.
                int[] home = { groupe1[0], groupe2[0] };
                int[] away = { groupe1[1], groupe2[1] };


                // Both semi-finals start from the same Tuesday before DecalerMatch.
                for (int cpt7 = 0; cpt7 < 2; cpt7++)
                {
                    // The four semi-finalists are each paid 100000.
                    Equipes_SVC.AjouterPrimeEquipe(home[cpt7], 100000, id_eurochallenge, connev);
                    Equipes_SVC.AjouterPrimeEquipe(away[cpt7], 100000, id_eurochallenge, connev);

                    DateTime datefinale = MemoireService.DecalerMatch(id_champ1, home[cpt7], away[cpt7], date_mardi, 0, 0);

                    if (date_prochains_dimanche.CompareTo(datefinale) < 0)
                        date_prochains_dimanche = datefinale;


                    try
                    {
                        // Match number 0 and phase code 3. The final and the third-place game
                        // below use match numbers 1 and 2.
                        CalendrierMatch matchy = new CalendrierMatch(id_champ1, home[cpt7], away[cpt7], datefinale, 0, 0, 0, 0, 0, 0, 3);
                        tmpDao.PersisterUnMatch(ref matchy, true);

                        // tour 0 marks a semi-final. FinMatchFinal4 reads this value to decide
                        // whether to fill the final.
                        IDbCommand Command4 = new SqlCeCommand("INSERT INTO DYN_eurochallenge_final4 (id_match, tour, annee) VALUES(" + matchy.match_id + ", 0, " + annee_debut_championnat1 + ")", connev);
                        Command4.ExecuteNonQuery();
                        Command4.Dispose();
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception("Erreur Insertion DYN calendrier demi final4 eurochallenge", e);
                    }
                }
                try
                {
                    // The final and the third-place game share one date: two days after the latest
                    // semi-final date. That date is not stored back into date_prochains_dimanche.
                    CalendrierMatch matchy1 = new CalendrierMatch(id_champ1, 0, 0, date_prochains_dimanche.AddDays(2), 0, 0, 0, 0, 1, 0, 3);
                    // Both teams stay 0 until FinMatchFinal4 writes the semi-final winners into
                    // this match.
                    tmpDao.PersisterUnMatch(ref matchy1, true);
                    // tour 1 is the row that FinMatchFinal4 and DoClassementFinal look up, by tour
                    // and annee, to find the final.
                    IDbCommand Command5 = new SqlCeCommand("INSERT INTO DYN_eurochallenge_final4 (id_match, tour, annee) VALUES(" + matchy1.match_id + ", 1, " + annee_debut_championnat1 + ")", connev);
                    Command5.ExecuteNonQuery();
                    Command5.Dispose();
                }
                catch (Exception e)
                {
                    Monitoring.Exception("Erreur Insertion DYN calendrier finale final4 eurochallenge", e);
                }
                try
                {
                    // Third-place game: same date as the final, match number 2, and its teams are
                    // later filled with the semi-final losers.
                    CalendrierMatch matchy1 = new CalendrierMatch(id_champ1, 0, 0, date_prochains_dimanche.AddDays(2), 0, 0, 0, 0, 2, 0, 3);
                    tmpDao.PersisterUnMatch(ref matchy1, true);
                    // tour 2 is how the third-place game is found later.
                    IDbCommand Command5 = new SqlCeCommand("INSERT INTO DYN_eurochallenge_final4 (id_match, tour, annee) VALUES(" + matchy1.match_id + ", 2, " + annee_debut_championnat1 + ")", connev);
                    Command5.ExecuteNonQuery();
                    Command5.Dispose();
                }
                catch (Exception e)
                {
                    Monitoring.Exception("Erreur Insertion DYN calendrier petite finale du final4", e);
                }



                // Ranking event: four days after the latest semi-final date, i.e. two days after
                // the final.
                date_prochains_dimanche = date_prochains_dimanche.AddDays(4);

                // The last event this class schedules for a season.
                BPM2014.SVC.Evenements_SVC.AjouterEvenement(0, date_prochains_dimanche.Day, date_prochains_dimanche.Month, date_prochains_dimanche.Year, new DoClassementFinalEurochallenge(), id_champ1,0,0,0,0,0,0,0,0);

                // Progress 3 marks the final four.
                BPM2014.SVC.Championnats.Championnats_SVC.updateAvancementChampionnat(id_eurochallenge, 3);
                partie_avancement.AvancementPlus1Delegate();

                #endregion
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour créer la phase F4 de l'eurochallenge,", e);
            }
        }


        /// <summary>
        /// Fills the cup from each listed national league's final standings of the previous season.
        /// The places per league add up to 32, which is also the hard cap on qualifiers.
        /// </summary>
        public static void GetQualifiesSREurochallenge(SqlCeConnection connev, List<int> equipes)
        {
            // A failure anywhere is logged by the catch at the end, and the search stops with the
            // teams added so far kept.
            try
            {
                // cpt counts every team added across both passes. It is compared with both the
                // running quota and the cap of 32.
                int cpt = 0;
                // Sum of the quotas of the leagues already visited. The current league's quota is
                // added only at the end of its pass.
                int nb_places_disponibles = 0;
                int id_champ = id_eurochallenge;
                // Final standings are read for the year before the game date's year. The top-up
                // pass may move this further back.
                int annee_debut_championnat = Memoire.Partie.Partie_Memoire.DateActuelle.Year - 1;

                List<int> champions_concernes = new List<int>();
                List<int> nombre_places = new List<int>();

                // The cup itself must exist. The Euroleague and Eurocup lookups are used only in
                // the membership tests that keep a team out of two cups.
                BPM2014_METIER.Championnats.Championnat c_eurochallenge = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(id_eurochallenge);
                BPM2014_METIER.Championnats.Championnat c_euroleague = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROLEAGUE);
                BPM2014_METIER.Championnats.Championnat c_eurocup = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROCUP);

                if (c_eurochallenge != null)
                {
                    // champions_concernes[i] and nombre_places[i] are parallel lists: each league
                    // id is paired with its number of places, and the list order decides which
                    // league receives carried-over places first. The 19 quotas add up to 32.
                    champions_concernes.Add(11);
                    nombre_places.Add(2);
                    champions_concernes.Add(25);
                    nombre_places.Add(3);
                    champions_concernes.Add(19);
                    nombre_places.Add(2);
                    champions_concernes.Add(21);
                    nombre_places.Add(2);
                    champions_concernes.Add(20);
                    nombre_places.Add(2);
                    champions_concernes.Add(2);
                    nombre_places.Add(4);
                    champions_concernes.Add(40);
                    nombre_places.Add(1);
                    champions_concernes.Add(54);
                    nombre_places.Add(1);
                    champions_concernes.Add(5);
                    nombre_places.Add(1);
                    champions_concernes.Add(10);
                    nombre_places.Add(2);
                    champions_concernes.Add(36);
                    nombre_places.Add(3);
                    champions_concernes.Add(18);
                    nombre_places.Add(1);
                    champions_concernes.Add(46);
                    nombre_places.Add(1);
                    champions_concernes.Add(41);
                    nombre_places.Add(1);
                    champions_concernes.Add(12);
                    nombre_places.Add(2);
                    champions_concernes.Add(56);
                    nombre_places.Add(1);
                    champions_concernes.Add(45);
                    nombre_places.Add(1);
                    champions_concernes.Add(16);
                    nombre_places.Add(1);
                    champions_concernes.Add(24);
                    nombre_places.Add(1);


                    int nombre_qualifies_maximum = 32;

                    //on recupère le nombre de places :
                    for (int i = 0; i < champions_concernes.Count; i++)
                    {
                        // A league not present in this game adds no team in this pass, but its
                        // quota is still counted below.
                        if (BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(champions_concernes[i]) != null)
                        {
                            // Carry-over: a shortfall of the earlier leagues is added to this
                            // quota. After leagues with quotas 2 and 3 (nb_places_disponibles 5)
                            // have given only 4 teams, a quota of 2 becomes 3.
                            int nb_places_finales = nombre_places[i];

                            //plus de qualifies que de place : on prend la derniere
                            if (cpt < nb_places_disponibles)
                                nb_places_finales += (nb_places_disponibles - cpt);

                            //s'il nous reste des places, on decale sur un classement superieur
                            if (cpt <= nb_places_disponibles)
                            {
                                // The cut-off is a position, not a count: teams skipped below
                                // still use up positions. If first place already plays in another
                                // cup, a quota of 2 yields only second place.
                                IDbCommand Comm2 = new SqlCeCommand("SELECT * FROM DYN_classement_final WHERE id_champ=" + champions_concernes[i] + " AND annee_debut_championnat=" + annee_debut_championnat + " AND position <=" + nb_places_finales + " ORDER BY position ASC", connev);
                                IDataReader reader2 = Comm2.ExecuteReader();
                                while (reader2.Read())
                                {
                                    int id_eq = (int)(reader2["id_equipe"]);

                                    // Ids of 0 or below, and ids with no team behind them, are
                                    // skipped.
                                    if (id_eq > 0 && BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(id_eq) != null)
                                    {
                                        //si cette equipe n'a pas déjà été ajouté : très important !
                                        if (!c_eurochallenge.IsEquipePresente(id_eq) && !c_euroleague.IsEquipePresente(id_eq) && !c_eurocup.IsEquipePresente(id_eq) && !BPM2014.SVC.Evenements_SVC.IsEquipePresente(equipes, id_eq))
                                        {
                                            // Hard cap: once 32 teams are in, the remaining rows
                                            // are read but ignored.
                                            if (cpt < nombre_qualifies_maximum)
                                            {
                                                // Standings are read for the previous season
                                                // (current year - 1), but the qualification is
                                                // recorded for the current one.
                                                int annee_bon = annee_debut_championnat + 1;
                                                BPM2014.DAO.Calendriers.Calendrier_DAO.ajouterEquipeQualifieeCoupeEurope(id_champ, id_eq, annee_bon);
                                                c_eurochallenge.ListEquipes.Add(id_eq);
                                                AfficherNotes_SVC.UpdateQualificationEurope(id_eq, id_eurochallenge);

                                                cpt++;
                                            }
                                        }
                                    }

                                }
                                reader2.Dispose();
                                Comm2.Dispose();
                            } //fin if (cpt <= nb_places_disponibles)
                        }
                        // The quota is added even when the league does not exist in this game. The
                        // top-up loop below then has to supply those places from the other
                        // leagues.
                        nb_places_disponibles += nombre_places[i];
                    }

                    //on comble s'il nous manque des équipes
                    int q = 0;
                    // stop counts league visits since the search last moved to an older season.
                    int stop = 0;
                    // Top-up: goes round the leagues, widening each one's cut by one position per
                    // visit, until the cumulative quota is filled.
                    while (nb_places_disponibles > cpt)
                    {

                        if (BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(champions_concernes[q]) != null)
                        {
                            // The widened value stays in nombre_places, so a league visited three
                            // times reads three positions deeper than its quota.
                            if (cpt < nb_places_disponibles)
                                nombre_places[q]++;


                            // Rereads from position 1 on each visit and relies on the membership
                            // tests to skip teams already taken.
                            IDbCommand Comm2 = new SqlCeCommand("SELECT * FROM DYN_classement_final WHERE id_champ=" + champions_concernes[q] + " AND annee_debut_championnat=" + annee_debut_championnat + " AND position <=" + nombre_places[q] + " ORDER BY position ASC", connev);
                            IDataReader reader2 = Comm2.ExecuteReader();
                            while (reader2.Read())
                            {
                                int id_eq = (int)(reader2["id_equipe"]);

                                if (id_eq > 0 && BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(id_eq) != null)
                                {
                                    //si cette equipe n'a pas déjà été ajouté : très important !
                                    if (!c_eurochallenge.IsEquipePresente(id_eq) && !c_euroleague.IsEquipePresente(id_eq) && !c_eurocup.IsEquipePresente(id_eq) && !BPM2014.SVC.Evenements_SVC.IsEquipePresente(equipes, id_eq))
                                    {
                                        if (cpt < nombre_qualifies_maximum)
                                        {
                                            // Uses the current year directly, so teams found after
                                            // the search has moved to older seasons are still
                                            // recorded for the current season.
                                            int annee_bon = Memoire.Partie.Partie_Memoire.DateActuelle.Year;
                                            BPM2014.DAO.Calendriers.Calendrier_DAO.ajouterEquipeQualifieeCoupeEurope(id_champ, id_eq, annee_bon);
                                            c_eurochallenge.ListEquipes.Add(id_eq);
                                            AfficherNotes_SVC.UpdateQualificationEurope(id_eq, id_eurochallenge);

                                            cpt++;
                                        }
                                    }
                                }

                            }
                            reader2.Dispose();
                            Comm2.Dispose();
                        }
                        // Leagues that do not exist are skipped but still count toward stop.
                        q = (q + 1) % champions_concernes.Count;
                        // 40 visits are two full passes of the 19 leagues plus two more (2 x 19 +
                        // 2).
                        stop++;
                        // After 40 visits without filling the quota, the search moves one season
                        // further back. Once no season that far back has final standings, no team
                        // can come and the places left stay empty.
                        if (stop == 40)
                        {
                            // nombre_places is not reset, so the older season is read with the
                            // cut-offs already widened.
                            annee_debut_championnat--;
                            stop = 0;
                            // When Eurocup_DOMAINE.ExisteClassementFinal returns false for the
                            // older season, the loop ends and the remaining places stay unfilled.
                            if (!Eurocup_DOMAINE.ExisteClassementFinal(connev, annee_debut_championnat))
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour trouver les qualifiés à l'eurochallenge SR,", e);
            }
        }

        /// <summary>
        /// Builds the four top 16 groups from the first two of each regular season group. Only the
        /// group selected by groupe1 (0..3) is returned, but all four are rebuilt on every call.
        /// </summary>
        private static List<int> GetQualifiesTop16(SqlCeConnection connev, int groupe1)
        {
            try
            {
                List<int> g1 = new List<int>();
                List<int> g2 = new List<int>();
                List<int> g3 = new List<int>();
                List<int> g4 = new List<int>();

                // All four queries use this year, the one the regular season standings rows were
                // written with.
                int annee_debut_championnat = Calculs.GetAnneeDebut();

                //on recupère les equipes de g1
                IDbCommand Comm2 = new SqlCeCommand("SELECT * FROM DYN_classement_eurochallenge_saison_reguliere WHERE idl=" + id_eurochallenge + " AND (groupe=1 OR groupe=3) AND annee=" + annee_debut_championnat + " AND position<=2 ORDER BY position ASC", connev);
                // Sorted by position only, so the two group winners come first and then the two
                // runners-up. g1 therefore starts with winners and g2 with runners-up.
                IDataReader reader2 = Comm2.ExecuteReader();
                while (reader2.Read())
                {
                    int pos = (int)(reader2["position"]);
                    // Crossing rule: winners of groups 1 and 3 go to g1 and their runners-up to
                    // g2, while groups 2 and 4 do the reverse. Each top 16 group therefore gets
                    // two group winners and two runners-up, and no two of them come from the same
                    // regular season group. Groups 5..8 fill g3 and g4 the same way.
                    if (pos % 2 == 0)
                        g2.Add((int)(reader2["idt"]));
                    else
                        g1.Add((int)(reader2["idt"]));
                }
                reader2.Dispose();
                Comm2.Dispose();
                //on recupère les equipes de g2
                Comm2 = new SqlCeCommand("SELECT * FROM DYN_classement_eurochallenge_saison_reguliere WHERE idl=" + id_eurochallenge + " AND (groupe=2 OR groupe=4) AND annee=" + annee_debut_championnat + " AND position<=2 ORDER BY position ASC", connev);
                // Groups 2 and 4 are read second, so their teams follow those of groups 1 and 3 in
                // each list.
                reader2 = Comm2.ExecuteReader();
                while (reader2.Read())
                {
                    int pos = (int)(reader2["position"]);
                    // Reversed split: a runner-up of group 2 or 4 joins g1, and a winner joins g2.
                    if (pos % 2 == 0)
                        g1.Add((int)(reader2["idt"]));
                    else
                        g2.Add((int)(reader2["idt"]));
                }
                reader2.Dispose();
                Comm2.Dispose();
                //on recupère les equipes de g3
                Comm2 = new SqlCeCommand("SELECT * FROM DYN_classement_eurochallenge_saison_reguliere WHERE idl=" + id_eurochallenge + " AND (groupe=5 OR groupe=7) AND annee=" + annee_debut_championnat + " AND position<=2 ORDER BY position ASC", connev);
                // Groups 5 and 7: winners go to g3 and runners-up to g4.
                reader2 = Comm2.ExecuteReader();
                while (reader2.Read())
                {
                    int pos = (int)(reader2["position"]);
                    if (pos % 2 == 0)
                        g4.Add((int)(reader2["idt"]));
                    else
                        g3.Add((int)(reader2["idt"]));
                }
                reader2.Dispose();
                Comm2.Dispose();
                //on recupère les equipes de g4
                Comm2 = new SqlCeCommand("SELECT * FROM DYN_classement_eurochallenge_saison_reguliere WHERE idl=" + id_eurochallenge + " AND (groupe=6 OR groupe=8) AND annee=" + annee_debut_championnat + " AND position<=2 ORDER BY position ASC", connev);
                reader2 = Comm2.ExecuteReader();
                while (reader2.Read())
                {
                    int pos = (int)(reader2["position"]);
                    // Groups 6 and 8, reversed: runners-up go to g3 and winners to g4.
                    if (pos % 2 == 0)
                        g3.Add((int)(reader2["idt"]));
                    else
                        g4.Add((int)(reader2["idt"]));
                }
                reader2.Dispose();
                Comm2.Dispose();

                // With full standings each list ends with 4 teams; for example, g1 holds the
                // winners of groups 1 and 3, then the runners-up of groups 2 and 4. A list's first
                // entry is the team the top 16 rotation holds fixed.
                if (groupe1 == 0)
                    return g1;
                else if (groupe1 == 1)
                    return g2;
                else if (groupe1 == 2)
                    return g3;

                // Any value other than 0, 1 or 2 returns g4.
                return g4;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour trouver les qualifiés au top16 de l'eurochallenge,", e);
                // On failure an empty list comes back. Callers that index [0] or [1] on it will
                // then throw.
                return new List<int>();
            }
        }
        /// <summary>
        /// Returns the teams ranked 1 and 2 of top 16 group 9 + groupe1, winner first, so
        /// DoClassementTop16 must have run before. On failure the error is logged and an empty list
        /// is returned.
        /// </summary>
        public static List<int> GetQualifiesPlayoffs(SqlCeConnection connev, int groupe1)
        {
            try
            {
                int annee_debut_championnat = Calculs.GetAnneeDebut();

                List<int> classi1 = new List<int>();

                int groupe = 9 + groupe1;

                //on recupère les equipes 
                IDbCommand Comm2 = new SqlCeCommand("SELECT * FROM DYN_classement_eurochallenge_top16 WHERE idl=" + id_eurochallenge + " AND groupe=" + (groupe) + " AND annee=" + annee_debut_championnat + " AND position<=2 ORDER BY position ASC", connev);
                IDataReader reader2 = Comm2.ExecuteReader();
                while (reader2.Read())
                {
                    int id_eq = (int)(reader2["idt"]);
                    classi1.Add(id_eq);
                }

                reader2.Dispose();
                Comm2.Dispose();



                return classi1;

            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour trouver les qualifiés aux playoffs l'eurochallenge,", e);
                return new List<int>();
            }

        }
        /// <summary>
        /// Works out the two finalists of one semi-final pair from the playoff results: series 1
        /// and 2 for groupe1 == 0, otherwise series 3 and 4.
        /// </summary>
        private static List<int> GetQualifiesFinal4(SqlCeConnection connev, int groupe1)
        {
            try
            {
                int annee_debut_championnat = Calculs.GetAnneeDebut();

                List<int> classi1 = new List<int>();
                // tour and tour2 bound the series that are read: 1 and 2 for the first pair, 3 and
                // 4 otherwise.
                int tour = 1;
                int tour2 = 2;
                if (groupe1 != 0)
                {
                    tour = 3;
                    tour2 = 4;
                }

                // One winner per series, added in series order.
                for (; tour <= tour2; tour++)
                {
                    int nb_parties = 5;
                    // 5 / 2 = 2, which is the number of wins that take a best-of-three.
                    int moitie = nb_parties / 2;

                    // Reads every played game of series tour in this season. The IN test and the
                    // join both keep only games that have a result.
                    IDbCommand Comm1 = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_eurochallenge_playoffs.id_match," +
                                                        "DYN_resultat.home_score, DYN_resultat.away_score " +
                                                        "FROM DYN_eurochallenge_playoffs, DYN_resultat, DYN_calendrier " +
                                                        "WHERE DYN_calendrier.match_id=DYN_eurochallenge_playoffs.id_match  AND DYN_eurochallenge_playoffs.id_match IN (SELECT id_match FROM DYN_resultat) " +
                                                        "AND DYN_resultat.id_match = DYN_calendrier.match_id  " +
                                                        "AND DYN_eurochallenge_playoffs.match=" + tour + "  AND DYN_eurochallenge_playoffs.annee=" + annee_debut_championnat, connev);
                    IDataReader read1 = Comm1.ExecuteReader();
                    int eq1 = 0;
                    int eq2 = 0;
                    // Worked example: if the first row is a game hosted by team A against team B,
                    // equipes = {A, B}. A record of two wins for A gives eq1 = 2 and adds A, while
                    // a record of 1-2 adds B.
                    int cpt = 0;
                    int[] equipes = new int[2];
                    while (read1.Read())
                    {
                        // The first row read fixes which team is equipes[0]. The query has no
                        // ORDER BY, so that row is not necessarily game 1.
                        if (cpt == 0)
                        {
                            equipes[0] = Convert.ToInt32(read1["equipe_home"]);
                            equipes[1] = Convert.ToInt32(read1["equipe_away"]);
                        }

                        int sc1 = Convert.ToInt32(read1["home_score"]);
                        int sc2 = Convert.ToInt32(read1["away_score"]);

                        // A home score that is not greater than the away score counts as an away
                        // win, so a drawn game goes to the visitor.
                        if (sc1 > sc2)
                        {
                            if (equipes[0] == Convert.ToInt32(read1["equipe_home"]))
                                eq1++;
                            else
                                eq2++;

                        }
                        else
                        {
                            if (equipes[1] == Convert.ToInt32(read1["equipe_away"]))
                                eq2++;
                            else
                                eq1++;

                        }


                        cpt++;
                    }
                    read1.Dispose();

                    // The first team is picked with 2 or more wins, otherwise the other one. If no
                    // result exists for the series, equipes keeps 0 and team id 0 is returned.
                    if (eq1 >= moitie)
                        classi1.Add(equipes[0]);
                    else
                        classi1.Add(equipes[1]);
                }
                // Two ids, one per series of the pair, in series order.
                return classi1;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour trouver les qualifiés au final 4 eurochallenge,", e);
                return new List<int>();
            }

        }

        /// <summary>
        /// Routes a finished cup match to the handler of its phase, chosen by the match type. Other
        /// types are ignored.
        /// </summary>
        public static void FinMatchEurochallenge(int matchid, int gagnant)
        {
            try
            {
                // One lookup feeds every handler, and the match's type selects the phase.
                CalendrierMatch cm = Calendrier_SVC.RechercherMatchFromId(matchid);


                if (cm.type == (int)TypeMatch.EurochallengeSaisonReguliere)
                {
                    FinMatchSaisonReguliere(matchid, cm, gagnant);
                }
                else if (cm.type == (int)TypeMatch.EurochallengeTop16)
                {
                    FinMatchTop16(matchid, cm, gagnant);
                }
                else if (cm.type == (int)TypeMatch.EurochallengePlayOffs)
                {
                    FinMatchPlayoffs(matchid, cm, gagnant);
                }
                else if (cm.type == (int)TypeMatch.EurochallengeFinal4)
                {
                    FinMatchFinal4(matchid, cm, gagnant);
                }


            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour finir le match d'eurochallenge, ", e);
            }
        }



        /// <summary>
        /// Runs from game 2 onward. As soon as either team of the series has 2 wins, the series'
        /// unplayed games are deleted from both the calendar and the playoff table. The shared
        /// mutex stops two result handlers from doing this at the same time.
        /// </summary>
        private static void FinMatchPlayoffs(int matchid, CalendrierMatch cm, int gagnant)
        {
            // Shared with FinMatchFinal4, so playoff and final four updates never run at the same
            // time.
            mut.WaitOne();
            try
            {
                int eq_h = cm.equipeHome;
                int eq_a = cm.equipeAway;
                int matchnb = 0;
                int match1 = 0;

                // Finds the link row of this match. When there is none, matchnb stays 0 and the
                // method only releases the mutex.
                WELVIVO.DYN_eurochallenge_playoffs dyn_playoffs = BPM2014.DAO.Calendriers.Eurochallenge_Calendrier_DAO.RechercherMatchPlayoffsParId(matchid);

                if (dyn_playoffs != null)
                {
                    matchnb = dyn_playoffs.match_nb.Value;
                    // Game 1 alone cannot decide a best-of-three, so only game 2 or 3 triggers the
                    // check below.
                    match1 = dyn_playoffs.match.Value;
                }

                //EUROCHALLENGE PLAYOFFS

                if (matchnb >= 2)
                {
                    try
                    {
                        // A connection separate from the caller's, opened and closed inside this
                        // block.
                        SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                        connev.Open();
                        Championnat champ = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(cm.competitionId);

                        // Two wins out of three decide the series.
                        int nombreVictoireMax1 = 2;


                        //gerer les passages de tour
                        IDbCommand command1 = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_eurochallenge_playoffs.id_match, " +
                                                               "DYN_resultat.home_score, DYN_resultat.away_score " +
                                                               "FROM DYN_eurochallenge_playoffs, DYN_resultat, DYN_calendrier " +
                                                               "WHERE DYN_calendrier.match_id=DYN_eurochallenge_playoffs.id_match  AND DYN_eurochallenge_playoffs.id_match IN (SELECT id_match FROM DYN_resultat) " +
                                                               "AND DYN_resultat.id_match = DYN_calendrier.match_id  " +
                                                               "AND DYN_eurochallenge_playoffs.match=" + match1 + "  AND DYN_eurochallenge_playoffs.annee=" + Calculs.GetAnneeDebut(), connev);
                        // Every played game of this series in this season, read in no fixed order.
                        IDataReader reader1 = command1.ExecuteReader();
                        int eq1 = 0;
                        int eq2 = 0;
                        int cpt = 0;
                        int[] equipes = new int[2];
                        while (reader1.Read())
                        {

                            if (cpt == 0)
                            {
                                equipes[0] = Convert.ToInt32(reader1["equipe_home"]);
                                equipes[1] = Convert.ToInt32(reader1["equipe_away"]);
                            }
                            int sc1 = Convert.ToInt32(reader1["home_score"]);
                            int sc2 = Convert.ToInt32(reader1["away_score"]);

                            // Wins are credited by team identity, not by side. The venue swaps
                            // between games, so equipes[0] is whoever hosted the first row read. A
                            // non-winning home score (including a draw) counts for the away side.
                            if (sc1 > sc2)
                            {
                                if (equipes[0] == Convert.ToInt32(reader1["equipe_home"]))
                                    eq1++;
                                else eq2++;

                            }
                            else
                            {
                                if (equipes[1] == Convert.ToInt32(reader1["equipe_away"]))
                                    eq2++;
                                else eq1++;

                            }
                            cpt++;
                        }
                        reader1.Dispose();

                        // Example: when the same team wins games 1 and 2, its counter reaches 2
                        // and game 3 goes. At 1-1 nothing is deleted and game 3 is kept.
                        if (eq1 >= nombreVictoireMax1 || eq2 >= nombreVictoireMax1)
                        {
                            //supprimer les matchs de la table dyn


                            List<WELVIVO.DYN_eurochallenge_playoffs> matchs_a_supprimer = BPM2014.DAO.Calendriers.Eurochallenge_Calendrier_DAO.RechercherMatchPlayoffsNotInResultats(match1, Calculs.GetAnneeDebut());

                            // Each returned row is removed in two steps: first its calendar match
                            // by id_match, then the link row by its own id.
                            for (int i = 0; i < matchs_a_supprimer.Count; i++)
                            {
                                Calendrier_DAO dao = new Calendrier_DAO();

                                dao.SupprimerUnMatch(matchs_a_supprimer[i].id_match.Value);

                                BPM2014.DAO.Calendriers.Eurochallenge_Calendrier_DAO.SupprimerCorrespondancePlayoffs(matchs_a_supprimer[i].id);
                            }

                        }

                        connev.Close();

                    }
                    catch (Exception e)
                    {

                        Monitoring.Exception("Vérifier playoffs eurochallenge ", e);
                    }


                }
            }

            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour la fin des matchs de playoffs", e);
            }

            // Reached after either catch, so the mutex is released whatever happened inside the
            // outer try.
            mut.ReleaseMutex();
        }

        /// <summary>
        /// Updates the regular season standings from one result. There is no try block here, so a
        /// DAO failure reaches FinMatchEurochallenge's catch.
        /// </summary>
        private static void FinMatchSaisonReguliere(int matchid, CalendrierMatch cm, int gagnant)
        {
            int eq_h = cm.equipeHome;
            int eq_a = cm.equipeAway;
            // The loser is the side that is not gagnant, so gagnant must be one of the two teams.
            int perdant = eq_a;
            // Example: home 7, away 9. gagnant 9 sets perdant to 7, while gagnant 7 leaves perdant
            // at 9.
            if (gagnant == perdant)
                perdant = eq_h;

            // Only team ids are passed, so the DAO itself chooses which standings row receives the
            // win and the loss.
            Eurochallenge_Classement_DAO.UpdateClassementVictoireSR(gagnant);
            Eurochallenge_Classement_DAO.UpdateClassementDefaiteSR(perdant);
        }
        /// <summary>
        /// Top 16 counterpart of FinMatchSaisonReguliere: the same winner and loser rule, written
        /// to the top 16 standings.
        /// </summary>
        private static void FinMatchTop16(int matchid, CalendrierMatch cm, int gagnant)
        {
            int eq_h = cm.equipeHome;
            int eq_a = cm.equipeAway;
            int perdant = eq_a;
            if (gagnant == perdant)
                perdant = eq_h;

            Eurochallenge_Classement_DAO.UpdateClassementVictoireTop16(gagnant);
            Eurochallenge_Classement_DAO.UpdateClassementDefaiteTop16(perdant);
        }

        /// <summary>
        /// After a semi-final (tour 0), the winner is placed in the final and the loser in the
        /// third-place game. Whichever side is still 0 is filled first, away before home, so the
        /// second semi-final to finish provides the home team.
        /// </summary>
        private static void FinMatchFinal4(int matchid, CalendrierMatch cm, int gagnant)
        {
            try
            {
                mut.WaitOne();


                int eq_h = cm.equipeHome;
                int eq_a = cm.equipeAway;
                // Same loser rule as the group handlers: the team that is not gagnant, with
                // gagnant expected to be one of the two.
                int perdant = eq_a;
                if (gagnant == perdant)
                    perdant = eq_h;


                // If the match has no final four row, tour stays 0 and the match is handled as a
                // semi-final.
                int tour = 0;
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                IDbCommand command1 = new SqlCeCommand("SELECT * FROM DYN_eurochallenge_final4 WHERE id_match=" + matchid, connev);
                IDataReader reader1 = command1.ExecuteReader();
                while (reader1.Read())
                {
                    // Final and third-place rows give tour 1 or 2. Those matches need no follow-up
                    // here, because DoClassementFinal reads them.
                    tour = Convert.ToInt16(reader1["tour"]);
                }
                reader1.Dispose();
                command1.Dispose();
                // Only semi-finals (tour 0) feed teams into the later matches.
                if (tour == 0)
                {


                    //creation match finale
                    IDbCommand command2 = new SqlCeCommand("SELECT id_match FROM DYN_eurochallenge_final4 WHERE tour=1 AND annee=" + Calculs.GetAnneeDebut(), connev);

                    // Looks up the final by tour 1 and the season year, then fills one of its
                    // slots.
                    CalendrierMatch cm2 = Calendrier_SVC.RechercherMatchFromId(Convert.ToInt32(command2.ExecuteScalar()));
                    command2.Dispose();
                    Calendrier_DAO dao = new Calendrier_DAO();
                    if (cm2.equipeAway == 0)
                        cm2.equipeAway = gagnant;
                    else
                        cm2.equipeHome = gagnant;

                    Euroleague_DOMAINE.EnleverMatch(gagnant, cm2, id_eurochallenge);
                    // The updated final is persisted before the third-place game is looked at.
                    dao.PersisterUnMatch(ref cm2, true);


                    //creation match petite finale
                    IDbCommand command3 = new SqlCeCommand("SELECT id_match FROM DYN_eurochallenge_final4 WHERE tour=2 AND annee=" + Calculs.GetAnneeDebut(), connev);


                    // The third-place game gets the loser under the same away-first rule. Both
                    // later matches therefore take their away team from the first semi-final to
                    // finish.
                    CalendrierMatch cm3 = Calendrier_SVC.RechercherMatchFromId(Convert.ToInt32(command3.ExecuteScalar()));
                    command3.Dispose();

                    if (cm3.equipeAway == 0)
                        cm3.equipeAway = perdant;
                    else
                        cm3.equipeHome = perdant;


                    Euroleague_DOMAINE.EnleverMatch(perdant, cm3, id_eurochallenge);
                    dao.PersisterUnMatch(ref cm3, true);

                }

                // Released before the connection is closed and before the save.
                mut.ReleaseMutex();
                connev.Close();
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {

                Monitoring.Exception("Probleme pour gerer la fin de l'eurochallenge final4, ", e);
            }

        }

        /// <summary>
        /// Met à jour le classement de la phase en cours de l'eurochallenge
        /// </summary>
        public static void DoClassementEurochallenge(SqlCeConnection connev)
        {
            try
            {
                #region variables


                // With no row, ExecuteScalar returns null, which Convert.ToInt32 turns into 0, so
                // the regular season is ranked.
                IDbCommand command1 = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=" + id_eurochallenge, connev);
                int avancement = Convert.ToInt32(command1.ExecuteScalar());
                command1.Dispose();


                #endregion

                // Only 0 and 1 are handled. Values 2 and 3, set by the playoff and final four
                // creation, rank nothing.
                switch (avancement)
                {
                    case 0:     //SAISON REGULIERE
                        DoClassementSaisonReguliere(connev);
                        break;

                    case 1:     //TOP16
                        DoClassementTop16(connev);
                        break;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire le classement de l'eurochallenge,", e);
            }
        }
        /// <summary>
        /// Met à jour le classement des poules de la saison régulière
        /// </summary>
        public static void DoClassementSaisonReguliere(SqlCeConnection connev)
        {

            try
            {
                #region variables


                int idl = id_eurochallenge;
                #endregion

                // Ranks groups 1..8 by points. Teams tied on points are split by their
                // head-to-head results.
                for (int cpt2 = 1; cpt2 <= 8; cpt2++)
                {
                    try
                    {
                        // Rows of one group ordered by points, highest first. Teams with equal
                        // points come in no fixed order, which the head-to-head pass then settles.
                        IDbCommand command1 = new SqlCeCommand("SELECT * FROM DYN_classement_eurochallenge_saison_reguliere WHERE idl=" + idl + " AND groupe=" + cpt2 + " AND annee=" + Calculs.GetAnneeDebut() + " ORDER BY points DESC", connev);
                        IDataReader reader1 = command1.ExecuteReader();
                        // cptpos is the 1-based position of the row being read. ideq and ptseq
                        // hold the team and its points by position.
                        int cptpos = 1;
                        // The closing branch below runs at the fourth row, so each group is
                        // expected to hold exactly 4 teams.
                        int max = 4;
                        int points = 0;
                        int tmppoints = 0;
                        int tmpeq = 0;
                        // dernierepose is the last position already written, and valEgalite is the
                        // length of the current run of equal points.
                        int dernierepose = 0;
                        int valEgalite = 0;
                        // Indices 1..4 are used, so this holds a group of at most 4 teams. A fifth
                        // row would overflow.
                        int[] ideq = new int[5];
                        int[] ptseq = new int[5];
                        int index = 0;
                        // Reused for the single-team updates. The tie branches replace it with new
                        // commands.
                        IDbCommand command111 = new SqlCeCommand("", connev);
                        while (reader1.Read())
                        {
                            // The first row only opens the run. Nothing is written until a later
                            // row shows whether that team stands alone.
                            if (cptpos == 1)
                            {
                                ideq[1] = Convert.ToInt32(reader1["idt"]);
                                tmppoints = Convert.ToInt32(reader1["points"]);
                                ptseq[1] = tmppoints;
                                valEgalite = 1;
                                cptpos++;
                                continue;
                            }

                            tmpeq = Convert.ToInt32(reader1["idt"]);
                            points = Convert.ToInt32(reader1["points"]);
                            ptseq[cptpos] = points;
                            ideq[cptpos] = tmpeq;
                            // index is the position of the previous row, which is where a closed
                            // single run is written.
                            index = cptpos - 1;

                            // Points changed, so the previous run of equal points is closed. A run
                            // of one team takes the position just before this row; a longer run is
                            // sent to EgaliteClassement.
                            if (ptseq[cptpos] != ptseq[cptpos - 1])
                            {
                                // Worked run with points 8, 6, 4, 2: rows 2, 3 and 4 each close a
                                // single run and write positions 1, 2 and 3. The fourth team is
                                // written by the closing step at the end.
                                if (valEgalite == 1)
                                {
                                    command111.CommandText = "UPDATE DYN_classement_eurochallenge_saison_reguliere SET position=" + index + " WHERE idl=" + idl + " AND annee=" + Calculs.GetAnneeDebut() + " AND idt=" + ideq[index];
                                    command111.ExecuteNonQuery();
                                    dernierepose = index;
                                }
                                else
                                {
                                    #region egalite au niveau des points
                                    String t1 = "";
                                    String t2 = "";
                                    // The valEgalite tied teams enter the tie-break. ListeId and
                                    // Victoire are filled from index 1, like ideq.
                                    EgaliteClassement eg = new EgaliteClassement(valEgalite, idl, 1);
                                    // The run of valEgalite tied teams occupies positions cptpos -
                                    // valEgalite .. cptpos - 1.
                                    t1 = "equipe_home=" + ideq[cptpos - valEgalite];
                                    t2 = "equipe_away=" + ideq[cptpos - valEgalite];
                                    eg.ListeId[1] = ideq[cptpos - valEgalite];
                                    eg.Victoire[1] = 0;

                                    // Example: rows 2 and 3 are tied and row 4 is lower. cptpos 4
                                    // and valEgalite 2 put ideq[2] first, and the loop adds
                                    // ideq[3].
                                    for (int xx = cptpos - valEgalite + 1, vica = 2; xx < cptpos; xx++, vica++)
                                    {
                                        eg.ListeId[vica] = ideq[xx];
                                        eg.Victoire[vica] = 0;

                                        t1 += " OR equipe_home=" + ideq[xx];
                                        t2 += " OR equipe_away=" + ideq[xx];
                                    }

                                    command111 = new SqlCeCommand("", connev);
                                    // Selects played regular season matches in which both teams
                                    // belong to the tied run and the date is before the game date.
                                    command111.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat " +
                                    "WHERE competition_id=" + idl + " " + "AND type=0 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + t1 + ") AND (" + t2 + ") AND date<@date AND DYN_calendrier.archives=0";
                                    // The game date is passed as a parameter rather than written
                                    // into the SQL text.
                                    SqlCeParameter param111 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                    param111.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    command111.Parameters.Add(param111);
                                    IDataReader reader111 = command111.ExecuteReader();
                                    while (reader111.Read())
                                    {
                                        // sco1 belongs to this leg's home team and sco2 to its
                                        // away team.
                                        int sco1 = Convert.ToInt32(reader111["home_score"]);
                                        int sco2 = Convert.ToInt32(reader111["away_score"]);

                                        command111 = new SqlCeCommand("", connev);
                                        // Finds the return leg of the same pair and adds its
                                        // score, so each meeting is decided on the aggregate of
                                        // both legs. Each pair is counted once from each leg.
                                        command111.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat " +
                                        "WHERE competition_id=" + idl + " " + "AND type=0 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" + Convert.ToInt32(reader111["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(reader111["equipe_home"]) + " AND date<@date AND DYN_calendrier.archives=0";
                                        SqlCeParameter param222 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                        param222.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                        command111.Parameters.Add(param222);
                                        IDataReader reader222 = command111.ExecuteReader();
                                        while (reader222.Read())
                                        {
                                            // The return leg has the teams swapped, so its away
                                            // score is added to sco1. Example: A beats B 80-75 at
                                            // home and loses 70-78 away, so A totals 150 and B 153
                                            // and B gets the win. Reading the other leg gives B
                                            // the win again.
                                            sco1 += Convert.ToInt32(reader222["away_score"]);
                                            sco2 += Convert.ToInt32(reader222["home_score"]);
                                        }
                                        reader222.Dispose();
                                        // An aggregate tie goes to the away team of the leg being read.
                                        if (sco1 > sco2)
                                            eg.AjouterVictoire(Convert.ToInt32(reader111["equipe_home"]));
                                        else
                                            eg.AjouterVictoire(Convert.ToInt32(reader111["equipe_away"]));
                                    }
                                    reader111.Dispose();
                                    reader111 = null;
                                    // Sorting by head-to-head wins must come before the update
                                    // that writes the tied teams' positions.
                                    eg.TrierVictoires(connev);
                                    // The returned value becomes the last position written, and
                                    // the closing step at the end of the group builds on it.
                                    dernierepose = eg.UpdateClassementEurochallenge(connev, idl, command111, dernierepose, cpt2);
                                    #endregion

                                }

                                // The current row starts a new run of length 1.
                                valEgalite = 1;
                            }
                            else
                                valEgalite++;

                            // At the last row of the group, the final run still open has to be
                            // closed here, because no later row will trigger it.
                            if (cptpos == max && dernierepose != cptpos)
                            {
                                if (valEgalite == 1)
                                {
                                    // Worked end of 8, 6, 4, 2: dernierepose is 3, so it becomes 4
                                    // and the fourth team gets position 4.
                                    dernierepose++;
                                    command111.CommandText = "UPDATE DYN_classement_eurochallenge_saison_reguliere SET position=" + dernierepose + " WHERE idl=" + idl + " AND annee=" + Calculs.GetAnneeDebut() + " AND idt=" + ideq[dernierepose];
                                    command111.ExecuteNonQuery();
                                    // Set back to the previous row's position. With cptpos then 5,
                                    // the check after the loop stays silent.
                                    dernierepose = index;
                                }
                                else
                                {
                                    #region egalite au niveau des points
                                    String t1 = "";
                                    String t2 = "";
                                    EgaliteClassement eg = new EgaliteClassement(valEgalite, idl, 1);
                                    // When the tie includes the last team, the run ends at cptpos
                                    // itself, so it is shifted by one compared with the earlier
                                    // case.
                                    t1 = "equipe_home=" + ideq[cptpos + 1 - valEgalite];
                                    // Example 8, 6, 4, 4: at cptpos 4 with valEgalite 2, the run
                                    // starts at ideq[3] and the loop adds ideq[4].
                                    t2 = "equipe_away=" + ideq[cptpos + 1 - valEgalite];
                                    eg.ListeId[1] = ideq[cptpos + 1 - valEgalite];
                                    eg.Victoire[1] = 0;

                                    for (int xx = cptpos - valEgalite + 2, vica = 2; xx <= cptpos; xx++, vica++)
                                    {
                                        eg.ListeId[vica] = ideq[xx];
                                        eg.Victoire[vica] = 0;

                                        t1 += " OR equipe_home=" + ideq[xx];
                                        t2 += " OR equipe_away=" + ideq[xx];
                                    }

                                    command111 = new SqlCeCommand("", connev);
                                    command111.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat " +
                                    "WHERE competition_id=" + idl + " " + "AND type=0 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + t1 + ") AND (" + t2 + ") AND date<@date AND DYN_calendrier.archives=0";
                                    SqlCeParameter param1115 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                    param1115.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    command111.Parameters.Add(param1115);
                                    IDataReader reader111 = command111.ExecuteReader();
                                    while (reader111.Read())
                                    {
                                        int sco1 = Convert.ToInt32(reader111["home_score"]);
                                        int sco2 = Convert.ToInt32(reader111["away_score"]);

                                        command111 = new SqlCeCommand("", connev);
                                        command111.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat " +
                                        "WHERE competition_id=" + idl + " " + "AND type=0 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" + Convert.ToInt32(reader111["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(reader111["equipe_home"]) + " AND date<@date AND DYN_calendrier.archives=0";
                                        SqlCeParameter param2227 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                        param2227.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                        command111.Parameters.Add(param2227);
                                        IDataReader reader222 = command111.ExecuteReader();
                                        while (reader222.Read())
                                        {
                                            sco1 += Convert.ToInt32(reader222["away_score"]);
                                            sco2 += Convert.ToInt32(reader222["home_score"]);
                                        }
                                        reader222.Dispose();
                                        if (sco1 > sco2)
                                            eg.AjouterVictoire(Convert.ToInt32(reader111["equipe_home"]));
                                        else
                                            eg.AjouterVictoire(Convert.ToInt32(reader111["equipe_away"]));
                                    }
                                    reader111.Dispose();
                                    reader111 = null;
                                    eg.TrierVictoires(connev);
                                    dernierepose = eg.UpdateClassementEurochallenge(connev, idl, command111, dernierepose, cpt2);
                                    #endregion
                                }
                            }

                            cptpos++;
                        }
                        reader1.Dispose();

                        // A last placed position beyond the row count is only logged. The
                        // standings stay as written.
                        if (dernierepose > cptpos)
                        {
                            Monitoring.Exception(null, "Erreur creation classement Eurochallenge,div=" + cpt2 + ", idl=" + idl + ", pos" + cptpos + ", dernierepose=" + dernierepose);
                        }
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception("Probleme classement poule eurochallenge,", e);
                    }


                }
                // fin de la verif d'incohérence
            }
            catch (Exception e)
            {

                Monitoring.Exception("Probleme pour faire le classement de la saison régulière d'eurochallenge,", e);
            }

        }

        /// <summary>
        /// Met à jour le classement des poules du top 16
        /// </summary>
        public static void DoClassementTop16(SqlCeConnection connev)
        {

            try
            {
                #region variables


                int idl = id_eurochallenge;
                #endregion

                // Same steps as the regular season ranking, applied to top 16 groups 9 to 12.
                for (int cpt2 = 1; cpt2 <= 4; cpt2++)
                {
                    try
                    {
                        // Top 16 groups are stored as 9..12, so the loop index is offset by 8.
                        IDbCommand command1 = new SqlCeCommand("SELECT * FROM DYN_classement_eurochallenge_top16 WHERE idl=" + idl + " AND groupe=" + (cpt2 + 8) + " AND annee=" + Calculs.GetAnneeDebut() + " ORDER BY points DESC", connev);
                        IDataReader reader1 = command1.ExecuteReader();
                        int cptpos = 1;
                        int max = 4;
                        int points = 0;
                        int tmppoints = 0;
                        int tmpeq = 0;
                        int dernierepose = 0;
                        int valEgalite = 0;
                        // Indices 1 to 4 hold one group of 4, as in the regular season.
                        int[] ideq = new int[5];
                        int[] ptseq = new int[5];
                        int index = 0;
                        IDbCommand command111 = new SqlCeCommand("", connev);
                        while (reader1.Read())
                        {
                            if (cptpos == 1)
                            {
                                ideq[1] = Convert.ToInt32(reader1["idt"]);
                                tmppoints = Convert.ToInt32(reader1["points"]);
                                ptseq[1] = tmppoints;
                                valEgalite = 1;
                                cptpos++;
                                continue;
                            }

                            tmpeq = Convert.ToInt32(reader1["idt"]);
                            points = Convert.ToInt32(reader1["points"]);
                            ptseq[cptpos] = points;
                            ideq[cptpos] = tmpeq;
                            index = cptpos - 1;

                            if (ptseq[cptpos] != ptseq[cptpos - 1])
                            {
                                if (valEgalite == 1)
                                {
                                    // A single team is written at the previous row's position in
                                    // the top 16 table.
                                    command111.CommandText = "UPDATE DYN_classement_eurochallenge_top16 SET position=" + index + " WHERE idl=" + idl + " AND annee=" + Calculs.GetAnneeDebut() + " AND idt=" + ideq[index];
                                    command111.ExecuteNonQuery();
                                    dernierepose = index;
                                }
                                else
                                {
                                    #region egalite au niveau des points
                                    String t1 = "";
                                    String t2 = "";
                                    EgaliteClassement eg = new EgaliteClassement(valEgalite, idl, 1);
                                    t1 = "equipe_home=" + ideq[cptpos - valEgalite];
                                    t2 = "equipe_away=" + ideq[cptpos - valEgalite];
                                    eg.ListeId[1] = ideq[cptpos - valEgalite];
                                    eg.Victoire[1] = 0;

                                    for (int xx = cptpos - valEgalite + 1, vica = 2; xx < cptpos; xx++, vica++)
                                    {
                                        eg.ListeId[vica] = ideq[xx];
                                        eg.Victoire[vica] = 0;

                                        t1 += " OR equipe_home=" + ideq[xx];
                                        t2 += " OR equipe_away=" + ideq[xx];
                                    }

                                    command111 = new SqlCeCommand("", connev);
                                    // Type 1 restricts the head-to-head to top 16 matches, so
                                    // regular season meetings do not count.
                                    command111.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat " +
                                    "WHERE competition_id=" + idl + " " + "AND type=1 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + t1 + ") AND (" + t2 + ") AND date<@date AND DYN_calendrier.archives=0";
                                    SqlCeParameter param111 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                    param111.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    command111.Parameters.Add(param111);
                                    IDataReader reader111 = command111.ExecuteReader();
                                    while (reader111.Read())
                                    {
                                        int sco1 = Convert.ToInt32(reader111["home_score"]);
                                        int sco2 = Convert.ToInt32(reader111["away_score"]);

                                        command111 = new SqlCeCommand("", connev);
                                        command111.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat " +
                                        "WHERE competition_id=" + idl + " " + "AND type=1 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" + Convert.ToInt32(reader111["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(reader111["equipe_home"]) + " AND date<@date AND DYN_calendrier.archives=0";
                                        SqlCeParameter param222 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                        param222.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                        command111.Parameters.Add(param222);
                                        IDataReader reader222 = command111.ExecuteReader();
                                        while (reader222.Read())
                                        {
                                            sco1 += Convert.ToInt32(reader222["away_score"]);
                                            sco2 += Convert.ToInt32(reader222["home_score"]);
                                        }
                                        reader222.Dispose();
                                        if (sco1 > sco2)
                                            eg.AjouterVictoire(Convert.ToInt32(reader111["equipe_home"]));
                                        else
                                            eg.AjouterVictoire(Convert.ToInt32(reader111["equipe_away"]));
                                    }
                                    reader111.Dispose();
                                    reader111 = null;
                                    eg.TrierVictoires(connev);
                                    // The stored group number, cpt2 + 8, is passed to the update.
                                    dernierepose = eg.UpdateClassementEurochallengeTop16(connev, idl, command111, dernierepose, cpt2 + 8);
                                    #endregion

                                }

                                valEgalite = 1;
                            }
                            else
                                valEgalite++;

                            if (cptpos == max && dernierepose != cptpos)
                            {
                                if (valEgalite == 1)
                                {
                                    dernierepose++;
                                    command111.CommandText = "UPDATE DYN_classement_eurochallenge_top16 SET position=" + dernierepose + " WHERE idl=" + idl + " AND annee=" + Calculs.GetAnneeDebut() + " AND idt=" + ideq[dernierepose];
                                    command111.ExecuteNonQuery();
                                    dernierepose = index;
                                }
                                else
                                {
                                    #region egalite au niveau des points
                                    String t1 = "";
                                    String t2 = "";
                                    EgaliteClassement eg = new EgaliteClassement(valEgalite, idl, 1);
                                    t1 = "equipe_home=" + ideq[cptpos + 1 - valEgalite];
                                    t2 = "equipe_away=" + ideq[cptpos + 1 - valEgalite];
                                    eg.ListeId[1] = ideq[cptpos + 1 - valEgalite];
                                    eg.Victoire[1] = 0;

                                    for (int xx = cptpos - valEgalite + 2, vica = 2; xx <= cptpos; xx++, vica++)
                                    {
                                        eg.ListeId[vica] = ideq[xx];
                                        eg.Victoire[vica] = 0;

                                        t1 += " OR equipe_home=" + ideq[xx];
                                        t2 += " OR equipe_away=" + ideq[xx];
                                    }

                                    command111 = new SqlCeCommand("", connev);
                                    command111.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat " +
                                    "WHERE competition_id=" + idl + " " + "AND type=1 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + t1 + ") AND (" + t2 + ") AND date<@date AND DYN_calendrier.archives=0";
                                    SqlCeParameter param1115 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                    param1115.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    command111.Parameters.Add(param1115);
                                    IDataReader reader111 = command111.ExecuteReader();
                                    while (reader111.Read())
                                    {
                                        int sco1 = Convert.ToInt32(reader111["home_score"]);
                                        int sco2 = Convert.ToInt32(reader111["away_score"]);

                                        command111 = new SqlCeCommand("", connev);
                                        command111.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat " +
                                        "WHERE competition_id=" + idl + " " + "AND type=1 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" + Convert.ToInt32(reader111["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(reader111["equipe_home"]) + " AND date<@date AND DYN_calendrier.archives=0";
                                        SqlCeParameter param2227 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                        param2227.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                        command111.Parameters.Add(param2227);
                                        IDataReader reader222 = command111.ExecuteReader();
                                        while (reader222.Read())
                                        {
                                            sco1 += Convert.ToInt32(reader222["away_score"]);
                                            sco2 += Convert.ToInt32(reader222["home_score"]);
                                        }
                                        reader222.Dispose();
                                        if (sco1 > sco2)
                                            eg.AjouterVictoire(Convert.ToInt32(reader111["equipe_home"]));
                                        else
                                            eg.AjouterVictoire(Convert.ToInt32(reader111["equipe_away"]));
                                    }
                                    reader111.Dispose();
                                    reader111 = null;
                                    eg.TrierVictoires(connev);
                                    dernierepose = eg.UpdateClassementEurochallengeTop16(connev, idl, command111, dernierepose, cpt2 + 8);
                                    #endregion
                                }
                            }

                            cptpos++;
                        }
                        reader1.Dispose();

                        if (dernierepose > cptpos)
                        {
                            Monitoring.Exception(null, "Erreur creation classement Eurochallenge top 16,div=" + (8 + cpt2) + ", idl=" + idl + ", pos" + cptpos + ", dernierepose=" + dernierepose);
                        }
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception("Probleme pour la poule " + cpt2 + " eurochallenge top16,", e);
                    }


                }
                // fin de la verif d'incohérence
            }
            catch (Exception e)
            {

                Monitoring.Exception("Probleme pour faire le classement de la saison top16 d'eurochallenge,", e);
            }




        }
        /// <summary>
        /// Reads the final and third-place results and records places 1..4. It pays 200000 to the
        /// winner and 150000 to the runner-up, adjusts satisfaction for all four, gives trophies to
        /// the top two, and then generates the season's player awards.
        /// </summary>
        public static void DoClassementFinal(SqlCeConnection connev)
        {

            try
            {
                #region finale


                // The final is found by tour 1 and the season year.
                IDbCommand command2 = new SqlCeCommand("SELECT id_match FROM DYN_eurochallenge_final4 WHERE annee=" + Calculs.GetAnneeDebut() + " AND tour=1", connev);

                CalendrierMatch cm2 = Calendrier_SVC.RechercherMatchFromId(Convert.ToInt32(command2.ExecuteScalar()));
                command2.Dispose();


                int eq_gagnant = 0;
                int eq_perdant = 0;

                // Element 0 is the home score and element 1 the away score; they are compared
                // below.
                int[] scores = Calendrier_SVC.RechercherResultatMatch(cm2.match_id);
                int sc1 = scores[0];
                int sc2 = scores[1];

                // A drawn final counts as an away win.
                if (sc1 > sc2)
                {
                    eq_gagnant = cm2.equipeHome;
                    eq_perdant = cm2.equipeAway;
                }
                else
                {
                    eq_gagnant = cm2.equipeAway;
                    eq_perdant = cm2.equipeHome;
                }

                // Places 1 and 2 go into DYN_classement_final, the same table
                // GetQualifiesSREurochallenge reads league standings from, here under the cup's
                // own id.
                command2 = new SqlCeCommand("INSERT INTO DYN_classement_final (id_champ, id_equipe, position, annee_debut_championnat) VALUES("
                   + id_eurochallenge + ", " + eq_gagnant + ",1," + Calculs.GetAnneeDebut() + ")", connev);
                command2.ExecuteNonQuery();

                command2 = new SqlCeCommand("INSERT INTO DYN_classement_final (id_champ, id_equipe, position, annee_debut_championnat) VALUES("
                    + id_eurochallenge + ", " + eq_perdant + ",2," + Calculs.GetAnneeDebut() + ")", connev);
                command2.ExecuteNonQuery();


                // Prize money goes only to the final's two teams; the third-place game pays
                // nothing here.
                BPM2014.SVC.Equipes.Equipes_SVC.AjouterPrimeEquipe(eq_gagnant, 200000, id_eurochallenge, connev);
                BPM2014.SVC.Equipes.Equipes_SVC.AjouterPrimeEquipe(eq_perdant, 150000, id_eurochallenge, connev);

                // The satisfaction calls receive the place, from 1 to 4.
                BPM2014.SVC.Equipes.Satisfaction_SVC.modifierSatisfactionEurochallenge(eq_gagnant, 1, true);
                BPM2014.SVC.Equipes.Satisfaction_SVC.modifierSatisfactionEurochallenge(eq_perdant, 2, true);

                int annee_debut_championnat = Calculs.GetAnneeDebut();
                // Trophies go to places 1 and 2 only, each with the coach found for that team.
                BPM2014.SVC.Championnats.Trophée_SVC.AjouterUnNouveauTrophe(eq_gagnant, id_eurochallenge, 1, 0, 0, annee_debut_championnat, BPM2014.SVC.Coachs.Coachs_SVC.RechercherCoachIdEquipe(eq_gagnant),false);
                BPM2014.SVC.Championnats.Trophée_SVC.AjouterUnNouveauTrophe(eq_perdant, id_eurochallenge, 2, 0, 0, annee_debut_championnat, BPM2014.SVC.Coachs.Coachs_SVC.RechercherCoachIdEquipe(eq_perdant),false);

                int eq_gagnant1 = 0;
                int eq_perdant1 = 0;

                // The third-place game is found by tour 2.
                command2 = new SqlCeCommand("SELECT id_match FROM DYN_eurochallenge_final4 WHERE annee=" + Calculs.GetAnneeDebut() + " AND tour=2", connev);

                CalendrierMatch cm3 = Calendrier_SVC.RechercherMatchFromId(Convert.ToInt32(command2.ExecuteScalar()));
                scores = Calendrier_SVC.RechercherResultatMatch(cm3.match_id);
                sc1 = scores[0];
                sc2 = scores[1];

                // As in the final, a drawn score goes to the away team.
                if (sc1 > sc2)
                {
                    eq_gagnant1 = cm3.equipeHome;
                    eq_perdant1 = cm3.equipeAway;
                }
                else
                {
                    eq_gagnant1 = cm3.equipeAway;
                    eq_perdant1 = cm3.equipeHome;
                }

                command2 = new SqlCeCommand("INSERT INTO DYN_classement_final (id_champ, id_equipe, position, annee_debut_championnat) VALUES("
                  + id_eurochallenge + ", " + eq_gagnant1 + ",3," + Calculs.GetAnneeDebut() + ")", connev);
                command2.ExecuteNonQuery();

                command2 = new SqlCeCommand("INSERT INTO DYN_classement_final (id_champ, id_equipe, position, annee_debut_championnat) VALUES("
                   + id_eurochallenge + ", " + eq_perdant1 + ",4," + Calculs.GetAnneeDebut() + ")", connev);
                command2.ExecuteNonQuery();
                command2.Dispose();


                BPM2014.SVC.Equipes.Satisfaction_SVC.modifierSatisfactionEurochallenge(eq_gagnant1, 3, true);
                BPM2014.SVC.Equipes.Satisfaction_SVC.modifierSatisfactionEurochallenge(eq_perdant1, 4, true);

                // Runs after the four places are written.
                RecompensesJoueur.GenererRecompensesAnnee(connev, id_eurochallenge);


                #endregion


            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour générer le classement final de l'eurochallenge,", e);
            }


            // Called after the catch as well, so it also runs after a failure.
            Connexion_Bdd.SaveChangesCurrent();
        }


        #region fin de la phase d'un championnat

        /// <summary>
        /// The regular season is ranked before the top 16 is built from it.
        /// CreerCalendrierEurochallengeTop16 ranks again itself.
        /// </summary>
        public static void FinSaisonReguliere(SqlCeConnection connev)
        {

            DoClassementSaisonReguliere(connev);
            CreerCalendrierEurochallengeTop16(connev);

        }
        /// <summary>
        /// Top 16 groups must be ranked before the playoff pairings read positions 1 and 2.
        /// </summary>
        public static void FinTop16(SqlCeConnection connev)
        {
            DoClassementTop16(connev);
            // The playoff draw reads the positions 1 and 2 that DoClassementTop16 has just
            // written.
            CreerCalendrierEurochallengePlayoffs(connev);

        }

        /// <summary>
        /// The playoffs have no table to rank. The final four reads series wins directly.
        /// </summary>
        public static void FinPlayoffs(SqlCeConnection connev)
        {
            // Unlike the other two phase ends, no ranking call comes before this one.
            CreerCalendrierEurochallengeFinal4(connev);

        }



        #endregion
        #endregion
    }
}

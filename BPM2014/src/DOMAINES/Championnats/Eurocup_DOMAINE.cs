/*
 * Runs a club cup season as a chain of stages that pass work to each other through queued events.
 * CreerCalendrierEurocupSr fills the field and writes the first group stage. FinMatchEurocup
 * updates standings, or trims a playoff series, as each result comes in. FinSaisonReguliere and
 * FinTop16 rank groups and schedule the next stage, FinPlayoffs builds each further knockout round
 * and DoClassementFinal records the final. Each later stage reads rows that the stage before it
 * wrote to the DYN_ tables, keyed by competition id and season year, so the stages must run in
 * this order.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using Transverse;
using Transverse.Helper;
using WELVIVO;
using BPM2014_METIER;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Calendrier;
using BPM2014.Metier.Evenements;
using BPM2014.SVC;
using BPM2014.DAO;
using Memoire;
using Transverse.Constantes;
using BPM2014.DAO.Classements;
using BPM2014.DAO.Calendriers;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Coachs;
using BPM2014.DOMAINES.Championnats;
using BPM2014.SVC.Joueurs;

namespace BPM2014.DOMAINES.Championnats
{
    /// <summary>
    /// Runs the club cup season: draws the groups, schedules the group, second-round and knockout
    /// matches, records results, ranks each group with head-to-head tie-breaks and awards the final
    /// prizes. Everything is tied to CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, and most steps write
    /// straight to the DYN_ tables over an open SqlCeConnection.
    /// </summary>
    public class Eurocup_DOMAINE
    {
        public static int OngletCalendrier = 0, OngletClassement = 0;
        /// <summary>
        /// Shared by every caller in the process. FinMatchPlayoffs holds it from before its try
        /// block until after its catch, so playoff results are checked and trimmed one at a time.
        /// </summary>
        private static System.Threading.Mutex mut = new System.Threading.Mutex();

        /// <summary>
        /// Builds the group stage, with the Euroleague's regular season, so once its preliminary
        /// round is over. It adds the clubs coming out of that round, draws eight groups, writes an
        /// empty standings row per club, and schedules a double round robin. It then queues the
        /// end-of-stage event and records the SAISON_REGULIERE progress row. Nothing runs when the
        /// cup is not found.
        /// </summary>
        public static void CreerCalendrierEurocupSr()
        {
            // After PersisterUnMatch the new match's match_id is read to write the group link row,
            // so each match must be persisted before its link row is inserted.
            Calendrier_DAO cp = new Calendrier_DAO();
            // A connection opened just for this build. The qualification step, the standings
            // inserts, the link-row inserts and ChangerAvancement all use it.
            SqlCeConnection connev = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
            connev.Open();
            int championId = CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP;
            if (Championnats_SVC.RechercherChampionnatParId(championId) != null)
            {
                // Seeded from the clock, so each run draws different groups. rd is used only by
                // the draw loop.
                Random rd = new Random((int)DateTime.Now.Ticks);
                // dernier_match is the base date of the current round, dernier_match_tmp the base
                // date of the round before it, and dmf the latest date any match received after
                // shifting. All three start at DateTime.MinValue, so the first comparisons always
                // give way to real dates.
                DateTime dernier_match = new DateTime();
                DateTime dernier_match_tmp = new DateTime();
                DateTime dmf = new DateTime();
                Championnat champ = Championnats_SVC.RechercherChampionnatParId(championId);
                // Runs before nbequipes is counted, so the clubs it adds to the cup's team list
                // take part in the draw.
                GetQualifiesEurocupFromPrelimEuroleague(connev);
                // The anchor day is carried forward one year at a time until its year matches the
                // game's current year. If the game year is earlier than the anchor's year, the
                // anchor stays unchanged.
                DateTime d = new DateTime(2012, 10, 31, 1, 0, 0);
                while (d.Year < Memoire.Partie.Partie_Memoire.DateActuelle.Year)
                    d = d.AddYears(1);
                

                // Queued on the anchor day itself, before d is moved to a Wednesday.
                Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new Pronostic(), championId);

                try
                {
                    // Two legs: each pairing is played once at each club.
                    int nbjournees = 2;
                    // The group arithmetic assumes eight equal groups. With 32 clubs: 32 / 8 = 4
                    // clubs per group.
                    int nbequipes = champ.ListEquipes.Count;
                    // Matches per group per round. With 4 clubs it is 4 / 2 = 2. With fewer than
                    // 16 clubs it is 0, so no match is scheduled, but the standings rows are still
                    // written.
                    int m_par_journee = nbequipes / 8 / 2;
                    // Rounds per leg of a single round robin: 4 clubs need 4 - 1 = 3 rounds.
                    int nbpaires = nbequipes / 8 - 1;

                    // Moves forward to the first Wednesday on or after the anchor day.
                    while (d.DayOfWeek != DayOfWeek.Wednesday)
                        d = d.AddDays(1);
                    // A Wednesday falling on day 16 or later is set one week earlier. An earlier
                    // Wednesday is kept.
                    if (d.Day >= 16)
                        d = d.AddDays(-7);
                    // Steps whole weeks until the first round falls strictly after the current
                    // game date, so no match is scheduled in the past.
                    while (d <= Memoire.Partie.Partie_Memoire.DateActuelle)
                        d = d.AddDays(7);

                    // teamsucla is the list that ListEquipes returns. The draw removes clubs from
                    // it, and whatever is left becomes the eighth group.
                    List<int> teamsucla = champ.ListEquipes;
                    List<int> teamsclub = new List<int>();
                    List<int> teamsclubsec = new List<int>();
                    List<int> teamsoec = new List<int>();
                    List<int> teamsoecsec = new List<int>();
                    List<int> teamsliga = new List<int>();
                    List<int> teamsligasec = new List<int>();
                    List<int> teamssuper = new List<int>();
                    // Each pass moves one randomly chosen club into each of the seven lists. With
                    // 32 clubs the count goes 32, 25, 18, 11, 4, so every list ends with four
                    // clubs and teamsucla keeps the last four.
                    while (teamsucla.Count > 4)
                    {
                        // rd.Next(0, Count) gives an index from 0 to Count - 1. RemoveAt takes
                        // that club out of the pool, so it cannot be drawn twice.
                        int ll = rd.Next(0, teamsucla.Count);
                        teamsclub.Add(teamsucla[ll]);
                        teamsucla.RemoveAt(ll);
                        ll = rd.Next(0, teamsucla.Count);
                        teamsclubsec.Add((int)teamsucla[ll]);
                        teamsucla.RemoveAt(ll);
                        ll = rd.Next(0, teamsucla.Count);
                        teamsoec.Add((int)teamsucla[ll]);
                        teamsucla.RemoveAt(ll);
                        ll = rd.Next(0, teamsucla.Count);
                        teamsoecsec.Add((int)teamsucla[ll]);
                        teamsucla.RemoveAt(ll);
                        ll = rd.Next(0, teamsucla.Count);
                        teamsliga.Add((int)teamsucla[ll]);
                        teamsucla.RemoveAt(ll);
                        ll = rd.Next(0, teamsucla.Count);
                        teamsligasec.Add((int)teamsucla[ll]);
                        teamsucla.RemoveAt(ll);
                        ll = rd.Next(0, teamsucla.Count);
                        teamssuper.Add((int)teamsucla[ll]);
                        teamsucla.RemoveAt(ll);
                    }

                    // List order fixes the group number: list oo becomes group oo + 1. The pairing
                    // arrays built later use the same order, so groupe in the link rows matches
                    // groupe in the standings rows.
                    List<List<int>> lld = new List<List<int>>() { teamsclub, teamsclubsec, teamsoec, teamsoecsec, teamsliga, teamsligasec, teamssuper, teamsucla };
                    for (int oo = 0; oo < lld.Count; oo++)
                    {
                        for (int pp = 0; pp < lld[oo].Count; pp++)
                        {
                            // Each club starts with zero wins, losses and points, and its draw
                            // order as a provisional position. These rows are keyed by
                            // GetAnneeDebut(), whereas the match link rows store the calendar year
                            // of the current date.
                            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO DYN_classement_eurocup_saison_reguliere (idl, idt, position, victoire, defaite, points, groupe, annee) VALUES(" + championId + ", " + lld[oo][pp] + ", " + (pp + 1) + ",0,0,0," + (oo + 1) + ", " + Calculs.GetAnneeDebut() + ")", connev);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }
                    }
                    
                    // aa is the leg. Leg 2 replays leg 1 with home and away reversed, through the
                    // parity test on (i + aa - 1) and on (bb + aa - 1).
                    if (m_par_journee > 0)
                        for (int aa = 1; aa <= nbjournees; aa++)
                        {

                            // bb is the round within the current leg, from 1 to nbpaires.
                            for (int bb = 1; bb <= nbpaires; bb++)
                            {
                                // Rounds are a week apart: round bb is set 7 * (bb - 1) days after
                                // d.
                                int difj = (7 * (bb - 1));
                                dernier_match = d.AddDays(difj);
                                // In leg 2 the computed date falls on or before the previous
                                // round, so the round moves to a week after it instead. With 3
                                // rounds per leg, leg 1 uses d, d+7 and d+14, and leg 2 then uses
                                // d+21, d+28 and d+35.
                                if (dernier_match_tmp > dernier_match)
                                    dernier_match = dernier_match_tmp.AddDays(7);
                                // Covers the equal case, so two rounds never share a base date.
                                if (dernier_match_tmp >= dernier_match)
                                    dernier_match = dernier_match_tmp.AddDays(7);
                                dernier_match_tmp = dernier_match;

                                // One slot per match of the round. For each of the eight groups,
                                // ha to hh hold the rotated clubs that face the partners picked in
                                // the slot loop.
                                int[] ha = new int[m_par_journee];
                                int[] hb = new int[m_par_journee];
                                int[] hc = new int[m_par_journee];
                                int[] hd = new int[m_par_journee];
                                int[] he = new int[m_par_journee];
                                int[] hf = new int[m_par_journee];
                                int[] hg = new int[m_par_journee];
                                int[] hh = new int[m_par_journee];

                                int pos = 0;
                                int index_final = 0;
                                // Circle-method rotation: club 0 of each group stays fixed and the
                                // others turn by one place each round. ip = a + bb, and an index
                                // of 4 or more (with four clubs) wraps by subtracting 3, which
                                // skips index 0. Round 1 gives ip 1 and 2, round 2 gives 2 and 3,
                                // and round 3 gives 3 and then 4 - 3 = 1.
                                for (int a = 0; a < m_par_journee; a++)
                                {
                                    int ip = a + bb;
                                    if (ip >= (nbequipes / 8))
                                        ip -= nbequipes / 8 - 1;
                                    ha[a] = (int)teamsclub[ip];
                                    hb[a] = (int)teamsclubsec[ip];
                                    hc[a] = (int)teamsoec[ip];
                                    hd[a] = (int)teamsoecsec[ip];
                                    he[a] = (int)teamsliga[ip];
                                    hf[a] = (int)teamsligasec[ip];
                                    hg[a] = (int)teamssuper[ip];
                                    hh[a] = (int)teamsucla[ip];
                                    index_final = ip;
                                }
                                // pos is the last rotated index. The partners of the ha to hh
                                // clubs are counted from it.
                                pos = index_final;

                                // i walks the match slots from the last down to 0. Slot 0 always
                                // involves the fixed club at index 0.
                                int i = m_par_journee - 1;
                                int j = 1;

                                while (i >= 0)
                                {
                                    // j is 1 for the highest i and grows by one as i falls.
                                    j = m_par_journee - i;
                                    int id1 = 0;
                                    int id2 = 0;
                                    int id3 = 0;
                                    int id4 = 0;
                                    int id5 = 0;
                                    int id6 = 0;
                                    int id7 = 0;
                                    int id8 = 0;
                                    if (i == 0)
                                    {
                                        id1 = (int)teamsclub[0];
                                        id2 = (int)teamsclubsec[0];
                                        id3 = (int)teamsoec[0];
                                        id4 = (int)teamsoecsec[0];
                                        id5 = (int)teamsliga[0];
                                        id6 = (int)teamsligasec[0];
                                        id7 = (int)teamssuper[0];
                                        id8 = (int)teamsucla[0];
                                    }
                                    else
                                    {
                                        // The partner sits j places after pos, wrapping like ip.
                                        // With four clubs, round 1 has pos 2: slot 1 pairs index 3
                                        // with ha[1] = index 2, and slot 0 pairs 0 with 1. Round 2
                                        // gives 1-3 and 0-2, and round 3 gives 2-1 and 0-3, so
                                        // every pair meets once per leg.
                                        int id = pos + j;
                                        if (pos + j >= (nbequipes / 8))
                                            id = pos + j - (nbequipes / 8 - 1);
                                        id1 = (int)teamsclub[(int)id];
                                        id2 = (int)teamsclubsec[(int)id];
                                        id3 = (int)teamsoec[(int)id];
                                        id4 = (int)teamsoecsec[(int)id];
                                        id5 = (int)teamsliga[(int)id];
                                        id6 = (int)teamsligasec[(int)id];
                                        id7 = (int)teamssuper[(int)id];
                                        id8 = (int)teamsucla[(int)id];
                                    }


                                    // id1b to id8b are the rotated clubs stored for slot i, one
                                    // per group, in group order.
                                    int id1b = ha[i];
                                    int id2b = hb[i];
                                    int id3b = hc[i];
                                    int id4b = hd[i];
                                    int id5b = he[i];
                                    int id6b = hf[i];
                                    int id7b = hg[i];
                                    int id8b = hh[i];



                                    int ta1 = 0; int ta2 = 0;
                                    int tb1 = 0; int tb2 = 0;
                                    int tc1 = 0; int tc2 = 0;
                                    int td1 = 0; int td2 = 0;
                                    int te1 = 0; int te2 = 0;
                                    int tf1 = 0; int tf2 = 0;
                                    int tg1 = 0; int tg2 = 0;
                                    int th1 = 0; int th2 = 0;
                                    // Home side for the fixed club alternates by (bb + aa - 1), for
                                    // the other pairings by (i + aa - 1), so changing leg flips
                                    // every pairing.
                                    if (i == 0)
                                    {
                                        // Example: in leg 1, round 1, (1 + 1 - 1) = 1 is odd, so
                                        // club 0 is named first (home). In leg 2, round 1, the sum
                                        // is 2 and the rotated club hosts instead.
                                        if ((bb + aa - 1) % 2 != 0)
                                        {
                                            ta1 = id1;
                                            ta2 = id1b;

                                            tb1 = id2;
                                            tb2 = id2b;

                                            tc1 = id3;
                                            tc2 = id3b;

                                            td1 = id4;
                                            td2 = id4b;

                                            te1 = id5;
                                            te2 = id5b;

                                            tf1 = id6;
                                            tf2 = id6b;

                                            tg1 = id7;
                                            tg2 = id7b;

                                            th1 = id8;
                                            th2 = id8b;

                                        }
                                        else
                                        {
                                            ta1 = id1b;
                                            ta2 = id1;

                                            tb1 = id2b;
                                            tb2 = id2;

                                            tc1 = id3b;
                                            tc2 = id3;

                                            td1 = id4b;
                                            td2 = id4;

                                            te1 = id5b;
                                            te2 = id5;

                                            tf1 = id6b;
                                            tf2 = id6;

                                            tg1 = id7b;
                                            tg2 = id7;

                                            th1 = id8b;
                                            th2 = id8;
                                        }
                                    }
                                    else
                                    {
                                        // For slot 1 in leg 1, ox = 1 is odd, so the club at the
                                        // wrapped index hosts. Leg 2 makes ox even and swaps the
                                        // sides.
                                        int ox = (i + aa - 1);

                                        if (ox % 2 != 0)
                                        {
                                            ta1 = id1;
                                            ta2 = id1b;

                                            tb1 = id2;
                                            tb2 = id2b;

                                            tc1 = id3;
                                            tc2 = id3b;

                                            td1 = id4;
                                            td2 = id4b;

                                            te1 = id5;
                                            te2 = id5b;

                                            tf1 = id6;
                                            tf2 = id6b;

                                            tg1 = id7;
                                            tg2 = id7b;

                                            th1 = id8;
                                            th2 = id8b;
                                        }
                                        else
                                        {
                                            ta1 = id1b;
                                            ta2 = id1;

                                            tb1 = id2b;
                                            tb2 = id2;

                                            tc1 = id3b;
                                            tc2 = id3;

                                            td1 = id4b;
                                            td2 = id4;

                                            te1 = id5b;
                                            te2 = id5;

                                            tf1 = id6b;
                                            tf2 = id6;

                                            tg1 = id7b;
                                            tg2 = id7;

                                            th1 = id8b;
                                            th2 = id8;

                                        }
                                    }
                                    // orh1 holds the first-named (home) club of each group's match
                                    // and orh2 its opponent, in group order 1 to 8.
                                    int[] orh1 = new int[] { ta1, tb1, tc1, td1, te1, tf1, tg1, th1 };
                                    int[] orh2 = new int[] { ta2, tb2, tc2, td2, te2, tf2, tg2, th2 };

                                    // jj is both the group index and, plus one, the groupe value
                                    // stored in the link row.
                                    for (int jj = 0; jj < (orh1.Length); jj++)
                                    {
                                        DateTime ee = new DateTime();
                                        DateTime nj = dernier_match;
                                        // Groups 5 to 8 play the day after groups 1 to 4.
                                        if (jj > 3)
                                            nj = nj.AddDays(1);
                                        // DecalerMatch may move the date. The returned date is the
                                        // one stored, and the latest such date feeds the
                                        // end-of-stage event.
                                        ee = MemoireService.DecalerMatch(championId, orh1[jj], orh2[jj], nj, 0, 1);
                                        if (dmf.CompareTo(ee) < 0)
                                            dmf = ee;
                                        try
                                        {
                                            // Match day number across both legs. With 3 rounds per
                                            // leg, leg 2 round 1 is 1 + 3 = 4, so days run from 1
                                            // to 6.
                                            int m = (bb + ((aa - 1) * nbpaires));
                                            // Scores and the other numeric fields start at zero.
                                            // FinMatchEurocup later routes this match's result by
                                            // the type given here.
                                            CalendrierMatch newMatch = new CalendrierMatch(championId, orh1[jj], orh2[jj], ee, 0, 0, 0, 0, m, 0, (int)TYPE_CALENDRIER_MATCH.EUROCUP_SAISON_REGULIERE);
                                            cp.PersisterUnMatch(ref newMatch);
                                            // Links the new match to its group, so the ranking can
                                            // filter games by groupe.
                                            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO DYN_eurocup_saison_reguliere (id_match, groupe, annee) VALUES(" + newMatch.match_id + ", " + (jj + 1) + ", " + Memoire.Partie.Partie_Memoire.DateActuelle.Year + ")", connev);
                                            cmd.ExecuteNonQuery();
                                            cmd.Dispose();

                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure is logged and only that match is skipped.
                                            // The rest of the round is still written.
                                            Monitoring.Exception("Erreur Insertion DYN calendrier eurocup SR", ex);
                                        }
                                    }
                                    // Moves to the next lower slot. The loop ends after slot 0.
                                    i--;
                                }

                            }
                            // Runs once, after the second leg is fully scheduled, so dmf already
                            // holds the latest match date of the stage.
                            if (aa == nbjournees)
                            {
                                // The end-of-stage event is set five days after the last match.
                                dmf = dmf.AddDays(5);
                                Evenements_SVC.AjouterEvenement(0, dmf.Day, dmf.Month, dmf.Year, new FinSaisonReguliereEurocup(), championId);

                                // Records SAISON_REGULIERE as the cup's progress.
                                // DoClassementEurocup switches on a progress value using this same
                                // constant.
                                Phases_DOMAINE.ChangerAvancement(connev, championId, (int)(FinMatchsEurocup.SAISON_REGULIERE));
                            }

                            
                        }

                    // Commits the current context's pending changes once every match is written.
                    // An exception earlier in the build skips this call.
                    Connexion_Bdd.SaveChangesCurrent();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour generer la saison régulière d'eurocup, ", ex);
                }
                connev.Close();
            }
        }

        /// <summary>
        /// Builds the second group stage from the first stage's top two of each group: four groups
        /// of four, numbered 9 to 12, each played as a double round robin with the same rotation as
        /// the first stage. Every club receives 120000 on entry. Progress is set to TOP_16 once
        /// both legs are scheduled, and an end event is queued five days after the last match.
        /// DoClassementSaisonReguliere must already have written the final positions.
        /// </summary>
        private static void CreerCalendrierEurocupTop16(SqlCeConnection connev)
        {
            

            // Any exception ends the whole build and is logged. Rows already written stay, and
            // SaveChangesCurrent is skipped.
            try
            {
                Calendrier_DAO cp = new Calendrier_DAO();
                int championId = CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP;
                Random rd = new Random((int)DateTime.Now.Ticks);
                DateTime dernier_match = new DateTime();
                DateTime dernier_match_tmp = new DateTime();
                DateTime dmf = new DateTime();
                // Season start year. It keys both the standings rows and the link rows of this
                // stage.
                int annee = Calculs.GetAnneeDebut();
                var curChamp = Championnats_SVC.RechercherChampionnatParId(championId);
                // The anchor day is carried forward one year at a time to the current game year.
                DateTime d = new DateTime(2012, 1, 9, 1, 0, 0);
                while (d.Year < Memoire.Partie.Partie_Memoire.DateActuelle.Year)
                    d = d.AddYears(1);

                int nbjournees = 2;

                // Each call reruns the four first-stage queries and returns one new group.
                // GetQualifiesTop16 describes how first and second places are spread.
                List<int> team1 = GetQualifiesTop16(connev, 0);
                List<int> team2 = GetQualifiesTop16(connev, 1);
                List<int> team3 = GetQualifiesTop16(connev, 2);
                List<int> team4 = GetQualifiesTop16(connev, 3);

                // Fixed at 16 clubs: 16 / 4 = 4 per group, 2 matches per group per round and 3
                // rounds per leg.
                int nbequipes = 16;
                int m_par_journee = nbequipes / 4 / 2;
                int nbpaires = nbequipes / 4 - 1;

                while (d.DayOfWeek != DayOfWeek.Wednesday)
                    d = d.AddDays(1);
                // From the anchor, the forward search reaches a Wednesday on day 9 to 15, so this
                // test holds and the first candidate moves one week earlier. The next loop then
                // pushes it past the current date.
                if (d.Day >= 2)
                    d = d.AddDays(-7);
                while (d <= Memoire.Partie.Partie_Memoire.DateActuelle)
                    d = d.AddDays(7);

               
                


                List<List<int>> lista = new List<List<int>>() { team1, team2, team3, team4 };
                for (int oo = 0; oo < lista.Count; oo++)
                {
                    for (int pp = 0; pp < lista[oo].Count; pp++)
                    {
                        // Groups are stored as 9 to 12 (oo + 9) so they stay apart from the first
                        // stage's 1 to 8. The link rows use jj + 9 in the same way.
                        SqlCeCommand cmd = new SqlCeCommand("INSERT INTO DYN_classement_eurocup_top16 (idl, idt, position, victoire, defaite, points, groupe, annee) VALUES(" + championId + ", " + lista[oo][pp] + ", " + (pp + 1) + ",0,0,0," + (oo + 9) + ", " + Calculs.GetAnneeDebut() + ")", connev);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        // Each of the 16 clubs receives 120000 as it enters this stage.
                        Equipes_SVC.AjouterPrimeEquipe(lista[oo][pp], 120000, championId, connev);
                    }
                }
                // With the fixed 16 clubs, m_par_journee is 2, so this test always passes.
                if (m_par_journee > 0)
                    for (int aa = 1; aa <= nbjournees; aa++)
                    {
                        for (int bb = 1; bb <= nbpaires; bb++)
                        {
                            // Same spacing as the first stage: rounds are a week apart, and leg 2
                            // starts a week after leg 1's last round.
                            int difj = (7 * (bb - 1));
                            dernier_match = d.AddDays(difj);
                            if (dernier_match_tmp > dernier_match)
                                dernier_match = dernier_match_tmp.AddDays(7);
                            if (dernier_match_tmp >= dernier_match)
                                dernier_match = dernier_match_tmp.AddDays(7);
                            dernier_match_tmp = dernier_match;

                            int[] ha = new int[m_par_journee];
                            int[] hb = new int[m_par_journee];
                            int[] hc = new int[m_par_journee];
                            int[] hd = new int[m_par_journee];

                            int pos = 0;
                            int index_final = 0;
                            // Same circle rotation as the first stage: index 0 stays fixed and
                            // indexes 1 to 3 turn, wrapping by subtracting 3.
                            for (int a = 0; a < m_par_journee; a++)
                            {
                                int ip = a + bb;
                                if (ip >= (nbequipes / 4))
                                    ip -= nbequipes / 4 - 1;
                                ha[a] = (int)team1[ip];
                                hb[a] = (int)team2[ip];
                                hc[a] = (int)team3[ip];
                                hd[a] = (int)team4[ip];
                                index_final = ip;
                            }
                            pos = index_final;

                            // Slots are filled from the last down to 0. Slot 0 always pairs index
                            // 0 with ha[0].
                            int i = m_par_journee - 1;
                            int j = 1;

                            while (i >= 0)
                            {
                                j = m_par_journee - i;
                                int id1 = 0;
                                int id2 = 0;
                                int id3 = 0;
                                int id4 = 0;
                                if (i == 0)
                                {
                                    id1 = (int)team1[0];
                                    id2 = (int)team2[0];
                                    id3 = (int)team3[0];
                                    id4 = (int)team4[0];
                                }
                                else
                                {
                                    // Partner index, wrapped as in the rotation. With four clubs,
                                    // round 1 pairs index 3 with 2 and index 0 with 1.
                                    int id = pos + j;
                                    if (id >= (nbequipes / 4))
                                        id = pos + j - (nbequipes / 4 - 1);
                                    id1 = (int)team1[(int)id];
                                    id2 = (int)team2[(int)id];
                                    id3 = (int)team3[(int)id];
                                    id4 = (int)team4[(int)id];

                                }


                                int id1b = ha[i];
                                int id2b = hb[i];
                                int id3b = hc[i];
                                int id4b = hd[i];

                                int ta1 = 0; int ta2 = 0;
                                int tb1 = 0; int tb2 = 0;
                                int tc1 = 0; int tc2 = 0;
                                int td1 = 0; int td2 = 0;
                                // The home side follows the same parity rules as the first stage,
                                // so leg 2 swaps every pairing.
                                if (i == 0)
                                {
                                    if ((bb + aa - 1) % 2 != 0)
                                    {
                                        ta1 = id1;
                                        ta2 = id1b;

                                        tb1 = id2;
                                        tb2 = id2b;

                                        tc1 = id3;
                                        tc2 = id3b;

                                        td1 = id4;
                                        td2 = id4b;


                                    }
                                    else
                                    {
                                        ta1 = id1b;
                                        ta2 = id1;

                                        tb1 = id2b;
                                        tb2 = id2;

                                        tc1 = id3b;
                                        tc2 = id3;

                                        td1 = id4b;
                                        td2 = id4;


                                    }
                                }
                                else
                                {
                                    int ox = (i + aa - 1);

                                    if (ox % 2 != 0)
                                    {
                                        ta1 = id1;
                                        ta2 = id1b;

                                        tb1 = id2;
                                        tb2 = id2b;

                                        tc1 = id3;
                                        tc2 = id3b;

                                        td1 = id4;
                                        td2 = id4b;
                                    }
                                    else
                                    {
                                        ta1 = id1b;
                                        ta2 = id1;

                                        tb1 = id2b;
                                        tb2 = id2;

                                        tc1 = id3b;
                                        tc2 = id3;

                                        td1 = id4b;
                                        td2 = id4;

                                    }
                                }
                                // One pairing per group, in group order 9 to 12.
                                int[] orh1 = new int[] { ta1, tb1, tc1, td1 };
                                int[] orh2 = new int[] { ta2, tb2, tc2, td2 };

                                for (int jj = 0; jj < (orh1.Length); jj++)
                                {
                                    DateTime ee = new DateTime();
                                    DateTime nj = dernier_match;
                                    // Groups 11 and 12 play the day after groups 9 and 10.
                                    if (jj > 1)
                                        nj = nj.AddDays(1);
                                    // The last argument here is the top-16 match type.
                                    ee = MemoireService.DecalerMatch(championId, orh1[jj], orh2[jj], nj, 0, (int)TYPE_CALENDRIER_MATCH.EUROCUP_TOP16);
                                    if (dmf.CompareTo(ee) < 0)
                                        dmf = ee;
                                    try
                                    {
                                        // Match day 1 to 6, as in the first stage.
                                        int numman = bb + ((aa - 1) * (nbpaires));
                                        CalendrierMatch newMatch = new CalendrierMatch(championId, orh1[jj], orh2[jj], ee, 0, 0, 0, 0, numman, 0, (int)TYPE_CALENDRIER_MATCH.EUROCUP_TOP16);
                                        cp.PersisterUnMatch(ref newMatch);
                                        // Links the match to groupe jj + 9, matching the standings
                                        // rows.
                                        SqlCeCommand cmd = new SqlCeCommand("INSERT INTO DYN_eurocup_top16 (id_match, groupe, annee) VALUES(" + newMatch.match_id + ", " + (jj + 9) + ", " + annee + ")", connev);
                                        cmd.ExecuteNonQuery();
                                        cmd.Dispose();

                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure is logged and only that match is skipped.
                                        Monitoring.Exception("Erreur Insertion DYN calendrier eurocup top16", ex);
                                    }
                                }
                                i--;
                            }
                            // Called once for each round scheduled, three times per leg.
                            global::BPM2014.partie_avancement.AvancementPlus2Delegate();
                        }
                        // Runs after leg 2 only, once dmf holds the latest date.
                        if (aa == nbjournees)
                        {
                            dmf = dmf.AddDays(5);
                            Evenements_SVC.AjouterEvenement(0, dmf.Day, dmf.Month, dmf.Year, new FinTop16Eurocup(), championId);
                            // Progress becomes TOP_16 as soon as the schedule exists.
                            // DoClassementEurocup ranks the top-16 groups for that value.
                            BPM2014.SVC.Championnats.Championnats_SVC.updateAvancementChampionnat(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, (int)FinMatchsEurocup.TOP_16);
                            global::BPM2014.partie_avancement.AvancementPlus1Delegate();
                        }
                        
                    }
                // Commits once both legs are written.
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour créer la phase top 16 de l'eurocup,",ex);
            }

        }

        /// <summary>
        /// Builds whichever knockout round comes next, chosen by the tour values that already have
        /// rows this season: tour 0 with four series, then tour 1 with two series, then tour 2 as a
        /// single final. Calling it again after a round finishes moves on, because that round's
        /// rows now exist. Tours 0 and 1 are scheduled as three games per series, and
        /// FinMatchPlayoffs later removes a third game that is not needed.
        /// </summary>
        private static void CreerCalendrierEurocupPlayoffs(SqlCeConnection connev)
        {
            try
            {
                Calendrier_DAO cp = new Calendrier_DAO();
                int championId = CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP;
                Random rd = new Random((int)DateTime.Now.Ticks);
                DateTime dernier_match = new DateTime();
                DateTime dmf = new DateTime();
                int annee = Calculs.GetAnneeDebut();
                DateTime d = new DateTime();

                // No tour 0 rows means tour 0 is built. Tour 0 rows with no tour 1 rows means tour
                // 1. Rows for both means the final, tour 2.
                IDbCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_eurocup_playoffs WHERE  annee=" + annee + " AND tour=" + 0, connev);
                int last_tour2 = 0;
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_eurocup_playoffs WHERE  annee=" + annee + " AND tour=" + 1, connev);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                        last_tour2 = 2;
                    else
                        last_tour2 = 1;
                }
                cmd.Dispose();

                var curChamp2 = Championnats_SVC.RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP);
                DateTime debutSaison = (Memoire.Partie.Partie_Memoire.DateActuelle);
                // Each round has its own anchor day, carried forward to the year GetAnneeDebut() +
                // 1.
                if (last_tour2 == 0)
                {
                    debutSaison = new DateTime(2012, 3, 6, 1, 0, 0);
                    while (debutSaison.Year < Calculs.GetAnneeDebut() + 1)
                        debutSaison = debutSaison.AddYears(1);
                }
                else if (last_tour2 == 1)
                {
                    debutSaison = new DateTime(2012, 3, 20, 1, 0, 0);
                    while (debutSaison.Year < Calculs.GetAnneeDebut() + 1)
                        debutSaison = debutSaison.AddYears(1);
                }
                else
                {
                    debutSaison = new DateTime(2012, 4, 13, 1, 0, 0);
                    while (debutSaison.Year < Calculs.GetAnneeDebut() + 1)
                        debutSaison = debutSaison.AddYears(1);
                }
                d = debutSaison;

                // The first game falls on the anchor's first Wednesday, pushed forward in whole
                // weeks past the current date.
                while (d.DayOfWeek != DayOfWeek.Wednesday)
                    d = d.AddDays(1);
                while (d <= Memoire.Partie.Partie_Memoire.DateActuelle)
                    d = d.AddDays(7);

                // Games per series: three for tours 0 and 1, one for the final.
                int count_m = 3;
                int[] equipe_home;
                int[] equipe_away;

                if (last_tour2 == 0)
                {


                    // Each list holds the top two of one top-16 group, with first place at index
                    // 0.
                    List<int> team1 = GetQualifiesPlayoffs(connev, 0);
                    List<int> team2 = GetQualifiesPlayoffs(connev, 1);
                    List<int> team3 = GetQualifiesPlayoffs(connev, 2);
                    List<int> team4 = GetQualifiesPlayoffs(connev, 3);
                    
                    // Pairings: the group 9 winner meets the group 11 runner-up, the group 10
                    // winner meets the group 12 runner-up, the group 11 winner meets the group 9
                    // runner-up, and the group 12 winner meets the group 10 runner-up. Array
                    // position aa becomes series number aa + 1.
                    equipe_home = new int[] { team1[0], team2[0], team3[0], team4[0] };
                    equipe_away = new int[] { team3[1], team4[1], team1[1], team2[1] };
                }
                else if (last_tour2 == 1)
                {
                    // Semi-final 1 takes the winners of tour 0 series 1 and 2. Semi-final 2 takes
                    // those of series 3 and 4.
                    List<int> team1 = GetQualifiesDemies(connev, 0, 0);
                    List<int> team2 = GetQualifiesDemies(connev, 1, 0);
                    equipe_home = new int[] {team1[0], team2[0] };
                    equipe_away = new int[] { team1[1], team2[1] };
                }
                else
                {
                    count_m = 1;
                    // The winners of tour 1 series 1 and 2 meet in the final.
                    List<int> team1 = GetQualifiesFinale(connev, 1);
                    equipe_home = new int[] { team1[0] };
                    equipe_away = new int[] { team1[1] };
                }
                // aa indexes the series. Both clubs receive 120000 each time a round is built for
                // them, so clubs that go further are paid again.
                for (int aa = 0; aa < equipe_home.Length; aa++)
                {
                    Equipes_SVC.AjouterPrimeEquipe(equipe_home[aa], 120000, championId, connev);
                    Equipes_SVC.AjouterPrimeEquipe(equipe_away[aa], 120000, championId, connev);
                    // Each series restarts from d, so all series of a round share the same game
                    // days.
                    dernier_match = d;

                    for (int bb = 1; bb <= count_m; bb++)
                    {
                        int id1 = equipe_home[aa];
                        int id1b = equipe_away[aa];

                        // Game 1 reverses the listed sides: the listed home club starts away, then
                        // hosts games 2 and 3.
                        if (bb == 1)
                        {
                            id1 = equipe_away[aa];
                            id1b = equipe_home[aa];
                        }

                        // Game 2 is six days after d and game 3 two days after game 2. With d a
                        // Wednesday, the games fall on Wednesday, Tuesday and Thursday, before any
                        // shift by DecalerMatch.
                        if (bb == 3)
                            dernier_match = dernier_match.AddDays(2);
                        else if (bb == 2)
                            dernier_match = d.AddDays(6);
                        

                        DateTime ee = MemoireService.DecalerMatch(championId, id1, id1b, dernier_match, 0, 0);
                        if (dmf.CompareTo(ee) < 0)
                            dmf = ee;
                        try
                        {
                            // match_nb is the game number within the series, 1 to 3.
                            // FinMatchPlayoffs reads it to know when a series can already be
                            // decided.
                            int m = (bb);
                            CalendrierMatch newMatch = new CalendrierMatch(championId, id1, id1b, ee, 0, 0, 0, 0, m, 0, (int)TYPE_CALENDRIER_MATCH.EUROCUP_PLAYOFFS);
                            cp.PersisterUnMatch(ref newMatch);
                            // match stores the series number and tour the round, so a series is
                            // identified by match, tour and annee together.
                            cmd = new SqlCeCommand("INSERT INTO DYN_eurocup_playoffs (id_match, match, match_nb, annee,tour) VALUES(" + newMatch.match_id + ", " + (aa + 1) + "," + m + ", " + annee + ", " + last_tour2 + ")", connev);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }
                        catch (Exception ex)
                        {
                            // A failed game is logged and the remaining games are still written.
                            Monitoring.Exception("Erreur Insertion DYN calendrier playoffs eurocup", ex);
                        }
                    }
                }
                // The follow-up event is set two days after the latest game scheduled.
                dmf = dmf.AddDays(2);
                // After the final, only the final ranking is queued. After tours 0 and 1, progress
                // is set to PLAYOFF_DEMIES and an end-of-round event is queued; FinPlayoffs calls
                // this method again to build the next round.
                if (last_tour2 == 2)
                    Evenements_SVC.AjouterEvenement(0, dmf.Day, dmf.Month, dmf.Year, new DoClassementFinalEurocup(), CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP);

                else
                {
                    BPM2014.SVC.Championnats.Championnats_SVC.updateAvancementChampionnat(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, (int)FinMatchsEurocup.PLAYOFF_DEMIES);
                    Evenements_SVC.AjouterEvenement(0, dmf.Day, dmf.Month, dmf.Year, new FinPlayOffsEurocup(), CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP);
                }
                
                global::BPM2014.partie_avancement.AvancementPlus1Delegate();
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour créer la phase playoffs de l'eurocup,", ex);
            }
        }

        /// <summary>
        /// Fills the cup champID (this one unless told) from last season's final league tables. Each
        /// competition in ids gives its top multidiv clubs, with a total cap of missingq. A club is
        /// skipped if its id is not positive, the club is not found, it is already in that cup or
        /// the Euroleague, or it is in equipes.
        /// </summary>
        public static void GetQualifiesSREurocup(SqlCeConnection connev, List<int> equipes, int champID = CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, int missingq = 32)
        {
            try
            {
                
                int nbqualifs = 0;
                // Standings come from the season that started the year before the current date's
                // year.
                var anneedeb = Memoire.Partie.Partie_Memoire.DateActuelle.Year - 1;
                List<int> ids = new List<int>();
                List<int> multidiv = new List<int>();


                // curChamp is the cup being filled and curChamp2 the ID_EUROLEAGUE competition.
                // Clubs already in either one are skipped.
                Championnat curChamp = Championnats_SVC.RechercherChampionnatParId(champID);
                Championnat curChamp2 = Championnats_SVC.RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROLEAGUE);
                if (curChamp != null)
                {
                    // Parallel lists: ids[k] names a competition in DYN_classement_final, and
                    // multidiv[k] says how many of its top places qualify. The places add up to
                    // 25, and the back-fill stops at the smaller of that total and missingq.
                    ids.Add(11);
                    multidiv.Add(2);
                    ids.Add(10);
                    multidiv.Add(1);
                    ids.Add(16);
                    multidiv.Add(1);
                    ids.Add(25);
                    multidiv.Add(1);
                    ids.Add(45);
                    multidiv.Add(1);
                    ids.Add(24);
                    multidiv.Add(2);
                    ids.Add(19);
                    multidiv.Add(1);
                    ids.Add(41);
                    multidiv.Add(1);
                    ids.Add(12);
                    multidiv.Add(1);
                    ids.Add(21);
                    multidiv.Add(2);
                    ids.Add(20);
                    multidiv.Add(3);
                    ids.Add(2);
                    multidiv.Add(2);
                    ids.Add(5);
                    multidiv.Add(3);
                    ids.Add(40);
                    multidiv.Add(2);
                    ids.Add(54);
                    multidiv.Add(1);
                    ids.Add(56);
                    multidiv.Add(1);

                    // nbr counts the places owed by the competitions before mti, whether or not
                    // those competitions were found.
                    int nbr = 0;
                    for (int mti = 0; mti < ids.Count; mti++)
                    {
                        if (Championnats_SVC.RechercherChampionnatParId(ids[mti]) != null)
                        {
                            int multi = multidiv[mti];
                            // Places an earlier competition could not fill carry over. If 2 were
                            // owed and only 1 club qualified, the next competition's reach grows
                            // by 1.
                            if (nbqualifs < nbr)
                                multi += (nbr - nbqualifs);
                            // When earlier competitions already filled more places than they owed,
                            // this one is skipped in the first pass.
                            if (nbqualifs <= nbr)
                            {
                                // The top multi places of last season's final table, best first.
                                IDbCommand cmdinit = new SqlCeCommand("SELECT * FROM DYN_classement_final WHERE id_champ=" + ids[mti] + " AND annee_debut_championnat=" + anneedeb + " AND position <=" + multi + " ORDER BY position ASC", connev);
                                IDataReader reader = cmdinit.ExecuteReader();
                                while (reader.Read())
                                {
                                    int equipeid = (int)reader["id_equipe"];
                                    if (equipeid > 0 && Equipes_SVC.RechercherEquipeParId(equipeid) != null && !curChamp.IsEquipePresente(equipeid) && !curChamp2.IsEquipePresente(equipeid) && !Evenements_SVC.IsEquipePresente(equipes, equipeid))
                                    {
                                        int nbq = nbqualifs;
                                        // missingq caps the total. Once it is reached, remaining
                                        // rows are read but nothing more is added.
                                        if (nbq < missingq)
                                        {
                                            // The qualification is recorded for the year after
                                            // anneedeb.
                                            int annfin = anneedeb + 1;
                                            Calendrier_DAO.ajouterEquipeQualifieeCoupeEurope(champID, equipeid, annfin);
                                            // Adding to ListEquipes also makes later rows in this
                                            // same call see the club as already present.
                                            curChamp.ListEquipes.Add(equipeid);
                                            AfficherNotes_SVC.UpdateQualificationEurope(equipeid, champID);
                                            ++nbqualifs;
                                        }
                                    }
                                }
                                reader.Dispose();
                                cmdinit.Dispose();
                            }
                        }
                        // Example with the first two entries owing 2 and 1. For the first, nbr is
                        // 0 and places 1-2 are read. If one club is skipped, nbqualifs is 1 and
                        // nbr becomes 2, so the second owes 1 + 1 and also reads places 1-2.
                        nbr += multidiv[mti];
                    }

                    // index is the competition to visit next. nbt counts visits since the season
                    // last moved back.
                    int index = 0;
                    int nbt = 0;
                    // Back-fill: cycles through the competitions and widens each one's reach by
                    // one position per visit until the owed places (missingq at most) are filled.
                    // multidiv is changed in place, so the reach keeps growing.
                    while (Math.Min(nbr, missingq) > nbqualifs)
                    {
                        
                        
                        if (Championnats_SVC.RechercherChampionnatParId(ids[index]) != null)
                        {
                            if (nbqualifs < nbr)
                                multidiv[index]++;
                            // The wider reach reads one more place of the same table. Clubs taken
                            // earlier are now present in the cup and are skipped.
                            IDbCommand cmdinit = new SqlCeCommand("SELECT * FROM DYN_classement_final WHERE id_champ=" + ids[index] + " AND annee_debut_championnat=" + anneedeb + " AND position <=" + multidiv[index] + " ORDER BY position ASC", connev);
                            IDataReader reader = cmdinit.ExecuteReader();
                            while (reader.Read())
                            {
                                int equipeid = (int)reader["id_equipe"];
                                if (equipeid > 0 && Equipes_SVC.RechercherEquipeParId(equipeid) != null && !curChamp.IsEquipePresente(equipeid) && !curChamp2.IsEquipePresente(equipeid) && !Evenements_SVC.IsEquipePresente(equipes, equipeid))
                                {
                                    int nbq = nbqualifs;
                                    if (nbq < missingq)
                                    {
                                        // Uses the current year, which equals anneedeb + 1 only
                                        // until the look-back lowers anneedeb.
                                        int annfin = Memoire.Partie.Partie_Memoire.DateActuelle.Year;
                                        Calendrier_DAO.ajouterEquipeQualifieeCoupeEurope(champID, equipeid, annfin);
                                        curChamp.ListEquipes.Add(equipeid);
                                        AfficherNotes_SVC.UpdateQualificationEurope(equipeid, champID);
                                        ++nbqualifs;
                                    }
                                }
                            }
                            reader.Dispose();
                            cmdinit.Dispose();
                        }

                        // index wraps round the list, so each competition is visited again with
                        // its reach one place wider.
                        index++;
                        index = index % ids.Count;
                        nbt++;
                        // After 40 visits without filling the places, it looks one season further
                        // back. Once no season that far back has final standings, no club can come
                        // and the places left stay empty.
                        if (nbt == 40)
                        {
                            anneedeb--;
                            nbt = 0;
                            if (!ExisteClassementFinal(connev, anneedeb))
                                break;
                        }
                    }
                }
                
            }
            catch (Exception ex){ Monitoring.Exception("Probleme pour trouver les qualifiés à l'eurocup SR,",ex); };
        }

    
        /// <summary>
        /// True when some league has final standings for the season that started in annee.
        /// </summary>
        public static bool ExisteClassementFinal(SqlCeConnection connev, int annee)
        {
            // Scalaire is given the season year as the value of @idt.
            return Evenements_SVC.Scalaire(connev, "SELECT COUNT(*) FROM DYN_classement_final WHERE annee_debut_championnat=@idt", annee) > 0;
        }


        /// <summary>
        /// Moves the clubs that went out in tour 0 of the ID_EUROLEAGUE preliminary round into the
        /// cup. For each such match, each side missing from that competition's list is added to the
        /// cup's list, qualification table and notes. The two sides are checked separately, so a
        /// match whose clubs are both absent adds both.
        /// </summary>
        private static void GetQualifiesEurocupFromPrelimEuroleague(SqlCeConnection connev)
        {
            try
            {

                int champID = CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP;
                int anneDebut = Calculs.GetAnneeDebut();
                Championnat curChamp2 = Championnats_SVC.RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROLEAGUE);
                Championnat curChamp = Championnats_SVC.RechercherChampionnatParId(champID);
                // Tour 0 matches of this season's preliminary round.
                IDbCommand cmdinit2 = new SqlCeCommand("SELECT id_match FROM DYN_euroleague_preliminaire WHERE tour=0 AND annee=" + Calculs.GetAnneeDebut(), connev);
                IDataReader reader2 = cmdinit2.ExecuteReader();
                while (reader2.Read())
                {
                    int matchid = Convert.ToInt32(reader2["id_match"]);
                    CalendrierMatch cm = Calendrier_SVC.RechercherMatchFromId(matchid);
                    int idt = 0;
                    if (!curChamp2.IsEquipePresente(cm.equipeHome))
                    {
                        idt = cm.equipeHome;

                        // Recorded with the season start year, whereas GetQualifiesSREurocup uses
                        // the year after its standings season.
                        Calendrier_DAO.ajouterEquipeQualifieeCoupeEurope(champID, idt, anneDebut);
                        curChamp.ListEquipes.Add(idt);
                        AfficherNotes_SVC.UpdateQualificationEurope(idt, CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP);
                    }


                    if (!curChamp2.IsEquipePresente(cm.equipeAway))
                    {
                        idt = cm.equipeAway;

                         Calendrier_DAO.ajouterEquipeQualifieeCoupeEurope(champID, idt, anneDebut);

                        curChamp.ListEquipes.Add(cm.equipeAway);
                        AfficherNotes_SVC.UpdateQualificationEurope(idt, CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP);
                    }
                    
                }
                reader2.Dispose();
                  
            }
            catch (Exception ex) { Monitoring.Exception("Probleme pour qualifier les équipes déchues du tour préliminaire de l'euroleague,", ex); };
        }

        /// <summary>
        /// Builds one of the four top-16 groups from the first stage's top two. The group pairs
        /// 1/3, 2/4, 5/7 and 6/8 each feed two new groups, so each new group gets two winners and
        /// two runners-up from four different first-stage groups. groupe1 values 0 to 3 select t1
        /// to t4.
        /// </summary>
        private static List<int> GetQualifiesTop16(SqlCeConnection connev, int groupe1)
        {
            try
            {
                List<int> t1 = new List<int>();
                List<int> t2 = new List<int>();
                List<int> t3 = new List<int>();
                List<int> t4 = new List<int>();

                IDbCommand cmdinit = new SqlCeCommand("SELECT * FROM DYN_classement_eurocup_saison_reguliere WHERE idl=" + CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP + " AND (groupe=1 OR groupe=3) AND annee=" + Calculs.GetAnneeDebut() + " AND position<=2 ORDER BY position ASC", connev);
                IDataReader reader = cmdinit.ExecuteReader();
                while (reader.Read())
                {
                    // Position 2 is even and goes to t2, position 1 to t1. Rows arrive winners
                    // first, so t1 begins with the winners of groups 1 and 3, and one of them
                    // becomes the rotation's fixed club.
                    if ((int)reader["position"] % 2 == 0)
                        t2.Add((int)reader["idt"]);
                    else
                        t1.Add((int)reader["idt"]);

                }
                reader.Dispose();
                cmdinit.Dispose();
                IDbCommand cmdinit2 = new SqlCeCommand("SELECT * FROM DYN_classement_eurocup_saison_reguliere WHERE idl=" + CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP + " AND (groupe=2 OR groupe=4) AND annee=" + Calculs.GetAnneeDebut() + " AND position<=2 ORDER BY position ASC", connev);
                IDataReader reader2 = cmdinit2.ExecuteReader();
                while (reader2.Read())
                {
                    // Reversed for groups 2 and 4: winners go to t2 and runners-up to t1. t1 thus
                    // ends with two winners from groups 1/3 and two runners-up from groups 2/4.
                    if ((int)reader2["position"] % 2 == 0)
                        t1.Add((int)reader2["idt"]);
                    else
                        t2.Add((int)reader2["idt"]);

                }
                reader2.Dispose();
                cmdinit2.Dispose();


                IDbCommand cmdinit3 = new SqlCeCommand("SELECT * FROM DYN_classement_eurocup_saison_reguliere WHERE idl=" + CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP + " AND (groupe=5 OR groupe=7) AND annee=" + Calculs.GetAnneeDebut() + " AND position<=2 ORDER BY position ASC", connev);
                IDataReader reader3 = cmdinit3.ExecuteReader();
                while (reader3.Read())
                {
                    // Groups 5 and 7: winners go to t3 and runners-up to t4.
                    if ((int)reader3["position"] % 2 == 0)
                        t4.Add((int)reader3["idt"]);
                    else
                        t3.Add((int)reader3["idt"]);

                }
                reader3.Dispose();
                cmdinit3.Dispose();
                IDbCommand cmdinit4 = new SqlCeCommand("SELECT * FROM DYN_classement_eurocup_saison_reguliere WHERE idl=" + CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP + " AND (groupe=6 OR groupe=8) AND annee=" + Calculs.GetAnneeDebut() + " AND position<=2 ORDER BY position ASC", connev);
                IDataReader reader4 = cmdinit4.ExecuteReader();
                while (reader4.Read())
                {
                    // Groups 6 and 8 are reversed: winners go to t4 and runners-up to t3.
                    if ((int)reader4["position"] % 2 == 0)
                        t3.Add((int)reader4["idt"]);
                    else
                        t4.Add((int)reader4["idt"]);

                }
                reader4.Dispose();
                cmdinit4.Dispose();


                // Any groupe1 other than 0, 1 or 2 returns t4.
                return groupe1 == 0 ? t1 : (groupe1 == 1 ? t2 : (groupe1 == 2 ? t3 : t4));
            }
            catch (Exception ex) { Monitoring.Exception("Probleme pour trouver les qualifiés au top16 de l'eurocup,", ex); 
                return new List<int>();
            };
        }

        /// <summary>
        /// Returns the clubs placed first and second in top-16 group 9 + groupe1, with first place
        /// at index 0.
        /// </summary>
        private static List<int> GetQualifiesPlayoffs(SqlCeConnection connev, int groupe1)
        {
            try
            {
                List<int> t1 = new List<int>();
                

                int id_group = 9 + groupe1;
                IDbCommand cmdinit = new SqlCeCommand("SELECT * FROM DYN_classement_eurocup_top16 WHERE idl=" + CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP + " AND groupe=" + id_group + " AND position<=2 AND annee=" + Calculs.GetAnneeDebut() + " ORDER BY position ASC", connev);
                IDataReader reader = cmdinit.ExecuteReader();
                while (reader.Read())
                {
                    t1.Add((int)reader["idt"]);
                }

                reader.Dispose();
                cmdinit.Dispose();

                return t1;
            }
            catch (Exception ex) { Monitoring.Exception("Probleme pour trouver les qualifiés aux playoffs l'eurocup,", ex); 
                return new List<int>();
            }
        }


        /// <summary>
        /// Returns the two winners that feed semi-final demie, from series 2 * demie + 1 and 2 *
        /// demie + 2 of round tour. demie 0 reads series 1 and 2, and demie 1 reads series 3 and 4.
        /// </summary>
        private static List<int> GetQualifiesDemies(SqlCeConnection connev, int demie, int tour)
        {
            List<int> t1 = new List<int>();
            try
            {
                for (int a = 1; a <= 2; a++)
                {
                    int mm = a + (demie * 2);
                    // Only games that have a result are read, in match_id order.
                    IDbCommand cmdinit = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_eurocup_playoffs.id_match,DYN_resultat.home_score, DYN_resultat.away_score  FROM DYN_eurocup_playoffs, DYN_resultat, DYN_calendrier WHERE DYN_calendrier.match_id=DYN_eurocup_playoffs.id_match AND DYN_eurocup_playoffs.id_match IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match  = DYN_eurocup_playoffs.id_match AND DYN_eurocup_playoffs.tour=" + tour + " AND DYN_eurocup_playoffs.annee=" + Calculs.GetAnneeDebut() + " AND DYN_eurocup_playoffs.match=" + mm + " ORDER BY DYN_calendrier.match_id", connev);
                    IDataReader reader = cmdinit.ExecuteReader();
                    int nbvictoire = 0;
                    int nbdefaite = 0;
                    int[] equipes_match = new int[2];
                    
                    int iii = 0;
                    int[] scores = new int[2] { 0, 0 };
                    while (reader.Read())
                    {
                        // The first row fixes the reference pair: equipes_match[0] is its home
                        // club and equipes_match[1] its away club. Wins and points are then
                        // counted from equipes_match[0]'s side.
                        if (iii == 0)
                        {
                            equipes_match[0] = Convert.ToInt32(reader["equipe_home"]);
                            equipes_match[1] = Convert.ToInt32(reader["equipe_away"]);
                        }
                        int h_s = Convert.ToInt32(reader["home_score"]);
                        int a_s = Convert.ToInt32(reader["away_score"]);
                        // A home score above the away score is a home win. A level score falls to
                        // the away branch.
                        if (h_s > a_s)
                        {
                            if (equipes_match[0] == Convert.ToInt32(reader["equipe_home"]))
                            {
                                nbvictoire++;
                                scores[0] += h_s;
                                scores[1] += a_s;
                            }
                            else
                            {
                                nbdefaite++;
                                scores[1] += h_s;
                                scores[0] += a_s;
                            }
                        }
                        else
                        {
                            // Away win or level score: if the away club is equipes_match[1], the
                            // reference club lost; otherwise the reference club played away and
                            // won.
                            if (equipes_match[1] == Convert.ToInt32(reader["equipe_away"]))
                            {
                                nbdefaite++;
                                scores[0] += h_s;
                                scores[1] += a_s;
                            }
                            else
                            {
                                nbvictoire++;
                                scores[1] += h_s;
                                scores[0] += a_s;
                            }
                        }
                        iii++;
                    }
                    reader.Dispose();

                    // Equal wins are settled on aggregate points, and level points go to
                    // equipes_match[0]. Example: the reference club wins 80-75 and loses 70-78,
                    // giving 1 win each and 150 points against 153, so the other club goes
                    // through. With no results, both entries stay 0 and 0 is added.
                    if (nbvictoire == nbdefaite)
                    {
                        if (scores[0] >= scores[1])
                        {
                            t1.Add(equipes_match[0]);
                        }
                        else
                        {
                            t1.Add(equipes_match[1]);
                        }
                    }
                    else if (nbvictoire > nbdefaite)
                    {
                        t1.Add(equipes_match[0]);
                    }
                    else
                    {
                        t1.Add(equipes_match[1]);
                    }
                }
            }
            catch (Exception ex) { Monitoring.Exception("Probleme pour récupérer les équipes qualifiées pour les demies,", ex); };

            return t1;
        }

        /// <summary>
        /// Decides series the same way as GetQualifiesDemies, but always reads series 1 and 2 of
        /// round tour, one winner each. With tour 1 these are the two finalists. Rows are not
        /// ordered here, so the reference pair comes from whichever row is read first.
        /// </summary>
        private static List<int> GetQualifiesFinale(SqlCeConnection connev, int tour)
        {
            List<int> t1 = new List<int>();
            try
            {
                for (int a = 1; a <= 2; a++)
                {
                    IDbCommand cmdinit = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_eurocup_playoffs.id_match,DYN_resultat.home_score, DYN_resultat.away_score  FROM DYN_eurocup_playoffs, DYN_resultat, DYN_calendrier WHERE DYN_calendrier.match_id=DYN_eurocup_playoffs.id_match AND DYN_eurocup_playoffs.id_match IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match  = DYN_eurocup_playoffs.id_match AND DYN_eurocup_playoffs.tour=" + tour + " AND DYN_eurocup_playoffs.annee=" + Calculs.GetAnneeDebut() + " AND DYN_eurocup_playoffs.match=" + a, connev);
                    IDataReader reader = cmdinit.ExecuteReader();
                    int nbvictoire = 0;
                    int nbdefaite = 0;
                    int[] equipes_match = new int[2];
                    int iii = 0;
                    int[] scores = new int[2] { 0, 0 };
                    while (reader.Read())
                    {
                        if (iii == 0)
                        {
                            equipes_match[0] = Convert.ToInt32(reader["equipe_home"]);
                            equipes_match[1] = Convert.ToInt32(reader["equipe_away"]);
                        }
                        int h_s = Convert.ToInt32(reader["home_score"]);
                        int a_s = Convert.ToInt32(reader["away_score"]);
                        if (h_s > a_s)
                        {
                            if (equipes_match[0] == Convert.ToInt32(reader["equipe_home"]))
                            {
                                nbvictoire++;
                                scores[0] += h_s;
                                scores[1] += a_s;
                            }
                            else
                            {
                                nbdefaite++;
                                scores[1] += h_s;
                                scores[0] += a_s;
                            }
                        }
                        else
                        {
                            if (equipes_match[1] == Convert.ToInt32(reader["equipe_away"]))
                            {
                                nbdefaite++;
                                scores[0] += h_s;
                                scores[1] += a_s;
                            }
                            else
                            {
                                nbvictoire++;
                                scores[1] += h_s;
                                scores[0] += a_s;
                            }
                        }
                        iii++;
                    }
                    reader.Dispose();
                    if (nbvictoire == nbdefaite)
                    {
                        if (scores[0] >= scores[1])
                        {
                            t1.Add(equipes_match[0]);
                        }
                        else
                        {
                            t1.Add(equipes_match[1]);
                        }
                    }
                    else if (nbvictoire > nbdefaite)
                    {
                        t1.Add(equipes_match[0]);
                    }
                    else
                    {
                        t1.Add(equipes_match[1]);
                    }
                }
            }
            catch (Exception ex) { Monitoring.Exception("Probleme pour récupérer les équipes qualifiées pour les finales,", ex); };

            return t1;
        }

        /// <summary>
        /// Entry point for a finished cup match. The stored match type chooses which standings or
        /// series handler runs, and any other type does nothing. gagnant is the winning club's id.
        /// </summary>
        public static void FinMatchEurocup(int matchid, int gagnant)
        {
            try
            {
                // The match row supplies the type and both clubs, which the handlers receive with
                // the id and the winner.
                CalendrierMatch cm = Calendrier_SVC.RechercherMatchFromId(matchid);
                if (cm.type == (int)TYPE_CALENDRIER_MATCH.EUROCUP_SAISON_REGULIERE)
                {
                    FinMatchSaisonReguliere(matchid, cm, gagnant);

                }
                else if (cm.type == (int)TYPE_CALENDRIER_MATCH.EUROCUP_TOP16)
                {
                    FinMatchTop16(matchid, cm, gagnant);

                }
                else if (cm.type == (int)TYPE_CALENDRIER_MATCH.EUROCUP_PLAYOFFS)
                {
                    FinMatchPlayoffs(matchid, cm, gagnant);
                }
            }
            catch (Exception ex) {Monitoring.Exception("Probleme pour finir le match d'eurocup, ",ex); }
        }

        /// <summary>
        /// Once a series has at least two games played, removes its unplayed games when the series
        /// is decided: a club has two wins, or the aggregate points differ. So a third game is kept
        /// only when the first two leave the aggregate level.
        /// </summary>
        private static void FinMatchPlayoffs(int matchid, CalendrierMatch cm, int gagnant)
        {
            // Taken before the try. The outer catch swallows any exception, so ReleaseMutex is
            // always reached after WaitOne returns.
            mut.WaitOne();
            try
            {
                Calendrier_DAO cp = new Calendrier_DAO();
                int home = cm.equipeHome;
                int away = cm.equipeAway;
                int numman = 0;
                int playoff = 0;
                int tour = 0;
                // If no playoff link row is found, numman stays 0 and nothing is checked.
                DYN_eurocup_playoffs derMatch = Eurocup_Calendrier_DAO.RechercherMatchPlayoffsFromId(matchid);
                if (derMatch != null)
                {
                    numman = (int)derMatch.match_nb;
                    playoff = (int)derMatch.match;
                    tour = (int)derMatch.tour;
                }
                // Game 1 cannot decide a series, and the single-game final has match_nb 1, so only
                // games 2 and 3 lead to a check.
                if (numman >= 2)
                    try
                    {
                        int champId1 = cm.competitionId;
                        Championnat champ1 = Championnats_SVC.RechercherChampionnatParId(champId1);
                        int victoire = 2;
                        // A separate connection for this check, closed at the end of the inner
                        // try.
                        SqlCeConnection connevv = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                        connevv.Open();
                        // The series number repeats in each round, so the filter also takes the tour.
                        IDbCommand cmdd = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_eurocup_playoffs.id_match,DYN_resultat.home_score, DYN_resultat.away_score FROM DYN_eurocup_playoffs, DYN_resultat, DYN_calendrier WHERE DYN_calendrier.match_id=DYN_eurocup_playoffs.id_match  AND DYN_eurocup_playoffs.id_match IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match = DYN_calendrier.match_id  AND DYN_eurocup_playoffs.match=" + playoff + "  AND DYN_eurocup_playoffs.tour=" + tour + "  AND DYN_eurocup_playoffs.annee=" + Calculs.GetAnneeDebut(), connevv);
                        IDataReader r = cmdd.ExecuteReader();
                        // Counted from the side of the first row's home club, as in
                        // GetQualifiesDemies, with level scores treated as away wins.
                        int nbvictoire = 0;
                        int nbdefaite = 0;
                        int ii3 = 0;
                        int[] equipes_matchh = new int[2];
                        int[] scoress = new int[2] { 0, 0 };
                        while (r.Read())
                        {
                            if (ii3 == 0)
                            {
                                equipes_matchh[0] = Convert.ToInt32(r["equipe_home"]);
                                equipes_matchh[1] = Convert.ToInt32(r["equipe_away"]);
                            }
                            int h_s = Convert.ToInt32(r["home_score"]);
                            int a_s = Convert.ToInt32(r["away_score"]);
                            if (h_s > a_s)
                            {
                                if (equipes_matchh[0] == Convert.ToInt32(r["equipe_home"]))
                                {
                                    nbvictoire++;
                                    scoress[0] += h_s;
                                    scoress[1] += a_s;
                                }
                                else
                                {
                                    nbdefaite++;
                                    scoress[1] += h_s;
                                    scoress[0] += a_s;
                                }
                            }
                            else
                            {
                                
                                if (equipes_matchh[1] == Convert.ToInt32(r["equipe_away"]))
                                {
                                    nbdefaite++;
                                    scoress[0] += h_s;
                                    scoress[1] += a_s;
                                }
                                else
                                {
                                   
                                    nbvictoire++;
                                    scoress[1] += h_s;
                                    scoress[0] += a_s;
                                }
                            }
                            ii3++;


                        }
                        r.Dispose();
                        // Example: after games 1 and 2, with one win each and 160-158 on
                        // aggregate, the points differ and game 3 is removed; at 160-160 it stays.
                        // After game 3 no unplayed game remains, so nothing is deleted.
                        if (nbvictoire >= victoire || nbdefaite >= victoire || scoress[0] != scoress[1])
                        {
                            // Finds the series' games that have no result yet. Each is removed
                            // from the calendar and from the playoff link table.
                            IDbCommand cmdd20 = new SqlCeCommand("SELECT DYN_eurocup_playoffs.id_match, DYN_eurocup_playoffs.id  FROM DYN_eurocup_playoffs WHERE id_match NOT IN (SELECT id_match FROM DYN_resultat) AND DYN_eurocup_playoffs.match=" + playoff + " AND annee=" + Calculs.GetAnneeDebut(), connevv);
                            IDataReader rr20 = cmdd20.ExecuteReader();
                            while (rr20.Read())
                            {
                                int oo = Convert.ToInt32(rr20["id_match"]);
                                cp.SupprimerUnMatch(oo);
                                Eurocup_Calendrier_DAO.SupprimerMatchPlayoffsFromId((int)rr20["id"]);

                            }
                            rr20.Dispose();
                        }
                        connevv.Close();
                    }
                    catch (Exception ex) { Monitoring.Exception("Vérifier playoffs eurocup", ex); }

            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour la fin des matchs de playoffs eurocoupe",ex);
            }
            mut.ReleaseMutex();
        }

        private static void FinMatchSaisonReguliere(int matchid, CalendrierMatch cm, int gagnant)
        {
            int home = cm.equipeHome;
            int away = cm.equipeAway;
            // The loser is the home club when the winner is the away club. Otherwise the away club
            // takes the defeat, including when gagnant matches neither side.
            int p = gagnant == away ? home : away;
            Eurocup_Classement_DAO.UpdateClassementVictoireSR(gagnant);
            Eurocup_Classement_DAO.UpdateClassementDefaiteSR(p);
        }

        private static void FinMatchTop16(int matchid, CalendrierMatch cm, int gagnant)
        {
            int home = cm.equipeHome;
            int away = cm.equipeAway;
            // Same loser rule as the first stage, applied to the top-16 standings.
            int p = gagnant == away ? home : away;
            Eurocup_Classement_DAO.UpdateClassementVictoireTop16(gagnant);
            Eurocup_Classement_DAO.UpdateClassementDefaiteTop16(p);
        }


        /// <summary>
        /// The ranking must run first: the top-16 build reads the positions 1 and 2 it writes.
        /// </summary>
        public static void FinSaisonReguliere(SqlCeConnection connev)
        {
            DoClassementSaisonReguliere(connev);
            CreerCalendrierEurocupTop16(connev);
        }

        /// <summary>
        /// The top-16 ranking likewise comes before the playoff build, which reads top-16 positions
        /// 1 and 2.
        /// </summary>
        public static void FinTop16(SqlCeConnection connev)
        {
            DoClassementTop16(connev);
            CreerCalendrierEurocupPlayoffs(connev);
        }

        /// <summary>
        /// Builds the next knockout round. Which round depends on the tour rows already stored.
        /// </summary>
        public static void FinPlayoffs(SqlCeConnection connev)
        {
            CreerCalendrierEurocupPlayoffs(connev);
        }

        public static void DoClassementEurocup(SqlCeConnection connev)
        {
            try
            {
                // A missing row gives null, which Convert.ToInt32 turns into 0.
                SqlCeCommand cmd = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=" + CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP+"", connev);
                int avancement = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                // Only the two group phases are ranked here. Any other progress value does
                // nothing.
                switch (avancement)
	            {
                    case (int)FinMatchsEurocup.SAISON_REGULIERE:
                        DoClassementSaisonReguliere(connev);
		                break;
                   case (int)FinMatchsEurocup.TOP_16:
                        DoClassementTop16(connev);
                        break;
            }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour faire le classement de l'eurocup,",ex);
            }
            
        }

        /// <summary>
        /// Ranks each of the eight first-stage groups. Clubs are read by points, and each run of
        /// equal points is written either as a single position or, when tied, through an
        /// EgaliteClassement built from the tied clubs' head-to-head games. The walk is sized for
        /// four clubs per group, the size the draw gives with 32 clubs.
        /// </summary>
        private static void DoClassementSaisonReguliere(SqlCeConnection connev)
        {
            try
            {
                int champ = CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP;
                
                for (int div = 1; div <= 8; div++)
                {
                    // An error in one group is logged, and the next group is still ranked.
                    try
                    {

                        IDbCommand cmdinit = new SqlCeCommand("SELECT * FROM DYN_classement_eurocup_saison_reguliere WHERE idl=" + champ + " AND groupe=" + div + " AND annee=" + Calculs.GetAnneeDebut() + " ORDER BY points DESC", connev);
                        IDataReader reader = cmdinit.ExecuteReader();
                        // pos is the 1-based place of the row being read. nb is the group size at
                        // which the last run is closed.
                        int pos = 1;
                        int nb = 4;
                        int pts1 = 0;
                        int pts2 = 0;
                        int id2 = 0;
                        int position = 0;
                        // nb_same is the length of the current run of equal points. indexx is the
                        // last position written so far.
                        int nb_same = 0;
                        // 1-based arrays with index 0 unused, sized for four clubs.
                        int[] ids_team = new int[5];
                        int[] pts_team = new int[5];
                        int indexx = 0;
                        IDbCommand cmd = new SqlCeCommand("", connev);
                        while (reader.Read())
                        {
                            // The first row only opens a run.
                            if (pos == 1)
                            {
                                ids_team[1] = Convert.ToInt32(reader["idt"]);
                                pts1 = Convert.ToInt32(reader["points"]);
                                pts_team[1] = pts1;
                                nb_same = 1;
                                pos++;
                            }
                            else
                            {
                                id2 = Convert.ToInt32(reader["idt"]);
                                pts2 = Convert.ToInt32(reader["points"]);
                                pts_team[pos] = pts2;
                                ids_team[pos] = id2;
                                position = pos - 1;
                                // The points changed, so the run ending at place pos - 1 is closed
                                // now.
                                if (pts_team[pos] != pts_team[pos - 1])
                                {
                                    // A single club takes position pos - 1. Example with points 6,
                                    // 4, 4, 2: at pos 2 the 4 differs from the 6, so the first
                                    // club gets position 1.
                                    if (nb_same == 1)
                                    {
                                        cmd.CommandText = "UPDATE DYN_classement_eurocup_saison_reguliere SET position=" + position + " WHERE idl=" + champ + " AND annee=" + Calculs.GetAnneeDebut() + " AND idt=" + ids_team[position] + "";
                                        cmd.ExecuteNonQuery();
                                        indexx = position;
                                    }
                                    else
                                    {
                                        // A tied run covers places pos - nb_same to pos - 1.
                                        // Continuing the example, at pos 4 the 2 differs from the
                                        // 4 with nb_same at 2, so the clubs at places 2 and 3 are
                                        // tied.
                                        string sstr1 = "";
                                        string sstr2 = "";
                                        // ListeId and Victoire are filled from index 1, matching
                                        // the 1-based places.
                                        EgaliteClassement ec = new EgaliteClassement(nb_same, champ, 1);

                                        sstr1 = "equipe_home=" + ids_team[pos - nb_same];
                                        sstr2 = "equipe_away=" + ids_team[pos - nb_same];
                                        ec.ListeId[1] = ids_team[pos - nb_same];
                                        ec.Victoire[1] = 0;
                                        int iln = pos - nb_same + 1;
                                        int ossi = 2;
                                        while (iln < pos)
                                        {
                                            ec.ListeId[ossi] = ids_team[iln];
                                            ec.Victoire[ossi] = 0;
                                            sstr1 = sstr1 + " OR equipe_home=" + ids_team[iln];
                                            sstr2 = sstr2 + " OR equipe_away=" + ids_team[iln];
                                            iln++;
                                            ossi++;
                                        }
                                        cmd = new SqlCeCommand("", connev);
                                        // Games played before the current date in which both the
                                        // home and the away club belong to the tied set, filtered
                                        // on type=0, coupe=0 and archives=0.
                                        cmd.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + champ + " AND type=0 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + sstr1 + ") AND (" + sstr2 + ") AND date<@date AND DYN_calendrier.archives=0";

                                        SqlCeParameter dd = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                                        dd.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                        cmd.Parameters.Add(dd);

                                        IDataReader reader2 = cmd.ExecuteReader();
                                        // Each game is joined with its return leg (sides swapped),
                                        // and the aggregate over both legs decides which club gets
                                        // the head-to-head win. A level aggregate goes to the away
                                        // club of the game read. Each pair is read once from each
                                        // leg, so a clear aggregate winner is credited twice and a
                                        // level one splits one win each.
                                        while (reader2.Read())
                                        {
                                            int scoreh = Convert.ToInt32(reader2["home_score"]);
                                            int scorea = Convert.ToInt32(reader2["away_score"]);
                                            cmd = new SqlCeCommand("", connev);
                                            cmd.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + champ + " AND type=0 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" + Convert.ToInt32(reader2["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(reader2["equipe_home"]) + " AND date<@date AND DYN_calendrier.archives=0";

                                            SqlCeParameter dd2 = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                                            dd2.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                            cmd.Parameters.Add(dd2);

                                            IDataReader reader3 = cmd.ExecuteReader();
                                            while (reader3.Read())
                                            {
                                                // In the return game the same club plays away, so
                                                // its score is in the away column.
                                                scoreh += Convert.ToInt32(reader3["away_score"]);
                                                scorea += Convert.ToInt32(reader3["home_score"]);
                                            }
                                            reader3.Dispose();
                                            if (scoreh > scorea)
                                                ec.AjouterVictoire(Convert.ToInt32(reader2["equipe_home"]));
                                            else
                                                ec.AjouterVictoire(Convert.ToInt32(reader2["equipe_away"]));

                                        }
                                        reader2.Dispose();
                                        reader2 = null;
                                        // Orders the tied clubs by head-to-head wins.
                                        // UpdateClassementEurocup then writes their positions, and
                                        // its return value becomes indexx.
                                        ec.TrierVictoires(connev);
                                        indexx = ec.UpdateClassementEurocup(connev, champ, cmd, indexx, div);
                                    }
                                    // The current row starts a new run.
                                    nb_same = 1;
                                }
                                else
                                    nb_same++;
                                // At the last expected row, the final run is closed unless indexx
                                // already equals pos.
                                if (pos == nb && indexx != pos)
                                {
                                    // A lone last club: indexx moves one place on and that club is
                                    // written there. In the example, if the tie call returned 3,
                                    // the club with 2 points takes position 4.
                                    if (nb_same == 1)
                                    {
                                        indexx++;
                                        cmd.CommandText = "UPDATE DYN_classement_eurocup_saison_reguliere SET position=" + indexx + " WHERE idl=" + champ + " AND annee=" + Calculs.GetAnneeDebut() + " AND idt=" + ids_team[indexx] + "";
                                        cmd.ExecuteNonQuery();
                                        indexx = position;
                                    }
                                    else
                                    {
                                        // A tied final run spans places pos + 1 - nb_same to pos,
                                        // so it includes the current row. With all four clubs
                                        // level on points, nb_same reaches 4 and the whole group
                                        // goes through the tie-break.
                                        string sstr1 = "";
                                        string sstr2 = "";
                                        EgaliteClassement ec = new EgaliteClassement(nb_same, champ, 1);

                                        sstr1 = "equipe_home=" + ids_team[pos + 1 - nb_same];
                                        sstr2 = "equipe_away=" + ids_team[pos + 1 - nb_same];
                                        ec.ListeId[1] = ids_team[pos + 1 - nb_same];
                                        ec.Victoire[1] = 0;
                                        int iln = pos - nb_same + 2;
                                        int ossi = 2;
                                        while (iln <= pos)
                                        {
                                            ec.ListeId[ossi] = ids_team[iln];
                                            ec.Victoire[ossi] = 0;
                                            sstr1 = sstr1 + " OR equipe_home=" + ids_team[iln];
                                            sstr2 = sstr2 + " OR equipe_away=" + ids_team[iln];
                                            iln++;
                                            ossi++;
                                        }
                                        cmd = new SqlCeCommand("", connev);
                                        cmd.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + champ + " AND type=0 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + sstr1 + ") AND (" + sstr2 + ") AND date<@date AND DYN_calendrier.archives=0";

                                        SqlCeParameter dd = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                                        dd.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                        cmd.Parameters.Add(dd);
                                        IDataReader reader2 = cmd.ExecuteReader();


                                        while (reader2.Read())
                                        {
                                            int scoreh = Convert.ToInt32(reader2["home_score"]);
                                            int scorea = Convert.ToInt32(reader2["away_score"]);
                                            cmd = new SqlCeCommand("", connev);
                                            cmd.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + champ + " AND type=0 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" + Convert.ToInt32(reader2["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(reader2["equipe_home"]) + " AND date<@date AND DYN_calendrier.archives=0";

                                            SqlCeParameter dd2 = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                                            dd2.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                            cmd.Parameters.Add(dd2);
                                            IDataReader reader3 = cmd.ExecuteReader();
                                            while (reader3.Read())
                                            {
                                                scoreh += Convert.ToInt32(reader3["away_score"]);
                                                scorea += Convert.ToInt32(reader3["home_score"]);
                                            }
                                            reader3.Dispose();
                                            if (scoreh > scorea)
                                                ec.AjouterVictoire(Convert.ToInt32(reader2["equipe_home"]));
                                            else
                                                ec.AjouterVictoire(Convert.ToInt32(reader2["equipe_away"]));

                                        }
                                        reader2.Dispose();
                                        reader2 = null;
                                        ec.TrierVictoires(connev);
                                        indexx = ec.UpdateClassementEurocup(connev, champ, cmd, indexx, div);
                                    }
                                }

                                pos++;
                            }
                        }
                        reader.Dispose();
                        // An indexx beyond pos is logged without stopping the other groups.
                        if (indexx > pos)
                            Monitoring.Exception(null,"Erreur creation classement Eurocup," + "div=" + div + ", idl=" + champ + ", pos" + pos + ", dernierepose=" + indexx);
                    }
                    catch (Exception ex) { Monitoring.Exception("Probleme classement poule,",ex); }
                }

            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour faire le classement de la saison régulière d'eurocup,",ex);
            }

        }



        /// <summary>
        /// Runs the same walk as DoClassementSaisonReguliere over top-16 groups 9 to 12, filtering
        /// head-to-head games on type=1 and writing positions through UpdateClassementEurocupTop16.
        /// There is no per-group catch here, so an error stops the remaining groups.
        /// </summary>
        private static void DoClassementTop16(SqlCeConnection connev)
        {
            try
            {
                int champ = CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP;
                for (int div = 1; div <= 4; div++)
                {
                    // div 1 to 4 reads groupe div + 8.
                    IDbCommand cmdinit = new SqlCeCommand("SELECT * FROM DYN_classement_eurocup_top16 WHERE idl=" + champ + " AND groupe=" + (div + 8) + "   AND annee=" + Calculs.GetAnneeDebut() + " ORDER BY points DESC", connev);
                    IDataReader reader = cmdinit.ExecuteReader();
                    int pos = 1;
                    int nb = 4;
                    int pts1 = 0;
                    int pts2 = 0;
                    int id2 = 0;
                    int position = 0;
                    int nb_same = 0;
                    int[] ids_team = new int[5];
                    int[] pts_team = new int[5];
                    int indexx = 0;
                    IDbCommand cmd = new SqlCeCommand("", connev);
                    while (reader.Read())
                    {
                        if (pos == 1)
                        {
                            ids_team[1] = Convert.ToInt32(reader["idt"]);
                            pts1 = Convert.ToInt32(reader["points"]);
                            pts_team[1] = pts1;
                            nb_same = 1;
                            pos++;
                        }
                        else
                        {
                            id2 = Convert.ToInt32(reader["idt"]);
                            pts2 = Convert.ToInt32(reader["points"]);
                            pts_team[pos] = pts2;
                            ids_team[pos] = id2;
                            position = pos - 1;
                            if (pts_team[pos] != pts_team[pos - 1])
                            {
                                if (nb_same == 1)
                                {
                                    cmd.CommandText = "UPDATE DYN_classement_eurocup_top16 SET position=" + position + " WHERE idl=" + champ + " AND annee=" + Calculs.GetAnneeDebut() + " AND idt=" + ids_team[position] + "";
                                    cmd.ExecuteNonQuery();
                                    indexx = position;
                                }
                                else
                                {
                                    string sstr1 = "";
                                    string sstr2 = "";
                                    EgaliteClassement ec = new EgaliteClassement(nb_same, champ, 1);

                                    sstr1 = "equipe_home=" + ids_team[pos - nb_same];
                                    sstr2 = "equipe_away=" + ids_team[pos - nb_same];
                                    ec.ListeId[1] = ids_team[pos - nb_same];
                                    ec.Victoire[1] = 0;
                                    int iln = pos - nb_same + 1;
                                    int ossi = 2;
                                    while (iln < pos)
                                    {
                                        ec.ListeId[ossi] = ids_team[iln];
                                        ec.Victoire[ossi] = 0;
                                        sstr1 = sstr1 + " OR equipe_home=" + ids_team[iln];
                                        sstr2 = sstr2 + " OR equipe_away=" + ids_team[iln];
                                        iln++;
                                        ossi++;
                                    }
                                    cmd = new SqlCeCommand("", connev);
                                    // Filters on type=1 here, where the first stage uses type=0.
                                    cmd.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + champ + " AND type=1 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + sstr1 + ") AND (" + sstr2 + ") AND date<@date AND DYN_calendrier.archives=0";

                                    SqlCeParameter dd = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                                    dd.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    cmd.Parameters.Add(dd);

                                    IDataReader reader2 = cmd.ExecuteReader();
                                    while (reader2.Read())
                                    {
                                        int scoreh = Convert.ToInt32(reader2["home_score"]);
                                        int scorea = Convert.ToInt32(reader2["away_score"]);
                                        cmd = new SqlCeCommand("", connev);
                                        cmd.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + champ + " AND type=1 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" + Convert.ToInt32(reader2["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(reader2["equipe_home"]) + " AND date<@date AND DYN_calendrier.archives=0";

                                        SqlCeParameter dd2 = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                                        dd2.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                        cmd.Parameters.Add(dd2);

                                        IDataReader reader3 = cmd.ExecuteReader();
                                        while (reader3.Read())
                                        {
                                            scoreh += Convert.ToInt32(reader3["away_score"]);
                                            scorea += Convert.ToInt32(reader3["home_score"]);
                                        }
                                        reader3.Dispose();
                                        if (scoreh > scorea)
                                            ec.AjouterVictoire(Convert.ToInt32(reader2["equipe_home"]));
                                        else
                                            ec.AjouterVictoire(Convert.ToInt32(reader2["equipe_away"]));

                                    }
                                    reader2.Dispose();
                                    reader2 = null;
                                    ec.TrierVictoires(connev);
                                    // The tied clubs are written to groupe div + 8, and the
                                    // returned value becomes indexx.
                                    indexx = ec.UpdateClassementEurocupTop16(connev, champ, cmd, indexx, div + 8);
                                }
                                nb_same = 1;
                            }
                            else
                                nb_same++;
                            if (pos == nb && indexx != pos)
                            {
                                if (nb_same == 1)
                                {
                                    indexx++;
                                    cmd.CommandText = "UPDATE DYN_classement_eurocup_top16 SET position=" + indexx + " WHERE idl=" + champ + " AND annee=" + Calculs.GetAnneeDebut() + " AND idt=" + ids_team[indexx] + "";
                                    cmd.ExecuteNonQuery();
                                    indexx = position;
                                }
                                else
                                {
                                    string sstr1 = "";
                                    string sstr2 = "";
                                    EgaliteClassement ec = new EgaliteClassement(nb_same, champ, 1);

                                    sstr1 = "equipe_home=" + ids_team[pos + 1 - nb_same];
                                    sstr2 = "equipe_away=" + ids_team[pos + 1 - nb_same];
                                    ec.ListeId[1] = ids_team[pos + 1 - nb_same];
                                    ec.Victoire[1] = 0;
                                    int iln = pos - nb_same + 2;
                                    int ossi = 2;
                                    while (iln <= pos)
                                    {
                                        ec.ListeId[ossi] = ids_team[iln];
                                        ec.Victoire[ossi] = 0;
                                        sstr1 = sstr1 + " OR equipe_home=" + ids_team[iln];
                                        sstr2 = sstr2 + " OR equipe_away=" + ids_team[iln];
                                        iln++;
                                        ossi++;
                                    }
                                    cmd = new SqlCeCommand("", connev);
                                    cmd.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + champ + " AND type=1 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + sstr1 + ") AND (" + sstr2 + ") AND date<@date AND DYN_calendrier.archives=0";

                                    SqlCeParameter dd = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                                    dd.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    cmd.Parameters.Add(dd);
                                    IDataReader reader2 = cmd.ExecuteReader();


                                    while (reader2.Read())
                                    {
                                        int scoreh = Convert.ToInt32(reader2["home_score"]);
                                        int scorea = Convert.ToInt32(reader2["away_score"]);
                                        cmd = new SqlCeCommand("", connev);
                                        cmd.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + champ + " AND type=1 AND archives=0 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" + Convert.ToInt32(reader2["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(reader2["equipe_home"]) + " AND date<@date AND DYN_calendrier.archives=0";

                                        SqlCeParameter dd2 = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                                        dd2.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                        cmd.Parameters.Add(dd2);
                                        IDataReader reader3 = cmd.ExecuteReader();
                                        while (reader3.Read())
                                        {
                                            scoreh += Convert.ToInt32(reader3["away_score"]);
                                            scorea += Convert.ToInt32(reader3["home_score"]);
                                        }
                                        reader3.Dispose();
                                        if (scoreh > scorea)
                                            ec.AjouterVictoire(Convert.ToInt32(reader2["equipe_home"]));
                                        else
                                            ec.AjouterVictoire(Convert.ToInt32(reader2["equipe_away"]));

                                    }
                                    reader2.Dispose();
                                    reader2 = null;
                                    ec.TrierVictoires(connev);
                                    indexx = ec.UpdateClassementEurocupTop16(connev, champ, cmd, indexx, div + 8);
                                }
                            }

                            pos++;
                        }
                    }


                    reader.Dispose();
                    if (indexx > pos)
                        Monitoring.Exception(null,"Erreur creation classement Eurocup top 16," + "div=" + (9 + div) + ", idl=" + champ + ", pos" + pos + ", dernierepose=" + indexx);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour faire le classement de la saison top16 d'eurocup,",ex);
            }

        }

        /// <summary>
        /// Settles the final from the single tour 2 game. It writes positions 1 and 2 to the final
        /// standings, pays primes of 200000 and 150000, updates satisfaction, adds trophies tied to
        /// each club's coach and generates the season's player awards.
        /// </summary>
        public static void DoClassementFinal(SqlCeConnection connev)
        {
            try
            {
                // ExecuteScalar takes the first tour 2 row. The playoff build schedules one game
                // for that round.
                IDbCommand cmd3 = new SqlCeCommand("SELECT id_match FROM DYN_eurocup_playoffs WHERE annee=" + Calculs.GetAnneeDebut() + " AND tour=2", connev);
                CalendrierMatch cm2 = Calendrier_SVC.RechercherMatchFromId(Convert.ToInt32(cmd3.ExecuteScalar()));

                int victorious1 = 0;
                int losingteam2 = 0;
                // Index 0 is used as the home score and index 1 as the away score.
                int[] scor1 = Calendrier_SVC.RechercherResultatMatch(cm2.match_id);
                int shomet1 = scor1[0];
                int sawayy1 = scor1[1];
                // A level score counts as an away win.
                if (shomet1 > sawayy1)
                {
                    victorious1 = cm2.equipeHome;
                    losingteam2 = cm2.equipeAway;
                }
                else
                {
                    victorious1 = cm2.equipeAway;
                    losingteam2 = cm2.equipeHome;
                }

                // The same table that GetQualifiesSREurocup reads for later seasons' qualifiers.
                cmd3 = new SqlCeCommand("INSERT INTO DYN_classement_final (id_champ, id_equipe, position, annee_debut_championnat) VALUES(" + CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP + ", " + victorious1 + ",1," + Calculs.GetAnneeDebut() + ")", connev);
                cmd3.ExecuteNonQuery();
                cmd3 = new SqlCeCommand("INSERT INTO DYN_classement_final (id_champ, id_equipe, position, annee_debut_championnat) VALUES(" + CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP + ", " + losingteam2 + ",2," + Calculs.GetAnneeDebut() + ")", connev);
                cmd3.ExecuteNonQuery();

                Equipes_SVC.AjouterPrimeEquipe(victorious1, 200000, CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, connev);
                Equipes_SVC.AjouterPrimeEquipe(losingteam2, 150000, CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, connev);
                Satisfaction_SVC.modifierSatisfactionEurocup(victorious1, 1, true);
                Satisfaction_SVC.modifierSatisfactionEurocup(losingteam2, 2, true);

                int anneDeb = Calculs.GetAnneeDebut();

                // Each trophy is tied to the coach found for the club at this moment.
                Trophée_SVC.AjouterUnNouveauTrophe(victorious1, CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, 1, 0, 0, anneDeb, Coachs_SVC.RechercherCoachIdEquipe(victorious1));
                Trophée_SVC.AjouterUnNouveauTrophe(losingteam2, CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, 2, 0, 0, anneDeb, Coachs_SVC.RechercherCoachIdEquipe(losingteam2));


                // Player awards for the season are generated only after both final places are
                // stored.
                RecompensesJoueur.GenererRecompensesAnnee(connev, CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP);
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour générer le classement final de l'eurocup,", ex); 
            }
            // SaveChangesCurrent runs even after a failure, so whatever was written before the
            // error is committed with it.
            Connexion_Bdd.SaveChangesCurrent();
        }
    }
}

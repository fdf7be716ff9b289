/*
 * Orders a group of teams held in parallel 1-based arrays, where slot 0 is left out of every sort,
 * and writes that order as consecutive positions into standings tables. AjouterVictoire counts
 * wins, then TrierVictoires insertion-sorts the slots by wins and breaks each run of equal wins.
 * Outside the NBA league id the tiebreak is the attack/defense ratio. Inside it the order is wins
 * against division rivals, then either conference wins or the ratio depending on divez, and
 * finally the ratio. Every shift moves ListeId together with the score arrays it compares, so
 * slots stay aligned. The UpdateClassement* methods write whatever order the slots hold and return
 * the last position, so several groups can be numbered in sequence.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using Memoire.Partie;
using CONSTANTES.Championnats;

namespace BPM2014
{
    public class EgaliteClassement
    {
        #region variables
        /// <summary>
        /// Team id per rank slot; slots 1 to egalite are sorted and written, and slot 0 is not.
        /// </summary>
        public int[] ListeId;
        /// <summary>
        /// Win count per slot, kept aligned with ListeId by every shift method.
        /// </summary>
        public int[] Victoire;
        /// <summary>
        /// Wins against division rivals and against conference rivals, per slot. Each array is
        /// reallocated by its tiebreak method for every tied run, so only that run's slots hold
        /// counted values and the others stay 0.
        /// </summary>
        private int[] VictoireDiv, ConferenceVic;
        /// <summary>
        /// Attack/defense ratio per slot, reallocated on each TrierSelonDifference call, so only
        /// the current run's slots are filled.
        /// </summary>
        private double[] Difference;
        /// <summary>
        /// League id, compared with the NBA constant to pick the tiebreak path and used to filter
        /// statistics and division or conference rows.
        /// </summary>
        public int IDL;
        /// <summary>
        /// Picks the NBA step after division wins: 1 goes straight to the ratio, and any other
        /// value goes through conference wins first.
        /// </summary>
        public int divez;
        #endregion

        #region Constructeurs
        /// <summary>
        /// Arrays get egalite+1 slots so teams are addressed 1..egalite. Until they are filled,
        /// every ListeId slot holds team id 0, and that id would be written by the update methods.
        /// </summary>
        public EgaliteClassement(int egalite, int idl, int diva)
        {
            ListeId = new int[egalite+1];
            Victoire = new int[egalite + 1];
            IDL = idl;
            divez = diva;

        }
        #endregion
        #region Methodes
        public void AjouterVictoire(int equipeid)
        {
            try
            {
                // Every slot holding equipeid gets the win, so an id stored twice is credited
                // twice and an absent id changes nothing.
                for (int i = 1; i < ListeId.Length; i++)
                {
                    if (ListeId[i] == equipeid)
                    {
                        Victoire[i]++;
                    }
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb Ajoutervictoire egaliteclassement", e);
            }
        }
        /// <summary>
        /// Sorts all slots by wins, highest first, then walks runs of equal wins and hands each run
        /// of two or more to the league's tiebreak. A tiebreak only reorders slots whose wins are
        /// equal, so the win values read by the second pass stay valid.
        /// </summary>
        public void TrierVictoires(SqlCeConnection connev)
        {
            try
            {
                int i = 2;
                int egalite = 1;
                int victoire1 = Victoire[1];
                int rangdebut = 1, tabtest;
                int test1=0;
                int test2=0;

                // Insertion sort. When slot i beats the slot just above it, DecalerRangs lifts it
                // above every earlier slot with fewer wins, and equal wins keep their order.
                // Example: wins 3,5,4 become 5,3,4 at i=2 and 5,4,3 at i=3.
                while (i < Victoire.Length)
                {

                    if (Victoire[i] > victoire1)
                    {
                        DecalerRangs(rangdebut, i);

                    }

                    // Read after the shift, so victoire1 always holds the wins now in slot i, the
                    // slot just above the next one examined.
                    victoire1 = Victoire[i];


                    rangdebut = i;

                    i++;

                }
                i = 2;
                egalite = 1;
                victoire1 = Victoire[1];
                rangdebut = 1;

                test1 = 0;
                test2 = 0;
                // egalite is the length of the current run of equal wins, and test2 is its value
                // one step earlier. When the two match, slot i did not extend the run, so a run of
                // egalite slots ended at i-1.
                while (i < Victoire.Length)
                {
                    if (Victoire[i] == victoire1)
                    {
                        test1++;
                        egalite++;
                    }

                    // Example with wins 5,5,3: at i=2 egalite becomes 2; at i=3 it stays 2, equal
                    // to test2, so slots 1..2 are tiebroken and egalite resets to 1. egalite != 1
                    // skips lone slots.
                    if (test2 == egalite && IDL != Championnats_CONSTANTES.ID_NBA && egalite != 1)
                    {
                        // Passes the run's last slot and its length; the tiebreak rebuilds the
                        // first slot as i-egalite+1.
                        TrierSelonDifference(connev, i - 1, egalite);

                        egalite = 1; test1 = 0;
                    }
                    else if (egalite == test2 && IDL == Championnats_CONSTANTES.ID_NBA && egalite != 1)
                    {
                        TrierSelonDivision(connev, i - 1, egalite); 
                        egalite = 1; test1 = 0;
                    }

                    victoire1 = Victoire[i];

                    rangdebut = i;

                    i++;

                    tabtest = egalite;
                    test2 = tabtest;
                }

                // test1 is still positive only when the last run reached the final slot without
                // being closed. After the loop i equals Victoire.Length, so i-1 is the last slot.
                // Example: wins 5,3,3 end with egalite 2 and tie slots 2..3.
                if (test1 > 0)
                {
                    if (IDL != Championnats_CONSTANTES.ID_NBA)
                    {
                        TrierSelonDifference(connev, i - 1, egalite);
                        egalite = 1; test1 = 0;
                    }
                    else if (IDL == Championnats_CONSTANTES.ID_NBA)
                    {
                        TrierSelonDivision(connev, i - 1, egalite);
                        egalite = 1; test1 = 0;
                    }
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb Triervictoires egaliteclassement", e);
            }

        }


        /// <summary>
        /// Writes positions posdebut+1, posdebut+2 and so on to DYN_classement in slot order for
        /// league idl, then returns the last one written so the next group continues from it. If an
        /// update throws, the error is logged and the count reached so far is returned.
        /// </summary>
        public int UpdateClassement(SqlCeConnection connev,int idl,IDbCommand req,int posdebut)
        {
            try
            {
                for (int x = 1; x < ListeId.Length; x++)
                {
                    posdebut++;
                    req.CommandText = "UPDATE DYN_classement SET position=" + posdebut + " WHERE id_champ=" + idl + " AND id_equipe=" + ListeId[x] + "";
                    req.ExecuteNonQuery();
                }
            }
            catch(Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb UpdateClassement egaliteclassement", e);
            }
            return posdebut;
        }

        /// <summary>
        /// Reorders slots i-egalite+1..i by attack/defense ratio, highest first, using two scalar
        /// queries per team on its non-cup averages in league IDL.
        /// </summary>
        private void TrierSelonDifference(SqlCeConnection connev, int i, int egalite)
        {
            try
            {
                // For i=5 and egalite=3 this gives slots 3..5, with limite 6 as the exclusive end.
                int j = i - egalite + 1;
                int limite = j + egalite;
                Difference = new double[ListeId.Length];
                IDbCommand req = new SqlCeCommand("", connev);
                while (j < limite)
                {

                    req.CommandText = "SELECT attaque FROM DYN_stat_equipe_moyenne WHERE id_championnat=" + IDL + " AND coupe=0 AND id_equipe=" + ListeId[j];
                    // When no row matches, ExecuteScalar returns null, which Convert.ToInt32 turns
                    // into 0.
                    int attaque = Convert.ToInt32(req.ExecuteScalar());
                    req.CommandText = "SELECT defense FROM DYN_stat_equipe_moyenne WHERE id_championnat=" + IDL + " AND coupe=0 AND id_equipe=" + ListeId[j];
                    int defense = Convert.ToInt32(req.ExecuteScalar());
                    double rapport = 0;
                    // With defense 0 the ratio stays 0 rather than becoming infinite or NaN from
                    // the double division.
                    if (defense != 0)
                    {
                        rapport = (double)attaque / defense;
                    }
                    Difference[j] = rapport;
                    j++;
                }

                j = i - egalite + 1;
                double diff1 = Difference[j];
                int rangdebut = j;
                j++;
                
                // Same insertion pass as in TrierVictoires, bounded below by the run's first slot
                // so no team leaves its run. Example: ratios 2.0,1.0,1.5 become 2.0,1.5,1.0 when j
                // reaches the third slot.
                while (j < limite)
                {
                    if (Difference[j] > diff1)
                    {
                        DecalerRangsDifference(i - egalite + 1, j - 1, j);
                        rangdebut = j;
                    }

                    // Read after any shift, so diff1 is the ratio now just above the next slot.
                    diff1 = Difference[j];
                    j++;
                }

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Erreur dans le trie en fonction du ratio", e);
            }
        }

        /// <summary>
        /// Moves the team at slot rang2 up to the earliest slot of the run, not before debut,
        /// that still holds a lower ratio. ListeId, Victoire and Difference move together.
        /// </summary>
        private void DecalerRangsDifference(int debut, int rang1, int rang2)
        {
            int idtemp = ListeId[rang2];
            int victotemp = Victoire[rang2];
            double difftemp = Difference[rang2];
            // The caller only gets here when slot rang2 beats slot rang1, so the search starts at
            // rang1 and climbs while the slot above is lower. A tie stops it, which keeps equal
            // ratios in their existing order.
            while (rang1 > debut && difftemp > Difference[rang1 - 1])
            {
                rang1--;
            }
            // Shifts the passed-over slots down one place to free rang1.
            for (int v = rang2; v > rang1; v--)
            {
                ListeId[v] = ListeId[v - 1];
                Victoire[v] = Victoire[v - 1];
                Difference[v] = Difference[v - 1];
            }
            ListeId[rang1] = idtemp;
            Victoire[rang1] = victotemp;
            Difference[rang1] = difftemp;
        }

        /// <summary>
        /// Handles a run of equal overall wins on the NBA path. It counts each team's wins against
        /// division rivals and sorts the run by that count. Each remaining sub-run is then broken
        /// by ratio or by conference wins, according to divez.
        /// </summary>
        private void TrierSelonDivision(SqlCeConnection connev, int i, int egalite)
        {
            try
            {
                int test2 = 0;
                VictoireDiv = new int[ListeId.Length];
                int j = i - egalite + 1;
                int limite = j + egalite;
                IDbCommand req = new SqlCeCommand("", connev);
                while (j < limite)
                {
                    int score = 0;
                    req = new SqlCeCommand("", connev);
                    // Selects non-cup results under the fixed competition_id filter that involve
                    // team j. The home team must belong to league IDL and share a division with a
                    // different away team, or the reverse. Only matches dated before the bound
                    // date are kept.
                    req.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score " +
                "FROM DYN_calendrier,DYN_resultat WHERE DYN_calendrier.competition_id=44 AND DYN_resultat.id_match=DYN_calendrier.match_id AND DYN_calendrier.coupe=0 AND (DYN_calendrier.equipe_home=" + ListeId[j] + " OR DYN_calendrier.equipe_away=" + ListeId[j] + ") " +
                "AND (DYN_calendrier.equipe_home IN  (SELECT t2.idt FROM STA_equipe_division AS t2 WHERE t2.idl=" + IDL + " AND t2.division IN (SELECT t3.division FROM STA_equipe_division AS t3 WHERE t3.idt=DYN_calendrier.equipe_away) AND t2.idt!=DYN_calendrier.equipe_away) " +
                "OR DYN_calendrier.equipe_away IN  (SELECT t4.idt FROM STA_equipe_division AS t4 WHERE t4.idl=" + IDL + " AND t4.division IN  (SELECT t5.division FROM STA_equipe_division AS t5 WHERE t5.idt=DYN_calendrier.equipe_home) AND t4.idt!=DYN_calendrier.equipe_home) )  AND DYN_calendrier.date<@date";

                    // The date is the only bound parameter; Partie_Memoire.DateActuelle limits the
                    // count to matches dated before it.
                    SqlCeParameter param = new SqlCeParameter("@date", SqlDbType.DateTime);
                    param.Value = Partie_Memoire.DateActuelle;

                    req.Parameters.Add(param);


                    IDataReader rea = req.ExecuteReader();

                    // A row counts only when team j is on the winning side, so equal scores and
                    // losses add nothing.
                    while (rea.Read())
                    {
                        int home = Convert.ToInt32(rea["equipe_home"]);
                        int away = Convert.ToInt32(rea["equipe_away"]);
                        int home_score = Convert.ToInt32(rea["home_score"]);
                        int away_score = Convert.ToInt32(rea["away_score"]);

                        if (home == ListeId[j] && home_score > away_score)
                        {
                            score++;
                        }

                        else if (away == ListeId[j] && away_score > home_score)
                        {
                            score++;
                        }
                    }

                    rea.Dispose();
                    rea = null;

                    VictoireDiv[j] = score;
                    j++;


                }

                j = i - egalite + 1;
                int victoiredebut = VictoireDiv[j];
                int rangdebut = j;
                j++;
                int testdebut = 1;
                int test1 = 1;
                // Insertion pass by division wins. DecalerRangsDiv will not pass a slot with
                // different overall wins, and the slots bordering a run hold other win totals, so
                // every team stays inside the run.
                while (j < limite)
                {

                    if (VictoireDiv[j] > victoiredebut)
                    {
                        DecalerRangsDiv(rangdebut, j);


                    }

                    victoiredebut = VictoireDiv[j];

                    rangdebut = j;

                    j++;
                }

                j = i - egalite + 1;
                victoiredebut = VictoireDiv[j];

                rangdebut = j;
                j++;

                testdebut = 1;
                test1 = 1;
                // Sub-run detection works like TrierVictoires. test1 is the length of the current
                // run of equal division wins, testdebut is its value one step earlier, and test2
                // counts the equal pairs seen since the last tiebreak. When test1 did not grow, a
                // sub-run of test1 slots ended at j-1.
                while (j < limite)
                {
                    if (VictoireDiv[j] == victoiredebut)
                    {
                        test1++;
                        test2++;
                    }

                    // Example with division wins 4,4,2 over slots 1..3: j=2 makes test1 2; at j=3
                    // test1 stays 2, equal to testdebut, so slots 1..2 go to the next tiebreak.
                    if (test1 == testdebut && IDL == Championnats_CONSTANTES.ID_NBA && test1 != 1)
                    {
                        if (divez == 1)
                        {
                            // divez 1 sends the sub-run straight to the ratio; both branches clear
                            // test2 so the end-of-run check does not fire again.
                            TrierSelonDifference(connev, j - 1, test1);
                            test2 = 0;
                        }
                        else
                        {
                            TrierSelonConference(connev, j - 1, test1);
                            test2 = 0;
                        }
                      

                        test1 = 1;
                    }

                    victoiredebut = VictoireDiv[j];


                    rangdebut = j;

                    j++;

                    testdebut = test1;

                }

                // A positive test2 means the last sub-run reached the run's end. Here j equals
                // limite, so j-1 is the run's last slot and test1 is its length.
                if (test2 > 0)
                {
                    if (divez == 1)
                    {
                        TrierSelonDifference(connev, j - 1, test1);
                        test2 = 0;
                    }
                    else
                    {
                        TrierSelonConference(connev, j - 1, test1);
                        test2 = 0;
                    }
                 
                }

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Erreur dans le trie en fonction des divisions", e);
            }
        }

        /// <summary>
        /// Same scheme as TrierSelonDivision one level down. It counts each team's wins against
        /// teams sharing a conference, sorts the sub-run by that count, and sends each remaining
        /// tie to the ratio.
        /// </summary>
        private void TrierSelonConference(SqlCeConnection connev, int i, int egalite)
        {
            try
            {
                int test2 = 0;
                ConferenceVic = new int[ListeId.Length];
                int j = i - egalite + 1;
                int limite = j + egalite;
                IDbCommand req = new SqlCeCommand("", connev);
                while (j < limite)
                {
                    int score = 0;
                    req = new SqlCeCommand("", connev);
                    // Same match filter as the division query, with conf in place of division; the
                    // column names here are unqualified.
                    req.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score " +
                "FROM DYN_calendrier,DYN_resultat WHERE competition_id=44 AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (equipe_home=" + ListeId[j] + " OR equipe_away=" + ListeId[j] + ") " +
                "AND (equipe_home IN (SELECT idt FROM STA_equipe_division WHERE idl=" + IDL + " AND conf IN (SELECT conf FROM STA_equipe_division WHERE idt=equipe_away) AND idt!=equipe_away) " +
                "OR equipe_away IN (SELECT idt FROM STA_equipe_division WHERE idl=" + IDL + " AND conf IN (SELECT conf FROM STA_equipe_division WHERE idt=equipe_home) AND idt!=equipe_home) )  AND date<@date";

                    SqlCeParameter param = new SqlCeParameter("@date", SqlDbType.DateTime);
                    param.Value = Partie_Memoire.DateActuelle;

                    req.Parameters.Add(param);


                    IDataReader rea = req.ExecuteReader();

                    while (rea.Read())
                    {
                        int home = Convert.ToInt32(rea["equipe_home"]);
                        int away = Convert.ToInt32(rea["equipe_away"]);
                        int home_score = Convert.ToInt32(rea["home_score"]);
                        int away_score = Convert.ToInt32(rea["away_score"]);

                        if (home == ListeId[j] && home_score > away_score)
                        {
                            score++;
                        }

                        else if (away == ListeId[j] && away_score > home_score)
                        {
                            score++;
                        }
                    }

                    rea.Dispose();
                    rea = null;

                    ConferenceVic[j] = score;
                    j++;


                }

                j = i - egalite + 1;
                int victoiredebut = ConferenceVic[j];
                int rangdebut = j;
                j++;
                int testdebut = 1;
                int test1 = 1;
                // DecalerRangsConf stops at any slot whose overall wins or division wins differ,
                // so teams stay inside the sub-run passed in.
                while (j < limite)
                {

                    if (ConferenceVic[j] > victoiredebut)
                    {
                        DecalerRangsConf(rangdebut, j);


                    }

                    victoiredebut = ConferenceVic[j];

                    rangdebut = j;

                    j++;
                }

                j = i - egalite + 1;
                victoiredebut = ConferenceVic[j];

                rangdebut = j;
                j++;

                testdebut = 1;
                test1 = 1;
                // Counter logic matches TrierSelonDivision; every closed tie of two or more slots
                // goes to TrierSelonDifference.
                while (j < limite)
                {
                    if (ConferenceVic[j] == victoiredebut)
                    {
                        test1++;
                        test2++;
                    }

                    if (test1 == testdebut && IDL == Championnats_CONSTANTES.ID_NBA && test1 != 1)
                    {
                        TrierSelonDifference(connev, j - 1, test1);
                        
                        test1 = 1;
                        test2 = 0;
                    }

                    victoiredebut = ConferenceVic[j];


                    rangdebut = j;

                    j++;

                    testdebut = test1;

                }

                // Handles a conference-wins tie that runs to the last slot of the sub-run; j-1 is
                // that slot.
                if (test2 > 0)
                {
                    TrierSelonDifference(connev, j - 1, test1);
                    
                    test1 = 1;
                    test2 = 0;
                }

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Erreur dans le trie en fonction des divisions36877268", e);
            }
        }
        #region Update classement Différents
        /// <summary>
        /// Same numbering as UpdateClassement, written to the Euroleague regular-season table keyed
        /// by idl and idt. The returned position lets the caller continue with the next group.
        /// </summary>
        public int UpdateClassementEuroleague(SqlCeConnection connev, int idl, IDbCommand req, int posdebut, int div)
        {
            try
            {
                for (int x = 1; x < ListeId.Length; x++)
                {
                    posdebut++;
                    req.CommandText = "UPDATE DYN_classement_euroleague_saison_reguliere SET position=" + posdebut + " WHERE idl=" + idl + " AND idt=" + ListeId[x] + "";
                    req.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb UpdateClassement euroleague egaliteclassement", e);
            }
            return posdebut;
        }

        /// <summary>
        /// Same numbering loop, aimed at the Euroleague top16 table.
        /// </summary>
        public int UpdateClassementEuroleagueTop16(SqlCeConnection connev, int idl, IDbCommand req, int posdebut, int div)
        {
            try
            {
                for (int x = 1; x < ListeId.Length; x++)
                {
                    posdebut++;
                    req.CommandText = "UPDATE DYN_classement_euroleague_top16 SET position=" + posdebut + " WHERE idl=" + idl + " AND idt=" + ListeId[x] + "";
                    req.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb UpdateClassement euroleague top16 egaliteclassement", e);
            }
            return posdebut;
        }

        /// <summary>
        /// Same numbering loop, aimed at the Eurocup regular-season table.
        /// </summary>
        public int UpdateClassementEurocup(SqlCeConnection connev, int idl, IDbCommand req, int posdebut, int div)
        {
            try
            {
                for (int x = 1; x < ListeId.Length; x++)
                {
                    posdebut++;
                    req.CommandText = "UPDATE DYN_classement_eurocup_saison_reguliere SET position=" + posdebut + " WHERE idl=" + idl + " AND idt=" + ListeId[x] + "";
                    req.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb UpdateClassement eurocup egaliteclassement", e);
            }
            return posdebut;
        }

        /// <summary>
        /// Same numbering loop, aimed at the Eurocup top16 table.
        /// </summary>
        public int UpdateClassementEurocupTop16(SqlCeConnection connev, int idl, IDbCommand req, int posdebut, int div)
        {
            try
            {
                for (int x = 1; x < ListeId.Length; x++)
                {
                    posdebut++;
                    req.CommandText = "UPDATE DYN_classement_eurocup_top16 SET position=" + posdebut + " WHERE idl=" + idl + " AND idt=" + ListeId[x] + "";
                    req.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb UpdateClassement eurocup top16 egaliteclassement", e);
            }
            return posdebut;
        }

        /// <summary>
        /// Same numbering loop, aimed at the Eurochallenge regular-season table.
        /// </summary>
        public int UpdateClassementEurochallenge(SqlCeConnection connev, int idl, IDbCommand req, int posdebut, int div)
        {
            try
            {
                for (int x = 1; x < ListeId.Length; x++)
                {
                    posdebut++;
                    req.CommandText = "UPDATE DYN_classement_eurochallenge_saison_reguliere SET position=" + posdebut + " WHERE idl=" + idl + " AND idt=" + ListeId[x] + "";
                    req.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb UpdateClassement eurochallenge egaliteclassement", e);
            }
            return posdebut;
        }

        /// <summary>
        /// Same numbering loop, aimed at the Eurochallenge top16 table.
        /// </summary>
        public int UpdateClassementEurochallengeTop16(SqlCeConnection connev, int idl, IDbCommand req, int posdebut, int div)
        {
            try
            {
                for (int x = 1; x < ListeId.Length; x++)
                {
                    posdebut++;
                    req.CommandText = "UPDATE DYN_classement_eurochallenge_top16 SET position=" + posdebut + " WHERE idl=" + idl + " AND idt=" + ListeId[x] + "";
                    req.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb UpdateClassement eurochallenge top16 egaliteclassement", e);
            }
            return posdebut;
        }
        #endregion
        #endregion

        #region Méthodes NBA

        /// <summary>
        /// Writes position_div only on rows of division div. A team can therefore hold separate
        /// division and conference positions in DYN_classement_divisions.
        /// </summary>
        public int UpdateClassementNBADiv(SqlCeConnection connev, int idl, IDbCommand req, int posdebut, int div)
        {
            try
            {
                for (int x = 1; x < ListeId.Length; x++)
                {
                    posdebut++;
                    req.CommandText = "UPDATE DYN_classement_divisions SET position_div=" + posdebut + " WHERE idl=" + idl + " AND division=" + div + " AND idt=" + ListeId[x] + "";
                    req.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb UpdateClassement egaliteclassement", e);
            }
            return posdebut;
        }
        /// <summary>
        /// Writes position_conf on rows of conference conf, continuing from posdebut and returning
        /// the last position written.
        /// </summary>
        public int UpdateClassementNBAConf(SqlCeConnection connev, int idl, IDbCommand req, int posdebut, int conf)
        {
            try
            {
                for (int x = 1; x < ListeId.Length; x++)
                {
                    posdebut++;
                    req.CommandText = "UPDATE DYN_classement_divisions SET position_conf=" + posdebut + " WHERE idl=" + idl + " AND conf=" + conf + " AND idt=" + ListeId[x] + "";
                    req.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb UpdateClassement egaliteclassement", e);
            }
            return posdebut;
        }
        /// <summary>
        /// Only the wins sort from TrierVictoires, with no tiebreaks, so teams with equal wins keep
        /// their current slot order.
        /// </summary>
        public void TrierVictoiresDiv(SqlCeConnection connev)
        {
            try
            {
                
                int i = 2;
                int victoire1 = Victoire[1];
                int rangdebut = 1;

                while (i < Victoire.Length)
                {

                    if (Victoire[i] > victoire1)
                    {
                        DecalerRangs(rangdebut, i);


                    }

                    rangdebut = i;



                    victoire1 = Victoire[i];
                   
                    i++;

                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb Triervictoires egaliteclassement division", e);
            }

        }
        /// <summary>
        /// Only allocates a zeroed VictoireDiv sized like Victoire; no wins are counted here.
        /// </summary>
        private void AjouterVictoireDivNBA(SqlCeConnection connev)
        {
            try
            {
                VictoireDiv = new int[Victoire.Length];
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("AjouterVictoireDivNBA pb !", e);
            }

        }
        /// <summary>
        /// Zeroes every win count, slot 0 included. Team ids stay in place, so the same group can
        /// be counted again.
        /// </summary>
        public void ResetVictoires()
        {
            for (int r = 0; r < Victoire.Length; r++)
            {
                Victoire[r] = 0;
            }
        }
        /// <summary>
        /// Walks up from rang1 while the moved team has strictly more wins, remembering the highest
        /// such slot. The first slot with equal or more wins stops the walk, and slot 0 is never
        /// reached. It then shifts rang1..rang2-1 down one place and puts the team at rang1.
        /// </summary>
        private void DecalerRangs(int rang1, int rang2)
        {
            try
            {
                int idtemp = ListeId[rang2];
                int victotemp = Victoire[rang2];
                int i = rang1;
                int idetape = 0;
                while (i > 0 && idetape == 0)
                {
                    if (Victoire[rang2] > Victoire[i])
                    {
                        rang1 = i;
                    }
                    else
                    {
                        idetape = 1;
                    }


                    i--;
                }
                for (int v = rang2; v > rang1; v--)
                {
                    ListeId[v] = ListeId[v - 1];
                    Victoire[v] = Victoire[v - 1];

                }
                ListeId[rang1] = idtemp;
                Victoire[rang1] = victotemp;
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb decaler rang", e);
            }
        }

        private void DecalerRangsDiv(int rang1, int rang2)
        {
            try
            {
                int idtemp = ListeId[rang2];
                int victotemp = VictoireDiv[rang2];
                int victotemp1 = Victoire[rang2];
                int i = rang1;
                int idetape = 0;
                while (i > 0 && idetape == 0)
                {
                    // Requiring equal overall wins confines the move to the run being tiebroken,
                    // since VictoireDiv holds 0 outside that run.
                    if (VictoireDiv[rang2] > VictoireDiv[i] && Victoire[rang2] == Victoire[i])
                    {
                        rang1 = i;
                    }
                    else
                    {
                        idetape = 1;
                    }


                    i--;
                }
                for (int v = rang2; v > rang1; v--)
                {
                    ListeId[v] = ListeId[v - 1];
                    VictoireDiv[v] = VictoireDiv[v - 1];
                    Victoire[v] = Victoire[v - 1];

                }
                ListeId[rang1] = idtemp;
                VictoireDiv[rang1] = victotemp;
                Victoire[rang1] = victotemp1;
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb decaler rang div", e);
            }
        }

        private void DecalerRangsConf(int rang1, int rang2)
        {
            try
            {
                int idtemp = ListeId[rang2];
                int confvictotemp = ConferenceVic[rang2];
                int victotemp = Victoire[rang2];
                int victodivtemp = VictoireDiv[rang2];
                int i = rang1;
                int idetape = 0;
                while (i > 0 && idetape == 0)
                {
                    // VictoireDiv equality is checked only when that array exists with the same
                    // size as ConferenceVic. Otherwise only conference wins and overall wins bound
                    // the move.
                    if (ConferenceVic[rang2] > ConferenceVic[i] && Victoire[rang2] == Victoire[i] && (VictoireDiv == null || VictoireDiv.Length != ConferenceVic.Length || VictoireDiv[rang2] == VictoireDiv[i]))
                    {
                        rang1 = i;
                    }
                    else
                    {
                        idetape = 1;
                    }


                    i--;
                }
                for (int v = rang2; v > rang1; v--)
                {
                    ListeId[v] = ListeId[v - 1];
                    // VictoireDiv is shifted under the same size check, so its slots stay aligned
                    // with ListeId.
                    if (VictoireDiv != null)
                    {
                        if (VictoireDiv.Length == ConferenceVic.Length)
                        {
                            VictoireDiv[v] = VictoireDiv[v - 1];
                        }
                    }
                    Victoire[v] = Victoire[v - 1];
                    ConferenceVic[v] = ConferenceVic[v - 1];
                }
                ListeId[rang1] = idtemp;
                ConferenceVic[rang1] = confvictotemp;
                Victoire[rang1] = victotemp;
                if (VictoireDiv != null)
                {
                    if (VictoireDiv.Length == ConferenceVic.Length)
                    {
                        VictoireDiv[rang1] = victodivtemp;
                    }
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb decaler rang conf", e);
            }
        }


        /// <summary>
        /// Orders two teams in championship id_champ by attack/defense ratio, higher first. retour
        /// is built before the queries and changed only on a swap, so a tie or any failure returns
        /// the teams in the order given.
        /// </summary>
        public static int[] PlayoffsFinaleNBA(SqlCeConnection connev, int id1, int id2,int id_champ)
        {
            int[] retour = new int[] { id1, id2 };
            try
            {
                #region classement

                int[] liste = new int[2];
                liste[0] = id1;
                liste[1] = id2;

                int res = 0;
                double[] rapport = new double[2];


                IDbCommand req = new SqlCeCommand("", connev);
                while (res < 2)
                {
                    req.CommandText = "SELECT attaque FROM DYN_stat_equipe_moyenne WHERE id_championnat=" + id_champ + " AND coupe=0 AND id_equipe=" + liste[res];
                    int attaque = Convert.ToInt32(req.ExecuteScalar());
                    req.CommandText = "SELECT defense FROM DYN_stat_equipe_moyenne WHERE id_championnat=" + id_champ + " AND coupe=0 AND id_equipe=" + liste[res];
                    int defense = Convert.ToInt32(req.ExecuteScalar());
                    double rap = 0;
                    if (defense != 0)
                    {
                        rap = (double)attaque / defense;
                    }
                    rapport[res] = rap;

                    res++;
                }

                // Strictly greater, so with equal ratios id1 stays first.
                if (rapport[1] > rapport[0])
                {
                    retour[0] = id2;
                    retour[1] = id1;
                    return retour ;

                }
                else
                {
                    return retour;
                }
                #endregion
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Erreur dans le trie en fonction du ratio des victoires pour les playoffs", e);
                return retour;
            }
        }
        #endregion
        
    }

}

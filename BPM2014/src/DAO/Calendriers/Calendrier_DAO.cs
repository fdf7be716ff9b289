/*
 * Reads and writes the match calendar (DYN_calendrier), along with match results, playoff
 * correspondence rows and European cup qualification rows, and turns calendar rows into
 * CalendrierMatch objects. Methods reach the database in one of three ways: the shared context
 * from Connexion_Bdd.getCurrentEntityContext, which is never disposed here, so pending additions
 * persist across calls; a fresh BM_databaseEntities in a using block; or one raw SqlCe query. Each
 * method catches exceptions inside its body and hands them to Monitoring.Exception instead of
 * raising them. It then returns null, 0, false, a zero-filled array or the list built so far.
 */
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using BPM2014.Comparaisons;
using WELVIVO;
using BPM2014_METIER.Calendrier;
using Transverse.Helper;

namespace BPM2014.DAO.Calendriers
{
    /// <summary>
    /// Mixes static and instance methods; no instance fields exist, so an instance is needed only
    /// to reach the instance methods.
    /// </summary>
    public class Calendrier_DAO
    {

        /// <summary>
        /// Prefix of the log label in the methods that use it; methods that build the label from
        /// GetType() report the runtime type instead, which differs for a subclass.
        /// </summary>
        private const string nomClasse = "Calendrier_DAO";

        public CalendrierMatch RechercherMatchFromId(int id_match)
        {
            // The label ties the start, end and exception log entries of one call together; the
            // appended id lets a logged failure name the match that was looked up.
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();
            informationMethode += " id_match=" + id_match;

            CalendrierMatch calendrierMatch = null;

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);
                // Reads through the shared context, which is not disposed here; FirstOrDefault
                // yields null when no row has this id, and that null goes straight into the
                // CalendrierMatch constructor.
                var bdd_context = Connexion_Bdd.getCurrentEntityContext();
                var match = bdd_context.DYN_calendrier.Where(mat => mat.match_id == id_match).FirstOrDefault();
                calendrierMatch = new CalendrierMatch(match);
                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                // On failure calendrierMatch keeps its initial null, and that is what the caller
                // receives.
                Monitoring.Exception(exception, informationMethode);
            }
            return calendrierMatch;
        }

        /// <summary>
        /// Returns the id of the winning team for a match that has a result row, or 0 when no row
        /// comes back or the query fails.
        /// </summary>
        public static int RechercherVainqueurMatchFromId(int id_match)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            int id_vainqueur = 0;

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();

                // Inner join of result and calendar rows on the match id; the @id_match parameter
                // keeps the id out of the SQL text.
                var cmd
                    = new SqlCeCommand("SELECT home_score, away_score, equipe_home, equipe_away FROM DYN_resultat, DYN_calendrier WHERE DYN_resultat.id_match=DYN_calendrier.match_id AND id_match=@id_match", conn);
                cmd.Parameters.AddWithValue("@id_match", id_match);

                var rdr = cmd.ExecuteReader();

                // If several rows come back, each one overwrites id_vainqueur, so the last row
                // read decides the result.
                while (rdr.Read())
                {
                    // Only a strictly higher home score makes the home team the winner; a draw
                    // such as 1-1 falls to the else branch and yields equipe_away.
                    if (System.Convert.ToInt32(rdr["home_score"]) > System.Convert.ToInt32(rdr["away_score"]))
                    {
                        id_vainqueur = System.Convert.ToInt32(rdr["equipe_home"]);
                    }
                    else
                    {
                        id_vainqueur = System.Convert.ToInt32(rdr["equipe_away"]);
                    }
                }

                rdr.Dispose();
                conn.Close();

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return id_vainqueur;
        }

        /// <summary>
        /// Lists matches of team _idt, on either side, dated strictly before date and not archived
        /// (archives other than 1), in the order the database returns them.
        /// </summary>
        public static List<CalendrierMatch> RechercherMatchPasses(int _idt, System.DateTime date)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lm = new List<CalendrierMatch>();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    // Deferred query: it runs only when the foreach enumerates it, which must
                    // happen inside the using block because the context is disposed at its end.
                    var matchs = bddContext.DYN_calendrier.Where(mat => (mat.equipe_away == _idt || mat.equipe_home == _idt) && mat.date < date && mat.archives != 1);

                    foreach (var match in matchs)
                    {
                        lm.Add(new CalendrierMatch(match));
                    }
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                // If enumeration fails midway, the matches already added stay in lm and are
                // returned.
                Monitoring.Exception(exception, informationMethode);
            }

            return lm;
        }

        /// <summary>
        /// Lists the non-archived matches before date in which player _idj has a statistics row,
        /// found by joining DYN_stat to DYN_calendrier on match_id.
        /// </summary>
        public static List<CalendrierMatch> RechercherMatchPassesJoueur(int _idj, System.DateTime date)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lm = new List<CalendrierMatch>();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    // A player with more than one DYN_stat row for the same match yields that
                    // match once per row, since the join applies no Distinct.
                    var matchs = (from stat in bddContext.DYN_stat
                                  join mat in bddContext.DYN_calendrier on stat.match_id equals mat.match_id
                                  where stat.id_joueur == _idj && mat.date < date && mat.archives != 1
                                  select mat);

                    foreach (var match in matchs)
                    {
                        lm.Add(new CalendrierMatch(match));
                    }
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return lm;
        }

        /// <summary>
        /// Returns {home_score, away_score} from the match's result row, or {0, 0} when there is no
        /// row.
        /// </summary>
        public int[] RechercherResultatMatch(int _id_match)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    var match = bddContext.DYN_resultat.Where(m => m.id_match == _id_match).FirstOrDefault();

                    Monitoring.Info("Fin fonction", informationMethode);

                    // A null home_score or away_score makes .Value throw
                    // InvalidOperationException, which the catch also turns into {0, 0}.
                    return match != null ? new[] { match.home_score.Value, match.away_score.Value } : new int[2];
                }
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
                return new int[2];
            }
        }

        /// <summary>
        /// Same lookup as RechercherResultatMatch, with a third slot for homme_match; a missing row
        /// gives {0, 0, 0}, and a null in any of the three columns takes the catch path to the same
        /// result.
        /// </summary>
        public int[] RechercherResultatCompletMatch(int _id_match)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    var match = bddContext.DYN_resultat.Where(m => m.id_match == _id_match).FirstOrDefault();

                    Monitoring.Info("Fin fonction", informationMethode);

                    return match != null ? new[] { match.home_score.Value, match.away_score.Value, match.homme_match.Value } : new int[3];
                }
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
                return new int[3];
            }
        }

        /// <summary>
        /// Counts the result rows stored for the match; 0 means either no result row or a failed
        /// query. Nothing is logged on success.
        /// </summary>
        public int RechercherCountResultat(int id_match)
        {
            try
            {
                using (var bddContext = new BM_databaseEntities())
                    return bddContext.DYN_resultat.Where(resultat => resultat.id_match == id_match).Select(resultat => resultat.id_match).Count();
            }
            catch (System.Exception exception)
            {
                // The label is built only here because the success path writes no log entries.
                string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();
                Monitoring.Exception(exception, informationMethode);
                return 0;
            }
        }

        /// <summary>
        /// Counts DYN_playoff_correspondance rows for the match through the shared context; 0 means
        /// none or a failure. Because the return sits inside try, "Fin fonction" is never logged.
        /// </summary>
        public static int RechercherCountMatchPlayoffs(int id_match)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                var bdd_context = Connexion_Bdd.getCurrentEntityContext();

                return bdd_context.DYN_playoff_correspondance.Where(resultat => resultat.match_id == id_match).Select(resultat => resultat.match_id).Count();
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
                return 0;
            }
        }

        /// <summary>
        /// Adds a result row for the match to the shared context. With save_changes false the row
        /// is only queued there, and it is written by the next SaveChanges call on that same
        /// context.
        /// </summary>
        public void InsererResultat(int _matchId, int ScoreHome, int ScoreAway, int homme_du_match, bool save_changes)
        {
            string informationMethode = GetType() + " > " + MethodBase.GetCurrentMethod();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                var res_add = new DYN_resultat
                                  {
                                      id_match = _matchId,
                                      home_score = ScoreHome,
                                      away_score = ScoreAway,
                                      homme_match = homme_du_match
                                  };

                var bdd_context = Connexion_Bdd.getCurrentEntityContext();

                bdd_context.DYN_resultat.AddObject(res_add);
                if (save_changes == true)
                {
                    try
                    {
                        bdd_context.SaveChanges();
                    }
                    catch
                    {
                        // Detaching the rejected row removes it from the shared context; otherwise
                        // every later SaveChanges on that context would try to insert it again.
                        // The rethrow reaches only the outer catch, so the caller still sees no
                        // exception.
                        bdd_context.Detach(res_add);
                        throw;
                    }
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }
        }
        /// <summary>
        /// A match_id of 0 marks a match not yet stored, which is inserted through the shared
        /// context; any other id updates the existing row through a fresh context.
        /// </summary>
        public void PersisterUnMatch(ref CalendrierMatch cm, bool save_changes = true)
        {
            string informationMethode = GetType() + " > " + MethodBase.GetCurrentMethod();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                if (cm.match_id == 0)
                {
                    var bdd_context = Connexion_Bdd.getCurrentEntityContext();
                    var dcm = new DYN_calendrier();

                    dcm.competition_id = cm.competitionId;
                    dcm.coupe = cm.coupe;
                    // New rows get empty attente_home and attente_away rather than values taken
                    // from cm.
                    dcm.attente_home = "";
                    dcm.attente_away = "";
                    dcm.pays_id = cm.pays_id;
                    dcm.archives = cm.archives;
                    dcm.date = cm.date;
                    dcm.equipe_away = cm.equipeAway;
                    dcm.equipe_home = cm.equipeHome;
                    dcm.journe = cm.journe;
                    dcm.type = cm.type;

                    bdd_context.DYN_calendrier.AddObject(dcm);
                    if (save_changes == true)
                    {
                        try
                        {
                            bdd_context.SaveChanges();
                        }
                        catch
                        {
                            // Same detach-and-rethrow as in InsererResultat, so a rejected row
                            // does not stay pending in the shared context.
                            bdd_context.Detach(dcm);
                            throw;
                        }
                        // The database-generated id is copied back only after a successful save.
                        // With save_changes false, cm.match_id stays 0, so passing the same cm
                        // again would queue a second insert.
                        cm.match_id = dcm.match_id;
                    }
                }
                else
                {
                    // The update path ignores save_changes and always saves immediately; First
                    // throws when no row has the id, and that exception is only logged.
                    using (var bdd_context = new BM_databaseEntities())
                    {
                        var i = cm.match_id;
                        var dcm = bdd_context.DYN_calendrier.First(v => v.match_id == i);

                        // Only archives, date, both teams, journe and type are updated;
                        // competition_id, coupe and pays_id keep their stored values.
                        dcm.archives = cm.archives;
                        dcm.date = cm.date;
                        dcm.equipe_away = cm.equipeAway;
                        dcm.equipe_home = cm.equipeHome;
                        dcm.journe = cm.journe;
                        dcm.type = cm.type;
                        bdd_context.SaveChanges();
                    }
                }
                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }
        }
        /// <summary>
        /// Records that team id_equipe qualified for cup id_coupe in year annee, with prelim set to
        /// 0, and saves at once in its own context. This method does not check for an existing row.
        /// </summary>
        public static void ajouterEquipeQualifieeCoupeEurope(int id_coupe, int id_equipe, int annee)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();
            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    var element = new DYN_qualifie_coupe_europe();

                    element.coupe_id = id_coupe;
                    element.id_equipe = id_equipe;
                    element.annee = annee;
                    element.prelim = 0;

                    bddContext.DYN_qualifie_coupe_europe.AddObject(element);
                    bddContext.SaveChanges();
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }
        }
        /// <summary>
        /// Deletes the calendar row with this id; First throws when no such row exists, and the
        /// error is only logged. This method does not touch result or playoff rows for the match.
        /// </summary>
        public void SupprimerUnMatch(int idmatch)
        {
            string informationMethode = GetType() + " > " + MethodBase.GetCurrentMethod();
            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    var dcm = bddContext.DYN_calendrier.First(i => i.match_id == idmatch);

                    bddContext.DYN_calendrier.DeleteObject(dcm);
                    bddContext.SaveChanges();
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }
        }

        /// <summary>
        /// Deletes the first playoff correspondence row that matches both the championship and the
        /// match; when none matches, First throws and the error is logged.
        /// </summary>
        public void SupprimerCorrespondancePlayoffs(int id_champ, int idmatch)
        {
            string informationMethode = GetType() + " > " + MethodBase.GetCurrentMethod();
            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    var dcm = bddContext.DYN_playoff_correspondance.First(i => i.match_id == idmatch && i.id_championnat == id_champ);

                    bddContext.DYN_playoff_correspondance.DeleteObject(dcm);
                    bddContext.SaveChanges();
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }
        }

        /// <summary>
        /// Lists every match on the same calendar day as date in which team idt plays on neither
        /// side. Day, month and year are compared separately, so the time is ignored; for example,
        /// 2014-03-15 20:00 matches a row at 2014-03-15 14:00.
        /// </summary>
        public static List<CalendrierMatch> RechercherMatchParDate(System.DateTime date, int idt)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lm = new List<CalendrierMatch>();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                var bddContext = Connexion_Bdd.getCurrentEntityContext();

                // Neither archived state nor competition is filtered here, and ToList runs the
                // query against the shared context at once.
                var matchs = bddContext.DYN_calendrier.Where(match => match.date.Value.Day == date.Day
                                                                        && match.date.Value.Month == date.Month
                                                                        && match.date.Value.Year == date.Year
                                                                        && match.equipe_home.Value != idt
                                                                        && match.equipe_away.Value != idt).ToList();

                foreach (var match in matchs)
                {
                    lm.Add(new CalendrierMatch(match));
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return lm;
        }

        /// <summary>
        /// Matches of competition idl at round journee within one season, from 1 July of
        /// annee_debut up to but not including 1 July of the next year. For example, annee_debut
        /// 2013 gives 2013-07-01 &lt;= date &lt; 2014-07-01. Archived matches are included.
        /// </summary>
        public static List<CalendrierMatch> RechercherMatchParChampionnat(int idl, int journee, int annee_debut)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lm = new List<CalendrierMatch>();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                var bddContext = Connexion_Bdd.getCurrentEntityContext();

                System.DateTime debut = new System.DateTime(annee_debut, 07, 01);
                // Adding 12 months to 1 July gives 1 July of the following year; with the
                // exclusive upper bound, no day falls into two seasons.
                System.DateTime fin = debut.AddMonths(12);

                var matchs
                     = bddContext.DYN_calendrier.Where(match => (match.date >= debut && match.date < fin) && match.competition_id == idl && match.journe == journee).ToList();

                foreach (var match in matchs)
                {
                    lm.Add(new CalendrierMatch(match));
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return lm;
        }

        /// <summary>
        /// Overload returning every non-archived match of competition idl, whatever the season or
        /// round.
        /// </summary>
        public static List<CalendrierMatch> RechercherMatchParChampionnat(int idl)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lm = new List<CalendrierMatch>();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    var matchs = bddContext.DYN_calendrier.Where(match => match.competition_id.Value == idl
                                                                        && match.archives != 1).ToList();

                    foreach (var match in matchs)
                    {
                        lm.Add(new CalendrierMatch(match));
                    }
                }
                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return lm;
        }
        /// <summary>
        /// Matches of competition idl on the same calendar day as d, with the time ignored as in
        /// RechercherMatchParDate; archived matches are included.
        /// </summary>
        public static List<CalendrierMatch> RechercherMatchParChampionnatDate(int idl, System.DateTime d)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lm = new List<CalendrierMatch>();

            try
            {
                using (var bddContext = new BM_databaseEntities())
                {
                    Monitoring.Info("Debut fonction", informationMethode);

                    var matchs = bddContext.DYN_calendrier.Where(match => match.date.Value.Day == d.Day
                                                                        && match.date.Value.Month == d.Month
                                                                        && match.date.Value.Year == d.Year
                                                                        && match.competition_id.Value == idl).ToList();

                    foreach (var match in matchs)
                    {
                        lm.Add(new CalendrierMatch(match));
                    }
                }
                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return lm;
        }

        /// <summary>
        /// Matches of competition idl between d1 and d2; both bounds are inclusive and compare full
        /// date-time values, so a d2 of 2014-03-15 00:00 leaves out a match at 2014-03-15 20:00
        /// that same day.
        /// </summary>
        public static List<CalendrierMatch> RechercherMatchSelonPlage(int idl, System.DateTime d1, System.DateTime d2)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lm = new List<CalendrierMatch>();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    var matchs = bddContext.DYN_calendrier.Where(match => (match.date >= d1 && match.date <= d2)
                                                                           && match.competition_id.Value == idl).ToList();

                    foreach (var match in matchs)
                    {
                        lm.Add(new CalendrierMatch(match));
                    }
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return lm;
        }

        /// <summary>
        /// Results of the league's matches played between the two dates, both bounds inclusive as in
        /// RechercherMatchSelonPlage, in date order. A match with no result row is left out.
        /// </summary>
        public static List<JournalResultat> RechercherResultatsMatchs(int id_championnat, System.DateTime dateDebut, System.DateTime dateFin)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lr = new List<JournalResultat>();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    // The inner join drops matches with no result row, and orderby sorts the rest
                    // by calendar date before ToList runs the query.
                    var resultats = (from match in bddContext.DYN_calendrier
                                     join resultat in bddContext.DYN_resultat on match.match_id equals resultat.id_match
                                     where match.date >= dateDebut && match.date <= dateFin && match.competition_id.Value == id_championnat
                                     orderby match.date
                                     select new { match, resultat }).ToList();

                    foreach (var r in resultats)
                    {
                        // Team ids, both scores and the date are read with .Value, so a null in
                        // any of them throws; the catch logs it, and rows added before that point
                        // are still returned.
                        int home = r.match.equipe_home.Value;
                        int away = r.match.equipe_away.Value;
                        // The short names come from Equipes_DAO, with two extra lookups per result
                        // made while this context is still open.
                        lr.Add(new JournalResultat(home, away, r.resultat.home_score.Value, r.resultat.away_score.Value,
                                                   BPM2014_DAO.Equipes.Equipes_DAO.RechercherNomCourtEquipe(home), BPM2014_DAO.Equipes.Equipes_DAO.RechercherNomCourtEquipe(away),
                                                   r.match.match_id, r.match.date.Value));
                    }
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return lr;
        }

        /// <summary>
        /// Cup matches (coupe equal to 1) of country pays_id that are not archived.
        /// </summary>
        public static List<CalendrierMatch> RechercherMatchDeCoupe(int pays_id)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lm = new List<CalendrierMatch>();

            try
            {
                using (var bddContext = new BM_databaseEntities())
                {
                    Monitoring.Info("Debut fonction", informationMethode);

                    var matchs = bddContext.DYN_calendrier.Where(match => match.pays_id == pays_id
                                                                            && match.coupe.Value == 1 //que les matchs de coupe
                                                                            && match.archives.Value != 1).ToList(); //que les pas archives

                    foreach (var match in matchs)
                    {
                        lm.Add(new CalendrierMatch(match));
                    }
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return lm;
        }

        /// <summary>
        /// Matches of competition idl whose type equals phase and whose journe equals journee,
        /// whether archived or not.
        /// </summary>
        public static List<CalendrierMatch> RechercherMatchParChampionnatType(int idl, int phase, int journee)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lm = new List<CalendrierMatch>();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    var matchs = bddContext.DYN_calendrier.Where(match => match.competition_id == idl
                                                                            && match.type == phase
                                                                            && match.journe == journee).ToList();

                    foreach (var match in matchs)
                    {
                        lm.Add(new CalendrierMatch(match));
                    }
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return lm;
        }

        /// <summary>
        /// Every non-archived match, across all competitions and teams, dated strictly before
        /// dateTime.
        /// </summary>
        public static List<CalendrierMatch> RechercherMatchNonArchives(System.DateTime dateTime)
        {
            string informationMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            var lm = new List<CalendrierMatch>();

            try
            {
                Monitoring.Info("Debut fonction", informationMethode);

                using (var bddContext = new BM_databaseEntities())
                {
                    var matchs = bddContext.DYN_calendrier.Where(match => match.date < dateTime
                                                                            && match.archives != 1).ToList();

                    foreach (var match in matchs)
                    {
                        lm.Add(new CalendrierMatch(match));
                    }
                }

                Monitoring.Info("Fin fonction", informationMethode);
            }
            catch (System.Exception exception)
            {
                Monitoring.Exception(exception, informationMethode);
            }

            return lm;
        }

        /// <summary>
        /// Matches of team idt dated on or after date, sorted oldest first; an idt of 0 returns an
        /// empty list without touching the database.
        /// </summary>
        public List<CalendrierMatch> RechercherMatchPlusVieuxEquipe(System.DateTime date, int idt)
        {
            string informationMethode = GetType() + " > " + MethodBase.GetCurrentMethod() + " equipe :" + idt;

            var lm = new List<CalendrierMatch>();

            if (idt != 0)
            {
                try
                {
                    Monitoring.Info("Debut fonction", informationMethode);

                    using (var bddContext = new BM_databaseEntities())
                    {

                        // Deferred query, enumerated by the foreach inside the using block before
                        // the context is disposed.
                        var matchs
                                            = bddContext.DYN_calendrier.Where(
                                                match =>
                                                match.date >= date && (match.equipe_away == idt || match.equipe_home == idt));

                        foreach (var match in matchs)
                        {
                            lm.Add(new CalendrierMatch(match));
                        }
                    }
                    Monitoring.Info("Fin fonction", informationMethode);
                }
                catch (System.Exception exception)
                {
                    Monitoring.Exception(exception, informationMethode);
                }

                // The sort also runs after a logged failure, over whatever matches were collected.
                lm.Sort(ComparaisonCalendriers.TrierMatchsParDateAsc);
            }

            return lm;
        }

        /// <summary>
        /// True when team idt has at least one match on the same calendar day as date, ignoring the
        /// time; an idt of 0 or less, or a failed query, gives false.
        /// </summary>
        public bool IsMatchEnFctDuJour(System.DateTime date, int idt)
        {
            string informationMethode = GetType() + " > " + MethodBase.GetCurrentMethod();

            if (idt > 0)
            {
                try
                {
                    Monitoring.Info("Debut fonction", informationMethode);

                    using (var bddContext = new BM_databaseEntities())
                    {
                        var matchs = bddContext.DYN_calendrier.Where(match => (match.equipe_home == idt || match.equipe_away == idt)
                                                                                && match.date.Value.Day == date.Day
                                                                                && match.date.Value.Month == date.Month
                                                                                && match.date.Value.Year == date.Year).Select(match => match.match_id);

                        // Count runs as a single count query over the selected ids, so no match
                        // row is loaded.
                        return matchs.Count() >= 1;
                    }
                }
                catch (System.Exception exception)
                {
                    Monitoring.Exception(exception, informationMethode);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the team's match on the calendar day of date, or null when idt is 0 or less, no
        /// match exists or the query fails. No ordering is applied, so FirstOrDefault does not fix
        /// which match comes back if the team has two that day.
        /// </summary>
        public CalendrierMatch MatchEnFctDuJour(System.DateTime date, int idt)
        {
            string informationMethode = GetType() + " > " + MethodBase.GetCurrentMethod();

            CalendrierMatch cmfindDay = null;

            if (idt > 0)
            {
                try
                {
                    Monitoring.Info("Debut fonction", informationMethode);

                    var bddContext = Connexion_Bdd.getCurrentEntityContext();

                    var match =
                                        bddContext.DYN_calendrier.Where(mat => (mat.equipe_home == idt || mat.equipe_away == idt)
                                                                                    && mat.date.Value.Day == date.Day
                                                                                    && mat.date.Value.Month == date.Month
                                                                                    && mat.date.Value.Year == date.Year).FirstOrDefault();



                    if (match != null)
                    {
                        cmfindDay = new CalendrierMatch(match);
                    }

                    Monitoring.Info("Fin fonction", informationMethode);
                }
                catch (System.Exception exception)
                {
                    Monitoring.Exception(exception, informationMethode);
                }
            }

            return cmfindDay;
        }
    }
}

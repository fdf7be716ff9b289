/*
 * Generates player awards for a competition over a round, a week, a month or a season, stores them
 * in the DYN_recompenses table and notifies the user. Each public entry point first checks that
 * the competition is playable, then dispatches on the competition id to a generator. The generator
 * fetches the period's matches, passes them to TriStatistiquesBDD.CreerRecompenses and returns the
 * resulting instance, or null. A non-null result then goes through Persist, EnvoyerEmailJoueur and
 * EnvoyerInfosLigue in that order, all on the caller's open SqlCeConnection. The integer type
 * field (0 round, 1 week, 2 month, 3 season) decides which message keys, message ids and
 * achievements the later steps use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Data.SqlServerCe;
using Transverse;
using Helper = Transverse.Helper;
using System.Data;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Equipes;
using Microsoft.Win32;
using BPM2014_METIER;
using MemoireLangue;
using Memoire.Partie;
using BPM2014_DAO.Joueurs;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// One award record for a competition and a period: one player id per individual award, three
    /// rows of five players, and six statistical entries each paired with an average. The static
    /// methods run the whole cycle, and the instance methods persist the record and notify.
    /// Generators get their instances from TriStatistiquesBDD.CreerRecompenses; the parameterless
    /// constructor only supplies a placeholder.
    /// </summary>
    public class RecompensesJoueur
    {
        /// <summary>
        /// idl is the competition id and type the award kind. journee and phase hold the round and
        /// phase for round awards, the week number and calendar year for weekly awards, the month
        /// and year for monthly awards, and 0 and 0 for season awards. mvp_nat through cinq3_5 are
        /// player ids, looked up with RechercherEquipeIdJoueur; a value of 0 or less means the slot
        /// is skipped when emails are sent.
        /// </summary>
        private int idl, journee, phase, annee, type,
                    eval,
                    passes,
                    points,
                    rebonds,
                    interception,
                    contres,
                    mvp_nat, defenseur, jeune, mvp_etranger, sixieme_homme,
                    cinq_1, cinq_2, cinq_3, cinq_4, cinq_5,
                    cinq2_1, cinq2_2, cinq2_3, cinq2_4, cinq2_5,
                    cinq3_1, cinq3_2, cinq3_3, cinq3_4, cinq3_5;
        /// <summary>
        /// Averages paired with the integer statistic fields above. Persist binds them as Float
        /// parameters instead of writing them into the SQL text, so the decimal separator of the
        /// current culture cannot alter the statement.
        /// </summary>
        private double eval_moyenne,
                        passes_moyenne,
                        points_moyenne,
                        rebonds_moyenne,
                        interceptions_moyenne,
                        contres_moyennes;
        /// <summary>
        /// Suffix appended to several message resource keys: "_1" when the competition's Sexe is 1,
        /// otherwise empty. For example, with the suffix set, "SUJET_MESSAGE_64" becomes
        /// "SUJET_MESSAGE_64_1". Only the full constructor sets it, so a default-constructed
        /// instance keeps the empty suffix.
        /// </summary>
        private string femme = "";

        /// <summary>
        /// Copies every argument into the field of the same name, then looks up the competition to
        /// choose the key suffix. Callers must pass the arguments in exactly this order. Note that
        /// the three rows of five come last, after the five individual awards, and the fields are
        /// filled in reverse order, which has no effect because each assignment is independent.
        /// </summary>
        public RecompensesJoueur(int idl, int type, int journee, int phase, int annee,
            int eval, double eval_moyenne, 
            int passes, double passes_moyenne,
            int points, double points_moyenne, 
            int rebonds, double rebonds_moyenne,
            int interception, double interceptions_moyenne,
            int contres, double contres_moyennes,
            int mvp_nat, int defenseur, int jeune, int mvp_etranger, int sixieme_homme, 
            int cinq_1, int cinq_2, int cinq_3, int cinq_4, int cinq_5,
            int cinq2_1, int cinq2_2, int cinq2_3, int cinq2_4, int cinq2_5,
            int cinq3_1, int cinq3_2, int cinq3_3, int cinq3_4, int cinq3_5)
        {
            this.type = type;
            this.cinq3_5 = cinq3_5;
            this.cinq3_4 = cinq3_4;
            this.cinq3_3 = cinq3_3;
            this.cinq3_2 = cinq3_2;
            this.cinq3_1 = cinq3_1;
            this.cinq2_5 = cinq2_5;
            this.cinq2_4 = cinq2_4;
            this.cinq2_3 = cinq2_3;
            this.cinq2_2 = cinq2_2;
            this.cinq2_1 = cinq2_1;
            this.cinq_5 = cinq_5;
            this.cinq_4 = cinq_4;
            this.cinq_3 = cinq_3;
            this.cinq_2 = cinq_2;
            this.cinq_1 = cinq_1;
            this.sixieme_homme = sixieme_homme;
            this.mvp_etranger = mvp_etranger;
            this.jeune = jeune;
            this.defenseur = defenseur;
            this.mvp_nat = mvp_nat;
            this.contres_moyennes = contres_moyennes;
            this.contres = contres;
            this.interceptions_moyenne = interceptions_moyenne;
            this.interception = interception;
            this.rebonds_moyenne = rebonds_moyenne;
            this.rebonds = rebonds;
            this.points_moyenne = points_moyenne;
            this.points = points;
            this.passes_moyenne = passes_moyenne;
            this.passes = passes;
            this.eval_moyenne = eval_moyenne;
            this.eval = eval;
            this.annee = annee;
            this.phase = phase;
            this.journee = journee;
            this.idl = idl;
            // The bare catch swallows any failure of the competition lookup, including a null
            // result whose Sexe cannot be read. In that case femme stays empty and construction
            // still succeeds with the unsuffixed keys.
            try
            {
                // Sexe equal to 1 is the only value that switches on the "_1" key variants read
                // later by EnvoyerEmailMVP, EnvoyerEmailMVPEtranger, EnvoyerEmail6emeHomme,
                // EnvoyerEmailDefenseur and the non-NBA branch of EnvoyerEmailJeune.
                if (SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(idl).Sexe == 1)
                {
                    femme = "_1";
                }
            }
            catch
            {
                //rien
            }
        }

        /// <summary>
        /// Leaves every id, period value and average at 0 and femme empty. The dispatchers create
        /// one as the initial value of their result variable and overwrite it in each branch.
        /// </summary>
        public RecompensesJoueur() { }

        /// <summary>
        /// Inserts this record as one row of DYN_recompenses over the connection the caller
        /// supplies and keeps open. Integer values are concatenated into the command text, while
        /// the six averages go through named parameters. Errors are logged and not rethrown, so the
        /// caller goes on to send emails and league information even when the insert failed.
        /// </summary>
        public void Persist(SqlCeConnection connev)
        {
            try
            {
                // The column list and the VALUES list are matched by position. Here mvp_etranger
                // comes before defenseur, unlike the constructor order, so adding, removing or
                // moving a column means editing both lists together. Each @name placeholder must
                // also keep a parameter added below.
                IDbCommand command = new SqlCeCommand("INSERT INTO DYN_recompenses " +
                " (idl, type, journee, phase, annee, eval, eval_moyenne, passes, passes_moyenne, points, points_moyenne, rebonds, rebonds_moyenne, " +
                "interceptions, interceptions_moyenne, contres, contres_moyennes, " +
                " mvp_nat, mvp_etranger, defenseur, jeune, sixieme_homme, cinq_1,cinq_2,cinq_3,cinq_4, cinq_5, cinq2_1, cinq2_2, cinq2_3, cinq2_4, cinq2_5," +
                "cinq3_1, cinq3_2, cinq3_3, cinq3_4, cinq3_5) "+
                " VALUES (" + this.idl + ", " + this.type + ", " + this.journee + ", " + this.phase + ", " + this.annee + ", " +
                          this.eval + ", @eval, " +
                          this.passes + ", @passes, " +
                          this.points + ", @points, " +
                          this.rebonds + ", @rebonds," +
                          this.interception + ", @interceptions,"+
                          this.contres + ",@contres,  " +
                          this.mvp_nat + "," + this.mvp_etranger + "," + this.defenseur + "," + this.jeune + "," + this.sixieme_homme + "," + 
                          this.cinq_1 + "," + this.cinq_2 + ", " + this.cinq_3 + ", " + this.cinq_4 + ", " + this.cinq_5 + ", " +
                          this.cinq2_1 + ", " + this.cinq2_2 + ", " + this.cinq2_3 + ", " + this.cinq2_4 + ", " + this.cinq2_5 + ", " +
                          this.cinq3_1 + ", " + this.cinq3_2 + ", " + this.cinq3_3 + ", " + this.cinq3_4 + ","+this.cinq3_5 + ")", connev);
                // Each placeholder receives the average for its statistic, not the integer field
                // of the same name. For example, @eval carries eval_moyenne, while eval itself is
                // written as plain text just before it. A parameter name that does not match its
                // placeholder makes the insert fail and land in the catch.
                SqlCeParameter param3 = new SqlCeParameter("@eval", SqlDbType.Float);
                param3.Value = eval_moyenne;
                command.Parameters.Add(param3);
                SqlCeParameter param4 = new SqlCeParameter("@passes", SqlDbType.Float);
                param4.Value = passes_moyenne;
                command.Parameters.Add(param4);
                SqlCeParameter param5 = new SqlCeParameter("@points", SqlDbType.Float);
                param5.Value = points_moyenne;
                command.Parameters.Add(param5);
                SqlCeParameter param6 = new SqlCeParameter("@rebonds", SqlDbType.Float);
                param6.Value = rebonds_moyenne;
                command.Parameters.Add(param6);
                SqlCeParameter param7 = new SqlCeParameter("@interceptions", SqlDbType.Float);
                param7.Value = interceptions_moyenne;
                command.Parameters.Add(param7);
                SqlCeParameter param8 = new SqlCeParameter("@contres", SqlDbType.Float);
                param8.Value = contres_moyennes;
                command.Parameters.Add(param8);
                // The insert runs on the caller's connection. Dispose releases only the command;
                // opening and closing the connection stays with the caller.
                command.ExecuteNonQuery();
                command.Dispose();
            }
            catch (Exception ex)
            {
                // Logging here is the only trace of a failed insert, because the dispatchers go on
                // to the next step regardless.
                Helper.Monitoring.Exception("Probleme pour persister les récompenses des joueurs,", ex);
            }
       }

        /*****************************************************************
         * méthodes statiques pour la génération de récompenses(en elle-même)
         *****************************************************************/
        public static void DoRecompensesFinJournee(SqlCeConnection connev, int idl)
        {
            // Entry point for round awards. The competition's entry in
            // frmSaisiesBoutons.JourneePhaseChampionnat holds the round at index 0 and the phase
            // at index 1. When the entry is null, no awards are generated. There is no try here,
            // so an exception from the lookup or from the dispatch reaches the caller.
            if (frmSaisiesBoutons.JourneePhaseChampionnat[idl] != null)
            {
            GenererRecompensesJournees(connev, idl, frmSaisiesBoutons.JourneePhaseChampionnat[idl][0], frmSaisiesBoutons.JourneePhaseChampionnat[idl][1]);
            }
        }

        //génération des récompenses de journées
        private static void GenererRecompensesJournees(SqlCeConnection connev, int idl, int journee, int phase)
        {
            // Competitions that are not playable get no round award. The three European cups each
            // have their own generator because their match lookup depends on the phase. The NBA
            // branch yields null, since NBA awards for short periods come from the weekly path.
            // Every other id uses the regular-league generator.
            if (SVC.Championnats.Championnats_SVC.IsChampionnatJouable(idl))
            {
                // Placeholder only; every branch below replaces it, so the null check that follows
                // sees nothing but the generator's result.
                RecompensesJoueur recompense = new RecompensesJoueur();
                if (idl == Championnats_CONSTANTES.ID_EUROLEAGUE)
                {
                    recompense = GenererRecompensesJourneesEuroleague(connev, idl, journee, phase);
                }
                else if (idl == Championnats_CONSTANTES.ID_EUROCUP)
                {
                    recompense = GenererRecompensesJourneesEurocup(connev, idl, journee, phase);
                }
                else if (idl == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                {
                    recompense = GenererRecompensesJourneesEurochallenge(connev, idl, journee, phase);
                }
                else if (idl == Championnats_CONSTANTES.ID_NBA)
                {
                    //rien
                    recompense = null;
                }
                else
                {
                    recompense = GenererRecompensesJourneesChampionnatRegulier(connev, idl, journee, phase);
                }
                // A null result means no award: the round has no matches or is not finished, the
                // phase is not handled, or the Eurocup, Eurochallenge or regular generator caught
                // an error. EnvoyerEmailJoueur and EnvoyerInfosLigue read fields set when the
                // record was created, not anything Persist writes.
                if (recompense != null)
                {
                    recompense.Persist(connev);
                    recompense.EnvoyerEmailJoueur();
                    recompense.EnvoyerInfosLigue(connev);
                }
            }            
        }

        //génération des récompenses de journées pour l'euroleague
        private static RecompensesJoueur GenererRecompensesJourneesEuroleague(SqlCeConnection connev, int idl, int journee, int phase)
        {
            // Euroleague round awards. Phase 1 reads the regular-season matches for the round and
            // phase 2 the Top 16 matches. Any other phase leaves the list empty, which makes the
            // method return null.
            try
            {
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = new List<BPM2014_METIER.Calendrier.CalendrierMatch>();
                if (phase == 1)
                {
                    matchs = SVC.Championnats.Euroleague_SVC.RechercherMatchEuroleagueSaisonReguliere(journee);
                }
                else if (phase == 2)
                {
                    matchs = SVC.Championnats.Euroleague_SVC.RechercherMatchEuroleagueTop16(journee);
                }
                // An award is produced only when the round has matches and isMatchsTermines
                // confirms they are all played, so calling this while the round is still in
                // progress returns null.
                if (matchs.Count > 0 && SVC.Calendrier_SVC.isMatchsTermines(matchs))
                {
                    //on récupère tous les matchs de la journée
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    // The second argument, 0, marks a round award. The round and phase pass
                    // through unchanged, and the year comes from Calculs.GetAnneeDebut, not from
                    // the current game date.
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 0, journee, phase, Calculs.GetAnneeDebut());
                    Boolean afficheResultatAlaPresseJournal = false;
                    // Scans every match of the round without stopping early to learn whether the
                    // user's team (Partie_Memoire.Equipe_id) played home or away. The league
                    // message is sent only when it did.
                    for (int i = 0; i < matchs.Count; i++)
                    {
                        if (matchs[i].equipeHome == Partie_Memoire.Equipe_id || matchs[i].equipeAway == Partie_Memoire.Equipe_id)
                            afficheResultatAlaPresseJournal = true;
                    }
                    if (recompense != null)
                    {
                        // Because only phases 1 and 2 can have matches here, the phase bounds let
                        // every such round through. The subject key is shared with the other
                        // competitions, while the numeric argument differs per competition: 76
                        // here, 77 for Eurocup, 78 for Eurochallenge and 75 for the regular
                        // leagues.
                        if (afficheResultatAlaPresseJournal && phase < 3 && phase > 0)
                        {
                            string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                            string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_75_0");
                            SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 76, journee,
                                idl, Calculs.GetAnneeDebut(), phase);
                        }
                    }
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Unlike the Eurocup and Eurochallenge generators, this catch returns a
                // default-constructed instance rather than null, and the dispatcher processes any
                // non-null result.
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de l'euroleague,", ex);
                return new RecompensesJoueur();
            }
        }

        //génération des récompenses de journées pour l'eurocup
        private static RecompensesJoueur GenererRecompensesJourneesEurocup(SqlCeConnection connev, int idl, int journee, int phase)
        {
            try
            {
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = new List<BPM2014_METIER.Calendrier.CalendrierMatch>();
                // Eurocup phases are counted from 0: phase 0 reads the regular-season matches and
                // phase 1 the Top 16. Any other phase leaves the list empty and the method returns
                // null.
                if (phase == 0)
                {
                    matchs = SVC.Championnats.Eurocup_SVC.RechercherMatchEurocupSaisonReguliere(journee);
                }
                else if (phase == 1)
                {
                    matchs = SVC.Championnats.Eurocup_SVC.RechercherMatchEurocupTop16(journee);
                }
                // Same completeness rule as the Euroleague: the round must have matches and all of
                // them must be finished.
                if (matchs.Count > 0 && SVC.Calendrier_SVC.isMatchsTermines(matchs))
                {
                    //on récupère tous les matchs de la journée
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 0, journee, phase, Calculs.GetAnneeDebut());
                    Boolean afficheResultatAlaPresseJournal = false;
                    // Sets the flag when any match of the round involves the user's team, either
                    // at home or away.
                    for (int i = 0; i < matchs.Count; i++)
                    {
                        if (matchs[i].equipeHome == Partie_Memoire.Equipe_id || matchs[i].equipeAway == Partie_Memoire.Equipe_id)
                            afficheResultatAlaPresseJournal = true;
                    }
                    if (recompense != null)
                    {
                        // phase < 2 admits phases 0 and 1, the two phases with a match lookup
                        // here.
                        if (afficheResultatAlaPresseJournal && phase < 2)
                        {
                            string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                            string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_75_0");
                            SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 77, journee,
                                idl, Calculs.GetAnneeDebut(), phase);
                        }
                    }
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Errors return null, so the dispatcher skips the persist and notification steps
                // for this round.
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de l'eurocup,", ex);
                return null;
            }
        }

        //génération des récompenses de journées pour l'eurochallenge
        private static RecompensesJoueur GenererRecompensesJourneesEurochallenge(SqlCeConnection connev, int idl, int journee, int phase)
        {
            try
            {
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = new List<BPM2014_METIER.Calendrier.CalendrierMatch>();
                // Eurochallenge follows the Eurocup numbering: phase 0 for the regular season and
                // 1 for the Top 16. Any other phase returns null through the empty list.
                if (phase == 0)
                {
                    matchs = SVC.Championnats.Eurochallenge_SVC.RechercherMatchEurochallengeSaisonReguliere(journee);
                }
                else if (phase == 1)
                {
                    matchs = SVC.Championnats.Eurochallenge_SVC.RechercherMatchEurochallengeTop16(journee);
                }
                // Requires a non-empty, fully played round before any award is built.
                if (matchs.Count > 0 && SVC.Calendrier_SVC.isMatchsTermines(matchs))
                {
                    //on récupère tous les matchs de la journée
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 0, journee, phase, Calculs.GetAnneeDebut());
                    Boolean afficheResultatAlaPresseJournal = false;
                    // Same scan for the user's team as in the other cups; only its outcome
                    // controls the message.
                    for (int i = 0; i < matchs.Count; i++)
                    {
                        if (matchs[i].equipeHome == Partie_Memoire.Equipe_id || matchs[i].equipeAway == Partie_Memoire.Equipe_id)
                            afficheResultatAlaPresseJournal = true;
                    }
                    if (recompense != null)
                    {
                        // Phases 0 and 1 pass this check, and the message carries 78 as its
                        // numeric argument.
                        if (afficheResultatAlaPresseJournal && phase < 2)
                        {
                            string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                            string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_75_0");
                            SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 78, journee,
                                idl, Calculs.GetAnneeDebut(), phase);
                        }
                    }
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and null is returned, so nothing is persisted for this round.
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de l'eurochallenge,", ex);
                return null;
            }
        }

        //génération des récompenses de journées pour un championnat régulier
        private static RecompensesJoueur GenererRecompensesJourneesChampionnatRegulier(SqlCeConnection connev, int idl, int journee, int phase)
        {
            try
            {
                // Regular leagues award only phase 0 rounds. Any other phase skips the block and
                // reaches the final return null.
                if (phase==0)
                {
                    // Fetches the matches of this championship for the given round only.
                    List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs =SVC. Calendrier_SVC.RechercherMatchParChampionnat(idl, journee);
                    // Both an empty round and a round with unplayed matches fall through to the
                    // final return null.
                    if (matchs.Count > 0 && SVC.Calendrier_SVC.isMatchsTermines(matchs))
                    {
                        //on récupère tous les matchs de la journée
                        TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                        // 0 marks a round award; the round, the phase (always 0 here) and the
                        // season start year go into the record.
                        RecompensesJoueur recompense = tri.CreerRecompenses(idl, 0, journee, phase, Calculs.GetAnneeDebut());
                        // Here the message condition checks whether the user's team belongs to
                        // this championship, using its championship id, instead of scanning the
                        // round's matches as the cup generators do.
                        if (recompense != null && SVC.Equipes.Equipes_SVC.RechercherChampionnatIdFromEquipe(Partie_Memoire.Equipe_id) == idl)
                        {
                            string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                            string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_75_0");
                            SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 75, journee,
                                idl, Calculs.GetAnneeDebut(), phase);
                        }
                        return recompense;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and null returned, so no partial record reaches the
                // dispatcher.
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de championnat régulier,", ex);
                return null;
            }
            // Reached when the phase is not 0 or the round is empty or not finished.
            return null;
        }


        /*****************************************************************
        * méthodes statiques pour la génération de récompenses(en elle-même)
        *****************************************************************/
        //récompenses semaines
        public static void GenererToutesRecompensesSemaines(SqlCeConnection connev)
        {
            try
            {
                // infos[0] is the week number and infos[1] the calendar year of the current game
                // date.
                int[] infos = GetSemaineAnnee();
                // Weekly awards are generated only for the NBA, and only when that championship
                // can be found.
                if (SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_NBA) != null)
                {
                    // The week and year travel in the journee and phase parameters of the
                    // dispatcher, which passes them to the NBA generator as week and year.
                    GenererRecompensesSemaines(connev, Championnats_CONSTANTES.ID_NBA, infos[0], infos[1]);
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses de la semaine,", ex);
            }
        }

        /// <summary>
        /// renvoit la semaine et l'année
        /// </summary>
        private static int[] GetSemaineAnnee()
        {
            // Week number from Helper.Utils.GetWeekNumber, then the year of the same game date.
            // Callers read the array by position, so the order must stay week then year.
            return new int[] { Helper.Utils.GetWeekNumber(Partie_Memoire.DateActuelle), Partie_Memoire.DateActuelle.Year};
        }

        //génération des récompenses de semaine
        private static void GenererRecompensesSemaines(SqlCeConnection connev, int idl, int journee, int phase)
        {
            // Only the NBA branch assigns a generator result, and the only caller passes the NBA
            // id. A null result skips the three follow-up steps.
            if (SVC.Championnats.Championnats_SVC.IsChampionnatJouable(idl))
            {
                RecompensesJoueur recompense = new RecompensesJoueur();
                if (idl == Championnats_CONSTANTES.ID_NBA)
                {
                    recompense = GenererRecompensesSemainesNBA(connev, idl, journee, phase);
                }

                if (recompense != null)
                {
                    recompense.Persist(connev);
                    recompense.EnvoyerEmailJoueur();
                    recompense.EnvoyerInfosLigue(connev);
                }
            }
        }

        //génération des récompenses de semaine pour la NBA
        private static RecompensesJoueur GenererRecompensesSemainesNBA(SqlCeConnection connev, int idl, int week, int year)
        {
            try
            {
                // The range runs from the first date of the given week to seven days later. For
                // week 10 it starts at the first date of week 10 and ends at the first date of
                // week 11; whether the end date itself counts depends on
                // RechercherMatchSelonPlage.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchSelonPlage(idl, Helper.Utils.GetFirstDateOfWeek(year, week),
                    Helper.Utils.GetFirstDateOfWeek(year, week).AddDays(7));
                // Unlike round awards, there is no isMatchsTermines check, so any match in the
                // range is enough to build the award.
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs de la semaine
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    // 1 marks a weekly award, with the week in the journee slot and the calendar
                    // year in the phase slot. EnvoyerInfosLigue later passes these same fields to
                    // the league message.
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 1, week, year, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Errors give null, so no weekly record is stored.
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de NBA,", ex);
                return null;
            }
        }

        /*****************************************************************
         * méthodes statiques pour la génération de récompenses(en elle-même)
         *****************************************************************/
        //récompenses des mois

        public static void GenererToutesRecompensesMois(SqlCeConnection connev)
        {
            try
            {
                // Walks every competition returned by GetAllCompetitions(true) and skips null
                // entries. The try encloses the whole loop, so an exception for one competition is
                // logged and stops the remaining ones.
                List<BPM2014_METIER.Championnats.Championnat> competitions = SVC.Championnats.Championnats_SVC.GetAllCompetitions(true);
                for (int i = 0; i < competitions.Count; i++)
                {
                    if (competitions[i] != null)
                    {
                    GenererRecompensesMois(connev, competitions[i].id);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer toutes les récompenses du mois,", ex);
            }
        }

        //génération des récompenses de mois
        private static void GenererRecompensesMois(SqlCeConnection connev, int idl)
        {
            // Every competition, the NBA included, has a monthly generator. Their bodies differ
            // only in the log message and in the Euroleague returning a default instance on error.
            // A null result skips the follow-up steps.
            if (SVC.Championnats.Championnats_SVC.IsChampionnatJouable(idl))
            {
                // Placeholder overwritten by each branch below.
                RecompensesJoueur recompense = new RecompensesJoueur();
                if (idl == Championnats_CONSTANTES.ID_EUROLEAGUE)
                {
                    recompense = GenererRecompensesMoisEuroleague(connev, idl);
                }
                else if (idl == Championnats_CONSTANTES.ID_EUROCUP)
                {
                    recompense = GenererRecompensesMoisEurocup(connev, idl);
                }
                else if (idl == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                {
                    recompense = GenererRecompensesMoisEurochallenge(connev, idl);
                }
                else if (idl == Championnats_CONSTANTES.ID_NBA)
                {
                    recompense = GenererRecompensesMoisNBA(connev, idl);
                }
                else
                {
                    recompense = GenererRecompensesMoisChampionnatRegulier(connev, idl);
                }

                if (recompense != null)
                {
                recompense.Persist(connev);
                recompense.EnvoyerEmailJoueur();
                recompense.EnvoyerInfosLigue(connev);
            }
        }
        }

        //génération des récompenses de mois pour l'euroleague
        private static RecompensesJoueur GenererRecompensesMoisEuroleague(SqlCeConnection connev, int idl)
        {
            try
            {
                // The range runs from one month before the current game date to the day before it.
                // Run on the first day of a month, this covers the whole previous month. The label
                // uses the month and year of DateActuelle.AddMonths(-1), so a run in January
                // yields month 12 of the previous year.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchSelonPlage(idl, Partie_Memoire.DateActuelle.AddMonths(-1), Partie_Memoire.DateActuelle.AddDays(-1));
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs du mois
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    // 2 marks a monthly award, with the month in the journee slot and its year in
                    // the phase slot.
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 2, Partie_Memoire.DateActuelle.AddMonths(-1).Month, Partie_Memoire.DateActuelle.AddMonths(-1).Year, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de l'euroleague,", ex);
                // As with the Euroleague round awards, an error returns a default-constructed
                // instance rather than null.
                return new RecompensesJoueur();
            }
        }

        //génération des récompenses de mois pour l'eurocup
        private static RecompensesJoueur GenererRecompensesMoisEurocup(SqlCeConnection connev, int idl)
        {
            try
            {
                // Same one-month window ending the day before the current game date.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchSelonPlage(idl, Partie_Memoire.DateActuelle.AddMonths(-1), Partie_Memoire.DateActuelle.AddDays(-1));
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs du mois
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 2, Partie_Memoire.DateActuelle.AddMonths(-1).Month, Partie_Memoire.DateActuelle.AddMonths(-1).Year, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de l'eurocup,", ex);
                // Errors return null and nothing is stored.
                return null;
            }
        }

        //génération des récompenses de mois pour l'eurochallenge
        private static RecompensesJoueur GenererRecompensesMoisEurochallenge(SqlCeConnection connev, int idl)
        {
            try
            {
                // Same window and labelling as the other monthly generators.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchSelonPlage(idl, Partie_Memoire.DateActuelle.AddMonths(-1), Partie_Memoire.DateActuelle.AddDays(-1));
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs du mois
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 2, Partie_Memoire.DateActuelle.AddMonths(-1).Month, Partie_Memoire.DateActuelle.AddMonths(-1).Year, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de l'eurochallenge,", ex);
                return null;
            }
        }

        //génération des récompenses de mois pour un championnat régulier
        private static RecompensesJoueur GenererRecompensesMoisChampionnatRegulier(SqlCeConnection connev, int idl)
        {
            try
            {
                // Regular leagues use the same previous-month window. No phase filter applies, so
                // every match of the championship in the window counts.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchSelonPlage(idl, Partie_Memoire.DateActuelle.AddMonths(-1), Partie_Memoire.DateActuelle.AddDays(-1));
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs du mois
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    // Any matches in the window are enough; completion is not checked for monthly
                    // awards.
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 2, Partie_Memoire.DateActuelle.AddMonths(-1).Month, Partie_Memoire.DateActuelle.AddMonths(-1).Year, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de championnat régulier,", ex);
                return null;
            }
        }

        //génération des récompenses de mois pour la NBA
        private static RecompensesJoueur GenererRecompensesMoisNBA(SqlCeConnection connev, int idl)
        {
            try
            {
                // The NBA monthly award uses the same window. The week-based path above is a
                // separate award with type 1.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchSelonPlage(idl, Partie_Memoire.DateActuelle.AddMonths(-1), Partie_Memoire.DateActuelle.AddDays(-1));
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs du mois
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    // Month in the journee slot and its year in the phase slot, as for the other
                    // competitions.
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 2, Partie_Memoire.DateActuelle.AddMonths(-1).Month, Partie_Memoire.DateActuelle.AddMonths(-1).Year, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de NBA,", ex);
                return null;
            }
        }


        /******************************************************
         * méthodes statiques pour la génération de récompenses
         * (en elle-même)
         * ********************************************************/

        //récompenses années
        public static void GenererRecompensesAnnee(SqlCeConnection connev, int idl)
        {
            try
            {
                // The try covers the dispatch and all three follow-up steps, so any uncaught error
                // is logged together with the competition id.
                if (SVC.Championnats.Championnats_SVC.IsChampionnatJouable(idl))
                {
                    // Placeholder; every branch below replaces it with a generator result.
                    RecompensesJoueur recompense = new RecompensesJoueur();
                    if (idl == Championnats_CONSTANTES.ID_EUROLEAGUE)
                    {
                        recompense = GenererRecompensesAnneeEuroleague(connev, idl);
                    }
                    else if (idl == Championnats_CONSTANTES.ID_EUROCUP)
                    {
                        recompense = GenererRecompensesAnneeEurocup(connev, idl);
                    }
                    else if (idl == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                    {
                        recompense = GenererRecompensesAnneeEurochallenge(connev, idl);
                    }
                    else if (idl == Championnats_CONSTANTES.ID_NBA)
                    {
                        recompense = GenererRecompensesAnneeNBA(connev, idl);
                    }
                    else
                    {
                        recompense = GenererRecompensesAnneeChampionnatRegulier(connev, idl);
                    }

                    if (recompense != null)
                    {
                        recompense.Persist(connev);
                        recompense.EnvoyerEmailJoueur();
                        recompense.EnvoyerInfosLigue(connev);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour génerer les recompenses de l'année pour idl=" + idl + ",", ex);
            }
        }

        //génération des récompenses d'année pour l'euroleague
        private static RecompensesJoueur GenererRecompensesAnneeEuroleague(SqlCeConnection connev, int idl)
        {
            try
            {
                // Reads every match of the championship with no date or phase filter, so the
                // season award covers everything stored for it.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchParChampionnat(idl);
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs de la saison
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    // 3 marks a season award, with journee and phase both 0; the season is
                    // identified by the start year alone.
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 3, 0, 0, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de l'euroleague,", ex);
                // Errors return a default instance, not null, as in the other Euroleague
                // generators.
                return new RecompensesJoueur();
            }
        }

        //génération des récompenses d'année pour l'eurocup
        private static RecompensesJoueur GenererRecompensesAnneeEurocup(SqlCeConnection connev, int idl)
        {
            try
            {
                // All of the competition's matches, with no completion check.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchParChampionnat(idl);
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs de la saison
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 3, 0, 0, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de l'eurocup,", ex);
                // Errors are logged and null is returned.
                return null;
            }
        }

        //génération des récompenses d'année pour l'eurochallenge
        private static RecompensesJoueur GenererRecompensesAnneeEurochallenge(SqlCeConnection connev, int idl)
        {
            try
            {
                // Whole-season match list for the Eurochallenge.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchParChampionnat(idl);
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs de la saison
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 3, 0, 0, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de l'eurochallenge,", ex);
                return null;
            }
        }

        //génération des récompenses d'année pour un championnat régulier
        private static RecompensesJoueur GenererRecompensesAnneeChampionnatRegulier(SqlCeConnection connev, int idl)
        {
            try
            {
                // Whole-season match list for a regular league, covering every phase stored for
                // it.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchParChampionnat(idl);
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs de la saison
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 3, 0, 0, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de championnat régulier,", ex);
                return null;
            }
        }

        //génération des récompenses d'année pour la NBA
        private static RecompensesJoueur GenererRecompensesAnneeNBA(SqlCeConnection connev, int idl)
        {
            try
            {
                // The id is written as ID_NBA rather than idl. This is the same value, because the
                // dispatcher only calls this method when idl is 44.
                List<BPM2014_METIER.Calendrier.CalendrierMatch> matchs = SVC.Calendrier_SVC.RechercherMatchParChampionnat(Championnats_CONSTANTES.ID_NBA);
                if (matchs.Count > 0)
                {
                    //on récupère tous les matchs de la saison
                    TriStatistiquesBDD tri = new TriStatistiquesBDD(matchs, connev);
                    // The record keeps idl, so EnvoyerEmail and EnvoyerInfosLigue still take the
                    // NBA branches.
                    RecompensesJoueur recompense = tri.CreerRecompenses(idl, 3, 0, 0, Calculs.GetAnneeDebut());
                    return recompense;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour générer les récompenses d'une journée de NBA,", ex);
                return null;
            }
        }





        /*****************************************************/
        // fonctions pour l'envoi des emails aux joueurs
        /*****************************************************/

        //envoyer email
        public void EnvoyerEmailJoueur()
        {
            try
            {
                // For each individual award, the player's team is looked up and compared with the
                // user's team. A message is attempted only on a match. Each EnvoyerEmail method
                // then filters again on type and competition, so a match here does not guarantee a
                // message. One try wraps everything, so an exception stops the remaining checks.
                if (mvp_nat > 0 && SVC.Joueurs.Joueurs_SVC.RechercherEquipeIdJoueur(mvp_nat) == Partie_Memoire.Equipe_id)
                {
                    EnvoyerEmailMVP();
                }
                if (mvp_etranger > 0 && SVC.Joueurs.Joueurs_SVC.RechercherEquipeIdJoueur(mvp_etranger) == Partie_Memoire.Equipe_id)
                {
                    EnvoyerEmailMVPEtranger();
                }
                if (sixieme_homme > 0 && SVC.Joueurs.Joueurs_SVC.RechercherEquipeIdJoueur(sixieme_homme) == Partie_Memoire.Equipe_id)
                {
                    EnvoyerEmail6emeHomme();
                }
                if (defenseur > 0 && SVC.Joueurs.Joueurs_SVC.RechercherEquipeIdJoueur(defenseur) == Partie_Memoire.Equipe_id)
                {
                    EnvoyerEmailDefenseur();
                }
                if (jeune > 0 && SVC.Joueurs.Joueurs_SVC.RechercherEquipeIdJoueur(jeune) == Partie_Memoire.Equipe_id)
                {
                    EnvoyerEmailJeune();
                }
                // Each row of five is checked member by member. Every member of the user's team
                // gets a separate message, and a player who appears in several rows gets one per
                // row.
                int[] idJoueurs = new int[]{cinq_1, cinq_2, cinq_3, cinq_4, cinq_5};
                for (int i = 0; i < 5; i++)
                {
                    if (idJoueurs[i] > 0 && SVC.Joueurs.Joueurs_SVC.RechercherEquipeIdJoueur(idJoueurs[i]) == Partie_Memoire.Equipe_id)
                    {
                        EnvoyerEmailMeilleur5(idJoueurs[i]);
                    }
                }
                // The array is reused for the second row; the slots at 0 or below are skipped as
                // before.
                idJoueurs = new int[] { cinq2_1, cinq2_2, cinq2_3, cinq2_4, cinq2_5 };
                for (int i = 0; i < 5; i++)
                {
                    if (idJoueurs[i] > 0 && SVC.Joueurs.Joueurs_SVC.RechercherEquipeIdJoueur(idJoueurs[i]) == Partie_Memoire.Equipe_id)
                    {
                        EnvoyerEmailDeuxieme5(idJoueurs[i]);
                    }
                }
                // Third row; only NBA season awards send anything for it.
                idJoueurs = new int[] { cinq3_1, cinq3_2, cinq3_3, cinq3_4, cinq3_5 };
                for (int i = 0; i < 5; i++)
                {
                    if (idJoueurs[i] > 0 && SVC.Joueurs.Joueurs_SVC.RechercherEquipeIdJoueur(idJoueurs[i]) == Partie_Memoire.Equipe_id)
                    {
                        EnvoyerEmailTroisieme5(idJoueurs[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour envoyer les emails personnalisés,", ex);
            }
        }


        //email recompenses
        private void EnvoyerEmailMVP()
        {
            try
            {
                // The Random is seeded from the clock ticks cast to int. rand.Next(1, 3) returns 1
                // or 2 and picks one of two weekly subject variants. For example, draw 2 with
                // femme "_1" gives the key "SUJET_MESSAGE_60_2_1". In every branch, "#j1" in the
                // text is replaced with the player's short name.
                Random rand = new Random((int)DateTime.Now.Ticks);
                // Type 0 (round) sends nothing. Type 1 sends only for the NBA. Type 2 uses the
                // same key everywhere, but the numeric argument is 62 for the NBA and 55
                // otherwise. Type 3 uses key 64 for the NBA and the three European cups and key 56
                // for the others. Each message is followed by a Steam achievement.
                if (type == 1)
                {
                    if (this.idl == Championnats_CONSTANTES.ID_NBA)
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_60_" + rand.Next(1, 3) + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(this.mvp_nat));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 60, mvp_nat, idl);
                        // The achievement is recorded right after the message; AjouterAchievment
                        // receives only a fixed name, not the player or the competition.
                        SVC.Steam.Steam_SVC.AjouterAchievment("MVP_SEMAINE");
                    }
                }
                else if (type == 2)
                {
                    if (this.idl == Championnats_CONSTANTES.ID_NBA)
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        String sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_62_1" + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(mvp_nat));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 62, mvp_nat, idl);
                        SVC.Steam.Steam_SVC.AjouterAchievment("MVP_MOIS_CHAMP");
                    }
                    else
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_62_1" + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(mvp_nat));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 55, mvp_nat, idl);
                        SVC.Steam.Steam_SVC.AjouterAchievment("MVP_MOIS_CHAMP");
                    }
                }
                else if (type == 3)
                {
                    // The NBA and the three European cups share the 64 message and key; every
                    // other competition falls to the 56 variant below.
                    if (this.idl == Championnats_CONSTANTES.ID_NBA || this.idl == Championnats_CONSTANTES.ID_EUROLEAGUE || this.idl == Championnats_CONSTANTES.ID_EUROCUP ||
                        this.idl == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_64" + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(mvp_nat));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 64, mvp_nat, idl);
                        SVC.Steam.Steam_SVC.AjouterAchievment("MVP_ANNEE");
                    }
                    else
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_56" + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(mvp_nat));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 56, mvp_nat, idl);
                        SVC.Steam.Steam_SVC.AjouterAchievment("MVP_ANNEE");
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour envoyer un email au mvp,", ex);
            }
        }

        private void EnvoyerEmailMVPEtranger()
        {
            try
            {
                // For the foreign-player MVP, the week and month messages exist only for the NBA.
                // The season message goes only to competitions that are neither the NBA nor one of
                // the three cups. Every other combination sends nothing.
                Random rand = new Random((int)DateTime.Now.Ticks);
                if (type == 1)
                {
                    if (this.idl == Championnats_CONSTANTES.ID_NBA)
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        // Same two-variant random pick as the weekly MVP message, under the 61
                        // keys.
                        string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_61_" + rand.Next(1, 3) + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(mvp_etranger));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 61, mvp_etranger, idl);
                        SVC.Steam.Steam_SVC.AjouterAchievment("MVP_SEMAINE");
                    }
                }
                else if (type == 2)
                {
                    if (this.idl == Championnats_CONSTANTES.ID_NBA)
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_63_1" + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(mvp_etranger));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 63, mvp_etranger, idl);
                        SVC.Steam.Steam_SVC.AjouterAchievment("MVP_MOIS_CHAMP");
                    }
                }
                else if (type == 3)
                {
                    // Excludes the NBA and the three European cups, the reverse of the season MVP
                    // check.
                    if (this.idl != Championnats_CONSTANTES.ID_NBA && this.idl != Championnats_CONSTANTES.ID_EUROLEAGUE && this.idl != Championnats_CONSTANTES.ID_EUROCUP &&
                        this.idl != Championnats_CONSTANTES.ID_EUROCHALLENGE)
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_57" + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(mvp_etranger));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 57, mvp_etranger, idl);
                        SVC.Steam.Steam_SVC.AjouterAchievment("MVP_ANNEE");
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour envoyer un email au mvp etranger,", ex);
            }
        }

        private void EnvoyerEmail6emeHomme()
        {
            try
            {
                Random rand = new Random((int)DateTime.Now.Ticks);
                // Sixth-man messages go out only for NBA season awards; the Random created just
                // before is not used.
                if (type == 3 && idl == Championnats_CONSTANTES.ID_NBA)
                {
                    string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                    string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_58" + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(sixieme_homme));
                    SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 58, sixieme_homme, idl);
                    SVC.Steam.Steam_SVC.AjouterAchievment("MVP_6HOMME_USA");
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour envoyer un email au 6ème homme,", ex);
            }
        }

        private void EnvoyerEmailDefenseur()
        {
            try
            {
                Random rand = new Random((int)DateTime.Now.Ticks);
                // Best-defender messages are sent for season awards in any competition, with the
                // femme suffix applied to the key.
                if (type == 3)
                {
                    string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                    string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_65" + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(defenseur));
                    SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 65, defenseur, idl);
                    SVC.Steam.Steam_SVC.AjouterAchievment("MVP_DEFENSEUR_ANNEE");
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour envoyer un email au meilleur défenseur,", ex);
            }
        }

        private void EnvoyerEmailJeune()
        {
            try
            {
                Random rand = new Random((int)DateTime.Now.Ticks);
                // Only season awards send anything. The NBA key (66) takes no femme suffix, while
                // other competitions use key 59 with the suffix.
                if (type == 3)
                {
                    if (idl == Championnats_CONSTANTES.ID_NBA)
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_66").Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(jeune));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 66, jeune, idl);
                        SVC.Steam.Steam_SVC.AjouterAchievment("MVP_JEUNE_ANNEE");
                    }
                    else
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_59" + femme).Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(jeune));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 59, jeune, idl);
                        SVC.Steam.Steam_SVC.AjouterAchievment("MVP_JEUNE_ANNEE");
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour envoyer un email au meilleur jeune,", ex);
            }
        }

        private void EnvoyerEmailMeilleur5(int idj)
        {
            try
            {
                Random rand = new Random((int)DateTime.Now.Ticks);
                // Sent for weekly, monthly and season awards in any competition. The keys 67, 68
                // and 69 never take the femme suffix, and round awards (type 0) send nothing.
                if (type == 1)
                {
                    string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                    string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_67").Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idj));
                    SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 67, idj, idl);
                    SVC.Steam.Steam_SVC.AjouterAchievment("M5_SEMAINE");
                }
                else if (type == 2)
                {
                    string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                    string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_68").Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idj));
                    SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 68, idj, idl);
                    SVC.Steam.Steam_SVC.AjouterAchievment("M5_MOIS");
                }
                else if (type == 3)
                {
                    string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                    string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_69").Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idj));
                    SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 69, idj, idl);
                    SVC.Steam.Steam_SVC.AjouterAchievment("M5_ANNEE");
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour envoyer un email au joueur qui fait partie du meilleur 5,", ex);
            }
        }

        private void EnvoyerEmailDeuxieme5(int idj)
        {
            try
            {
                Random rand = new Random((int)DateTime.Now.Ticks);
                // Same pattern as the first five, with keys 70, 71 and 72 and the M52
                // achievements.
                if (type == 1)
                {
                    string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                    string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_70").Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idj));
                    SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 70, idj, idl);
                    SVC.Steam.Steam_SVC.AjouterAchievment("M52_SEMAINE");
                }
                else if (type == 2)
                {
                    string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                    string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_71").Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idj));
                    SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 71, idj, idl);
                    SVC.Steam.Steam_SVC.AjouterAchievment("M52_MOIS");
                }
                else if (type == 3)
                {
                    string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                    string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_72").Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idj));
                    SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 72, idj, idl);
                    SVC.Steam.Steam_SVC.AjouterAchievment("M52_ANNEE");
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour envoyer un email au joueur qui fait partie du deuxième 5,", ex);
            }
        }

        private void EnvoyerEmailTroisieme5(int idj)
        {
            try
            {
                Random rand = new Random((int)DateTime.Now.Ticks);
                // The third five is messaged only for NBA season awards.
                if (type == 3)
                {
                    if (idl == Championnats_CONSTANTES.ID_NBA)
                    {
                        string titreMessage = Langue.GetStringFromResources("TITRE_LIGUE");
                        string sujetMessage = Langue.GetStringFromResources("SUJET_MESSAGE_73").Replace("#j1", SVC.Joueurs.Joueurs_SVC.RechercherNomCourtJoueur(idj));
                        SVC.Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titreMessage, sujetMessage, 73, idj, idl);
                        SVC.Steam.Steam_SVC.AjouterAchievment("M53_ANNEE");
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour envoyer un email au joueur qui fait partie du troisième 5,", ex);
            }
        }

        /// <summary>
        /// Picks a numeric code for envoyerInformationLigue from the competition and the type, and
        /// passes the competition id twice along with phase, journee, annee and type. The code is
        /// sent regardless of whether the player belongs to the user's team.
        /// </summary>
        public void EnvoyerInfosLigue(SqlCeConnection connev)
        {
            try
            {
                if (this.idl == Championnats_CONSTANTES.ID_NBA)
                {
                    // NBA: type 1 gives 16, type 2 gives 19 and type 3 gives 20. Type 0 sends
                    // nothing, which matches the round path never producing an NBA record.
                    if (this.type == 1)
                    {
                        SVC.Championnats.Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, this.idl, 16,
                        this.idl, this.phase, this.journee, this.annee, this.type, 0, 0, 0, 0, true);
                    }
                    else if (this.type == 2)
                    {
                        SVC.Championnats.Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, this.idl, 19,
                        this.idl, this.phase, this.journee, this.annee, this.type, 0, 0, 0, 0, true);
                    }
                    else if (this.type == 3)
                    {
                        SVC.Championnats.Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, this.idl, 20,
                        this.idl, this.phase, this.journee, this.annee, this.type, 0, 0, 0, 0, true);
                    }
                }
                else if (this.idl == Championnats_CONSTANTES.ID_EUROLEAGUE || this.idl == Championnats_CONSTANTES.ID_EUROCUP ||
                    this.idl == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                {
                    // European cups: type 3 gives 20, type 0 gives 21, and any other type, in
                    // practice the monthly award, gives 17.
                    if (this.type == 3)
                    {
                        SVC.Championnats.Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, this.idl, 20,
                       this.idl, this.phase, this.journee, this.annee, this.type, 0, 0, 0, 0, true);
                    }
                    else if (this.type == 0)
                    {
                        SVC.Championnats.Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, this.idl, 21,
                       this.idl, this.phase, this.journee, this.annee, this.type, 0, 0, 0, 0, true);
                    }
                    else
                    {
                        SVC.Championnats.Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, this.idl, 17,
                       this.idl, this.phase, this.journee, this.annee, this.type, 0, 0, 0, 0, true);
                    }
                }
                else
                {
                    // Other competitions use 15 plus the type: a round gives 15, a month 17 and a
                    // season 18. Weekly awards are built only for the NBA, so 16 is not reached
                    // through this branch.
                    int k = 15 + this.type;
                    SVC.Championnats.Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, this.idl, k,
                       this.idl, this.phase, this.journee, this.annee, this.type, 0, 0, 0, 0, true);
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so the caller carries on once the league information
                // step has been attempted.
                Helper.Monitoring.Exception("Probleme pour Envoyer les infos à la ligue,", ex);
            }
        }
    }
}

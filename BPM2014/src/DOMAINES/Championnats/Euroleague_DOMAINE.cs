/*
 * Runs the Euroleague season as a chain of phases, each one creating the next.
 * CreerCalendrierEuroleague starts either the preliminary round or the regular season. Each group
 * or series phase schedules an event for the day after its last match, and FinSaisonReguliere,
 * FinTop16 and FinPlayoffs rank the finished phase where needed and build the next one. Results
 * come in through FinMatchEuroleague, which dispatches on the match type to update standings,
 * close a series or fill the Final Four slots. Draws, series and brackets live in SQL CE tables
 * read back by season year (Calculs.GetAnneeDebut), and the mutex keeps the result handlers that
 * change the calendar from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using BPM2014.DAO.Calendriers;
using BPM2014.DAO.Classements;
using BPM2014.Metier.Evenements;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Equipes;
using CONSTANTES.Championnats;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014.DOMAINES.Championnats
{
    /// <summary>
    /// Saison de l'Euroleague (championnat 47), au format de Euroleague_CONSTANTES : tour préliminaire
    /// quand il y a trop d'équipes, saison régulière en 4 poules de 6 (aller-retour), Top 16 en 2
    /// poules de 8 des quatre premiers de chaque poule, quarts de finale au meilleur des 5 entre les
    /// quatre premiers de chaque poule du Top 16, puis Final Four (demies, finale et match pour la 3e
    /// place). Le type des matchs (DYN_calendrier) est la phase ; les tables DYN_euroleague_* et
    /// DYN_classement_euroleague_* gardent les poules, les séries et le Final Four ;
    /// avancement_championnat la phase en cours. Chaque fin de phase est un événement, comme pour
    /// l'Eurochallenge ; le tour préliminaire avance match par match.
    /// </summary>
    public class Euroleague_DOMAINE
    {
        public static int OngletCalendrier = 0, OngletClassement = 0;

        public const int id_euroleague = Championnats_CONSTANTES.ID_EUROLEAGUE;

        /// <summary>
        /// Empêche deux résultats de série ou de Final Four d'être traités en même temps.
        /// </summary>
        private static System.Threading.Mutex mut = new System.Threading.Mutex();

        #region Calendriers

        /// <summary>
        /// Nouvelle saison, rien si le championnat 47 n'existe pas. Quand il a plus d'équipes que de
        /// places en saison régulière (4 poules de 6), les dernières du tirage, 8 au plus, jouent
        /// d'abord le tour préliminaire (matchs secs, tours 0, 1... de DYN_euroleague_preliminaire)
        /// jusqu'à ce qu'assez d'équipes soient éliminées ; les perdants quittent l'Euroleague
        /// (l'Eurocup reprend les équipes du tour 0 qui n'y sont plus) et la saison régulière est
        /// tirée à la fin du dernier tour, l'Eurocup avec elle. Sinon elles sont tirées tout de suite.
        /// </summary>
        public static void CreerCalendrierEuroleague()
        {
            Championnat champ = Championnats_SVC.RechercherChampionnatParId(id_euroleague);
            if (champ == null) return;
            try
            {
                // One connection stays open for the whole draw and is passed down to the
                // preliminary or regular-season builder.
                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    // A Random seeded from the clock shuffles the teams. The shuffled order
                    // decides who plays the preliminary round and how the pools are dealt.
                    Random rand = new Random((int)DateTime.Now.Ticks);
                    List<int> equipes = champ.ListEquipes.OrderBy(x => rand.Next()).ToList();
                    int surplus = equipes.Count - Euroleague_CONSTANTES.NB_GROUPE_SR * Euroleague_CONSTANTES.NB_EQUIPE_GROUPE_SR;
                    // nbPrelim becomes the largest power of two not above NB_EQUIPE_PRELIM or the
                    // team count: with 8 allowed and 27 teams it goes 1, 2, 4, 8. The preliminary
                    // teams are the last nbPrelim of the shuffle; the others stay in
                    // champ.ListEquipes and go straight to the regular season.
                    int nbPrelim = 1;
                    while (nbPrelim * 2 <= Math.Min(Euroleague_CONSTANTES.NB_EQUIPE_PRELIM, equipes.Count)) nbPrelim *= 2;
                    // With no surplus, or fewer than two teams available, the regular season is
                    // drawn at once from every team.
                    if (surplus > 0 && nbPrelim >= 2)
                        CreerCalendrierPreliminaire(connev, equipes.Skip(equipes.Count - nbPrelim).ToList(), surplus);
                    else
                        CreerCalendrierSaisonReguliere(connev, equipes);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour créer le calendrier de l'euroleague", e);
            }
        }

        /// <summary>
        /// Tour préliminaire : autant de tours que nécessaire pour éliminer surplus équipes (tant
        /// qu'il en reste une), trois jours d'écart ; les matchs des tours suivants attendent les
        /// vainqueurs (équipes 0), le vainqueur de la rencontre s allant à la rencontre (s + 1) / 2.
        /// </summary>
        private static void CreerCalendrierPreliminaire(SqlCeConnection connev, List<int> equipes, int surplus)
        {
            // Adds rounds until the teams knocked out (count minus count >> tours) reach surplus,
            // or until one team would be left. With 8 teams, a surplus of 3 gives one round of 4
            // matches (4 out), and a surplus of 5 gives two rounds (6 out). Rounds remove whole
            // halves, so more than surplus teams can leave.
            int tours = 1;
            while (equipes.Count - (equipes.Count >> tours) < surplus && (equipes.Count >> tours) > 1) tours++;
            DateTime debut = Phases_DOMAINE.Prochain(new DateTime(Calculs.GetAnneeDebut(), 9, 20), DayOfWeek.Thursday);
            Calendrier_DAO dao = new Calendrier_DAO();
            for (int tour = 0; tour < tours; tour++)
            {
                int rencontres = equipes.Count >> (tour + 1);
                for (int serie = 1; serie <= rencontres; serie++)
                {
                    // Only round 0 knows its teams: pairs (0,1), (2,3) and so on of the list,
                    // dated through MemoireService.DecalerMatch from debut. Later rounds hold team
                    // 0 until FinMatchPreliminaire writes in the winners, and keep the fixed date
                    // debut plus three days per round.
                    int home = tour == 0 ? equipes[2 * serie - 2] : 0;
                    int away = tour == 0 ? equipes[2 * serie - 1] : 0;
                    DateTime date = tour == 0 ? MemoireService.DecalerMatch(id_euroleague, home, away, debut, 0, 1) : debut.AddDays(3 * tour);
                    CalendrierMatch cm = new CalendrierMatch(id_euroleague, home, away, date, 0, 0, 0, 0, tour + 1, 0, Euroleague_CONSTANTES.PHASE_PRELIM);
                    dao.PersisterUnMatch(ref cm, true);
                    // The table keeps tour from 0 and serie from 1. FinMatchPreliminaire uses them
                    // to find the next match: serie (serie + 1) / 2 in round tour + 1.
                    Inserer(connev, "DYN_euroleague_preliminaire", "id_match, tour, serie_nb, annee", cm.match_id, tour, serie, Calculs.GetAnneeDebut());
                }
            }
            // No end-of-phase event is scheduled here, because the last preliminary result draws
            // the regular season.
            Phases_DOMAINE.ChangerAvancement(connev, id_euroleague, Euroleague_CONSTANTES.PHASE_PRELIM);
        }

        /// <summary>
        /// Tire les poules de la saison régulière et crée leurs matchs, le jeudi à partir de la
        /// mi-octobre ; puis l'Eurocup, qui a alors les perdants du tour préliminaire.
        /// </summary>
        private static void CreerCalendrierSaisonReguliere(SqlCeConnection connev, List<int> equipes)
        {
            // Repartir deals teams in turn, so with 4 pools the teams 0, 4, 8 and so on of the
            // shuffle form pool 1. Positions are first written in that order, with zero stats.
            List<int>[] poules = Repartir(equipes, Euroleague_CONSTANTES.NB_GROUPE_SR);
            for (int g = 0; g < poules.Length; g++)
                EcrireClassement(connev, "DYN_classement_euroleague_saison_reguliere", poules[g], g + 1);

            DateTime debut = new DateTime(Calculs.GetAnneeDebut(), 10, 15);
            // The returned date is that of the last pool match, so the end event falls on the day
            // after it.
            DateTime fin = CreerPoules(connev, poules, Phases_DOMAINE.Prochain(debut, DayOfWeek.Thursday), Euroleague_CONSTANTES.PHASE_SR, "DYN_euroleague_saison_reguliere");

            Phases_DOMAINE.ChangerAvancement(connev, id_euroleague, Euroleague_CONSTANTES.PHASE_SR);
            DateTime d = fin.AddDays(1);
            Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new FinSaisonReguliereEuroleague());
            Eurocup_DOMAINE.CreerCalendrierEurocupSr();
        }

        /// <summary>
        /// Les quatre premiers de chaque poule vont au Top 16, en deux poules de 8 où se croisent
        /// les poules de la saison régulière.
        /// </summary>
        private static void CreerCalendrierTop16(SqlCeConnection connev)
        {
            // Takes the first four of each pool from the positions last written by ClasserPoules,
            // so FinSaisonReguliere ranks the pools before calling this.
            List<int>[] qualifies = Qualifies(connev, "DYN_classement_euroleague_saison_reguliere", Euroleague_CONSTANTES.NB_GROUPE_SR, 4);
            List<int>[] poules = { new List<int>(), new List<int>() };
            for (int rang = 0; rang < 4; rang++)
            {
                for (int g = 0; g < qualifies.Length; g++)
                {
                    // (g + rang) % 2 alternates the pools: groups 1 and 3 send their 1st and 3rd
                    // to pool 1 and their 2nd and 4th to pool 2, and groups 2 and 4 do the
                    // reverse. Each pool of 8 thus gets two teams from every group.
                    if (rang < qualifies[g].Count)
                        poules[(g + rang) % 2].Add(qualifies[g][rang]);
                }
            }
            for (int g = 0; g < poules.Length; g++)
                EcrireClassement(connev, "DYN_classement_euroleague_top16", poules[g], g + 1);

            // The Top 16 starts on the Thursday given by Phases_DOMAINE.Prochain from one week
            // after the current game date.
            DateTime fin = CreerPoules(connev, poules, Phases_DOMAINE.Prochain(Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(7), DayOfWeek.Thursday), Euroleague_CONSTANTES.PHASE_TOP16, "DYN_euroleague_top16");
            Phases_DOMAINE.ChangerAvancement(connev, id_euroleague, Euroleague_CONSTANTES.PHASE_TOP16);
            DateTime d = fin.AddDays(1);
            Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new FinTop16Euroleague());
        }

        /// <summary>
        /// Quarts de finale : le 1er d'une poule du Top 16 contre le 4e de l'autre, le 2e contre le
        /// 3e de l'autre ; l'équipe la mieux classée reçoit les matchs 1, 2 et 5 de la série.
        /// </summary>
        private static void CreerCalendrierPlayoffs(SqlCeConnection connev)
        {
            List<int>[] q = Qualifies(connev, "DYN_classement_euroleague_top16", Euroleague_CONSTANTES.NB_GROUPE_TOP16, 4);
            // Index 0 of each pair is the better-ranked team, used for home games. Series 1 and 2
            // feed the first semifinal and series 3 and 4 the second, so the two Top 16 pool
            // winners can only meet in the final.
            int[][] series = {
                new[] { q[0][0], q[1][3] }, new[] { q[1][1], q[0][2] },
                new[] { q[1][0], q[0][3] }, new[] { q[0][1], q[1][2] } };
            // Day offset and home side by game number: games 1 to 5 fall on days 0, 2, 7, 9 and 14
            // from debut. Both arrays need one entry per game of NB_MATCHS_EQUIPE_PLAYOFFS.
            int[] ecarts = { 0, 2, 7, 9, 14 };
            bool[] domicileMieuxClasse = { true, true, false, false, true };
            DateTime debut = Phases_DOMAINE.Prochain(Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(7), DayOfWeek.Thursday);
            DateTime fin = debut;
            Calendrier_DAO dao = new Calendrier_DAO();
            for (int s = 0; s < series.Length; s++)
            {
                for (int m = 0; m < Euroleague_CONSTANTES.NB_MATCHS_EQUIPE_PLAYOFFS; m++)
                {
                    int home = domicileMieuxClasse[m] ? series[s][0] : series[s][1];
                    int away = domicileMieuxClasse[m] ? series[s][1] : series[s][0];
                    // Every game of every series is created at once. DecalerMatch can push a date
                    // later, so fin keeps the latest one for the end event; games that are no
                    // longer needed are removed by FinMatchPlayoffs.
                    DateTime date = MemoireService.DecalerMatch(id_euroleague, home, away, debut.AddDays(ecarts[m]), 0, 1);
                    CalendrierMatch cm = new CalendrierMatch(id_euroleague, home, away, date, 0, 0, 0, 0, m + 1, 0, Euroleague_CONSTANTES.PHASE_PLAYOFFS);
                    dao.PersisterUnMatch(ref cm, true);
                    // match holds the series number (1 to 4) and match_nb the game number;
                    // VictoiresSerie and FinMatchPlayoffs read them back.
                    Inserer(connev, "DYN_euroleague_playoffs", "id_match, match, match_nb, annee", cm.match_id, s + 1, m + 1, Calculs.GetAnneeDebut());
                    if (date > fin) fin = date;
                }
            }
            Phases_DOMAINE.ChangerAvancement(connev, id_euroleague, Euroleague_CONSTANTES.PHASE_PLAYOFFS);
            DateTime d = fin.AddDays(1);
            Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new FinPlayOffsEuroleague());
        }

        /// <summary>
        /// Final Four : demi-finales (tour 0) entre les vainqueurs des séries 1 et 2, 3 et 4 ; la
        /// finale (tour 1) et le match pour la 3e place (tour 2) deux jours après, leurs équipes
        /// étant placées à la fin des demies.
        /// </summary>
        private static void CreerCalendrierFinal4(SqlCeConnection connev)
        {
            int[] vainqueurs = new int[4];
            // Each series winner is the team with the most games won in that series.
            for (int s = 1; s <= 4; s++)
                vainqueurs[s - 1] = VainqueurSerie(connev, s);

            // Semifinals fall on the day after the Thursday that follows two weeks from now. The
            // final and the third-place game come two days later, and the final ranking event the
            // day after those.
            DateTime demies = Phases_DOMAINE.Prochain(Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(14), DayOfWeek.Thursday).AddDays(1);
            Calendrier_DAO dao = new Calendrier_DAO();
            for (int demi = 0; demi < 2; demi++)
            {
                CalendrierMatch cm = new CalendrierMatch(id_euroleague, vainqueurs[2 * demi], vainqueurs[2 * demi + 1], demies, 0, 0, 0, 0, 1, 0, Euroleague_CONSTANTES.PHASE_F4);
                // Before the semifinal is saved, both teams' other matches on that day are moved
                // away.
                EnleverMatch(cm.equipeHome, cm, id_euroleague);
                EnleverMatch(cm.equipeAway, cm, id_euroleague);
                dao.PersisterUnMatch(ref cm, true);
                Inserer(connev, "DYN_euroleague_final4", "id_match, tour, annee", cm.match_id, Euroleague_CONSTANTES.F4_TOUR_DEMIES, Calculs.GetAnneeDebut());
            }
            foreach (int tour in new[] { Euroleague_CONSTANTES.F4_TOUR_FINALE, Euroleague_CONSTANTES.F4_TOUR_PETITE_FINALE })
            {
                // Both games start with teams 0, and Placer fills them as each semifinal ends.
                // They carry 2 in CalendrierMatch, while DYN_euroleague_final4 tells them apart by
                // F4_TOUR_FINALE and F4_TOUR_PETITE_FINALE.
                CalendrierMatch cm = new CalendrierMatch(id_euroleague, 0, 0, demies.AddDays(2), 0, 0, 0, 0, 2, 0, Euroleague_CONSTANTES.PHASE_F4);
                dao.PersisterUnMatch(ref cm, true);
                Inserer(connev, "DYN_euroleague_final4", "id_match, tour, annee", cm.match_id, tour, Calculs.GetAnneeDebut());
            }
            Phases_DOMAINE.ChangerAvancement(connev, id_euroleague, Euroleague_CONSTANTES.PHASE_F4);
            DateTime d = demies.AddDays(3);
            Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new DoClassementFinalEuroleague());
        }

        /// <summary>
        /// Matchs aller-retour de chaque poule, une journée par semaine à partir de debut, notés dans
        /// la table de la phase ; rend la date du dernier match.
        /// </summary>
        private static DateTime CreerPoules(SqlCeConnection connev, List<int>[] poules, DateTime debut, int phase, string table)
        {
            // The callback records each created match with its pool number g in the phase table.
            return Phases_DOMAINE.CreerMatchs(id_euroleague, poules, debut, true, phase,
                (cm, g) => Inserer(connev, table, "id_match, groupe, annee", cm.match_id, g, Calculs.GetAnneeDebut()));
        }

        private static List<int>[] Repartir(List<int> equipes, int nbPoules)
        {
            List<int>[] poules = new List<int>[nbPoules];
            for (int g = 0; g < nbPoules; g++) poules[g] = new List<int>();
            // Round-robin dealing: 24 teams in 4 pools give 6 per pool, and any remainder makes
            // the first pools one team larger.
            for (int i = 0; i < equipes.Count; i++) poules[i % nbPoules].Add(equipes[i]);
            return poules;
        }

        private static void EcrireClassement(SqlCeConnection connev, string table, List<int> equipes, int groupe)
        {
            for (int i = 0; i < equipes.Count; i++)
            {
                // position holds the draw order for now. victoire, defaite and points start at 0
                // and are updated by Euroleague_Classement_DAO as results come in.
                SqlCeCommand cmd = new SqlCeCommand("INSERT INTO " + table + " (idl, idt, position, victoire, defaite, points, groupe, annee) VALUES (@idl, @idt, @position, 0, 0, 0, @groupe, @annee)", connev);
                cmd.Parameters.AddWithValue("@idl", id_euroleague);
                cmd.Parameters.AddWithValue("@idt", equipes[i]);
                cmd.Parameters.AddWithValue("@position", i + 1);
                cmd.Parameters.AddWithValue("@groupe", groupe);
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Les tables DYN_euroleague_* n'ont pas de numérotation automatique : l'id suit le plus grand.
        /// </summary>
        private static void Inserer(SqlCeConnection connev, string table, string colonnes, params int[] valeurs)
        {
            SqlCeCommand cmd = new SqlCeCommand("SELECT MAX(id) FROM " + table, connev);
            object max = cmd.ExecuteScalar();
            // MAX(id) on an empty table is DBNull, which makes ids start at 1.
            int id = (max == null || max == DBNull.Value) ? 1 : Convert.ToInt32(max) + 1;
            // colonnes must separate names with exactly ", ", and each name becomes parameter
            // @name. valeurs must follow the same order with one value per name, so "id_match,
            // groupe, annee" with (12, 2, y) writes id_match=12, groupe=2, annee=y.
            string[] noms = colonnes.Split(new[] { ", " }, StringSplitOptions.None);
            cmd = new SqlCeCommand("INSERT INTO " + table + " (id, " + colonnes + ") VALUES (@id, @" + string.Join(", @", noms) + ")", connev);
            cmd.Parameters.AddWithValue("@id", id);
            for (int i = 0; i < noms.Length; i++) cmd.Parameters.AddWithValue("@" + noms[i], valeurs[i]);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// Les nb premiers de chaque poule de la table de classement, dans l'ordre des positions.
        /// </summary>
        private static List<int>[] Qualifies(SqlCeConnection connev, string table, int nbPoules, int nb)
        {
            List<int>[] qualifies = new List<int>[nbPoules];
            for (int g = 1; g <= nbPoules; g++)
            {
                qualifies[g - 1] = new List<int>();
                // Read one pool at a time for the season of Calculs.GetAnneeDebut.
                SqlCeCommand cmd = new SqlCeCommand("SELECT idt FROM " + table + " WHERE idl=@idl AND groupe=@groupe AND annee=@annee ORDER BY position ASC", connev);
                cmd.Parameters.AddWithValue("@idl", id_euroleague);
                cmd.Parameters.AddWithValue("@groupe", g);
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                // Rows come ordered by position and reading stops at nb. A pool with fewer rows
                // gives a shorter list, while CreerCalendrierPlayoffs indexes up to the fourth
                // team of each Top 16 pool.
                IDataReader r = cmd.ExecuteReader();
                while (r.Read() && qualifies[g - 1].Count < nb) qualifies[g - 1].Add(Convert.ToInt32(r["idt"]));
                r.Dispose();
                cmd.Dispose();
            }
            return qualifies;
        }

        /// <summary>
        /// Victoires de chaque équipe dans les matchs joués d'une série des quarts.
        /// </summary>
        private static Dictionary<int, int> VictoiresSerie(SqlCeConnection connev, int serie)
        {
            Dictionary<int, int> victoires = new Dictionary<int, int>();
            // Only games with a DYN_resultat row count, so unplayed games of the series are
            // ignored. Each team seen gets an entry, even with 0 wins.
            SqlCeCommand cmd = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away, DYN_resultat.home_score, DYN_resultat.away_score FROM DYN_euroleague_playoffs, DYN_calendrier, DYN_resultat " +
                "WHERE DYN_calendrier.match_id=DYN_euroleague_playoffs.id_match AND DYN_resultat.id_match=DYN_calendrier.match_id AND DYN_euroleague_playoffs.match=@serie AND DYN_euroleague_playoffs.annee=@annee", connev);
            cmd.Parameters.AddWithValue("@serie", serie);
            cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
            IDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                int home = Convert.ToInt32(r["equipe_home"]), away = Convert.ToInt32(r["equipe_away"]);
                if (!victoires.ContainsKey(home)) victoires[home] = 0;
                if (!victoires.ContainsKey(away)) victoires[away] = 0;
                // A home score that is not higher counts as a win for the away team.
                if (Convert.ToInt32(r["home_score"]) > Convert.ToInt32(r["away_score"])) victoires[home]++; else victoires[away]++;
            }
            r.Dispose();
            cmd.Dispose();
            return victoires;
        }

        private static int VainqueurSerie(SqlCeConnection connev, int serie)
        {
            Dictionary<int, int> victoires = VictoiresSerie(connev, serie);
            // Gives 0 when no game of the series has a result yet.
            return victoires.Count == 0 ? 0 : victoires.OrderByDescending(v => v.Value).First().Key;
        }

        /// <summary>
        /// L'équipe idt jouant le match cm, ses autres matchs du même jour sont décalés au premier jour
        /// libre pour les deux équipes.
        /// </summary>
        public static void EnleverMatch(int idt, CalendrierMatch cm, int id_championnat)
        {
            try
            {
                // Team 0 is an empty slot of a game not yet filled, so there is nothing to move.
                if (idt <= 0) return;
                List<int> autres = new List<int>();
                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    // Looks for the team's other unplayed matches in any competition on the same
                    // calendar day, between midnight of cm's day and midnight of the next.
                    SqlCeCommand cmd = new SqlCeCommand("SELECT match_id FROM DYN_calendrier WHERE (equipe_home=@idt OR equipe_away=@idt) AND date>=@debut AND date<@fin AND match_id<>@match_id AND match_id NOT IN (SELECT id_match FROM DYN_resultat)", connev);
                    cmd.Parameters.AddWithValue("@idt", idt);
                    cmd.Parameters.Add(new SqlCeParameter("@debut", SqlDbType.DateTime) { Value = cm.date.Date });
                    cmd.Parameters.Add(new SqlCeParameter("@fin", SqlDbType.DateTime) { Value = cm.date.Date.AddDays(1) });
                    cmd.Parameters.AddWithValue("@match_id", cm.match_id);
                    IDataReader r = cmd.ExecuteReader();
                    while (r.Read()) autres.Add(Convert.ToInt32(r["match_id"]));
                    r.Dispose();
                    cmd.Dispose();
                }
                // The ids are read and the connection closed before any match is moved. Each move
                // searches from the day after cm's, with the moved match's own coupe value, then
                // DecalerUnMatch saves the new date.
                foreach (int id in autres)
                {
                    CalendrierMatch autre = Calendrier_SVC.RechercherMatchFromId(id);
                    DateTime date = MemoireService.DecalerMatch(autre.competitionId, autre.equipeHome, autre.equipeAway, cm.date.Date.AddDays(1), autre.coupe, 1);
                    MemoireService.DecalerUnMatch(id, date);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour enlever les matchs d'une équipe le jour d'un match d'euroleague,", e);
            }
        }

        #endregion

        #region Résultats et classements

        /// <summary>
        /// Résultat d'un match : classement de la poule (saison régulière, Top 16), série des quarts
        /// (les matchs restants sont supprimés dès qu'une équipe a 3 victoires), ou Final Four (après
        /// une demie, le vainqueur va en finale et le perdant au match pour la 3e place).
        /// </summary>
        public static void FinMatchEuroleague(int matchid, int gagnant)
        {
            try
            {
                CalendrierMatch cm = Calendrier_SVC.RechercherMatchFromId(matchid);
                // The loser is whichever side of cm is not gagnant.
                int perdant = gagnant == cm.equipeHome ? cm.equipeAway : cm.equipeHome;
                // cm.type holds the phase written when the match was created; a type that matches
                // none of the branches changes nothing.
                if (cm.type == Euroleague_CONSTANTES.PHASE_PRELIM)
                {
                    FinMatchPreliminaire(matchid, gagnant, perdant);
                }
                else if (cm.type == Euroleague_CONSTANTES.PHASE_SR)
                {
                    // Pool games only update wins, losses and points here. Positions are
                    // recomputed by DoClassementEuroleague or at the end of the phase.
                    Euroleague_Classement_DAO.UpdateClassementVictoireSR(matchid, gagnant);
                    Euroleague_Classement_DAO.UpdateClassementDefaiteSR(matchid, perdant);
                }
                else if (cm.type == Euroleague_CONSTANTES.PHASE_TOP16)
                {
                    Euroleague_Classement_DAO.UpdateClassementVictoireTop16(matchid, gagnant);
                    Euroleague_Classement_DAO.UpdateClassementDefaiteTop16(matchid, perdant);
                }
                else if (cm.type == Euroleague_CONSTANTES.PHASE_PLAYOFFS)
                {
                    FinMatchPlayoffs(matchid);
                }
                else if (cm.type == Euroleague_CONSTANTES.PHASE_F4)
                {
                    FinMatchFinal4(matchid, gagnant, perdant);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour finir le match d'euroleague, ", e);
            }
        }

        /// <summary>
        /// Le perdant quitte l'Euroleague, en mémoire et dans DYN_qualifie_coupe_europe (d'où une
        /// partie rechargée la refait) ; le vainqueur va au tour suivant, ou, au dernier tour, la
        /// saison régulière est tirée une fois tous les matchs de ce tour joués.
        /// </summary>
        private static void FinMatchPreliminaire(int matchid, int gagnant, int perdant)
        {
            // Held to the end of the method, including the regular-season draw on the last result.
            mut.WaitOne();
            try
            {
                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    Championnat champ = Championnats_SVC.RechercherChampionnatParId(id_euroleague);
                    // The loser is removed in memory and from DYN_qualifie_coupe_europe, so the
                    // remaining ListEquipes is what the regular-season draw uses.
                    champ.ListEquipes.Remove(perdant);
                    SqlCeCommand cmd = new SqlCeCommand("DELETE FROM DYN_qualifie_coupe_europe WHERE coupe_id=@idl AND id_equipe=@idt AND annee=@annee", connev);
                    cmd.Parameters.AddWithValue("@idl", id_euroleague);
                    cmd.Parameters.AddWithValue("@idt", perdant);
                    cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    DYN_euroleague_preliminaire prelim = Euroleague_Calendrier_DAO.RechercherMatchPrelim(matchid);
                    int tour = prelim.tour.Value, serie = prelim.serie_nb.Value;

                    cmd = new SqlCeCommand("SELECT id_match FROM DYN_euroleague_preliminaire WHERE tour=@tour AND serie_nb=@serie AND annee=@annee", connev);
                    cmd.Parameters.AddWithValue("@tour", tour + 1);
                    // Series 1 and 2 feed series 1 of the next round, series 3 and 4 feed series
                    // 2, and so on. The winner of an odd series plays at home.
                    cmd.Parameters.AddWithValue("@serie", (serie + 1) / 2);
                    cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                    object suivant = cmd.ExecuteScalar();
                    if (suivant != null && suivant != DBNull.Value)
                    {
                        CalendrierMatch cm = Calendrier_SVC.RechercherMatchFromId(Convert.ToInt32(suivant));
                        if (serie % 2 == 1) cm.equipeHome = gagnant; else cm.equipeAway = gagnant;
                        // The winner's other matches on the day of the next game are moved before
                        // that game is saved.
                        EnleverMatch(gagnant, cm, id_euroleague);
                        new Calendrier_DAO().PersisterUnMatch(ref cm, true);
                    }
                    else
                    {
                        // In the last round, counts this round's matches still without a result,
                        // leaving out the current one, whose result may not be saved yet. At zero,
                        // the regular season is drawn from the teams left in ListEquipes, shuffled
                        // again.
                        cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_euroleague_preliminaire WHERE tour=@tour AND annee=@annee AND id_match NOT IN (SELECT id_match FROM DYN_resultat) AND id_match<>@id_match", connev);
                        cmd.Parameters.AddWithValue("@tour", tour);
                        cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                        cmd.Parameters.AddWithValue("@id_match", matchid);
                        if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                        {
                            Random rand = new Random((int)DateTime.Now.Ticks);
                            CreerCalendrierSaisonReguliere(connev, champ.ListEquipes.OrderBy(x => rand.Next()).ToList());
                        }
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour la fin d'un match du tour préliminaire de l'euroleague", e);
            }
            mut.ReleaseMutex();
        }

        private static void FinMatchPlayoffs(int matchid)
        {
            mut.WaitOne();
            try
            {
                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    // The series number comes from the match's row in DYN_euroleague_playoffs.
                    int serie = Euroleague_Calendrier_DAO.RechercherMatchPlayoffsParId(matchid).match.Value;
                    // Wins needed to take the series: with 5 games, 5 / 2 + 1 = 3.
                    int victoiresMax = Euroleague_CONSTANTES.NB_MATCHS_EQUIPE_PLAYOFFS / 2 + 1;
                    // Once a team reaches that count, the unplayed games of the series are deleted
                    // from the calendar and from DYN_euroleague_playoffs, so a 3-0 series loses
                    // games 4 and 5.
                    if (VictoiresSerie(connev, serie).Values.Any(v => v >= victoiresMax))
                    {
                        List<int> restants = new List<int>();
                        SqlCeCommand cmd = new SqlCeCommand("SELECT id_match FROM DYN_euroleague_playoffs WHERE match=@serie AND annee=@annee AND id_match NOT IN (SELECT id_match FROM DYN_resultat)", connev);
                        cmd.Parameters.AddWithValue("@serie", serie);
                        cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                        IDataReader r = cmd.ExecuteReader();
                        while (r.Read()) restants.Add(Convert.ToInt32(r["id_match"]));
                        r.Dispose();
                        Calendrier_DAO dao = new Calendrier_DAO();
                        foreach (int id in restants)
                        {
                            dao.SupprimerUnMatch(id);
                            cmd = new SqlCeCommand("DELETE FROM DYN_euroleague_playoffs WHERE id_match=@id_match", connev);
                            cmd.Parameters.AddWithValue("@id_match", id);
                            cmd.ExecuteNonQuery();
                        }
                        cmd.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour la fin des matchs de playoffs de l'euroleague", e);
            }
            mut.ReleaseMutex();
        }

        private static void FinMatchFinal4(int matchid, int gagnant, int perdant)
        {
            mut.WaitOne();
            try
            {
                // Only a semifinal changes the bracket. The final and third-place results are read
                // later by DoClassementFinal.
                if (Euroleague_Calendrier_DAO.RechercherMatchF4ParID(matchid).tour == Euroleague_CONSTANTES.F4_TOUR_DEMIES)
                {
                    Placer(Euroleague_CONSTANTES.F4_TOUR_FINALE, gagnant);
                    Placer(Euroleague_CONSTANTES.F4_TOUR_PETITE_FINALE, perdant);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour gerer la fin de l'euroleague final4, ", e);
            }
            mut.ReleaseMutex();
            // The entity context is saved after the mutex is released, even when handling failed
            // and was only logged.
            Connexion_Bdd.SaveChangesCurrent();
        }

        private static void Placer(int tour, int idt)
        {
            CalendrierMatch cm = Euroleague_Calendrier_DAO.RechercherMatchF4ParTour(tour, Calculs.GetAnneeDebut());
            // The first team placed takes the away slot and the second the home slot, so the order
            // in which the semifinals end decides who plays at home.
            if (cm.equipeAway == 0) cm.equipeAway = idt; else cm.equipeHome = idt;
            EnleverMatch(idt, cm, id_euroleague);
            new Calendrier_DAO().PersisterUnMatch(ref cm, true);
        }

        /// <summary>
        /// Positions des poules de la phase en cours (saison régulière ou Top 16).
        /// </summary>
        public static void DoClassementEuroleague(SqlCeConnection connev)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=@id", connev);
                cmd.Parameters.AddWithValue("@id", id_euroleague);
                // Only the regular season and the Top 16 rank pools; in any other phase nothing is
                // changed.
                int avancement = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                if (avancement == Euroleague_CONSTANTES.PHASE_SR)
                    ClasserPoules(connev, "DYN_classement_euroleague_saison_reguliere", Euroleague_CONSTANTES.NB_GROUPE_SR, Euroleague_CONSTANTES.PHASE_SR, false);
                else if (avancement == Euroleague_CONSTANTES.PHASE_TOP16)
                    ClasserPoules(connev, "DYN_classement_euroleague_top16", Euroleague_CONSTANTES.NB_GROUPE_TOP16, Euroleague_CONSTANTES.PHASE_TOP16, true);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire le classement de l'euroleague,", e);
            }
        }

        /// <summary>
        /// Classe chaque poule aux points ; les équipes à égalité sont départagées par leurs matchs
        /// entre elles (EgaliteClassement).
        /// </summary>
        private static void ClasserPoules(SqlCeConnection connev, string table, int nbPoules, int phase, bool top16)
        {
            for (int g = 1; g <= nbPoules; g++)
            {
                List<KeyValuePair<int, int>> lignes = new List<KeyValuePair<int, int>>();
                // Points come sorted in descending order and are then grouped by value, each group
                // taking the next positions.
                SqlCeCommand cmd = new SqlCeCommand("SELECT idt, points FROM " + table + " WHERE idl=@idl AND groupe=@groupe AND annee=@annee ORDER BY points DESC", connev);
                cmd.Parameters.AddWithValue("@idl", id_euroleague);
                cmd.Parameters.AddWithValue("@groupe", g);
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                IDataReader r = cmd.ExecuteReader();
                while (r.Read()) lignes.Add(new KeyValuePair<int, int>(Convert.ToInt32(r["idt"]), Convert.ToInt32(r["points"])));
                r.Dispose();
                cmd.Dispose();

                int position = 0;
                foreach (var egalite in lignes.GroupBy(l => l.Value).OrderByDescending(x => x.Key))
                {
                    List<int> equipes = egalite.Select(l => l.Key).ToList();
                    if (equipes.Count == 1)
                    {
                        // A team alone on its points takes the next position; the UPDATE matches
                        // by team and season, not by pool.
                        position++;
                        cmd = new SqlCeCommand("UPDATE " + table + " SET position=@position WHERE idl=@idl AND idt=@idt AND annee=@annee", connev);
                        cmd.Parameters.AddWithValue("@position", position);
                        cmd.Parameters.AddWithValue("@idl", id_euroleague);
                        cmd.Parameters.AddWithValue("@idt", equipes[0]);
                        cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        continue;
                    }
                    // ListeId is filled from index 1. Example: with points 10, 8, 8, 6, the 10
                    // gets position 1, the two 8s are split by their games against each other, and
                    // the 6 takes the position after the one EgaliteClassement returns.
                    EgaliteClassement eg = new EgaliteClassement(equipes.Count, id_euroleague, g);
                    for (int i = 0; i < equipes.Count; i++) eg.ListeId[i + 1] = equipes[i];
                    // Only games of this phase played since 1 July of the season's start year
                    // count, and only those between two tied teams.
                    cmd = new SqlCeCommand("SELECT equipe_home, equipe_away, home_score, away_score FROM DYN_calendrier, DYN_resultat WHERE DYN_resultat.id_match=DYN_calendrier.match_id AND competition_id=@idl AND type=@type AND date>=@debut", connev);
                    cmd.Parameters.AddWithValue("@idl", id_euroleague);
                    cmd.Parameters.AddWithValue("@type", phase);
                    cmd.Parameters.Add(new SqlCeParameter("@debut", SqlDbType.DateTime) { Value = new DateTime(Calculs.GetAnneeDebut(), 7, 1) });
                    r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        int home = Convert.ToInt32(r["equipe_home"]), away = Convert.ToInt32(r["equipe_away"]);
                        if (equipes.Contains(home) && equipes.Contains(away))
                            eg.AjouterVictoire(Convert.ToInt32(r["home_score"]) > Convert.ToInt32(r["away_score"]) ? home : away);
                    }
                    r.Dispose();
                    eg.TrierVictoires(connev);
                    // The Top 16 and the regular season write back through different methods; the
                    // returned value is the last position taken.
                    position = top16 ? eg.UpdateClassementEuroleagueTop16(connev, id_euroleague, cmd, position, g) : eg.UpdateClassementEuroleague(connev, id_euroleague, cmd, position, g);
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Classement final : le vainqueur et le finaliste, puis les 3e et 4e, avec leurs primes,
        /// la satisfaction de leurs dirigeants, les trophées des deux finalistes et les récompenses
        /// de l'année.
        /// </summary>
        public static void DoClassementFinal(SqlCeConnection connev)
        {
            try
            {
                int annee = Calculs.GetAnneeDebut();
                int[] finale = VainqueurEtPerdant(Euroleague_CONSTANTES.F4_TOUR_FINALE);
                int[] petiteFinale = VainqueurEtPerdant(Euroleague_CONSTANTES.F4_TOUR_PETITE_FINALE);
                // Positions 1 to 4 are the winner and loser of the final, then the winner and
                // loser of the third-place game.
                int[] classement = { finale[0], finale[1], petiteFinale[0], petiteFinale[1] };
                for (int i = 0; i < classement.Length; i++)
                {
                    Phases_DOMAINE.InsererClassementFinal(connev, id_euroleague, classement[i], i + 1, annee);
                    Satisfaction_SVC.modifierSatisfactionEuroleague(classement[i], i + 1, true);
                }
                // Only the two finalists get a bonus and a trophy (place 1 or 2); all four get a
                // final position and a satisfaction change.
                Equipes_SVC.AjouterPrimeEquipe(finale[0], 200000, id_euroleague, connev);
                Equipes_SVC.AjouterPrimeEquipe(finale[1], 150000, id_euroleague, connev);
                Trophée_SVC.AjouterUnNouveauTrophe(finale[0], id_euroleague, 1, 0, 0, annee, Coachs_SVC.RechercherCoachIdEquipe(finale[0]), false);
                Trophée_SVC.AjouterUnNouveauTrophe(finale[1], id_euroleague, 2, 0, 0, annee, Coachs_SVC.RechercherCoachIdEquipe(finale[1]), false);
                RecompensesJoueur.GenererRecompensesAnnee(connev, id_euroleague);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour générer le classement final de l'euroleague,", e);
            }
            // The context is saved even when the ranking failed and was only logged.
            Connexion_Bdd.SaveChangesCurrent();
        }

        private static int[] VainqueurEtPerdant(int tour)
        {
            CalendrierMatch cm = Euroleague_Calendrier_DAO.RechercherMatchF4ParTour(tour, Calculs.GetAnneeDebut());
            int[] scores = Calendrier_SVC.RechercherResultatMatch(cm.match_id);
            // scores[0] is compared as the home score, so a tie goes to the away team.
            return scores[0] > scores[1] ? new[] { cm.equipeHome, cm.equipeAway } : new[] { cm.equipeAway, cm.equipeHome };
        }

        #endregion

        #region Fin des phases

        public static void FinSaisonReguliere(SqlCeConnection connev)
        {
            try
            {
                // The pools are ranked one last time so that CreerCalendrierTop16 reads final
                // positions.
                ClasserPoules(connev, "DYN_classement_euroleague_saison_reguliere", Euroleague_CONSTANTES.NB_GROUPE_SR, Euroleague_CONSTANTES.PHASE_SR, false);
                CreerCalendrierTop16(connev);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour finir la saison régulière de l'euroleague,", e);
            }
        }

        public static void FinTop16(SqlCeConnection connev)
        {
            try
            {
                // The Top 16 pools are ranked before CreerCalendrierPlayoffs reads their first
                // four.
                ClasserPoules(connev, "DYN_classement_euroleague_top16", Euroleague_CONSTANTES.NB_GROUPE_TOP16, Euroleague_CONSTANTES.PHASE_TOP16, true);
                CreerCalendrierPlayoffs(connev);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour finir le top16 de l'euroleague,", e);
            }
        }

        public static void FinPlayoffs(SqlCeConnection connev)
        {
            try
            {
                // Series winners are worked out from results, so no ranking step is needed before
                // the Final Four.
                CreerCalendrierFinal4(connev);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour finir les playoffs de l'euroleague,", e);
            }
        }

        #endregion
    }
}

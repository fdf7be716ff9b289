using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using BPM2014.DAO.Calendriers;
using BPM2014.DAO.Championnats;
using BPM2014.DAO.Classements;
using BPM2014.Metier.Evenements;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using CONSTANTES.Championnats;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014.DOMAINES.Championnats
{
    /// <summary>
    /// Saison NCAA (championnat 71) : les universités (STA_NCAA_Universites) jouent dans leur
    /// conférence, d'abord en aller-retour dans leur poule (phase 1, matchs de type 0), puis une fois
    /// contre chaque équipe de la conférence (phase 2, type 1) ; le classement est celui de
    /// DYN_classement_divisions (conf, division = poule). Viennent ensuite les playoffs de chaque
    /// conférence entre ses 8 premiers, puis la March Madness (conférence 100 dans
    /// DYN_playoff_correspondance) entre les champions de conférence et les meilleures équipes, en
    /// matchs secs. avancement_championnat garde la phase (NCAA_CONSTANTES).
    /// </summary>
    public class Ncaa_DOMAINE
    {
        public static int OngletCalendrier = 0, OngletClassement = 0;
        public static int ConferenceConsultee = 0, Conference2Consultee = 0;

        public const int id_ncaa = Championnats_CONSTANTES.ID_NCAA;

        /// <summary>
        /// Nombre d'équipes de la March Madness quand il y en a assez.
        /// </summary>
        private const int NB_EQUIPES_MARCH_MADNESS = 64;

        /// <summary>
        /// Jours entre deux tours de playoffs ou de March Madness.
        /// </summary>
        private const int ECART_TOURS = 2;

        private class Universite
        {
            public int IdEquipe;
            public int Conference;
            public int Poule;
        }

        private static List<Universite> Universites(SqlCeConnection connev)
        {
            List<Universite> liste = new List<Universite>();
            SqlCeCommand cmd = new SqlCeCommand("SELECT id_equipe, conference, poule FROM STA_NCAA_Universites WHERE id_equipe>0 AND id_equipe IN (SELECT id_equipe FROM DYN_equipe WHERE championnat_id=@idl)", connev);
            cmd.Parameters.AddWithValue("@idl", id_ncaa);
            IDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                liste.Add(new Universite
                {
                    IdEquipe = Convert.ToInt32(r["id_equipe"]),
                    Conference = r["conference"] == DBNull.Value ? 0 : Convert.ToInt32(r["conference"]),
                    Poule = r["poule"] == DBNull.Value ? 1 : Convert.ToInt32(r["poule"])
                });
            }
            r.Dispose();
            cmd.Dispose();
            return liste;
        }

        #region Saison régulière

        /// <summary>
        /// Nouvelle saison : classement remis à zéro (une ligne par université) et matchs de la
        /// phase 1, le samedi à partir de la mi-novembre ; la phase 2 est créée par l'événement
        /// passage_phase1_ncaa le lendemain du dernier match.
        /// </summary>
        public static void CreerCalendrierNCAA()
        {
            if (Championnats_SVC.RechercherChampionnatParId(id_ncaa) == null) return;
            try
            {
                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    List<Universite> universites = Universites(connev);

                    SqlCeCommand cmd = new SqlCeCommand("DELETE FROM DYN_classement_divisions WHERE idl=@idl", connev);
                    cmd.Parameters.AddWithValue("@idl", id_ncaa);
                    cmd.ExecuteNonQuery();
                    foreach (Universite u in universites)
                    {
                        cmd = new SqlCeCommand("INSERT INTO DYN_classement_divisions (idl, idt, position_div, position_conf, victoire, defaite, points, division, conf) VALUES (@idl, @idt, 0, 0, 0, 0, 0, @division, @conf)", connev);
                        cmd.Parameters.AddWithValue("@idl", id_ncaa);
                        cmd.Parameters.AddWithValue("@idt", u.IdEquipe);
                        cmd.Parameters.AddWithValue("@division", u.Poule);
                        cmd.Parameters.AddWithValue("@conf", u.Conference);
                        cmd.ExecuteNonQuery();
                    }
                    cmd.Dispose();

                    List<List<int>> groupes = universites.GroupBy(u => new { u.Conference, u.Poule }).Select(g => g.Select(u => u.IdEquipe).ToList()).ToList();
                    DateTime fin = Phases_DOMAINE.CreerMatchs(id_ncaa, groupes, Phases_DOMAINE.Prochain(new DateTime(Calculs.GetAnneeDebut(), 11, 10), DayOfWeek.Saturday), true, NCAA_CONSTANTES.PHASE_REGULIERE_1);

                    Phases_DOMAINE.ChangerAvancement(connev, id_ncaa, NCAA_CONSTANTES.PHASE_REGULIERE_1);
                    DateTime d = fin.AddDays(1);
                    Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new PassagePhase1Ncaa());
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour créer le calendrier de la NCAA", e);
            }
        }

        /// <summary>
        /// Phase 2 : un match contre chaque équipe de sa conférence ; à la fin, les playoffs des
        /// conférences (événement fin_saison_reguliere_ncaa, premier tour).
        /// </summary>
        public static void PassagePhase1(SqlCeConnection connev)
        {
            try
            {
                DoClassementNCAA(connev);
                List<List<int>> conferences = Universites(connev).GroupBy(u => u.Conference).Select(g => g.Select(u => u.IdEquipe).ToList()).ToList();
                DateTime fin = Phases_DOMAINE.CreerMatchs(id_ncaa, conferences, Phases_DOMAINE.Prochain(Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(3), DayOfWeek.Saturday), false, NCAA_CONSTANTES.PHASE_REGULIERE_2);
                Phases_DOMAINE.ChangerAvancement(connev, id_ncaa, NCAA_CONSTANTES.PHASE_REGULIERE_2);
                DateTime d = fin.AddDays(1);
                Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new FinSaisonReguliereNcaa(), 0, 1, NCAA_CONSTANTES.PLAYOFFS_TOUR_QUART);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour passer à la phase 2 de la NCAA,", e);
            }
        }

        /// <summary>
        /// Un match de saison régulière compte au classement ; ceux des playoffs et de la March
        /// Madness font avancer le tableau à la date du tour suivant.
        /// </summary>
        public static void FinMatchNCAA(CalendrierMatch cm, int id_vic, int id_def, bool save_changes)
        {
            if (cm.type == NCAA_CONSTANTES.PHASE_REGULIERE_1 || cm.type == NCAA_CONSTANTES.PHASE_REGULIERE_2)
            {
                NCAA_Classement_DAO.UpdateClassementVictoireSR(id_vic, save_changes);
                NCAA_Classement_DAO.UpdateClassementDefaiteSR(id_def, save_changes);
            }
        }

        /// <summary>
        /// Classement de chaque conférence (position_conf) et de chaque poule (position_div) aux
        /// points, puis aux victoires.
        /// </summary>
        public static void DoClassementNCAA(SqlCeConnection connev)
        {
            try
            {
                List<int[]> lignes = new List<int[]>();
                SqlCeCommand cmd = new SqlCeCommand("SELECT idt, conf, division, points, victoire FROM DYN_classement_divisions WHERE idl=@idl ORDER BY points DESC, victoire DESC", connev);
                cmd.Parameters.AddWithValue("@idl", id_ncaa);
                IDataReader r = cmd.ExecuteReader();
                while (r.Read())
                    lignes.Add(new[] { Convert.ToInt32(r["idt"]), Convert.ToInt32(r["conf"]), Convert.ToInt32(r["division"]) });
                r.Dispose();
                cmd.Dispose();

                foreach (var conf in lignes.GroupBy(l => l[1]))
                {
                    int position_conf = 0;
                    foreach (int[] l in conf)
                    {
                        position_conf++;
                        int position_div = conf.Where(x => x[2] == l[2]).TakeWhile(x => x != l).Count() + 1;
                        cmd = new SqlCeCommand("UPDATE DYN_classement_divisions SET position_conf=@position_conf, position_div=@position_div WHERE idl=@idl AND idt=@idt", connev);
                        cmd.Parameters.AddWithValue("@position_conf", position_conf);
                        cmd.Parameters.AddWithValue("@position_div", position_div);
                        cmd.Parameters.AddWithValue("@idl", id_ncaa);
                        cmd.Parameters.AddWithValue("@idt", l[0]);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire le classement de la NCAA,", e);
            }
        }

        #endregion

        #region Playoffs et March Madness

        /// <summary>
        /// Tour de playoffs de conférence (conference 0 : toutes) : au premier tour les 8 premiers de
        /// la conférence (1-8, 4-5, 2-7, 3-6 ; moins s'il y a moins d'équipes), ensuite les
        /// vainqueurs des deux rencontres voisines du tour d'avant. Quand plus aucune conférence n'a
        /// de tour à jouer, la March Madness commence.
        /// </summary>
        public static void PlayoffsConference(SqlCeConnection connev, int tour, int conference, int division)
        {
            try
            {
                if (tour == NCAA_CONSTANTES.PLAYOFFS_TOUR_QUART)
                {
                    DoClassementNCAA(connev);
                    Phases_DOMAINE.ChangerAvancement(connev, id_ncaa, NCAA_CONSTANTES.PHASE_PLAYOFFS);
                }
                List<int> conferences = Universites(connev).Select(u => u.Conference).Distinct().Where(c => conference == 0 || c == conference).ToList();
                DateTime date = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(1);
                bool tourCree = false;
                foreach (int conf in conferences)
                {
                    List<int> equipes;
                    if (tour == NCAA_CONSTANTES.PLAYOFFS_TOUR_QUART)
                    {
                        List<int> classement = new List<int>();
                        SqlCeCommand cmd = new SqlCeCommand("SELECT idt FROM DYN_classement_divisions WHERE idl=@idl AND conf=@conf ORDER BY position_conf ASC", connev);
                        cmd.Parameters.AddWithValue("@idl", id_ncaa);
                        cmd.Parameters.AddWithValue("@conf", conf);
                        IDataReader r = cmd.ExecuteReader();
                        while (r.Read()) classement.Add(Convert.ToInt32(r["idt"]));
                        r.Dispose();
                        cmd.Dispose();
                        equipes = Tableau(classement.Take(PuissanceDeDeux(Math.Min(NCAA_CONSTANTES.NB_EQUIPE_PLAYOFFS, classement.Count))).ToList());
                    }
                    else
                    {
                        equipes = Vainqueurs(connev, conf, tour - 1);
                    }
                    if (equipes.Count < 2) continue;
                    CreerTour(connev, equipes, tour, conf, date, NCAA_CONSTANTES.PHASE_PLAYOFFS);
                    tourCree = true;
                }

                DateTime suivant = date.AddDays(ECART_TOURS);
                if (tourCree)
                    Evenements_SVC.AjouterEvenement(0, suivant.Day, suivant.Month, suivant.Year, new FinSaisonReguliereNcaa(), conference, division, tour + 1);
                else
                    Evenements_SVC.AjouterEvenement(0, date.Day, date.Month, date.Year, new AvancementMarchMadness(), 0, NCAA_CONSTANTES.MARCH_MADNESS_TOUR_32);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour créer les playoffs de conférence de la NCAA,", e);
            }
        }

        /// <summary>
        /// Tour de la March Madness : au premier, les champions de conférence puis les meilleures
        /// équipes au pourcentage de victoires (NCAA_DAO.RechercherEquipesMarchMadness), 64 au plus
        /// (une puissance de deux), la meilleure contre la moins bonne ;
        /// ensuite les vainqueurs du tour d'avant. Après la finale, le classement final.
        /// </summary>
        public static void AvancementMarchMadness(SqlCeConnection connev, int tour)
        {
            try
            {
                List<int> equipes;
                if (tour == NCAA_CONSTANTES.MARCH_MADNESS_TOUR_32)
                {
                    Phases_DOMAINE.ChangerAvancement(connev, id_ncaa, NCAA_CONSTANTES.PHASE_MARCH_MADNESS);
                    List<int> qualifies = Universites(connev).Select(u => u.Conference).Distinct()
                        .SelectMany(c => Vainqueurs(connev, c, DernierTour(connev, c))).Where(v => v > 0).ToList();
                    new NCAA_DAO().RechercherEquipesMarchMadness(ref qualifies);
                    equipes = Tableau(qualifies.Take(PuissanceDeDeux(Math.Min(NB_EQUIPES_MARCH_MADNESS, qualifies.Count))).ToList());
                }
                else
                {
                    equipes = Vainqueurs(connev, NCAA_CONSTANTES.MARCH_MADNESS_CONFERENCE, tour - 1);
                }

                if (equipes.Count >= 2)
                {
                    DateTime date = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(1);
                    CreerTour(connev, equipes, tour, NCAA_CONSTANTES.MARCH_MADNESS_CONFERENCE, date, NCAA_CONSTANTES.PHASE_MARCH_MADNESS);
                    DateTime suivant = date.AddDays(ECART_TOURS);
                    Evenements_SVC.AjouterEvenement(0, suivant.Day, suivant.Month, suivant.Year, new AvancementMarchMadness(), 0, tour + 1);
                }
                else
                {
                    ClassementFinal(connev, tour - 1);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire avancer la march madness de la NCAA,", e);
            }
        }

        /// <summary>
        /// Le champion et le finaliste de la March Madness : classement final, primes et trophées.
        /// </summary>
        private static void ClassementFinal(SqlCeConnection connev, int tourFinale)
        {
            List<int> finale = Vainqueurs(connev, NCAA_CONSTANTES.MARCH_MADNESS_CONFERENCE, tourFinale);
            if (finale.Count != 1) return;
            int champion = finale[0];
            int finaliste = 0;
            SqlCeCommand cmd = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away FROM DYN_playoff_correspondance, DYN_calendrier WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND id_championnat=@idl AND conference=@conf AND tour=@tour AND annee=@annee", connev);
            cmd.Parameters.AddWithValue("@idl", id_ncaa);
            cmd.Parameters.AddWithValue("@conf", NCAA_CONSTANTES.MARCH_MADNESS_CONFERENCE);
            cmd.Parameters.AddWithValue("@tour", tourFinale);
            cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
            IDataReader r = cmd.ExecuteReader();
            if (r.Read())
            {
                int home = Convert.ToInt32(r["equipe_home"]);
                finaliste = home == champion ? Convert.ToInt32(r["equipe_away"]) : home;
            }
            r.Dispose();
            cmd.Dispose();

            int annee = Calculs.GetAnneeDebut();
            int[] classement = { champion, finaliste };
            for (int i = 0; i < classement.Length; i++)
            {
                Phases_DOMAINE.InsererClassementFinal(connev, id_ncaa, classement[i], i + 1, annee);
                Trophée_SVC.AjouterUnNouveauTrophe(classement[i], id_ncaa, i + 1, 0, 0, annee, Coachs_SVC.RechercherCoachIdEquipe(classement[i]), false);
            }
            RecompensesJoueur.GenererRecompensesAnnee(connev, id_ncaa);
            Connexion_Bdd.SaveChangesCurrent();
        }

        /// <summary>
        /// Matchs secs d'un tour : les équipes deux par deux dans l'ordre du tableau, la première
        /// reçoit ; chaque match est noté dans DYN_playoff_correspondance (idm : rang de la rencontre).
        /// </summary>
        private static void CreerTour(SqlCeConnection connev, List<int> equipes, int tour, int conference, DateTime date, int type)
        {
            Calendrier_DAO dao = new Calendrier_DAO();
            for (int i = 0; i + 1 < equipes.Count; i += 2)
            {
                DateTime jour = MemoireService.DecalerMatch(id_ncaa, equipes[i], equipes[i + 1], date, 0, 1);
                CalendrierMatch cm = new CalendrierMatch(id_ncaa, equipes[i], equipes[i + 1], jour, 0, 0, 0, 0, tour, 0, type);
                dao.PersisterUnMatch(ref cm, true);
                SqlCeCommand cmd = new SqlCeCommand("INSERT INTO DYN_playoff_correspondance (id_championnat, match_id, tour, match, idm, conference, annee) VALUES (@idl, @match_id, @tour, 1, @idm, @conf, @annee)", connev);
                cmd.Parameters.AddWithValue("@idl", id_ncaa);
                cmd.Parameters.AddWithValue("@match_id", cm.match_id);
                cmd.Parameters.AddWithValue("@tour", tour);
                cmd.Parameters.AddWithValue("@idm", i / 2 + 1);
                cmd.Parameters.AddWithValue("@conf", conference);
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Vainqueurs des matchs d'un tour, dans l'ordre des rencontres (idm) ; une rencontre sans
        /// résultat ne donne pas de vainqueur.
        /// </summary>
        private static List<int> Vainqueurs(SqlCeConnection connev, int conference, int tour)
        {
            List<int> vainqueurs = new List<int>();
            if (tour < 1) return vainqueurs;
            SqlCeCommand cmd = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away, DYN_resultat.home_score, DYN_resultat.away_score FROM DYN_playoff_correspondance, DYN_calendrier, DYN_resultat " +
                "WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND DYN_resultat.id_match=DYN_calendrier.match_id AND id_championnat=@idl AND conference=@conf AND tour=@tour AND annee=@annee ORDER BY idm ASC", connev);
            cmd.Parameters.AddWithValue("@idl", id_ncaa);
            cmd.Parameters.AddWithValue("@conf", conference);
            cmd.Parameters.AddWithValue("@tour", tour);
            cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
            IDataReader r = cmd.ExecuteReader();
            while (r.Read())
                vainqueurs.Add(Convert.ToInt32(r["home_score"]) > Convert.ToInt32(r["away_score"]) ? Convert.ToInt32(r["equipe_home"]) : Convert.ToInt32(r["equipe_away"]));
            r.Dispose();
            cmd.Dispose();
            return vainqueurs;
        }

        private static int DernierTour(SqlCeConnection connev, int conference)
        {
            SqlCeCommand cmd = new SqlCeCommand("SELECT MAX(tour) FROM DYN_playoff_correspondance WHERE id_championnat=@idl AND conference=@conf AND annee=@annee", connev);
            cmd.Parameters.AddWithValue("@idl", id_ncaa);
            cmd.Parameters.AddWithValue("@conf", conference);
            cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
            object max = cmd.ExecuteScalar();
            cmd.Dispose();
            return (max == null || max == DBNull.Value) ? 0 : Convert.ToInt32(max);
        }

        private static int PuissanceDeDeux(int n)
        {
            int p = 1;
            while (p * 2 <= n) p *= 2;
            return n < 2 ? 0 : p;
        }

        /// <summary>
        /// Ordre du tableau pour des équipes classées : 1-8, 4-5, 2-7, 3-6 pour 8 équipes, et ainsi
        /// de suite, pour que les meilleures ne se rencontrent qu'à la fin.
        /// </summary>
        private static List<int> Tableau(List<int> classees)
        {
            List<int> rangs = new List<int> { 1 };
            while (rangs.Count < classees.Count)
            {
                int n = rangs.Count * 2;
                rangs = rangs.SelectMany(x => new[] { x, n + 1 - x }).ToList();
            }
            if (classees.Count < 2) return new List<int>(classees);
            return rangs.Select(x => classees[x - 1]).ToList();
        }

        #endregion

        /// <summary>
        /// Chaque université est complétée à 15 joueurs par de jeunes joueurs (statut espoir : ils
        /// deviennent pros en étant draftés), comme les centres de formation.
        /// </summary>
        public static void GenererJoueursNCAA(SqlCeConnection connev)
        {
            try
            {
                Random r = new Random();
                foreach (Universite u in Universites(connev))
                {
                    Equipe equipe = Equipes_SVC.RechercherEquipeParId(u.IdEquipe, false);
                    if (equipe != null)
                        Espoirs_SVC.CreerEspoirs(connev, u.IdEquipe, id_ncaa, 0, equipe.Sexe, r);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour générer les joueurs NCAA,", e);
            }
        }
    }
}

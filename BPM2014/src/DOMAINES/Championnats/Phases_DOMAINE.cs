using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using BPM2014_METIER.Calendrier;
using BPM2014.DAO.Calendriers;

namespace BPM2014.DOMAINES.Championnats
{
    /// <summary>
    /// Ce que les saisons en phases de l'Euroleague et de la NCAA font de la même façon : matchs de
    /// poules, jour de match, phase en cours (avancement_championnat) et classement final. La
    /// phase en cours sert aussi aux calendriers des championnats, de la NBA, de l'Eurocup et de
    /// l'Eurochallenge : une ligne par compétition, remise à sa première phase chaque saison.
    /// </summary>
    internal static class Phases_DOMAINE
    {
        /// <summary>
        /// Matchs de chaque groupe (méthode du cercle ; une équipe exempte quand le groupe est impair),
        /// une journée par semaine à partir de debut, en aller-retour si allerRetour ; chaque match
        /// créé est passé à noter avec le rang de son groupe. Rend la date du dernier match.
        /// </summary>
        public static DateTime CreerMatchs(int idl, IEnumerable<List<int>> groupes, DateTime debut, bool allerRetour, int type, Action<CalendrierMatch, int> noter = null)
        {
            Calendrier_DAO dao = new Calendrier_DAO();
            DateTime fin = debut;
            int g = 0;
            foreach (List<int> groupe in groupes)
            {
                g++;
                List<int> p = new List<int>(groupe);
                if (p.Count < 2) continue;
                if (p.Count % 2 == 1) p.Add(0);
                int n = p.Count;
                for (int tour = 0; tour < (allerRetour ? 2 : 1); tour++)
                {
                    for (int r = 0; r < n - 1; r++)
                    {
                        int journee = tour * (n - 1) + r + 1;
                        for (int i = 0; i < n / 2; i++)
                        {
                            int a = p[i], b = p[n - 1 - i];
                            if (a == 0 || b == 0) continue;
                            bool aRecoit = ((r + i) % 2 == 0) != (tour == 1);
                            int home = aRecoit ? a : b, away = aRecoit ? b : a;
                            DateTime date = MemoireService.DecalerMatch(idl, home, away, debut.AddDays(7 * (journee - 1)), 0, 1);
                            CalendrierMatch cm = new CalendrierMatch(idl, home, away, date, 0, 0, 0, 0, journee, 0, type);
                            dao.PersisterUnMatch(ref cm, true);
                            if (noter != null) noter(cm, g);
                            if (date > fin) fin = date;
                        }
                        // rotation : la première équipe reste, les autres tournent
                        int derniere = p[n - 1];
                        p.RemoveAt(n - 1);
                        p.Insert(1, derniere);
                    }
                }
            }
            return fin;
        }

        /// <summary>
        /// Le premier jour de la semaine jour à partir de date, et après aujourd'hui.
        /// </summary>
        public static DateTime Prochain(DateTime date, DayOfWeek jour)
        {
            DateTime d = date.Date;
            if (d <= Memoire.Partie.Partie_Memoire.DateActuelle.Date) d = Memoire.Partie.Partie_Memoire.DateActuelle.Date.AddDays(1);
            while (d.DayOfWeek != jour) d = d.AddDays(1);
            return d;
        }

        public static void ChangerAvancement(SqlCeConnection connev, int idl, int phase)
        {
            SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM avancement_championnat WHERE id_championnat=@id", connev);
            cmd.Parameters.AddWithValue("@id", idl);
            bool existe = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            cmd = new SqlCeCommand(existe ? "UPDATE avancement_championnat SET avancement=@avancement WHERE id_championnat=@id" : "INSERT INTO avancement_championnat (id_championnat, avancement) VALUES (@id, @avancement)", connev);
            cmd.Parameters.AddWithValue("@id", idl);
            cmd.Parameters.AddWithValue("@avancement", phase);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        public static void InsererClassementFinal(SqlCeConnection connev, int idl, int id_equipe, int position, int annee)
        {
            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO DYN_classement_final (id_champ, id_equipe, position, annee_debut_championnat) VALUES (@id_champ, @id_equipe, @position, @annee)", connev);
            cmd.Parameters.AddWithValue("@id_champ", idl);
            cmd.Parameters.AddWithValue("@id_equipe", id_equipe);
            cmd.Parameters.AddWithValue("@position", position);
            cmd.Parameters.AddWithValue("@annee", annee);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }
    }
}

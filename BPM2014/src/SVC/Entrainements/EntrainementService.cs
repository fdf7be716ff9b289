using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using BPM2014_METIER.Joueurs;
using Memoire.Joueurs;
using Memoire.Partie;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Entraînement des joueurs. Le dimanche, la semaine écoulée du plan que l'écran
    /// d'entraînement a enregistré (DYN_equipe_train, DYN_equipe_session) est appliquée à l'équipe
    /// du joueur ; le 5 du mois, l'entraînement individuel fait progresser les joueurs des équipes
    /// sans plan (toutes les autres, et celle du joueur quand l'assistant la gère).
    /// </summary>
    public class EntrainementService
    {
        private const string nomClasse = "EntrainementService";

        /// <summary>Types d'un créneau de DYN_equipe_train.</summary>
        public const int TYPE_PHYSIQUE = 0;
        public const int TYPE_SYSTEME = 1;
        public const int TYPE_JEU = 2;
        public const int TYPE_INDIVIDUEL = 3;

        /// <summary>Gain d'un attribut pour une heure d'intensité 0 (1 et 2 : deux et trois fois plus).</summary>
        private const double GAIN_HEURE = 0.1;
        /// <summary>Gain mensuel d'un attribut pour un joueur jeune au potentiel maximal.</summary>
        private const double GAIN_MOIS = 0.1;
        private const double NOTE_MAX = 20;
        /// <summary>Points d'apprentissage d'un système (en %) par heure.</summary>
        private const int APPRENTISSAGE_HEURE = 5;

        /// <summary>
        /// Colonnes des caractéristiques, index de Joueur.Attribut_x : celles de jeu dans l'ordre de
        /// l'écran (Carac, 0 à 16, le collectif en dernier), puis les qualités physiques dans
        /// l'ordre de l'écran (vitesse, endurance, détente, puissance, accélération, explosivité).
        /// </summary>
        private const int CARAC_COLLECTIF = 16;
        private static readonly int[] PHYSIQUE = { 17, 18, 19, 20, 21, 22 };

        /// <summary>
        /// Entraînement du dimanche : chaque créneau des sept derniers jours (à partir de attente,
        /// la date avant laquelle rien n'est appliqué) fait travailler l'équipe du joueur, si le
        /// joueur gère lui-même l'entraînement (DYN_param_partie.entrainement_on). Les étapes de
        /// progression (entrainementDimanche) sont comptées par la boucle du jour.
        /// </summary>
        public static void grosse_fonction(DateTime attente, int entrainementDimanche, DateTime dateActuelle, SqlCeConnection connev)
        {
            try
            {
                if (!IsEntrainementOn(connev))
                    return;
                int idt = Partie_Memoire.Equipe_id;
                List<int> joueurs = JoueursEquipe(idt, connev);
                for (int n = 6; n >= 0; n--)
                {
                    DateTime jour = dateActuelle.Date.AddDays(-n);
                    if (jour < attente.Date)
                        continue;
                    List<int[]> creneaux = new List<int[]>();
                    SqlCeCommand cmd = new SqlCeCommand("SELECT type, autre, autre2, heure FROM DYN_equipe_train WHERE equipe_id=@idt AND quand_jour=@jour AND quand_mois=@mois AND quand_annee=@annee", connev);
                    cmd.Parameters.AddWithValue("@idt", idt);
                    cmd.Parameters.AddWithValue("@jour", jour.Day);
                    cmd.Parameters.AddWithValue("@mois", jour.Month);
                    cmd.Parameters.AddWithValue("@annee", jour.Year);
                    IDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        creneaux.Add(new int[] { Convert.ToInt32(r["type"]), Convert.ToInt32(r["autre"]), r["autre2"] == DBNull.Value ? 0 : Convert.ToInt32(r["autre2"]), Convert.ToInt32(r["heure"]) });
                    }
                    r.Dispose();
                    cmd.Dispose();

                    foreach (int[] c in creneaux)
                    {
                        switch (c[0])
                        {
                            case TYPE_PHYSIQUE:
                                if (c[1] >= 0 && c[1] < PHYSIQUE.Length)
                                    foreach (int idj in joueurs)
                                        Progresser(idj, PHYSIQUE[c[1]], GAIN_HEURE * (c[2] + 1), connev);
                                break;
                            case TYPE_JEU:
                                if (c[1] >= 0 && c[1] <= CARAC_COLLECTIF)
                                    foreach (int idj in joueurs)
                                        Progresser(idj, c[1], GAIN_HEURE * (c[2] + 1), connev);
                                break;
                            case TYPE_SYSTEME:
                                ApprendreSysteme(idt, c[1], connev);
                                break;
                            case TYPE_INDIVIDUEL:
                                SessionsIndividuelles(jour, c[3], connev);
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > grosse_fonction");
            }
        }

        /// <summary>
        /// Entraînement individuel du mois : chaque joueur d'une équipe sans plan progresse selon
        /// son âge et son potentiel sur tous ses attributs (jusqu'à 23 ans deux fois plus, jusqu'à
        /// 27 ans normalement, jusqu'à 30 ans plus du tout) ; après 30 ans il perd de ses qualités
        /// physiques.
        /// </summary>
        public static void Entrainement_indiv(SqlCeConnection connev)
        {
            try
            {
                int equipePlan = IsEntrainementOn(connev) ? Partie_Memoire.Equipe_id : 0;
                List<int[]> joueurs = new List<int[]>();
                List<double> potentiels = new List<double>();
                SqlCeCommand cmd = new SqlCeCommand("SELECT joueur_id, age, cache_potentiel FROM DYN_joueur WHERE team_id>0 AND team_id!=@idt AND retraite=0", connev);
                cmd.Parameters.AddWithValue("@idt", equipePlan);
                IDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    joueurs.Add(new int[] { Convert.ToInt32(r["joueur_id"]), Convert.ToInt32(r["age"]) });
                    potentiels.Add(Convert.ToDouble(r["cache_potentiel"]));
                }
                r.Dispose();
                cmd.Dispose();

                for (int i = 0; i < joueurs.Count; i++)
                {
                    int age = joueurs[i][1];
                    double facteur = age <= 23 ? 2 : age <= 27 ? 1 : age <= 30 ? 0 : -1;
                    if (facteur == 0)
                        continue;
                    double gain = GAIN_MOIS * facteur * potentiels[i] / NOTE_MAX;
                    if (facteur > 0)
                    {
                        for (int k = 0; k <= CARAC_COLLECTIF; k++)
                            Progresser(joueurs[i][0], k, gain, connev);
                        foreach (int k in PHYSIQUE)
                            Progresser(joueurs[i][0], k, gain, connev);
                    }
                    else
                    {
                        foreach (int k in PHYSIQUE)
                            Progresser(joueurs[i][0], k, -GAIN_MOIS, connev);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > Entrainement_indiv");
            }
        }

        /// <summary>
        /// Créneau individuel : chaque joueur inscrit à la séance (DYN_equipe_session) travaille la
        /// caractéristique de sa séance à son intensité. La séance est une ligne de la liste des
        /// exercices (ListeEntrainementJeu) : les caractéristiques de jeu (0 à 16) puis les qualités
        /// physiques (17 à 22), dans l'ordre de Joueur.Attribut_x.
        /// </summary>
        private static void SessionsIndividuelles(DateTime jour, int heure, SqlCeConnection connev)
        {
            List<int[]> sessions = new List<int[]>();
            SqlCeCommand cmd = new SqlCeCommand("SELECT joueur_id, type, intensite FROM DYN_equipe_session WHERE date_jour=@jour AND date_mois=@mois AND date_annee=@annee AND heure=@heure", connev);
            cmd.Parameters.AddWithValue("@jour", jour.Day);
            cmd.Parameters.AddWithValue("@mois", jour.Month);
            cmd.Parameters.AddWithValue("@annee", jour.Year);
            cmd.Parameters.AddWithValue("@heure", heure);
            IDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                sessions.Add(new int[] { Convert.ToInt32(r["joueur_id"]), Convert.ToInt32(r["type"]), Convert.ToInt32(r["intensite"]) });
            }
            r.Dispose();
            cmd.Dispose();
            foreach (int[] s in sessions)
            {
                if (s[1] >= 0 && s[1] <= PHYSIQUE[PHYSIQUE.Length - 1])
                    Progresser(s[0], s[1], GAIN_HEURE * (s[2] + 1), connev);
            }
        }

        /// <summary>
        /// Une heure de travail d'un système de jeu : son apprentissage (en %) progresse, jusqu'à 100.
        /// </summary>
        private static void ApprendreSysteme(int idt, int id_systeme, SqlCeConnection connev)
        {
            SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_equipes_systemes SET apprentissage=CASE WHEN apprentissage+@gain>100 THEN 100 ELSE apprentissage+@gain END WHERE id_equipe=@idt AND id_systeme=@id", connev);
            cmd.Parameters.AddWithValue("@gain", APPRENTISSAGE_HEURE);
            cmd.Parameters.AddWithValue("@idt", idt);
            cmd.Parameters.AddWithValue("@id", id_systeme);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// Ajoute gain à l'attribut (index de Joueur.Attribut_x), borné entre 0 et 20, en base et,
        /// si le joueur est chargé, en mémoire (JoueurAttributs numérote sans le collectif).
        /// </summary>
        private static void Progresser(int idj, int attribut, double gain, SqlCeConnection connev)
        {
            string colonne = Joueur.Attribut_x[attribut];
            SqlCeCommand cmd = new SqlCeCommand("SELECT " + colonne + " FROM DYN_joueur WHERE joueur_id=@id", connev);
            cmd.Parameters.AddWithValue("@id", idj);
            object o = cmd.ExecuteScalar();
            cmd.Dispose();
            if (o == null || o == DBNull.Value)
                return;
            double note = Math.Max(0, Math.Min(NOTE_MAX, Convert.ToDouble(o) + gain));

            cmd = new SqlCeCommand("UPDATE DYN_joueur SET " + colonne + "=@note WHERE joueur_id=@id", connev);
            SqlCeParameter p = new SqlCeParameter("@note", SqlDbType.Float);
            p.Value = note;
            cmd.Parameters.Add(p);
            cmd.Parameters.AddWithValue("@id", idj);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            Joueur jou = JoueurEnMemoire(idj);
            if (jou != null)
            {
                if (attribut == CARAC_COLLECTIF)
                    jou.Attributs.Attribut_collectif = note;
                else
                    jou.Attributs.Update(attribut < CARAC_COLLECTIF ? attribut : attribut - 1, note, null);
                jou.Attributs.IsModified = true;
            }
        }

        private static Joueur JoueurEnMemoire(int idj)
        {
            if (Joueurs_Memoire.ListeJoueurs == null || Joueurs_Memoire.CorrespondanceIdJoueurs == null || !Joueurs_Memoire.CorrespondanceIdJoueurs.ContainsKey(idj))
                return null;
            return Joueurs_Memoire.ListeJoueurs[(int)Joueurs_Memoire.CorrespondanceIdJoueurs[idj]];
        }

        private static List<int> JoueursEquipe(int idt, SqlCeConnection connev)
        {
            List<int> liste = new List<int>();
            SqlCeCommand cmd = new SqlCeCommand("SELECT joueur_id FROM DYN_joueur WHERE team_id=@idt AND retraite=0", connev);
            cmd.Parameters.AddWithValue("@idt", idt);
            IDataReader r = cmd.ExecuteReader();
            while (r.Read())
                liste.Add(Convert.ToInt32(r["joueur_id"]));
            r.Dispose();
            cmd.Dispose();
            return liste;
        }

        /// <summary>
        /// Le joueur gère-t-il l'entraînement lui-même (1) ou l'assistant (autre valeur) ?
        /// </summary>
        private static bool IsEntrainementOn(SqlCeConnection connev)
        {
            SqlCeCommand cmd = new SqlCeCommand("SELECT entrainement_on FROM DYN_param_partie", connev);
            bool on = Convert.ToInt32(cmd.ExecuteScalar()) == 1;
            cmd.Dispose();
            return on;
        }
    }
}

/*
 * Keeps three morale counters per player (Moral_poste, Moral_tempsjeu, Moral_entrainement), each
 * floored at 0, and derives a morale score by subtracting a polynomial penalty of each counter
 * from 100. Every counter change goes through one of the three Augmenter methods. Each of them
 * updates the in-memory Joueur, writes the new value to the player's DYN_joueur row only when it
 * changed, and posts an inbox message of type 33 or 34 through Messagerie_SVC once the counter is
 * above 60. The daily recovery, training-load and reset methods only compute a delta, or load the
 * player by id, and then call those methods, so clamping, persistence and messaging stay in one
 * place per counter.
 */
using System;
using System.Windows;
using BPM2014_DAO.Joueurs;
using BPM2014.DAO;
using BPM2014.SVC;
using BPM2014.SVC.Joueurs;
using WELVIVO;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER;
using Memoire;
using Memoire.Partie;
using System.Data.SqlServerCe;
using System.Data;
namespace BPM2014.SVC.Joueurs
{
    /// <summary>
    /// Holds no state of its own: the methods read and write the counters on the Joueur objects
    /// passed in and on the database.
    /// </summary>
    public class Moral_SVC
    {
        #region Gestion du malus & bonus moral joueur
        /// <summary>
        /// Permet d'ajouter une raison de modification du moral du joueur
        /// </summary>
        /// <param name="idj">Identifiant du joueur</param>
        /// <param name="raison">Raison de l'ajout de moral</param>
        /// <param name="malus">Valeur du malus ou bonus</param>
        public static void AjouterMoralJoueur(int idj, int raison, int malus, DateTime dateTime)
        {
            // Only forwards to Moral_DAO; unlike the Augmenter methods, this method neither
            // changes a Joueur in memory nor checks message thresholds.
            Moral_DAO.AjouterMoralJoueur(idj, raison, malus, dateTime);
        }

        /// <summary>
        /// Cubic penalty for one counter. For example 0 gives about 0.088, 10 comes out negative
        /// and is clamped to 0, 60 gives about 3.37, 120 about 14.03, and the peak is about 30 near
        /// 237. The polynomial is negative between roughly 2.2 and a few hundred (it turns negative
        /// again between 340 and 360).
        /// </summary>
        public static double MalusMoral(double valeur)
        {
            double d1 = -5.301453e-06*Math.Pow(valeur,3)+(0.001980231)*Math.Pow(valeur,2)-0.04507564*valeur+0.08833783;
            // Clamping keeps a counter from ever raising the score above 100.
            if (d1 < 0)
                d1 = 0;

            return d1; 
        }
        /// <summary>
        /// Fetches only the JoueurMoral record by id, so it reads the counters as Joueurs_SVC
        /// returns them rather than from a Joueur already in memory.
        /// </summary>
        public static double GetMoralJoueur(int idj)
        {
            // Assurer le lien entre ces 3 champs moraux et le moral total du joueur
            JoueurMoral mor = Joueurs_SVC.RechercherJoueurMoral(idj);
            // Three counters at 60 give 100 - 3 × 3.37 ≈ 89.9, and three at 120 give about 57.9.
            // Since each penalty peaks near 30, the sum stays near 90 at most and this floor does
            // not trigger with these coefficients.
            double d1 = 100 - MalusMoral((double)mor.Moral_poste) - MalusMoral((double)mor.Moral_tempsjeu) - MalusMoral((double)mor.Moral_entrainement);
            if (d1 < 0)
                d1 = 0;

            return d1;
        }
        /// <summary>
        /// Same formula as the id overload but on counters already loaded in the Joueur; a change
        /// to one formula must be copied to the other.
        /// </summary>
        public static double GetMoralJoueur(Joueur jou)
        {
            // Assurer le lien entre ces 3 champs moraux et le moral total du joueur
            double d1 = 100 - MalusMoral((double)jou.MoralJoueur.Moral_poste) - MalusMoral((double)jou.MoralJoueur.Moral_tempsjeu) - MalusMoral((double)jou.MoralJoueur.Moral_entrainement);
            if (d1 < 0)
                d1 = 0;

            return d1;
        }
        public static void RecupererMoralQuotidien(Joueur jou)
        {
            // Seeded from the clock ticks cast to int.
            Random rnd = new Random((int)DateTime.Now.Ticks);
            // rnd.Next(0, 10) yields 0 to 9. For example, Caractere_mental 15 and a roll of 5 give
            // val = 20 / 10 = 2.
            double val = (jou.Mental.Caractere_mental + rnd.Next(0, 10))/10;
            // Negative deltas lower the counters. With val = 2, training drops by 2 while post and
            // playing time drop by 0.8 each, and each Augmenter call clamps at 0.
            AugmenterMoralEntrainement(jou, -val);
            AugmenterMoralPoste(jou, -0.4*val);
            AugmenterMoralTempsJeu(jou, -0.4*val);
        }
        /// <summary>
        /// Loads the player by id and applies the same rules as the Joueur overload.
        /// </summary>
        public static void SetMoralEntrainement(int idj, int nbHeureAvant)
        {
            Joueur jou_j = Joueurs_SVC.RechercherJoueurParId(idj, false);
            SetMoralEntrainement(jou_j, nbHeureAvant);
        }
        public static void SetMoralEntrainement(Joueur jou, int nbHeureAvant)
        {
            Random rnd = new Random();
            // Uses the game's current date, not the system date, and skips teams whose
            // championship is ID_NBA. For example, Caractere_mental 10 and a roll of 0 add 4 × 10
            // / 10 = 4 to the training counter.
            if (Partie_Memoire.DateActuelle.DayOfWeek == DayOfWeek.Sunday && Equipes.Equipes_SVC.RechercherChampionnatIdFromEquipe(jou.EtatCivil.IdEquipe,false) != CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA) // Dimanche : repos obligatoire
            {
                double point = 4 * (jou.Mental.Caractere_mental + rnd.Next(0, 20)) / 10;
                AugmenterMoralEntrainement(jou, point);
            }

            // Independent of the Sunday block, so both can add in one call. For example, 6 hours
            // with Caractere_mental 10 and a roll of 0 add 2 × 2 × 20 / 10 = 8.
            if (nbHeureAvant > 4)
            {
                double d = 2 * (nbHeureAvant - 4) * (2 * jou.Mental.Caractere_mental + rnd.Next(0, 20)) / 10;
                AugmenterMoralEntrainement(jou, d);
            }
        }

        /// <summary>
        /// A positive delta raises the post counter and a negative one lowers it, with a floor at
        /// 0. The in-memory value keeps the change even when the database block throws, because the
        /// catch discards every exception.
        /// </summary>
        public static void AugmenterMoralPoste(Joueur jou, double valeurposte)
        {
            double ancienneValeur = jou.MoralJoueur.Moral_poste;
            jou.MoralJoueur.Moral_poste += valeurposte;
            if (jou.MoralJoueur.Moral_poste < 0)
                jou.MoralJoueur.Moral_poste = 0;
            // Skips the database and the message when nothing changed, for example when a counter
            // already at 0 gets a negative delta.
            if (ancienneValeur != jou.MoralJoueur.Moral_poste)
            {
                try
                {
                    SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();
                    string suf = "";
                    // The "_1" suffix selects the feminine variant of the subject resource key.
                    if (jou.EtatCivil.Sexe == CONSTANTES.Joueurs.Joueurs_CONSTANTES.SEXE_FEMININ)
                    {
                        suf = "_1";
                    }
                    IDbCommand requete = new SqlCeCommand("UPDATE DYN_joueur SET moral_poste=@poste WHERE joueur_id=@id", conn);
                    SqlCeParameter param_joueur = new SqlCeParameter("@poste", SqlDbType.Float);
                    param_joueur.Value = jou.MoralJoueur.Moral_poste;
                    requete.Parameters.Add(param_joueur);
                    SqlCeParameter param_id = new SqlCeParameter("@id", SqlDbType.Int);
                    param_id.Value = jou.EtatCivil.IdJoueur;
                    requete.Parameters.Add(param_id);
                    requete.ExecuteNonQuery();
                    requete.Dispose();

                    // Between 60 and 120 a type 33 message is sent, above 120 a type 34. The check
                    // runs after every changed value, decreases included, so a drop from 130 to
                    // 128 still sends another type 34.
                    if (jou.MoralJoueur.Moral_poste > 60 && jou.MoralJoueur.Moral_poste <= 120)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_MECONTENTEMENT" + suf).Replace("#j1", jou.EtatCivil.Joueur_nom);
                        // The player id goes in info_comple, which ChampsMessage maps to field 1
                        // for types 33 and 34. The 1 in info2 marks the post counter; training
                        // uses 2 and playing time uses 4.
                        Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, auteur, sujet, 33, jou.EtatCivil.IdJoueur, 1, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else if (jou.MoralJoueur.Moral_poste > 120)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_AGACE" + suf).Replace("#j1", jou.EtatCivil.Joueur_nom);
                        Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, auteur, sujet, 34, jou.EtatCivil.IdJoueur, 1, 0, 0, 0, 0, 0, 0, 0);
                    }
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Same clamping, persistence and message rules as AugmenterMoralPoste, applied to the
        /// training counter with 2 in info2.
        /// </summary>
        public static void AugmenterMoralEntrainement(Joueur jou, double valeurentrainement)
        {
            double ancienneValeur = jou.MoralJoueur.Moral_entrainement;
            jou.MoralJoueur.Moral_entrainement += valeurentrainement;
            if (jou.MoralJoueur.Moral_entrainement < 0)
                jou.MoralJoueur.Moral_entrainement = 0;
            if (ancienneValeur != jou.MoralJoueur.Moral_entrainement)
            {
                try
                {
                    SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();
                    string suf = "";
                    if (jou.EtatCivil.Sexe == CONSTANTES.Joueurs.Joueurs_CONSTANTES.SEXE_FEMININ)
                    {
                        suf = "_1";
                    }
                    IDbCommand requete = new SqlCeCommand("UPDATE DYN_joueur SET moral_entrainement=@poste WHERE joueur_id=@id", conn);
                    SqlCeParameter param_joueur = new SqlCeParameter("@poste", SqlDbType.Float);
                    param_joueur.Value = jou.MoralJoueur.Moral_entrainement;
                    requete.Parameters.Add(param_joueur);
                    SqlCeParameter param_id = new SqlCeParameter("@id", SqlDbType.Int);
                    param_id.Value = jou.EtatCivil.IdJoueur;
                    requete.Parameters.Add(param_id);
                    requete.ExecuteNonQuery();
                    requete.Dispose();

                    if (jou.MoralJoueur.Moral_entrainement > 60 && jou.MoralJoueur.Moral_entrainement <= 120)
                    {
                        // message de mauvais entrainement
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_MECONTENTEMENT" + suf).Replace("#j1", jou.EtatCivil.Joueur_nom);
                        Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, auteur, sujet, 33, jou.EtatCivil.IdJoueur, 2, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else if (jou.MoralJoueur.Moral_entrainement > 120)
                    {
                        // message de mauvais entrainement
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_AGACE" + suf).Replace("#j1", jou.EtatCivil.Joueur_nom);
                        Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, auteur, sujet, 34, jou.EtatCivil.IdJoueur, 2, 0, 0, 0, 0, 0, 0, 0);
                    }
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Same rules as AugmenterMoralPoste, applied to the playing-time counter with 4 in info2.
        /// </summary>
        public static void AugmenterMoralTempsJeu(Joueur jou, double valeurtempsjeu)
        {
            double ancienneValeur = jou.MoralJoueur.Moral_tempsjeu;
            jou.MoralJoueur.Moral_tempsjeu += valeurtempsjeu;
            if (jou.MoralJoueur.Moral_tempsjeu < 0)
                jou.MoralJoueur.Moral_tempsjeu = 0;
            if (ancienneValeur != jou.MoralJoueur.Moral_tempsjeu)
            {
                try
                {
                    SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();
                    string suf = "";
                    if (jou.EtatCivil.Sexe == CONSTANTES.Joueurs.Joueurs_CONSTANTES.SEXE_FEMININ)
                    {
                        suf = "_1";
                    }
                    IDbCommand requete = new SqlCeCommand("UPDATE DYN_joueur SET moral_tempsjeu=@poste WHERE joueur_id=@id", conn);
                    SqlCeParameter param_joueur = new SqlCeParameter("@poste", SqlDbType.Float);
                    param_joueur.Value = jou.MoralJoueur.Moral_tempsjeu;
                    requete.Parameters.Add(param_joueur);
                    SqlCeParameter param_id = new SqlCeParameter("@id", SqlDbType.Int);
                    param_id.Value = jou.EtatCivil.IdJoueur;
                    requete.Parameters.Add(param_id);
                    requete.ExecuteNonQuery();
                    requete.Dispose();

                    if (jou.MoralJoueur.Moral_tempsjeu > 60 && jou.MoralJoueur.Moral_tempsjeu <= 120)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_MECONTENTEMENT" + suf).Replace("#j1", jou.EtatCivil.Joueur_nom);

                        Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, auteur, sujet, 33, jou.EtatCivil.IdJoueur, 4, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else if (jou.MoralJoueur.Moral_tempsjeu > 120)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("TITRE_AGACE" + suf).Replace("#j1", jou.EtatCivil.Joueur_nom);
                        Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, auteur, sujet, 34, jou.EtatCivil.IdJoueur, 4, 0, 0, 0, 0, 0, 0, 0);
                    }
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Subtracting the current value brings the counter to exactly 0. A counter already at 0
        /// causes no write, and 0 never reaches a message threshold.
        /// </summary>
        public static void ResetMoralPoste(int idj)
        {
            Joueur jou = Joueurs_SVC.RechercherJoueurParId(idj, false);
            AugmenterMoralPoste(jou, -jou.MoralJoueur.Moral_poste);
        }
        public static void ResetMoralEntrainement(int idj)
        {
            Joueur jou = Joueurs_SVC.RechercherJoueurParId(idj, false);
            AugmenterMoralEntrainement(jou, -jou.MoralJoueur.Moral_entrainement);
        }
        public static void ResetMoralTempsJeu(int idj)
        {
            Joueur jou = Joueurs_SVC.RechercherJoueurParId(idj, false);
            AugmenterMoralTempsJeu(jou, -jou.MoralJoueur.Moral_tempsjeu);
        }
        #endregion
        #region Gestion des fichiers textes de moral
        /// <summary>
        /// Instance method, unlike the rest of the class. Math.Round uses its default
        /// midpoint-to-even rounding, so 87.6 gives "88 %" and 86.5 gives "86 %".
        /// </summary>
        public string GetMoralStr(int idj)
        {
            return (Math.Round(GetMoralJoueur(idj), 0)).ToString() + " %";
        }
        #endregion
    }
}

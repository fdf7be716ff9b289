/*
 * Moves young players out of non-pro teams and refills those teams with newly generated ones.
 * FairePasserLesEspoirsPros walks every non-pro team and sends each player who passes a birth-year
 * test to EspoirToPro. EspoirToPro either promotes the player through AjouterEspoirToPro or, below
 * the rating threshold, releases the contract, deletes the player's database rows and clears the
 * player's slot in Joueurs_Memoire. Generer_espoir calls CreerEspoirs for each non-pro team with
 * one shared Random, topping each roster up to 15 players whose level follows the academy budget.
 * MessageEspoir counts young players on the team in Partie_Memoire.Equipe_id, or on its youth
 * team, and posts one notification when any exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Memoire;
using WELVIVO;
using BPM2014_METIER;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Equipes;
using System.Data;
using System.Data.SqlServerCe;
using Memoire.Partie;
using Transverse.Helper;
using Memoire.Equipes;
using MemoireLangue;
using BPM2014_METIER.Contrats;
using CONSTANTES.Joueurs;
using CONSTANTES.Equipes;
using Memoire.Joueurs;
using BPM2014.SVC.Contrats;
using CONSTANTES.Championnats;


namespace BPM2014.SVC.Joueurs
{
    /// <summary>
    /// Holds no fields of its own. Its static methods work through shared game state
    /// (Partie_Memoire, Joueurs_Memoire) and through the Joueurs, Equipes, Contrats and Messagerie
    /// services. The creation and deletion paths also run SQL Server Compact commands directly.
    /// </summary>
    public class Espoirs_SVC
    {
        /// <summary>
        /// Promotes one youth player, identified by espoir.EtatCivil.IdJoueur. In order, it writes
        /// status 0, releases the contract, writes team id 0 and calls UpdateSignature for that id.
        /// Any exception is logged through Monitoring and swallowed, so the caller gets no signal
        /// and finished steps are not undone. For example, a failure in UpdateTeamId leaves the
        /// status and contract changes in place.
        /// </summary>
        public static void AjouterEspoirToPro(Joueur espoir)
        {
            int idJoueurEspoir;
            try
            {
                // A null espoir or a null EtatCivil throws here, before any update is made, and
                // only the log entry records it.
                idJoueurEspoir = espoir.EtatCivil.IdJoueur;
                // CreerEspoirs creates youth players with statut = 1 and team_id set to their
                // youth team. Here both values are written as 0 for this id.
                Joueurs_SVC.UpdateStatutJoueur(idJoueurEspoir, 0);
                Contrats_SVC.LibererJoueur(idJoueurEspoir);
                Joueurs_SVC.UpdateTeamId(espoir.EtatCivil.IdJoueur, 0);
                AfficherNotes_SVC.UpdateSignature(espoir.EtatCivil.IdJoueur);
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme dans le service qui fait passer l'espoir pro,", ex);
            }
        }


        /// <summary>
        /// Checks the players of every non-pro team and hands each one that passes the birth-year
        /// test to EspoirToPro with pro = 0, so the 7.2 average decides between promotion and
        /// deletion. Only the birth year is compared with the current game year; day and month are
        /// ignored. Failures inside EspoirToPro are logged there and do not stop the loop, but an
        /// exception from the team or birth-year lookups is not caught in this method.
        /// </summary>
        public static void FairePasserLesEspoirsPros()
        {
            List<Equipe> lesEquipes = Equipes_SVC.RechercherToutesLesEquipesNonPros();

            for (int i = 0; i < lesEquipes.Count; i++)
            {
                Equipe uneEquipeGenerique = lesEquipes[i];

                // Listej holds player ids: each entry goes to RechercherAnneeNaissance and to
                // EspoirToPro, whose first parameter is an int id.
                for (int j = 0; j < uneEquipeGenerique.Listej.Count; j++)
                {
                    // Let B be the birth year and Y the current game year. The right-hand test
                    // passes while B + 21 >= Y, so B = Y - 21 qualifies and B = Y - 22 does not.
                    // On an NCAA team the left test also passes for B = Y - 22 and B = Y - 23,
                    // since B + 24 > Y. On a non-NCAA team the && stops before the first lookup,
                    // so each player costs at most two birth-year lookups.
                    if ((uneEquipeGenerique.ChampionnatId == Championnats_CONSTANTES.ID_NCAA && Joueurs_SVC.RechercherAnneeNaissance(uneEquipeGenerique.Listej[j], false) + 24 > Partie_Memoire.DateActuelle.Year) ||
                        Joueurs_SVC.RechercherAnneeNaissance(uneEquipeGenerique.Listej[j], false) + 21 >= Partie_Memoire.DateActuelle.Year)
                        EspoirToPro(uneEquipeGenerique.Listej[j], 0);
                }
            }
        }

        /// <summary>
        /// Cette méthode fait passer un espoir chez les pros, ou le supprime s'il n'a pas le niveau.
        /// </summary>
        /// <param name="idj">idj (int) Id du joueur à transférer</param>
        public static int EspoirToPro(int idj,int pro)
        {
            // Returns the player's id whether the player was promoted or deleted, and 0 only when
            // an exception was caught, so the result does not tell the caller which outcome
            // happened. Deletion is chosen when Aptitudes.Moyenne is below 7.2 and pro is not 1.
            // With pro = 1, promotion is forced regardless of rating: an average of 6.8 is deleted
            // with pro = 0 but promoted with pro = 1.
            Random r;
            Joueur Espoir;
            SqlCeConnection connev;
            IDbCommand oledbc;
            int joueurid = 0;
            try
            {
                r = new Random((int)DateTime.Now.Ticks);

                // If this lookup returns null, the Aptitudes access on the next line throws, and
                // the catch logs it and returns 0 with nothing changed.
                Espoir = Joueurs_SVC.RechercherJoueurParId(idj, false);
                // The comparison is on a double, and an average of exactly 7.2 is promoted.
                if (Espoir.Aptitudes.Moyenne >= 7.2 || pro == 1)
                {

                    AjouterEspoirToPro(Espoir);
                }
                else //rien a faire on supprime l'espoir
                {
                    // The connection is opened only on the deletion path; promotion goes entirely
                    // through other services and never touches it.
                    connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                    // One command object serves all eight DELETE statements. The @idj parameter is
                    // added once and stays bound while only CommandText changes between
                    // executions.
                    oledbc = new SqlCeCommand("", connev);
                    IDbDataParameter paramIdJoueur = oledbc.CreateParameter();
                    paramIdJoueur.ParameterName = "@idj";
                    paramIdJoueur.Value = Espoir.EtatCivil.IdJoueur;
                    oledbc.Parameters.Add(paramIdJoueur);
                    // libérer le joueur de son contrat           

                    Contrats_SVC.LibererJoueur(Espoir.EtatCivil.IdJoueur);

                    // LibererJoueur runs before any row is removed. The deletes then clear the
                    // player's rows table by table, ending with DYN_joueur and DYN_rapport_espoir.
                    // The key column is named idj, id_joueur, joueur_id or id_espoir depending on
                    // the table, and all of them take the same @idj value.
                    oledbc.CommandText = "DELETE FROM DYN_joueur_affichage_notes WHERE idj=@idj";
                    oledbc.ExecuteNonQuery();
                    oledbc.CommandText = "DELETE FROM DYN_joueur_fatigue WHERE id_joueur=@idj";
                    oledbc.ExecuteNonQuery();
                    oledbc.CommandText = "DELETE FROM DYN_joueur_forme WHERE idj=@idj";
                    oledbc.ExecuteNonQuery();
                    oledbc.CommandText = "DELETE FROM DYN_joueur_moral WHERE idj=@idj";
                    oledbc.ExecuteNonQuery();
                    oledbc.CommandText = "DELETE FROM DYN_stat WHERE id_joueur=@idj";
                    oledbc.ExecuteNonQuery();
                    oledbc.CommandText = "DELETE FROM DYN_historique_blessure WHERE idj=@idj";
                    oledbc.ExecuteNonQuery();
                    oledbc.CommandText = "DELETE FROM DYN_joueur WHERE joueur_id=@idj";
                    oledbc.ExecuteNonQuery();
                    oledbc.CommandText = "DELETE FROM DYN_rapport_espoir WHERE id_espoir=@idj";
                    oledbc.ExecuteNonQuery();

                    // No transaction wraps the deletes, so each one applies on its own. If one
                    // throws, the earlier deletes stay applied, and the later deletes, this close
                    // and the cache update below are all skipped.
                    oledbc.Dispose();
                    connev.Close();
                    // CorrespondanceIdJoueurs maps a player id to that player's index in
                    // ListeJoueurs. The slot is set to null instead of being removed, so every
                    // other index held in the mapping still points at the same player. An id
                    // absent from the mapping makes this line throw after the database rows are
                    // already gone, and the method then returns 0.
                    Joueurs_Memoire.ListeJoueurs[(int)Joueurs_Memoire.CorrespondanceIdJoueurs[idj]] = null;

                }
                // Reached on both branches, so the id comes back after a promotion and after a
                // deletion alike. Espoir is still the object loaded before any delete ran.
                joueurid = Espoir.EtatCivil.IdJoueur;
            }
            catch (Exception ex) { Monitoring.Exception("Probleme pour faire passer un espoir pro !,", ex); joueurid=0; }
            return joueurid;
        }
        /// <summary>
        /// génère les espoirs pour les équipes non pros
        /// </summary>
        public static void Generer_espoir(SqlCeConnection connev)
        {
            // One Random is created once and passed to every CreerEspoirs call. Separate
            // default-seeded instances created in quick succession can share a time-based seed and
            // produce identical players for different teams.
            Random r;
            r = new Random();
            List<Equipe> lesEquipes;

            // Every non-pro team is topped up.
            lesEquipes = Equipes_SVC.RechercherToutesLesEquipesNonPros();

            for (int i = 0; i < lesEquipes.Count; i++)
            {
                // new_partie2 = 0 makes birth years follow the current game year. connev is passed
                // through unchanged and must already be open, because CreerEspoirs runs a query on
                // it without opening it.
                CreerEspoirs(connev, lesEquipes[i].IdEquipe, lesEquipes[i].ChampionnatId,0,lesEquipes[i].Sexe, r);

                // One progress tick per 15 teams (at 0, 15, 30…).
                if (i % 15 == 0)
                    partie_avancement.AvancementPlus1Delegate();
            }

        }
        /// <summary>
        /// on complète à 15 espoirs l'effectif d'une équipe passée en paramètres en fonction du centre de formation
        /// </summary>
        /// <param name="idt">id team</param>
        /// <param name="idc">id championnat</param>
        public static void CreerEspoirs(SqlCeConnection connev, int idt, int idc, int new_partie2,int sexe, Random r)
        {
            // Adds 15 minus the current roster size new players to team idt. The outer try means a
            // failure before the loop, such as a failed team lookup or budget query, is logged and
            // no player is created. Each player inside the loop has its own try, so one failed
            // player does not stop the others. connev must be open, since the budget command
            // executes on it directly.
            try
            {

                // Sets the reference year for birth dates: AnneeDebut from the setup form when
                // new_partie2 = 1, the current game year for any other value. Every generated
                // player is born in ANNEEDEBUT - 18.
                int ANNEEDEBUT;
                if (new_partie2 == 1)
                {
                    ANNEEDEBUT = frmSaisiesBoutons.AnneeDebut;
                  }
                else
                {
                    ANNEEDEBUT = Partie_Memoire.DateActuelle.Year;
                  }

                //on recupère les infos de l'équipe et l'argent du centre de formation
              Equipe Unequipe= Equipes_SVC.RechercherEquipeParId(idt, false);


              IDbCommand oledbc = new SqlCeCommand("SELECT argent FROM DYN_centre_formation WHERE id_equipe=@idt", connev);
                IDbDataParameter paramIdEquipe = oledbc.CreateParameter();
                paramIdEquipe.ParameterName = "@idt";
                // The academy's money is set under the pro club (reunion_depart, staff, finance): a
                // youth team (type > 0) reads it under its club, the id its type holds.
                paramIdEquipe.Value = Unequipe.type > 0 ? Unequipe.type : idt;
                oledbc.Parameters.Add(paramIdEquipe);
                // ExecuteScalar returns null when no row matches, and Convert.ToInt64(null) gives
                // 0, which the logarithm step below turns into academy level 0. A DBNull column
                // value instead makes the conversion throw, and the outer catch logs it without
                // creating anyone.
                Int64 budget = Convert.ToInt64(oledbc.ExecuteScalar());
                int manque = 0;
                // manque holds the current roster size, Listej.Count. The loop creates 15 - manque
                // players: a roster of 11 gets 4 new players, and a roster of 15 or more gets
                // none.
                manque = Unequipe.Listej.Count;

                //on determine les pays
                int paysid = Unequipe.pays_id;

                // The name pool starts with players from the team's country. With fewer than 15 it
                // falls back to country id 1, and with fewer than 15 again to every playable
                // player. If the final pool is empty, r.Next(0, 0) returns 0, the index access
                // throws, and each player's own catch logs the failure.
                List<Joueur> jpays = Joueurs_SVC.RechercherJoueurParPays(paysid);
                if (jpays.Count < 15)
                {
                    jpays = Joueurs_SVC.RechercherJoueurParPays(1);
                    if (jpays.Count < 15)
                    {
                        jpays = Joueurs_SVC.RechercherTousLesJoueursJouables(false);
                    }

                }
                //on va déterminer le niveau général du centre de formation
                    double calcul = (6.4563 * Math.Log(budget)) - 72.232;
                // Maps the academy budget to a 0–20 level with 6.4563 × ln(budget) − 72.232. A
                // budget of 100000 gives ln ≈ 11.513, 74.33 − 72.23 ≈ 2.1, level 2; 1000000 gives
                // 89.20 − 72.23 ≈ 16.97, level 17. A budget of 0 gives −infinity, which is reset
                // to 0 here. A negative budget gives NaN, which passes this check; Convert.ToInt32
                // then throws, and the outer catch logs it.
                if (Double.IsInfinity(calcul)) { calcul = 0; }
                // Math.Round defaults to rounding half to even, so a computed value of exactly 2.5
                // becomes 2, not 3.
                int cf = Convert.ToInt32(Math.Round(calcul, 0));
                // Results of 20.5 and up, which come from budgets of roughly 1.7 million and more,
                // are capped at 20.
                if (cf > 20)
                {
                    cf = 20;
                }
                // Results below -0.5, which come from budgets under roughly 67000 (including a
                // budget of 1, ln = 0), are raised to 0.
                if (cf < 0)
                {
                    cf = 0;
                }

                    // i starts at 1. When the roster is small, i also serves as the position
                    // number (see below).
                    for (int i = 1; i <= 15 - manque; i++)
                    {
                        try
                        {
                            //caractéristiques principales
                            int jour = r.Next(1, 29);
                            // The day is drawn from 1 to 28 and the month from 1 to 12, since the
                            // upper bound of Random.Next is exclusive. Capping the day at 28 makes
                            // every day/month pair a valid date.
                            int mois = r.Next(1, 13);
                            int annee = ANNEEDEBUT - 18;
                            // Potential is the academy level plus -10..8 plus -1..1, kept within
                            // 1..20. At level 2 the raw range is -9..11, which becomes 1..11. At
                            // level 20 it is 9..29, which becomes 9..20.
                            int potentiel = cf + r.Next(-10, 9) + r.Next(-1, 2);
                            if (potentiel > 20)
                                potentiel = 20;
                            if (potentiel < 1)
                                potentiel = 1;
                            // First and last names are drawn from two separate random members of
                            // the pool. A new player usually combines names taken from two
                            // different existing players.
                            string nom = jpays[r.Next(0, jpays.Count)].EtatCivil.Joueur_nom;
                            string prenom = jpays[r.Next(0, jpays.Count)].EtatCivil.Joueur_prenom;
                            // Injury frequency is 1..8; it is stored as cache_frequence_blessure.
                            int frequence_blessure = r.Next(1, 9);
                            // Only a few values are set here for every position.
                            // attribut_interception is 0..15 plus -4..4, attribut_placement,
                            // attribut_sang_froid and attribut_influence are each 3..16 plus
                            // -3..3, and attribut_class is 1..19, later stored as
                            // cache_motivation. The zeros and the first random poste are
                            // overwritten below. attribut_influence is absent from the 1..20 clamp
                            // list, so it keeps its raw range 0..19.
                            int attribut_3_points = 0,
                                attribut_2_points = 0,
                                attribut_lancer_franc = 0,
                                attribut_rebond_def = 0,
                                attribut_rebond_off = 0,
                                attribut_tir_interieur = 0,
                                attribut_passe = 0,
                                attribut_dribble = 0,
                                attribut_defense_int = 0,
                                attribut_defense_ext = 0,
                                attribut_interception = r.Next(0, 16) + r.Next(-4, 5),
                                attribut_contre = 0,
                                attribut_detente = 0,
                                attribut_puissance = 0,
                                attribut_penetration = 0,
                                attribut_placement = r.Next(3, 17) + r.Next(-3, 4),
                                attribut_collectif = 0,
                                attribut_sang_froid = r.Next(3, 17) + r.Next(-3, 4),
                                attribut_vitesse = 0,
                                attribut_influence = r.Next(3, 17) + r.Next(-3, 4),
                                attribut_endurance = 0,
                                Aptitude_meneur = 0,
                                Aptitude_arriere = 0,
                                Aptitude_ailier = 0,
                                Aptitude_interieur = 0,
                                Aptitude_pivot = 0,
                                taille = 0,
                                attribut_class = r.Next(1, 20),
                                poids = 0,
                                maind = 0,
                                maing = 0,
                                poste=r.Next(1,13);
                            // TAILLEWING is a bonus derived from potential and added to most
                            // position attributes, speed and endurance. It is 0 for potential up
                            // to 8, 1 for 9..15 and 2 for 16..20.
                            int TAILLEWING = 0;
                            if (potentiel > 15)
                                TAILLEWING = 2;
                            else if (potentiel > 8)
                                TAILLEWING = 1;
                                // This if is a separate statement, not part of the TAILLEWING
                                // chain above, so it always runs. With more than six players
                                // already on the roster, the position is random in 1..12.
                                // Otherwise the i-th new player takes position i. A roster of 3
                                // gets 12 players with positions 1 to 12 once each. A roster of 0
                                // gets positions 1..12 and then three random ones.
                                if(manque>6)
                                    poste=r.Next(1,13);
                                else
                                    poste=i;

                                // Only i = 13..15 can exceed 12; those players get a random
                                // position instead.
                                if(poste > 12)
                                    poste=r.Next(1,13);
                            int choixposte = poste;
                            // Positions 1 to 12 run from the smallest profile to the largest. Each
                            // case sets the main aptitude to 100 and one or two neighbouring
                            // aptitudes lower, and draws height and weight from ranges that depend
                            // on sexe (0 or any other value). Each attribute gets a position base
                            // plus TAILLEWING plus a random offset. r.Next(-4, 4) yields -4..3, so
                            // these offsets lean one point low. No default case is needed because
                            // poste is always 1..12 here.
                            switch (choixposte)
                            {
                                // Cases 1 and 2 differ only in Aptitude_arriere (40 or 60) and the
                                // attribut_penetration base (8 or 7).
                                case 1:
                                    Aptitude_meneur = 100;
                                    Aptitude_arriere = 40;
                                    if (sexe == 0)
                                    {
                                        // For sexe 0 the height is 170..189 and the weight 65..77;
                                        // otherwise they are 160..169 and 50..64.
                                        taille = r.Next(170, 190);
                                        poids = r.Next(65, 78);
                                    }
                                    else
                                    {
                                        taille = r.Next(160, 170);
                                        poids = r.Next(50, 65);
                                    }
                                    // With TAILLEWING 1, the 3-point value is 4 + 1 + (-4..3) =
                                    // 1..8. The 2-point value then adds -2..1 to it, and the free
                                    // throw adds -3..2 to the 2-point value, so the three shooting
                                    // values stay correlated.
                                    attribut_3_points = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = attribut_3_points + r.Next(-2, 2);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_off = 1 + TAILLEWING + r.Next(-3, 3);
                                    attribut_defense_ext = 7 + TAILLEWING + r.Next(-3, 4);
                                    // In cases 1 to 4, inside defence ignores TAILLEWING and is
                                    // only the base plus 0..1.
                                    attribut_defense_int = 1 + r.Next(0, 2);
                                    attribut_penetration = 8 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 1 + TAILLEWING + r.Next(-2, 3);
                                    attribut_collectif = 6 + TAILLEWING + r.Next(-2, 6);
                                    attribut_vitesse = r.Next(5, 16) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 20);
                                    attribut_puissance = r.Next(1, 5);
                                    break;
                                case 2:
                                    Aptitude_meneur = 100;
                                    Aptitude_arriere = 60;
                                    if (sexe == 0)
                                    {
                                        taille = r.Next(170, 190);
                                        poids = r.Next(65, 78);
                                    }
                                    else
                                    {
                                        taille = r.Next(160, 170);
                                        poids = r.Next(50, 65);
                                    }

                                    attribut_3_points = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = attribut_3_points + r.Next(-2, 2);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_off = 1 + TAILLEWING + r.Next(-3, 3);
                                    attribut_defense_ext = 7 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 1 + r.Next(0, 2);
                                    attribut_penetration = 7 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 1 + TAILLEWING + r.Next(-2, 3);
                                    attribut_collectif = 6 + TAILLEWING + r.Next(-2, 6);
                                    attribut_vitesse = r.Next(5, 16) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 20);
                                    attribut_puissance = r.Next(1, 5);
                                    break;
                                // Case 3 gives meneur aptitude 80 to a main arriere. Compared with
                                // case 2, its 3-point base is 5 instead of 4, passing and outside
                                // defence are one lower, and inside defence is one higher.
                                case 3:
                                    Aptitude_meneur = 80;
                                    Aptitude_arriere = 100;
                                    if (sexe == 0)
                                    {
                                        taille = r.Next(178, 195);
                                        poids = r.Next(68, 83);
                                    }
                                    else
                                    {
                                        taille = r.Next(163, 175);
                                        poids = r.Next(58, 70);
                                    }

                                    attribut_3_points = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = attribut_3_points + r.Next(-2, 2);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_off = 1 + TAILLEWING + r.Next(-3, 3);
                                    attribut_defense_ext = 6 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 2 + r.Next(0, 2);
                                    attribut_penetration = 7 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 1 + TAILLEWING + r.Next(-2, 3);
                                    attribut_collectif = 6 + TAILLEWING + r.Next(-2, 5);
                                    attribut_vitesse = r.Next(5, 16) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 20);
                                    attribut_puissance = r.Next(1, 5);
                                    break;
                                // From this case through case 8, the 2-point value adds 1 to the
                                // 3-point value before its offset.
                                case 4:
                                    Aptitude_meneur = 40;
                                    Aptitude_arriere = 100;
                                    if (sexe == 0)
                                    {
                                        taille = r.Next(183, 195);
                                        poids = r.Next(68, 83);
                                    }
                                    else
                                    {
                                        taille = r.Next(165, 175);
                                        poids = r.Next(58, 70);
                                    }

                                    attribut_3_points = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = attribut_3_points + 1 + r.Next(-2, 2);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_off = 2 + TAILLEWING + r.Next(-3, 3);
                                    attribut_defense_ext = 6 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 2 + r.Next(0, 2);
                                    attribut_penetration = 7 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 2 + TAILLEWING + r.Next(-2, 3);
                                    attribut_collectif = 5 + TAILLEWING + r.Next(-3, 5);
                                    attribut_vitesse = r.Next(5, 16) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 20);
                                    attribut_puissance = r.Next(1, 5);
                                    break;
                                // Case 5 is the only one that pairs Aptitude_arriere 100 with
                                // Aptitude_ailier. It is also the first case whose inside defence
                                // includes TAILLEWING. Strength is 1..5.
                                case 5:
                                    Aptitude_ailier = 40;
                                    Aptitude_arriere = 100;
                                    if (sexe == 0)
                                    {
                                        taille = r.Next(185, 196);
                                        poids = r.Next(70, 85);
                                    }
                                    else
                                    {
                                        taille = r.Next(165, 176);
                                        poids = r.Next(63, 72);
                                    }

                                    attribut_3_points = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = attribut_3_points + 1 + r.Next(-2, 2);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 3 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_off = 2 + TAILLEWING + r.Next(-3, 3);
                                    attribut_defense_ext = 7 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 1 + TAILLEWING + r.Next(0, 2);
                                    attribut_penetration = 7 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 2 + TAILLEWING + r.Next(-2, 3);
                                    attribut_collectif = 5 + TAILLEWING + r.Next(-3, 5);
                                    attribut_vitesse = r.Next(5, 16) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 20);
                                    attribut_puissance = r.Next(1, 6);
                                    break;
                                // Cases 6 to 8 give strength 1..10 and speed 5..13 before
                                // TAILLEWING is added.
                                case 6:
                                    Aptitude_ailier = 100;
                                    Aptitude_arriere = 60;
                                    if (sexe == 0)
                                    {
                                        taille = r.Next(188, 200);
                                        poids = r.Next(79, 92);
                                    }
                                    else
                                    {
                                        taille = r.Next(173, 188);
                                        poids = r.Next(63, 72);
                                    }

                                    attribut_3_points = 6 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = attribut_3_points + 1 + r.Next(-2, 2);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 3 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 3 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 2 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 3 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_off = 2 + TAILLEWING + r.Next(-3, 3);
                                    attribut_defense_ext = 6 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 3 + TAILLEWING + r.Next(-2, 4);
                                    attribut_penetration = 6 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 3 + TAILLEWING + r.Next(-2, 3);
                                    attribut_collectif = 4 + TAILLEWING + r.Next(-3, 5);
                                    attribut_vitesse = r.Next(5, 14) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 20);
                                    attribut_puissance = r.Next(1, 11);
                                    break;
                                case 7:
                                    Aptitude_ailier = 100;
                                    Aptitude_interieur = 40;
                                    if (sexe == 0)
                                    {
                                        taille = r.Next(189, 205);
                                        poids = r.Next(79, 92);
                                    }
                                    else
                                    {
                                        taille = r.Next(173, 188);
                                        poids = r.Next(63, 72);
                                    }

                                    attribut_3_points = 6 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = attribut_3_points + 1 + r.Next(-2, 2);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 3 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 2 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 2 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_off = 2 + TAILLEWING + r.Next(-3, 3);
                                    attribut_defense_ext = 7 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 3 + TAILLEWING + r.Next(-2, 4);
                                    attribut_penetration = 6 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 3 + TAILLEWING + r.Next(-2, 3);
                                    attribut_collectif = 4 + TAILLEWING + r.Next(-3, 5);
                                    attribut_vitesse = r.Next(5, 14) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 20);
                                    attribut_puissance = r.Next(1, 11);
                                    break;
                                case 8:
                                    Aptitude_ailier = 100;
                                    Aptitude_interieur = 80;
                                    if (sexe == 0)
                                    {
                                        // Case 8 is the first to add a second offset to height.
                                        // With -2..1 added, sexe 0 ranges 188..206 and other
                                        // values 178..191.
                                        taille = r.Next(190, 206) + r.Next(-2, 2);
                                        poids = r.Next(83, 98);
                                    }
                                    else
                                    {
                                        taille = r.Next(180, 191) + r.Next(-2, 2);
                                        poids = r.Next(65, 75);
                                    }

                                    attribut_3_points = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = attribut_3_points + 1 + r.Next(-2, 2);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 2 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_off = 3 + TAILLEWING + r.Next(-3, 3);
                                    attribut_defense_ext = 6 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 4 + TAILLEWING + r.Next(-2, 4);
                                    attribut_penetration = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 5 + TAILLEWING + r.Next(-3, 4);
                                    attribut_collectif = 2 + TAILLEWING + r.Next(-3, 5);
                                    attribut_vitesse = r.Next(5, 14) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 20);
                                    attribut_puissance = r.Next(1, 11);
                                    break;
                                // From this case on, the 2-point value is drawn from its own base
                                // instead of from the 3-point value, so the two are no longer
                                // linked; free throws still follow the 2-point value. Defensive
                                // rebounds and blocks use a symmetric -4..4 offset.
                                case 9:
                                    Aptitude_ailier = 40;
                                    Aptitude_interieur = 100;
                                    Aptitude_pivot = 60;
                                    if (sexe == 0)
                                    {
                                        taille = r.Next(196, 210) + r.Next(-3, 3);
                                        poids = r.Next(85, 98);
                                    }
                                    else
                                    {
                                        taille = r.Next(185, 191) + r.Next(-3, 3);
                                        poids = r.Next(65, 75);
                                    }

                                    attribut_3_points = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 5 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 6 + TAILLEWING + r.Next(-4, 5);
                                    attribut_rebond_off = 4 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_ext = 4 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 6 + TAILLEWING + r.Next(-2, 4);
                                    attribut_penetration = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 6 + TAILLEWING + r.Next(-4, 5);
                                    attribut_collectif = 2 + TAILLEWING + r.Next(-3, 5);
                                    attribut_vitesse = r.Next(5, 13) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 16);
                                    attribut_puissance = r.Next(1, 14);
                                    break;
                                case 10:

                                    Aptitude_interieur = 100;
                                    Aptitude_pivot = 80;
                                    if (sexe == 0)
                                    {
                                        taille = r.Next(195, 210) + r.Next(-3, 3);
                                        poids = r.Next(90, 105);
                                    }
                                    else
                                    {
                                        taille = r.Next(187, 193) + r.Next(-3, 3);
                                        poids = r.Next(75, 85);
                                    }
                                    attribut_3_points = 2 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = 4 + TAILLEWING + r.Next(-4, 4);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 6 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 6 + TAILLEWING + r.Next(-4, 5);
                                    attribut_rebond_off = 5 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_ext = 3 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 6 + TAILLEWING + r.Next(-2, 4);
                                    attribut_penetration = 3 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 6 + TAILLEWING + r.Next(-4, 5);
                                    attribut_collectif = 2 + TAILLEWING + r.Next(-3, 5);
                                    attribut_vitesse = r.Next(5, 13) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 16);
                                    attribut_puissance = r.Next(1, 14);
                                    break;
                                case 11:

                                    Aptitude_interieur = 80;
                                    Aptitude_pivot = 100;
                                    if (sexe == 0)
                                    {
                                        // For sexe 0, height is 197..219 plus -3..2, so 194..221,
                                        // and weight is 95..114.
                                        taille = r.Next(197, 220) + r.Next(-3, 3);
                                        poids = r.Next(95, 115);
                                    }
                                    else
                                    {
                                        taille = r.Next(187, 195) + r.Next(-3, 3);
                                        poids = r.Next(80, 100);
                                    }
                                    attribut_3_points = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = 3 + TAILLEWING + r.Next(-4, 4);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 6 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 8 + TAILLEWING + r.Next(-4, 5);
                                    attribut_rebond_off = 6 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_ext = 1 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 7 + TAILLEWING + r.Next(-2, 4);
                                    attribut_penetration = 2 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 7 + TAILLEWING + r.Next(-4, 5);
                                    attribut_collectif = 1 + TAILLEWING + r.Next(-3, 5);
                                    attribut_vitesse = r.Next(5, 12) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 15);
                                    attribut_puissance = r.Next(1, 16);
                                    break;
                                case 12:
                                    Aptitude_interieur = 40;
                                    Aptitude_pivot = 100;
                                    if (sexe == 0)
                                    {
                                        // Case 12 has no base for 3-pointers or dribbling, only
                                        // TAILLEWING plus -4..3. With TAILLEWING 0, a result of
                                        // -4..0 is raised to 1 by the clamp below. For sexe 0 the
                                        // height offset widens to -4..3, giving 193..222, and the
                                        // weight is 95..123.
                                        taille = r.Next(197, 220) + r.Next(-4, 4);
                                        poids = r.Next(95, 124);
                                    }
                                    else
                                    {
                                        taille = r.Next(187, 195) + r.Next(-3, 3);
                                        poids = r.Next(80, 100);
                                    }
                                    attribut_3_points = TAILLEWING + r.Next(-4, 4);
                                    attribut_2_points = 3 + TAILLEWING + r.Next(-4, 4);
                                    attribut_lancer_franc = attribut_2_points + r.Next(-3, 3);
                                    attribut_tir_interieur = 6 + TAILLEWING + r.Next(-4, 4);
                                    attribut_passe = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_dribble = TAILLEWING + r.Next(-4, 4);
                                    attribut_rebond_def = 8 + TAILLEWING + r.Next(-4, 5);
                                    attribut_rebond_off = 6 + TAILLEWING + r.Next(-3, 3);
                                    attribut_defense_ext = 1 + TAILLEWING + r.Next(-3, 4);
                                    attribut_defense_int = 7 + TAILLEWING + r.Next(-2, 4);
                                    attribut_penetration = 1 + TAILLEWING + r.Next(-4, 4);
                                    attribut_contre = 6 + TAILLEWING + r.Next(-4, 5);
                                    attribut_collectif = 1 + TAILLEWING + r.Next(-3, 5);
                                    attribut_vitesse = r.Next(5, 11) + TAILLEWING;
                                    attribut_endurance = r.Next(5, 17) + TAILLEWING;
                                    attribut_detente = r.Next(1, 14);
                                    attribut_puissance = r.Next(1, 16);
                                    break;
                            }

                            //on borne les attributs entre 1 et 20
                            if (attribut_3_points < 1) { attribut_3_points = 1; }
                            else if (attribut_3_points > 20) { attribut_3_points = 20; }
                            if (attribut_2_points < 1) { attribut_2_points = 1; }
                            else if (attribut_2_points > 20) { attribut_2_points = 20; }
                            if (attribut_lancer_franc < 1) { attribut_lancer_franc = 1; }
                            else if (attribut_lancer_franc > 20) { attribut_lancer_franc = 20; }
                            if (attribut_contre < 1) { attribut_contre = 1; }
                            else if (attribut_contre > 20) { attribut_contre = 20; }
                            if (attribut_collectif < 1) { attribut_collectif = 1; }
                            else if (attribut_collectif > 20) { attribut_collectif = 20; }
                            if (attribut_tir_interieur < 1) { attribut_tir_interieur = 1; }
                            else if (attribut_tir_interieur > 20) { attribut_tir_interieur = 20; }
                            if (attribut_dribble < 1) { attribut_dribble = 1; }
                            else if (attribut_dribble > 20) { attribut_dribble = 20; }
                            if (attribut_passe < 1) { attribut_passe = 1; }
                            else if (attribut_passe > 20) { attribut_passe = 20; }
                            if (attribut_penetration < 1) { attribut_penetration = 1; }
                            else if (attribut_penetration > 20) { attribut_penetration = 20; }
                            if (attribut_defense_int < 1) { attribut_defense_int = 1; }
                            else if (attribut_defense_int > 20) { attribut_defense_int = 20; }
                            if (attribut_defense_ext < 1) { attribut_defense_ext = 1; }
                            else if (attribut_defense_ext > 20) { attribut_defense_ext = 20; }
                            if (attribut_interception < 1) { attribut_interception = 1; }
                            else if (attribut_interception > 20) { attribut_interception = 20; }
                            if (attribut_sang_froid < 1) { attribut_sang_froid = 1; }
                            else if (attribut_sang_froid > 20) { attribut_sang_froid = 20; }
                            if (attribut_rebond_def < 1) { attribut_rebond_def = 1; }
                            else if (attribut_rebond_def > 20) { attribut_rebond_def = 20; }
                            if (attribut_rebond_off < 1) { attribut_rebond_off = 1; }
                            else if (attribut_rebond_off > 20) { attribut_rebond_off = 20; }
                            if (attribut_vitesse < 1) { attribut_vitesse = 1; }
                            else if (attribut_vitesse > 20) { attribut_vitesse = 20; }
                            if (attribut_detente < 1) { attribut_detente = 1; }
                            else if (attribut_detente > 20) { attribut_detente = 20; }
                            if (attribut_endurance < 1) { attribut_endurance = 1; }
                            else if (attribut_endurance > 20) { attribut_endurance = 20; }
                            // This is the last clamp. Height, weight, potential, the aptitudes,
                            // attribut_influence, attribut_puissance and attribut_class are not
                            // clamped; attribut_puissance is drawn within 1..15 in every case
                            // anyway.
                            if (attribut_placement < 1) { attribut_placement = 1; }
                            else if (attribut_placement > 20) { attribut_placement = 20; }

                            //on recherche les main d/g                      
                            maind = 100; maing = 0;

                            // r.Next(0, 10) == 6 matches one of the ten values 0..9, so about one
                            // player in ten gets maing 100 and maind 0. Everyone else keeps maind
                            // 100 and maing 0.
                            if (r.Next(0, 10) == 6)
                            {
                                maind = 0; maing = 100;
                            }

                            // Age is computed against Partie_Memoire.DateActuelle. The birth year,
                            // however, came from ANNEEDEBUT, which is a different year when
                            // new_partie2 = 1 and AnneeDebut is not the game year.
                            int age = Utils.CalculAge(jour, mois, annee, Partie_Memoire.DateActuelle);

                            // team_id is always the requested idt, even for a youth team whose
                            // budget was read under its club, and statut is 1. Nationality is the
                            // team's country, not the country the names came from. The trailing
                            // traits (attribut_experience, attribut_creation_shoot, the hidden
                            // attributes, the caractere values, loyaute, renomee_nationale) use
                            // fixed ranges that ignore position and academy level. The colour is
                            // picked at random from JoueurEtatCivil.couleursDePeau.
                            WELVIVO.DYN_joueur newj = new WELVIVO.DYN_joueur { joueur_nom = nom, joueur_prenom = prenom, jour_naissance = jour, mois_naissance = mois, annee_naissance = annee, age = age, lieu_naissance = "", nationalite = paysid, nationalite_bis = 0, taille = taille, sexe = sexe, aptitude_meneur = Aptitude_meneur, aptitude_arriere = Aptitude_arriere, aptitude_ailier = Aptitude_ailier, aptitude_interieur = Aptitude_interieur, aptitude_pivot = Aptitude_pivot, main_droite = maind, main_gauche = maing, attribut_3_points = attribut_3_points, attribut_2_ponts = attribut_2_points, attribut_lancer_franc = attribut_lancer_franc, attribut_defense_int = attribut_defense_int, attribut_defense_ext = attribut_defense_ext, attribut_interception = (double)attribut_interception, attribut_rebond_def = attribut_rebond_def, attribut_rebond_off = attribut_rebond_off, attribut_tir_interieur = attribut_tir_interieur, attribut_dribble = attribut_dribble, attribut_passe = attribut_passe, attribut_penetration = attribut_penetration, attribut_contre = attribut_contre, attribut_collectif = attribut_collectif, attribut_sang_froid = attribut_sang_froid, attribut_placement = attribut_placement, attribut_influence = attribut_influence, attribut_vitesse = attribut_vitesse, attribut_endurance = attribut_endurance, attribut_detente = attribut_detente, attribut_puissance = attribut_puissance, cache_potentiel = (double)potentiel, cache_frequence_blessure = frequence_blessure, blesse = 0, cache_motivation = attribut_class, poids = poids, team_id = idt, attribut_experience = r.Next(2, 8), attribut_creation_shoot = r.Next(3, 15), attribut_cache_prise_decision = r.Next(1, 10), attribut_cache_regularite = r.Next(4, 13), attribut_explosivite = r.Next(1, 17), attribut_acc = r.Next(3, 15), mental = 2, caractere_comportement = r.Next(0, 3), caractere_mental = r.Next(0, 21), type_joueur = r.Next(0, 3), caractere_jeu = r.Next(0, 3), loyaute = r.Next(1, 21), retraite = 0, moral_entrainement = 0, moral_poste = 0, moral_tempsjeu = 0, nb_annee_nba = 0, joueur_valeur = 0, moyenne = 0, renomee_monde = 1, renomee_nationale = r.Next(1, 10), couleur = JoueurEtatCivil.couleursDePeau[r.Next(0, JoueurEtatCivil.couleursDePeau.Count)], statut = 1 };

                            // Each player is stored as soon as it is built, so a failure on a
                            // later iteration keeps the players already added.
                            Joueurs_SVC.AjouterEspoir(newj);
                        }
                        catch (Exception ex) { Monitoring.Exception("Probleme pour générer un espoir,", ex); }
                    }
                
            }
            catch (Exception ex) { Monitoring.Exception("Probleme pour créer les espoirs,", ex); }
        }

        /// <summary>
        /// Sends at most one notification per call. It first looks for the youth team associated
        /// with Partie_Memoire.Equipe_id and counts that team's players whose birth year plus 21 is
        /// at least the current game year. If no associated team exists and the team itself is not
        /// EQUIPE_PRO, it counts the team's own players the same way. The two branches differ only
        /// in the fourth argument to envoyerEmail, 14 or 93.
        /// </summary>
        public static void MessageEspoir(SqlCeConnection connev)
        {
            Equipe teameq = null;
            // An Equipe_id of 0 or below means nothing is counted and nothing is sent.
            if (Partie_Memoire.Equipe_id > 0)
            {
                //on récupère les infos de team id          

                    teameq = Equipes_SVC.RechercherEquipeEspoirAssociee(Partie_Memoire.Equipe_id, false);

                    // The else if below pairs with this null test, despite its indentation. The
                    // fallback runs only when no associated youth team was found.
                    if (teameq != null)
                    {
                        int compteurespoir = 0;
                        for (int i = 0; i < teameq.Listej.Count; i++)
                        {
                            // With birth year B and game year Y, B = Y - 21 counts and B = Y - 22
                            // does not. This is the same test FairePasserLesEspoirsPros applies on
                            // non-NCAA teams.
                            if (Joueurs_SVC.RechercherAnneeNaissance(teameq.Listej[i], false) + 21 >= Partie_Memoire.DateActuelle.Year)
                                compteurespoir++;
                        }
                        // Only whether any player counts matters: one young player or ten produce
                        // the same single message.
                        if (compteurespoir > 0)
                        {

                            //un email sur les espoirs arrivés a terme

                            string admin = Langue.GetStringFromResources("MESSAGE_ADMIN");
                            string messagee = Langue.GetStringFromResources("ESPOIR_FIN_CONTRAT");
                            // The sender and body come from the language resources under the
                            // MESSAGE_ADMIN and ESPOIR_FIN_CONTRAT keys. The message is dated with
                            // the current game date.
                            Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, admin, messagee, 14, 0, 0, 0, 0, 0, 0, 0, 0, 0);

                        }
                    }

                else if (Partie_Memoire.Equipe_id > 0 && Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false).TypeEquipe != Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO)
                {
                    //on récupère les infos de team id
                    teameq = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false);

                    // This counts the team's own roster. It runs only when no associated youth
                    // team was returned and a fresh lookup shows the team's TypeEquipe is not
                    // EQUIPE_PRO.
                    int compteurespoir = 0;

                    for (int i = 0; i < teameq.Listej.Count; i++)
                    {
                        if (Joueurs_SVC.RechercherAnneeNaissance(teameq.Listej[i], false) + 21 >= Partie_Memoire.DateActuelle.Year)
                            compteurespoir++;
                    }

                    if (compteurespoir > 0)
                    {
                        //un email sur les espoirs arrivés a terme


                        string admin = Langue.GetStringFromResources("MESSAGE_ADMIN");
                        string messagee = Langue.GetStringFromResources("ESPOIR_FIN_CONTRAT");
                        // Uses the same sender, text and date as the youth-team branch, with 93 in
                        // place of 14 as the fourth argument.
                        Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, admin, messagee, 93, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                }
            }
        }
    }
}

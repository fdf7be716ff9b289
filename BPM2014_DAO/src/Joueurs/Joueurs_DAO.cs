/*
 * Reads and updates player data (the DYN_joueur table and the related fatigue, draft,
 * stat-archive, injury-history and note-display tables) through the BM_databaseEntities
 * ObjectContext. Two context patterns are mixed here. Most methods open their own context and save
 * at once, while several use the shared context from Connexion_Bdd.getCurrentEntityContext; there,
 * a save_changes flag of false leaves the change pending until a later SaveChanges on that same
 * context. Every method catches all exceptions, reports them to Monitoring and returns a fallback,
 * such as 0, an empty string, null, an empty or partial list, -1, a default DateTime or a fixed
 * name. The retraite flag links the writers and readers: UpdateRetraiteJoueur sets it to 1 and
 * clears the team, and the player then drops out of the listings that filter on retraite == 0.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Reflection;
using WELVIVO;
using BPM2014_METIER.Joueurs;
using Transverse.Helper;
using Constantes = BPM2014_METIER.BPM_Constantes;

namespace BPM2014_DAO.Joueurs
{
    /// <summary>
    /// Holds no state besides a constant. Four members (rechercherEtatCivilJoueur,
    /// RechercherAptitudesJoueur, RechercherIdNouveauJoueur and UpdateTousLesAttributsDuJoueur) are
    /// instance methods, so callers need a new Joueurs_DAO() for those. All the other members are
    /// static.
    /// </summary>
    public class Joueurs_DAO 
    {
        /// <summary>
        /// Prefix for the log label in RechercherAnneeNaissance, RechercherMoyenneJoueur,
        /// RechercherJoueurBlessure and RechercherJoueursInscritsALaDraft. Other methods write the
        /// same prefix as a literal or build it with GetType().
        /// </summary>
        private const string nomClasse = "Joueurs_DAO";
        /// <summary>
        /// Picks one random first name among the players of the given nationality. It reads them
        /// with a throwaway context and falls back to a fixed name on any error.
        /// </summary>
        public static string rechercherUnPrenomAuHasard(int id_nationalite)
        {
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    // Sorting by a fresh Guid gives a random order, and First takes its head. When
                    // no player has this nationality, First throws, and the catch below turns that
                    // into the fallback name.
                    return (from j in entity.DYN_joueur
                            where j.nationalite == id_nationalite
                            select j.joueur_prenom
                        into r
                        orderby Guid.NewGuid()
                        select r).First();
                }
            }
            catch (Exception ex)
            {
                // Reached both on database errors and on a nationality with no players, so the
                // caller always receives a non-empty name.
                Monitoring.Exception("Probleme pour rechercher un Prenom Au Hasard,", ex);
                return "Victor";
            }
        }

        /// <summary>
        /// Returns every first name of players of that nationality in random order, duplicates
        /// included when several players share a first name. An unmatched nationality gives an
        /// empty list, because ToList does not throw.
        /// </summary>
        public static List<string> rechercherListePrenomAuHasard(int id_nationalite)
        {
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    // Same shuffled query as rechercherUnPrenomAuHasard, but materialised whole,
                    // so the caller can take several distinct picks from one database round trip.
                    var liste_prenom = (from j in entity.DYN_joueur
                                        where j.nationalite == id_nationalite
                                        select j.joueur_prenom
                                            into r
                                            orderby Guid.NewGuid()
                                            select r).ToList();

                    return liste_prenom;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour rechercher un Prenom Au Hasard,", ex);
                // Only on an exception does the caller get this fixed two-name list. A nationality
                // with no players returns an empty list from the try block instead.
                return new List<string> { "Victor", "Steeve" };
            }
        }

        /// <summary>
        /// Surname counterpart of rechercherUnPrenomAuHasard: a random surname from players of that
        /// nationality, or a fixed surname when none exists or the query fails.
        /// </summary>
        public static string rechercherUnNomAuHasard(int id_nationalite)
        {
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    // First throws on an empty match, which routes an unknown nationality to the
                    // catch below.
                    return (from j in entity.DYN_joueur
                            where j.nationalite == id_nationalite
                            select j.joueur_nom
                        into r
                        orderby Guid.NewGuid()
                        select r).First();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour rechercher un Nom Au Hasard,", ex);
                return "Lee";
            }
        }

        /// <summary>
        /// Surname counterpart of rechercherListePrenomAuHasard. It returns all matching surnames
        /// shuffled, and an empty list when the nationality has no players.
        /// </summary>
        public static List<string> rechercherListeNomAuHasard(int id_nationalite)
        {
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    var liste_nom = (from j in entity.DYN_joueur
                                     where j.nationalite == id_nationalite
                                     select j.joueur_nom
                                         into r
                                         orderby Guid.NewGuid()
                                         select r).ToList();

                    return liste_nom;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour rechercher un Nom Au Hasard,", ex);
                // The fallback list holds a single surname, so a caller that picks several names
                // from it after a failure gets only one value.
                return new List<string> { "Lee" };
            }
        }

        /// <summary>
        /// Returns the sexe column of one player. An unknown id and a failed query both give 0, so
        /// 0 cannot tell "no player" from a stored 0.
        /// </summary>
        public static int recupererSexeJoueur(int id_joueur)
        {
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    // FirstOrDefault on the int projection yields 0 when no row matches, and it
                    // does not throw.
                    return (from j in entity.DYN_joueur where j.joueur_id == id_joueur select j.sexe).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(
                    string.Format("Probleme pour recupérer le sexe du joueur (id du joueur : {0}), {1}", id_joueur,
                        ex.Message), ex);
                // Same 0 as the not-found case above, so callers see no difference between an
                // error and a missing row.
                return 0;
            }
        }

        /// <summary>
        /// Returns the team_id of a player. An unknown id, a failure and a retired player (whose
        /// team_id UpdateRetraiteJoueur sets to 0) all return 0.
        /// </summary>
        public static int recupererEquipeIdJoueur(int id_joueur)
        {
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    // The query stops at the first row with this id; joueur_id is expected to
                    // identify one player.
                    return (from j in entity.DYN_joueur where j.joueur_id == id_joueur select j.team_id)
                        .FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, string.Format("Probleme pour recupérer l'équipe du joueur (id du joueur : {0}), {1}", id_joueur,
                        ex.Message));
                return 0;
            }
        }

        /// <summary>
        /// Builds "prenom nom" with one space between them in the query itself. An unknown id makes
        /// FirstOrDefault return null, the .JName access then throws, and the catch returns an
        /// empty string.
        /// </summary>
        public static string RechercherNomCompletJoueur(int id_joueur)
        {
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    return (from j in entity.DYN_joueur
                            where j.joueur_id == id_joueur
                            select new
                            {
                                // The concatenation runs as part of the database query, so only
                                // the joined string comes back, not the whole player row.
                                JName = j.joueur_prenom + " " + j.joueur_nom
                            }).FirstOrDefault().JName.ToString();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, string.Format("Probleme pour recupérer le nom complet du joueur (id du joueur : {0}), {1}", id_joueur,
                        ex.Message));
                // An empty string stands for both "no such player" and "query failed".
                return "";
            }
        }

        /// <summary>
        /// Builds the short display form: the first letter of the first name, a dot, then the
        /// surname, with no space. For example, first name "Abc" and surname "Xyz" give "A.Xyz".
        /// </summary>
        public static string RechercherNomCourtJoueur(int id_joueur)
        {
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    return (
                        from j in entity.DYN_joueur
                        where j.joueur_id == id_joueur
                        select new
                        {
                            // Substring(0, 1) keeps just the initial. The dot is glued directly to
                            // the surname.
                            JName = j.joueur_prenom.Substring(0, 1) + "." + j.joueur_nom
                        }).FirstOrDefault().JName.ToString();

                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(string.Format("Probleme pour recupérer le nom court du joueur (id du joueur : {0}), {1}", id_joueur,
                        ex.Message), ex);
                // As in RechercherNomCompletJoueur, a missing player reaches this catch through
                // the null returned by FirstOrDefault and comes out as an empty string.
                return "";
            }
        }

        /// <summary>
        /// Returns only the surname column. Unlike the two name builders above, an unknown id gives
        /// null from FirstOrDefault, not an empty string, because nothing is dereferenced.
        /// </summary>
        public static string RechercherNomJoueur(int id_joueur)
        {
            try
            {
                using (var entity = new BM_databaseEntities())
                {

                    // No exception is thrown for a missing row here, so the empty-string fallback
                    // below applies only to database errors.
                    return (
                        from j in entity.DYN_joueur
                        where j.joueur_id == id_joueur
                        select j.joueur_nom
                            ).FirstOrDefault();


                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, string.Format("Probleme pour recupérer le nom joueur (id du joueur : {0}), {1}", id_joueur,
                        ex.Message));
                return "";
            }
        }

        /// <summary>
        /// Returns the stored birth year. A missing player or a failure leaves the initial 0, which
        /// the final return passes on.
        /// </summary>
        public static int RechercherAnneeNaissance(int id_joueur)
        {
            int annee_naissance = 0;
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    IQueryable<int> res = from j in entity.DYN_joueur
                                          where j.joueur_id == id_joueur
                                          select j.annee_naissance;

                    // FirstOrDefault on IQueryable<int> gives 0 for no match, so the Convert call
                    // always receives a number.
                    annee_naissance = Convert.ToInt32(res.FirstOrDefault());
                }
            }
            catch (Exception ex)
            {
                string nomFonction = nomClasse + " > " + MethodBase.GetCurrentMethod().ToString();
                Monitoring.Exception(ex, nomFonction);
            }
            return annee_naissance;
        }

        /// <summary>
        /// Returns the player's moyenne. A missing player, a null moyenne and a failure all give 0.
        /// </summary>
        public static double RechercherMoyenneJoueur(int id_joueur)
        {

            double moyenne_joueur = 0;
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    IQueryable<double?> resultat = from j in entity.DYN_joueur
                                                   where j.joueur_id == id_joueur
                                                   select j.moyenne;

                    moyenne_joueur = Convert.ToDouble(resultat.FirstOrDefault());

                }
            }
            catch (Exception ex)
            {
                string nomFonction = nomClasse + " > " + MethodBase.GetCurrentMethod().ToString();
                Monitoring.Exception(ex, nomFonction);
            }
            return moyenne_joueur;
        }

        /// <summary>
        /// Returns the blesse column. A null value, a missing player or a failure all give 0, the
        /// same value that UpdateBlessureJoueur writes to clear an injury when called with 0.
        /// </summary>
        public static int RechercherJoueurBlessure(int id_joueur)
        {
            int blessure = 0;
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    IQueryable<int?> res = from j in entity.DYN_joueur
                                           where j.joueur_id == id_joueur
                                           select j.blesse;

                    // Convert.ToInt32 maps the null int? that comes from no row or a null column
                    // to 0.
                    blessure = Convert.ToInt32(res.FirstOrDefault());
                }
            }
            catch (Exception ex)
            {
                string nomFonction = nomClasse + " > " + MethodBase.GetCurrentMethod().ToString();
                Monitoring.Exception(ex, nomFonction);
            }
            return blessure;
        }

        /// <summary>
        /// Lists the players registered for the draft of one championship and year, with their
        /// position aptitudes, sorted by moyenne from highest to lowest.
        /// </summary>
        public static List<JoueurAptitudes> RechercherJoueursInscritsALaDraft(int id_championnat, int annee)
        {
            var toReturn = new List<JoueurAptitudes>();
            var nomFonction = nomClasse + " > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    // Joins players to draft registrations on the player id, then keeps only
                    // registrations for the requested year and championship. A player registered
                    // twice for the same pair appears twice.
                    var query = entity.DYN_joueur.Join(entity.DYN_draft_joueurs_inscrits, joueur => joueur.joueur_id, pick => pick.id_joueur, (joueur, pick) => new { joueur, pick })
                        .Where(@t => @t.pick.annee == annee && @t.pick.id_championnat == id_championnat)
                        .Select(@t => @t.joueur);
                    // Projects only the columns that JoueurAptitudes needs, so the database does
                    // not return full player rows.
                    var query2 = query.Select(node => new
                    {
                        idj = node.joueur_id,
                        meneur = node.aptitude_meneur,
                        arriere = node.aptitude_arriere,
                        ailier = node.aptitude_ailier,
                        interieur = node.aptitude_interieur,
                        pivot = node.aptitude_pivot,
                        moyenne = node.moyenne,
                        valeur = node.joueur_valeur
                    });

                    // The sort runs in the query. Each row is copied as it streams, which is why
                    // the list grows one player at a time.
                    foreach (var res in query2.OrderByDescending(c => c.moyenne))
                    {
                        // moyenne and valeur are read with .Value. A player with either column
                        // null throws part-way through the loop, and the catch then returns the
                        // players already added, not an empty list.
                        toReturn.Add(new JoueurAptitudes
                        {
                            Joueur_id = res.idj,
                            Aptitude_meneur = res.meneur,
                            Aptitude_arriere = res.arriere,
                            Aptitude_ailier = res.ailier,
                            Aptitude_interieur = res.interieur,
                            Aptitude_pivot = res.pivot,
                            Moyenne = res.moyenne.Value,
                            Valeur = res.valeur.Value
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // toReturn is not cleared here, so the caller may receive a partial list after a
                // failure.
                Monitoring.Exception(ex, nomFonction);
            }
            return toReturn;
        }

        /// <summary>
        /// Computes when a player's current injury ends: the start date stored in the fatigue table
        /// plus duree days.
        /// </summary>
        public static DateTime rechercherDateFinBlessure(long id_joueur)
        {
            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    // Type 3 rows are the ones read as injuries here. If several exist for the
                    // player, FirstOrDefault takes whichever row the database returns first, since
                    // no order is given.
                    DYN_joueur_fatigue st = (from f in entity.DYN_joueur_fatigue
                                             where f.id_joueur == id_joueur && f.type == 3
                                             select f).FirstOrDefault();

                    // The stored year, month and day are cast to int to build the start date, and
                    // duree days are added. For example, day 28 of a 31-day month plus 5 days
                    // lands on day 2 of the next month. A missing row leaves st null and throws
                    // here, and an impossible stored date throws in the DateTime constructor.
                    return new DateTime((int)st.debut_annee, (int)st.debut_mois, (int)st.debut_jour).AddDays((int)st.duree);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour recherher la durée restante d'une blessure,", ex);
                // default(DateTime), that is DateTime.MinValue, marks both "no injury row" and
                // "query failed".
                return new DateTime();
            }
        }


        /// <summary>
        /// Returns 1 when the player has at least one archived stat row for this team, and 0
        /// otherwise or on error.
        /// </summary>
        public static int RechercherCountStatJoueurMoyenne(int idj, int idt)
        {
            try
            {
                // Uses the shared context, so rows it loads stay tracked there alongside changes
                // other methods have left unsaved.
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                // The rows are sorted by saison_fin descending, so the check below looks at the
                // most recent archive for this player and team.
                DYN_stat_archives stat = (from count in entity.DYN_stat_archives where count.id_joueur == idj && count.id_equipe == idt orderby count.saison_fin descending select count).FirstOrDefault();
                // The row is already filtered on id_equipe == idt, so any non-null result returns
                // 1.
                if (stat != null && stat.id_equipe == idt)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour rechercher le count des stats 'une joueur moyenne DAO, ", ex);
                return 0;
            }
        }

        /// <summary>
        /// Finds the latest stat-archive row for a player in a team. When none exists and ajouter
        /// is true, it creates a zeroed row in the shared context without saving it, so a later
        /// SaveChanges on that context writes it.
        /// </summary>
        public static DYN_stat_archives RechercherStatsJoueurMoyenne(int idj, int idt, bool ajouter, DateTime saison_debut)
        {
            try
            {
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                // Ordering by saison_fin descending makes FirstOrDefault pick the newest season's
                // row when several exist.
                DYN_stat_archives stat = (from count in entity.DYN_stat_archives where count.id_equipe == idt && count.id_joueur == idj orderby count.saison_fin descending select count).FirstOrDefault();
                // The returned row stays tracked by the shared context, so edits to it are picked
                // up by the next SaveChanges there or can be pushed with UpdateStatJoueurMoyenne.
                if (stat != null)
                {
                    return stat; // on a les stat à jour
                }
                else
                {
                    // With ajouter false, control falls through to the detached empty object
                    // below, not to null.
                    if (ajouter)
                    {
                        // on a pas de stat à jour donc on créé une ligne qu'on ajoute
                        DYN_stat_archives stat2 = new DYN_stat_archives();
                        stat2.id_joueur = idj;
                        stat2.id_equipe = idt;
                        stat2.saison_debut = saison_debut;
                        stat2.Bp = 0.0;
                        stat2.contre = 0.0;
                        stat2.deuxpts = 0.0;
                        stat2.Eval = 0.0;
                        stat2.faute = 0.0;
                        stat2.fautep = 0.0;
                        stat2.Interception = 0.0;
                        stat2.LF = 0.0;
                        stat2.Min = 0.0;
                        stat2.mj = 0;
                        stat2.passe = 0.0;
                        stat2.pts = 0.0;
                        stat2.Reb = 0.0;
                        stat2.RebOff = 0.0;
                        stat2.saison_fin = saison_debut;
                        stat2.troispts = 0.0;
                        // AddObject queues the insert on the shared context only. Nothing reaches
                        // the database until SaveChanges is called on it, for example through a
                        // save_changes flag elsewhere. Callers should not also pass this same
                        // object to AjouterStatJoueurMoyenne.
                        entity.DYN_stat_archives.AddObject(stat2);
                        return stat2;
                    }
                }
                // Returned only when no row exists and ajouter is false. The object is not
                // attached to any context, and all its fields hold their type defaults.
                return new DYN_stat_archives();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour rechercher des stats d'un joueur moyenne DAO, ", ex);
                return new DYN_stat_archives();
            }
        }

        /// <summary>
        /// Builds a JoueurEtatCivil from one player's identity columns. It returns null when the id
        /// is unknown or any step fails.
        /// </summary>
        public JoueurEtatCivil rechercherEtatCivilJoueur(int id_joueur)
        {
            JoueurEtatCivil civil = null;
            // GetType() gives the full type name including its namespace, so this label differs
            // from the literal "Joueurs_DAO > " prefix used by the static methods.
            var nomFonction = GetType() + " > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    var query = entity.DYN_joueur.Where(joueur => joueur.joueur_id == id_joueur);
                    // nationalite_bis and moyenne are unwrapped with .Value inside the database
                    // projection. A null in either column makes materialising the row fail, which
                    // ends in the catch and a null result.
                    var query2 = query.Select(node => new
                    {
                        idj = node.joueur_id,
                        prenom = node.joueur_prenom,
                        nom = node.joueur_nom,
                        idt = node.team_id,
                        jour_naissance = node.jour_naissance,
                        mois_naissance = node.mois_naissance,
                        annee_naissance = node.annee_naissance,
                        taille = node.taille,
                        nationalite = node.nationalite,
                        nationalite_bis = node.nationalite_bis.Value,
                        sexe = node.sexe,
                        moyenne = node.moyenne.Value
                    });
                    // First throws for an unknown id, so civil stays null and the method returns
                    // null rather than an empty object.
                    var workflowNode2 = query2.First();

                    // The birth date is assembled from three separate columns. A stored
                    // combination that is not a real date, such as month 13, throws in the
                    // DateTime constructor and also leads to a null result.
                    civil = new JoueurEtatCivil
                    {
                        IdJoueur = workflowNode2.idj,
                        Joueur_prenom = workflowNode2.prenom,
                        Joueur_nom = workflowNode2.nom,
                        IdEquipe = workflowNode2.idt,
                        DateNaissance = new DateTime(workflowNode2.annee_naissance, workflowNode2.mois_naissance, workflowNode2.jour_naissance),
                        Taille = workflowNode2.taille,
                        Nationalite = workflowNode2.nationalite,
                        Nationalite_bis = workflowNode2.nationalite_bis,
                        Sexe = workflowNode2.sexe,
                        Moyenne = workflowNode2.moyenne
                    };

                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
            return civil;
        }

        /// <summary>
        /// Loads the position aptitudes, handedness, moyenne and valeur of one player into a
        /// JoueurAptitudes. It returns null for an unknown id or when any unwrapped column is null.
        /// </summary>
        public JoueurAptitudes RechercherAptitudesJoueur(int id_joueur)
        {
            JoueurAptitudes aptitudes = null;
            var nomFonction = GetType() + " > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    var query = entity.DYN_joueur.Where(joueur => joueur.joueur_id == id_joueur);
                    // The nullable columns are kept nullable in this projection and unwrapped only
                    // after the row arrives, so a null column shows up as an exception on the
                    // client side.
                    var query2 = query.Select(node => new
                    {
                        idj = node.joueur_id,
                        moyenne = node.moyenne,
                        meneur = node.aptitude_meneur,
                        arriere = node.aptitude_arriere,
                        ailier = node.aptitude_ailier,
                        interieur = node.aptitude_interieur,
                        pivot = node.aptitude_pivot,
                        main_droite = node.main_droite,
                        main_gauche = node.main_gauche,
                        valeur = node.joueur_valeur
                    });
                    // First throws when no player has this id, which leaves aptitudes null.
                    var workflowNode2 = query2.First();                    

                    // main_droite, main_gauche, moyenne and valeur are required through .Value.
                    // Any of them being null throws and results in a null return.
                    aptitudes = new JoueurAptitudes
                    {
                        Joueur_id = workflowNode2.idj,
                        Aptitude_meneur = workflowNode2.meneur,
                        Aptitude_arriere = workflowNode2.arriere,
                        Aptitude_ailier = workflowNode2.ailier,
                        Aptitude_interieur = workflowNode2.interieur,
                        Aptitude_pivot = workflowNode2.pivot,
                        Main_droite = workflowNode2.main_droite.Value,
                        Main_gauche = workflowNode2.main_gauche.Value,
                        Moyenne = workflowNode2.moyenne.Value,
                        Valeur = workflowNode2.valeur.Value
                    };
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
            return aptitudes;
        }

        /// <summary>
        /// Loads one full player row and wraps it in a Joueur built with the given current date. It
        /// returns null for an unknown id or on error.
        /// </summary>
        public static Joueur RechercherJoueurComplet(int idj, DateTime date_actuelle)
        {
            Joueur toReturn = null;
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    // FirstOrDefault is used here, so an unknown id is handled by the null check
                    // below and not by an exception.
                    var joueur = entity.DYN_joueur.Where(joueur1 => joueur1.joueur_id == idj).FirstOrDefault();
                    if (joueur != null)
                    {
                        // The Joueur is built while the context is still open, so it reads the
                        // entity before the context is disposed.
                        toReturn = new Joueur(joueur, date_actuelle);
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
            return toReturn;
        }

        /// <summary>
        /// Builds a Joueur for every player whose retraite is 0. An error part-way through returns
        /// the players built so far.
        /// </summary>
        public static List<Joueur> RechercherTousLesJoueurs(DateTime date_actuelle)
        {
            List<Joueur> toReturn = new List<Joueur>();
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    // retraite == 0 excludes players that UpdateRetraiteJoueur has marked with 1.
                    var joueurs = entity.DYN_joueur.Where(joueur1 => joueur1.retraite == 0);
                    foreach (var joueur in joueurs)
                    {
                        // Each row is converted as the query streams, inside the open context.
                        toReturn.Add(new Joueur(joueur, date_actuelle));
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
            return toReturn;
        }

        /// <summary>
        /// Returns the ids of all players whose retraite is 0, the same set that
        /// RechercherTousLesJoueurs loads in full.
        /// </summary>
        public static List<int> RechercherIdTousLesJoueurs()
        {
            List<int> toReturn = new List<int>();
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    // Only the id column is fetched, which keeps the query lighter than loading
                    // whole rows.
                    var joueurs = entity.DYN_joueur.Where(joueur1 => joueur1.retraite == 0).Select(joueur1 => joueur1.joueur_id);
                    return joueurs.ToList();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
            // Reached only after an exception. It returns the empty list created at the top,
            // because the success path returns from inside the using block.
            return toReturn;
        }

        /// <summary>
        /// Loads the three morale columns of one player into a JoueurMoral. It returns null for an
        /// unknown id or when any of these columns is null.
        /// </summary>
        public static JoueurMoral RechercherJoueurMoral(int idj)
        {
            JoueurMoral moral = null;
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    var query = entity.DYN_joueur.Where(joueur => joueur.joueur_id == idj);
                    var query2 = query.Select(node => new
                    {
                        idj = node.joueur_id,
                        moral_train = node.moral_entrainement,
                        moral_poste = node.moral_poste,
                        moral_temps = node.moral_tempsjeu
                    });
                    // First throws on an unknown id, which leaves moral null.
                    var workflowNode2 = query2.First();

                    // Each morale value is unwrapped with .Value, so a null column throws and the
                    // method returns null.
                    moral = new JoueurMoral
                    {
                        IdJoueur = workflowNode2.idj,
                        Moral_entrainement = workflowNode2.moral_train.Value,
                        Moral_poste = workflowNode2.moral_poste.Value,
                        Moral_tempsjeu = workflowNode2.moral_temps.Value
                    };
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
            return moral;
        }

        /// <summary>
        /// Computes a new player id as the highest existing joueur_id plus one. An empty table
        /// makes First throw, so the method returns 0 after logging.
        /// </summary>
        public int RechercherIdNouveauJoueur()
        {
            int newid = 0;
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    var query = entity.DYN_joueur.Select(joueur => joueur.joueur_id);
                    // A descending sort whose first element is taken gives the maximum. For
                    // example, ids 3, 7 and 12 give 12, and the method returns 13.
                    var maxValue = query.OrderByDescending(u => u);

                    //Execute
                    var res = maxValue.First();

                    // The id is only computed, not reserved. Nothing is inserted here, so the
                    // caller has to create the row with this id, for example through
                    // AjouterJoueur.
                    newid = Convert.ToInt32(res) + 1;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
            return newid;
        }

        /// <summary>
        /// Loads the character, player-type, loyalty and mental columns of one player into a
        /// JoueurMental. It returns null for an unknown id or for any null column among them.
        /// </summary>
        public static JoueurMental RechercherJoueurMental(int idj)
        {
            JoueurMental mental = null;
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    var query = entity.DYN_joueur.Where(joueur => joueur.joueur_id == idj);
                    var query2 = query.Select(node => new
                    {
                        idj = node.joueur_id,
                        carac_comportement = node.caractere_comportement,
                        carac_mental = node.caractere_mental,
                        carac_jeu = node.caractere_jeu,
                        type_j = node.type_joueur,
                        loyaute = node.loyaute,
                        mental = node.mental
                    });
                    // First throws for an unknown id, which leaves mental null. The .Value reads
                    // below throw for null columns in the same way.
                    var workflowNode2 = query2.First();

                    mental = new JoueurMental
                    {
                        IdJoueur = workflowNode2.idj,
                        Caractere_comportement = workflowNode2.carac_comportement.Value,
                        Caractere_mental = workflowNode2.carac_mental.Value,
                        Caractere_jeu = workflowNode2.carac_jeu.Value,
                        Type_joueur = workflowNode2.type_j.Value,
                        Loyaute = workflowNode2.loyaute.Value,
                        Mental = workflowNode2.mental.Value
                    };
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
            return mental;
        }

        /// <summary>
        /// Returns the ids of all players whose team_id equals idt. Retired players have team_id 0,
        /// so they are returned only when idt is 0.
        /// </summary>
        public static List<int> RechercherJoueursIdEquipe(int idt)
        {
            List<int> toReturn = new List<int>();
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    // No retraite filter is applied; team membership alone decides the list.
                    var query = entity.DYN_joueur.Where(joueur => joueur.team_id == idt)
                    .Select(joueur => joueur.joueur_id);

                    //Execute
                    foreach (var res in query)
                    {
                        toReturn.Add(Convert.ToInt32(res));
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
            return toReturn;
        }

        /// <summary>
        /// Loads the note-visibility settings of one player into an AfficherNotes. It returns null
        /// when the player has no such row.
        /// </summary>
        public static AfficherNotes RechercherAffichagesNotes(int idj)
        {
            AfficherNotes aff = null;
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    // A player without a DYN_joueur_affichage_notes row gives null here.
                    // AjouterAffichageNotes is the method that creates that row.
                    DYN_joueur_affichage_notes result = entity.DYN_joueur_affichage_notes.Where(joueur => joueur.idj == idj).FirstOrDefault();
                    if (result != null)
                    {
                        aff = new AfficherNotes(result);
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
            return aff;
        }

        /// <summary>
        /// Returns the championship of the player's team. An unknown player or a team_id that
        /// matches no team (such as a retired player's 0) returns -1.
        /// </summary>
        public static int RechercherChampionnatJoueur(int id_joueur)
        {

            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                using (var entity = new BM_databaseEntities())
                {
                    // The cross product of players and teams, filtered on the team id, acts as an
                    // inner join. The projection casts to int? so that no match gives null and not
                    // 0.
                    var res = entity.DYN_joueur.SelectMany(joueur => entity.DYN_equipe, (joueur, equipe) => new { joueur, equipe }).Where(@t => @t.joueur.joueur_id == id_joueur && @t.joueur.team_id == @t.equipe.id_equipe).Select(@t => (int?)@t.equipe.championnat_id).FirstOrDefault();
                    // When no row matched, res is null and .Value throws. The catch then turns
                    // this into -1.
                    return res.Value;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
                // -1 stands both for "no matching team" and for database errors.
                return -1;
            }
        }

        /// <summary>
        /// Appends one injury record to the history table with its own context, saved immediately.
        /// The player's blesse column is not changed here; UpdateBlessureJoueur does that.
        /// </summary>
        public static void AjouterBlessureHistorique(int idj, DateTime dateTime, int duree, int type)
        {
            try
            {
                using (BM_databaseEntities entity = new BM_databaseEntities())
                {
                    DYN_historique_blessure historique = new DYN_historique_blessure()
                    {
                        idj = idj,
                        date = dateTime,
                        duree = duree,
                        type = type
                    };
                    entity.DYN_historique_blessure.AddObject(historique);
                    // This SaveChanges only writes this context's single insert, independently of
                    // any pending changes in the shared context.
                    entity.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour ajouter la blessure à l'historique du joueur,", ex);
            }
        }

        /// <summary>
        /// Sets the blesse column of a player on the shared context. An unknown id is silently
        /// ignored.
        /// </summary>
        static public void UpdateBlessureJoueur(int idj, int blessure, bool save_changes)
        {
            try
            {
                // Working on the shared context lets several updates be saved together. The caller
                // passes save_changes false for every update but the last.
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                DYN_joueur joueur = entity.DYN_joueur.Where(joueur1 => joueur1.joueur_id == idj).FirstOrDefault();
                if (joueur != null)
                {
                    joueur.blesse = blessure;
                    // When save_changes is false, the change stays pending until some later
                    // SaveChanges on the shared context.
                    if (save_changes)
                    {
                        entity.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour modifier la blessure du joueur, ", ex);
            }
        }


        /// <summary>
        /// Queues an insert of a stat-archive row on the shared context, and saves it only when
        /// save_changes is true.
        /// </summary>
        static public void AjouterStatJoueurMoyenne(DYN_stat_archives stats, bool save_changes)
        {
            try
            {
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                // The object must not already be tracked. A row that came from
                // RechercherStatsJoueurMoyenne with ajouter true has already been added there.
                entity.DYN_stat_archives.AddObject(stats);
                if (save_changes)
                {
                    entity.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour ajouter des stats à 'un joueur moyenne DAO, ", ex);
            }
        }

        /// <summary>
        /// Creates or updates the note-visibility row of a player on the shared context. It copies
        /// the same 25 attribute flags from afficherNotes in both cases, so the stored row always
        /// mirrors the object.
        /// </summary>
        static public void AjouterAffichageNotes(AfficherNotes afficherNotes, bool save_changes)
        {
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", nomFonction);

                // Uses the shared context, so with save_changes false the insert or update waits
                // for a later SaveChanges there.
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                var query = entity.DYN_joueur_affichage_notes.Where(j => j.idj == afficherNotes.IdJoueur);
                DYN_joueur_affichage_notes notes = query.FirstOrDefault();
                // The update branch edits the tracked row in place. The else branch below creates
                // a new row for a player who has none yet.
                if (notes != null)
                {
                    notes.attribut_acc = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Accélération);
                    notes.attribut_explosivite = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Explosivité);
                    notes.attribut_creation_shoot = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Création_shoot);
                    notes.attribut_experience = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Expérience);
                    notes.attribut_puissance = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Puissance);
                    notes.attribut_detente = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Détente);
                    notes.attribut_endurance = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Endurance);
                    notes.attribut_vitesse = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Vitesse);
                    notes.attribut_influence = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Influence);
                    notes.attribut_placement = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Placement);
                    notes.attribut_sang_froid = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Sang_froid);
                    notes.attribut_collectif = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Collectif);
                    notes.attribut_tir_interieur = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Tir_intérieur);
                    notes.attribut_contre = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Contre);
                    notes.attribut_penetration = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Pénétration);
                    notes.attribut_passe = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Passe);
                    notes.attribut_dribble = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Dribble);
                    notes.attribut_rebond_off = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Rebond_offensif);
                    notes.attribut_rebond_def = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Rebond_défensif);
                    notes.attribut_interception = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Interception);
                    notes.attribut_defense_ext = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Défense_extérieur);
                    notes.attribut_defense_int = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Défense_intérieur);
                    notes.attribut_lancer_franc = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Lancer_franc);
                    notes.attribut_2_ponts = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Tir_2pts);
                    notes.attribut_3_points = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Tir_3pts);

                    if (save_changes)
                        entity.SaveChanges();
                }
                else
                {
                    // The new row must get the same 25 flags as the update branch. A flag added to
                    // one branch has to be added to the other and to UpdateAffichageNotes.
                    notes = new DYN_joueur_affichage_notes();
                    notes.attribut_acc = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Accélération);
                    notes.attribut_explosivite = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Explosivité);
                    notes.attribut_creation_shoot = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Création_shoot);
                    notes.attribut_experience = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Expérience);
                    notes.attribut_puissance = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Puissance);
                    notes.attribut_detente = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Détente);
                    notes.attribut_endurance = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Endurance);
                    notes.attribut_vitesse = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Vitesse);
                    notes.attribut_influence = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Influence);
                    notes.attribut_placement = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Placement);
                    notes.attribut_sang_froid = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Sang_froid);
                    notes.attribut_collectif = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Collectif);
                    notes.attribut_tir_interieur = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Tir_intérieur);
                    notes.attribut_contre = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Contre);
                    notes.attribut_penetration = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Pénétration);
                    notes.attribut_passe = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Passe);
                    notes.attribut_dribble = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Dribble);
                    notes.attribut_rebond_off = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Rebond_offensif);
                    notes.attribut_rebond_def = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Rebond_défensif);
                    notes.attribut_interception = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Interception);
                    notes.attribut_defense_ext = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Défense_extérieur);
                    notes.attribut_defense_int = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Défense_intérieur);
                    notes.attribut_lancer_franc = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Lancer_franc);
                    notes.attribut_2_ponts = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Tir_2pts);
                    notes.attribut_3_points = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Tir_3pts);
                    // Only the insert sets idj. In the update branch the row was found by that id
                    // already.
                    notes.idj = afficherNotes.IdJoueur;

                    // AddObject only queues the insert. Calling this method twice for a new player
                    // before saving would queue two rows, because the lookup above does not see
                    // unsaved additions.
                    entity.DYN_joueur_affichage_notes.AddObject(notes);

                    if (save_changes)
                        entity.SaveChanges();
                }
                Monitoring.Info("Fin fonction", nomFonction);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
        }

        /// <summary>
        /// Inserts a fully built player entity with its own context and saves at once. The id can
        /// come from RechercherIdNouveauJoueur.
        /// </summary>
        static public void AjouterJoueur(DYN_joueur mje)
        {
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", nomFonction);

                using (var entity = new BM_databaseEntities())
                {
                    // The entity is added to this short-lived context. A failure is logged and not
                    // rethrown, so the caller cannot tell whether the insert happened.
                    entity.DYN_joueur.AddObject(mje);
                    entity.SaveChanges();


                }
                Monitoring.Info("Fin fonction", nomFonction);

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
        }

        /// <summary>
        /// Pushes the values of a stat-archive object onto the copy with the same key that the
        /// shared context already tracks, then optionally saves.
        /// </summary>
        static public void UpdateStatJoueurMoyenne(DYN_stat_archives stats, bool save_changes)
        {
            try
            {
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                // ApplyCurrentValues needs an entity with the same key already loaded in this
                // context, for example through RechercherStatsJoueurMoyenne. Otherwise it throws,
                // and the catch only logs.
                entity.DYN_stat_archives.ApplyCurrentValues(stats);
                if (save_changes)
                {
                    entity.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, "UpdateStatJoueurMoyenne");
            }
        }

        /// <summary>
        /// Copies 30 attribute values, hidden ones included, from a JoueurAttributs onto the
        /// tracked player row in the shared context. An unknown id leaves everything unchanged.
        /// </summary>
        public void UpdateTousLesAttributsDuJoueur(JoueurAttributs memoire_joueur, bool save_changes)
        {
            var nomFonction = GetType() + " > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", nomFonction);

                // Shared context: with save_changes false these assignments stay pending until the
                // next SaveChanges on this context.
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                var query = entity.DYN_joueur.Where(j => j.joueur_id == memoire_joueur.IdJoueur);

                DYN_joueur joueur = query.FirstOrDefault();
                if (joueur != null)
                {
                    joueur.attribut_3_points = memoire_joueur.Attribut_3_points;
                    joueur.attribut_2_ponts = memoire_joueur.Attribut_2_ponts;
                    joueur.attribut_lancer_franc = memoire_joueur.Attribut_lancer_franc;
                    joueur.attribut_defense_int = memoire_joueur.Attribut_defense_int;
                    joueur.attribut_defense_ext = memoire_joueur.Attribut_defense_ext;
                    joueur.attribut_interception = memoire_joueur.Attribut_interception;
                    joueur.attribut_rebond_def = memoire_joueur.Attribut_rebond_def;
                    joueur.attribut_rebond_off = memoire_joueur.Attribut_rebond_off;
                    joueur.attribut_dribble = memoire_joueur.Attribut_dribble;
                    joueur.attribut_passe = memoire_joueur.Attribut_passe;
                    joueur.attribut_penetration = memoire_joueur.Attribut_penetration;
                    joueur.attribut_contre = memoire_joueur.Attribut_contre;
                    joueur.attribut_tir_interieur = memoire_joueur.Attribut_tir_interieur;
                    joueur.attribut_collectif = memoire_joueur.Attribut_collectif;
                    joueur.attribut_sang_froid = memoire_joueur.Attribut_sang_froid;
                    joueur.attribut_placement = memoire_joueur.Attribut_placement;
                    joueur.attribut_influence = memoire_joueur.Attribut_influence;
                    joueur.attribut_vitesse = memoire_joueur.Attribut_vitesse;
                    joueur.attribut_endurance = memoire_joueur.Attribut_endurance;
                    joueur.attribut_detente = memoire_joueur.Attribut_detente;
                    joueur.attribut_puissance = memoire_joueur.Attribut_puissance;
                    // The potential, injury-frequency and motivation values go to the cache_
                    // columns, and decision-making and regularity go to attribut_cache_ columns,
                    // so the source and target names differ here.
                    joueur.cache_potentiel = memoire_joueur.Attribut_potentiel;
                    joueur.cache_frequence_blessure = memoire_joueur.Attribut_frequence_blessure;
                    joueur.cache_motivation = memoire_joueur.Attribut_motivation;
                    joueur.attribut_experience = memoire_joueur.Attribut_experience;
                    joueur.attribut_creation_shoot = memoire_joueur.Attribut_creation_shoot;
                    joueur.attribut_cache_prise_decision = memoire_joueur.Attribut_prise_decision;
                    joueur.attribut_cache_regularite = memoire_joueur.Attribut_regularite;
                    joueur.attribut_explosivite = memoire_joueur.Attribut_explosivite;
                    joueur.attribut_acc = memoire_joueur.Attribut_acc;

                    // The save happens only when a player was found and the flag is set.
                    if (save_changes)
                        entity.SaveChanges();
                }
                Monitoring.Info("Fin fonction", nomFonction);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
        }

        /// <summary>
        /// Sets a player's statut with its own context and saves at once. An unknown id does
        /// nothing.
        /// </summary>
        static public void UpdateStatutJoueur(int id_joueur, int nouveau_statut)
        {
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", nomFonction);

                using (var entity = new BM_databaseEntities())
                {
                    var query = entity.DYN_joueur.Where(j => j.joueur_id == id_joueur);

                    //Execute
                    DYN_joueur joueur = query.FirstOrDefault();
                    if (joueur != null)
                    {
                        joueur.statut = nouveau_statut;

                        // Saved immediately, independently of the shared context.
                        entity.SaveChanges();
                    }
                }
                Monitoring.Info("Fin fonction", nomFonction);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
        }

        /// <summary>
        /// Moves a player to another team by writing team_id with its own context and saving at
        /// once. An unknown id does nothing.
        /// </summary>
        static public void UpdateTeamId(int idj, int nouvelle_equipe)
        {
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", nomFonction);

                using (var entity = new BM_databaseEntities())
                {
                    var query = entity.DYN_joueur.Where(j => j.joueur_id == idj);

                    //Execute
                    DYN_joueur joueur = query.FirstOrDefault();
                    if (joueur != null)
                    {
                        joueur.team_id = nouvelle_equipe;

                        entity.SaveChanges();
                    }
                }
                Monitoring.Info("Fin fonction", nomFonction);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
        }

        /// <summary>
        /// Stores a new moyenne and joueur_valeur for a player in one save. These are the two
        /// values that RechercherJoueursInscritsALaDraft and RechercherAptitudesJoueur read back
        /// with .Value.
        /// </summary>
        static public void UpdateMoyenneJoueur(int idj, double moyenne, int valeur)
        {
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", nomFonction);

                using (var entity = new BM_databaseEntities())
                {
                    var query = entity.DYN_joueur.Where(j => j.joueur_id == idj);

                    //Execute
                    DYN_joueur joueur = query.FirstOrDefault();
                    if (joueur != null)
                    {
                        joueur.moyenne = moyenne;
                        joueur.joueur_valeur = valeur;

                        entity.SaveChanges();
                    }
                }
                Monitoring.Info("Fin fonction", nomFonction);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
        }

        /// <summary>
        /// Adds one to nb_annee_nba for every player whose team_id equals idt, in one save at the
        /// end.
        /// </summary>
        static public void AjouterAnneesNBA(int idt)
        {
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", nomFonction);

                using (var entity = new BM_databaseEntities())
                {
                    // There is no retraite filter. Passing idt 0 would therefore also increment
                    // retired players, whose team_id is 0.
                    var query = entity.DYN_joueur.Where(j => j.team_id == idt);

                    //Execute
                    foreach (var joueur in query)
                    {
                        if (joueur!= null)
                        {
                            joueur.nb_annee_nba = joueur.nb_annee_nba + 1;
                        }
                    }
                    // One SaveChanges covers all the players of the team. An error during the loop
                    // or the save logs, and no increment is written.
                    entity.SaveChanges();
                }
                Monitoring.Info("Fin fonction", nomFonction);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
        }

        /// <summary>
        /// Marks a player as retired on the shared context: retraite becomes 1 and team_id becomes
        /// 0.
        /// </summary>
        static public void UpdateRetraiteJoueur(int idj, bool save_changes)
        {
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", nomFonction);

                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                var query = entity.DYN_joueur.Where(j => j.joueur_id == idj);

                DYN_joueur joueur = query.FirstOrDefault();
                if (joueur != null)
                {
                    // Setting retraite to 1 removes the player from RechercherTousLesJoueurs and
                    // RechercherIdTousLesJoueurs, which keep retraite == 0.
                    joueur.retraite = 1;
                    joueur.team_id = 0;
                    // With save_changes false, both changes wait for the next SaveChanges on the
                    // shared context.
                    if (save_changes)
                        entity.SaveChanges();
                }
                Monitoring.Info("Fin fonction", nomFonction);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
        }

        /// <summary>
        /// Rewrites the 25 visibility flags of an existing note-display row with its own context
        /// and saves at once. Unlike AjouterAffichageNotes, it creates nothing when the player has
        /// no row.
        /// </summary>
        static public void UpdateAffichageNotes(AfficherNotes afficherNotes)
        {
            var nomFonction = "Joueurs_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", nomFonction);

                using (var entity = new BM_databaseEntities())
                {
                    var query = entity.DYN_joueur_affichage_notes.Where(j => j.idj == afficherNotes.IdJoueur);
                    DYN_joueur_affichage_notes notes = query.FirstOrDefault();
                    // A player without a row is skipped silently. Callers that may face a new
                    // player should use AjouterAffichageNotes instead.
                    if (notes != null)
                    {
                        notes.attribut_acc = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Accélération);
                        notes.attribut_explosivite = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Explosivité);
                        notes.attribut_creation_shoot = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Création_shoot);
                        notes.attribut_experience = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Expérience);
                        notes.attribut_puissance = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Puissance);
                        notes.attribut_detente = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Détente);
                        notes.attribut_endurance = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Endurance);
                        notes.attribut_vitesse = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Vitesse);
                        notes.attribut_influence = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Influence);
                        notes.attribut_placement = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Placement);
                        notes.attribut_sang_froid = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Sang_froid);
                        notes.attribut_collectif = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Collectif);
                        notes.attribut_tir_interieur = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Tir_intérieur);
                        notes.attribut_contre = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Contre);
                        notes.attribut_penetration = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Pénétration);
                        notes.attribut_passe = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Passe);
                        notes.attribut_dribble = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Dribble);
                        notes.attribut_rebond_off = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Rebond_offensif);
                        notes.attribut_rebond_def = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Rebond_défensif);
                        notes.attribut_interception = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Interception);
                        notes.attribut_defense_ext = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Défense_extérieur);
                        notes.attribut_defense_int = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Défense_intérieur);
                        notes.attribut_lancer_franc = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Lancer_franc);
                        notes.attribut_2_ponts = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Tir_2pts);
                        notes.attribut_3_points = afficherNotes.GetVisibiliteAttribut((int)Constantes.Constantes_Aptitude.Tir_3pts);

                        entity.SaveChanges();
                    }
                }
                Monitoring.Info("Fin fonction", nomFonction);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomFonction);
            }
        }
    }
}

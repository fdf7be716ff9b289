/*
 * Loads a saved game from a SQL Server CE connection into static in-memory lists of teams,
 * players, coaches, championships, countries and events. Teams, players, coaches and championships
 * also get a table that maps a database id to a list position. Teams are read in two passes:
 * type-0 teams come first, then the other teams, whose positive type names a type-0 team's id.
 * Players and coaches are attached to teams through Equipes_SVC as they are read. Every loader
 * catches its own exceptions and reports them to Monitoring rather than throwing. Rescheduling is
 * a chain: DecalerMatch finds a free day, TenterDeDecalerLesMatchs handles European fixtures,
 * DecalerMatchs2Equipes moves each team's blocking match, and DecalerUnMatch saves and announces a
 * single move.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using System.Collections;

using System.Windows.Controls;

using BPM2014_METIER.Equipes;
using BPM2014_METIER.PaysMetier;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Coachs;

using BPM2014.DAO.Calendriers;

using WELVIVO;

using Transverse.Helper;

using Memoire.Equipes;
using Memoire.Pays;
using Memoire.Championnats;
using Memoire.Joueurs;
using Memoire.Partie;

using BPM2014_DAO.Joueurs;

using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Coachs;

using BPM2014.Comparaisons;

using BPM2014.Modules.Services;

using MemoireLangue;

using System.Threading;
using CONSTANTES.Championnats;

namespace BPM2014
{
    class MemoireService
    {
        /// <summary>
        /// ChargerJoueurs sets this to a new background thread running
        /// ThreadMajNotes.routineMajNotes; each call replaces the reference and does not stop an
        /// earlier thread.
        /// </summary>
        public static System.Threading.Thread _majNotesJoueurs;

        /// <summary>
        /// A named system mutex created without initial ownership; because it has a name, any
        /// process on the machine that opens the same name shares it.
        /// </summary>
        public static System.Threading.Mutex _mutexMajNotes = new Mutex(false, "mutex maj notes");

        //ListeCoac
        public static List<Coach> ListeCoachs;
        /// <summary>
        /// Maps id_coach to the coach's index in ListeCoachs; ChargerCoachs rebuilds it.
        /// </summary>
        public static Hashtable CorrespondanceIdCoachs;
        public static List<int> CoachsLibres;

        // Liste Evenements
        public static List<Evenement> ListeEvenements;

        #region load
        /// <summary>
        /// Replaces ListeEvenements with every DYN_evenement row whose date_annee is at or after
        /// the current game year; for a game in year Y, rows from earlier years are skipped.
        /// </summary>
        public static void ChargerEvenements(SqlCeConnection connev)
        {
            try
            {
                ListeEvenements = new List<Evenement>();
                IDbCommand cmde = new SqlCeCommand("SELECT * FROM DYN_evenement WHERE date_annee>="+Partie_Memoire.DateActuelle.Year, connev);
                IDataReader rd = cmde.ExecuteReader();
                while (rd.Read())
                {
                    ListeEvenements.Add(new Evenement(rd));
                }
                rd.Dispose();
                cmde.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Memoire_service, ChargerEvenements, ");
            }
        }

        /// <summary>
        /// Rebuilds the team list and the id-to-index table. Index 0 holds an empty placeholder
        /// team mapped from id 0. Type-0 teams with a championship follow in id order, then every
        /// team with a non-zero type. Example: pro ids 3 and 8, then an espoir with id 20, give the
        /// table 0→0, 3→1, 8→2, 20→3.
        /// </summary>
        public static void ChargerEquipe(SqlCeConnection connev)
        {
            try
            {
                IDbCommand el = new SqlCeCommand("SELECT COUNT(*) FROM DYN_equipe", connev);
                Int32 j = Convert.ToInt32(el.ExecuteScalar()) + 1;
                j = Convert.ToInt32(Math.Round(Convert.ToDouble(j / 15)));

                el.Dispose();
                Equipes_Memoire.CorrespondanceIdEquipe = new Hashtable();
                Equipes_Memoire.ListeEquipe = new List<Equipe>();

                // AjouterJoueurDansEquipe removes players from this placeholder at index 0, and
                // getSexePartie skips it by reading index 1.
                Equipe equipe = new Equipe();
                Equipes_Memoire.ListeEquipe.Add(equipe);
                Equipes_Memoire.CorrespondanceIdEquipe.Add(0, 0);

                // Starts at 1 because the placeholder takes index 0; both passes share the
                // counter, so positions stay consecutive.
                int i = 1;
                el = new SqlCeCommand("SELECT * FROM DYN_equipe WHERE championnat_id>0 AND type=0 ORDER BY id_equipe ASC", connev);
                IDataReader r = el.ExecuteReader();
                while (r.Read())
                {
                    Equipe eq = Equipes_SVC.InstancierEquipe(new Equipe(r, connev), connev);
                    Equipes_Memoire.ListeEquipe.Add(eq);
                    // Hashtable.Add throws on a duplicate id; the load then ends in the catch with
                    // the team already added to the list.
                    Equipes_Memoire.CorrespondanceIdEquipe.Add(Convert.ToInt32(r["id_equipe"]), i);
                    i++;
                }
                r.Dispose();

                // Rows with a negative type are loaded but are not linked to any team.
                el = new SqlCeCommand("SELECT * FROM DYN_equipe WHERE type!=0 ORDER BY id_equipe ASC", connev);
                r = el.ExecuteReader();
                while (r.Read())
                {
                    Equipe eq = Equipes_SVC.InstancierEquipe(new Equipe(r, connev), connev);                        
                    Equipes_Memoire.ListeEquipe.Add(eq);
                    if (eq.type > 0)
                    {
                        // A positive type is the id of the professional team this team attaches
                        // to; the type-0 teams were read in the first pass, before this lookup.
                        Equipes_SVC.RechercherEquipeParId(eq.type, false).AjouterEquipeEspoirToEquipePro(eq.IdEquipe);
                    }
                    Equipes_Memoire.CorrespondanceIdEquipe.Add(Convert.ToInt32(r["id_equipe"]), i);
                    i++;
                }
                r.Dispose();

                el.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Memoire_service, ChargerEquipe, ");
            }
        }

        /// <summary>
        /// Clears the previous player collections and reloads every player for the current game
        /// date from Joueurs_DAO. Each player is indexed by id and placed in its team, the changes
        /// are saved, and then the background note-update thread starts.
        /// </summary>
        public static void ChargerJoueurs(SqlCeConnection connev)
        {
            try
            {
                // Clearing before replacing also empties the old list and table for any code that
                // still holds references to them.
                if (Joueurs_Memoire.ListeJoueurs != null)
                {
                    Joueurs_Memoire.ListeJoueurs.Clear();
                    Joueurs_Memoire.CorrespondanceIdJoueurs.Clear();
                }

                Joueurs_Memoire.ListeJoueurs = new List<Joueur>();
                Joueurs_Memoire.CorrespondanceIdJoueurs = new Hashtable();
                int n = 0;

                List<Joueur> lJoueur = Joueurs_DAO.RechercherTousLesJoueurs(Partie_Memoire.DateActuelle);
                foreach(Joueur j in lJoueur)
                {
                    Joueurs_SVC.InstancierJoueur(j);
                    Joueurs_Memoire.ListeJoueurs.Add(j);
                    // n matches the list position, so CorrespondanceIdJoueurs[id] gives the index
                    // into ListeJoueurs.
                    Joueurs_Memoire.CorrespondanceIdJoueurs.Add(j.EtatCivil.IdJoueur, n);
                    // AjouterJoueurDansEquipe looks the player up again by id through Joueurs_SVC;
                    // a retired player (Retraite not 0) is added to no team.
                    AjouterJoueurDansEquipe(j.EtatCivil.IdEquipe, j.EtatCivil.IdJoueur);
                    n++;
                }

                Connexion_Bdd.SaveChangesCurrent();

                // The flag is reset before the new thread starts. Being a background thread, it
                // does not keep the process alive, and it runs below normal priority.
                ThreadMajNotes._isThreadFini = false;
                _majNotesJoueurs = new Thread(new ThreadStart(ThreadMajNotes.routineMajNotes));
                _majNotesJoueurs.IsBackground = true;
                _majNotesJoueurs.Priority = ThreadPriority.BelowNormal;
                _majNotesJoueurs.Name = "Thread de maj des notes";
                _majNotesJoueurs.Start();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Memoire_service, ChargerJoueurs, ");
            }
        }

        /// <summary>
        /// Rebuilds the coach list and keeps only coaches whose equipe_id resolves to a team
        /// through Equipes_SVC. n counts only kept coaches, so a skipped row leaves no gap: rows
        /// for coaches 4, 5 and 6, with coach 5's team missing, give 4→0 and 6→1.
        /// </summary>
        public static void ChargerCoachs(SqlCeConnection connev)
        {
            try
            {
                if (ListeCoachs != null)
                {
                    ListeCoachs.Clear();
                }

                ListeCoachs = new List<Coach>();
                CorrespondanceIdCoachs = new Hashtable();
                CoachsLibres = new List<int>();
                
                int n = 0;
                IDbCommand el = new SqlCeCommand("SELECT COUNT(*) FROM DYN_coach", connev);
                el.Dispose();

                el = new SqlCeCommand("SELECT * FROM DYN_coach ORDER BY id_coach ASC", connev);
                IDataReader r = el.ExecuteReader();
                while (r.Read())
                {
                    Coach c;
                    if (Equipes_SVC.RechercherEquipeParId(Convert.ToInt32(r["equipe_id"]), false) != null)
                    {
                        c = new Coach(r, connev, Partie_Memoire.DateActuelle);

                        ListeCoachs.Add(c);
                        CorrespondanceIdCoachs.Add(Convert.ToInt32(r["id_coach"]), n);
                        Coachs_SVC.AjouterCoachDansEquipe(Convert.ToInt32(r["equipe_id"]), Convert.ToInt32(r["id_coach"]));
                        n++;
                    }
                    
                }

                r.Dispose();
                el.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Memoire_service, ChargerCoachs, ");
            }
        }


        /// <summary>
        /// Reads championship 47 and passes it to Championnats_Memoire.InitEuroLeagueInfos. Its
        /// season year comes from Calculs.GetAnneeDebut, not from the current game year used for
        /// domestic championships. If no row matches, nothing is initialised.
        /// </summary>
        public static void ChargerEuroleague(SqlCeConnection connev)
        {
            try
            {
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_championnat WHERE id=47", connev);
                IDataReader rd = cmd.ExecuteReader();
                while(rd.Read())
                {
                    Championnats_Memoire.InitEuroLeagueInfos(new Championnat(rd, connev, Calculs.GetAnneeDebut()));
                }
                rd.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Erreur mise en mémoire de l'euroleague");
            } 
        }

        /// <summary>
        /// Works like ChargerEuroleague, for championship 49 passed to InitEuroCupInfos.
        /// </summary>
        public static void ChargerEurocup(SqlCeConnection connev)
        {
            try
            {
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_championnat WHERE id=49", connev);
                IDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    Championnats_Memoire.InitEuroCupInfos(new Championnat(rd, connev, Calculs.GetAnneeDebut()));
                }
                rd.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Erreur mise en mémoire de l'eurocup");
            }
        }

        /// <summary>
        /// Works like ChargerEuroleague, for championship 50 passed to InitEuroChallengeInfos.
        /// </summary>
        public static void ChargerEuroChallenge(SqlCeConnection connev)
        {
            try
            {
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_championnat WHERE id=50", connev);
                IDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    Championnats_Memoire.InitEuroChallengeInfos(new Championnat(rd, connev, Calculs.GetAnneeDebut()));
                }
                rd.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Erreur mise en mémoire de l'eurochallenge");
            }
        }

        /// <summary>
        /// Fills LChamp with every championship except 47, 49 and 50, which are loaded separately
        /// at the end. The array is sized from a COUNT with the same exclusions.
        /// CorrespondanceChampionnat maps a championship id to its LChamp index, and -1 means not
        /// loaded.
        /// </summary>
        public static void ChargerChampionnats(SqlCeConnection connev)
        {
            try
            {
                IDbCommand el = new SqlCeCommand("SELECT COUNT(*) FROM DYN_championnat WHERE id!=47 AND id!=49 AND id!=50", connev);
                Championnats_Memoire.LChamp = new Championnat[Convert.ToInt32(el.ExecuteScalar())];
                // The table has a fixed 150 slots, so a championship id outside 0–149 makes the
                // indexing below throw IndexOutOfRangeException and ends the load in the catch.
                Championnats_Memoire.CorrespondanceChampionnat = new int[150];

                for (int i = 0; i < Championnats_Memoire.CorrespondanceChampionnat.Length; i++)
                {
                    Championnats_Memoire.CorrespondanceChampionnat[i] = -1;
                }

                // D'abord on charge les championnats des pros
                el = new SqlCeCommand("SELECT * FROM DYN_championnat WHERE id!=47" 
                                                                     + " AND id!=49" 
                                                                     + " AND id!=50" 
                                                                     + " AND type=0 ORDER BY id ASC", connev);
                IDataReader r = el.ExecuteReader();
                int j = 0;
                while (r.Read())
                {
                    Championnats_Memoire.LChamp[j] = new Championnat(r, connev, Partie_Memoire.DateActuelle.Year);
                    // Example: if id 12 is the fourth row read, LChamp[3] holds it and
                    // CorrespondanceChampionnat[12] is 3.
                    Championnats_Memoire.CorrespondanceChampionnat[Convert.ToInt32(r["id"])] = j;
                    j++;
                }
                r.Dispose();

                // Ensuite on charge les championnats espoirs
                el = new SqlCeCommand("SELECT * FROM DYN_championnat WHERE id!=47" 
                                                                     + " AND id!=49"
                                                                     + " AND id!=50" 
                                                                     + " AND type!=0 ORDER BY id ASC", connev);
                // Espoir rows continue from the current j, so they come after the professional
                // championships in LChamp.
                IDataReader r2 = el.ExecuteReader();
                while (r2.Read())
                {
                    Championnats_Memoire.LChamp[j] = new Championnat(r2, connev, Partie_Memoire.DateActuelle.Year);
                    Championnats_Memoire.CorrespondanceChampionnat[Convert.ToInt32(r2["id"])] = j;
                    // For a row whose type is neither 0 nor -1, the championship named by
                    // IdChampionnatPro is looked up and given this championship's id as its
                    // espoir.
                    if (Convert.ToInt32(r2["type"]) != -1)
                    {
                        Championnats_SVC.RechercherChampionnatParId(Championnats_Memoire.LChamp[j].IdChampionnatPro, false).SetIdChampionnatEspoir(Championnats_Memoire.LChamp[j].id);
                    }
                    j++;
                }
                r2.Dispose();
                el.Dispose();
                
                // It's time to charge the great championships of the world !
                ChargerEuroleague(connev);
                ChargerEurocup(connev);
                ChargerEuroChallenge(connev);

            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Erreur mise en mémoire des championnats");
            }        
        }

        /// <summary>
        /// Loads every country into ListePays and sorts it by name, so list order is not id order.
        /// CorrespondancePays is sized from the row count and zero-filled.
        /// </summary>
        public static void ChargerPays(SqlCeConnection connev)
        {
            try
            {
                IDbCommand el = new SqlCeCommand("SELECT COUNT(*) FROM DYN_pays", connev);
                Pays_Memoire.ListePays = new List<Pays>();
                Pays_Memoire.CorrespondancePays = new Int32[Convert.ToInt32(el.ExecuteScalar())];

                el = new SqlCeCommand("SELECT * FROM DYN_pays ORDER BY id ASC", connev);
                IDataReader r = el.ExecuteReader();

                for (int i = 0; i < Pays_Memoire.CorrespondancePays.Length; i++)
                {
                    Pays_Memoire.CorrespondancePays[i] = 0;
                }

                int j = 0;
                while (r.Read())
                {
                    Pays_Memoire.ListePays.Add(new Pays(r));
                    j++;
                }
                r.Dispose();

                Pays_Memoire.ListePays.Sort(ComparaisonPays.TrierPaysParNomAsc);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Probleme pour charger les pays,");
            }
        }
        #endregion

        #region Autres choses

        /// <summary>
        /// Si un match est deja prevu a cette date, on le decale.
        /// </summary>
        /// <returns></returns>
        public static DateTime DecalerMatch(int idl, int idt1, int idt2, DateTime date, int coupe, int ecart = 0)
        {
            // Returns the first day, from date onward, on which neither idt1 nor idt2 has a match
            // according to Calendrier_SVC. The same day or the next day is returned directly. A
            // later day goes through TenterDeDecalerLesMatchs, which may return the original date
            // instead. An exception returns the original date.
            try
            {
                if (ecart > 1)
                {
                    ecart = 1;
                }

                Int32 acc = 0;
                DateTime dateMatch = new DateTime();
                Boolean b = Calendrier_SVC.IsMatchEnFctDuJour(date, idt1) || Calendrier_SVC.IsMatchEnFctDuJour(date, idt2);
                if (!b)
                {
                    dateMatch = date;
                    return dateMatch;
                }

                Boolean b_acc = Calendrier_SVC.IsMatchEnFctDuJour(date.AddDays(1), idt1) || Calendrier_SVC.IsMatchEnFctDuJour(date.AddDays(1), idt2);
                if (!b_acc)
                {
                    dateMatch = date.AddDays(1);
                    return dateMatch;
                }
                else
                {
                    // on amplifie la recherche pour trouver un creneau à une autre date
                    Int32 sortir = 0;
                    // The scan restarts one day ahead, a day just found busy, so in effect it
                    // begins at two. Example: with date and date+1 busy and date+2 free, acc ends
                    // at 2 and date+2 is passed on. The loop has no upper bound and stops only at
                    // a free day.
                    acc = 1;

                    while (sortir == 0)
                    {
                        b_acc = Calendrier_SVC.IsMatchEnFctDuJour(date.AddDays(acc), idt1) || Calendrier_SVC.IsMatchEnFctDuJour(date.AddDays(acc), idt2);
                        if (!b_acc)
                        {
                            dateMatch = TenterDeDecalerLesMatchs(idt1, idt2, date, date.AddDays(acc), idl);
                            sortir = 1;
                        }
                        else
                        {
                            acc++;
                        }
                    }
                }

                return dateMatch;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour décaler le match,", e);
                return date;
            }
        }

        /// <summary>
        /// Sur ce décalage de match, on tente d'en décaler un autre dans la grille
        /// </summary>
        /// <param name="idt1"></param>
        /// <param name="idt2"></param>
        /// <param name="date"></param>

        private static DateTime TenterDeDecalerLesMatchs(Int32 idt1, Int32 idt2, DateTime date, DateTime newdate, Int32 idl)
        {
            // Chooses the date for a match of competition idl once newdate is free for both teams.
            // For the three European competitions it first tries to move both teams' matches from
            // date to newdate. On success the match keeps date; otherwise it tries to move matches
            // from newdate back to date and returns newdate. Any other competition gets newdate.
            // An exception returns date plus ten days.
            try
            {
                DateTime dateMatch = new DateTime();

                switch (idl)
                {
                    case Championnats_CONSTANTES.ID_EUROLEAGUE:
                    case Championnats_CONSTANTES.ID_EUROCUP:
                    case Championnats_CONSTANTES.ID_EUROCHALLENGE:
                        // on decale le match
                        Boolean b = DecalerMatchs2Equipes(idt1, idt2, date, newdate);
                        if (!b)
                        {
                            DecalerMatchs2Equipes(idt1, idt2, newdate, date);
                            dateMatch = newdate;
                        }
                        else
                        {
                            dateMatch = date;
                        }
                        break;

                    default:
                        dateMatch = newdate;
                        break;
                }

                return dateMatch;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour tenter de décaler les matchs,", e);
                return date.AddDays(10);
            }

        }

        /// <summary>
        /// On pousse tous les matchs des deux équipes de deux jours. 
        /// On a le droit si : Le match n'est pas un match d'Euroleague, pas un match d'Eurocup, et on n'a pas d'autre match joué dans les deux nouveaux jours.
        /// /!\ Débordement des championnats sur le mois suivant handled /!\.
        /// </summary>
        /// <param name="idt1"></param>
        /// <param name="idt2"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static Boolean DecalerMatchs2Equipes(Int32 idt1, Int32 idt2, DateTime dateTime, DateTime newdate)
        {
            // Moves each team's match on dateTime to newdate and processes both matches even after
            // a failure. It returns false if either match belongs to one of the three European
            // competitions, which are never moved here, or if DecalerUnMatch refuses a move. A
            // team with no match that day counts as success. An exception returns false.
            try
            {
                Boolean b = true;

                CalendrierMatch[] lCm = new CalendrierMatch[]{Calendrier_SVC.MatchEnFctDuJour(dateTime, idt1),  
                                                              Calendrier_SVC.MatchEnFctDuJour(dateTime, idt2)};

                for(int i=0; i < 2; i++)
                {
                    if (lCm[i] != null)
                    {
                        if (lCm[i].competitionId != Championnats_CONSTANTES.ID_EUROLEAGUE
                            && lCm[i].competitionId != Championnats_CONSTANTES.ID_EUROCUP
                            && lCm[i].competitionId != Championnats_CONSTANTES.ID_EUROCHALLENGE)
                        {
                            if (!DecalerUnMatch(lCm[i].match_id, newdate))
                            {
                                b = false;
                            }
                        }
                        else
                        {
                            b = false;
                        }
                    }
                }
                return b;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour decalerLes matchs entre deux équipes,", e);
                return false;
            }
        }

        /// <summary>
        /// Fonction de décalage d'un match d'une équipe. On calcul la nouvelle
        /// date du match et on insère.
        /// </summary>
        /// <param name="id_match"></param>
        public static Boolean DecalerUnMatch(Int32 id_match, DateTime new_date)
        {
            // Moves match id_match to new_date only if neither its home nor its away team plays
            // that day and Calendrier_SVC.AvancementChampionnat accepts it. The new date is saved
            // through Calendrier_DAO. A league notice is then sent, and a message as well when the
            // team in Partie_Memoire.Equipe_id is involved.
            CalendrierMatch m;
            m = Calendrier_SVC.RechercherMatchFromId(id_match);

            if (!Calendrier_SVC.IsMatchEnFctDuJour(new_date, m.equipeHome) &&
                !Calendrier_SVC.IsMatchEnFctDuJour(new_date, m.equipeAway))
            {
                if (Calendrier_SVC.AvancementChampionnat(m))
                {
                    Calendrier_DAO daoCalendrier = new Calendrier_DAO();
                    m.date = new_date;

                    daoCalendrier.PersisterUnMatch(ref m, true);

                    // Errors while notifying are only logged; the move is already saved, so true
                    // is still returned. The lookup and save above sit outside any try, so their
                    // exceptions reach the caller, and DecalerMatchs2Equipes turns them into
                    // false.
                    try
                    {
                        SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                        conn.Open();

                        Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, m.competitionId,
                                                                 10, m.match_id,
                                                                 0, 0, 0, 0, 0, 0, 0, 0, true);

                        if (Partie_Memoire.Equipe_id == m.equipeHome || Partie_Memoire.Equipe_id == m.equipeAway)
                        {
                            Messagerie_SVC.envoyerEmail(m.date, Langue.GetStringFromResources("TITRE_LIGUE"),
                                                        Langue.GetStringFromResources("INFO_LIGUE_MATCH_DECALE"),
                                                        32, m.match_id, 0, 0, 0, 0, 0,
                                                        0, 0, 0);
                        }

                        conn.Close();
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception("Probleme pour ajouter des infos après un match décalé,", e);
                    }

                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Clears the player, coach and team collections and sets them to null, then forces a
        /// garbage collection. ListeEvenements is emptied but kept, the championship tables are set
        /// to null, and the countries are left as they are. Code that reads these collections
        /// afterwards finds null until the loaders run again.
        /// </summary>
        public static void LibererMemoire()
        {
            // on les met en mémoire pour les faire disparaître
            if (Joueurs_Memoire.ListeJoueurs != null)
            {
                Joueurs_Memoire.ListeJoueurs.Clear();
                Joueurs_Memoire.ListeJoueurs = null;
            }
            if (Joueurs_Memoire.CorrespondanceIdJoueurs != null)
            {
                Joueurs_Memoire.CorrespondanceIdJoueurs.Clear();
                Joueurs_Memoire.CorrespondanceIdJoueurs = null;
            }
            if (ListeCoachs != null)
            {
                ListeCoachs.Clear();
                ListeCoachs = null;
            }
            if (CorrespondanceIdCoachs != null)
            {
                CorrespondanceIdCoachs.Clear();
                CorrespondanceIdCoachs = null;
            }
            if (Equipes_Memoire.ListeEquipe != null)
            {
                Equipes_Memoire.ListeEquipe.Clear();
                Equipes_Memoire.ListeEquipe = null;
            }
            if (Equipes_Memoire.CorrespondanceIdEquipe != null)
            {
                Equipes_Memoire.CorrespondanceIdEquipe.Clear();
                Equipes_Memoire.CorrespondanceIdEquipe = null;
            }

            if (ListeEvenements != null)
            {
                ListeEvenements.Clear();
            }

            Championnats_Memoire.CorrespondanceChampionnat = null;
            Championnats_Memoire.LChamp = null;

            GC.Collect();
        }

        /// <summary>
        /// Fonction qui renvoi le sexe du joueur
        /// </summary>
        /// <returns></returns>

        public static Int32 getSexePartie()
        {

            // Returns the Sexe of the game's team when Equipe_id is positive. Otherwise it returns
            // that of the first real team at index 1, past the placeholder, or 0 when no team is
            // loaded.
            if (Partie_Memoire.Equipe_id > 0)
            {
                return Equipes_SVC.RechercherSexeEquipe(Partie_Memoire.Equipe_id, false);
            }
            if (Equipes_Memoire.ListeEquipe != null && Equipes_Memoire.ListeEquipe.Count > 1)
            {
                return Equipes_Memoire.ListeEquipe[1].Sexe;
            }
            return 0;
        }


        public static void EnleverJoueur(Int32 idj)
        {
            Int32 ind = (int)Joueurs_Memoire.CorrespondanceIdJoueurs[idj];
        }

        /// <summary>
        /// Removes null players, then rebuilds CorrespondanceIdJoueurs from scratch so each id
        /// points at its position after the removals shift the list. It then removes from each
        /// team's Listej any player id no longer present. A duplicate player id makes Add throw,
        /// and the rebuild stops in the catch.
        /// </summary>
        public static void CreateHastable()
        {
            try
            {
                Joueurs_Memoire.ListeJoueurs.RemoveAll(u => u == null);

                Joueurs_Memoire.CorrespondanceIdJoueurs.Clear();

                for (int i = 0; i < Joueurs_Memoire.ListeJoueurs.Count; i++)
                {
                    Joueurs_Memoire.CorrespondanceIdJoueurs.Add(Joueurs_Memoire.ListeJoueurs[i].EtatCivil.IdJoueur, i);
                }

                for (int k = 0; k < Equipes_Memoire.ListeEquipe.Count; k++)
                {
                    for (int l = 0; l < Equipes_Memoire.ListeEquipe[k].Listej.Count; l++)
                    {
                        if (!Joueurs_Memoire.CorrespondanceIdJoueurs.ContainsKey(Equipes_Memoire.ListeEquipe[k].Listej[l]))
                        {
                            Equipes_Memoire.ListeEquipe[k].Listej.RemoveAt(l);
                            // Steps back so the element that slid into index l is checked.
                            // Example: Listej [5, 9, 7] with 9 missing removes index 1; l returns
                            // to 0 and then 1, so 7 is checked.
                            l--;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "memoire_service > CreateHashTable()");
            }

        }

        /// <summary>
        /// Places a non-retired player (Retraite 0) in team idt and sets its IdEquipe. Only the
        /// placeholder team at index 0 loses the id; any other team that already lists it keeps it.
        /// The foreign-player count is updated only for a real team, idt above 0.
        /// </summary>
        public static void AjouterJoueurDansEquipe(Int32 idt, Int32 idj)
        {
            try
            {
                Joueur j = Joueurs_SVC.RechercherJoueurParId(idj, false);
                if (j.EtatCivil.Retraite == 0)
                {
                    try
                    {
                        // List.Remove returns false, rather than throwing, when the id is absent.
                        Equipes_Memoire.ListeEquipe[0].Listej.Remove(idj);
                    }
                    catch
                    {
                        // Do nothing
                    }
                    Equipes_SVC.RechercherEquipeParId(idt, false).Listej.Add(idj);
                    ((JoueurEtatCivil)(j.EtatCivil)).IdEquipe = idt;
                    if (idt > 0)
                        Equipes_SVC.UpdateNbEtrangers(idt);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Erreur ajouter joueur dans equipe,", e);
            }
        }

        /// <summary>
        /// Adds player idj to team idt and sets its IdEquipe from that team. Unlike
        /// AjouterJoueurDansEquipe, it does no retirement check, no removal from the placeholder
        /// team and no foreign-player update.
        /// </summary>
        public static void AjouterEspoirDansEquipe(Int32 idt, Int32 idj)
        {
            try
            {
                Joueur j = Joueurs_SVC.RechercherJoueurParId(idj, false);
                Equipes_SVC.RechercherEquipeParId(idt, false).Listej.Add(idj);
                ((JoueurEtatCivil)(j.EtatCivil)).IdEquipe = Equipes_SVC.RechercherEquipeParId(idt, false).IdEquipe;

            }
            catch (Exception e)
            {
                Monitoring.Exception("Erreur ajouter espoir dans equipe,", e);
            }
        }


        #endregion
    }
}

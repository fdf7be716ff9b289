/*
 * Turns the per-player rows of the DYN_stat table for a set of matches into one averaged record
 * per player, then picks the players who receive the awards for that set. TriStatistiquesBDD runs
 * one query over the given match ids and passes each row to classe_statistiques_bdd: the first row
 * for a player creates a record, and later rows are merged into it by Update. CreerRecompenses
 * then ranks the records with comparison delegates and filters, takes the top player of each
 * ranking, and passes the winners' ids and values to RecompensesJoueur. Most ranking methods sort
 * the shared list in place, so each result is read right after its call, before the next sort
 * reorders it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Data;
using System.Data.SqlServerCe;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Equipes;
using Transverse;
using Helper = Transverse.Helper;
using Transverse.Helper;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Championnats;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Statistics of one player, at first for a single DYN_stat row; after Update, an aggregate
    /// over several rows. Counters shown as double hold running means; shooting attempts and makes
    /// hold totals.
    /// </summary>
    public class classe_statistiques_bdd
    {
        public int match_id;
        public int id_joueur;
        /// <summary>
        /// A double, so that it can hold the running mean that Update keeps; the same applies to
        /// the other double statistics.
        /// </summary>
        public double minute;
        public double points;
        public int tir_tente;
        /// <summary>
        /// Shot attempts and makes, here and for free throws and three-pointers, are summed by
        /// Update rather than averaged.
        /// </summary>
        public int tir_reussi;
        public int trois_pts_tente;
        public int trois_pts_reussi;
        public int lf_tente;
        public int lf_reussi;
        public double rebond_def;
        public double rebond_off;
        public double contre;
        public double passe_decisive;
        public double interception;
        public double faute;
        public double faute_provoquee;
        public double balle_perdue;
        public double evaluation;
        public int id_equipe;
        public int id_championnat;
        public int coupe;
        public double cinq_majeur;
        /// <summary>
        /// Number of rows merged into this record. Because the query keeps only rows with minute
        /// &gt; 0, this counts matches in which the player was on the court. It is the threshold
        /// that the ranking methods compare with nb.
        /// </summary>
        public int nb_match;
        /// <summary>
        /// Composite score used to rank MVP-type awards. The defense score below is used for the
        /// best defender.
        /// </summary>
        public double noteMVP;
        public double noteDefense;
        /// <summary>
        /// Filled by the service lookups in the row constructor. It stays null in the parameterless
        /// constructor. Some filters check it for null before reading aptitudes.
        /// </summary>
        public Joueur _joueur;
        public Equipe _equipe;

        /// <summary>
        /// Builds a record from the current row of an open reader. The caller must already have
        /// called Read on it.
        /// </summary>
        public classe_statistiques_bdd(IDataReader r)
        {
            try
            {
                // An (int) cast unboxes the column value, so the column must hold an int. Any
                // other type throws InvalidCastException, which is caught and logged below. The
                // fields assigned up to that point keep their values.
                coupe = (int)r["coupe"];
                id_championnat = (int)r["id_championnat"];
                id_equipe = (int)r["id_equipe"];
                evaluation = (int)r["evaluation"];
                balle_perdue = (int)r["balle_perdue"];
                faute_provoquee = (int)r["faute_provoquee"];
                faute = (int)r["faute"];
                interception = (int)r["interception"];
                passe_decisive = (int)r["passe_decisive"];
                contre = (int)r["contre"];
                rebond_off = (int)r["rebond_off"];
                rebond_def = (int)r["rebond_def"];
                lf_reussi = (int)r["lf_reussi"];
                lf_tente = (int)r["lf_tente"];
                trois_pts_reussi = (int)r["trois_pts_reussi"];
                trois_pts_tente = (int)r["trois_pts_tente"];
                tir_reussi = (int)r["tir_reussi"];
                tir_tente = (int)r["tir_tente"];
                points = (int)r["points"];
                minute = (int)r["minute"];
                // Convert.ToInt32 also accepts other numeric column types, unlike the direct casts
                // around it.
                id_joueur = Convert.ToInt32(r["id_joueur"]);
                match_id = (int)r["match_id"];
                cinq_majeur = (int)r["cinq_majeur"];

                // A new object starts at 0, so this leaves nb_match at 1. Update's running-mean
                // formulas rely on this: they weight the current values by nb_match.
                nb_match++;
                // Example: 20 points and an evaluation of 15 give 20 × 0.55 + 15 = 26.
                noteMVP = points * 0.55 + evaluation;
                // Example: 2 interceptions, 1 block, 5 defensive rebounds and an evaluation of 15
                // give 2.4 + 1 + 1.5 + 3 = 7.9.
                noteDefense=interception*1.2+contre+0.3*rebond_def+0.2*evaluation;
                // The false argument is passed as-is to both services. GetMeilleursJoueursParNat,
                // GetMeilleursJeune and the NBA filters later read _joueur and _equipe without a
                // null check.
                _joueur = Joueurs_SVC.RechercherJoueurParId(id_joueur, false);
                _equipe = Equipes_SVC.RechercherEquipeParId(id_equipe, false);
            
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour le constructeur de classe_statitisques bdd,", ex);
            }
        }

        //constructeur pour union recompenses
        public classe_statistiques_bdd()
        {
            // An empty record with id_joueur 0. CreerRecompenses uses it as the default for awards
            // that the chosen branch does not fill, so those awards get player id 0.
            id_joueur = 0;
            id_equipe = 0;
            id_championnat = 0;
            match_id = 0;
            nb_match = 0;
        }

        /// <summary>
        /// Merges another row for the same player into this record. Averaged counters use mean =
        /// (mean × nb_match + value) / (nb_match + 1). Every formula reads the old nb_match, so the
        /// increment must stay at the end.
        /// </summary>
        public void Update(IDataReader r)
        {
            try
            {
                // The merged record spans several matches and competitions, so per-row identifiers
                // are reset to 0.
                coupe = 0;
                id_championnat = 0;
                // The team is taken from the latest row merged, not averaged.
                id_equipe = (int)r["id_equipe"];
                // Example: a mean evaluation of 10 over 2 matches plus a new row of 16 gives (10 ×
                // 2 + 16) / 3 = 12.
                evaluation = (evaluation * nb_match + (int)r["evaluation"])/(nb_match+1);
                balle_perdue = (balle_perdue * nb_match + (int)r["balle_perdue"]) / (nb_match + 1);
                faute_provoquee = (faute_provoquee * nb_match + (int)r["faute_provoquee"]) / (nb_match + 1);
                faute = (faute * nb_match + (int)r["faute"]) / (nb_match + 1);
                interception = (interception * nb_match + (int)r["interception"]) / (nb_match + 1);
                passe_decisive = (passe_decisive * nb_match + (int)r["passe_decisive"]) / (nb_match + 1);
                contre = (contre * nb_match + (int)r["contre"]) / (nb_match + 1);
                rebond_off = (rebond_off * nb_match + (int)r["rebond_off"]) / (nb_match + 1);
                rebond_def = (rebond_def * nb_match + (int)r["rebond_def"]) / (nb_match + 1);
                // Shooting counts are plain sums across matches, so they stay totals while points
                // and the other counters become per-match means.
                lf_reussi +=(int)r["lf_reussi"] ;
                lf_tente +=(int)r["lf_tente"];
                trois_pts_reussi += (int)r["trois_pts_reussi"] ;
                trois_pts_tente +=(int)r["trois_pts_tente"] ;
                tir_reussi += (int)r["tir_reussi"];
                tir_tente += (int)r["tir_tente"];
                points = (points * nb_match + (int)r["points"]) / (nb_match + 1);
                minute = (minute * nb_match + (int)r["minute"]) / (nb_match + 1);
                // With cinq_majeur values 1, 0, 0, 0, 0 the mean is 0.2, which passes the 0.22
                // limit in GetMeilleur6Homme.
                cinq_majeur = (cinq_majeur * nb_match + (int)r["cinq_majeur"]) / (nb_match + 1);
                match_id = 0;
                // The match's MVP score is built from this row's raw points and evaluation, then
                // folded into the running mean.
                noteMVP = (noteMVP * nb_match + ((int)r["points"] * 0.55 + (int)r["evaluation"])) / (nb_match + 1);
                // Same rule as noteMVP: the defense score is built from this row's interception,
                // contre, rebond_def and evaluation, and it must stay before nb_match++.
                noteDefense = (noteDefense * nb_match + ((int)r["interception"] * 1.2 + (int)r["contre"] + 0.3 * (int)r["rebond_def"] + 0.2 * (int)r["evaluation"])) / (nb_match + 1);
                
                // If a cast above throws, execution jumps to the catch before this line. Fields
                // already updated keep their new means, and nb_match does not grow.
                nb_match++;
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour update de classe_statitisques bdd,", ex);
            }
        }

    }
        /// <summary>
        /// Gathers the statistics of a list of matches into one record per player and selects award
        /// winners from them. All ranking methods work on the liste built once by the constructor.
        /// </summary>
        public class TriStatistiquesBDD
        {
            /// <summary>
            /// One record per player id. The constructor only adds an id when JoueurPresent does
            /// not find it. Sort calls in the Get methods reorder it in place.
            /// </summary>
            List<classe_statistiques_bdd> liste;
            List<CalendrierMatch> listecm;

            /// <summary>
            /// Reads every DYN_stat row of the given matches through the given connection and
            /// merges them per player. The list is created before the query, so after a failure it
            /// is an empty list, not null.
            /// </summary>
            public TriStatistiquesBDD(List<CalendrierMatch> listMatch,SqlCeConnection connev)
            {
                try
                {
                    listecm = listMatch;
                    liste = new List<classe_statistiques_bdd>();    
                    string sql;
                    // Builds an OR chain of match ids. For matches 12 and 15 the command becomes
                    // "SELECT * FROM DYN_stat WHERE minute>0 AND ( match_id=12 OR match_id=15)".
                    sql = "AND (";
                    for (int i1=0;i1<listMatch.Count;i1++)
                    {

                        if (i1 > 0)
                        {
                            sql += " OR ";
                        }
                        sql += " match_id=" + listMatch[i1].match_id;
                    }
                    sql += ")";
                    // The minute > 0 condition drops rows of players who did not play. As a
                    // result, nb_match counts only played matches.
                    IDbCommand cmdev1 = new SqlCeCommand("SELECT * FROM DYN_stat WHERE minute>0 "+sql, connev);
                    IDataReader readerev = cmdev1.ExecuteReader();
                    while (readerev.Read())
                    {
                        int idj = Convert.ToInt32(readerev["id_joueur"]);
                        // Linear lookup by player id; -1 means this is the player's first row.
                        int i = JoueurPresent(idj);
                        if (i > -1)
                        {

                            // The player already has a record, so this row is folded into its
                            // running means and totals.
                            liste[i].Update(readerev);
                        }
                        else
                        {
                            liste.Add(new classe_statistiques_bdd(readerev));
                        }
                    }
                    readerev.Dispose();
                }
                catch (Exception ex)
                {
                    Helper.Monitoring.Exception("Probleme dans TriStatistiquesBDD,", ex);
                }

            }



            /// <summary>
            /// Scans liste for the player id and returns the index of the last match, or -1.
            /// Because each id is added once, the last match is the only one. The scan is by id, so
            /// earlier sorts of liste do not affect it.
            /// </summary>
            public int JoueurPresent(int idj)
            {
                int idx = -1;
                for (int i1 = 0; i1 < liste.Count; i1++)
                {
                    if (liste[i1].id_joueur == idj)
                    {
                        idx = i1;
                    }
                }
                return idx;
            }

            /// <summary>
            /// Builds the award set for the loaded matches. type selects a season-wide ranking (3)
            /// or a competition ranking (0, 1, 2), and idl selects the championship rules. The
            /// result is null when no statistics were loaded or when any selection throws.
            /// </summary>
            public RecompensesJoueur CreerRecompenses(int idl, int type,int journee,int phase,int annee)
            {
                try
                {
                    // With no records, every [0] below would throw, so this returns null at once.
                    if (liste.Count > 0)
                    {
                        int nb = 0;

                        try
                        {
                            #region recompense
                            //recompense
                            classe_statistiques_bdd joueurEval = GetMeilleursEval()[0];
                            // Each of these methods sorts the same liste in place and returns it.
                            // Reading [0] right after each call keeps that ranking's leader before
                            // the next call re-sorts the list.
                            classe_statistiques_bdd joueurMarqueur = GetMeilleursMarqueurs()[0];
                            classe_statistiques_bdd joueurRebondeur = GetMeilleursRebondeur()[0];
                            classe_statistiques_bdd joueurPasseur = GetMeilleursPasseurs()[0];
                            classe_statistiques_bdd joueurInterception = GetMeilleursIntercepteur()[0];
                            classe_statistiques_bdd joueurContre = GetMeilleursContreurs()[0];
                            // Placeholders with id 0 for awards that only some branches fill. For
                            // example, joueurMVPEtranger stays id 0 for the Euro competitions.
                            classe_statistiques_bdd joueurDefenseur = new classe_statistiques_bdd();
                            classe_statistiques_bdd joueurMVPEtranger = new classe_statistiques_bdd();
                            classe_statistiques_bdd joueurJeune = new classe_statistiques_bdd();
                            classe_statistiques_bdd joueurMVP = new classe_statistiques_bdd();
                            classe_statistiques_bdd joueur6eHomme = new classe_statistiques_bdd();

#endregion

                            #region Meilleurs Joueurs
                            // In this branch nb is the minimum number of played matches a player
                            // needs in order to qualify. The value 15 is overwritten by every path
                            // below.
                            if (type == 3)
                            {

                                nb = 15;
                                if (idl == Championnats_CONSTANTES.ID_NBA) //nba
                                {
                                   // For the NBA, 55 played matches are required, and the
                                   // young-player award uses GetMeilleursJeuneNBA.
                                   nb=55;
                                   joueurMVP = GetMeilleursJoueurs(nb)[0];
                                   joueurJeune = GetMeilleursJeuneNBA(nb)[0];
                                }

                                else if (idl == Championnats_CONSTANTES.ID_EUROLEAGUE || idl == Championnats_CONSTANTES.ID_EUROCUP || idl == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                                {
         
                                        // The match threshold depends on the European competition:
                                        // 20, 6 or 6.
                                        if (idl == Championnats_CONSTANTES.ID_EUROLEAGUE)
                                        {
                                            nb = 20;
                                        }
                                        else if (idl == Championnats_CONSTANTES.ID_EUROCUP)
                                        {
                                            nb = 6;
                                        }
                                        else if (idl == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                                        {
                                            nb = 6;
                                        }

                                        joueurMVP = GetMeilleursJoueurs(nb)[0];
                                        List<classe_statistiques_bdd> liste1 = GetMeilleursJoueurs(nb);
                                        // Lowers the threshold one match at a time until someone
                                        // qualifies. At nb = 0, GetMeilleursJoueurs returns the
                                        // whole liste, which is non-empty here, so the loop ends.
                                        // GetMeilleursJoueurs never returns null, so the null test
                                        // never stops it.
                                        while (liste1 != null && liste1.Count == 0)
                                        {
                                        nb--;
                                        liste1 =  GetMeilleursJoueurs(nb);
                                        }
                                        joueurJeune = liste1[0];
                                }
                                    else
                                        {
                                        // Other championships require half their number of teams,
                                        // using integer division: 18 teams give 9 matches.
                                        nb = Convert.ToInt32(Championnats_SVC.RechercherChampionnatParId(idl, false).ListEquipes.Count / 2);
                                        joueurJeune = GetMeilleursJeune(nb)[0];
                                        // true keeps players whose nationality equals the
                                        // championship's country. false on the next line keeps all
                                        // others, for the foreign MVP.
                                        joueurMVP = GetMeilleursJoueursParNat(Championnats_SVC.RechercherChampionnatParId(idl, false).championnats_pays, true, nb)[0];
                                        joueurMVPEtranger = GetMeilleursJoueursParNat(Championnats_SVC.RechercherChampionnatParId(idl, false).championnats_pays, false, nb)[0];
                                        }
                                // Both awards use the threshold set by the branch above.
                                joueur6eHomme = GetMeilleur6Homme(nb)[0];
                                joueurDefenseur = GetMeilleursDefenseurs(nb)[0];
                            }
                            else //meilleurs joueurs sur une compet
                            {
                                // For types 0 and 1 there is no match threshold, so nb = 0 and the
                                // MVP ranking covers the whole liste. Type 2 requires 2 matches.
                                // Any other type keeps nb = 0.
                                if (type == 0 || type == 1)
                                {
                                    nb = 0;
                                }
                                else if(type==2)
                                {
                                    nb = 2;
                                }

                                if (idl == Championnats_CONSTANTES.ID_NBA)
                                {
                                    // For the NBA, two MVPs are taken: conference 0 fills
                                    // joueurMVP and conference 1 fills joueurMVPEtranger.
                                    joueurMVP = GetMeilleursJoueursNBAOuest(nb)[0];
                                    joueurMVPEtranger = GetMeilleursJoueursNBAEst(nb)[0];
                                }
                                else if (idl == Championnats_CONSTANTES.ID_EUROLEAGUE || idl == Championnats_CONSTANTES.ID_EUROCUP || idl == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                                {
                                    joueurMVP= GetMeilleursJoueurs(nb)[0];
                                }
                                else
                                {
                                    joueurMVP = GetMeilleursJoueurs(nb)[0];
                                }
                            
                            }

                            #endregion

                            //5 Majeur
                            int[] cinqmajeur = GetMeilleurs5(nb);

                            //recompenses
                            RecompensesJoueur recompenses = new RecompensesJoueur(idl, type, journee, phase, annee,joueurEval.id_joueur,
                                joueurEval.evaluation, joueurPasseur.id_joueur, joueurPasseur.passe_decisive,
                                joueurMarqueur.id_joueur, joueurMarqueur.points, joueurRebondeur.id_joueur, joueurRebondeur.rebond_def + joueurRebondeur.rebond_off,
                                joueurInterception.id_joueur, joueurInterception.interception, joueurContre.id_joueur, joueurContre.contre, joueurMVP.id_joueur,
                                joueurDefenseur.id_joueur, joueurJeune.id_joueur, joueurMVPEtranger.id_joueur, joueur6eHomme.id_joueur,
                                cinqmajeur[0],cinqmajeur[1],cinqmajeur[2],cinqmajeur[3],cinqmajeur[4],cinqmajeur[5],cinqmajeur[6],cinqmajeur[7],cinqmajeur[8],cinqmajeur[9],
                                cinqmajeur[10],cinqmajeur[11],cinqmajeur[12],cinqmajeur[13],cinqmajeur[14]);

                            // Rebounds are passed as the total of defensive and offensive means,
                            // and the fifteen cinqmajeur slots come from three groups of five ids.
                            return recompenses;
                        }
                        catch
                        {
                            // Reached when a selection throws, for example when [0] is read on an
                            // empty filtered list. It returns null without logging.
                            return null;
                           
                        }
                    }
                    else
                    {
                        // No statistics were loaded for the matches.
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    Helper.Monitoring.Exception("Probleme pour générer les récompenses,", ex);
                    return null;
                }
            }

            /// <summary>
            /// Negating CompareTo turns an ascending comparison into a descending one, so the
            /// highest value sorts first. List.Sort is not stable, so the order of equal values is
            /// not fixed.
            /// </summary>
            public static Comparison<classe_statistiques_bdd> TrierJoueursParPointsDesc = delegate(classe_statistiques_bdd p1, classe_statistiques_bdd p2)
            {
                return -1 * p1.points.CompareTo(p2.points);
            };

            public static Comparison<classe_statistiques_bdd> TrierJoueursParPdDesc = delegate(classe_statistiques_bdd p1, classe_statistiques_bdd p2)
            {
                return -1 * p1.passe_decisive.CompareTo(p2.passe_decisive);
            };

            public static Comparison<classe_statistiques_bdd> TrierJoueursParRebondsDesc = delegate(classe_statistiques_bdd p1, classe_statistiques_bdd p2)
            {
                // Ranks on total rebounds, defensive plus offensive.
                return -1 * (p1.rebond_def + p1.rebond_off).CompareTo(p2.rebond_def + p2.rebond_off);
            };

            public static Comparison<classe_statistiques_bdd> TrierJoueursParEvalDesc = delegate(classe_statistiques_bdd p1, classe_statistiques_bdd p2)
            {
                return -1 * p1.evaluation.CompareTo(p2.evaluation);
            };

            public static Comparison<classe_statistiques_bdd> TrierJoueursParContreDesc = delegate(classe_statistiques_bdd p1, classe_statistiques_bdd p2)
            {
                return -1 * p1.contre.CompareTo(p2.contre);
            };

            public static Comparison<classe_statistiques_bdd> TrierJoueursParInterceptionsDesc = delegate(classe_statistiques_bdd p1, classe_statistiques_bdd p2)
            {
                return -1 * p1.interception.CompareTo(p2.interception);
            };

            public static Comparison<classe_statistiques_bdd> TrierJoueursParBPDesc = delegate(classe_statistiques_bdd p1, classe_statistiques_bdd p2)
            {
                return -1 * p1.balle_perdue.CompareTo(p2.balle_perdue);
            };

            /// <summary>
            /// Used by every MVP-type ranking, including the position, age, nationality, conference
            /// and sixth-man filters.
            /// </summary>
            public static Comparison<classe_statistiques_bdd> TrierJoueursParMVPDesc = delegate(classe_statistiques_bdd p1, classe_statistiques_bdd p2)
            {
                return -1 * p1.noteMVP.CompareTo(p2.noteMVP);
            };

            public static Comparison<classe_statistiques_bdd> TrierJoueursParDefenseDesc = delegate(classe_statistiques_bdd p1, classe_statistiques_bdd p2)
            {
                return -1 * p1.noteDefense.CompareTo(p2.noteDefense);
            };

            /// <summary>
            /// Sorts the shared liste and returns that same list, not a copy, so a caller sees it
            /// reordered by any later sort.
            /// </summary>
            public List<classe_statistiques_bdd> GetMeilleursMarqueurs()
            {
                liste.Sort(TrierJoueursParPointsDesc);
                return liste;
            }

            public List<classe_statistiques_bdd> GetMeilleursEval()
            {
                liste.Sort(TrierJoueursParEvalDesc);
                return liste;
            }

            public List<classe_statistiques_bdd> GetMeilleursPasseurs()
            {
                liste.Sort(TrierJoueursParPdDesc);
                return liste;
            }

            public List<classe_statistiques_bdd> GetMeilleursContreurs()
            {
                liste.Sort(TrierJoueursParContreDesc);
                return liste;
            }

            /// <summary>
            /// Puts the player with the highest turnover mean first.
            /// </summary>
            public List<classe_statistiques_bdd> GetMeilleursBP()
            {
                liste.Sort(TrierJoueursParBPDesc);
                return liste;
            }

            public List<classe_statistiques_bdd> GetMeilleursRebondeur()
            {
                liste.Sort(TrierJoueursParRebondsDesc);
                return liste;
            }

            public List<classe_statistiques_bdd> GetMeilleursIntercepteur()
            {
                liste.Sort(TrierJoueursParInterceptionsDesc);
                return liste;
            }

            /// <summary>
            /// With nb = 0, sorts and returns the shared liste itself. Otherwise, returns a new
            /// list of players with at least nb played matches, so sorting it leaves liste
            /// unchanged.
            /// </summary>
            public List<classe_statistiques_bdd> GetMeilleursJoueurs(int nb)
            {
                if (nb == 0)
                {
                    liste.Sort(TrierJoueursParMVPDesc);
                    return liste;
                }
                else
                {
                    // The filtered list can be empty when no one reaches nb matches. Callers that
                    // read [0] then throw.
                    List<classe_statistiques_bdd> liste1 = new List<classe_statistiques_bdd>();
                    for (int i1 = 0; i1 < liste.Count; i1++)
                    {
                        if (liste[i1].nb_match >= nb)
                        {
                            liste1.Add(liste[i1]);
                        }
                    }
                    liste1.Sort(TrierJoueursParMVPDesc);
                    return liste1;
                }
            }

            /// <summary>
            /// Same shape as GetMeilleursJoueurs, ranked by noteDefense.
            /// </summary>
            public List<classe_statistiques_bdd> GetMeilleursDefenseurs(int nb)
            {
                if (nb == 0)
                {
                    liste.Sort(TrierJoueursParDefenseDesc);
                    return liste;
                }
                else
                {
                    List<classe_statistiques_bdd> liste1 = new List<classe_statistiques_bdd>();
                    for (int i1 = 0; i1 < liste.Count; i1++)
                    {
                        if (liste[i1].nb_match >= nb)
                        {
                            liste1.Add(liste[i1]);
                        }
                    }
                    liste1.Sort(TrierJoueursParDefenseDesc);
                    return liste1;
                }
            }

            /// <summary>
            /// Keeps qualifying players with an aptitude of at least 80 as meneur, arriere or
            /// ailier. A player can also qualify in GetMeilleursInterieurs, which is why
            /// GetMeilleurs5 checks for ids already placed.
            /// </summary>
            public List<classe_statistiques_bdd> GetMeilleursExterieurs(int nb)
            {

                List<classe_statistiques_bdd> liste1 = new List<classe_statistiques_bdd>();
                for (int i1 = 0; i1 < liste.Count; i1++)
                {
                    // Records whose player lookup returned null are skipped here before the
                    // aptitudes are read.
                    if(liste[i1]._joueur!=null && liste[i1].nb_match >= nb)
                    {
                        if (liste[i1]._joueur.Aptitudes.Aptitude_meneur >= 80 || liste[i1]._joueur.Aptitudes.Aptitude_arriere >= 80 || liste[i1]._joueur.Aptitudes.Aptitude_ailier >= 80)
                        {
                            liste1.Add(liste[i1]);
                        }
                    }
                }
                liste1.Sort(TrierJoueursParMVPDesc);
                return liste1;

            }

            /// <summary>
            /// Keeps qualifying players with an aptitude of at least 80 as interieur or pivot,
            /// ranked by noteMVP.
            /// </summary>
            public List<classe_statistiques_bdd> GetMeilleursInterieurs(int nb)
            {
                    List<classe_statistiques_bdd> liste1 = new List<classe_statistiques_bdd>();
                    for (int i1 = 0; i1 < liste.Count; i1++)
                    {
                        if (liste[i1]._joueur != null && liste[i1].nb_match >= nb)
                        {
                            if (liste[i1]._joueur.Aptitudes.Aptitude_interieur >= 80 || liste[i1]._joueur.Aptitudes.Aptitude_pivot >= 80)
                            {
                                liste1.Add(liste[i1]);
                            }
                        }
                    }
                    liste1.Sort(TrierJoueursParMVPDesc);
                    return liste1;
               
            }

            /// <summary>
            /// Sixth-man candidates: players whose cinq_majeur mean is at most 0.22 and who reach
            /// nb matches, ranked by noteMVP.
            /// </summary>
            public List<classe_statistiques_bdd> GetMeilleur6Homme(int nb)
            {
                    List<classe_statistiques_bdd> liste1 = new List<classe_statistiques_bdd>();
                    for (int i1 = 0; i1 < liste.Count; i1++)
                    {
                        if (liste[i1].cinq_majeur <= 0.22 && liste[i1].nb_match >= nb)
                        {
                             liste1.Add(liste[i1]);
                        }
                    }
                    liste1.Sort(TrierJoueursParMVPDesc);
                    return liste1;
            }

            /// <summary>
            /// p chooses between players of nationality nat (true) and all other players (false).
            /// Both keep only those with at least nb matches, and both are ranked by noteMVP.
            /// </summary>
            public List<classe_statistiques_bdd> GetMeilleursJoueursParNat(int nat,bool p, int nb)
            {
                    List<classe_statistiques_bdd> liste1 = new List<classe_statistiques_bdd>();
                    for (int i1 = 0; i1 < liste.Count; i1++)
                    {
                        if (liste[i1].nb_match >= nb)
                        {
                            if (p && liste[i1]._joueur.EtatCivil.Nationalite == nat)
                            {
                                liste1.Add(liste[i1]);
                            }
                            else if(!p && liste[i1]._joueur.EtatCivil.Nationalite != nat)
                            {
                                liste1.Add(liste[i1]);
                            }
                        }
                    }
                    liste1.Sort(TrierJoueursParMVPDesc);
                    return liste1;
            }

            /// <summary>
            /// Players aged 23 or less with at least nb matches, ranked by noteMVP.
            /// </summary>
            public List<classe_statistiques_bdd> GetMeilleursJeune(int nb)
            {
                    List<classe_statistiques_bdd> liste1 = new List<classe_statistiques_bdd>();
                    for (int i1 = 0; i1 < liste.Count; i1++)
                    {
                        if (liste[i1]._joueur.EtatCivil.Age <= 23 && liste[i1].nb_match >= nb)
                        {
                            {
                                liste1.Add(liste[i1]);
                            }
                        }
                    }
                    liste1.Sort(TrierJoueursParMVPDesc);
                    return liste1;
            }

            /// <summary>
            /// Players whose team has conference 1 and at least nb matches, ranked by noteMVP.
            /// </summary>
            private List<classe_statistiques_bdd> GetMeilleursJoueursNBAEst(int nb)
            {
                    List<classe_statistiques_bdd> liste1 = new List<classe_statistiques_bdd>();
                    for (int i1 = 0; i1 < liste.Count; i1++)
                    {
                        if (liste[i1]._equipe.conference == 1 && liste[i1].nb_match >= nb)
                        {
                            liste1.Add(liste[i1]);
                        }
                    }
                    liste1.Sort(TrierJoueursParMVPDesc);
                    return liste1;
            }

            /// <summary>
            /// Players whose team has conference 0 and at least nb matches, ranked by noteMVP.
            /// </summary>
            private List<classe_statistiques_bdd> GetMeilleursJoueursNBAOuest(int nb)
            {
                    List<classe_statistiques_bdd> liste1 = new List<classe_statistiques_bdd>();
                    for (int i1 = 0; i1 < liste.Count; i1++)
                    {
                        if (liste[i1]._equipe.conference == 0 && liste[i1].nb_match >= nb)
                        {
                            liste1.Add(liste[i1]);
                        }
                    }
                    liste1.Sort(TrierJoueursParMVPDesc);
                    return liste1;
            }

            /// <summary>
            /// Linear search for idj in the array. GetMeilleurs5 uses it to avoid placing a player
            /// twice.
            /// </summary>
            private bool IsPresent(int[] tableau, int idj)
            {
                if(tableau.Length>0)
                for (int i1 = 0; i1 < tableau.Length; i1++)
                {
                    if (tableau[i1] == idj)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Fills 15 ids as three groups of five: slots c to c + 2 come from the exterior
            /// ranking and slots c + 3 and c + 4 from the interior ranking, with c = 0, 5, 10.
            /// Slots left unfilled stay 0.
            /// </summary>
            public int[] GetMeilleurs5(int nb)
            {
                try
                {
                    List<classe_statistiques_bdd> liste1 = GetMeilleursExterieurs(nb);
                    List<classe_statistiques_bdd> liste2 = GetMeilleursInterieurs(nb);
                    // A new int array starts at zeros, so every slot not filled below is returned
                    // as 0.
                    int[] idj = new int[15];
                    int c = 0;
                    int tE = 0;
                    int tI = 0;
                    // Three groups need 9 exterior and 6 interior players. This check asks for 15
                    // and 10, which leaves room for the players that the duplicate skipping passes
                    // over.
                    if (liste1.Count >= 15 && liste2.Count >= 10)
                    {
                        // tE and tI are not reset between groups. Each group therefore continues
                        // from the next unused rank, and the groups come out in descending ranking
                        // order.
                        for (; c < 15; c = c + 5)
                        {

                            // If skipping duplicates moves a cursor past the end of its list, the
                            // indexer throws. The empty catch then leaves the rest of that group
                            // at 0, and the loop moves on to the next group.
                            try
                            {


                                // Skips players already placed, for example a player who appears
                                // in both the exterior and interior rankings.
                                while (IsPresent(idj, liste1[tE].id_joueur)) { tE++; }
                                idj[c] = liste1[tE].id_joueur; tE++;
                                while (IsPresent(idj, liste1[tE].id_joueur)) { tE++; }
                                idj[c + 1] = liste1[tE].id_joueur; tE++;
                                while (IsPresent(idj, liste1[tE].id_joueur)) { tE++; }
                                idj[c + 2] = liste1[tE].id_joueur; tE++;

                                // The interior cursor tI advances independently of tE, with the
                                // same duplicate skipping.
                                while (IsPresent(idj, liste2[tI].id_joueur)) { tI++; }
                                idj[c + 3] = liste2[tI].id_joueur; tI++;
                                while (IsPresent(idj, liste2[tI].id_joueur)) { tI++; }
                                idj[c + 4] = liste2[tI].id_joueur; tI++;
                            }
                            catch 
                            {
                               
                            }
                        }
                    }

                    // Returns the ids in group order: slots 0 to 4, then 5 to 9, then 10 to 14.
                    return idj;
                }
                catch (Exception ex)
                {
                    // Logs the failure. The return at the end of this block is a fresh array, so
                    // the caller gets 15 zeros.
                    Helper.Monitoring.Exception("Probleme pour récupérer les meilleurs 5 classe statistiques bdd,", ex);
                    List<classe_statistiques_bdd> liste1 = GetMeilleursExterieurs(nb);
                    List<classe_statistiques_bdd> liste2 = GetMeilleursInterieurs(nb);
                    int[] idj = new int[15];
                    int c = 0;
                    int tE = 0;
                    int tI = 0;
                    if (liste1.Count >= 15 && liste2.Count >= 10)
                    {
                        for (; c < 15; c = c + 5)
                        {

                            try
                            {


                                while (IsPresent(idj, liste1[tE].id_joueur)) { tE++; }
                                idj[c] = liste1[tE].id_joueur; tE++;
                                while (IsPresent(idj, liste1[tE].id_joueur)) { tE++; }
                                idj[c + 1] = liste1[tE].id_joueur; tE++;
                                while (IsPresent(idj, liste1[tE].id_joueur)) { tE++; }
                                idj[c + 2] = liste1[tE].id_joueur; tE++;

                                while (IsPresent(idj, liste2[tI].id_joueur)) { tI++; }
                                idj[c + 3] = liste2[tI].id_joueur; tI++;
                                while (IsPresent(idj, liste2[tI].id_joueur)) { tI++; }
                                idj[c + 4] = liste2[tI].id_joueur; tI++;
                            }
                            catch
                            {

                            }
                        }
                    }

                    return new int[15];
                }
            }

            /// <summary>
            /// NBA young-player candidates: players with 0 seasons in the NBA and at least nb
            /// matches, ranked by noteMVP.
            /// </summary>
            public List<classe_statistiques_bdd> GetMeilleursJeuneNBA(int nb)
            {
                List<classe_statistiques_bdd> liste1 = new List<classe_statistiques_bdd>();
                for (int i1 = 0; i1 < liste.Count; i1++)
                {
                    if (liste[i1]._joueur.EtatCivil.Nb_annee_nba == 0 && liste[i1].nb_match >= nb)
                    {
                        {
                            liste1.Add(liste[i1]);
                        }
                    }
                }
                liste1.Sort(TrierJoueursParMVPDesc);
                return liste1;
            }
    }

}

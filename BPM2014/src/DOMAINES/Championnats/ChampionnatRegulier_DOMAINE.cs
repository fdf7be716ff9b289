/*
 * Builds and runs a league season over a SQL Server Compact database. CreerCalendrierChampionnat
 * draws a shuffled round-robin schedule for a championship, copies each match into its linked
 * espoir championship when there is one, and then fills the standings. During the season,
 * FinMatchRegulier adds each finished regular match to the win and loss tallies, and DoClassement
 * rewrites positions from points and breaks ties on head-to-head results. Playoffs takes the round
 * just finished: 0 creates the first round from the standings, a later round pairs the winners of
 * adjacent series, and once one team is left it writes the final ranking, trophies and awards.
 * Series are tracked through DYN_playoff_correspondance rows keyed by championship, round, series
 * index (idm) and season start year. VerifierPlay, reached through AvancerVirerPlayoff, deletes a
 * series' unplayed games once one side has enough wins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using WELVIVO;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using BPM2014.DAO;
using BPM2014.DAO.Calendriers;
using BPM2014.DAO.Championnats;
using BPM2014.DOMAINES;
using System.Linq;
using BPM2014.DAO.Classements;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Equipes;
using Transverse.Helper;


namespace BPM2014.DOMAINES.Championnats
{
    /// <summary>
    /// All members are static and the class keeps no state of its own. Apart from getClassement,
    /// each method wraps its main work in a try/catch that logs through Monitoring.Exception
    /// instead of rethrowing, so callers get no failure signal.
    /// </summary>
    public class ChampionnatRegulier_DOMAINE
    {

        #region Creation des calendriers

        /// <summary>
        /// Generates the regular-season calendar for championship id. A random team order goes into
        /// a circle-method round robin, repeated regles.match_nb times, and each pairing gets a
        /// date, is persisted and is copied into the linked espoir championship. The last pass also
        /// schedules the end-of-regular-season event and resets the progress row, and the standings
        /// are filled afterwards. An error while persisting one match is logged and the loop goes
        /// on to the next pairing. Any other error ends the method at that point, skipping
        /// everything after it, including SaveChangesCurrent.
        /// </summary>
        public static void CreerCalendrierChampionnat(int id)
        {
            try
            {
                Championnat c = null;
                // The returned championship supplies the id, country, rules (start date, match_nb)
                // and IdChampionnatEspoir used below. A null result throws at the first member
                // access and is logged by the outer catch.
                c = Championnats_SVC.RechercherChampionnatParId(id, false);
                // This connection runs the team count, the progress updates and
                // RemplirListeEquipe. Match inserts go through Calendrier_DAO instead.
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();
                Random rand = new Random();

                int id_champ = 0;
                DateTime date2 = new DateTime();
                DateTime date = new DateTime();
                DateTime datefin = new DateTime();
                DateTime datefinchamp = new DateTime();


                // je vais chercher les informations de la recherche
                id_champ = c.id;
                // The championship's country is passed into every CalendrierMatch created below,
                // including the espoir copies.
                int pays = c.championnats_pays;

                //on envoi la news de la ligue
                Championnats_SVC.envoyerInformationLigue(Memoire.Partie.Partie_Memoire.DateActuelle, id_champ, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, false);

                // One DAO instance persists every regular and espoir match of the season.
                Calendrier_DAO calendrierDAO = new Calendrier_DAO();

                //On va chercher la date de début du championnat 
                date = c.regles.debut_championnat;
                // Rolls the stored start date forward one year at a time until its year reaches
                // the current game year, keeping month and day. Example: a start three years
                // behind the game year moves forward three years. A start year already ahead of
                // the game year is left unchanged.
                while (date.Year < Memoire.Partie.Partie_Memoire.DateActuelle.Year)
                {
                    date = date.AddYears(1);
                }

                // et on ajoute un evenement. c'est un bonus de pronostic , surtout pour le nouvel an quand il n'y a pas de match
                date = date.AddDays(-7);
                // The Pronostic event is placed one week before the season start, and the date is
                // restored right after so the schedule below still counts from the start date.
                Evenements_SVC.AjouterEvenement(0, date.Day, date.Month, date.Year, new BPM2014.Metier.Evenements.Pronostic(), id_champ, 0, 0, 0, 0, 0, 0, 0, 0, "");
                date = date.AddDays(7);


                // Number of passes through the full round robin. Each pass plays every pairing
                // once, and the home side of the rotating pairs flips from one pass to the next.
                int nbTour = c.regles.match_nb;//nombre de match a faire par equipe
                // The team count comes from DYN_equipe, while the ids used for pairing come from
                // RechercherEquipesIdParChampionnat. The list padding below compares the two.
                SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_equipe WHERE championnat_id=" + id_champ + "", conn);
                int nb_equipe = Convert.ToInt32(cmd.ExecuteScalar()); //Nb d'equipe
                //la variable taille_champ represente le nombre de match par journée
                //Si c'est impair , taille_champ++
                int taille_champ = nb_equipe / 2;
                // Circle method: with an even count n, n - 1 matchdays give every team one game
                // against each other team. Championship 42 is forced to 30 matchdays per pass, or
                // 31 when its team count is odd, whatever its size.
                int nbj_champ = nb_equipe - 1;
                //Je teste si c'est la 1ere division
                if (c.id == 42)
                    nbj_champ = 30;

                // An odd count gets a phantom slot so the circle method works on an even count;
                // pairings against it are dropped later. Example: 9 teams become 10 slots, with 5
                // pairs per matchday and 9 matchdays, and one team sits out each matchday.
                if (nb_equipe % 2 != 0)
                {
                    taille_champ++;
                    nbj_champ++;
                    nb_equipe++;
                }
                // nbSoiree counts the evening matchdays scheduled so far. It is not reset between
                // passes, so soireeMax caps the whole season, not each pass.
                int nbSoiree = 0; // j'en ai besoin pour les calculs de day
                int soireeMax = 0;

                // Evening matchdays are allowed only above 12 slots. nb_equipe is even at this
                // point, so the cap works out as 14 → 1, 16 → 3, 18 → 5, 20 → 6 and more than 20 →
                // 7; 12 or fewer gives 0.
                if (nb_equipe > 12)
                {
                    soireeMax = 5;
                    if (nb_equipe == 14)
                        soireeMax = 1;
                    if (nb_equipe == 16)
                        soireeMax = 3;
                    if (nb_equipe == 18)
                        soireeMax = 5;
                    if (nb_equipe == 20)
                        soireeMax = 6;
                    if (nb_equipe > 20)
                        soireeMax = 7;
                }

                // tour is 1-based. Besides counting passes, it feeds the idm numbering and the
                // home/away parity below.
                int tour = 1;


                // je recupere le premier samedi a partir de la date de début
                date2 = date;
                // date2 is the first Saturday on or after the start date, or the start date itself
                // when that is a Saturday.
                while (date2.DayOfWeek != DayOfWeek.Saturday)
                    date2 = date2.AddDays(1);

                List<int> liste_equipes = new List<int>();
                // The team ids are shuffled with rand, so the pairing order, and with it who meets
                // whom on which matchday, changes with each generation.
                liste_equipes = Championnats_DOMAINE.RechercherEquipesIdParChampionnat(id_champ).OrderBy(q => rand.Next()).ToList();


                // The 0 inserted at index 0 makes the list 1-based to match the formulas below.
                // For an odd team count one more 0 is appended as the phantom opponent. Example: 9
                // teams give 10 entries after the insert; nb_equipe is now 10, so 11 entries are
                // needed and a 0 is added.
                liste_equipes.Insert(0, 0);
                if (nb_equipe + 1 != liste_equipes.Count)
                    liste_equipes.Add(0);

                //s'il n'y a pas 2 équipes c'est que le championnat N'EST PAS prêt.

                if (taille_champ > 0)
                {
                    // The block runs only when taille_champ is above 0. With no teams nothing is
                    // scheduled; a single team is only paired with 0 entries, which are skipped.
                    // The working date starts at 01:00 on date2, and that hour is kept through
                    // every AddDays below.
                    date = new DateTime(date2.Year, date2.Month, date2.Day, 1, 0, 0);
                    // pour le nb de tours au championnats
                    while (tour <= nbTour)
                    {
                        // je sauvegarde la premiere equipe du tour
                        int valeur_tour1 = liste_equipes[1];

                        // Each j is one matchday of the current pass. Its date comes from the
                        // previous matchday's date, which carries over between passes, so each
                        // pass continues after the previous one.
                        for (int j = 1; j <= nbj_champ; j++)
                        {
                            // Every fifth matchday (j = 5, 10, 15, ...) is an evening round two
                            // days after the previous date while the season cap allows; otherwise
                            // the date moves to the next Saturday strictly after the previous one.
                            // From a Saturday, an evening round lands on a Monday, and the next
                            // matchday returns to Saturday. Example with 20 teams (19 matchdays,
                            // cap 6): evening rounds fall on j = 5, 10 and 15 of the first two
                            // passes and none after.
                            if (j % 5 == 0 && nbSoiree < soireeMax)
                            {
                                date = date.AddDays(2);
                                nbSoiree++;

                            }
                            else
                            {
                                date = date.AddDays(1);
                                while (date.DayOfWeek != DayOfWeek.Saturday)
                                    date = date.AddDays(1);

                            }
                            //Ici on crée un décalage pour ne pas jouer 2 matchs a une date trop rapprochée. (12 jours mini). 
                            //En effet l'etablissement du calendrier étant arbitraire en championnat FF. Pour etre plus réaliste j'espace les dates de matchs de 12 jours minimum chez moi et chez l'adversaire
                            //en effet selon l'ordre des journées on se retrouve parfois dans un cas où on joue un match le samedi. Puis un match le vendredi ou lundi. Ce qui n'est pas assez réaliste.


                            //il y avait des matchs attribues au 20 déc de l'année courante donc je teste avec 2 dates, le 20 dec de l'annee actuelle et le 2 janvier
                            DateTime datetest1 = new DateTime(frmSaisiesBoutons.date_annee, 12, 20);
                            DateTime datetest2 = new DateTime(frmSaisiesBoutons.date_annee + 1, 1, 02);
                            // Pushes the matchday a week at a time until it falls outside the
                            // window from 20 December of frmSaisiesBoutons.date_annee to 2 January
                            // of the next year. Both bounds are strict against midnight while the
                            // matchday carries 01:00, so 20 December at 01:00 is moved but 2
                            // January at 01:00 is not. Because the moved date carries over, every
                            // later matchday shifts with it.
                            while (datetest1 < date && datetest2 > date)
                            {
                                date = date.AddDays(7);
                            }

                            // Circle-method rotation: slot 1 is fixed and slots 2 to n rotate. For
                            // matchday j, tab_points[aa] takes slot aa + j, wrapped back by n - 1
                            // once it passes n, and bb keeps the last slot read. Example with n =
                            // 4 and j = 1: slots 2 and 3 fill tab_points[1] and [2], and bb = 3.
                            int valeur_debuttour = nb_equipe / 2 + 1;
                            int[] tab_points = new int[valeur_debuttour];
                            tab_points[0] = 0;
                            int aa = 1;
                            int bb = 0;
                            while (aa <= nb_equipe / 2)
                            {
                                int cc = aa + j;
                                // Example of the wrap with n = 4 and j = 3: aa = 2 gives slot 5,
                                // which becomes 5 - 3 = 2.
                                if (cc > nb_equipe)
                                    cc -= (nb_equipe - 1);
                                tab_points[aa] = liste_equipes[cc];
                                bb = cc;
                                aa++;
                            }


                            // Pairs are built from the last tab_points entry down to the first.
                            // For dd above 1 the partner is the slot ee steps after bb, wrapped
                            // the same way; for dd = 1 it is the fixed slot 1. With n = 4: j = 1
                            // gives 4-3 and 1-2, j = 2 gives 2-4 and 1-3, and j = 3 gives 3-2 and
                            // 1-4, so three matchdays cover all six pairings.
                            int dd = nb_equipe / 2;
                            int ee = 1;
                            for (; dd >= 1; dd--)
                            {
                                ee = (nb_equipe / 2) - dd + 1;
                                int valdebut = 0;
                                if (dd == 1)
                                {
                                    valdebut = liste_equipes[1];
                                }
                                else
                                {
                                    int temp_valeur_debuttour = 0;
                                    // Example with n = 4 and j = 2: bb = 4 and ee = 1 give 5,
                                    // which wraps to slot 2, so slot 2 meets tab_points[2], which
                                    // holds slot 4.
                                    if (bb + ee > nb_equipe)
                                        temp_valeur_debuttour = bb + ee - (nb_equipe - 1);
                                    else
                                        temp_valeur_debuttour = bb + ee;
                                    valdebut = liste_equipes[temp_valeur_debuttour];
                                }
                                int valfin = tab_points[dd];

                                int ec1 = 0;
                                int ec2 = 0;
                                //Si c'est le premier tour, il faut alterner domicile - exterieur
                                if (dd == 1)
                                {
                                    // si j est pair, je met valfin en 1 et valdebut en 2
                                    switch (j % 2)
                                    {
                                        // The fixed team's pairing alternates by matchday alone:
                                        // on even j the rotating team hosts, on odd j the fixed
                                        // team hosts. Unlike the other pairs, it does not change
                                        // with tour.
                                        case 0:
                                            ec1 = valfin;
                                            ec2 = valdebut;
                                            break;
                                        case 1:
                                            ec1 = valdebut;
                                            ec2 = valfin;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Other pairs use the parity of dd + tour - 1, so neighbouring
                                    // pairs on a matchday alternate hosts and every such pairing
                                    // swaps home and away from one pass to the next. Example: dd =
                                    // 2 gives 0 in pass 1, so the tab_points team hosts; in pass 2
                                    // it gives 1 and the other team hosts.
                                    switch ((dd + tour - 1) % 2)
                                    {
                                        case 0:
                                            ec1 = valfin;
                                            ec2 = valdebut;
                                            break;
                                        case 1:
                                            ec1 = valdebut;
                                            ec2 = valfin;
                                            break;
                                    }

                                }
                                // A pairing with team 0, from the 1-based placeholder or the
                                // odd-count phantom, is a bye: nothing is stored and that team is
                                // idle on this matchday.
                                if (ec2 <= 0 || ec1 <= 0) continue;


                                DateTime datedecalee = new DateTime();
                                // The time of day is stripped before DecalerMatch, and its
                                // returned date is the one stored. The loop's own date is not
                                // replaced by it, so the next matchday is still counted from the
                                // unshifted date.
                                DateTime datemodified = new DateTime(date.Year, date.Month, date.Day); //par précaution, je modifie une seule fois la date reference
                                datedecalee = MemoireService.DecalerMatch(id_champ, ec1, ec2, datemodified, 0, 1);

                                // datefinchamp keeps the latest stored match date over all passes.
                                // It starts at DateTime's default minimum value, so the first real
                                // match date replaces it.
                                if (datefinchamp.CompareTo(datedecalee) < 0)
                                    datefinchamp = datedecalee;


                                try
                                {
                                    // idm numbers matches across the whole season: matchday j of
                                    // pass tour gets j + (tour - 1) * nbj_champ. Example: with 19
                                    // matchdays per pass, matchday 3 of pass 2 gets 3 + 19 = 22.
                                    int idm = j + (tour - 1) * nbj_champ;

                                    CalendrierMatch calmatch = new CalendrierMatch(id_champ, ec1, ec2, datedecalee, pays, 0, 0, 0, idm, 0, 0);
                                    // If creating or persisting this match throws, the catch below
                                    // logs it and the loop continues with the next pairing, so one
                                    // bad row does not stop the calendar.
                                    calendrierDAO.PersisterUnMatch(ref calmatch, false);

                                    //! pour les espoirs
                                    if (c.IdChampionnatEspoir > 0)
                                    {
                                        //je cree le match espoir
                                        try
                                        {
                                            // The espoir match reuses the main match's date,
                                            // country and idm, with each club replaced by the team
                                            // returned from RechercherEquipeEspoirAssociee. If
                                            // building or persisting it throws, only this espoir
                                            // match is skipped and logged; the main match was
                                            // persisted just before.
                                            CalendrierMatch calmatchespoir = new CalendrierMatch(c.IdChampionnatEspoir, Equipes_SVC.RechercherEquipeEspoirAssociee(ec1, false).IdEquipe, Equipes_SVC.RechercherEquipeEspoirAssociee(ec2, false).IdEquipe, datedecalee, pays, 0, 0, 0, idm, 0, 0);
                                            calendrierDAO.PersisterUnMatch(ref calmatchespoir, false);
                                        }
                                        catch (Exception e)
                                        {
                                            Monitoring.Exception("Probleme pour générer un match espoir, EquipeEspoir est nulle ? , ", e);

                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Monitoring.Exception("Erreur Insertion DYN calendrier", ex);
                                }
                            }
                        }
                        // The end-of-season work runs once, inside the last pass, after all its
                        // matchdays have been generated.
                        if (tour == nbTour)
                        {
                            date.AddDays(1);

                            //on fait un evenement après avoir calculé la date de fin du championnat . symbolise la fin de saison.
                            datefinchamp = datefinchamp.AddDays(3);
                            // The FinSaisonReguliere event is dated three days after the latest
                            // stored match date, both for the league and, when one is linked, for
                            // its espoir championship.
                            Evenements_SVC.AjouterEvenement(0, datefinchamp.Day, datefinchamp.Month, datefinchamp.Year, new BPM2014.Metier.Evenements.FinSaisonReguliere(), id_champ, 0, 0, 0, 0, 0, 0, 0, 0, "");

                            // The league's one progress row (made the first season) goes back to 0. Playoffs
                            // later move it to 1.
                            Phases_DOMAINE.ChangerAvancement(conn, id_champ, 0);

                            //! pour l'espoirs
                            if (c.IdChampionnatEspoir > 0)
                            {
                                // The espoir championship gets the same closing event date and the
                                // same progress reset as its parent.
                                Evenements_SVC.AjouterEvenement(0, datefinchamp.Day, datefinchamp.Month, datefinchamp.Year, new BPM2014.Metier.Evenements.FinSaisonReguliere(), c.IdChampionnatEspoir, 0, 0, 0, 0, 0, 0, 0, 0, "");


                                Phases_DOMAINE.ChangerAvancement(conn, c.IdChampionnatEspoir, 0);
                            }
                        }

                        tour++;
                    }
                }


                //On remplit le classement
                Championnats_SVC.RechercherChampionnatParId(c.id, false).RemplirListeEquipe(conn, Memoire.Partie.Partie_Memoire.DateActuelle.Year);

                //je rempli le classement des espoirs
                if (c.IdChampionnatEspoir > 0)
                {
                    // The espoir standings are filled the same way, from a fresh lookup and for
                    // the current game year. Both RemplirListeEquipe calls run even when
                    // taille_champ was 0 and no match was scheduled.
                    Championnats_SVC.RechercherChampionnatParId(c.IdChampionnatEspoir, false).RemplirListeEquipe(conn, Memoire.Partie.Partie_Memoire.DateActuelle.Year);
                }

                //save
                Connexion_Bdd.SaveChangesCurrent();
                conn.Close();
            }
            catch (Exception e)
            {
                // Logged and swallowed; the caller cannot tell how far the calendar got.
                Monitoring.Exception("Probleme pour creer les calendriers des championnats,", e);
            }

        }




        #endregion



        /// <summary>
        /// Updates the regular-season table after one match. Only when cm.type is 0 does id_vic get
        /// a win and id_def a loss in competitionid; any other type changes nothing here.
        /// save_changes is passed unchanged to both DAO calls. If the win update throws, the loss
        /// update is skipped and the error is only logged.
        /// </summary>
        public static void FinMatchRegulier(int competitionid, CalendrierMatch cm, int id_vic, int id_def, bool save_changes)
        {


            try
            {
                if (cm.type == 0)
                {
                    ChampionnatRegulier_Classement_DAO.UpdateClassementVictoire(competitionid, id_vic,  save_changes);
                    ChampionnatRegulier_Classement_DAO.UpdateClassementDefaite(competitionid, id_def,  save_changes);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour la fin des matchs réguliers,", e);
            }
        }






        #region playoffs

        /// <summary>
        /// Creates one playoff step per call, driven by tour, the round just finished. 0 builds the
        /// first round from the standings, a higher value builds the next round from that round's
        /// winners, and once one team is left it writes the final ranking, trophies and awards.
        /// Positions are recomputed first with DoClassement because seeding and hosting read them.
        /// The NBA id goes to Nba_DOMAINE, and championship 71 only gets the recomputed standings.
        /// The generic path ends by setting the championship's progress to 1, and
        /// SaveChangesCurrent runs at the end of every call, even after a logged error.
        /// </summary>
        public static void Playoffs(SqlCeConnection connev, int id_champ, int tour)
        {
            try
            {
                //On met a jour la liste des equipes
                DoClassement(connev, id_champ);


                // The NBA path neither builds the generic bracket below nor makes the progress
                // update that closes it.
                if (id_champ == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA) // NBA 
                    Nba_DOMAINE.PlayoffsNBA(connev, tour, id_champ);
                else if (id_champ != 71)  // aujourd'hui pas de playoff en Afrique vu que tous les teams jouent sur toute la saison
                {
                    Calendrier_DAO calendrierDAO = new Calendrier_DAO();

                    // Season start year. Every DYN_playoff_correspondance row written or read in
                    // this method is keyed by it, so series from earlier seasons are ignored.
                    int c_saison = Calculs.GetAnneeDebut();

                    //je recupere le pays du championnat
                    SqlCeCommand cmd = new SqlCeCommand("SELECT championnat_pays FROM DYN_championnat WHERE id=" + id_champ, connev);
                    int champ_pays = Convert.ToInt32(cmd.ExecuteScalar());

                    //Variables de params
                    int nbequipe = 0;
                    int nbmatch = 0;
                    int nbmatch2 = 0;
                    Championnat ccc = Championnats_SVC.RechercherChampionnatParId(id_champ, false);
                    // playoff_nb_equipe is the bracket size, playoff_match the number of games per
                    // series, and playoff_finale the number of games in the final. Each later
                    // round works out its series count by halving this size with integer division.
                    nbequipe = ccc.regles.playoff_nb_equipe;
                    nbmatch = ccc.regles.playoff_match;
                    nbmatch2 = ccc.regles.playoff_finale;

                    // The first playoff day is the next Saturday or Tuesday strictly after the
                    // current game date. Every series in this call counts its games from it.
                    DateTime datephase = Memoire.Partie.Partie_Memoire.DateActuelle;
                    //Je cherche la premiere date des playoffs
                    datephase = datephase.AddDays(1);
                    while (datephase.DayOfWeek != DayOfWeek.Saturday && datephase.DayOfWeek != DayOfWeek.Tuesday)
                        datephase = datephase.AddDays(1);

                    // First round: series i sets position i against position nbequipe - i + 1 of
                    // the freshly sorted standings. Example with 8 teams: 1-8, 2-7, 3-6, 4-5. tour
                    // is then set to 1, so matches, correspondance rows and events carry round 1.
                    if (tour == 0)
                    {
                        //Je divise le nb d'equipe par 2 pour avoir le nb de Playoff
                        int nbPO = Convert.ToInt32(nbequipe / 2);


                        DateTime dateafinphase = new DateTime();
                        tour = 1;
                        for (int i = 1; i <= nbPO; i++)
                        {

                            DateTime date = datephase;

                            int temp_i = i;

                            int temp_nbequipe = (nbequipe - temp_i + 1);

                            //Je cherche les equipes de ce match
                            cmd = new SqlCeCommand("SELECT id_equipe FROM DYN_classement WHERE id_champ=" + id_champ + " AND position=" + temp_i + "", connev);
                            // Teams are looked up by position, which is why DoClassement runs
                            // first. A position with no row gives a null scalar, which
                            // Convert.ToInt32 turns into 0.
                            int idHome = Convert.ToInt32(cmd.ExecuteScalar());

                            cmd = new SqlCeCommand("SELECT id_equipe FROM DYN_classement WHERE id_champ=" + id_champ + " AND position=" + temp_nbequipe + "", connev);
                            int idAway = Convert.ToInt32(cmd.ExecuteScalar());
                            // When the player's own team is in this series, a qualification
                            // message is sent.
                            if (idAway == Memoire.Partie.Partie_Memoire.Equipe_id || idHome == Memoire.Partie.Partie_Memoire.Equipe_id)
                            {
                                string nomforum = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                string titre = MemoireLangue.Langue.GetStringFromResources("QUALIFICATION_PLAYOFF");
                                Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, nomforum, titre, 18, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                            }

                            //Je recuper les positions pour voir qui reçoit
                            cmd = new SqlCeCommand("SELECT position FROM DYN_classement WHERE id_equipe=" + idHome + " AND id_champ=" + id_champ + "", connev);
                            int posHome = Convert.ToInt32(cmd.ExecuteScalar());

                            cmd = new SqlCeCommand("SELECT position FROM DYN_classement WHERE id_equipe=" + idAway + " AND id_champ=" + id_champ + "", connev);
                            int posAway = Convert.ToInt32(cmd.ExecuteScalar());
                            cmd.Dispose();

                            // The better-placed team (lower position) hosts odd-numbered games and
                            // the other team hosts even ones. Since i is at most nbequipe / 2,
                            // position i is below nbequipe - i + 1, so with consistent positions
                            // the first branch is taken and the seed i team hosts game 1.
                            int id_dom = 0;
                            int id_ext = 0;
                            int id_dom_retour = 0;
                            int id_ext_retour = 0;

                            //l'equipe la mieux classee reçoit au premier match
                            if (posHome < posAway)
                            {
                                id_dom = idHome;
                                id_ext = idAway;
                                id_dom_retour = idAway;
                                id_ext_retour = idHome;
                            }
                            else
                            {
                                id_dom = idAway;
                                id_ext = idHome;
                                id_dom_retour = idHome;
                                id_ext_retour = idAway;
                            }

                            date.ToString(CultureInfo.InvariantCulture);

                            DateTime datetemp = new DateTime();

                            // Each game goes on the next Tuesday, Thursday or Saturday strictly
                            // after the previous one, starting from datephase. Example: from a
                            // Saturday, games fall on Tuesday, Thursday, Saturday, Tuesday and so
                            // on. DecalerMatch receives the seeded pair, not that game's host
                            // order, and its result does not feed back into date.
                            for (int j = 1; j <= nbmatch; j++)
                            {
                                int ec1 = id_dom;
                                int ec2 = id_ext;
                                if (j % 2 == 0)
                                {
                                    ec1 = id_dom_retour;
                                    ec2 = id_ext_retour;
                                }

                                date = date.AddDays(1);
                                while (date.DayOfWeek != DayOfWeek.Tuesday && date.DayOfWeek != DayOfWeek.Thursday && date.DayOfWeek != DayOfWeek.Saturday)
                                    date = date.AddDays(1);

                                DateTime date_2 = date;

                                datetemp = MemoireService.DecalerMatch(id_champ, idHome, idAway, date_2, 0, 0);

                                // dateafinphase tracks the latest game across all series of the
                                // round, and the round's closing event is placed after it.
                                if (dateafinphase.CompareTo(datetemp) < 0)
                                    dateafinphase = datetemp;

                                //insertion du  match en BDD
                                CalendrierMatch calmatch = new CalendrierMatch(id_champ, ec1, ec2, datetemp, champ_pays, 0, 0, 0, tour, 0, 1);
                                // The match id read from calmatch after this call is what links
                                // the stored match to its series.
                                calendrierDAO.PersisterUnMatch(ref calmatch, true);

                                int match_id_playoff = calmatch.match_id;
                                // The correspondance row stores championship, match id, round,
                                // game number j within the series, series index idm (here i) and
                                // season year. The next round and VerifierPlay find a series by
                                // round plus idm.
                                cmd = new SqlCeCommand("INSERT INTO DYN_playoff_correspondance (id_championnat, match_id, tour, match, idm,annee) VALUES(" + id_champ + ", " + match_id_playoff + ", " + tour + ", " + j + ", " + temp_i + ", " + Calculs.GetAnneeDebut() + ")", connev);
                                cmd.ExecuteNonQuery();

                                double a = nbmatch;
                                double d = a / 2.0;


                                // Check events are added only for games past the halfway mark of
                                // the series. Example: 5 games → games 3, 4 and 5; 7 games → games
                                // 4 to 7; a single game → game 1.
                                if (j > d)
                                {
                                    //J'ajoute l'evenement chargé de vérifier le déroulement des playoffs (1/2: avancer, 1/2 virer)

                                    DateTime date_EventPlayoff = date.AddDays(1);

                                    // The check event is dated the day after the game's unshifted
                                    // date and carries championship, series index, round and match
                                    // id. AvancerVirerPlayoff later finds it by that match id.
                                    Evenements_SVC.AjouterEvenement(0, date_EventPlayoff.Day, date_EventPlayoff.Month, date_EventPlayoff.Year, new BPM2014.Metier.Evenements.VerifierPlayoff(), id_champ, temp_i, tour, match_id_playoff, 0, 0, 0, 0, 0, "");
                                }


                                cmd.Dispose();
                            }
                        }

                        //apres le dernier enregistrement des états, je prepare l'evenement de fin de saison régulière
                        dateafinphase = dateafinphase.AddDays(2);
                        // The round's closing event is dated two days after its latest game and
                        // carries the round number just created.
                        Evenements_SVC.AjouterEvenement(0, dateafinphase.Day, dateafinphase.Month, dateafinphase.Year, new BPM2014.Metier.Evenements.FinSaisonReguliere(), id_champ, tour, 0, 0, 0, 0, 0, 0, 0, "");
                    }
                    else
                    {
                        //Sinon tour suivant on obtient la conf vainqueur du tour - 1
                        tour++;
                        // f is the number of teams left: halved by each round played, so another
                        // round follows while more than one is left (4 teams: a final after the semis).
                        double a = Math.Pow(2, tour - 1);
                        double e = nbequipe;
                        double f = e / a;


                        if (f > 1)
                        {
                            //declarer la variable

                            DateTime dateafinphase = new DateTime();

                            // Series count for round tour is nbequipe halved once per round.
                            // Example with 8 teams: round 2 → 2 series, round 3 → 1 series, the
                            // final.
                            int nbequipe_p = nbequipe / 2;
                            for (int i = 2; i <= tour; i++)
                                nbequipe_p = nbequipe_p / 2;

                            int nbPO = nbequipe_p;
                            int nbPO_c = 0;
                            // A single series is the final. It uses the final's game count, and
                            // nbPO_c = 1 is passed on its check events and on the next event.
                            if (nbPO == 1)
                            {
                                nbmatch = nbmatch2;
                                nbPO_c = 1;
                            }
                            for (int i = 1; i <= nbPO; i++)
                            {
                                DateTime date = datephase;
                                // Series i of the new round joins the winners of series 2i - 1 and
                                // 2i of the previous round, so the bracket is fixed. With 8 teams,
                                // the winners of 1-8 and 2-7 meet, as do those of 3-6 and 4-5.
                                int idm1 = i * 2 - 1, idm2 = i * 2;

                                {
                                    // Reads every played game of the earlier series: only
                                    // correspondance rows whose match has a DYN_resultat row, for
                                    // this championship, round tour - 1, this season and idm1.
                                    cmd = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_playoff_correspondance.match_id,DYN_resultat.home_score, DYN_resultat.away_score  FROM DYN_playoff_correspondance, DYN_resultat, DYN_calendrier WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.match_id IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match  = DYN_playoff_correspondance.match_id  AND DYN_playoff_correspondance.id_championnat=" + id_champ + " AND DYN_playoff_correspondance.tour=" + (tour - 1) + " AND DYN_playoff_correspondance.annee=" + c_saison + " AND DYN_playoff_correspondance.idm=" + idm1 + "", connev);
                                    SqlCeDataReader read = cmd.ExecuteReader();
                                    int sa = 0;
                                    int sb = 0;
                                    //Je recupere les informations de mon gagnant
                                    int egvictoire = 0;
                                    int[] listeeq = new int[2];
                                    int comp_Actu = 0;
                                    // Wins are counted for the two teams of the first row read: sa
                                    // for its home team, sb for its away team, whichever side they
                                    // play on in later rows. A game where the home score is not
                                    // above the away score, a draw included, goes to the away
                                    // side. Example: the first row has A at home against B; a
                                    // later row with B at home winning 80-75 adds 1 to sb, B's
                                    // counter.
                                    while (read.Read())
                                    {
                                        if (comp_Actu == 0)
                                        {
                                            listeeq[0] = Convert.ToInt32(read["equipe_home"]);
                                            listeeq[1] = Convert.ToInt32(read["equipe_away"]);
                                        }

                                        int h_score = Convert.ToInt32(read["home_score"]);
                                        int a_score = Convert.ToInt32(read["away_score"]);

                                        if (h_score > a_score)
                                        {
                                            if (listeeq[0] == Convert.ToInt32(read["equipe_home"]))
                                                sa += 1;
                                            else
                                                sb += 1;
                                        }
                                        else
                                        {
                                            if (listeeq[1] == Convert.ToInt32(read["equipe_away"]))
                                                sb += 1;
                                            else
                                                sa += 1;
                                        }
                                        comp_Actu += 1;
                                    }
                                    read.Dispose();

                                    // The series winner is the team with more wins; an equal count
                                    // goes to the first row's away team. With no played games,
                                    // both counters stay 0 and the winner is 0.
                                    if (sa > sb)
                                        egvictoire = listeeq[0];
                                    else
                                        egvictoire = listeeq[1];

                                    //READER 2 AVEC LES EQUIPE
                                    cmd = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_playoff_correspondance.match_id,DYN_resultat.home_score, DYN_resultat.away_score  FROM DYN_playoff_correspondance, DYN_resultat, DYN_calendrier WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.match_id IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match = DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.id_championnat=" + id_champ + " AND DYN_playoff_correspondance.tour=" + (tour - 1) + " AND DYN_playoff_correspondance.annee=" + c_saison + " AND DYN_playoff_correspondance.idm=" + idm2 + "", connev);
                                    read = cmd.ExecuteReader();
                                    sa = 0;
                                    sb = 0;
                                    //Je recupere les informations de mon gagnant
                                    int egvictoire2 = 0;
                                    listeeq = new int[2];
                                    comp_Actu = 0;

                                    while (read.Read())
                                    {
                                        if (comp_Actu == 0)
                                        {
                                            listeeq[0] = Convert.ToInt32(read["equipe_home"]);
                                            listeeq[1] = Convert.ToInt32(read["equipe_away"]);
                                        }

                                        int h_score = Convert.ToInt32(read["home_score"]);
                                        int a_score = Convert.ToInt32(read["away_score"]);

                                        if (h_score > a_score)
                                        {
                                            if (listeeq[0] == Convert.ToInt32(read["equipe_home"]))
                                                sa += 1;
                                            else
                                                sb += 1;
                                        }
                                        else
                                        {
                                            if (listeeq[1] == Convert.ToInt32(read["equipe_away"]))
                                                sb += 1;
                                            else
                                                sa += 1;
                                        }
                                        comp_Actu += 1;
                                    }
                                    read.Dispose();

                                    if (sa > sb)
                                        egvictoire2 = listeeq[0];
                                    else
                                        egvictoire2 = listeeq[1];

                                    //Je recuper les positions pour voir qui reçoit

                                    int eg_dom = 0;
                                    int eg_ext = 0;
                                    int ec1 = 0;
                                    int ec2 = 0;
                                    int eg_home = egvictoire;
                                    int eg_away = egvictoire2;

                                    cmd = new SqlCeCommand("SELECT position FROM DYN_classement WHERE id_equipe=" + eg_home + " AND id_champ=" + id_champ + "", connev);
                                    int eg_h_pos = Convert.ToInt32(cmd.ExecuteScalar());

                                    cmd = new SqlCeCommand("SELECT position FROM DYN_classement WHERE id_equipe=" + eg_away + " AND id_champ=" + id_champ + "", connev);
                                    int eg_a_pos = Convert.ToInt32(cmd.ExecuteScalar());
                                    cmd.Dispose();

                                    int valfin = 0;
                                    int valdebut = 0;
                                    // The better-placed winner (lower regular-season position)
                                    // hosts odd-numbered games through valdebut, and the other
                                    // hosts even ones through eg_dom. On equal positions, the
                                    // winner taken from the second series hosts the odd games.
                                    if (eg_h_pos < eg_a_pos)
                                    {
                                        valfin = eg_away;
                                        valdebut = eg_home;
                                        eg_dom = eg_away;
                                        eg_ext = eg_home;
                                    }
                                    else
                                    {
                                        valfin = eg_home;
                                        valdebut = eg_away;
                                        eg_dom = eg_home;
                                        eg_ext = eg_away;
                                    }


                                    date.ToString(CultureInfo.InvariantCulture);

                                    DateTime datetemp = new DateTime();

                                    // Games are dated, shifted and stored as in the first round.
                                    // The correspondance row uses i as the series index in the new
                                    // round, so the following round again pairs series 1 with 2, 3
                                    // with 4, and so on.
                                    for (int j = 1; j <= nbmatch; j++)
                                    {
                                        switch (j % 2)
                                        {
                                            case 0:
                                                ec1 = eg_dom;
                                                ec2 = eg_ext;
                                                break;
                                            case 1:
                                                ec1 = valdebut;
                                                ec2 = valfin;
                                                break;
                                        }

                                        date = date.AddDays(1);
                                        while (date.DayOfWeek != DayOfWeek.Tuesday && date.DayOfWeek != DayOfWeek.Thursday && date.DayOfWeek != DayOfWeek.Saturday)
                                            date = date.AddDays(1);

                                        DateTime date_2 = date;

                                        datetemp = MemoireService.DecalerMatch(id_champ, eg_home, eg_away, date_2, 0, 0);

                                        if (dateafinphase.CompareTo(datetemp) < 0)
                                            dateafinphase = datetemp;

                                        CalendrierMatch calmatch = new CalendrierMatch(id_champ, ec1, ec2, datetemp, champ_pays, 0, 0, 0, tour, 0, 1);
                                        calendrierDAO.PersisterUnMatch(ref calmatch, true);
                                        int match_id = calmatch.match_id;

                                        cmd = new SqlCeCommand("INSERT INTO DYN_playoff_correspondance (id_championnat, match_id, tour, match, idm, annee) VALUES(" + id_champ + ", " + match_id + ", " + tour + ", " + j + ", " + i + ", " + Calculs.GetAnneeDebut() + ")", connev);
                                        cmd.ExecuteNonQuery();

                                        double dd = nbmatch;
                                        double ddd = dd / 2.0;

                                        if (j > ddd)
                                        {
                                            //J'ajoute l'evenement chargé de vérifier le déroulement des playoffs (1/2: avancer, 1/2 virer)

                                            DateTime date_EventPlayoff = date.AddDays(1);
                                            // nbPO_c is passed as the ninth value, which
                                            // AvancerVirerPlayoff hands to VerifierPlay as its
                                            // final flag, so the final is judged on playoff_finale
                                            // games.
                                            Evenements_SVC.AjouterEvenement(0, date_EventPlayoff.Day, date_EventPlayoff.Month, date_EventPlayoff.Year, new BPM2014.Metier.Evenements.VerifierPlayoff(), id_champ, i, tour, match_id, 0, 0, 0, 0, nbPO_c, "");

                                        }

                                        cmd.Dispose();
                                    }

                                }
                            }

                            // The closing event comes four days after the round's latest game and
                            // carries both the round number and the final flag.
                            dateafinphase = dateafinphase.AddDays(4);
                            Evenements_SVC.AjouterEvenement(0, dateafinphase.Day, dateafinphase.Month, dateafinphase.Year, new BPM2014.Metier.Evenements.FinSaisonReguliere(), id_champ, tour, 0, 0, 0, 0, 0, 0, nbPO_c, "");
                        }
                        else
                        {

                            // No further round: the final ranking is built by walking the rounds
                            // from the last one played back to the first.
                            int tomod = tour - 1;

                            cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_equipe WHERE championnat_id=" + id_champ + "", connev);
                            int nbequipe_tot = Convert.ToInt32(cmd.ExecuteScalar());
                            // listefin has one slot per team in DYN_equipe for this championship;
                            // compfin is the next free slot.
                            int[] listefin = new int[nbequipe_tot];
                            int compfin = 0;


                            for (; tomod >= 1; tomod--)
                            {

                                int nbequipe_p = nbequipe / 2;
                                for (int i = 2; i <= tomod; i++)
                                    nbequipe_p = nbequipe_p / 2;

                                int nbPO = nbequipe_p;

                                int[,] tabeq = new int[nbPO, 2];

                                SqlCeCommand cmd2;
                                SqlCeDataReader read;

                                // For each series of round tomod, the winner goes in tabeq[i - 1,
                                // 0] and the loser in tabeq[i - 1, 1], using the same win count
                                // and tie rule as the next-round code.
                                for (int i = 1; i <= nbPO; i++)
                                {


                                    cmd2 = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_playoff_correspondance.match_id,DYN_resultat.home_score, DYN_resultat.away_score  FROM DYN_playoff_correspondance, DYN_resultat, DYN_calendrier WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.match_id IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match = DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.id_championnat=" + id_champ + " AND DYN_playoff_correspondance.tour=" + tomod + " AND DYN_playoff_correspondance.annee=" + c_saison + " AND DYN_playoff_correspondance.idm=" + i + "", connev);
                                    read = cmd2.ExecuteReader();

                                    //Je recupere les informations de mon gagnant
                                    int sa = 0;
                                    int sb = 0;

                                    int[] listeeq = new int[2];
                                    int comp_Actu = 0;
                                    while (read.Read())
                                    {
                                        if (comp_Actu == 0)
                                        {
                                            listeeq[0] = Convert.ToInt32(read["equipe_home"]);
                                            listeeq[1] = Convert.ToInt32(read["equipe_away"]);
                                        }

                                        int h_score = Convert.ToInt32(read["home_score"]);
                                        int a_score = Convert.ToInt32(read["away_score"]);

                                        if (h_score > a_score)
                                        {
                                            if (listeeq[0] == Convert.ToInt32(read["equipe_home"]))
                                                sa += 1;
                                            else
                                                sb += 1;
                                        }

                                        else
                                        {
                                            if (listeeq[1] == Convert.ToInt32(read["equipe_away"]))
                                                sb += 1;
                                            else
                                                sa += 1;
                                        }
                                        comp_Actu += 1;
                                    }
                                    read.Dispose();
                                    if (sa > sb)
                                    {
                                        tabeq[i - 1, 0] = listeeq[0];
                                        tabeq[i - 1, 1] = listeeq[1];

                                    }
                                    else
                                    {
                                        tabeq[i - 1, 0] = listeeq[1];
                                        tabeq[i - 1, 1] = listeeq[0];

                                    }



                                }
                                //Tri ici
                                int hc = 1;

                                string tempo = "(DYN_classement.id_equipe=" + tabeq[0, 0] + "";

                                // Winners are added only for the final, a round with one series,
                                // which places the champion first. Winners of earlier rounds are
                                // placed by the later rounds they went on to play.
                                if (nbPO == 1)
                                {
                                    while (hc < tabeq.GetLength(0))
                                    {
                                        tempo = tempo + " OR DYN_classement.id_equipe=" + tabeq[hc, 0] + "";
                                        hc++;
                                    }

                                    tempo = tempo + ")";

                                    cmd2 = new SqlCeCommand("SELECT position,id_equipe FROM DYN_classement WHERE " + tempo + " AND id_champ=" + id_champ + " ORDER BY position ASC", connev);
                                    read = cmd2.ExecuteReader();

                                    while (read.Read())
                                    {
                                        listefin[compfin] = Convert.ToInt32(read["id_equipe"]);
                                        compfin++;
                                    }
                                    read.Dispose();
                                }


                                hc = 1;

                                // Losers of this round follow, ordered by regular-season position.
                                // Example with 8 teams: round 3 adds the runner-up, round 2 the
                                // two semi-final losers with the better-placed first, and round 1
                                // the four quarter-final losers.
                                tempo = "(DYN_classement.id_equipe=" + tabeq[0, 1] + "";

                                for (; hc < tabeq.GetLength(0); hc++)
                                {
                                    tempo = tempo + " OR DYN_classement.id_equipe=" + tabeq[hc, 1] + "";
                                }

                                tempo = tempo + ")";

                                cmd2 = new SqlCeCommand("SELECT position,id_equipe FROM DYN_classement WHERE " + tempo + " AND id_champ=" + id_champ + " ORDER BY position ASC", connev);
                                read = cmd2.ExecuteReader();

                                while (read.Read())
                                {
                                    listefin[compfin] = Convert.ToInt32(read["id_equipe"]);
                                    compfin++;
                                }
                                read.Dispose();




                            }
                            try
                            {
                                // Teams outside the bracket (position above nbequipe) are appended
                                // last, in standings order.
                                SqlCeCommand cmd2 = new SqlCeCommand("SELECT position,id_equipe FROM DYN_classement WHERE id_champ=" + id_champ + " AND position>" + nbequipe + " ORDER BY position ASC", connev);
                                SqlCeDataReader read = cmd2.ExecuteReader();

                                while (read.Read())
                                {
                                    listefin[compfin] = Convert.ToInt32(read["id_equipe"]);
                                    compfin++;
                                }
                                read.Dispose();
                                //recupère les trophées gagnés et on les met en bdd

                                for (int compte = 0; compte < compfin; compte++)
                                {
                                    // Index 0, the champion, gets the rank-1 trophy and rank-1
                                    // satisfaction change; index 1 gets the rank-2 ones. Every
                                    // ranked team then gets a DYN_classement_final row with its
                                    // 1-based rank.
                                    int pos = compte + 1;
                                    if (compte == 0)
                                    {
                                        Trophée_SVC.AjouterUnNouveauTrophe(listefin[compte], id_champ, 1, 0, 0,
                                            Calculs.GetAnneeDebut(), Coachs_SVC.RechercherCoachIdEquipe(listefin[compte]), false);

                                        // on fait les differentes satisfaction des trophées, défaites etc...
                                        Satisfaction_SVC.modifierSatisfactionChampionnatRegulier(listefin[compte], 1, true);

                                    }
                                    else if (compte == 1)
                                    {
                                        Trophée_SVC.AjouterUnNouveauTrophe(listefin[compte], id_champ, 2, 0, 0, Calculs.GetAnneeDebut(),
                                            Coachs_SVC.RechercherCoachIdEquipe(listefin[compte]), false);
                                        // on fait les differentes satisfaction des trophées, défaites etc...
                                        Satisfaction_SVC.modifierSatisfactionChampionnatRegulier(listefin[compte], 2, true);


                                    }

                                    // The final ranking is filed under the year before the current
                                    // game date.
                                    cmd2 = new SqlCeCommand("INSERT INTO DYN_classement_final (id_champ, id_equipe, position, annee_debut_championnat) VALUES(" + id_champ + ", " + listefin[compte] + ", " + pos + ", " + (Memoire.Partie.Partie_Memoire.DateActuelle.AddYears(-1)).Year + ")", connev);
                                    cmd2.ExecuteNonQuery();
                                }


                                //INSERT RECOMPENSES JOUEURS( meilleurs buteurs, buteur alltime, joueur de l'année ..)
                                RecompensesJoueur.GenererRecompensesAnnee(connev, id_champ);

                            }
                            catch (Exception ex)
                            {
                                // A failure in the ranking, trophy or award step is logged here,
                                // and the progress update after this branch still runs.
                                Monitoring.Exception("Probleme pour inserer le classement final", ex);
                            }
                        }
                    }
                    //on update les playoffs pour reactualiser les statistiques
                    Championnats_SVC.updateAvancementChampionnat(id_champ, 1);//playoffs creés. on envoi le 1 pour les playoffs.
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Playoffs ", e);
            }
            // The save runs even when the try block failed and was logged.
            Connexion_Bdd.SaveChangesCurrent();

        }



        #endregion

        #region Playoffs suite

        /// <summary>
        /// Decides whether playoff series idm of round maxtour is settled and, if it is, removes
        /// its unplayed games. bloc records how far the method got and is included in the logged
        /// error.
        /// </summary>
        public static void VerifierPlay(int id_champ, int idm, int maxtour, int conf, int finale)
        {
            int bloc = 0;


            try
            {
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();

                Championnat c = Championnats_SVC.RechercherChampionnatParId(id_champ, false);
                int match = c.regles.playoff_match;

                // The final flag switches the series length to playoff_finale.
                if (finale == 1)
                {
                    match = c.regles.playoff_finale;
                }


                string cond_conf = "";
                // NBA rounds below 4 are judged on 7 games and filtered by conference. The needed
                // win count is the series length halved and rounded up: 7 games → 4, 5 → 3, 1 → 1.
                if (id_champ == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA && maxtour < 4)
                {
                    match = 7;
                    cond_conf = " AND DYN_playoff_correspondance.conference=" + conf + "";
                }

                bloc = 1;

                double m = match;
                double od = m / 2.0;

                //precaution
                int le = Convert.ToInt32(Math.Ceiling(od));

                // Season start year, used to keep other seasons' rows with the same round and idm
                // out of the count.
                int c_cse = Calculs.GetAnneeDebut();


                // The same played-games query as in Playoffs, with cond_conf appended for NBA
                // rounds. Wins are counted the same way, with draws going to the away side.
                SqlCeCommand cmd = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_playoff_correspondance.match_id,DYN_resultat.home_score, DYN_resultat.away_score FROM DYN_playoff_correspondance, DYN_resultat, DYN_calendrier WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id  AND DYN_playoff_correspondance.match_id IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match = DYN_calendrier.match_id  AND DYN_playoff_correspondance.id_championnat=" + id_champ + "  AND DYN_playoff_correspondance.tour=" + maxtour + "  AND DYN_playoff_correspondance.annee=" + c_cse + "  AND DYN_playoff_correspondance.idm=" + idm + " " + cond_conf + "", conn);
                SqlCeDataReader read = cmd.ExecuteReader();

                //Je recupere les informations de mon gagnant

                int sa = 0;
                int sb = 0;
                int comp_Actu = 0;
                bloc = 2;
                int[] listeeq = new int[2];
                while (read.Read())
                {
                    if (comp_Actu == 0)
                    {
                        listeeq[0] = Convert.ToInt32(read["equipe_home"]);
                        listeeq[1] = Convert.ToInt32(read["equipe_away"]);
                    }

                    int h_score = Convert.ToInt32(read["home_score"]);
                    int a_score = Convert.ToInt32(read["away_score"]);

                    if (h_score > a_score)
                    {
                        if (listeeq[0] == Convert.ToInt32(read["equipe_home"]))
                            sa += 1;
                        else
                            sb += 1;
                    }
                    else
                    {
                        if (listeeq[1] == Convert.ToInt32(read["equipe_away"]))
                            sb += 1;
                        else
                            sa += 1;
                    }
                    comp_Actu += 1;

                }
                read.Dispose();
                bloc = 3;
                //Je verifie si chaque equipe a atteint le last ou non
                if (sa >= le || sb >= le)
                {
                    // Once either side has enough wins, each game of the series still without a
                    // result is deleted, along with its verifyplayoff events (matched on
                    // championship, series, round and match id) and its correspondance row, so it
                    // is neither played nor checked again.
                    Calendrier_DAO calendrierDAO = new Calendrier_DAO();
                    List<DYN_playoff_correspondance> listeMatch = ChampionnatRegulier_Calendrier_DAO.RechercherMatchPlayoffsNotInResultats(id_champ, maxtour, Calculs.GetAnneeDebut(), idm, cond_conf);

                    for(int i=0; i<listeMatch.Count;i++)
                    {
                        int id_match = listeMatch[i].match_id;

                        calendrierDAO.SupprimerUnMatch(id_match);

                        Evenement.supprimerEvenementsParArgId1234EtFonction("verifyplayoff", id_champ, idm, maxtour, id_match);
                        calendrierDAO.SupprimerCorrespondancePlayoffs(id_champ, id_match);
                    }
                }

                conn.Close();

            }
            catch (Exception e)
            {
                Monitoring.Exception("Vérifier playoffs evt bloc="+bloc+",", e);
            }

        }





        //Ici on avance ou vire un playoff
        public static void AvancerVirerPlayoff(int matchid)
        {
            try
            {

                CalendrierMatch cm = Calendrier_SVC.RechercherMatchFromId(matchid);
                var equipehome = cm.equipeHome;
                var equipeaway = cm.equipeAway;
                Evenements_DAO eventdao = new Evenements_DAO();

                //on recupere les evenements dont la fonction est celle la ,
                //on fait une boucle vu qu'il ne devrait y avoir 2 evenements distincts avec ce matchid dans la BDD
                List<Evenement> evenements = Evenement.rechercherEvenementsParArgId4EtFonction("verifyplayoff", matchid);
                for (int i = 0; i < evenements.Count; i++)
                {

                    int idEvt = evenements[i].Id;
                    VerifierPlay(evenements[i].Arg_id, evenements[i].Arg_id2, evenements[i].Arg_id3, evenements[i].Arg_id5, evenements[i].Arg_id9);
                    //on efface, pour ne pas reexecuter la reverification playoffs inutilement
                    Evenement evt= Evenement.rechercherEvenementsParId(idEvt);
                    // The event is fetched again by id because VerifierPlay deletes verifyplayoff
                    // events, so it may already be gone. Deleting it means a later call for the
                    // same match does not repeat the check.
                    if (evt != null)
                    {
                        eventdao.SupprimerEvenement(evt); 
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour avancervirerPlayoffs", e);
            }
        }
        #endregion

        #region DoClassement

        /// <summary>
        /// Recomputes positions for championship idl in two passes. The first numbers teams 1 to n
        /// by points. The second walks the same order, finds runs of equal points and re-ranks each
        /// run with EgaliteClassement from head-to-head results. sskep holds the last position
        /// reached and is passed to UpdateClassement, whose return value replaces it.
        /// </summary>
        public static void DoClassement(SqlCeConnection connev, int idl)
        {

            try
            {
                /* 1ere partie, on met a jour les positions */

                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM DYN_classement WHERE id_champ=" + idl + " ORDER BY points DESC", connev);
                SqlCeDataReader read = cmd.ExecuteReader();

                int pos = 1;
                //On va classer par ordre de points
                while (read.Read())
                {

                    // Teams with equal points get consecutive positions in whatever order the
                    // database returns them; the second pass settles those ties.
                    cmd = new SqlCeCommand("UPDATE DYN_classement SET position=" + pos + " WHERE id_equipe=" + Convert.ToInt32(read["id_equipe"]) + " AND id_champ=" + idl + "", connev);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    pos += 1;
                }
                read.Dispose();






                /* 2eme partie, on departage */
                SqlCeCommand cmd2 = new SqlCeCommand("SELECT * FROM DYN_classement WHERE id_champ=" + idl + " ORDER BY points DESC", connev);
                SqlCeDataReader read2 = cmd2.ExecuteReader();

                //on recupere le nbTeam en cours
                SqlCeCommand cmd3 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_equipe WHERE championnat_id=" + idl + "", connev);

                // ico is the 1-based index of the row being read in the second pass.
                int ico = 1;
                int curtemp = 0;
                int precurtemp = 0;
                int idt1 = 0;
                int idttemp = 0;
                // Both arrays are 1-based and sized from the DYN_equipe count plus one: tablisteeq
                // holds team ids and tabtempdeb holds points, in reading order.
                int[] tablisteeq = new int[Convert.ToInt32(cmd3.ExecuteScalar()) + 1];
                int[] tabtempdeb = new int[Convert.ToInt32(cmd3.ExecuteScalar()) + 1];
                // sskep is the last position already written; idt1 is the length of the current
                // run of equal points.
                int sskep = 0;
                //Il faut que je commence a un autre endroit si pb car on insert et updates au fur et a mesure
                //On remplit la liste
                SqlCeCommand cmd5 = new SqlCeCommand("", connev);
                while (read2.Read())
                {
                    // The first row only records the leader and opens a run of length 1.
                    if (ico == 1)
                    {
                        tablisteeq[1] = Convert.ToInt32(read2["id_equipe"]);
                        precurtemp = Convert.ToInt32(read2["points"]);

                        tabtempdeb[1] = precurtemp;
                        idt1 = 1;
                        ico += 1;
                    }
                    else
                    {
                        //Je recupere les donnees du classement actu
                        idttemp = Convert.ToInt32(read2["id_equipe"]);
                        curtemp = Convert.ToInt32(read2["points"]);
                        tabtempdeb[ico] = curtemp;
                        tablisteeq[ico] = idttemp;

                        int debutf = ico - 1;

                        // A change in points closes the run that ends at debutf = ico - 1, and a
                        // run of one gets position debutf directly. Example with points 30, 25,
                        // 25, 25, 20: at ico = 2, team 1 gets position 1; at ico = 5, the run of
                        // three teams at indexes 2 to 4 goes to the tie-break.
                        if (tabtempdeb[ico] != tabtempdeb[ico - 1])
                        {
                            //Premier cas sans egalite, c'est a dire que precurtemp est != curtemp
                            if (idt1 == 1)
                            {
                                cmd5.CommandText = "UPDATE DYN_classement SET position=" + debutf + " WHERE id_champ=" + idl + " AND id_equipe=" + tablisteeq[debutf] + "";
                                cmd5.ExecuteNonQuery();
                                sskep = debutf;
                            }
                            //Il y a de l'egalite
                            else
                            {
                                string dir = "";
                                string dir2 = "";
                                EgaliteClassement egal = new EgaliteClassement(idt1, idl, 0);
                                // The tied run covers indexes ico - idt1 to ico - 1. Their ids
                                // fill egal.ListeId from 1 with zero wins, and dir and dir2 become
                                // OR filters, so the query keeps only matches where both teams are
                                // in the run.
                                dir = "equipe_home=" + tablisteeq[ico - idt1] + "";
                                dir2 = "equipe_away=" + tablisteeq[ico - idt1] + "";
                                egal.ListeId[1] = tablisteeq[ico - idt1];
                                egal.Victoire[1] = 0;
                                int a = ico - idt1 + 1;
                                int b = 2;
                                while (a < ico)
                                {
                                    egal.ListeId[b] = tablisteeq[a];
                                    egal.Victoire[b] = 0;
                                    dir = dir + " OR equipe_home=" + tablisteeq[a] + "";
                                    dir2 = dir2 + " OR equipe_away=" + tablisteeq[a] + "";
                                    a += 1;
                                    b += 1;
                                }
                                try
                                {
                                    cmd5 = new SqlCeCommand("", connev);
                                    // Head-to-head games among the tied teams: league games
                                    // (coupe=0) of this competition that have a result, are dated
                                    // before the current game date and are not archived.
                                    cmd5.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + idl + " AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + dir + ") AND (" + dir2 + ") AND DYN_calendrier.date<@date AND DYN_calendrier.archives=0";
                                    SqlCeParameter paramdate = new SqlCeParameter("@date", SqlDbType.DateTime);
                                    paramdate.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    cmd5.Parameters.Add(paramdate);

                                    SqlCeDataReader read3 = cmd5.ExecuteReader();

                                    while (read3.Read())
                                    {
                                        int th = Convert.ToInt32(read3["home_score"]);
                                        int ta = Convert.ToInt32(read3["away_score"]);

                                        cmd5 = new SqlCeCommand("", connev);
                                        // Scores of the reverse pairing are added to each game,
                                        // each to its own team's total, before deciding the
                                        // winner, so a home-and-away pair is judged on
                                        // aggregate. A level aggregate goes to the away team.
                                        cmd5.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + idl + " AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" + Convert.ToInt32(read3["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(read3["equipe_home"]) + " AND DYN_calendrier.date<@date  AND DYN_calendrier.archives=0";
                                        SqlCeParameter paramdate2 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                        paramdate2.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                        cmd5.Parameters.Add(paramdate2);
                                        SqlCeDataReader read4 = cmd5.ExecuteReader();

                                        while (read4.Read())
                                        {
                                            th = th + Convert.ToInt32(read4["away_score"]);
                                            ta = ta + Convert.ToInt32(read4["home_score"]);
                                        }

                                        read4.Dispose();
                                        if (th > ta)
                                        {
                                            // Both legs of a pairing are read, so the aggregate
                                            // winner earns a win for each leg. Example: A beats B
                                            // 80-70 at home and loses 75-78 away; both readings
                                            // give A 155 to 148, so A gets two wins.
                                            egal.AjouterVictoire(Convert.ToInt32(read3["equipe_home"]));
                                        }
                                        else
                                        {
                                            egal.AjouterVictoire(Convert.ToInt32(read3["equipe_away"]));
                                        }
                                    }
                                    read3.Dispose();
                                    read3 = null;
                                }
                                catch (Exception e)
                                {
                                   // A failed head-to-head query is logged with its SQL text, and
                                   // the run is then sorted on whatever wins were recorded before
                                   // the failure.
                                   Monitoring.Exception(e,"Pb ici, requete="+cmd5.CommandText);
                                }



                            //Tri, attention les aller retours comptent double!!

                            egal.TrierVictoires(connev);
                               // The value returned by UpdateClassement becomes sskep, which the
                               // end-of-list check below compares with ico.
                               sskep = egal.UpdateClassement(connev, idl, cmd5, sskep);
                        }
                            // The team at ico opens a new run.
                            idt1 = 1;
                    }
                        else
                        {
                        // Equal points extend the current run.
                        idt1 += 1;
                        }

                        // The last team read has no following row to close its run, so it is
                        // closed here when ico reaches the DYN_equipe count and sskep is not
                        // already ico. A run of one writes position sskep + 1; a longer run covers
                        // indexes ico + 1 - idt1 to ico and is tie-broken as above.
                        if ((ico == Convert.ToInt32(cmd3.ExecuteScalar())) && (sskep != ico))
                    {
                            if (idt1 == 1)
                            {
                                sskep += 1;
                                cmd5.CommandText = "UPDATE DYN_classement SET position=" + sskep + " WHERE id_champ=" + idl + " AND id_equipe=" + tablisteeq[sskep] + "";
                                cmd5.ExecuteNonQuery();
                                sskep = debutf;
                            }
                            else
                            {

                            string dir = "";
                            string dir2 = "";
                            EgaliteClassement egal = new EgaliteClassement(idt1, idl, 0);
                            // This is the same tie-break as above, shifted by one because the run
                            // ends at ico itself instead of ico - 1.
                            dir = "equipe_home=" + tablisteeq[ico + 1 - idt1] + "";
                            dir2 = "equipe_away=" + tablisteeq[ico + 1 - idt1] + "";
                            egal.ListeId[1] = tablisteeq[ico + 1 - idt1];
                            egal.Victoire[1] = 0;
                            int a = ico - idt1 + 2;
                            int b = 2;
                            while (a <= ico)
                            {
                                egal.ListeId[b] = tablisteeq[a];
                                egal.Victoire[b] = 0;
                                dir = dir + " OR equipe_home=" + tablisteeq[a] + "";
                                dir2 = dir2 + " OR equipe_away=" + tablisteeq[a] + "";
                                a += 1;
                                b += 1;
                            }
                            try
                            {
                                cmd5 = new SqlCeCommand("", connev);
                                cmd5.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + idl + " AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + dir + ") AND (" + dir2 + ") AND DYN_calendrier.date<@date AND DYN_calendrier.archives=0";
                                SqlCeParameter paramdate = new SqlCeParameter("@date", SqlDbType.DateTime);
                                paramdate.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                cmd5.Parameters.Add(paramdate);

                                SqlCeDataReader read3 = cmd5.ExecuteReader();

                                while (read3.Read())
                                {
                                    int th = Convert.ToInt32(read3["home_score"]);
                                    int ta = Convert.ToInt32(read3["away_score"]);

                                    cmd5 = new SqlCeCommand("", connev);
                                    cmd5.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat WHERE competition_id=" + idl + " AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" + Convert.ToInt32(read3["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(read3["equipe_home"]) + " AND DYN_calendrier.date<@date AND DYN_calendrier.archives=0";
                                    SqlCeParameter paramdate2 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                    paramdate2.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                                    cmd5.Parameters.Add(paramdate2);
                                    SqlCeDataReader read4 = cmd5.ExecuteReader();

                                    while (read4.Read())
                                    {
                                        th = th + Convert.ToInt32(read4["away_score"]);
                                        ta = ta + Convert.ToInt32(read4["home_score"]);
                                    }

                                    read4.Dispose();
                                    if (th > ta)
                                    {
                                        egal.AjouterVictoire(Convert.ToInt32(read3["equipe_home"]));
                                    }
                                    else
                                    {
                                        egal.AjouterVictoire(Convert.ToInt32(read3["equipe_away"]));
                                    }
                                }
                                read3.Dispose();
                                read3 = null;
                            }
                            catch (Exception e)
                            {
                               Monitoring.Exception("Le probleme est ici",e);
                            }
                            //Tri, attention les aller retours comptent double!!
                            egal.TrierVictoires(connev);
                                sskep = egal.UpdateClassement(connev, idl, cmd5, sskep);
                         }
                    }
                        // ico moves forward here only for rows after the first; the first row's
                        // branch moves it itself.
                        ico += 1;
                    }
                    
                }
                read2.Dispose();


                // Logged when the last position reached is beyond the number of rows read.
                if (sskep > ico && sskep >= 0)
                {

                    Monitoring.Exception(null,"Erreur creation classement, idl=" + idl
                                                + ", pos" + ico
                                                + ", dernierepose=" + sskep

                                                );
                }

                //je le remets a 0 vu que j'ai recréé tout le classement et je veux qu'il soit re-evalué plus tard
                frmSaisiesBoutons.ClassementChamp[idl] = 0;
            }
            catch (Exception e)
            {
               Monitoring.Exception("Erreur Classement" + idl + " ", e);
            }

        }

        #endregion
        
        #region Fonctions static pour requetage

        /// <summary>
        /// Returns the position of id_equipe in competition compId exactly as
        /// ChampionnatNormal_DAO.getClassement gives it.
        /// </summary>
        public static int getClassement(int id_equipe,int compId)
        {
            ChampionnatNormal_DAO dao = new ChampionnatNormal_DAO();
            return dao.getClassement(id_equipe, compId);

        }

        #endregion
    }


}

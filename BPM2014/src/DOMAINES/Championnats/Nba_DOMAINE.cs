/*
 * Runs the NBA season in the game's SQL Server Compact database. It builds the regular-season
 * schedule from an XML file, ranks divisions and then conferences, creates each playoff round from
 * the previous round's results, writes the final ranking with trophies, and runs the draft:
 * lottery, prospect registration, picks and rookie contracts. CreerCalendrierNBA resets the
 * standings, stores the games, queues dated events for the end of the regular season and the three
 * draft steps, and adds the next year of picks. DoClassementNBA writes position_div and then
 * ClassementConference writes position_conf, which PlayoffsNBA reads to seed and give home court.
 * PlayoffsNBA takes a round counter and links every playoff game to its round, series and
 * conference in DYN_playoff_correspondance, which the next call reads back. Each method catches
 * exceptions from its work and logs them through Helper.Monitoring instead of passing them to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BPM2014.DAO.Calendriers;
using BPM2014_METIER.Calendrier;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;
using BPM2014.DAO.Classements;
using BPM2014_METIER.Contrats;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC;
using BPM2014.DAO.Calendriers;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Contrats;
using BPM2014.DAO.Classements;
using BPM2014.DAO.Championnats;
using BPM2014_DAO;
using BPM2014_DAO.Equipes;
using BPM2014_DAO.Joueurs;
using System.Data.SqlServerCe;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014.DAO;
using MemoireLangue;
using Memoire.Partie;
using WELVIVO;
using Transverse;
using Helper = Transverse.Helper;
using System.Data;
using System.Reflection;
using BPM2014.Metier.Evenements;
using CONSTANTES.Championnats;

namespace BPM2014.DOMAINES.Championnats
{
    /// <summary>
    /// Static-only class: it keeps no state besides the class name used in log messages, and reads
    /// the game date and the player's team from Partie_Memoire.
    /// </summary>
    public class Nba_DOMAINE
    {
        /// <summary>
        /// Prefix for log messages; the draft and pick methods join it with
        /// MethodBase.GetCurrentMethod into "Nba_DOMAINE &gt; method".
        /// </summary>
        private static string nomClasse = "Nba_DOMAINE";

        /// <summary>
        /// Fonction qui permet de créer le calendrier de la NBA
        /// </summary>
        public static void CreerCalendrierNBA()
        {
            // One try covers the whole build, so any error, such as a bad value in the XML file,
            // is logged and stops the schedule where it was without telling the caller.
            try
            {
                // This connection is used for the standings reset, the league progress change and
                // the new picks, and is closed only on the normal path.
                SqlCeConnection conn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                conn.Open();

                //On regarde si le championnat est en cours
                if (Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_NBA) != null)
                {
                    // A new season: the standings of the divisions and conferences start again at 0.
                    SqlCeCommand Command_classement = new SqlCeCommand("UPDATE DYN_classement_divisions SET position_div=0, position_conf=0, victoire=0, defaite=0, points=0 WHERE idl=@idl", conn);
                    // The league id is bound as a parameter, so only NBA rows of
                    // DYN_classement_divisions are reset and other leagues keep their values.
                    Command_classement.Parameters.AddWithValue("@idl", Championnats_CONSTANTES.ID_NBA);
                    Command_classement.ExecuteNonQuery();

                    //On compte les équipes du championnat
                    IDbCommand Command_countequipe = new SqlCeCommand("SELECT COUNT(*) FROM DYN_championnat", conn);

                    // One Calendrier_DAO instance stores every game of the season.
                    Calendrier_DAO c = new Calendrier_DAO();
                    int nbequipes = Convert.ToInt32(Command_countequipe.ExecuteScalar());
                    int equipesur = Equipes_SVC.RechercherCountEquipe();

                        // Relative path. The code reads each day element's children as a flat list
                        // of team ids, alternating home and away.
                        string fichierNBA = "Database\\USA.xml";
                        System.Xml.XPath.XPathDocument document = new System.Xml.XPath.XPathDocument(fichierNBA);
                        System.Xml.XPath.XPathNavigator x_xpathNavigator = document.CreateNavigator();
                        System.Xml.XPath.XPathNodeIterator x_xpathNodeIterator;


                        // Day before the first match day: the loop adds a day before each use, so
                        // match day 1 is 26 October, 01:00, of the current game year.
                        DateTime dateJour = new DateTime(Partie_Memoire.DateActuelle.Year, 10, 25, 1, 0, 0);

                        // 171 match days. Traced: 25 October plus 171 days is 14 April of the next
                        // year, or 13 April if that February has 29 days, which is the date of the
                        // last match day.
                        for (int j = 1; j <= 171; j++)
                        {
                            dateJour = dateJour.AddDays(1);


                            // A new navigator and compiled query for each day; the node set is the
                            // day element whose id attribute equals j.
                            x_xpathNavigator = document.CreateNavigator();
                            string date = "//day[@id='" + j.ToString() + "']";
                            x_xpathNodeIterator = x_xpathNavigator
                                        .Select(x_xpathNavigator.Compile(date));

                            int idhome;
                            int idaway;

                            // t becomes 1 at the pair that ends the day's list and stops the inner
                            // loop.
                            int t = 0;
                            // At most 15 games are read for one day.
                            for (int i = 1; i <= 15 && t == 0; i++)
                            {

                                // A day absent from the file gives an empty node set: no game is
                                // stored but the date has already moved on.
                                if (x_xpathNodeIterator.Count != 0)
                                {
                                    // The reads below move the navigator returned by Current, with
                                    // MoveToFirstChild on the first pass and MoveToNext after it,
                                    // and expect it to keep that place from one pass to the next.
                                    x_xpathNodeIterator.MoveNext();
                                    // Start to the first node at first time
                                    if (i == 1)
                                    {
                                        // First pass: step into the day element onto its first
                                        // child, the first home team id.
                                        x_xpathNodeIterator.Current.MoveToFirstChild();
                                    }
                                    //else from second time
                                    if (i != 1)
                                    {
                                        // Later passes: step past the previous away id onto the
                                        // next home id.
                                        x_xpathNodeIterator.Current.MoveToNext();
                                    }
                                    // Each child value must parse as an integer; an empty or
                                    // non-numeric value throws FormatException, which reaches the
                                    // outer catch and ends the whole schedule build.
                                    idhome = Convert.ToInt32(x_xpathNodeIterator.Current.Value);
                                    x_xpathNodeIterator.Current.MoveToNext();
                                    idaway = Convert.ToInt32(x_xpathNodeIterator.Current.Value);
                                    // A zero id or a team meeting itself ends the day: nothing is
                                    // stored and t stops the loop. Example: children 12, 7, 3, 0
                                    // store 12 v 7, then 3 v 0 closes the day.
                                    if (idhome != 0 && idaway != 0 && idhome != idaway)
                                    {
                                        SqlCeCommand Command_insert = new SqlCeCommand("", conn);
                                        try
                                        {
                                            // League, home, away and the match date, with the
                                            // match day number j among the constant arguments; the
                                            // last argument is 0, where playoff games pass 1.
                                            CalendrierMatch match1 = new CalendrierMatch(Championnats_CONSTANTES.ID_NBA,
                                                                    idhome, idaway, dateJour, 2, 0, 0, 0, j, 0, 0);
                                            // A failure on one game is logged with its date and
                                            // the day goes on with the next pair.
                                            c.PersisterUnMatch(ref match1, false);
                                        }
                                        catch (Exception e)
                                        {
                                            Helper.Monitoring.Exception("Probleme ajout NBA le " + dateJour.ToString(System.Globalization.CultureInfo.InvariantCulture) + " - Erreur :", e);
                                        }
                                    }
                                    else
                                    {
                                        t = 1;
                                    }
                                }
                            }
                        }
                        // Traced with the last match day on 14 April, the end-of-regular-season
                        // event falls on 16 April.
                        DateTime dateJourFin = dateJour.AddDays(2);//Les playoffs commencent le lendemain
                        // End of the regular season for the league. The three draft events below
                        // are dated by day and month in the same year, so they come in the order
                        // registration (15 June), lottery (22 June), draft (29 June).
                        Evenements_SVC.AjouterEvenement(0, dateJourFin.Day, dateJourFin.Month,
                                dateJourFin.Year, new FinSaisonReguliere(), Championnats_CONSTANTES.ID_NBA, 0, 0, 0, 0, 0, 0, 0, 0, "");
                        Evenements_SVC.AjouterEvenement(0, 22,
                            6,
                                dateJourFin.Year
                                , new GenererTirageAuSortDraft(), Championnats_CONSTANTES.ID_NBA, 0, 0, 0, 0, 0, 0, 0, 0, "");
                        Evenements_SVC.AjouterEvenement(0, 15,
                            6,
                                dateJourFin.Year
                                , new GenererJoueursInscritsALaDraft(), Championnats_CONSTANTES.ID_NBA, 0, 0, 0, 0, 0, 0, 0, 0, "");
                        // Dated last of the three, a week after the lottery and two weeks after
                        // registration.
                        Evenements_SVC.AjouterEvenement(0, 29,
                                6,
                                dateJourFin.Year
                                , new SimulerLaDraft(), Championnats_CONSTANTES.ID_NBA, 0, 0, 0, 0, 0, 0, 0, 0, "");

                        // Progress of league 44, back to the regular season (its row is made the
                        // first season). PlayoffsNBA later sets it to 1.
                        Phases_DOMAINE.ChangerAvancement(conn, Championnats_CONSTANTES.ID_NBA, CONSTANTES.Championnats.NBA_CONSTANTES.PHASE_SR);

                        // The picks of the year that enters the fifty-year window.
                        GenererPicksDeLaSaison(conn);
                }
                // Close and SaveChangesCurrent also run when the league is not found, in which
                // case nothing else was done.
                conn.Close();
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Erreur création calendrier NBA ", e);
            }
        }

        /// <summary>
        /// For each team of the NBA league, Joueurs_SVC.AjouterAnneesNBA is called with the team
        /// id. Nothing happens when the league is absent, and an error stops the remaining teams
        /// and is logged.
        /// </summary>
        public static void UpdateNBAnnees(SqlCeConnection connev)
        {
            try
            {
                if (Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_NBA) != null)
                {
                    List<Equipe> ltm = Equipes_SVC.RechercherEquipeParChampionnat(Championnats_CONSTANTES.ID_NBA);
                    for (int i = 0; i < ltm.Count; i++)
                    {
                        Joueurs_SVC.AjouterAnneesNBA(ltm[i].IdEquipe);
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Probleme pour update le nb d'années en NBA,", e);
            }
        }

        /// <summary>
        /// Fonction pour établir le classement de la NBA apres le match
        /// </summary>
        /// <param name="connev"></param>
        public static void DoClassementNBA(SqlCeConnection connev)
        {
            // Ranks each of the six divisions by points, breaks ties on head-to-head results, then
            // calls ClassementConference. Both passes read the points column, so it must be
            // current before this runs.
            try
            {
                int idl = Championnats_CONSTANTES.ID_NBA;

                //Je parcours chaque division
                for (int div = 1; div <= 6; div++)
                {

                    //Je récupère la liste des tm de la division concerne et je les tris par ordre décroissant de points
                    //Je boucle donc tout au long de la liste et je calcule les points des tm
                    IDbCommand Command = new SqlCeCommand("SELECT * FROM DYN_classement_divisions WHERE idl=" + idl + " AND division=" + div + " ORDER BY points DESC", connev);
                    // Rows come best first by points and are walked in that order; equal points
                    // are grouped and only ranked when a lower score appears or the last row is
                    // reached.
                    IDataReader datareader = Command.ExecuteReader();


                    //Je récupère le nb d'équipe de la division
                    IDbCommand Command2 = new SqlCeCommand("SELECT COUNT(*) FROM STA_equipe_division WHERE division=" + div + " AND idl=" + idl, connev);
                    // 1-based rank of the row being read; idtms and pointstm use the same index
                    // and leave slot 0 empty.
                    int position = 1;//Ma position de la division (1er, 2e ,3e ...)
                    // The closing step for the last rows fires when position reaches this count
                    // from STA_equipe_division, so the division must have that many rows in
                    // DYN_classement_divisions or its last team or tie group is never written.
                    int nbequipes = Convert.ToInt32(Command2.ExecuteScalar());//Contient le nb d'équipes tm ds la division

                    // Length of the current run of equal points, the row just read included; 1
                    // means the previous team stands alone.
                    int egalite = 0;//Savoir si tm points unique ou non
                    int points = 0;//Point tm n°j
                    // Rank of the previous row, set to position - 1 for each row after the first.
                    int premierpos = 0; //enregistrement de la premier position tm la division
                    int idtm = 0;
                    int[] idtms = new int[Convert.ToInt32(Command2.ExecuteScalar()) + 1];//Tableau qui va contenir l'id des tm de la division concerne
                    int[] pointstm = new int[Convert.ToInt32(Command2.ExecuteScalar()) + 1];//Tableau qui va contenir les points des tm de la division concerne
                    // Last rank written to position_div; the tie resolver returns a new value for
                    // it and the check after the loop compares it with position.
                    int dernierepose = 0;

                    //Je rentre dans ce classement. Je commence par le premier tm, je lui attribue la place de premier
                    //Tous au long de la division, je comparerai les points que j'ai sauvegardé, la place déjà obtenir
                    //les departages si besoin de la division
                    SqlCeCommand Command3 = new SqlCeCommand("", connev);

                    // Traced with points 50, 45, 45, 40, 30 in a five-team division: reading the
                    // first 45 writes rank 1 for the 50; the second 45 makes egalite 2; reading 40
                    // ranks the two 45s by head-to-head; reading 30 writes rank 4 for the 40 and,
                    // being the last row, rank 5 for itself.
                    while (datareader.Read())
                    {
                        // The first row only fills slot 1; its rank is written once the next row
                        // shows whether it is tied.
                        if (position == 1)//Première fois
                        {
                            idtms[1] = Convert.ToInt32(datareader["idt"]);//J'enregistre le tm id n°1
                            points = Convert.ToInt32(datareader["points"]);//J'enregistre ses points
                            pointstm[1] = points;
                            egalite = 1;
                            position++;
                        }
                        else
                        {
                            idtm = Convert.ToInt32(datareader["idt"]);//J'enregistre le tm id n°1
                            points = Convert.ToInt32(datareader["points"]);
                            pointstm[position] = points;
                            idtms[position] = idtm;
                            premierpos = position - 1;
                            // A change of points closes the run that ended on the previous row.
                            if (pointstm[position] != pointstm[position - 1])
                            {
                                // Run of one: the previous team alone gets rank premierpos.
                                if (egalite == 1)
                                {
                                    Command3.CommandText = "UPDATE DYN_classement_divisions SET position_div=" +
                                            premierpos + " WHERE idl=" + idl + " AND division=" + div + " AND idt=" + idtms[premierpos];
                                    Command3.ExecuteNonQuery();
                                    dernierepose = premierpos;
                                }
                                else
                                {
                                    string requeteHome = "";
                                    string requeteAway = "";
                                    // Tie group: the egalite teams at indexes position-egalite to
                                    // position-1, all on equal points, are ranked by head-to-head
                                    // wins counted from zero.
                                    EgaliteClassement ec = new EgaliteClassement(egalite, idl, 1);
                                    requeteHome = "equipe_home=" + idtms[position - egalite];
                                    requeteAway = "equipe_away=" + idtms[position - egalite];
                                    ec.ListeId[1] = idtms[position - egalite];
                                    ec.Victoire[1] = 0;
                                    // ec indexes run from 2 while p walks the rest of the group;
                                    // each id also joins both OR lists, so the query keeps only
                                    // games where home and away are both in the group.
                                    for (int p = position - egalite + 1, j = 2; p < position; p++, j++)
                                    {
                                        ec.ListeId[j] = idtms[p];
                                        ec.Victoire[j] = 0;
                                        requeteHome += " OR equipe_home=" + idtms[p];
                                        requeteAway += " OR equipe_away=" + idtms[p];
                                    }
                                    Command3 = new SqlCeCommand("", connev);
                                    //Je récupère toutes les rencontres qui ont eu lieu de cette division
                                    Command3.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat" +
                                        " WHERE competition_id=" + idl + " AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + requeteHome + ") AND (" + requeteAway +
                                        ") AND date<@date AND DYN_calendrier.archives=0";
                                    // Only games before the current game date count, and only rows
                                    // with coupe=0 and archives=0; the date goes in as a typed
                                    // parameter.
                                    SqlCeParameter parameter = new SqlCeParameter("@date", SqlDbType.DateTime);
                                    parameter.Value = Partie_Memoire.DateActuelle;
                                    Command3.Parameters.Add(parameter);

                                    IDataReader datareader2 = Command3.ExecuteReader();

                                    //Je récupère chaque score de chaque rencontres pour établir le classement
                                    while (datareader2.Read())
                                    {
                                        int score1 = Convert.ToInt32(datareader2["home_score"]);//Ajoute les points à celui qui a gagne
                                        int score2 = Convert.ToInt32(datareader2["away_score"]);//Enleve des points à celui qui a perdu
                                        Command3 = new SqlCeCommand("", connev);
                                        // For each such game, this looks up games with home and
                                        // away the other way round, and adds each team's score to
                                        // its own total. The bigger total gives the win to the
                                        // home or away team of the first game, and ties go to the
                                        // away team.
                                        Command3.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat" +
                        " WHERE competition_id=" + idl + " AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" +
                        Convert.ToInt32(datareader2["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(datareader2["equipe_home"]) + " AND date<@date AND DYN_calendrier.archives=0";
                                        SqlCeParameter parameter2 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                        parameter2.Value = Partie_Memoire.DateActuelle;
                                        Command3.Parameters.Add(parameter2);

                                        IDataReader datareader3 = Command3.ExecuteReader();
                                        while (datareader3.Read())
                                        {
                                            score1 += Convert.ToInt32(datareader3["away_score"]);
                                            score2 += Convert.ToInt32(datareader3["home_score"]);
                                        }
                                        // Each reverse-fixture reader is disposed before the next
                                        // game is read from datareader2.
                                        datareader3.Dispose();
                                        // Example: A hosts B 100-90, B hosts A 95-92. From the
                                        // first game A totals 100+92=192 against B's 90+95=185, a
                                        // win for A; from the second, home B has 185 and away A
                                        // 192, again A. The aggregate winner of a pair gets two
                                        // wins, and an exact tie gives one each.
                                        if (score1 > score2)
                                        {
                                            ec.AjouterVictoire(Convert.ToInt32(datareader2["equipe_home"]));
                                        }
                                        else
                                        {
                                            ec.AjouterVictoire(Convert.ToInt32(datareader2["equipe_away"]));
                                        }
                                    }
                                    datareader2.Dispose();
                                    datareader2 = null;
                                    // TrierVictoires runs before UpdateClassementNBADiv, which
                                    // gets the last written rank and returns the new one.
                                    ec.TrierVictoires(connev);
                                    dernierepose = ec.UpdateClassementNBADiv(connev, idl, Command3, dernierepose, div);
                                }
                                // The row just read starts a new run.
                                egalite = 1;
                            }
                            else
                            {
                                // Same points as the previous row: the run grows and nothing is
                                // written yet.
                                egalite++;
                            }
                            // Last row of the division: no later row will close its run, so it is
                            // written now. dernierepose equal to position means the last rank is
                            // already written.
                            if (position == nbequipes && dernierepose != position)
                            {
                                if (egalite == 1)
                                {
                                    // A lone last team takes the rank after the last one written;
                                    // dernierepose then goes back to premierpos, one below
                                    // position, which keeps the check after the loop quiet.
                                    dernierepose++;
                                    Command3.CommandText = "UPDATE DYN_classement_divisions SET position_div=" +
                                            dernierepose + " WHERE idl=" + idl + " AND idt=" + idtms[dernierepose];
                                    Command3.ExecuteNonQuery();
                                    dernierepose = premierpos;
                                }
                                else
                                {
                                    string requeteHome = "";
                                    string requeteAway = "";
                                    // Tie group ending on the last row: indexes position+1-egalite
                                    // to position, one further than above because the current row
                                    // belongs to it. Example: egalite 3 at position 5 takes
                                    // indexes 3, 4 and 5.
                                    EgaliteClassement ec = new EgaliteClassement(egalite, idl, 1);
                                    requeteHome = "equipe_home=" + idtms[position + 1 - egalite];
                                    requeteAway = "equipe_away=" + idtms[position + 1 - egalite];
                                    ec.ListeId[1] = idtms[position + 1 - egalite];
                                    ec.Victoire[1] = 0;
                                    for (int p = position - egalite + 2, j = 2; p <= position; p++, j++)
                                    {
                                        ec.ListeId[j] = idtms[p];
                                        ec.Victoire[j] = 0;
                                        requeteHome += " OR equipe_home=" + idtms[p];
                                        requeteAway += " OR equipe_away=" + idtms[p];
                                    }
                                    Command3 = new SqlCeCommand("", connev);
                                    //Je récupère toutes les rencontres qui ont eu lieu de cette division
                                    Command3.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat" +
                                        " WHERE competition_id=" + idl + " AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND (" + requeteHome + ") AND (" + requeteAway +
                                        ") AND date<@date AND DYN_calendrier.archives=0";
                                    SqlCeParameter parameter = new SqlCeParameter("@date", SqlDbType.DateTime);
                                    parameter.Value = Partie_Memoire.DateActuelle;
                                    Command3.Parameters.Add(parameter);

                                    IDataReader datareader2 = Command3.ExecuteReader();

                                    //Je récupère chaque score de chaque rencontres pour établir le classement
                                    while (datareader2.Read())
                                    {
                                        int score1 = Convert.ToInt32(datareader2["home_score"]);//Ajoute les points à celui qui a gagne
                                        int score2 = Convert.ToInt32(datareader2["away_score"]);//Enleve des points à celui qui a perdu
                                        Command3 = new SqlCeCommand("", connev);
                                        Command3.CommandText = "SELECT equipe_home, equipe_away, match_id, home_score, away_score FROM DYN_calendrier,DYN_resultat" +
                        " WHERE competition_id=" + idl + " AND DYN_resultat.id_match=DYN_calendrier.match_id AND coupe=0 AND equipe_home=" +
                        Convert.ToInt32(datareader2["equipe_away"]) + " AND equipe_away=" + Convert.ToInt32(datareader2["equipe_home"]) + " AND date<@date AND DYN_calendrier.archives=0";
                                        SqlCeParameter parameter2 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                        parameter2.Value = Partie_Memoire.DateActuelle;
                                        Command3.Parameters.Add(parameter2);

                                        IDataReader datareader3 = Command3.ExecuteReader();
                                        while (datareader3.Read())
                                        {
                                            score1 += Convert.ToInt32(datareader3["away_score"]);
                                            score2 += Convert.ToInt32(datareader3["home_score"]);
                                        }
                                        datareader3.Dispose();
                                        if (score1 > score2)
                                        {
                                            ec.AjouterVictoire(Convert.ToInt32(datareader2["equipe_home"]));
                                        }
                                        else
                                        {
                                            ec.AjouterVictoire(Convert.ToInt32(datareader2["equipe_away"]));
                                        }
                                    }


                                    datareader2.Dispose();
                                    datareader2 = null;
                                    ec.TrierVictoires(connev);
                                    dernierepose = ec.UpdateClassementNBADiv(connev, idl, Command3, dernierepose, div);
                                }
                            }
                            position++;
                        }
                    }
                    datareader.Dispose();
                    // Per-division check: a last written rank beyond the row counter is logged
                    // with division and positions, and the next division is still processed.
                    if (dernierepose > position)
                    {
                        Helper.Monitoring.Exception(null, "Erreur creation classement NBA,div=" + div + ", idl=" + idl + ", pos" + position + ", dernierepose=" + dernierepose);
                    }
                }
                // Conference ranks start from the position_div values just written, so this call
                // must stay after the division loop.
                ClassementConference(connev);
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Probleme pour gérer le classement de la NBA,", e);
            }
        }

        /// <summary>
        /// Writes position_conf for each conference: the three division winners and the best other
        /// team form the top four, ordered among themselves by points, and all others follow by
        /// points.
        /// </summary>
        private static void ClassementConference(SqlCeConnection connev)
        {
            try
            {
                // Conference 0 covers divisions 1 to 3 and conference 1 divisions 4 to 6, from
                // divmin = 1 + 3*conf to divmax = 3 + 3*conf.
                for (int conf = 0; conf <= 1; conf++)
                {
                    int divmin = 1 + conf * 3;
                    int divmax = 3 + conf * 3;
                    // Slots 1 to 3 take the division winners and slot 4 the best other team; slot
                    // 0 stays 0.
                    int[] idtms = new int[5];
                    int[] points = new int[5];
                    int i = 1;
                    IDbCommand command;
                    for (; divmin <= divmax; divmin++)
                    {
                        command = new SqlCeCommand("SELECT idt FROM DYN_classement_divisions " +
                            "WHERE idl=" + Championnats_CONSTANTES.ID_NBA + " AND position_div=1 AND division=" + divmin + " AND conf=" + conf, connev);
                        // A division with no row at position_div=1 gives a null scalar, which
                        // Convert.ToInt32 turns into 0.
                        idtms[i] = Convert.ToInt32(command.ExecuteScalar());
                        command = new SqlCeCommand("SELECT points FROM DYN_classement_divisions " +
                            "WHERE idl=" + Championnats_CONSTANTES.ID_NBA + " AND position_div=1 AND division=" + divmin + " AND conf=" + conf, connev);
                        points[i] = Convert.ToInt32(command.ExecuteScalar());
                        i++;
                    }
                    // ExecuteScalar keeps only the first row, so this is the highest-pointed team
                    // of the conference that did not win its division.
                    command = new SqlCeCommand("SELECT idt FROM DYN_classement_divisions " +
                            "WHERE idl=" + Championnats_CONSTANTES.ID_NBA +
                            " AND position_div!=1 AND idt!=" + idtms[0] + " AND idt!=" + idtms[1] + " AND idt!=" + idtms[2] +
                            " AND conf=" + conf + " ORDER BY points DESC", connev);
                    idtms[i] = Convert.ToInt32(command.ExecuteScalar());
                    command = new SqlCeCommand("SELECT points FROM DYN_classement_divisions " +
                            "WHERE idl=" + Championnats_CONSTANTES.ID_NBA + " AND idt=" + idtms[i], connev);
                    points[i] = Convert.ToInt32(command.ExecuteScalar());
                    // Victoire carries points here, so the four are ordered by points, not by
                    // wins.
                    EgaliteClassement ec = new EgaliteClassement(4,
                        Championnats_CONSTANTES.ID_NBA, 0);
                    // idt!= conditions for the four, used below to select every other team of the
                    // conference.
                    string requete = "idt!=" + idtms[1];
                    ec.ListeId[1] = idtms[1];
                    ec.Victoire[1] = points[1];
                    for (int j = 2; j <= 4; j++)
                    {
                        ec.ListeId[j] = idtms[j];
                        ec.Victoire[j] = points[j];
                        requete += " AND idt!=" + idtms[j];
                    }
                    ec.TrierVictoires(connev);
                    ec.UpdateClassementNBAConf(connev,
                        Championnats_CONSTANTES.ID_NBA, command, 0, conf);
                    command = new SqlCeCommand("SELECT idt,points FROM DYN_classement_divisions " +
                            "WHERE idl=" + Championnats_CONSTANTES.ID_NBA +
                            " AND conf=" + conf + " AND " + requete + " ORDER BY points DESC", connev);

                    IDataReader datareader = command.ExecuteReader();
                    // At most eleven other teams fit in slots 1 to 11 of arrays sized 12; a
                    // conference with more than fifteen teams overflows, and the catch logs it and
                    // ends both conferences.
                    EgaliteClassement vpts = new EgaliteClassement(11,
                        Championnats_CONSTANTES.ID_NBA, 0);
                    i = 1;
                    idtms = new int[12];
                    points = new int[12];
                    while (datareader.Read())
                    {
                        idtms[i] = Convert.ToInt32(datareader["idt"]);
                        points[i] = Convert.ToInt32(datareader["points"]);
                        vpts.ListeId[i] = idtms[i];
                        vpts.Victoire[i] = points[i];
                        i++;
                    }
                    datareader.Dispose();
                    vpts.TrierVictoires(connev);
                    // The top four were passed 0 and these teams 4, the number of places already
                    // taken.
                    vpts.UpdateClassementNBAConf(connev,
                        Championnats_CONSTANTES.ID_NBA, command, 4, conf);
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Erreur classement conférence", e);
            }
        }

        /// <summary>
        /// Fonction pour gérer les play-off de la NBA
        /// </summary>
        /// <param name="connev"></param>
        /// <param name="tour"></param>
        public static void PlayoffsNBA(SqlCeConnection connev, int tour, int id_champ)
        {
            // tour is the round last built: 0 seeds round 1 from position_conf, a value n builds
            // round n+1 from the results of round n, and once past the finals the call writes the
            // final ranking. Traced for the NBA: 1 gives conference semis, 2 conference finals, 3
            // the finals, 4 the ranking.
            try
            {
                // Conference index 0 or 1; the finals and ranking branches leave it at 0.
                int a = 0;
                Calendrier_DAO c = new Calendrier_DAO();
                IDbCommand Command = new SqlCeCommand("SELECT championnat_pays FROM DYN_championnat WHERE id=" + id_champ, connev);
                // Country of the championship, stored on every playoff game created here.
                int pays = Convert.ToInt32(Command.ExecuteScalar());
                int playoff_equipe = 0;
                // Games in a series, counted up to the last possible one.
                int playoff_match = 0;//match1 =impair, match2=pair
                int playoff_jour = 2;//nb jour
                // NBA: 8 teams a conference, best of 7; other leagues read both numbers from their
                // rules.
                if (id_champ == Championnats_CONSTANTES.ID_NBA)
                {
                    playoff_equipe = 8;
                    playoff_match = 7;
                }
                else
                {
                    Championnat chp = Championnats_SVC.RechercherChampionnatParId(id_champ);
                    playoff_equipe = chp.regles.playoff_nb_equipe;
                    playoff_match = chp.regles.playoff_match;
                }
                // Start date of every series of the round: the first Saturday or Tuesday strictly
                // after the current date. Examples: Wednesday gives Saturday, Monday gives
                // Tuesday, Saturday gives the next Tuesday.
                DateTime dateJourFraisDeSortie = Partie_Memoire.DateActuelle;
                //On récupère la prochaine date libre
                dateJourFraisDeSortie = dateJourFraisDeSortie.AddDays(1);
                for (; dateJourFraisDeSortie.DayOfWeek != DayOfWeek.Saturday
                        && dateJourFraisDeSortie.DayOfWeek != DayOfWeek.Tuesday; dateJourFraisDeSortie = dateJourFraisDeSortie.AddDays(1))
                {
                }

                //premier tour
                if (tour == 0)
                {
                    // Latest game date of the round over both conferences; it dates the closing
                    // event.
                    DateTime date = new DateTime();
                    for (a = 0; a <= 1; a++)
                    {
                        //9 = playoff_pos possible dans conf
                        int m = Convert.ToInt32(playoff_equipe / 2);//On recupere la moitié des play_offs possibles(4)
                        // Round-one games are stored as round 1 and the closing event carries that
                        // value.
                        tour = 1;
                        // Series o pairs seed o with seed playoff_equipe - (o-1): with 8 teams
                        // 1v8, 2v7, 3v6, 4v5. o is stored as idm, so the next round meets series 1
                        // with 2 and 3 with 4.
                        for (int o = 1, position = 0; o <= m; o++)//Ordre décroissant.
                        {                                  //1.8, 2.7, 3.6, 4.5. Position=nb playoff_possible.
                            // Every series starts from the same date, so all series of the round
                            // run side by side.
                            DateTime date1 = dateJourFraisDeSortie;//On redefinit la boucle pour que la date commence toujours par le meme jour de manière à ecrire colonne
                            int x = o;//x prend l'ordre du croissant
                            int y = playoff_equipe - position;//y prend l'ordre decroissant	
                            IDbCommand Command333 = new SqlCeCommand("SELECT idt FROM DYN_classement_divisions WHERE idl=" + id_champ +
                                " AND position_conf=" + x + " AND conf=" + a, connev);
                            // A missing seed gives 0, as Convert.ToInt32 of a null scalar is 0.
                            int equipe1 = Convert.ToInt32(Command333.ExecuteScalar());
                            Command333 = new SqlCeCommand("SELECT idt FROM DYN_classement_divisions WHERE idl=" + id_champ +
                                " AND position_conf=" + y + " AND conf=" + a, connev);
                            int equipe2 = Convert.ToInt32(Command333.ExecuteScalar());
                            
                            //Simulation 
                            if (equipe1 == Partie_Memoire.Equipe_id || equipe2 == Partie_Memoire.Equipe_id)
                            {
                                string titre = MemoireLangue.Langue.GetStringFromResources("MESSAGE_ADMIN");
                                string message = MemoireLangue.Langue.GetStringFromResources("QUALIFICATION_PLAYOFF");
                                Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, titre, message, 18, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                            }
                            
                            Command333 = new SqlCeCommand("SELECT position_conf FROM DYN_classement_divisions WHERE idt="
                                + equipe1 + " AND idl=" + id_champ, connev);
                            // Home court comes from position_conf again: the lower number is the
                            // better seed.
                            int homeplace = Convert.ToInt32(Command333.ExecuteScalar());
                            Command333 = new SqlCeCommand("SELECT position_conf FROM DYN_classement_divisions WHERE idt="
                                 + equipe2 + " AND idl=" + id_champ, connev);
                            int awayplace = Convert.ToInt32(Command333.ExecuteScalar());//On récupère la place des playoffs
                            Command333.Dispose();
                            int equipe1_active = 0;//home
                            int equipe2_active = 0;//away
                            int equipe1_reserve = 0;
                            int equipe2_reserve = 0;


                            // The better seed is home in the reserve pair and away in the active
                            // pair. Example: seed 2 v seed 7 gives reserve 2 host, 7 guest; active
                            // 7 host, 2 guest.
                            if (homeplace < awayplace)
                            {
                                equipe1_reserve = equipe1;
                                equipe2_reserve = equipe2;
                                equipe1_active = equipe2;
                                equipe2_active = equipe1;
                            }
                            else
                            {
                                equipe1_reserve = equipe2;
                                equipe2_reserve = equipe1;
                                equipe1_active = equipe1;
                                equipe2_active = equipe2;
                            }

                            string g = date1.ToString(System.Globalization.CultureInfo.InvariantCulture);

                            DateTime dateMatch = new DateTime();

                            // The reserve pair hosts by default. Other leagues take the active
                            // pair on even games, so hosts alternate; the NBA takes it on games 3,
                            // 4 and 6, so the better seed hosts 1, 2, 5 and 7.
                            for (int q = 1; q <= playoff_match; q++)
                            {
                                int equipe1buffer = equipe1_reserve;
                                int equipe2buffer = equipe2_reserve;
                                if (id_champ != Championnats_CONSTANTES.ID_NBA && q % 2 == 0)
                                {
                                    equipe1buffer = equipe1_active;
                                    equipe2buffer = equipe2_active;
                                }
                                if (id_champ == Championnats_CONSTANTES.ID_NBA)
                                {
                                    if (q == 3 || q == 4 || q == 6)
                                    {
                                        equipe1buffer = equipe1_active;
                                        equipe2buffer = equipe2_active;
                                    }
                                }

                                int periodeDisponible = 0;

                                
                                // NBA gaps: one day before games 1, 2, 4 and 6, two days before 3,
                                // 5 and 7; from a Saturday start that is Sun, Mon, Wed, Thu, Sat,
                                // Sun, Tue. Other leagues use two days each time. Gaps count from
                                // date1, not from a game's shifted date.
                                if (id_champ == Championnats_CONSTANTES.ID_NBA && q != 3 && q != 5 && q != 7)
                                {
                                    date1 = date1.AddDays(1);
                                }
                                else
                                {
                                    date1 = date1.AddDays(2);
                                }

                                int nbJours = 0;
                                DateTime dateMatchFinale = date1;
                                // Walks forward from date1 a day at a time and takes the first day
                                // on which IsMatchEnFctDuJour is not true for both teams; the loop
                                // has no upper bound and ends only when such a day comes.
                                while (periodeDisponible == 0)
                                {
                                    dateMatchFinale = date1.AddDays(nbJours);

                                    bool equipeDisponible = Calendrier_SVC.IsMatchEnFctDuJour(dateMatchFinale, equipe1) && Calendrier_SVC.IsMatchEnFctDuJour(dateMatchFinale, equipe2);
                                    try
                                    {
                                        if (!equipeDisponible)
                                        {
                                            dateMatch = dateMatchFinale;
                                            periodeDisponible = 1;
                                        }
                                        else
                                        {
                                            nbJours++;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Helper.Monitoring.Exception(e, "Probleme pour trouver les dates de calendrier " + e.Message + " ; ");
                                    }

                                }
                                // Keeps the latest game date for the end-of-round event.
                                if (date.CompareTo(dateMatch) < 0)
                                {
                                    date = dateMatch;
                                }
                                CalendrierMatch cmini = new CalendrierMatch(id_champ
                                    , equipe1buffer, equipe2buffer, dateMatch, pays, 0, 0, 0, tour, 0, 1);
                                // PersisterUnMatch fills match_id through the ref argument; the
                                // mapping row below needs it.
                                c.PersisterUnMatch(ref cmini, true);
                                int id_match = cmini.match_id;
                                // Links the game to its championship, round, game number q, series
                                // o, conference a and season; later rounds and the final ranking
                                // find results only through these columns.
                                IDbCommand Command3 = new SqlCeCommand("INSERT INTO DYN_playoff_correspondance" +
                                    " (id_championnat, match_id, tour, match, idm,conference,annee) VALUES(" + id_champ + ", " + id_match + ", " + tour + ", " + q + ", " + o + ","
                                    + a + ", " + Calculs.GetAnneeDebut() + ")", connev);
                                Command3.ExecuteNonQuery();
                                // Check events only for the second half of a series: with 7 games
                                // q > 3.5 means games 4 to 7, with 5 games it means 3 to 5. Each
                                // is dated the day after date1, the planned day.
                                double inter = playoff_match;
                                double inter1 = inter / 2;
                                if (q > inter1)
                                {
                                    DateTime dateJour = date1.AddDays(+1);
                                    Evenements_SVC.AjouterEvenement(0, dateJour.Day, dateJour.Month,
                                dateJour.Year, new VerifierPlayoff(), id_champ, o, tour, id_match, a, 0, 0, 0, 0, "");
                                }
                                Command3.Dispose();
                            }
                            position++;
                        }
                    }
                    //On met à jour la prochaine date d'événement du jour à la date actuelle
                    date = date.AddDays(2);
                    // Closing event two days after the latest game of the round, with tour (1) as
                    // its round value.
                    Evenements_SVC.AjouterEvenement(0, date.Day, date.Month,
                                date.Year, new FinSaisonReguliere(), id_champ, tour, 0, 0, 0, 0, 0, 0, 0, "");
                }
                else
                {
                    // Round to create now. h is teams per conference over twice the round: with 8
                    // teams, round 2 gives 2, round 3 gives 1.33, round 4 gives 1, round 5 gives
                    // 0.8. Above 1 is a conference round, exactly 1 the finals, below 1 the
                    // ranking.
                    tour++;
                    double nbTours = tour * 2;
                    double nbEquipes = playoff_equipe;
                    double h = nbEquipes / nbTours;

                    if (h > 1)
                    {
                        int anneedebut = Calculs.GetAnneeDebut();


                        DateTime datejour = new DateTime();
                        // Series per conference in this round: playoff_equipe/2, halved once per
                        // round after the first. With 8 teams, round 2 has 2 series and round 3
                        // has 1.
                        int interjour = playoff_equipe / 2;
                        for (int i = 2; i <= tour; i++ )
                        {
                            interjour = interjour / 2;
                        }
                        for (; a <= 1; a++)
                        {
                            int f = interjour;
                            for (int o = 1; o <= f; o++)//Pour le nombre de playoffs prévus
                            {
                                DateTime date1 = dateJourFraisDeSortie;
                                // Series o takes the winners of series 2o-1 and 2o of the previous
                                // round, same conference and season.
                                int v = o * 2 - 1;
                                int x = o * 2;
                                //On va chercher les vainqueurs précédent
                                IDbCommand Command3 = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_playoff_correspondance.match_id," +
                                    "DYN_resultat.home_score, DYN_resultat.away_score " +
                                    " FROM DYN_playoff_correspondance, DYN_resultat, DYN_calendrier" +
                                    " WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.conference=" + a
                                    + " AND DYN_playoff_correspondance.match_id IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match "
                                    + " = DYN_playoff_correspondance.match_id " +
                                    " AND DYN_playoff_correspondance.id_championnat=" + id_champ + " AND DYN_playoff_correspondance.tour=" + (tour - 1)
                                    + " AND DYN_playoff_correspondance.annee=" + anneedebut + " AND DYN_playoff_correspondance.idm=" + v, connev);

                                // equipes holds home and away of the first game read. A home win
                                // counts for equipes[0] if it was home, else equipes[1]; any other
                                // result counts for equipes[1] if it was away, else equipes[0].
                                // Even counts give the series to equipes[1]; no results give team
                                // 0.
                                IDataReader datareader = Command3.ExecuteReader();
                                int gagne1 = 0;
                                int gagne2 = 0;
                                int ganteq1 = 0;
                                int[] equipes = new int[2];
                                int row = 0;
                                while (datareader.Read())
                                {
                                    if (row == 0)
                                    {
                                        equipes[0] = Convert.ToInt32(datareader["equipe_home"]);
                                        equipes[1] = Convert.ToInt32(datareader["equipe_away"]);
                                    }
                                    int s1 = Convert.ToInt32(datareader["home_score"]);
                                    int s2 = Convert.ToInt32(datareader["away_score"]);
                                    if (s1 > s2)
                                    {
                                        if (equipes[0] == Convert.ToInt32(datareader["equipe_home"]))
                                        {
                                            gagne1++;
                                        }
                                        else
                                        {
                                            gagne2++;
                                        }
                                    }
                                    else
                                    {
                                        if (equipes[1] == Convert.ToInt32(datareader["equipe_away"]))
                                        {
                                            gagne2++;
                                        }
                                        else
                                        {
                                            gagne1++;
                                        }
                                    }
                                    row++;
                                }
                                datareader.Dispose();
                                if (gagne1 > gagne2)
                                {
                                    ganteq1 = equipes[0];
                                }
                                else
                                {
                                    ganteq1 = equipes[1];
                                }

                                Command3 = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_playoff_correspondance.match_id," +
                                    "DYN_resultat.home_score, DYN_resultat.away_score " +
                                    " FROM DYN_playoff_correspondance, DYN_resultat, DYN_calendrier" +
                                    " WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.conference=" + a
                                    + " AND DYN_playoff_correspondance.match_id IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match"
                                    + " = DYN_playoff_correspondance.match_id" +
                                    " AND DYN_playoff_correspondance.id_championnat=" + id_champ + " AND DYN_playoff_correspondance.tour=" + (tour - 1)
                                    + " AND DYN_playoff_correspondance.annee=" + anneedebut + " AND DYN_playoff_correspondance.idm=" + x, connev);

                                datareader = Command3.ExecuteReader();
                                gagne1 = 0;
                                gagne2 = 0;
                                int ganteq2 = 0;
                                equipes = new int[2];
                                row = 0;
                                while (datareader.Read())
                                {
                                    if (row == 0)
                                    {
                                        equipes[0] = Convert.ToInt32(datareader["equipe_home"]);
                                        equipes[1] = Convert.ToInt32(datareader["equipe_away"]);
                                    }
                                    int s1 = Convert.ToInt32(datareader["home_score"]);
                                    int s2 = Convert.ToInt32(datareader["away_score"]);
                                    if (s1 > s2)
                                    {
                                        if (equipes[0] == Convert.ToInt32(datareader["equipe_home"]))
                                        {
                                            gagne1++;
                                        }
                                        else
                                        {
                                            gagne2++;
                                        }
                                    }
                                    else
                                    {
                                        if (equipes[1] == Convert.ToInt32(datareader["equipe_away"]))
                                        {
                                            gagne2++;
                                        }
                                        else
                                        {
                                            gagne1++;
                                        }
                                    }
                                    row++;
                                }
                                datareader.Dispose();
                                if (gagne1 > gagne2)
                                {
                                    ganteq2 = equipes[0];
                                }
                                else
                                {
                                    ganteq2 = equipes[1];
                                }
                                // Home court goes to the lower position_conf, the regular-season
                                // seed, whatever happened in earlier rounds.
                                Command3 = new SqlCeCommand("SELECT position_conf FROM DYN_classement_divisions WHERE idt=" +
                                       ganteq1 + " AND idl=" + id_champ, connev);
                                int homeplace = Convert.ToInt32(Command3.ExecuteScalar());
                                Command3 = new SqlCeCommand("SELECT position_conf FROM DYN_classement_divisions WHERE idt=" +
                                     ganteq2 + " AND idl=" + id_champ, connev);
                                int awayplace = Convert.ToInt32(Command3.ExecuteScalar());//On récupère la place des playoffs
                                Command3.Dispose();
                                int equipe1_active = 0;//home
                                int equipe2_active = 0;//away
                                int equipe1_reserve = 0;
                                int equipe2_reserve = 0;

                                if (homeplace < awayplace)
                                {
                                    equipe1_reserve = ganteq1;
                                    equipe2_reserve = ganteq2;
                                    equipe1_active = ganteq2;
                                    equipe2_active = ganteq1;
                                }
                                else
                                {
                                    equipe1_reserve = ganteq2;
                                    equipe2_reserve = ganteq1;
                                    equipe1_active = ganteq1;
                                    equipe2_active = ganteq2;
                                }

                                string g = date1.ToString(System.Globalization.CultureInfo.InvariantCulture);

                                DateTime dateMatch = new DateTime();

                                // Same home and date pattern as round one: in the NBA the better
                                // seed hosts games 1, 2, 5 and 7.
                                for (int q = 1; q <= playoff_match; q++)
                                {
                                    int equipe1buffer = equipe1_reserve;
                                    int equipe2buffer = equipe2_reserve;
                                    if (id_champ != Championnats_CONSTANTES.ID_NBA && q % 2 == 0)
                                    {
                                        equipe1buffer = equipe1_active;
                                        equipe2buffer = equipe2_active;
                                    }
                                    if (id_champ == Championnats_CONSTANTES.ID_NBA && (q == 3 || q == 4 ||
                                            q == 6))
                                    {
                                        equipe1buffer = equipe1_active;
                                        equipe2buffer = equipe2_active;
                                    }

                                    int periodeDisponible = 0;

                                    if (id_champ == Championnats_CONSTANTES.ID_NBA && q != 3 && q != 5 && q != 7)
                                    {
                                        date1 = date1.AddDays(1);
                                    }
                                    else
                                    {
                                        date1 = date1.AddDays(2);
                                    }

                                    int nbJours = 0;
                                    DateTime dateMatchFinale = date1;
                                    while (periodeDisponible == 0)
                                    {
                                        dateMatchFinale = date1.AddDays(nbJours);

                                        // Availability is checked for ganteq1 and ganteq2, the two
                                        // teams of this series.
                                        bool equipeDisponible = Calendrier_SVC.IsMatchEnFctDuJour(dateMatchFinale, ganteq1) && Calendrier_SVC.IsMatchEnFctDuJour(dateMatchFinale, ganteq2);
                                        try
                                        {
                                            if (!equipeDisponible)
                                            {
                                                dateMatch = dateMatchFinale;
                                                periodeDisponible = 1;
                                            }
                                            else
                                            {
                                                nbJours++;
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            Helper.Monitoring.Exception(e, "Probleme pour trouver les dates de calendrier " + e.Message + " ; ");
                                        }

                                    }
                                    if (datejour.CompareTo(dateMatch) < 0)
                                    {
                                        datejour = dateMatch;
                                    }


                                    CalendrierMatch cp = new CalendrierMatch(id_champ
                                        , equipe1buffer, equipe2buffer, dateMatch, pays, 0, 0, 0, tour, 0, 1);
                                    c.PersisterUnMatch(ref cp, true);
                                    int id_match = cp.match_id;
                                    // Rows keep series o and conference a; the next call reads
                                    // them back as idm 2o-1 and 2o.
                                    Command3 = new SqlCeCommand("INSERT INTO DYN_playoff_correspondance" +
                                    " (id_championnat, match_id, tour, match, idm,conference,annee) VALUES(" + id_champ + ", " + id_match + ", " + tour + ", " + q + ", " + o + ","
                                        + a + ", " + anneedebut + ")", connev);
                                      Command3.ExecuteNonQuery();
                                    double inter = playoff_match;
                                    double inter1 = inter / 2;
                                    if (q > inter1)
                                    {
                                        DateTime dateJour = date1.AddDays(+1);
                                        Evenements_SVC.AjouterEvenement(0, dateJour.Day, dateJour.Month,
                                    dateJour.Year, new VerifierPlayoff(), id_champ, o, tour, id_match, a, 0, 0, 0, 0, "");   
                                    }
                                    Command3.Dispose();
                                }
                            }
                        }
                        // Closing event two days after the round's latest game, with the new round
                        // number.
                        datejour = datejour.AddDays(2);
                        Evenements_SVC.AjouterEvenement(0, datejour.Day, datejour.Month,
                                    datejour.Year, new FinSaisonReguliere(), id_champ, tour, 0, 0, 0, 0, 0, 0, 0, "");
                    }
                    else if (h == 1)
                    {
                        // Finals: each conference's previous round has a single series, read
                        // without an idm filter, whose winner becomes a finalist.
                        DateTime datejour = new DateTime();
                        int anneedebut = Calculs.GetAnneeDebut();
                        // conf (1) is stored as idm of the finals rows, while a, still 0, goes in
                        // as the conference; the ranking pass reads the finals by idm=1 with no
                        // conference filter.
                        int conf = 1;
                        int compteur = 0;
                        DateTime date = dateJourFraisDeSortie;


                        IDbCommand Command3 = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_playoff_correspondance.match_id," +
                                    "DYN_resultat.home_score, DYN_resultat.away_score " +
                                    " FROM DYN_playoff_correspondance, DYN_resultat, DYN_calendrier" +
                                    " WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.conference=" + 0
                                    + " AND DYN_playoff_correspondance.match_id IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match  "
                                    + " = DYN_playoff_correspondance.match_id" +
                                    " AND DYN_playoff_correspondance.id_championnat=" + id_champ + " AND DYN_playoff_correspondance.tour=" + (tour - 1)
                                    + " AND DYN_playoff_correspondance.annee=" + anneedebut, connev);

                        IDataReader datareader = Command3.ExecuteReader();
                        int gagne1 = 0;
                        int gagne2 = 0;
                        int ganteq1 = 0;
                        int[] equipes = new int[2];
                        int row = 0;
                        DateTime dateMatch = new DateTime();
                        while (datareader.Read())
                        {
                            if (row == 0)
                            {
                                equipes[0] = Convert.ToInt32(datareader["equipe_home"]);
                                equipes[1] = Convert.ToInt32(datareader["equipe_away"]);
                            }
                            int s1 = Convert.ToInt32(datareader["home_score"]);
                            int s2 = Convert.ToInt32(datareader["away_score"]);
                            if (s1 > s2)
                            {
                                if (equipes[0] == Convert.ToInt32(datareader["equipe_home"]))
                                {
                                    gagne1++;
                                }
                                else
                                {
                                    gagne2++;
                                }
                            }
                            else
                            {
                                if (equipes[1] == Convert.ToInt32(datareader["equipe_away"]))
                                {
                                    gagne2++;
                                }
                                else
                                {
                                    gagne1++;
                                }
                            }
                            row++;
                        }
                        datareader.Dispose();
                        if (gagne1 > gagne2)
                        {
                            ganteq1 = equipes[0];
                        }
                        else
                        {
                            ganteq1 = equipes[1];
                        }

                        Command3 = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_playoff_correspondance.match_id," +
                            "DYN_resultat.home_score, DYN_resultat.away_score " +
                            " FROM DYN_playoff_correspondance, DYN_resultat, DYN_calendrier" +
                            " WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.conference=" + 1
                            + " AND DYN_playoff_correspondance.match_id IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match "
                            + " = DYN_playoff_correspondance.match_id" +
                            " AND DYN_playoff_correspondance.id_championnat=" + id_champ + " AND DYN_playoff_correspondance.tour=" + (tour - 1)
                            + " AND DYN_playoff_correspondance.annee=" + anneedebut, connev);

                        datareader = Command3.ExecuteReader();
                        gagne1 = 0;
                        gagne2 = 0;
                        int ganteq2 = 0;
                        equipes = new int[2];
                        row = 0;
                        while (datareader.Read())
                        {
                            if (row == 0)
                            {
                                equipes[0] = Convert.ToInt32(datareader["equipe_home"]);
                                equipes[1] = Convert.ToInt32(datareader["equipe_away"]);
                            }
                            int s1 = Convert.ToInt32(datareader["home_score"]);
                            int s2 = Convert.ToInt32(datareader["away_score"]);
                            if (s1 > s2)
                            {
                                if (equipes[0] == Convert.ToInt32(datareader["equipe_home"]))
                                {
                                    gagne1++;
                                }
                                else
                                {
                                    gagne2++;
                                }
                            }
                            else
                            {
                                if (equipes[1] == Convert.ToInt32(datareader["equipe_away"]))
                                {
                                    gagne2++;
                                }
                                else
                                {
                                    gagne1++;
                                }
                            }
                            row++;
                        }
                        datareader.Dispose();
                        if (gagne1 > gagne2)
                        {
                            ganteq2 = equipes[0];
                        }
                        else
                        {
                            ganteq2 = equipes[1];
                        }



                        // Home court in the finals goes to the finalist with more regular-season
                        // wins from the victoire column.
                        Command3 = new SqlCeCommand("SELECT victoire FROM DYN_classement_divisions WHERE idt=" +
                               ganteq1 + " AND idl=" + id_champ, connev);
                        int homeplace = Convert.ToInt32(Command3.ExecuteScalar());
                        Command3 = new SqlCeCommand("SELECT victoire FROM DYN_classement_divisions WHERE idt=" +
                             ganteq2 + " AND idl=" + id_champ, connev);
                        int awayplace = Convert.ToInt32(Command3.ExecuteScalar());//On récupère la place des playoffs
                        Command3.Dispose();
                        int equipe1_active = 0;//home
                        int equipe2_active = 0;//away
                        int equipe1_reserve = 0;
                        int equipe2_reserve = 0;
                        if (homeplace > awayplace)
                        {
                            equipe1_reserve = ganteq1;
                            equipe2_reserve = ganteq2;
                            equipe1_active = ganteq2;
                            equipe2_active = ganteq1;
                        }
                        else if (homeplace == awayplace)
                        {
                            // Equal wins: PlayoffsFinaleNBA decides, and its first id hosts the
                            // reserve games.
                            int[] ordre = EgaliteClassement.PlayoffsFinaleNBA(connev, ganteq1, ganteq2, id_champ);
                            equipe1_reserve = ordre[0];
                            equipe2_reserve = ordre[1];
                            equipe1_active = ordre[1];
                            equipe2_active = ordre[0];
                        }
                        else
                        {
                            equipe1_reserve = ganteq2;
                            equipe2_reserve = ganteq1;
                            equipe1_active = ganteq1;
                            equipe2_active = ganteq2;
                        }

                        string g = date.ToString(System.Globalization.CultureInfo.InvariantCulture);

                        // NBA finals: the active pair hosts games 3, 4 and 5, so the better team
                        // hosts 1, 2, 6 and 7. Two days before games 3 and 6, one otherwise: from
                        // a Saturday, Sun, Mon, Wed, Thu, Fri, Sun, Mon.
                        for (int q = 1; q <= playoff_match; q++)
                        {
                            int equipe1buffer = equipe1_reserve;
                            int equipe2buffer = equipe2_reserve;
                            if (id_champ != Championnats_CONSTANTES.ID_NBA && q % 2 == 0)
                            {
                                equipe1buffer = equipe1_active;
                                equipe2buffer = equipe2_active;
                            }
                            if (id_champ == Championnats_CONSTANTES.ID_NBA && (q == 3 || q == 4 ||
                                    q == 5))
                            {
                                equipe1buffer = equipe1_active;
                                equipe2buffer = equipe2_active;
                            }

                            int periodeDisponible = 0;
                            if (id_champ == Championnats_CONSTANTES.ID_NBA && q != 3 && q != 6)
                            {
                                date = date.AddDays(1);
                            }
                            else
                            {
                                date = date.AddDays(2);
                            }

                            int nbJours = 0;
                            DateTime dateMatchFinale = date;

                            while (periodeDisponible == 0)
                            {
                                dateMatchFinale = date.AddDays(nbJours);

                                bool equipeDisponible = Calendrier_SVC.IsMatchEnFctDuJour(dateMatchFinale, ganteq1) && Calendrier_SVC.IsMatchEnFctDuJour(dateMatchFinale, ganteq2);
                                try
                                {
                                    if (!equipeDisponible)
                                    {
                                        dateMatch = dateMatchFinale;
                                        periodeDisponible = 1;
                                    }
                                    else
                                    {
                                        nbJours++;
                                    }
                                }
                                catch (Exception e)
                                {
                                    Helper.Monitoring.Exception(e, "Probleme pour trouver les dates de calendrier " + e.Message + " ; ");
                                }

                            }
                            if (datejour.CompareTo(dateMatch) < 0)
                            {
                                datejour = dateMatch;
                            }

                            CalendrierMatch cf = new CalendrierMatch(id_champ
                                    , equipe1buffer, equipe2buffer, dateMatch, pays, 0, 0, 0, tour, 0, 1);
                            c.PersisterUnMatch(ref cf, true);
                            
                            int id_match = cf.match_id;
                            Command3 = new SqlCeCommand("INSERT INTO DYN_playoff_correspondance" +
                                    " (id_championnat, match_id, tour, match, idm,conference,annee) VALUES(" + id_champ + ", " + id_match + ", " + tour + ", " + q + ", " + conf + ","
                                    + a + ", " + Calculs.GetAnneeDebut() + ")", connev);
                            Command3.ExecuteNonQuery();
                            double inter = playoff_match;
                            double inter1 = inter / 2;
                            if (q > inter1)
                            {
                                DateTime dateJour = date.AddDays(+1);
                                // The check event passes conf where other rounds pass the series
                                // and 0 for the conference, the same values as the mapping row.
                                Evenements_SVC.AjouterEvenement(0, dateJour.Day, dateJour.Month,
                            dateJour.Year, new VerifierPlayoff(), id_champ, conf, tour, id_match, 0, 0, 0, 0, 0, "");   
                            }
                            Command3.Dispose();
                        }

                        compteur++;
                        conf++;
                        datejour = datejour.AddDays(2);//Les playoffs commencent le lendemain
                        // Dated two days after the last finals game, with the finals round number.
                        Evenements_SVC.AjouterEvenement(0, datejour.Day, datejour.Month,
                                    datejour.Year, new FinSaisonReguliere(), id_champ, tour, 0, 0, 0, 0, 0, 0, 0, "");
                    }
                    else
                    {
                        //La saison est bien finie
                        int tourback = tour - 1;
                        // Final order, built backwards from the last round. First come the
                        // champion and the runner-up. Then come the losers of each earlier round,
                        // ordered by points, and then the teams that missed the playoffs, ordered
                        // by points.
                        // Both teams of every series of both conferences and of the finals: 30 with
                        // 8 clubs a conference.
                        int[] teamid = new int[4 * playoff_equipe];
                        // Next free slot of teamid, which gathers every team that played a series
                        // so the last query can leave them out.
                        int teamsInMatchIndex = 0;

                        int anneedebut = Calculs.GetAnneeDebut();
                        int nbTeam = 0;
                        Command = new SqlCeCommand("SELECT COUNT(*) FROM DYN_equipe WHERE championnat_id=" + id_champ, connev);
                        // championsManual is sized to the league's team count and receives the
                        // final order, champion at index 0.
                        nbTeam = Convert.ToInt32(Command.ExecuteScalar());
                        int[] championsManual = new int[nbTeam];
                        int indexTeams = 0;
                        // Rounds are read from the last down to 1, so losers of later rounds rank
                        // above losers of earlier ones.
                        for (; tourback >= 1; tourback--)//On fait les playoffs à l'envers
                        {
                            // Only round 4 is read as the finals, which is where the finals fall
                            // with 8 teams a conference.
                            if (tourback == 4)
                            {
                                int conf = 1;
                                int t1 = 0;
                                int t2 = 0;
                                Command = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_playoff_correspondance.match_id," +
                                    "DYN_resultat.home_score, DYN_resultat.away_score " +
                                    " FROM DYN_playoff_correspondance, DYN_resultat, DYN_calendrier" +
                                    " WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.match_id IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match "
                                    + " = DYN_playoff_correspondance.match_id" +
                                    " AND DYN_playoff_correspondance.id_championnat=" + id_champ + " AND DYN_playoff_correspondance.tour=" + tourback
                                    + " AND DYN_playoff_correspondance.annee=" + anneedebut + " AND DYN_playoff_correspondance.idm=" + conf, connev);

                                // The finals are read by idm=1 with no conference filter; the
                                // usual win count gives t1, the champion, and t2, the runner-up.
                                IDataReader datareader = Command.ExecuteReader();
                                int gagne1 = 0;
                                int gagne2 = 0;
                                int row = 0;
                                int[] equipes = new int[2];
                                while (datareader.Read())
                                {
                                    if (row == 0)
                                    {
                                        equipes[0] = Convert.ToInt32(datareader["equipe_home"]);
                                        equipes[1] = Convert.ToInt32(datareader["equipe_away"]);
                                    }
                                    int s1 = Convert.ToInt32(datareader["home_score"]);
                                    int s2 = Convert.ToInt32(datareader["away_score"]);
                                    if (s1 > s2)
                                    {
                                        if (equipes[0] == Convert.ToInt32(datareader["equipe_home"]))
                                        {
                                            gagne1++;
                                        }
                                        else
                                        {
                                            gagne2++;
                                        }
                                    }
                                    else
                                    {
                                        if (equipes[1] == Convert.ToInt32(datareader["equipe_away"]))
                                        {
                                            gagne2++;
                                        }
                                        else
                                        {
                                            gagne1++;
                                        }
                                    }
                                    row++;
                                }
                                datareader.Dispose();

                                if (gagne1 > gagne2)
                                {
                                    t1 = equipes[0];
                                    t2 = equipes[1];
                                }
                                else
                                {
                                    t1 = equipes[1];
                                    t2 = equipes[0];
                                }

                                championsManual[indexTeams] = t1;
                                indexTeams++;
                                championsManual[indexTeams] = t2;
                                indexTeams++;
                                teamid[teamsInMatchIndex] = t1;
                                teamsInMatchIndex++;
                                teamid[teamsInMatchIndex] = t2;
                                teamsInMatchIndex++;
                                
                            }
                            else
                            {
                                // Series per conference in round tourback: with 8 teams, round 3
                                // has 1, round 2 has 2, round 1 has 4.
                                int nbEquipeToursPrecedents = playoff_equipe / 2;
                                for (int i = 2; i <= tourback; i++)
                                {
                                    nbEquipeToursPrecedents = nbEquipeToursPrecedents / 2;
                                }
                                int compteurMatch = nbEquipeToursPrecedents;
                                int idMatchtourPrecedent = 1;

                                // Winners and losers of both conferences, compteurMatch series
                                // each.
                                int[] Equipeshome = new int[compteurMatch*2];
                                int[] Equipesaway = new int[compteurMatch*2];
                                for (int i = 0; i <= 1; i++)
                                {
                                    for (idMatchtourPrecedent = 1; idMatchtourPrecedent <= compteurMatch; idMatchtourPrecedent++)
                                    {
                                        Command = new SqlCeCommand("SELECT DYN_calendrier.equipe_home, DYN_calendrier.equipe_away,DYN_playoff_correspondance.match_id," +
                                        "DYN_resultat.home_score, DYN_resultat.away_score " +
                                        " FROM DYN_playoff_correspondance, DYN_resultat, DYN_calendrier" +
                                        " WHERE DYN_calendrier.match_id=DYN_playoff_correspondance.match_id AND DYN_playoff_correspondance.conference=" + i
                                        + " AND DYN_playoff_correspondance.match_id IN (SELECT id_match FROM DYN_resultat) AND DYN_resultat.id_match "
                                        + " = DYN_playoff_correspondance.match_id" +
                                        " AND DYN_playoff_correspondance.id_championnat=" + id_champ + " AND DYN_playoff_correspondance.tour=" + tourback
                                        + " AND DYN_playoff_correspondance.annee=" + anneedebut + " AND DYN_playoff_correspondance.idm=" + idMatchtourPrecedent, connev);

                                        IDataReader datareader = Command.ExecuteReader();
                                        int gagne1 = 0;
                                        int gagne2 = 0;
                                        int row = 0;
                                        int[] equipes = new int[2];
                                        while (datareader.Read())
                                        {
                                            if (row == 0)
                                            {
                                                equipes[0] = Convert.ToInt32(datareader["equipe_home"]);
                                                equipes[1] = Convert.ToInt32(datareader["equipe_away"]);
                                            }
                                            int s1 = Convert.ToInt32(datareader["home_score"]);
                                            int s2 = Convert.ToInt32(datareader["away_score"]);
                                            if (s1 > s2)
                                            {
                                                if (equipes[0] == Convert.ToInt32(datareader["equipe_home"]))
                                                {
                                                    gagne1++;
                                                }
                                                else
                                                {
                                                    gagne2++;
                                                }
                                            }
                                            else
                                            {
                                                if (equipes[1] == Convert.ToInt32(datareader["equipe_away"]))
                                                {
                                                    gagne2++;
                                                }
                                                else
                                                {
                                                    gagne1++;
                                                }
                                            }
                                            row++;
                                        }
                                        datareader.Dispose();
                                        if (gagne1 > gagne2)
                                        {
                                            // Conference 1's series come after conference 0's.
                                            Equipeshome[idMatchtourPrecedent-1 + i * compteurMatch] = equipes[0];
                                            Equipesaway[idMatchtourPrecedent-1 + i * compteurMatch] = equipes[1];
                                        }
                                        else
                                        {
                                            Equipeshome[idMatchtourPrecedent-1 + i * compteurMatch] = equipes[1];
                                            Equipesaway[idMatchtourPrecedent-1 + i * compteurMatch] = equipes[0];
                                        }
                                        
                                        // Both teams of every series go into teamid, winners and
                                        // losers alike.
                                        teamid[teamsInMatchIndex] = equipes[1];
                                        teamsInMatchIndex++;
                                        teamid[teamsInMatchIndex] = equipes[0];
                                        teamsInMatchIndex++;
                                    }
                                }

                                String requete = "(DYN_classement_divisions.idt=" + Equipeshome[0];
                                int index = 1;

                                // Only this round's losers are ranked here. For the NBA, round 3
                                // fills places 3-4, round 2 places 5-8, round 1 places 9-16, each
                                // group by regular-season points.
                                requete = "(DYN_classement_divisions.idt=" + Equipesaway[0];
                                for (; index < Equipesaway.Length; index++)
                                {
                                    requete += " OR DYN_classement_divisions.idt=" + Equipesaway[index];
                                }
                                requete += ")";

                                Command = new SqlCeCommand("SELECT points,idt FROM DYN_classement_divisions WHERE "
                                    + requete + " AND idl=" + id_champ + " ORDER BY points DESC", connev);

                                // Losers are added to championsManual highest points first.
                                IDataReader datareader2 = Command.ExecuteReader();
                                while (datareader2.Read())
                                {
                                    championsManual[indexTeams] = Convert.ToInt32(datareader2["idt"]);
                                    indexTeams++;
                                }
                                datareader2.Dispose();
                            }
                        }
                        try
                        {
                            ///On vérifie le classement final
                            int anneedeb = Calculs.GetAnneeDebut();

                            ///On va récupérer les équipes restantes
                            int w1 = 0;
                            // Teams never seen in a series rank last, by points; unfilled teamid
                            // slots hold 0 and only add idt!=0.
                            String requeteSR = "(DYN_classement_divisions.idt!=" + teamid[0];
                            for (; w1 < teamid.Length; w1++)
                            {
                                requeteSR += " AND DYN_classement_divisions.idt!=" + teamid[w1];
                            }
                            requeteSR += ")";

                            ///Je le met dans un tableau trié par ordre decroissant de points restants
                            Command = new SqlCeCommand("SELECT points,idt FROM DYN_classement_divisions WHERE idl=" + id_champ
                                + " AND " + requeteSR + " ORDER BY points DESC", connev);
                            IDataReader avoirlesSR = Command.ExecuteReader();
                            while (avoirlesSR.Read())
                            {
                                championsManual[indexTeams] = Convert.ToInt32(avoirlesSR["idt"]);
                                indexTeams++;
                            }
                            avoirlesSR.Dispose();
                            /////Une fois le classement terminé, on peut calculer le nombre de trophées que les équipes ont obtenu
                            ///On les distribue
                            for (int j = 0; j < indexTeams; j++)
                            {
                                int pos = j + 1;
                                if (j == 0)
                                {
                                    Trophée_SVC.AjouterUnNouveauTrophe(championsManual[j], Championnats_CONSTANTES.ID_NBA, 1, 0, 0, Calculs.GetAnneeDebut(),
                                    Coachs_SVC.RechercherCoachIdEquipe(championsManual[j]), false);
                                    Satisfaction_SVC.modifierSatisfactionNBA(championsManual[j], 1, false);
                                }
                                else if (j == 1)
                                {
                                    Trophée_SVC.AjouterUnNouveauTrophe(championsManual[j], Championnats_CONSTANTES.ID_NBA, 2, 0, 0, Calculs.GetAnneeDebut(),
                                    Coachs_SVC.RechercherCoachIdEquipe(championsManual[j]), false);
                                    Satisfaction_SVC.modifierSatisfactionNBA(championsManual[j], 2, false);
                                }
                                

                                // The season is stored as the year of the current date minus one
                                // year: a ranking written in year Y goes under Y-1.
                                Command = new SqlCeCommand("INSERT INTO DYN_classement_final (id_champ, id_equipe, position, annee_debut_championnat) VALUES(" + id_champ + ", "
                                    + championsManual[j] + ", " + pos + ", " + (Partie_Memoire.DateActuelle.AddYears(-1)).Year + ")", connev);
                                Command.ExecuteNonQuery();
                            }

                            // Player awards follow the ranking rows; a failure in this block is
                            // logged and PlayoffsNBA still saves and sets progress.
                            RecompensesJoueur.GenererRecompensesAnnee(connev, id_champ);
                        }
                        catch (Exception e)
                        {
                            Helper.Monitoring.Exception("Probleme pour inserer le classement final", e);
                        }

                    }
                }
                // Reached after each branch unless an exception was thrown: changes are saved and
                // the league's progress is set to 1.
                Connexion_Bdd.SaveChangesCurrent();
                Championnats_SVC.updateAvancementChampionnat(id_champ, 1);
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Erreur Playoffs NBA", e);
            }
        }

        /// <summary>
        /// Lorsqu'un match NBA est fini, on met à jour le classement des équipes pour le calcul d'avantage terrain
        /// </summary>
        /// <param name="cm"></param>
        /// <param name="id_vic"></param>
        /// <param name="id_def"></param>
        /// <param name="save_changes"></param>
        public static void FinMatchNBA(CalendrierMatch cm, int id_vic, int id_def, bool save_changes)
        {
            // Only games of type 0 change the win and loss columns; any other type leaves the
            // standings as they are. save_changes is passed to both updates.
            try
            {
                if (cm.type == 0)
                {
                    NBA_Classement_DAO.UpdateClassementVictoireSR(id_vic, save_changes);
                    NBA_Classement_DAO.UpdateClassementDefaiteSR(id_def, save_changes);
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Probleme pour la fin des matchs NBA,", e);
            }
        }

        /// <summary>
        /// Sets this year's draft order: a weighted lottery for the first three picks of round 1,
        /// then reverse order of the ranking list for the rest of round 1 and for all of round 2.
        /// </summary>
        public static void GenererTirageAuSortDraft()
        {
            string nomMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();
            try
            {
                Random r = new Random();
                // The code takes indexes 16 and up of this list as the lottery teams.
                List<int> ltms = NBA_DAO.RechercherClassementFinal();
                List<int> sortTeams = new List<int>(ltms);
                // Entries for indexes 16 to 29: fourteen counts summing to 1000, so index 29 has
                // 250 entries, a 25% chance at the first draw, and index 16 has 5, 0.5%. A list of
                // more than 30 teams runs past this table and the catch ends the lottery.
                int[] nbPicksRestant = { 5, 6, 7, 8, 11, 17, 28, 43, 63, 88, 119, 156, 199, 250 };

                List<int> picksRestants = new List<int>();
                // Each lottery team is added once per entry, so r.Next over the list is a draw
                // weighted by the counts.
                for (int i = 16; i < ltms.Count; i++)
                {
                    for (int j = 0; j < nbPicksRestant[i - 16]; j++)
                    {
                        picksRestants.Add(ltms[i]);
                    }
                }

                int firstRound = 1;
                // Three draws give picks 1 to 3; a drawn team loses all its entries and leaves
                // sortTeams, so it cannot win twice. With 16 teams or fewer the list is empty, the
                // first draw throws and no pick is written.
                for (; firstRound <= 3; firstRound++)
                {
                    int chosenTeam = picksRestants[r.Next(0, picksRestants.Count)];
                    picksRestants.RemoveAll(i => i == chosenTeam);
                    sortTeams.Remove(chosenTeam);
                    NBA_DAO.ModifierDraftPick(firstRound, 1, chosenTeam, Partie_Memoire.DateActuelle.Year);
                }
                // firstRound is 4 here; the teams not drawn take picks 4 onward, from the last
                // index of the list back to the first.
                for (int i = (sortTeams.Count - 1); sortTeams.Count > 0 && i >= 0; i--)
                {
                    int idt = sortTeams[i];
                    NBA_DAO.ModifierDraftPick(firstRound, 1, idt, Partie_Memoire.DateActuelle.Year);
                    firstRound++;
                }

                // Round 2 has no lottery: picks from 1 go from the last index of ltms back to
                // index 0.
                firstRound = 1;
                for (int i = (ltms.Count - 1); i >= 0; i--)
                {
                    int idt = ltms[i];
                    NBA_DAO.ModifierDraftPick(firstRound, 2, idt, Partie_Memoire.DateActuelle.Year);
                    firstRound++;
                }
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, nomMethode);
            }
        }

        /// <summary>
        /// Chooses at random which prospects register for this year's NBA draft and tells the
        /// league and the player's team of each outcome.
        /// </summary>
        public static void GenererJoueursInscritsALaDraftMasculine()
        {
            string nomMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();
            try
            {
                NBA_DAO n = new NBA_DAO();
                Random r = new Random();
                int anneeActuelle = Partie_Memoire.DateActuelle.Year;
                // Holds a birth year, not an age: players born exactly 23 years before the current
                // year get the better chance.
                int age_min_inscrition = Partie_Memoire.DateActuelle.Year - 23;
                List<JoueurEtatCivil> ltjec = n.rechercherJoueursNonAmericainsPourLaDraft(Partie_Memoire.DateActuelle.Year, 65);
                for (int i = 0; i < ltjec.Count; i++)
                {
                    bool inscrit = false;
                    // Non-American list: born in that year, 1 in 2, since r.Next(0,2) returns 0 or
                    // 1; anyone else, 1 in 4.
                    if (ltjec[i].AnneeNaissance == age_min_inscrition)
                    {
                        if (r.Next(0, 2) == 1)
                        {
                            inscrit = true;
                        }
                        else
                        {
                            inscrit = false;
                        }
                    }
                    else
                    {
                        if (r.Next(0, 4) == 1)
                        {
                            inscrit = true;
                        }
                        else
                        {
                            inscrit = false;
                        }
                    }
                    if (inscrit)
                    {
                        DYN_draft_joueurs_inscrits dji = new DYN_draft_joueurs_inscrits()
                        {
                            annee = Partie_Memoire.DateActuelle.Year,
                            id_joueur = ltjec[i].IdJoueur,
                            id_championnat = Championnats_CONSTANTES.ID_NBA
                        };
                        // Added with false; SaveChangesCurrent after the try block runs even when
                        // a loop fails part way.
                        n.AjouterInscriptionALaDraft(dji, false);

                        // League news goes out for the first nine of the list only: message 27
                        // when registered, 26 when not.
                        if (i < 9)
                        {
                            Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, Championnats_CONSTANTES.ID_NBA,
                                        27, ltjec[i].IdJoueur, 0, 0, 0, 0, 0, 0, 0, 0, false);
                        }
                        // A prospect of the player's team also brings a manager mail: 97 when
                        // registered, 96 when not, with #j1 replaced by his short name.
                        if (ltjec[i].IdEquipe == Partie_Memoire.Equipe_id)
                        {
                            Messagerie_DAO m = new Messagerie_DAO();
                            m.envoyerEmail(Partie_Memoire.DateActuelle, Langue.GetStringFromResources("TITRE_DIRIGEANT"), Langue.GetStringFromResources("TITRE_MESSAGE_97")
                                .Replace("#j1", ltjec[i].NomCourt), 97, "", Championnats_CONSTANTES.ID_NBA, ltjec[i].IdJoueur, 0, 0, 0, 0, 0, 0);
                        }
                    }
                    else
                    {
                        if (i < 9)
                        {
                            Championnats_DAO.envoyerInformationLigue(Partie_Memoire.DateActuelle, Championnats_CONSTANTES.ID_NBA,
                                        26, ltjec[i].IdJoueur, 0, 0, 0, 0, 0, 0, 0, 0, false);
                        }
                        if (ltjec[i].IdEquipe == Partie_Memoire.Equipe_id)
                        {
                            Messagerie_DAO m = new Messagerie_DAO();
                            m.envoyerEmail(Partie_Memoire.DateActuelle, Langue.GetStringFromResources("TITRE_DIRIGEANT"), Langue.GetStringFromResources("TITRE_MESSAGE_96")
                                .Replace("#j1", ltjec[i].NomCourt), 96, "", Championnats_CONSTANTES.ID_NBA, ltjec[i].IdJoueur, 0, 0, 0, 0, 0, 0);
                        }
                    }
                }


                // American list: born in the reference year means always registered; otherwise 1
                // in 2 for the first 15 of the list and 1 in 3 from index 15 on.
                ltjec = n.rechercherJoueursAmericainsPourLaDraft(Partie_Memoire.DateActuelle.Year, 280);
                for (int i = 0; i < ltjec.Count; i++)
                {
                    bool inscrit = false;
                    if (ltjec[i].AnneeNaissance == age_min_inscrition)
                    {
                        inscrit = true;
                    }
                    else
                    {
                        if ((i < 15 && r.Next(0, 2) == 1) ||
                            (i >= 15 && i < 40 && r.Next(0, 3) == 1) ||
                            (i >= 40 && r.Next(0, 3) == 1))
                        {
                            inscrit = true;
                        }
                        else
                        {
                            inscrit = false;
                        }
                    }
                    if (inscrit)
                    {
                        DYN_draft_joueurs_inscrits dji = new DYN_draft_joueurs_inscrits()
                        {
                            annee = Partie_Memoire.DateActuelle.Year,
                            id_joueur = ltjec[i].IdJoueur,
                            id_championnat = Championnats_CONSTANTES.ID_NBA
                        };
                        n.AjouterInscriptionALaDraft(dji, false);
                        // League news for the first 15 of this list, with the same message
                        // numbers.
                        if (i < 15)
                        {
                            Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, Championnats_CONSTANTES.ID_NBA,
                                        27, ltjec[i].IdJoueur, 0, 0, 0, 0, 0, 0, 0, 0, false);
                        }
                        if (ltjec[i].IdEquipe == Partie_Memoire.Equipe_id)
                        {
                            Messagerie_DAO m = new Messagerie_DAO();
                            m.envoyerEmail(Partie_Memoire.DateActuelle, Langue.GetStringFromResources("TITRE_DIRIGEANT"), Langue.GetStringFromResources("TITRE_MESSAGE_97")
                                .Replace("#j1", ltjec[i].NomCourt), 97, "", Championnats_CONSTANTES.ID_NBA, ltjec[i].IdJoueur, 0, 0, 0, 0, 0, 0);
                        }
                    }
                    else
                    {
                        if (i < 15)
                        {
                            Championnats_DAO.envoyerInformationLigue(Partie_Memoire.DateActuelle, Championnats_CONSTANTES.ID_NBA,
                                        26, ltjec[i].IdJoueur, 0, 0, 0, 0, 0, 0, 0, 0, false);
                        }
                        if (ltjec[i].IdEquipe == Partie_Memoire.Equipe_id)
                        {
                            Messagerie_DAO m = new Messagerie_DAO();
                            m.envoyerEmail(Partie_Memoire.DateActuelle, Langue.GetStringFromResources("TITRE_DIRIGEANT"), Langue.GetStringFromResources("TITRE_MESSAGE_96")
                                .Replace("#j1", ltjec[i].NomCourt), 96, "", Championnats_CONSTANTES.ID_NBA, ltjec[i].IdJoueur, 0, 0, 0, 0, 0, 0);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, nomMethode);
            }
            Connexion_Bdd.SaveChangesCurrent();
        }

        /// <summary>
        /// Keeps fifty years of picks ahead: each new NBA season (its calendar) adds, for every team
        /// of league 44, the two picks (rounds 1 and 2) of the year fifty years after the season's
        /// start, as GenererTousLesPicks made them for the first fifty years. A pick already there
        /// is not added again.
        /// </summary>
        public static void GenererPicksDeLaSaison(SqlCeConnection connev)
        {
            string nomMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();
            try
            {
                int annee = Calculs.GetAnneeDebut() + 50;
                List<int> equipes = new List<int>();
                // Team ids are read into a list first, so the reader is disposed before the
                // per-team commands run on the same connection.
                SqlCeCommand cmd = new SqlCeCommand("SELECT id_equipe FROM DYN_equipe WHERE championnat_id=44", connev);
                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                    equipes.Add(Convert.ToInt32(reader["id_equipe"]));
                reader.Dispose();
                cmd.Dispose();
                foreach (int idt in equipes)
                {
                    for (int tour = 1; tour <= 2; tour++)
                    {
                        SqlCeCommand existe = new SqlCeCommand("SELECT COUNT(*) FROM DYN_draft_pick WHERE idt_initiale=@idt AND annee=@annee AND tour=@tour AND id_championnat=44", connev);
                        existe.Parameters.AddWithValue("@idt", idt);
                        existe.Parameters.AddWithValue("@annee", annee);
                        existe.Parameters.AddWithValue("@tour", tour);
                        int nb = Convert.ToInt32(existe.ExecuteScalar());
                        existe.Dispose();
                        // The match is on idt_initiale, not idt, so a pick whose idt has since
                        // changed still counts as present.
                        if (nb > 0) continue;
                        // A new pick is owned by its original team, with position 0 and no player;
                        // nothing is saved here, and CreerCalendrierNBA calls SaveChangesCurrent
                        // after this returns.
                        SqlCeCommand ajout = new SqlCeCommand("INSERT INTO DYN_draft_pick (idt, tour, annee, position, idt_initiale, joueur_choisi, id_championnat) VALUES (@idt, @tour, @annee, 0, @idt, 0, 44)", connev);
                        ajout.Parameters.AddWithValue("@idt", idt);
                        ajout.Parameters.AddWithValue("@tour", tour);
                        ajout.Parameters.AddWithValue("@annee", annee);
                        ajout.ExecuteNonQuery();
                        ajout.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, nomMethode);
            }
        }

        /// <summary>
        /// Fills the first fifty years of picks: from AnneeDebut Y, each NBA team gets rounds 1 and
        /// 2 for years Y+1 to Y+50, 100 picks a team, all added with false and saved once at the
        /// end.
        /// </summary>
        public static void GenererTousLesPicks()
        {
            string nomMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();
            try
            {
                List<int> idt = Equipes_DAO.RechercherEquipeIdParChampionnat(Championnats_CONSTANTES.ID_NBA);
                for (int i = 0; i < idt.Count; i++)
                {
                    int id_tm = idt[i];
                    int annee = frmSaisiesBoutons.AnneeDebut + 1;
                    int fin = annee + 50;
                    for (; annee < fin; annee++)
                    {
                        DYN_draft_pick d = new DYN_draft_pick()
                        {
                            idt = id_tm,
                            idt_initiale = id_tm,
                            tour = 1,
                            annee = annee,
                            position = 0,
                            joueur_choisi = 0,
                            id_championnat = Championnats_CONSTANTES.ID_NBA,
                        };
                        NBA_DAO.AjouterDraftPick(d, false);
                        DYN_draft_pick d2 = new DYN_draft_pick()
                        {
                            idt = id_tm,
                            idt_initiale = id_tm,
                            tour = 2,
                            annee = annee,
                            position = 0,
                            joueur_choisi = 0,
                            id_championnat = Championnats_CONSTANTES.ID_NBA,
                        };
                        NBA_DAO.AjouterDraftPick(d2, false);
                    }
                }
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, nomMethode);
            }
        }

        public static void SimulerLaDraft()
        {
            string nomMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();
            try
            {
                // Prospects and this year's picks are loaded once; each pick, in the order the DAO
                // returns, takes a player from the shared list, which ChoisirJoueurDraft shrinks
                // so no one is taken twice.
                List<JoueurAptitudes> ltja = Joueurs_DAO.RechercherJoueursInscritsALaDraft(Championnats_CONSTANTES.ID_NBA,
                        Partie_Memoire.DateActuelle.Year);
                List<DYN_draft_pick> ltdp = NBA_DAO.RechercherDraftPicks(Championnats_CONSTANTES.ID_NBA,
                        Partie_Memoire.DateActuelle.Year);
                for (int i = 0; i < ltdp.Count; i++)
                {
                    DYN_draft_pick d = ltdp[i];
                    // With fewer than two players left, ChoisirJoueurDraft throws inside its own
                    // try, logs it, and that pick keeps no player.
                    ChoisirJoueurDraft(ref ltja, ref d);
                }
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, nomMethode);
            }
        }

        /// <summary>
        /// Both arguments are ref: the chosen player is removed from the list and joueur_choisi is
        /// set on the pick.
        /// </summary>
        public static void ChoisirJoueurDraft(ref List<JoueurAptitudes> listeJoueursInscrits,
            ref DYN_draft_pick dYN_draft_pick)
        {
            string nomMethode = nomClasse + " > " + MethodBase.GetCurrentMethod();
            try
            {
                // A clear favourite goes first: index 0 is taken when its Moyenne beats index 1 by
                // more than 0.4, e.g. 15.5 against 15.0. The list needs at least two players, or
                // the error is logged and the pick is not updated.
                if (listeJoueursInscrits[0].Moyenne >
                    listeJoueursInscrits[1].Moyenne + 0.4)
                {
                    dYN_draft_pick.joueur_choisi =
                                listeJoueursInscrits[0].Joueur_id;
                    listeJoueursInscrits.RemoveAt(0);
                }
                else
                {
                    // Otherwise team needs decide: the first position, index 1 up, where the team
                    // has at most one player takes the first of the top 15 prospects whose Poste
                    // value for it is 100.
                    int[] nbJoueurParPoste = Equipes_DAO.RechercherNbJoueursParPoste((int)dYN_draft_pick.idt);
                    bool choisi = false;
                    for (int j = 1; j < nbJoueurParPoste.Length && !choisi; j++)
                    {
                        if (nbJoueurParPoste[j] <= 1)
                        {
                            for (int k = 0; k < 15 && k < listeJoueursInscrits.Count && !choisi; k++)
                            {
                                if (listeJoueursInscrits[k].Poste[j] == 100)
                                {
                                    dYN_draft_pick.joueur_choisi =
                                                listeJoueursInscrits[k].Joueur_id;
                                    listeJoueursInscrits.RemoveAt(k);
                                    choisi = true;
                                }
                            }
                        }
                    }
                    // No need matched, so index 0 of the list is taken.
                    if (!choisi)
                    {
                        dYN_draft_pick.joueur_choisi =
                                listeJoueursInscrits[0].Joueur_id;
                        listeJoueursInscrits.RemoveAt(0);
                    }
                }
                // Message 98 is sent when the drafted player belongs to the player's team at this
                // point, before EnvoyerContratAuJoueurDrafte changes his contract.
                if (Joueurs_DAO.recupererEquipeIdJoueur((int)dYN_draft_pick.joueur_choisi) == Partie_Memoire.Equipe_id)
                {
                    Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, Langue.GetStringFromResources("TITRE_DIRIGEANT"),
                        Langue.GetStringFromResources("TITRE_MESSAGE_98")
                        .Replace("#j1", Joueurs_SVC.RechercherNomJoueur((int)dYN_draft_pick.joueur_choisi))
                        .Replace("#t1", Equipes_SVC.RechercherNomCourtEquipe((int)dYN_draft_pick.idt)), 98, "", 
                        (int) dYN_draft_pick.joueur_choisi, (int) dYN_draft_pick.idt,
                        dYN_draft_pick.id, (int)dYN_draft_pick.id_championnat, 0, 0, 0, 0);
                }
                // The pick is updated with its player before the contract is made.
                NBA_DAO.ModifierDraftPick(dYN_draft_pick, false);

                EnvoyerContratAuJoueurDrafte(dYN_draft_pick);

            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, nomMethode);
            }
        }

        /// <summary>
        /// Gives the drafted player a new contract with the drafting team.
        /// </summary>
        public static void EnvoyerContratAuJoueurDrafte(DYN_draft_pick dYN_draft_pick)
        {
            try
            {
                // A pick with no player (null or 0) gets no contract.
                if (dYN_draft_pick.joueur_choisi != null && dYN_draft_pick.joueur_choisi > 0)
                {
                    // The current contract is ended and the status set to 0 before the new
                    // contract is made.
                    Contrats_SVC.LibererJoueur((int)dYN_draft_pick.joueur_choisi);
                    Joueurs_SVC.UpdateStatutJoueur((int)dYN_draft_pick.joueur_choisi, 0);
                    // Round 1 and other rounds differ in three arguments: 36 against 12, 250000
                    // against 120000, and a final 5 against 0; both run from today to the same day
                    // three years later.
                    if (dYN_draft_pick.tour == 1)
                    {
                        ContratJoueur cj = new ContratJoueur((int)dYN_draft_pick.joueur_choisi,
                           (int)dYN_draft_pick.idt, 36,
                           Partie_Memoire.DateActuelle.Day, Partie_Memoire.DateActuelle.Month, Partie_Memoire.DateActuelle.Year,
                           Partie_Memoire.DateActuelle.Day, Partie_Memoire.DateActuelle.Month,
                           Partie_Memoire.DateActuelle.Year + 3, 250000, 0, 0,
                           0, 0, 0, 0, Partie_Memoire.DateActuelle.Day, Partie_Memoire.DateActuelle.Month, Partie_Memoire.DateActuelle.Year, 0, 0, 0, 0, 0, 0, 5);
                        // Persist comes before DebutFinissantJoueur, in both branches.
                        Contrats_SVC.Persist(cj);
                        Contrats_SVC.DebutFinissantJoueur(cj);
                    }
                    else
                    {
                        ContratJoueur cj = new ContratJoueur((int)dYN_draft_pick.joueur_choisi,
                           (int)dYN_draft_pick.idt, 12,
                           Partie_Memoire.DateActuelle.Day, Partie_Memoire.DateActuelle.Month, Partie_Memoire.DateActuelle.Year,
                           Partie_Memoire.DateActuelle.Day, Partie_Memoire.DateActuelle.Month,
                           Partie_Memoire.DateActuelle.Year + 3, 120000, 0, 0,
                           0, 0, 0, 0, Partie_Memoire.DateActuelle.Day, Partie_Memoire.DateActuelle.Month, Partie_Memoire.DateActuelle.Year, 0, 0, 0, 0, 0, 0, 0);
                        Contrats_SVC.Persist(cj);
                        Contrats_SVC.DebutFinissantJoueur(cj);
                    }
                    AfficherNotes_SVC.UpdateSignature((int)dYN_draft_pick.joueur_choisi);
                    
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, nomClasse + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}

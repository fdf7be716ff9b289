/*
 * Draws the national cups and advances them one round at a time. CreerCoupesNationales goes
 * through each country with a playing championship. For each one it draws the first calendar round
 * that the country's playable teams can fill, pairing top-valued teams at random. It then
 * schedules a SimulerCoupeTour event after the round's latest match, records the round in
 * avancement_coupe and messages the player's team about its cup matches. simuler_coupe_tour reads
 * that progress: after the final it records the winner, satisfaction changes and trophies;
 * otherwise it pairs the last round's winners into the next round and schedules the next event. It
 * then adds one to the country's recorded round.
 */
using System;
using System.Text;
using System.Data.SqlServerCe;
using System.Data;
using System.Globalization;
using BPM2014.DAO.Calendriers;
using BPM2014_METIER.Calendrier;
using MemoireLangue;
using Transverse.Helper;
using BPM2014.SVC.Equipes;

namespace BPM2014.SVC.Championnats
{
    public class Coupe_SVC
    {
        /// <summary>
        /// The number of days added after a round's latest match to get the date of the next
        /// SimulerCoupeTour event.
        /// </summary>
        public static int DelaiApresTourCoupe = 3;

        public static void CreerCoupesNationales(SqlCeConnection connev)
        {
            try
            {
                Calendrier_DAO cal_pers = new Calendrier_DAO();

                //tirage des joueurs.
                IDbCommand com = new SqlCeCommand("SELECT championnat_pays FROM DYN_championnat WHERE " +
                    "championnat_pays!=2 AND joue=1 GROUP BY championnat_pays", connev);     // Modif du 29/03/2013, on ne prend pas de coupe pour l'europe
                IDataReader rpays = com.ExecuteReader();
                while (rpays.Read())
                {
                    int pays_id = rpays.GetInt32(0);

                    // Pairs every sta_coupe row of the country with each of its calendar rounds,
                    // sorted by round number; with one cup row per country, this gives one row per
                    // round.
                    IDbCommand com12 = new SqlCeCommand("SELECT t2.equipe_nb, t2.n_match,t2.date_jour, t2.date_mois, t2.semaine_jour,t1.nb_match, t1.final_nb_match, t1.id_coupe,t2.tour_nb " +
                        " FROM sta_coupe AS t1,STA_calendrier_coupe AS t2 WHERE t1.pays_id=" + pays_id + " AND t2.pays_id=" + pays_id + " ORDER BY t2.tour_nb ASC", connev);
                    IDataReader rcal = com12.ExecuteReader();
                    
                    int tour = 0;
                    int nb_tour = 0;
                    DateTime dt = new DateTime();
                    int tour_simulation_joueur = 0;

                    while (rcal.Read())
                    {
                        int nb_equipe = rcal.GetInt32(0);
                        

                        // Once a round has been drawn, tour_simulation_joueur becomes 1 and the
                        // remaining rounds of this country are skipped, so each country gets at
                        // most one drawn round here.
                        if (tour_simulation_joueur == 0)
                        {
                            int id_coupe = rcal.GetInt32(7);

                            int J = rcal.GetInt32(2);
                            int M = rcal.GetInt32(3);
                            int annee = 0;
                            // Months 8 to 12 fall in date_annee. Months 1 to 7 fall in date_annee
                            // if the current date is before July, and in the next year otherwise.
                            // Example: a stored month of 3 with a current date in September gives
                            // date_annee + 1.
                            if (M <= 12 && M > 7)
                                annee = frmSaisiesBoutons.date_annee;
                            else
                            {
                                DateTime dtac = Memoire.Partie.Partie_Memoire.DateActuelle;
                                if (dtac.Month < 7)
                                    annee = frmSaisiesBoutons.date_annee;
                                else
                                    annee = frmSaisiesBoutons.date_annee + 1;
                            }
                            DateTime date_tour = new DateTime(annee, M, J, 1, 0, 0);

                            // Moves the calendar date by the gap between its weekday and the
                            // stored weekday, onto the stored weekday of the same week. Example:
                            // stored weekday 0, and a Wednesday (3) moves 3 days back, to Sunday.
                            int difference_jour = Convert.ToInt32(date_tour.DayOfWeek) - rcal.GetInt32(4);
                            date_tour = date_tour.AddDays(-difference_jour);

                            annee = Convert.ToInt32(date_tour.Year);
                            J = Convert.ToInt32(date_tour.Day);
                            M = Convert.ToInt32(date_tour.Month);

                            DateTime dtCoupe = new DateTime(annee, M, J, 1, 0, 0);
                            dtCoupe.ToString(CultureInfo.InvariantCulture);

                            IDbCommand com2 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_equipe WHERE type=" + (int)Globale.TypeEquipe.eJouable + " AND pays_id=" + pays_id, connev);
                            int nb_equipes_resultat = Convert.ToInt32(com2.ExecuteScalar());

                            // A round is drawn only if the country has at least that round's team
                            // count of playable teams; otherwise the next round row is tried.
                            if (nb_equipes_resultat >= rcal.GetInt32(0))
                            {
                                tour_simulation_joueur = 1;
                                nb_tour = rcal.GetInt32(8);

                                // PAs d'arrangement pour l'instant. ==> Pb au dernier de la coupe, pour etre invité.
                                IDbCommand com3 = new SqlCeCommand("SELECT DYN_valeur FROM DYN_equipe WHERE pays_id=" + pays_id + " AND type=" + (int)Globale.TypeEquipe.eJouable + " ORDER BY DYN_valeur DESC", connev);
                                IDataReader rarrange = com3.ExecuteReader();
                                int j = 1;
                                int valeur_coupe = 0;
                                // Reads team values from highest to lowest and keeps the value of
                                // the nb_equipe-th team as the cutoff. Example: nb_equipe 16 keeps
                                // the 16th-best value. Ties at the cutoff let more than nb_equipe
                                // teams pass the >= filter below.
                                while (rarrange.Read())
                                {
                                    if (j == nb_equipe)
                                        valeur_coupe = rarrange.GetInt32(0);

                                    j++;
                                }
                                rarrange.Dispose();


                                int[] tab_equipes = new int[2];
                                // Integer division, so an odd team count leaves one team out of
                                // the pairs.
                                int moitié = rcal.GetInt32(0) / 2;

                                // Recherche des TOP équipes.
                                int nb = 1;
                                // NEWID() shuffles the qualified teams, which makes the pairing
                                // random.
                                IDbCommand com4 = new SqlCeCommand("SELECT id_equipe,nom_equipe FROM DYN_equipe WHERE DYN_valeur>=" + valeur_coupe + " AND pays_id=" +
                                    pays_id + " AND type=" + (int)Globale.TypeEquipe.eJouable + "  ORDER BY NEWID()", connev);
                                IDataReader r = com4.ExecuteReader();

                                DateTime dt1 = new DateTime();


                                while (r.Read())
                                {
                                    // Only the first moitié*2 shuffled teams are used, so any
                                    // extra teams let in by ties are dropped.
                                    if (nb <= moitié * 2)
                                    {
                                        // An odd position stores the home team and the next even
                                        // position completes the pair and saves the match.
                                        // Example: the 1st and 2nd shuffled teams play each other,
                                        // then the 3rd and 4th.
                                        if (nb % 2 == 0)    // Nb pair
                                        {
                                            tab_equipes[1] = r.GetInt32(0);
                                            // Ajuste la date de match, en fonction de la disponibilité des équipes.

                                            DateTime dt2 = dtCoupe;
                                            // DecalerMatch gives the date actually used for the
                                            // match; dt keeps the latest of these across all
                                            // pairs.
                                            dt1 = MemoireService.DecalerMatch(0, tab_equipes[0], tab_equipes[1], dt2, 1);
                                            if (dt.CompareTo(dt1) < 0)
                                                dt = dt1;

                                            CalendrierMatch c = new CalendrierMatch(0, tab_equipes[0], tab_equipes[1], dt1, pays_id, 0, (int)Globale.TypeCalendrier.eCoupe, 1, nb_tour);
                                            cal_pers.PersisterUnMatch(ref c, false);
                                            tab_equipes = new int[2];
                                        }
                                        else
                                        {
                                            int k = r.GetInt32(0);
                                            tab_equipes[0] = k;
                                        }
                                    }
                                    nb++;
                                }
                                r.Dispose();
                                // Example: if the latest match of the round is on the 10th, the
                                // next round's event falls on the 13th.
                                dt = dt.AddDays(DelaiApresTourCoupe); // Correspond au temps pour s'inscrire au prochain tour.


                                // tour is still 0 at this call, because only one round per country
                                // reaches this block.
                                Evenements_SVC.AjouterEvenement(0, dt.Day, dt.Month, dt.Year, new BPM2014.Metier.Evenements.SimulerCoupeTour(), tour, pays_id);

                                // Records the round just drawn as this country's progress for
                                // the season, a new row each season; simuler_coupe_tour reads the
                                // last one to find the next round.
                                IDbCommand com11 = new SqlCeCommand("INSERT INTO avancement_coupe (id_pays, nb_tour) VALUES(" + pays_id + ", " + nb_tour + ")", connev);
                                com11.ExecuteNonQuery();
                                com11.Dispose();


                                tour++;
                            }
                        }
                    }
                    rcal.Dispose();
                }
                rpays.Dispose();


                // Envoie de message pour les coupes du joueur.
                // Pour savoir si le joueur avait participé au tirage, il suffit de sélectionner les matchs de la coupe
                IDbCommand com1 = new SqlCeCommand("SELECT equipe_home,equipe_away,t1.nom_equipe,t2.nom_equipe, DYN_calendrier.date FROM DYN_calendrier, DYN_equipe AS t1, DYN_equipe AS t2" +
                    " WHERE coupe=1 AND date>@date AND (equipe_home=" + Memoire.Partie.Partie_Memoire.Equipe_id + " OR equipe_away=" + Memoire.Partie.Partie_Memoire.Equipe_id + ")" +
                    " AND t1.id_equipe=equipe_home AND t2.id_equipe=equipe_away", connev);
                SqlCeParameter paramDate = new SqlCeParameter("@date", SqlDbType.DateTime);
                paramDate.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                com1.Parameters.Add(paramDate);
                IDataReader r1 = com1.ExecuteReader();
                while (r1.Read())
                {
                    if ((Memoire.Partie.Partie_Memoire.Equipe_id == r1.GetInt32(0)) || (Memoire.Partie.Partie_Memoire.Equipe_id == r1.GetInt32(1)))
                    {
                        string Titre = Langue.GetStringFromResources("TITRE_LIGUE");
                        // The message is dated 2 July of date_annee, whatever the match date.
                        DateTime Date_du_jour = new DateTime(frmSaisiesBoutons.date_annee, 7, 2);
                        int joueur = 0;
                        // joueur gets the opponent's id: the away team when the player is at home,
                        // the home team otherwise.
                        if (r1.GetInt32(0) == Memoire.Partie.Partie_Memoire.Equipe_id)
                        {
                            r1.GetString(3); joueur = Convert.ToInt32(r1["equipe_away"]);
                        }
                        else
                        {
                            r1.GetString(2); joueur = Convert.ToInt32(r1["equipe_home"]);
                        }
                        DateTime dt = r1.GetDateTime(4);
                        string Message = Langue.GetStringFromResources("TIRAGE_COUPE");

                        // The match date is passed as a short date in the current culture.
                        Messagerie_SVC.envoyerEmail(Date_du_jour, Titre, Message, (int)Globale.Alerte.eCoupeTirage, dt.ToString("d", System.Globalization.CultureInfo.CurrentCulture), joueur);
                    }
                }
                r1.Dispose();

                WELVIVO.Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour générer les coupes nationales,", e); }
        }



        public static void simuler_coupe_tour(SqlCeConnection connev, int pays_id)
        {
            try
            {
                // On recherche le nombre de tour total
                IDbCommand com = new SqlCeCommand("SELECT COUNT(*) FROM sta_calendrier_coupe WHERE pays_id=" + pays_id, connev);
                // The total number of rounds is the number of calendar rows for the country.
                int nb_tour_total = Convert.ToInt32(com.ExecuteScalar());

                // On recherche le nb de tours déjà réalisés
                // Each season's draw adds the country a row, so the season's is the last one.
                IDbCommand com3 = new SqlCeCommand("SELECT nb_tour FROM avancement_coupe WHERE id_pays=" + pays_id + " ORDER BY id DESC", connev);
                // ExecuteScalar takes the first column of the first row, which here is the newest
                // progress row; with no row it returns null, and Convert.ToInt32 turns that into
                // 0.
                int nb_tour = Convert.ToInt32(com3.ExecuteScalar());


                //Sauvegarde du match normal dans l'historique
                // Dans un premier temps, la fonctionnalité d'historique Custom pour les calendriers (coupe) ne sera pas disponible
                // on s'occupera du finale de la coupe simplement.
                if (nb_tour == nb_tour_total)
                {
                    IDbCommand com2 = new SqlCeCommand("SELECT * FROM DYN_calendrier WHERE coupe=1" +
                        " AND archives!=" + (int)Globale.TypeArchive.eArchive + " AND pays_id=" + pays_id + " AND journe=" + nb_tour, connev);
                    IDataReader reader = com2.ExecuteReader();
                    int annee_debut_saison = Calculs.GetAnneeDebut();
                    while (reader.Read())
                    {
                        int match_home = Convert.ToInt32(reader["equipe_home"]);
                        int match_away = Convert.ToInt32(reader["equipe_away"]);
                        int id_match = Convert.ToInt32(reader["match_id"]);
                        int[] tab_resultat_match = Calendrier_SVC.RechercherResultatMatch(id_match);

                        int victorieux = 0; int défaite = 0;
                        // The home team wins only with the higher first result value; a draw goes
                        // to the away team.
                        if (tab_resultat_match[0] > tab_resultat_match[1])
                        { victorieux = match_home; défaite = match_away; }
                        else
                        {
                            victorieux = match_away; défaite = match_home;

                        }

                        // Stores one row per final with the winner, the loser and the start year
                        // of the season.
                        IDbCommand com33 = new SqlCeCommand("INSERT INTO DYN_victoire_coupe (id_pays, idt_vic, idt_def, saison) VALUES(" + pays_id + ", "
                            + victorieux + ", " + défaite + ", " + annee_debut_saison + ")", connev);
                        com33.ExecuteNonQuery();
                        com33.Dispose();

                        //Satisfaction des dirigeants, diminué du a leur défaite lors d'une coupe
                        Satisfaction_SVC.modifierSatisfactionCoupe(victorieux, (int)Globale.Satisfaction.eGagnéCoupe, true);
                        Satisfaction_SVC.modifierSatisfactionCoupe(défaite, (int)Globale.Satisfaction.ePerduCoupe, true);

                        //Recherche trophée de l'équipe victorieuse.
                        Trophée_SVC.AjouterUnNouveauTrophe(victorieux, (int)Globale.Trophée.eVictoire, (int)Globale.RangTrophée.eVainqueur, (int)Globale.TypeChampionnat.eCoupe,
                            pays_id, annee_debut_saison, Coachs.Coachs_SVC.RechercherCoachIdEquipe(victorieux));
                        Trophée_SVC.AjouterUnNouveauTrophe(défaite, (int)Globale.Trophée.eVictoire, (int)Globale.RangTrophée.eFinaliste, (int)Globale.TypeChampionnat.eCoupe,
                            pays_id, annee_debut_saison, Coachs.Coachs_SVC.RechercherCoachIdEquipe(défaite));
                    }
                    reader.Dispose();
                }
                else
                {
                    Calendrier_DAO cal_pers = new Calendrier_DAO();

                    // The next round is drawn from the winners of round nb_tour.
                    int nb_tour_suivant = nb_tour + 1;

                    // On recherche les équipes participantes au tour nb_tour
                    IDbCommand com2 = new SqlCeCommand("SELECT t2.equipe_nb, t2.n_match,t2.date_jour, t2.date_mois, t2.semaine_jour,t1.nb_match, t1.final_nb_match, t1.id_coupe,t2.tour_nb " +
                        " FROM sta_coupe AS t1,STA_calendrier_coupe AS t2 WHERE t1.pays_id=" + pays_id + " AND t2.pays_id=" + pays_id + " AND t2.tour_nb=" + nb_tour_suivant, connev);
                    IDataReader rcal = com2.ExecuteReader();

                    int nb_matchs_restant = 0;
                    DateTime dt = new DateTime();
                    DateTime dt1 = new DateTime();

                    // Tirage au sort
                    while (rcal.Read())
                    {
                        int nb_equipe = rcal.GetInt32(0);

                        int J = rcal.GetInt32(2);
                        int M = rcal.GetInt32(3);
                        int annee = 0;
                        if (M <= 12 && M > 7)
                            annee = frmSaisiesBoutons.date_annee;
                        else
                        {
                            DateTime dtac = Memoire.Partie.Partie_Memoire.DateActuelle;
                            if (dtac.Month < 7)
                                annee = frmSaisiesBoutons.date_annee;
                            else
                                annee = frmSaisiesBoutons.date_annee + 1;
                        }

                        DateTime date_tour = new DateTime(annee, M, J);    // premierdimanche de la semaine en cours, correspond au premier jour du tour.
                        int difference_jour = Convert.ToInt32(date_tour.DayOfWeek) - rcal.GetInt32(4);
                        date_tour = date_tour.AddDays(-difference_jour);
                        annee = Convert.ToInt32(date_tour.Year);
                        J = Convert.ToInt32(date_tour.Day);
                        M = Convert.ToInt32(date_tour.Month);
                        DateTime dtCoupe = new DateTime(annee, M, J, 1, 0, 0);

                        // Ajustement sur le premier du mois suivant.
                        // Besoin de faire passer la date du premier tour en 1, correspond à une attente pour chaques journés, puis ajustement sur le nouveau mois.
                        // Ajustement manuel pour les calendriers premiers matchs du tours
                        for (; dtCoupe.AddDays(1) < Memoire.Partie.Partie_Memoire.DateActuelle; dtCoupe = dtCoupe.AddDays(7)) { }

                        // Modifié quand les equipes n'auront plus qu'une valeur, simple sélection de toutes les équipes dès cette étape.
                        int nb_equipes_resultat = rcal.GetInt32(0);
                        // Sized to the next round's team count; each winner takes the next free
                        // slot.
                        int[] tab_equipes = new int[nb_equipes_resultat];

                        // Non-archived cup matches of the round just played for this country.
                        IDbCommand com5 = new SqlCeCommand("SELECT match_id,equipe_home, equipe_away FROM DYN_calendrier WHERE journe=" + nb_tour + " AND pays_id=" + pays_id + " AND coupe=1"
                            + " AND archives!=" + (int)Globale.TypeArchive.eArchive, connev);
                        IDataReader r3 = com5.ExecuteReader();
                        int j = 0;
                        while (r3.Read())
                        {
                            int match_id = Convert.ToInt32(r3["match_id"]);
                            int equipe_home = Convert.ToInt32(r3["equipe_home"]);
                            int equipe_away = Convert.ToInt32(r3["equipe_away"]);
                            int equipe_victorieuse = 0;


                            int[] tab_resultat_match = Calendrier_SVC.RechercherResultatMatch(match_id);
                            if (tab_resultat_match[0] > tab_resultat_match[1])
                                equipe_victorieuse = equipe_home;
                            else
                                equipe_victorieuse = equipe_away;

                            // Winners beyond the array size are ignored; if there are fewer
                            // winners, the remaining slots stay 0.
                            if (j < tab_equipes.Length)
                                tab_equipes[j] = equipe_victorieuse;

                            j++;
                        }
                        r3.Dispose();
                        nb_tour = rcal.GetInt32(8);

                        // Pairs the winners in the order their matches were read: slots 0 and 1,
                        // then 2 and 3, and so on.
                        for (int i = 0; i < tab_equipes.Length; i = i + 2)
                        {
                            dtCoupe.ToString(CultureInfo.InvariantCulture);
                            DateTime dt11 = dtCoupe;
                            dt1 = MemoireService.DecalerMatch(0, tab_equipes[i], tab_equipes[i + 1], dt11, 1);

                            // Message pour le joueur
                            DateTime dt2 = dt1;

                            if (dt.CompareTo(dt2) < 0)
                                dt = dt2;

                            CalendrierMatch c = new CalendrierMatch(0, tab_equipes[i], tab_equipes[i + 1], dt1, pays_id, 0, (int)Globale.TypeCalendrier.eCoupe, 1, nb_tour_suivant);
                            cal_pers.PersisterUnMatch(ref c, false);

                            // equipe_joueur becomes the opponent's id when the player's team is in
                            // this pair, and stays -1 otherwise.
                            int equipe_joueur = -1;
                            // Envoie de messages pour les coupes du joueur.
                            if (tab_equipes[i] == Memoire.Partie.Partie_Memoire.Equipe_id)
                                equipe_joueur = tab_equipes[i + 1];
                            else if (tab_equipes[i + 1] == Memoire.Partie.Partie_Memoire.Equipe_id)
                                equipe_joueur = tab_equipes[i];


                            if (equipe_joueur > -1)
                            {
                                string Titre = Langue.GetStringFromResources("TITRE_LIGUE");
                                string Message = Langue.GetStringFromResources("TIRAGE_COUPE");

                                Messagerie_SVC.envoyerEmail(dt1, Titre, Message, (int)Globale.Alerte.eCoupeTirage, 0, equipe_joueur);
                            }
                        }

                        dt = dt.AddDays(DelaiApresTourCoupe); // Correspond au temps pour s'inscrire au prochain tour. 
                        // Removes this country's pending simuler_coupe_tour events before adding
                        // the new one.
                        Evenement.supprimerEvenementsParArgId2EtFonction("simuler_coupe_tour", pays_id);
                        // nb_matchs_restant is still 0 when it is passed here.
                        Evenements_SVC.AjouterEvenement(0, dt.Day, dt.Month, dt.Year, new BPM2014.Metier.Evenements.SimulerCoupeTour(), nb_matchs_restant, pays_id);
                    }
                    rcal.Dispose();
                }

                // Adds one to every progress row of the country, not only the newest one, and this
                // runs after the final too.
                IDbCommand com4 = new SqlCeCommand("UPDATE avancement_coupe SET nb_tour=nb_tour+1 WHERE id_pays=" + pays_id, connev);
                com4.ExecuteNonQuery();
                com4.Dispose();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour simuler les tours de coupe", e);
            }
            // The save runs outside the try, so it also runs after an exception has been caught
            // and logged.
            WELVIVO.Connexion_Bdd.SaveChangesCurrent();
        }
    }
}

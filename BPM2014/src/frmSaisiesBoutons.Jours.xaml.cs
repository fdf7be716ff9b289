/*
 * Runs the in-game calendar forward from the main window, one day at a time. The Jour2–Jour7 and
 * jour_suivant_* handlers only set NBSIMU, the number of days to run (-1 means until the managed
 * team's next match), and then call jour_suivant_Click. For each day, that method waits for the
 * previous day's match threads and runs the date-triggered database work over one SQL Server
 * Compact connection. It then writes the next date to DYN_date and Partie_Memoire.DateActuelle and
 * starts a background thread for the finished day's other matches. Last, it either offers to play
 * the managed team's match or refreshes the views. NBSIMU and the four thread fields are shared by
 * all these handlers, and jour_suivant_Click resets NBSIMU to 0 on every way out.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Input;
using System.Threading;
using System.Data.SqlServerCe;
using WELVIVO;
using System.Data;
using BPM2014.Comparaisons;
using BPM2014.SVC.Joueurs;
using System.Reflection;
using Annee = Memoire.Partie;
using Transverse.Helper;

namespace BPM2014
{    
    /// <summary>
    /// Interaction logic for SaisiesBoutons.xaml
    /// </summary>
    public partial class frmSaisiesBoutons
    {
       #region jours
       /// <summary>
       /// Does nothing: in the pattern below, entry n runs n-1 days, so entry 1 would run none.
       /// </summary>
       private void Jour1_Click(object sender, RoutedEventArgs e)
       {

       }
       /// <summary>
       /// Asks whether to simulate up to DateActuelle + 1 and, on OK, runs one day; Cancel or a
       /// closed dialog yields false or null and nothing runs.
       /// </summary>
       private void Jour2_Click(object sender, RoutedEventArgs e)
       {
           var dd = Annee.Partie_Memoire.DateActuelle.AddDays(1);
           // The target date uses the current culture's short date pattern ("d") and is appended
           // to the localized SIMULATION_Q question.
           bool? result = Afficher_pop_up((int)MessageDonnerSimulation.OK_Cancel, MemoireLangue.Langue.GetStringFromResources("SIMULATION_Q") + " " + dd.ToString("d", System.Globalization.CultureInfo.CurrentCulture) + " ?", MemoireLangue.Langue.GetStringFromResources("SIMULATION"));                
           if (result == true && result!=null)
           {
               NBSIMU = 1;
               jour_suivant_Click(null, null);
           }
       }
       /// <summary>
       /// Same as Jour2_Click with an offset of two: the dialog shows DateActuelle + 2 and NBSIMU
       /// is 2, so the loop ends exactly on the date shown. Jour4 to Jour7 follow with offsets 3 to
       /// 6.
       /// </summary>
       private void Jour3_Click(object sender, RoutedEventArgs e)
       {
           var dd = Annee.Partie_Memoire.DateActuelle.AddDays(2);
           bool? result = Afficher_pop_up((int)MessageDonnerSimulation.OK_Cancel, MemoireLangue.Langue.GetStringFromResources("SIMULATION_Q") + " " + dd.ToString("d", System.Globalization.CultureInfo.CurrentCulture) + " ?", MemoireLangue.Langue.GetStringFromResources("SIMULATION"));               
           if (result == true)
           {
               NBSIMU = 2;                
               jour_suivant_Click(null, null);               
           }
       }
       private void Jour4_Click(object sender, RoutedEventArgs e)
       {
           var dd = Annee.Partie_Memoire.DateActuelle.AddDays(3);
           bool? result = Afficher_pop_up((int)MessageDonnerSimulation.OK_Cancel, MemoireLangue.Langue.GetStringFromResources("SIMULATION_Q") + " " + dd.ToString("d", System.Globalization.CultureInfo.CurrentCulture) + " ?", MemoireLangue.Langue.GetStringFromResources("SIMULATION"));               
           if (result == true)
           {
               NBSIMU = 3;                
               jour_suivant_Click(null, null);
           }
       }
       private void Jour5_Click(object sender, RoutedEventArgs e)
       {
           var dd = Annee.Partie_Memoire.DateActuelle.AddDays(4);
           bool? result = Afficher_pop_up((int)MessageDonnerSimulation.OK_Cancel, MemoireLangue.Langue.GetStringFromResources("SIMULATION_Q") + " " + dd.ToString("d", System.Globalization.CultureInfo.CurrentCulture) + " ?", MemoireLangue.Langue.GetStringFromResources("SIMULATION"));               
           if (result == true)
           {
               NBSIMU = 4;                
               jour_suivant_Click(null, null);                
           }
       }
       private void Jour6_Click(object sender, RoutedEventArgs e)
       {
           var dd = Annee.Partie_Memoire.DateActuelle.AddDays(5);
           bool? result = Afficher_pop_up((int)MessageDonnerSimulation.OK_Cancel, MemoireLangue.Langue.GetStringFromResources("SIMULATION_Q") + " " + dd.ToString("d", System.Globalization.CultureInfo.CurrentCulture) + " ?", MemoireLangue.Langue.GetStringFromResources("SIMULATION"));               
           if (result == true)
           {
               NBSIMU = 5;                
               jour_suivant_Click(null, null);
           }

       }
       /// <summary>
       /// Largest offset: six days, so from a Monday the dialog shows the following Sunday.
       /// </summary>
       private void Jour7_Click(object sender, RoutedEventArgs e)
       {
           var dd = Annee.Partie_Memoire.DateActuelle.AddDays(6);
           bool? result = Afficher_pop_up((int)MessageDonnerSimulation.OK_Cancel, MemoireLangue.Langue.GetStringFromResources("SIMULATION_Q") + " " + dd.ToString("d", System.Globalization.CultureInfo.CurrentCulture) + " ?", MemoireLangue.Langue.GetStringFromResources("SIMULATION"));               
           if (result == true)
           {
               NBSIMU = 6;                
               jour_suivant_Click(null, null);               
           }
       }
       #endregion
       /// <summary>
       /// Opens the day-picker context menu only while the left button is pressed.
       /// </summary>
       private void fleche_Click(object sender, MouseButtonEventArgs e)
       {
           if (e.LeftButton == MouseButtonState.Pressed)
           {
               PartieCalendrier.contextJour.IsOpen = true;
           }
       }
       /// <summary>
       /// NBSIMU 0 is turned into 1 by jour_suivant_Click, so this runs a single day.
       /// </summary>
       private void jour_suivant_Click2(object sender, RoutedEventArgs e)
       {
           NBSIMU = 0;
           jour_suivant_Click(null, null);
       }
       /// <summary>
       /// Runs seven days in a row, unless StopSimulation is raised or the user chooses to play a
       /// match live.
       /// </summary>
       private void jour_suivant_Click7(object sender, RoutedEventArgs e)
       {
           NBSIMU = 7;
           jour_suivant_Click(null, null);
       }
       /// <summary>
       /// -1 keeps the day loop going without bound until a day on which the managed team plays,
       /// where NBSIMU is reset to 0 whichever answer the user gives.
       /// </summary>
       private void jour_suivant_ClickMatch(object sender, RoutedEventArgs e)
       {
           NBSIMU = -1;
           jour_suivant_Click(null, null);
       }
       /// <summary>
       /// Callers set NBSIMU first; sender and e are not read. Each pass of the loop finishes one
       /// day: daily and dated jobs, date moved forward, other matches started, then the managed
       /// team's match or a refresh.
       /// </summary>
       public void jour_suivant_Click(object sender, RoutedEventArgs e)
       {           
          try
           {               
               // Runs only when all four match thread fields are null or none of them is alive;
               // IsAlive is false for a thread created but never started. Otherwise a "simulation
               // in progress" message is shown.
               if ((thread1 == null && thread2 == null && thread3 == null && thread4 == null) || (!thread1.IsAlive && !thread2.IsAlive && !thread3.IsAlive && !thread4.IsAlive))
               {
                   // 0 means "one day", as sent by jour_suivant_Click2.
                   if (NBSIMU == 0)
                   {
                       NBSIMU = 1;
                   }
                   // The main grid stays disabled for the whole run; it is enabled again after the
                   // loop, in the busy branch and in the outer catch.
                   EnableGridPrincipale(false);
                   DateTime d1 = System.DateTime.Now;
                   int jour;
                   // Runs NBSIMU days, or without bound while NBSIMU is -1. Setting NBSIMU to 0 in
                   // the body ends the loop at the next check, since jour < 0 never holds. With
                   // NBSIMU 3, jour takes 0, 1 and 2.
                   for (jour = 0; jour < NBSIMU || NBSIMU == -1; jour++)
                        {
                            // Set to true only by Monday's journal; it then selects the journal
                            // front page instead of the messaging view.
                            bool affich_msgmatch = false;
                    
                        try
                        {
                            // The first bar is sized to the match total here and re-sized below to
                            // the day's step total; the second bar counts waiting passes.
                            PartieAvancement.InitialiseAvancement(0, simulation.NbMatchTotal);
                            PartieAvancement.InitialiseAvancement2(0, 30000);
                            // Waits for the match threads started by the previous day, so this
                            // day's updates never run while they are still working; Sleep(0)
                            // yields, and each pass moves the second bar.
                            while ((thread1 != null || thread2 != null || thread3 != null || thread4 != null) && (thread1.IsAlive || thread2.IsAlive || thread3.IsAlive || thread4.IsAlive))
                            {
                                Thread.Sleep(0);
                                PartieAvancement.Avancement2Plus1();
                            }
                            // One connection per day, passed to every service call below and
                            // closed at the end of the day's work.
                            SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                            connev.Open();
                            // These fields hold the day being finished; they are moved to the next
                            // day only after all daily work.
                            date_jour = Annee.Partie_Memoire.DateActuelle.Day;
                            date_mois = Annee.Partie_Memoire.DateActuelle.Month;
                            date_annee = Annee.Partie_Memoire.DateActuelle.Year;
                                                        
                            DateTime DateActuelle = Annee.Partie_Memoire.DateActuelle;
                            {
                                int calc_inscriptions=0;
                                int avance_inscrip=1;
                                // Team count divided by 15 and rounded, weighted by
                                // avance_inscrip; it only feeds the progress total below.
                                calc_inscriptions = Convert.ToInt32(Math.Round(Convert.ToDouble(SVC.Equipes.Equipes_SVC.RechercherCountEquipe()/15),0));
                                    // avance_inscrip starts at 1 and gains 1 on 28 January, on
                                    // every 25th and on 15 July, so the weight is at most 2 (e.g.
                                    // on 25 March).
                                    if (Annee.Partie_Memoire.DateActuelle.Day == 28 && Annee.Partie_Memoire.DateActuelle.Month == 1)
                                    {
                                        avance_inscrip++;
                                    }

                                    if (Annee.Partie_Memoire.DateActuelle.Day == 25)
                                    {
                                        avance_inscrip++;
                                    }


                                    // Set to 1 only on 29 June; it adds a step and also triggers
                                    // ArchiverMatchs further down.
                                    int AvanceJeu = 0;
                                    if (Annee.Partie_Memoire.DateActuelle.Day == 29 && Annee.Partie_Memoire.DateActuelle.Month == 6)
                                    {
                                        AvanceJeu = 1;
                                    }

                                    if (Annee.Partie_Memoire.DateActuelle.Day == 15 && Annee.Partie_Memoire.DateActuelle.Month == 7)
                                    {
                                        avance_inscrip++;                                        
                                    }                                                                                    
                                // This day's events: their count adds to the progress total and
                                // each one is handled later in the day.
                                List<Evenement> listEvenements = Evenement.rechercherEvenementsParDate(date_jour, date_mois, date_annee);
                                int augmenter_salaire = 0;
                                // On 1 July salaries are raised first, and 6 steps are added to
                                // the progress total.
                                if (date_jour == 1 && date_mois == 7)
                                {
                                    GestionContrats.AugmenterSalaire(connev);
                                    augmenter_salaire = 6;
                                }
                                DateTime now = System.DateTime.Now;
                                var r = new Random((int)now.Ticks);
                                int countJoueurs = SVC.Joueurs.Joueurs_SVC.RechercherCountJoueurs();
                                // countJoueurs is an int, so countJoueurs / 100 truncates before
                                // the rounding; 450 players give 4, plus 2 = 6.
                                int nbjoueurs_salaire = System.Convert.ToInt32(Math.Round(System.Convert.ToDouble(countJoueurs / 100), 0)) + 2;
                                int nbjoueurs_morettamponcta = nbjoueurs_salaire;
                                // On the 5th the count doubles (6 → 12); on 1 July the base is
                                // added once more (6 + 6 = 12).
                                if (date_jour == 5)
                                {
                                    nbjoueurs_salaire = nbjoueurs_salaire * 2;
                                }
                                if (date_jour == 1 && date_mois == 7)
                                {
                                    nbjoueurs_salaire = nbjoueurs_salaire + nbjoueurs_morettamponcta;
                                }
                                int nombre_avancements_jour = 0;
                                // One extra step on 30 June.
                                if (date_jour == 30 && date_mois == 6)
                                {
                                    nombre_avancements_jour = 1;
                                }
                                // Counts DYN_equipe_train rows dated today, another term of the
                                // progress total.
                                SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM DYN_equipe_train WHERE quand_jour=@jour AND quand_mois=@mois AND quand_annee=@annee", connev);
                                command.Parameters.AddWithValue("@jour", date_jour);
                                command.Parameters.AddWithValue("@mois", date_mois);
                                command.Parameters.AddWithValue("@annee", date_annee);
                                int nb_export_auto = Convert.ToInt32(command.ExecuteScalar());
                                // Total steps for the first bar. On an ordinary 10 March with 450
                                // players, 3 events, 300 teams and no training rows:
                                // 0+0+0+6+3+7+20 = 36, plus EntrainementDimanche. These counts
                                // only size the bar and change none of the work.
                                int cagnotte_dns_lookup = ((nombre_avancements_jour + augmenter_salaire + AvanceJeu +
                                    nbjoueurs_salaire +
                                    listEvenements.Count + 7 + (calc_inscriptions * avance_inscrip)) + (EntrainementDimanche) + nb_export_auto);
                                
                                    partie_avancement.InitAvancementDelegate(0, cagnotte_dns_lookup);

                                    // A failure here is logged and the day goes on.
                                    try
                                    {
                                        SVC.Joueurs.Joueurs_SVC.RechercherMoyenneFausses(connev);
                                        SVC.Contrats.Contrats_SVC.MettreLesContratsFinissants(connev);
                                    }
                                    catch (Exception ex1)
                                    {
                                       Transverse.Helper.Monitoring.Exception("Erreur Contrats", ex1);
                                    }
                                // This command was only used for the count above.
                                command.Dispose();
                                // Team training runs on Sundays except in June and July.
                                if (Annee.Partie_Memoire.DateActuelle.Month != 6
                                    && Annee.Partie_Memoire.DateActuelle.Month != 7
                                    && Annee.Partie_Memoire.DateActuelle.DayOfWeek == System.DayOfWeek.Sunday)
                                {
                                    EntrainementService.grosse_fonction(Attente, EntrainementDimanche, DateActuelle, connev);
                                }
                                try
                                {
                                    // Every moral malus loses one point a day and its row is
                                    // deleted at 0 or below, so a malus of 3 is gone after three
                                    // days.
                                    SqlCeCommand command_equipe_joueur = new SqlCeCommand("UPDATE DYN_joueur_moral SET malus=malus-1", connev);
                                    command_equipe_joueur.ExecuteNonQuery();
                                    command_equipe_joueur.CommandText = "DELETE FROM DYN_joueur_moral WHERE malus<=0";
                                    command_equipe_joueur.ExecuteNonQuery();
                                       command_equipe_joueur.Dispose();
                                    partie_avancement.AvancementPlus1Delegate();
                                }
                                catch (Exception ex)
                                {
                                    Transverse.Helper.Monitoring.Exception("Probleme pour augmenter le moral", ex);
                                }
                                String function = "";
                                try
                                {
                                    // Each event is handled once and moves the bar; changes are
                                    // saved after the whole list, and a failure stops the
                                    // remaining events but is only logged.
                                    for (int i = 0; i < listEvenements.Count; i++)
                                    {
                                        SVC.Evenements_SVC.GererJourSuivant(connev, listEvenements[i]);                                        
                                        partie_avancement.AvancementPlus1Delegate();
                                    }
                                    Connexion_Bdd.SaveChangesCurrent();
                                }
                                catch (Exception ex)
                                {
                                    Transverse.Helper.Monitoring.Exception("Erreur Evenements fct=" + function + ", ", ex);
                                }                                
                                // Individual training on the 5th of each month.
                                if (date_jour == 5)
                                {
                                     EntrainementService.Entrainement_indiv(connev);
                                }
                                // Weekly rewards every Sunday, in all months, unlike team
                                // training.
                                if (Annee.Partie_Memoire.DateActuelle.DayOfWeek == System.DayOfWeek.Sunday)
                                {
                                    RecompensesJoueur.GenererToutesRecompensesSemaines(connev);
                                }

                                // These two calls run every day.
                                GestionContrats.EnvoyerA_Contrat(connev);
                                SVC.Evenements_SVC.GestionForme(connev);
                                PartieAvancement.AvancementPlus1();
                                // 29 June: matches are archived.
                                if (AvanceJeu == 1)
                                {
                                    SVC.Evenements_SVC.ArchiverMatchs(connev);
                                    PartieAvancement.AvancementPlus1();
                                }
                                // On the 1st of each month except July.
                                if (DateActuelle.Day == 1 && DateActuelle.Month != 7)
                                {
                                    SVC.Evenements_SVC.FaireBanque(DateActuelle, connev);
                                }

                                // 15 June, only when a managed team exists (Equipe_id > 0).
                                if (Annee.Partie_Memoire.DateActuelle.Month == 6 &&
                                    Annee.Partie_Memoire.DateActuelle.Day == 15 &&
                                    Annee.Partie_Memoire.Equipe_id > 0)
                                {
                                    SVC.Evenements_SVC.MailRenouvellementStaff(connev);
                                }

                                // 10 June block, three calls in this order.
                                if (Annee.Partie_Memoire.DateActuelle.Month == 6 && Annee.Partie_Memoire.DateActuelle.Day == 10)
                                {
                                    SVC.Joueurs.Espoirs_SVC.MessageEspoir(connev);
                                    GestionContrats.EnvoyerA_Contrat_espoir(connev);
                                    GestionContrats.RenouvelerContrats(connev);
                                }

                                // 27 June block. Only the two young-player steps have their own
                                // try; a failure in the first four calls jumps to the day's outer
                                // catch and skips the rest of the day.
                                if (Annee.Partie_Memoire.DateActuelle.Month == 6 && Annee.Partie_Memoire.DateActuelle.Day == 27)
                                {
                                    SVC.Evenements_SVC.Retraites();
                                    SVC.Evenements_SVC.RenouvelerStaff(connev);
                                    SVC.Evenements_SVC.MonteeDescente(connev);
                                    SVC.Equipes.Satisfaction_SVC.evenementFinSaisonRenouvellementCoachs(connev);
                                    try
                                    {
                                        SVC.Joueurs.Espoirs_SVC.FairePasserLesEspoirsPros();
                                    }
                                    catch (Exception ex2)
                                    {
                                        Transverse.Helper.Monitoring.Exception("Erreur 1erjuillet espoir", ex2);
                                    }

                                    try
                                    {
                                        SVC.Joueurs.Espoirs_SVC.Generer_espoir(connev);
                                        DOMAINES.Championnats.Ncaa_DOMAINE.GenererJoueursNCAA(connev);
                                    }
                                    catch (Exception ex2)
                                    {
                                        Transverse.Helper.Monitoring.Exception("+Erreur génération espoir", ex2);
                                    }

                                    // Runs after the new players are generated, so the team lists
                                    // and the hash table include them.
                                    PartieEquipe.RemplirEquipe(connev);
                                    MemoireService.CreateHastable();
                                }

                                // 30 June.
                                if (Annee.Partie_Memoire.DateActuelle.Month == 6 && Annee.Partie_Memoire.DateActuelle.Day == 30)
                                {
                                    SVC.Evenements_SVC.FinirObjectifsSaison(connev);
                                }

                                // On the 1st: monthly rewards, then the previous month's events
                                // are removed; in January the whole previous year's events are
                                // removed, which keeps Month - 1 from becoming 0.
                                if (DateActuelle.Day == 1)
                                {
                                    RecompensesJoueur.GenererToutesRecompensesMois(connev);
                                    if (Annee.Partie_Memoire.DateActuelle.Month == 1)
                                    {
                                        List<Evenement> le = Evenement.rechercherEvenementsParDate(Annee.Partie_Memoire.DateActuelle.Year - 1);
                                        for (int i = 0; i < le.Count; i++)
                                        {
                                            SVC.Evenements_SVC.SupprimerEvenement(le[i]);
                                        }
                                    }
                                    else
                                    {
                                        List<Evenement> le = Evenement.rechercherEvenementsParDate(Annee.Partie_Memoire.DateActuelle.Month - 1, Annee.Partie_Memoire.DateActuelle.Year);
                                        for (int i = 0; i < le.Count; i++)
                                        {
                                            SVC.Evenements_SVC.SupprimerEvenement(le[i]);
                                        }
                                    }
                                }

                                if (Annee.Partie_Memoire.DateActuelle.Day == 1 || Annee.Partie_Memoire.DateActuelle.Day == 15)
                                {

                                    // On the 1st and 15th the first team's players are sorted by
                                    // average, descending. The note update is then handed to
                                    // ThreadMajNotes by releasing _mutexMajNotes and spinning
                                    // until _isTravailFini. ReleaseMutex needs this thread to
                                    // already own the mutex, and WaitOne takes it back before
                                    // going on.
                                    Memoire.Equipes.Equipes_Memoire.ListeEquipe[0].Listej.Sort(ComparaisonJoueurs.TrierJoueursIntParMoyenneDesc);
                                    MemoireService._mutexMajNotes.ReleaseMutex();
                                    partie_avancement.InitAvancement2Delegate(0, 6000);
                                    while (!Modules.Services.ThreadMajNotes._isTravailFini)
                                    {
                                        Thread.Sleep(0);
                                        partie_avancement.AvancementPlus2Delegate();
                                    }
                                    MemoireService._mutexMajNotes.WaitOne();                                                                                                     
                                }

                                // 1 July, then 2 July: season statistics come before the
                                // new-season hall setup.
                                if (Annee.Partie_Memoire.DateActuelle.Day == 1 && Annee.Partie_Memoire.DateActuelle.Month == 7)
                                {
                                    SVC.Evenements_SVC.AjouterStatsMoyennes(connev);
                                }

                                if (Annee.Partie_Memoire.DateActuelle.Day == 2 && Annee.Partie_Memoire.DateActuelle.Month == 7)
                                {
                                    BPM2014.SVC.Equipes.Salle_SVC.initNouvelleSaison(connev);
                                }

                                // Saves all of the day's changes before the date moves.
                                PartieAvancement.AvancementPlus1();
                                Connexion_Bdd.SaveChangesCurrent();
                                // The second bar is given 30000 steps instead of 5000 while the
                                // calendar-creation thread is still running.
                                partie_avancement.InitAvancement2Delegate(0, 5000);
                                if (thread_creer_calendrier != null && thread_creer_calendrier.IsAlive)
                                    partie_avancement.InitAvancement2Delegate(0, 30000);

                            // Matches are looked up only after both creation threads have
                            // finished.
                            while ((thread_creer_systemes != null && thread_creer_systemes.IsAlive) || (thread_creer_calendrier != null && thread_creer_calendrier.IsAlive))
                            {
                                PartieAvancement.Avancement2Plus1();
                                Thread.Sleep(1);
                            }

                                // AddDays handles month and year rollover (the last day of a month
                                // becomes day 1 of the next); dd1 is the day just finished, at
                                // midnight.
                                DateTime dd = new DateTime(date_annee, date_mois, date_jour);
                                dd = dd.AddDays(1);
                                date_jour = dd.Day;
                                date_mois = dd.Month;
                                date_annee = dd.Year;
                                DateTime dd1 = dd.AddDays(-1);

                            // No WHERE clause: every DYN_date row gets the new date. It is stored
                            // before the finished day's matches are simulated.
                            SqlCeCommand command1 = new SqlCeCommand("UPDATE DYN_date SET date_jour=@jour, date_mois=@mois, date_annee=@annee", connev);
                            command1.Parameters.AddWithValue("@jour", date_jour);
                            command1.Parameters.AddWithValue("@mois", date_mois);
                            command1.Parameters.AddWithValue("@annee", date_annee);
                            command1.ExecuteNonQuery();
                            command1.Dispose();
                            // The in-memory date is set to 01:00 of the new day; all the date
                            // checks above read it on the next pass.
                            DateTime dd2 = new DateTime(date_annee, date_mois, date_jour, 1, 0, 0);
                            Annee.Partie_Memoire.DateActuelle = dd2;
                            var zeff = Annee.Partie_Memoire.DateActuelle.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            try
                        {
                            // Four background threads on the same match routine, so they do not
                            // keep the process alive on exit; each is started only if its list is
                            // not empty.
                            thread1 = new Thread(simulation.routineThreadMatch);
                            thread1.Name = "thread 1";
                            thread2 = new Thread(simulation.routineThreadMatch);
                            thread1.IsBackground = true;
                            thread2.IsBackground = true;
                            thread2.Name = "thread 2";
                            thread1.Priority = ThreadPriority.Highest;
                            thread2.Priority = ThreadPriority.AboveNormal;
                            thread3 = new Thread(simulation.routineThreadMatch);
                            thread3.Name = "thread 3";
                            thread4 = new Thread(simulation.routineThreadMatch);                            
                            thread3.IsBackground = true;
                            thread4.IsBackground = true;
                            thread4.Name = "thread 4";
                            thread3.Priority = ThreadPriority.Highest;
                            thread4.Priority = ThreadPriority.Highest;
                            List<parametre_thread> b1 = new List<parametre_thread>();
                            List<parametre_thread> b2 = new List<parametre_thread>();
                            List<parametre_thread> b3 = new List<parametre_thread>();
                            List<parametre_thread> b4 = new List<parametre_thread>();
                            // Counts matches in [dd1, dd1 + 1 day) where neither side is the
                            // managed team; the second bar gets that count + 1.
                            command1 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_calendrier WHERE date>=@date AND date<@date1 AND equipe_home!=@equipe_home AND equipe_away!=@equipe_away", connev);
                            SqlCeParameter date_actu = new SqlCeParameter("@date", SqlDbType.DateTime);
                            date_actu.Value = dd1;
                            command1.Parameters.Add(date_actu);
                            SqlCeParameter date_actu1 = new SqlCeParameter("@date1", SqlDbType.DateTime);
                            date_actu1.Value = dd1.AddDays(1);
                            command1.Parameters.Add(date_actu1);
                            command1.Parameters.AddWithValue("@equipe_home", Memoire.Partie.Partie_Memoire.Equipe_id);
                            command1.Parameters.AddWithValue("@equipe_away", Memoire.Partie.Partie_Memoire.Equipe_id);
                            int nbcal = Convert.ToInt32(command1.ExecuteScalar());
                            partie_avancement.InitAvancement2Delegate(0, nbcal + 1);
                            // Each match on dd1's calendar day goes to b1, so only thread1 is
                            // started; the other three stay unstarted and the IsAlive checks only
                            // wait on thread1.
                            List<BPM2014_METIER.Calendrier.CalendrierMatch> l = SVC.Calendrier_SVC.RechercherMatchParDateSimulation(dd1);
                            for (int j = 0; j < l.Count; j++)
                            {
                                DateTime date_match = l[j].date;
                                if (date_match.Day == dd1.Day && date_match.Month == dd1.Month && date_match.Year == dd1.Year)
                                {
                                    parametre_thread pt = new parametre_thread(l[j]);
                                    b1.Add(pt);                                  
                                }
                            }

                            if (b1.Count > 0)
                            {
                                thread1.Start(b1);
                            }
                            if (b2.Count > 0)
                            {
                                thread2.Start(b2);
                            }
                            if (b3.Count > 0)
                            {
                                thread3.Start(b3);
                            }
                            if (b4.Count > 0)
                            {
                                thread4.Start(b4);
                            }                            
                        }
                        catch (Exception ex2)
                        {
                            Transverse.Helper.Monitoring.Exception("Probleme pour simuler les matchs,Form1,", ex2);
                        }
                        // Only the first entry of this list is used (comp stops after one). If the
                        // list is empty, dm keeps the default DateTime (year 1) and the else
                        // branch runs.
                        List<BPM2014_METIER.Calendrier.CalendrierMatch> lma = SVC.Calendrier_SVC.RechercherMatchPlusVieuxEquipe(dd1, Memoire.Partie.Partie_Memoire.Equipe_id);
                        DateTime dm = new DateTime();
                        int comp = 0;
                        BPM2014_METIER.Calendrier.CalendrierMatch cam = null;
                        for (int i = 0; i < lma.Count; i++)
                        {
                            if (comp == 0) {
                                dm = lma[i].date;                                
                                int match_id = lma[i].match_id;
                                int competition = lma[i].competitionId;
                                int coupe = lma[i].coupe;
                                int pays_id = lma[i].pays_id;                                
                                cam = lma[i];                                 
                                comp++;                                                            
                            }
                        }
                        // The managed team plays on the day just finished.
                        if (dm.Year == dd1.Year && dm.Month == dd1.Month && dm.Day == dd1.Day)
                        {
                            try
                            {
                                // OK: NBSIMU 0 ends the loop after this day, the bars are hidden
                                // and the match is started live with lancer_match_click.
                                bool? result = Afficher_pop_up((int)MessageDonnerSimulation.OK_Cancel, MemoireLangue.Langue.GetStringFromResources("SIMULER_MATCH"), MemoireLangue.Langue.GetStringFromResources("SIMULATION"));
                                if (result == true && result!=null)
                                {
                                    NBSIMU = 0;
                                    partie_avancement.CacherAvancement2Delegate();
                                    partie_avancement.CacherAvancementDelegate();
                                    lancer_match_click(null, null);
                                }
                                else
                                {
                                    // Cancel: the until-match mode stops here, while a fixed day
                                    // count keeps going; the match is simulated at once with
                                    // SimulerMatch and saved.
                                    if (NBSIMU == -1)
                                    {
                                        NBSIMU = 0;
                                    }
                                    simulation.SimulerMatch(cam);
                                    Connexion_Bdd.SaveChangesCurrent();
                                    Ligue_a_change = 1;
                                    Calendrier_a_change = 1;
                                    // The ranking is rebuilt only when no match thread is alive,
                                    // since other matches may still be running in the background.
                                    if ((thread1 == null && thread2 == null && thread3 == null && thread4 == null) || (!thread1.IsAlive && !thread2.IsAlive && !thread3.IsAlive && !thread4.IsAlive))
                                    {
                                        SVC.Championnats.Championnats_SVC.ListeClassement(0);
                                    }
                                    MAJ_TOUT(connev);
                                    afficher_messagerie(null, null);
                                }
                            }
                            catch (Exception ex2)
                            {
                                Transverse.Helper.Monitoring.Exception("Probleme pour jouer/simuler match", ex2);
                            }
                            // The bars are hidden after either answer.
                            partie_avancement.CacherAvancement2Delegate();
                            partie_avancement.CacherAvancementDelegate();

                        }
                        else
                                {
                                    try
                            {
                                partie_avancement.CacherAvancement2Delegate();
                                partie_avancement.CacherAvancementDelegate();
                                // Same rule as above: no ranking rebuild while a match thread is
                                // alive.
                                if ((thread1 == null && thread2 == null && thread3 == null && thread4 == null) || (!thread1.IsAlive && !thread2.IsAlive && !thread3.IsAlive && !thread4.IsAlive))
                                {
                                    SVC.Championnats.Championnats_SVC.ListeClassement(0);
                                }
                                Ligue_a_change = 1;
                                Calendrier_a_change = 1;
                                MAJ_TOUT(connev);
                            }
                            catch (Exception ex2)
                            {
                                Transverse.Helper.Monitoring.Exception("Pb pour afficher la messagerie apres un nouveau jour", ex2);
                            }
                    }
                        // The calendar view is refilled and the day's connection closed.
                        PartieCalendrier.RemplirCalendrier(connev);                        
                        connev.Close();
                        connev.Dispose();
                            }
                    }
                    catch(Exception ex)
                        {
                            // Reached when a step without its own try fails: the rest of that
                            // day's work is skipped, but the loop still goes on to the journal,
                            // messaging and next pass; a failure before DateActuelle is set makes
                            // the next pass work on the same date again.
                            Transverse.Helper.Monitoring.Exception("Probleme pendant la simu des matchs !", ex);
                        }
                        // DateActuelle now holds the new day. This call has no try of its own, so
                        // a failure ends the whole run through the outer catch.
                        if (Annee.Partie_Memoire.DateActuelle.DayOfWeek == System.DayOfWeek.Monday)
                        {                            
                            affich_msgmatch =DOMAINES.Interviews.Journal_DOMAINE.creerJournal(Annee.Partie_Memoire.DateActuelle, LigueJoueur);
                        }
                        try
                        {
                            // Shows the journal front page when one was created, otherwise the
                            // messaging view; failures are only logged.
                            if (!affich_msgmatch)
                                afficher_messagerie(null, null);
                            else
                                afficher_une_journal_menu(null, null);
                        }
                        catch (Exception ex)
                        {
                            Transverse.Helper.Monitoring.Exception(ex, this.GetType().ToString() +
                                                                       " > " + "Affichage du nouveau UI après le chargement > " + MethodBase.GetCurrentMethod());
                        }
                        PartieCalendrier.SetDate();                        
                        // StopSimulation, raised while days run, ends the loop after this day
                        // (NBSIMU 0) and is cleared so the next run is not stopped.
                        if (StopSimulation)
                        {
                            NBSIMU = 0;
                            jour = 2;
                            StopSimulation = false;
                        }                        
                    }
                    DateTime d2 = System.DateTime.Now;
                    // Normal end: grid enabled, both bars hidden and the day count reset.
                    EnableGridPrincipale(true);
                    partie_avancement.CacherAvancementDelegate();
                    partie_avancement.CacherAvancement2Delegate();
                    NBSIMU = 0;
                   
                }
                else
                {
                    // A match thread from the previous run is still alive: nothing is simulated.
                    Afficher_pop_up((int)MessageDonnerSimulation.OkMessage, MemoireLangue.Langue.GetStringFromResources("SIMULATION_ENCOURS"), MemoireLangue.Langue.GetStringFromResources("SIMULATION"));
                    EnableGridPrincipale(true);
                    NBSIMU = 0;
                }
           }catch(Exception ex)
            {
                // Any uncaught failure still gives back the grid and resets NBSIMU.
                Transverse.Helper.Monitoring.Exception("Probleme pour simuler un jour,", ex);
                EnableGridPrincipale(true);
                NBSIMU = 0;
            }            
        }

        
        /// <summary>
        /// Upcoming matches are refilled only when Calendrier_a_change is nonzero, and the flag is
        /// not reset here; jour_suivant_Click sets it to 1 right before each call. The ranking,
        /// statistics and calendar are always refilled.
        /// </summary>
        private void MAJ_TOUT(SqlCeConnection connev)
        {
            if (Calendrier_a_change != 0)
                PartieProchainsMatchs.RemplirCalendrier(connev);
            PartieClassement.RemplirClassement();
            PartieStat.RemplirStatistiques(connev);
            PartieCalendrier.RemplirCalendrier(connev);
        }
        
        /// <summary>
        /// sender must be an Image whose Tag holds the match id. The team's line-up must pass both
        /// the quota check and the player-count check for that match's cup flag and competition;
        /// otherwise the pre-match tab control switches to index 1.
        /// </summary>
        public void depart_match(Object sender, MouseButtonEventArgs e)
        {
            Image rect = (Image)sender;
            int id_match = Convert.ToInt32(rect.Tag);
            BPM2014_METIER.Calendrier.CalendrierMatch cm = SVC.Calendrier_SVC.RechercherMatchFromId(id_match);
            if (SVC.Equipes.Equipes_SVC.VerifierQuotasComposition(Memoire.Partie.Partie_Memoire.Equipe_id, cm.coupe, cm.competitionId) == true
                && SVC.Equipes.Equipes_SVC.VerifierCompositionNbJoueurs(Memoire.Partie.Partie_Memoire.Equipe_id, cm.coupe, cm.competitionId) == true)
            {                
                fond_composition.Children.Clear();
                // The live match control, sized 1024 by 768, replaces the composition content, and
                // its checkBox1.Checked event returns through RetourMatch.
                Match_UC um = new Match_UC(id_match);
                um.Margin = new Thickness() { Left = 0, Top = 0 };
                um.Width = 1024;
                um.Height = 768;                
                um.checkBox1.Checked += new RoutedEventHandler(RetourMatch);                                
                fond_composition.Children.Add(um);
            }
            else
            {
                ShowPrematch.tabControl1.SelectedIndex = 1;
            }
        }        
    }    
}

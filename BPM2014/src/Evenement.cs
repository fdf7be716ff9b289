/*
 * Represents a scheduled game event: a date held as separate day, month and year integers, a
 * FonctionEvenement object, nine integer arguments and one string argument. An event is built
 * either from explicit values or from a database row, where the stored function name is mapped to
 * a new FonctionEvenement subclass instance. Persist writes the event to the DYN_evenement table,
 * inserting when id is still zero and updating otherwise. The static search and delete helpers
 * filter only the in-memory list MemoireService.ListeEvenements with LINQ, and each deletion is
 * handed to Evenements_SVC.SupprimerEvenement. changerAnneeCalendrier combines both: it changes
 * the year of calendar events in memory, then persists each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BPM2014.SVC;
using System.Data.SqlServerCe;
using System.Data;
using Transverse.Helper;
using BPM2014.Metier.Evenements;

namespace BPM2014
{
    /// <summary>
    /// metier
    /// </summary>
    public class Evenement
    {
        /// <summary>
        /// id evenement
        /// </summary>
        private int id;
        /// <summary>
        /// date du jour
        /// </summary>
        private int date_jour;
        /// <summary>
        /// mois du jour
        /// </summary>
        private int date_mois;
        /// <summary>
        /// annee du jour
        /// </summary>
        private int date_annee;
        /// <summary>
        /// fonction
        /// </summary>
        private FonctionEvenement fonction;
        /// <summary>
        /// id arg1
        /// </summary>
        private int arg_id;
        /// <summary>
        /// id arg2
        /// </summary>
        private int arg_id2;
        /// <summary>
        /// id arg3
        /// </summary>
        private int arg_id3;
        /// <summary>
        /// id arg4
        /// </summary>
        private int arg_id4;
        /// <summary>
        /// id arg5
        /// </summary>
        private int arg_id5;
        /// <summary>
        /// id arg6
        /// </summary>
        private int arg_id6;
        /// <summary>
        /// id arg7
        /// </summary>
        private int arg_id7;
        /// <summary>
        /// id arg8
        /// </summary>
        private int arg_id8;
        /// <summary>
        /// id arg9
        /// </summary>
        private int arg_id9;
        /// <summary>
        /// id arg10
        /// </summary>
        private string arg_id10;

        #region accesseur		
		/// <summary>
		/// Zero means the event has no row yet; Persist then inserts it and replaces this value
		/// with the identity the database generated.
		/// </summary>
		public int Id
		{
			get {return this.id; }
			set {this.id = value; }
		}

        /// <summary>
        /// Builds a new DateTime from the three stored parts on every read, so an impossible
        /// combination such as day 31 of month 4 throws ArgumentOutOfRangeException here. The
        /// setter copies only Day, Month and Year, so any time of day is lost.
        /// </summary>
        public DateTime Date
        {
            get { return new DateTime(this.date_annee, this.date_mois ,this.date_jour); }
            set { this.date_jour = value.Day; this.date_mois = value.Month; this.date_annee = value.Year; }
        }

        /// <summary>
        /// Unlike the Date setter, each part can be set alone with no check, so the three parts can
        /// end up in a combination that Date cannot read.
        /// </summary>
        public int Date_jour
        {
            get { return this.date_jour; }
            set { this.date_jour = value; }
        }

        public int Date_mois
        {
            get { return this.date_mois; }
            set { this.date_mois = value; }
        }

        public int Date_annee
        {
            get { return this.date_annee; }
            set { this.date_annee = value; }
        }

        /// <summary>
        /// Persist and every search helper read Nom from this object. A null value makes those
        /// reads throw; in Persist the exception is caught and only logged.
        /// </summary>
        public FonctionEvenement Fonction
        {
            get { return this.fonction; }
            set { this.fonction = value; }
        }

        /// <summary>
        /// The shown helpers filter on arg_id, arg_id2, arg_id3 and arg_id4, together with the
        /// function name. arg_id5 to arg_id9 are only stored, loaded and saved.
        /// </summary>
        public int Arg_id
        {
            get { return this.arg_id; }
            set { this.arg_id = value; }
        }
        public int Arg_id2
        {
            get { return this.arg_id2; }
            set { this.arg_id2 = value; }
        }
        public int Arg_id3
        {
            get { return this.arg_id3; }
            set { this.arg_id3 = value; }
        }
        public int Arg_id4
        {
            get { return this.arg_id4; }
            set { this.arg_id4 = value; }
        }
        public int Arg_id5
        {
            get { return this.arg_id5; }
            set { this.arg_id5 = value; }
        }
        public int Arg_id6
        {
            get { return this.arg_id6; }
            set { this.arg_id6 = value; }
        }
        public int Arg_id7
        {
            get { return this.arg_id7; }
            set { this.arg_id7 = value; }
        }

        public int Arg_id8
        {
            get { return this.arg_id8; }
            set { this.arg_id8 = value; }
        }
        public int Arg_id9
        {
            get { return this.arg_id9; }
            set { this.arg_id9 = value; }
        }
        public string Arg_id10
        {
            get { return this.arg_id10; }
            set { this.arg_id10 = value; }
        }
        #endregion accesseur
        
        /// <summary>
        /// Copies every value as given, with no validation. Passing 0 as _id marks the event as
        /// new, so its first Persist inserts a row.
        /// </summary>
        public Evenement(int _id, int _date_jour, int _date_mois, int _date_annee, FonctionEvenement _fonction, int _arg_id, int _arg_id2, int _arg_id3, int _arg_id4, int _arg_id5, int _arg_id6, int _arg_id7, int _arg_id8, int _arg_id9, string _arg_id10)
        {
            this.id = _id;
            this.date_jour = _date_jour;
            this.date_mois = _date_mois;
            this.date_annee = _date_annee;
            this.fonction = _fonction;
            this.arg_id = _arg_id;
            this.arg_id2 = _arg_id2;
            this.arg_id3 = _arg_id3;
            this.arg_id4 = _arg_id4;
            this.arg_id5 = _arg_id5;
            this.arg_id6 = _arg_id6;
            this.arg_id7 = _arg_id7;
            this.arg_id8 = _arg_id8;
            this.arg_id9 = _arg_id9;
            this.arg_id10 = _arg_id10;
        }

        /// <summary>
        /// Reads one row whose column names match the ones Persist writes. A DBNull in an integer
        /// column makes Convert.ToInt32 throw. Any exception is logged and construction still
        /// completes: fields read before the failure keep their values, and the rest stay at 0 or
        /// null.
        /// </summary>
        public Evenement(IDataReader r)
        {
            try
            {
                // Resolved first, so a failure on a later column still leaves the function set. A
                // name with no match gives null.
                this.fonction = RetourneFonctionEvenementDepuisNom(Convert.ToString(r["fonction"]));
                
                this.id = Convert.ToInt32(r["id"]);
                this.date_jour = Convert.ToInt32(r["date_jour"]);
                this.date_mois = Convert.ToInt32(r["date_mois"]);
                this.date_annee = Convert.ToInt32(r["date_annee"]);
                this.arg_id = Convert.ToInt32(r["arg_id"]);

                this.arg_id2 = Convert.ToInt32(r["arg_id2"]);
                this.arg_id3 = Convert.ToInt32(r["arg_id3"]);
                this.arg_id4 = Convert.ToInt32(r["arg_id4"]);
                this.arg_id5 = Convert.ToInt32(r["arg_id5"]);
                this.arg_id6 = Convert.ToInt32(r["arg_id6"]);
                this.arg_id7 = Convert.ToInt32(r["arg_id7"]);
                this.arg_id8 = Convert.ToInt32(r["arg_id8"]);
                this.arg_id9 = Convert.ToInt32(r["arg_id9"]);
                this.arg_id10 = Convert.ToString(r["arg_id10"]);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour charger un événement depuis la BDD,", e);
            }
        }

        /// <summary>
        /// Maps the name stored in the fonction column to a fresh instance of the matching
        /// subclass. Matching is exact and case-sensitive, so "Calendrier" falls through to the
        /// default. Persist stores Fonction.Nom in that same column, so an event loads back with
        /// its function only if that subclass's Nom equals its key here. Events loaded from rows
        /// never share a function instance.
        /// </summary>
        private FonctionEvenement RetourneFonctionEvenementDepuisNom(string nom)
        {
            switch (nom)
            {
                case "calendrier": return new CreerCalendrier();
                case "nouveau_rapport_observation": return new NouveauRapportObservation();
                case "fin_rapport_observation": return new FinRapportObservation();
                case "choisir_contrat": return new ChoisirContrat();
                case "choisir_contrat_coach": return new ChoisirContratCoach();
                case "rapport_espoir_fin": return new RapportFinEspoir();
                case "espoir_choix": return new EspoirChoix();
                case "fin_saison_reguliere": return new FinSaisonReguliere();
                case "verifyplayoff": return new VerifierPlayoff();
               
                case "simuagrandissementsallebudgetinsufisant": return new SimuAgrandissementSalleBudgetInsufisant();
                case "simuagrandissementsalleaccepte": return new SimuAgrandissementSalleAccepte();
                case "simuagrandissementsallerefuse": return new SimuAgrandissementSalleRefuse();
                case "simuler_coupe_tour": return new SimulerCoupeTour();

                //competitions 
                case "fin_saison_reguliere_euroleague": return new FinSaisonReguliereEuroleague();
                case "fin_top16_euroleague": return new FinTop16Euroleague();
                case "fin_playoffs_euroleague": return new FinPlayOffsEuroleague();
                case "do_classement_final_euroleague": return new DoClassementFinalEuroleague();

                //transferts
                case "choisir_transfert" : return new ChoisirTransfert();
                case "choisir_pret" : return new ChoisirPret();

                case "fin_envoi_offres_transfert" : return new FinEnvoiOffresTransfert();
                case "limite_reponse_transfert" : return new LimiteReponseTransfert();
                case "limite_reponse_pret" : return new LimiteReponsePret();
                case "limite_envoi_contrat" : return new LimiteEnvoiContrat();

                //competitions 
                case "fin_saison_reguliere_eurocup": return new FinSaisonReguliereEurocup();
                case "fin_top16_eurocup": return new FinTop16Eurocup();
                case "fin_playoffs_eurocup": return new FinPlayOffsEurocup();
                case "do_classement_final_eurocup": return new DoClassementFinalEurocup();

                //competitions 
                case "fin_top16_eurochallenge": return new FinTop16Eurochallenge();
                case "fin_saison_reguliere_eurochallenge": return new FinSaisonReguliereEurochallenge();
                case "fin_playoffs_eurochallenge": return new FinPlayOffsEurochallenge();
                case "do_classement_final_eurochallenge": return new DoClassementFinalEurochallenge();
                    
                case "choisir_trade": return new ChoisirTrade();
                case "envoyer_postulation": return new EnvoyerPostulation();

                //ncaa
                case "fin_saison_reguliere_ncaa": return new FinSaisonReguliereNcaa();

                case "passage_phase1_ncaa": return new PassagePhase1Ncaa();
                case "avancement_march_madness": return new AvancementMarchMadness();
                case "pronostic": return new Pronostic();
                     
                case "GenererTirageAuSortDraft": return new GenererTirageAuSortDraft();
                case "GenererJoueursInscritsALaDraft": return new GenererJoueursInscritsALaDraft();
                case "SimulerLaDraft": return new SimulerLaDraft();

                case "SupprimerEvenements": return new SupprimerEvenements();
                case "ajouterLesClassementsNonJouables": return new AjouterLesClassementsNonJouables();
                // A null function makes the search and delete helpers throw NullReferenceException
                // when they read fonction.Nom for this event.
                default: return null;
            }
        }

        /// <summary>
        /// Cette méthode permet de persister un événement dans la bdd
        /// </summary>
        public void Persist(SqlCeConnection connev)
        {
            try
            {
                // With no connection passed in, one is opened from Connexion_Bdd.ConnexionString
                // and closed at the end. A connection passed by the caller is left open, so a
                // batch of saves, such as changerAnneeCalendrier's loop, can share one connection.
                bool needToCloseConnection = false;
                if (connev == null)
                {
                    connev = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    connev.Open();
                    needToCloseConnection = true;
                }

                // An id of 0 means no row exists yet: insert. Any other id updates the row with
                // that id.
                if (this.id == 0)
                {
                    // Integer fields are concatenated straight into the SQL text. The function
                    // name and arg_id10 go through parameters.
                    IDbCommand com = new SqlCeCommand("INSERT INTO DYN_evenement (date_jour, date_mois, date_annee, fonction, arg_id, arg_id2, arg_id3, arg_id4, arg_id5, arg_id6, arg_id7, arg_id8, arg_id9, arg_id10) " +
                       " VALUES(" + this.date_jour + ", " + this.date_mois + ", " + this.date_annee + ", @fonction," + this.arg_id + ", " + this.arg_id2 + ", " + this.arg_id3 + "," + this.arg_id4 + "," + this.arg_id5 + "," + this.arg_id6 + "," + this.arg_id7 + "," + this.arg_id8 + "," + this.arg_id9 + ",@a10)",
                       connev);
                    SqlCeParameter prm = new SqlCeParameter("@fonction", SqlDbType.NVarChar);

                    prm.Value = (this.Fonction).Nom;
                    com.Parameters.Add(prm);
                    SqlCeParameter prm2 = new SqlCeParameter("@a10", SqlDbType.NVarChar);

                    prm2.Value = this.arg_id10;
                    com.Parameters.Add(prm2);

                    com.ExecuteNonQuery();
                    // SELECT @@IDENTITY on the same connection returns the identity produced by
                    // the insert just run. For example, if a new event gets identity 57, id
                    // becomes 57 and the next Persist takes the update branch with WHERE id=57
                    // instead of inserting a duplicate.
                    com = new SqlCeCommand("SELECT @@IDENTITY AS id", connev);
                    this.id = Convert.ToInt32(com.ExecuteScalar());
                    com.Dispose();
                }
                else
                {
                    // Rewrites every column of the row with this id. If no such row exists,
                    // ExecuteNonQuery affects nothing and raises no error.
                    IDbCommand com = new SqlCeCommand("UPDATE DYN_evenement SET date_jour=" + this.date_jour + ", date_mois=" + this.date_mois + ", date_annee=" + this.date_annee + ", fonction=@fonction, arg_id=" + this.arg_id + ", arg_id2=" + this.arg_id2 + ", arg_id3=" + this.arg_id3 + ", arg_id4=" + this.arg_id4 + ", arg_id5=" + this.arg_id5 + ", arg_id6=" + this.arg_id6 + ", arg_id7=" + this.arg_id7 + ", arg_id8=" + this.arg_id8 + ", arg_id9=" + this.arg_id9 + ", arg_id10=@a10 WHERE id=" + this.id, connev);
                    SqlCeParameter prm = new SqlCeParameter("@fonction", SqlDbType.NVarChar);

                    prm.Value = (this.Fonction).Nom;
                    com.Parameters.Add(prm);
                    SqlCeParameter prm2 = new SqlCeParameter("@a10", SqlDbType.NVarChar);

                    prm2.Value = this.arg_id10;
                    com.Parameters.Add(prm2);

                    com.ExecuteNonQuery();
                    com.Dispose();
                }

                if (needToCloseConnection) connev.Close();
            }
            catch (Exception e)
            {
                // Errors are only logged, so the caller sees no exception. After a failed insert,
                // id stays 0.
                Monitoring.Exception("Probleme pour persister un événement,", e);
            }

        }

        /// <summary>
        /// Searches only MemoireService.ListeEvenements, not the database, so events absent from
        /// that list are not found. The function name is compared exactly and only for events whose
        /// arg_id already matched.
        /// </summary>
        public static List<Evenement> rechercherEvenementsParArgIdEtFonction(string fonction, int arg_id)
        {
            return MemoireService.ListeEvenements.Where(e => e.arg_id == arg_id).
                                                        Where(e => e.fonction.Nom == fonction).ToList();
        }

        /// <summary>
        /// All five conditions must hold. For example, ("calendrier", 3, 15, 9, 2014) keeps only
        /// calendrier events with arg_id 3 dated 15/9/2014.
        /// </summary>
        public static List<Evenement> rechercherEvenementsParArgIdEtFonctionEtDate(string fonction, int arg_id, int date_jour, int date_mois, int date_annee)
        {
            return MemoireService.ListeEvenements.Where(e => e.date_jour == date_jour).Where(e => e.date_mois == date_mois).Where(e => e.date_annee == date_annee).
                                                        Where(e => e.fonction.Nom == fonction).
                                                        Where(e => e.arg_id == arg_id).ToList();
        }

        /// <summary>
        /// Same in-memory filter as above, keyed on arg_id2 instead of arg_id.
        /// </summary>
        public static List<Evenement> rechercherEvenementsParArgId2EtFonction(string fonction, int arg_id2)
        {
            return MemoireService.ListeEvenements.Where(e => e.arg_id2 == arg_id2).
                                                        Where(e => e.fonction.Nom == fonction).ToList();
        }

        /// <summary>
        /// Same in-memory filter, keyed on arg_id4.
        /// </summary>
        public static List<Evenement> rechercherEvenementsParArgId4EtFonction(string fonction, int arg_id4)
        {
            return MemoireService.ListeEvenements.Where(e => e.arg_id4 == arg_id4).
                                                        Where(e => e.fonction.Nom == fonction).ToList();
        }

        /// <summary>
        /// Returns the event with this id. First throws InvalidOperationException when none
        /// matches; when there are duplicates, the earliest in list order is returned.
        /// </summary>
        public static Evenement rechercherEvenementsParId(int id)
        {
            return MemoireService.ListeEvenements.Where(e => e.id == id).First();
        }

        /// <summary>
        /// ToList copies the matches before the loop, so the loop does not enumerate
        /// MemoireService.ListeEvenements itself while SupprimerEvenement runs, even if that call
        /// removes items from it.
        /// </summary>
        public static void supprimerEvenementsParArgIdEtFonction(string fonction, int arg_id)
        {
            List<Evenement> list = MemoireService.ListeEvenements.Where(e => e.arg_id == arg_id).
                                                                                Where(e => e.fonction.Nom == fonction).ToList();
            foreach (Evenement ev in list)
            {
                Evenements_SVC.SupprimerEvenement(ev);
            }
        }

        /// <summary>
        /// Deletes only events matching all four integer arguments and the function name. Events
        /// that differ in any one of them are kept.
        /// </summary>
        public static void supprimerEvenementsParArgId1234EtFonction(string fonction, int arg_id, int arg_id2, int arg_id3, int arg_id4)
        {
            List<Evenement> list = MemoireService.ListeEvenements.Where(e => e.arg_id == arg_id).
                                                                                Where(e => e.arg_id2 == arg_id2).
                                                                                Where(e => e.arg_id3 == arg_id3).
                                                                                Where(e => e.arg_id4 == arg_id4).
                                                                                Where(e => e.fonction.Nom == fonction).ToList();
            foreach (Evenement ev in list)
            {
                Evenements_SVC.SupprimerEvenement(ev);
            }
        }

        /// <summary>
        /// Deletes events matching arg_id, arg_id2 and the function name, using the same
        /// copy-then-delete pattern.
        /// </summary>
        public static void supprimerEvenementsParArgIdEtArgId2EtFonction(string fonction, int arg_id, int arg_id2)
        {
            List<Evenement> list = MemoireService.ListeEvenements.Where(e => e.arg_id == arg_id).
                                                                                Where(e => e.arg_id2 == arg_id2).
                                                                                Where(e => e.fonction.Nom == fonction).ToList();
            foreach (Evenement ev in list)
            {
                Evenements_SVC.SupprimerEvenement(ev);
            }
        }

        /// <summary>
        /// Deletes events matching arg_id2 and the function name.
        /// </summary>
        public static void supprimerEvenementsParArgId2EtFonction(string fonction, int arg_id2)
        {
            List<Evenement> list = MemoireService.ListeEvenements.Where(e => e.arg_id2 == arg_id2).
                                                                                Where(e => e.fonction.Nom == fonction).ToList();
            foreach (Evenement ev in list)
            {
                Evenements_SVC.SupprimerEvenement(ev);
            }
        }

        /// <summary>
        /// Deletes every in-memory event dated strictly before date. For example, with date
        /// 1/7/2014, an event on 30/6/2014 is removed and one on 1/7/2014 stays. Reading Date on an
        /// event with an impossible day, month and year throws during ToList, before any deletion
        /// happens.
        /// </summary>
        public static void supprimerEvenementsParDateAntérieure(string fonction, DateTime date)
        {
            List<Evenement> list = MemoireService.ListeEvenements.Where(e => e.Date < date).ToList();
            foreach (Evenement ev in list)
            {
                Evenements_SVC.SupprimerEvenement(ev);
            }
        }
        
        /// <summary>
        /// Sets the year of every event whose function name is "calendrier", compared
        /// case-insensitively through ToLower, to Am, keeping day and month. It then persists each
        /// one with connev; passing null lets each Persist open and close its own connection. An
        /// exception, such as a null fonction, stops the loop, and events already changed keep
        /// their new year.
        /// </summary>
        public static void changerAnneeCalendrier(int Am, SqlCeConnection connev)
        {
            try
            {
                for (int i = 0; i < MemoireService.ListeEvenements.Count; i++)
                {
                    if (MemoireService.ListeEvenements[i].fonction.Nom.ToLower() == "calendrier")
                    {
                        MemoireService.ListeEvenements[i].date_annee = Am;
                        MemoireService.ListeEvenements[i].Persist(connev);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour changer l'année du calendrier événement,", e);
            }
        }

        /// <summary>
        /// The three overloads narrow from an exact day to a whole month or a whole year, and all
        /// read only the in-memory list.
        /// </summary>
        public static List<Evenement> rechercherEvenementsParDate(int date_jour, int date_mois, int date_annee)
        {
            return MemoireService.ListeEvenements.Where(e => e.date_annee == date_annee).Where(e => e.date_jour == date_jour).Where(e => e.date_mois == date_mois).ToList();
        }

        /// <summary>
        /// Every event in the given month and year, on any day.
        /// </summary>
        public static List<Evenement> rechercherEvenementsParDate(int date_mois, int date_annee)
        {
            return MemoireService.ListeEvenements.
                Where(e => e.date_annee == date_annee).
                Where(e => e.date_mois == date_mois).
                ToList();
        }

        /// <summary>
        /// Every event in the given year.
        /// </summary>
        public static List<Evenement> rechercherEvenementsParDate(int date_annee)
        {
            return MemoireService.ListeEvenements.
                Where(e => e.date_annee == date_annee).
                ToList();
        }
}



}

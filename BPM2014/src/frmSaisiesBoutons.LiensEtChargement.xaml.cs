/*
 * Click handlers on text blocks and images read an integer id from the control's Tag, store it in
 * a selection field (LigueIDLooked, Equipei, Coachi, Joueuri) and then call the matching display
 * method with null arguments. The back and forward arrows move an index through ArrayArriere, a
 * history of method names, and replay the chosen entry through AppelMethode. AppelMethode finds a
 * public method by name through reflection and invokes it. The loading routines each open their
 * own SqlCe connection to fill in-memory stores: championships, parameters, countries, injuries,
 * teams, players, coaches, events, followed players and contracts. Most failures are passed to
 * Helper.Monitoring.Exception and swallowed, so a failed step keeps whatever state it had already
 * reached.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media.Animation;
using BPM2014;
using Memoire;
using Transverse.Helper;
using Helper = Transverse.Helper;
using MemoireLangue;
using WELVIVO;
using Memoire.Championnats;
using Memoire.Pays;
using Memoire.Partie;
using Classes;
using BPM2014_METIER;
using WELVIVO;
using CONSTANTES.Championnats;

namespace BPM2014
{
    public partial class frmSaisiesBoutons : Window
    {
        //EVENEMENTS

        public void Championnat_Textblock_Clic(object sender, RoutedEventArgs e)
        {
            // The cast throws for a sender that isn't a TextBlock, and Convert.ToInt32 throws for
            // a non-numeric Tag; both are logged by the catch. A null Tag converts to 0.
            try
            {
                TextBlock text = (TextBlock)sender;
                int Tag = Convert.ToInt32(text.Tag);
                // afficher_ligue gets no id argument, so the league to show is handed over by
                // setting this field first.
                LigueIDLooked = Tag;
                afficher_ligue(null, null);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Championnat textblock clic, ", ex);
            }
        }

        public void Equipe_Textblock_Clic(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBlock text = (TextBlock)sender;
                int Tag = Convert.ToInt32(text.Tag);
                // Only a positive Tag is acted on here: a null or zero Tag leaves Equipei and the
                // display unchanged, while the other handlers accept any value.
                if (Tag > 0)
                {
                    Equipei = Tag;
                    this.afficher_equipe_detail_liste(null, null);
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Equipe textblock clic, ", ex);
            }
        }

        public void Coach_Textblock_Clic(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBlock text = (TextBlock)sender;
                int Tag = Convert.ToInt32(text.Tag);
                Coachi = Tag;
                this.afficher_coach_detail_liste(null, null);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Coach textblock clic, ", ex);
            }
        }

        public void Equipe_Image_Clic(object sender, RoutedEventArgs e)
        {
            try
            {
                Image image = (Image)sender;
                int Tag = Convert.ToInt32(image.Tag);
                Equipei = Tag;
                this.afficher_equipe_detail_liste(null, null);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Equipe Image clic, ", ex);
            }
        }

        public void Joueur_Image_Clic(object sender, RoutedEventArgs e)
        {
            try
            {
                Image image = (Image)sender;
                int Tag = Convert.ToInt32(image.Tag);
                Joueuri = Tag;
                this.afficher_joueur_detail_liste(null, null);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Equipe Joueur clic, ", ex);
            }
        }

        public void Championnat_Image_Clic(object sender, RoutedEventArgs e)
        {
            try
            {
                Image image = (Image)sender;
                int Tag = Convert.ToInt32(image.Tag);
                LigueIDLooked = Tag;
                this.afficher_ligue(null, null);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Equipe Image clic, ", ex);
            }
        }

        private void Nom_Click(object sender, EventArgs e)
        {
            // No selection field is changed, so this shows whatever coach Coachi already holds;
            // unlike the handlers above, it has no try/catch.
            this.afficher_coach_detail_liste(null, null);
        }

        private void Log_Click(object sender, EventArgs e)
        {
            // Selects the team stored in Partie_Memoire.Equipe_id before showing the team detail.
            Equipei = Memoire.Partie.Partie_Memoire.Equipe_id;
            this.afficher_equipe_detail_liste(null, null);
        }

        //GESTION FLECHES RETOURS PAGES
        private void Page_retour(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // ActuelArriere indexes ArrayArriere. The index moves back one slot only when the
            // previous slot holds a name: with ActuelArriere 3 and slot 2 holding
            // "afficher_ligue", the index becomes 2 and afficher_ligue runs. At 0 nothing happens.
            if (ActuelArriere > 0)
            {

                if (ArrayArriere[ActuelArriere - 1] != null)
                {
                    ActuelArriere--;
                    this.AppelMethode(ArrayArriere[ActuelArriere]);
                }
            }
        }
        private void Page_suivant(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The upper bound keeps ActuelArriere + 1 at most 99. At index 0, going forward is
            // refused even when slot 1 is filled.
            if (ActuelArriere > 0 && ActuelArriere < 99)
            {
                if (ArrayArriere[ActuelArriere + 1] != null)
                {
                    ActuelArriere++;
                    // MAJArrierre runs after the increment and before the replay; going back never
                    // calls it.
                    this.MAJArrierre();
                    this.AppelMethode(ArrayArriere[ActuelArriere]);
                }
            }
        }

        //APPELER UNE METHODE PAR SON NOM
        public void AppelMethode(string strParam)
        {
            try
            {
                // GetMethods() with no flags returns only public methods, so private handlers such
                // as Page_retour can never be reached by name. The first method whose name matches
                // wins, and any overloads after it are ignored.
                Type typ = this.GetType();
                MethodInfo[] mths = typ.GetMethods();
                foreach (MethodInfo mth in mths)
                {
                    if (mth.Name == strParam)
                    {
                        // Every target gets exactly two arguments, the string "sender" and null,
                        // so it must take two parameters whose first accepts a string. Otherwise
                        // Invoke throws and the catch logs it. A name that matches no method does
                        // nothing.
                        object[] param = new object[] { "sender", null };
                        mth.Invoke(this, param);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour appel une méthode, " + strParam + ", ", ex);
            }
        }

        private void RemplirTableauChampionnatsAutorises(SqlCeConnection connev)
        {
            try
            {
                // Because of the descending order, ExecuteScalar returns the highest id, and each
                // array gets length max + 1 so ids index it directly. For example, a highest id of
                // 12 gives a length of 13 (indices 0..12). An empty table gives null, which
                // converts to 0 and yields a length of 1.
                IDbCommand cmdev = new SqlCeCommand("SELECT id FROM DYN_championnat ORDER BY id DESC", connev);
                Memoire.Championnats.Championnats_Memoire.SimulationChampionnat = new int[Convert.ToInt32(cmdev.ExecuteScalar()) + 1];
                ClassementChamp = new int[Convert.ToInt32(cmdev.ExecuteScalar()) + 1];
                JourneePhaseChampionnat = new int[Convert.ToInt32(cmdev.ExecuteScalar()) + 1][];
                cmdev = new SqlCeCommand("SELECT id, joue FROM DYN_championnat", connev);
                IDataReader dr = cmdev.ExecuteReader();
                while (dr.Read())
                {
                    // Each existing championship id gets a two-slot array; ids with no row stay
                    // null in the jagged array.
                    JourneePhaseChampionnat[Convert.ToInt32(dr["id"])] = new int[2];
                    //Pour seulement autoriser la ligue des champions, étoile et r2 en France:
                    if (Convert.ToInt32(dr["id"]) == Championnats_CONSTANTES.ID_EUROLEAGUE || Convert.ToInt32(dr["id"]) == Championnats_CONSTANTES.ID_EUROCUP || Convert.ToInt32(dr["id"]) == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                    {
                        Memoire.Championnats.Championnats_Memoire.SimulationChampionnat[Convert.ToInt32(dr["id"])] = 1;
                    }
                    else
                    {
                        // Every championship other than the three listed above takes its joue
                        // value from the table as its simulation flag.
                        Memoire.Championnats.Championnats_Memoire.SimulationChampionnat[Convert.ToInt32(dr["id"])] = Convert.ToInt32(dr["joue"]);
                    }
                }
                // The reader is disposed before the progress counters are reset and the ranking
                // list is built.
                dr.Dispose();
                partie_avancement.InitAvancementDelegate(0, 1);
                partie_avancement.InitAvancement2Delegate(0, 1);
                BPM2014.SVC.Championnats.Championnats_SVC.ListeClassement(1);

            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Pb chargement championnats autorisés", ex);
            }
        }

        private void ChargerParams(SqlCeConnection connev)
        {
            try
            {
                IDbCommand cmdev3 = new SqlCeCommand("SELECT entrainement_on FROM DYN_param_partie", connev);
                // Only a value of 1 turns training on. No row converts to 0 and gives false, while
                // a DBNull value throws, which leaves EntrainementOn unchanged.
                if (Convert.ToInt32(cmdev3.ExecuteScalar()) == 1)
                {
                    EntrainementOn = true;
                }
                else
                {
                    EntrainementOn = false;
                }



            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Erreur au chargement des paramètres", ex);
            }

            // This call sits outside any try, so an exception here reaches the caller and skips
            // loading countries and injuries.
            MemoireService.ChargerChampionnats(connev);

            try
            {
                MemoireService.ChargerPays(connev);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Erreur mise en mémoire des pays", ex);
            }
            Memoire.Joueurs.Blessures_Memoire.InitialiserListeBlessures(connev);
        }

        private void routineChargementJoueurs(object param)
        {
            try
            {
                // Each routine opens its own connection, so work running on separate threads, such
                // as routineChargementJoueurs2, never shares one.
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                MemoireService.ChargerEquipe(connev);
                partie_avancement.AvancementPlus1Delegate();
                // Players load on a background thread started after teams, while coaches load on
                // this thread at the same time. IsBackground keeps that thread from holding the
                // process open. The progress display is bumped once after each of the three steps.
                thread_chargement_joueurs = new Thread(new ParameterizedThreadStart(routineChargementJoueurs2));
                thread_chargement_joueurs.IsBackground = true;
                thread_chargement_joueurs.Start();
                partie_avancement.AvancementPlus1Delegate();
                MemoireService.ChargerCoachs(connev);
                partie_avancement.AvancementPlus1Delegate();
                connev.Close();
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour gérer le chargement des joueurs,", ex);
            }
        }
        private void routineChargementAutre(object param)
        {
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                // Events, followed players and contracts load in this order on one connection; an
                // exception at any step skips the steps after it.
                MemoireService.ChargerEvenements(connev);
                ListeSuivi.initialiserListeJoueursSuivis(connev);
                SVC.Contrats.Contrats_SVC.initialiserListeMemoireContrat(connev); 
                
                connev.Close();
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour charger les événements en mémoire,", ex);
            }
        }

        private void routineChargementJoueurs2(object param)
        {
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                // ChargerJoueurs is called again and again until ListeJoueurs exists and holds at
                // least one player.
                while (Memoire.Joueurs.Joueurs_Memoire.ListeJoueurs == null || Memoire.Joueurs.Joueurs_Memoire.ListeJoueurs.Count == 0)
                {
                    MemoireService.ChargerJoueurs(connev);//on doit attendre la fin du chargement des joueurs en mémoire
                }
                connev.Close();
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour charger les matchs en mémoire,", ex);
            }
        }

        private void routineChargementSystemes(object param)
        {
        }

        /// <summary>
        /// Shifts tab[rang..Length-2] one slot to the right and drops the last element, leaving
        /// tab[rang] duplicated at rang + 1 for the caller to overwrite. For example, {5,7,9,11}
        /// with rang 1 gives {5,7,7,9}. A rang of Length - 1 or more changes nothing.
        /// </summary>
        private void Decaler(int rang, int[] tab)
        {
            try
            {
                for (int i = tab.Length - 1; i > rang; i--)
                {
                    tab[i] = tab[i - 1];
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception("Probleme pour décaler le tableau", ex);
            }
        }


        private static void routineCreerSystemes(object param)
        {
        }
    }
}

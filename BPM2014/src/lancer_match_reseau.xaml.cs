/*
 * Sets up a two-player network match through static state on ThreadClientMatch. Depart connects to
 * the other player and starts a background listener thread, at the highest priority, on the other
 * player's connection. It then waits on the calling thread, pumping the UI with DoEvents and
 * cycling the progress bar. The host waits while _systemesRecus is true, updates system flags in
 * the local database with RemplirSystemes, builds the match with MatchEnDirect.Creer and sends it.
 * The guest waits until _infosMatch is no longer null and shows it with LancerMatch(1).
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using Classes;
using Transverse.Helper;
using WELVIVO;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Data;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour lancer_match_reseau.xaml
    /// </summary>
    public partial class lancer_match_reseau : UserControl
    {
        /// <summary>
        /// Holds the other player's IP and port, plus the p value used to create the match.
        /// </summary>
        private SerialisationNouveauMatch _p;
        /// <summary>
        /// Chooses which branch Depart runs: host or guest.
        /// </summary>
        private bool _isHost;
        public lancer_match_reseau(SerialisationNouveauMatch p, bool isHost)
        {
            InitializeComponent();
            _p = p;
            _isHost = isHost;
        }



        public void Depart()
        {
            try
            {
                ThreadClientMatch.isHost = _isHost;
                if (_isHost)
                {
                    // on se met en écoute sur le port hostMatch, puis on se connecte à l'endpoint de
                    // l'autre joueur (donc l'invite), qui se connecte à son tour
                    ThreadClientMatch.ConnecterAuMatch(true, _p.IP_autre, _p.Port_autre);

                    // puisque qu'on est l'host du match on va attendre les systèmes de l'autre pour les envoyer vers l'host 
                    ThreadClientMatch._stop = false;
                    // Assigning a new Thread replaces any earlier reference held in
                    // _EcouteMatchThread; _stop is reset to false just before so the listener
                    // starts in a running state.
                    ThreadClientMatch._EcouteMatchThread = new Thread(ThreadClientMatch.routineEcouteMatch);
                    ThreadClientMatch._EcouteMatchThread.Name = "Thread qui écoute l'adversaire (qui est invité)";
                    // As a background thread it does not keep the process alive when the
                    // application exits.
                    ThreadClientMatch._EcouteMatchThread.IsBackground = true;
                    ThreadClientMatch._EcouteMatchThread.Priority = ThreadPriority.Highest;
                    // The shared connection object is passed as the thread's start argument.
                    ThreadClientMatch._EcouteMatchThread.Start(ThreadClientMatch._autreConnexion);


                    progressBar.Value = 0;
                    progressBar.Minimum = 0;
                    progressBar.Maximum = 100;

                    // Each pass adds 1 and sleeps one second, and the bar wraps from 100 back to
                    // 0, so it shows activity, not real progress: the 100th pass reaches 100 and
                    // the 101st shows 1.
                    while (ThreadClientMatch._systemesRecus)
                    {
                        if (progressBar.Value == progressBar.Maximum)
                        {
                            progressBar.Value = 0;
                        }
                        progressBar.Value++;
                        frmSaisiesBoutons.DoEvents();
                        Thread.Sleep(1000);

                    }

                    SqlCeConnection connev = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    connev.Open();

                    // Updates DYN_systemes through connev before ChargerSystemes reads from that
                    // same connection.
                    RemplirSystemes(connev);

                    // le match de la partie en ligne, que l'hôte fait avancer et envoie
                    ThreadClientMatch._infosMatch = BPM2014.Modules.matchs.MatchEnDirect.Creer(_p.p, BPM2014.Modules.matchs.MatchEnDirect.ChargerSystemes(connev, "tactiques\\systemes"));
                    connev.Close();


                    // The built match is wrapped for sending, so the guest's wait loop can end.
                    SerialisationInfoMatch sim = new SerialisationInfoMatch(ThreadClientMatch._infosMatch);
                    ThreadClientMatch.envoyerMessage(sim);
                }

                // Uses a separate if instead of else; _isHost does not change in between, so
                // exactly one of the two branches runs.
                if (!_isHost)
                {
                    // l'autre est l'host il est donc en écoute sur son portMatchHost
                    // on commence sur mettre en écoute sur son hostMatch ( nos systemes vont atterir là symboliquement)
                    // ensuite on se connecte au portHostMatch du joueur
                    ThreadClientMatch.type = "invite";
                    ThreadClientMatch.ConnecterAuMatch(false, _p.IP_autre, _p.Port_autre);
                    ThreadClientMatch._stop = false;


                    ThreadClientMatch._EcouteMatchThread2 = new Thread(ThreadClientMatch.routineEcouteMatch);
                    ThreadClientMatch._EcouteMatchThread2.Name = "Thread qui écoute l'adversaire (qui est lhost)";
                    ThreadClientMatch._EcouteMatchThread2.IsBackground = true;
                    ThreadClientMatch._EcouteMatchThread2.Priority = ThreadPriority.Highest;
                    ThreadClientMatch._EcouteMatchThread2.Start(ThreadClientMatch._autreConnexion);



                    progressBar.Value = 0;
                    progressBar.Minimum = 0;
                    progressBar.Maximum = 100;
                    // The loop ends only when _infosMatch becomes non-null; there is no time limit
                    // on this wait.
                    while (ThreadClientMatch._infosMatch == null)
                    {
                        if (progressBar.Value == progressBar.Maximum)
                        {
                            progressBar.Value = 0;
                        }
                        progressBar.Value++;
                        frmSaisiesBoutons.DoEvents();
                        Thread.Sleep(1000);

                    }
                    // The guest shows the match with rank 1.
                    LancerMatch(1);

                }
                
               
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour lancer le match, ishost="+_isHost.ToString()+", ", ex);
            }

        }


        /// <summary>
        /// For each system flagged scenario=1 in the main database, counts its rows in
        /// Infos_scenarios in the second database. A system with no rows has its flag cleared to 0.
        /// The progress bar maximum is then set from the systems still flagged.
        /// </summary>
        private void RemplirSystemes(SqlCeConnection connev)
        {
            try
            {
                progressBar.Value = 0;

                IDbCommand cmd = new SqlCeCommand("SELECT id FROM DYN_systemes WHERE scenario=1", connev);
                IDataReader data = cmd.ExecuteReader();
                
                while (data.Read())
                {


                    try
                    {
                        // Infos_scenarios lives behind a different connection string, so a second
                        // connection is opened and closed for each row.
                        SqlCeConnection connev2 = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionSysteme);
                        connev2.Open();
                        SqlCeCommand cmd2 = new SqlCeCommand("SELECT COUNT(*) FROM Infos_scenarios WHERE id_systeme=@id", connev2);
                        cmd2.Parameters.AddWithValue("@id", Convert.ToInt32(data["id"]));

                        if (Convert.ToInt32(cmd2.ExecuteScalar()) == 0) // s'il n'existe pas
                        {
                            // The same command and its @id parameter are reused, moved onto connev
                            // while the reader is still open on it.
                            cmd2.Connection = connev;
                            cmd2.CommandText = "UPDATE DYN_systemes SET scenario=0 WHERE id=@id";
                            cmd2.ExecuteNonQuery();
                        }

                        connev2.Close();
                    }
                    catch (Exception ex)
                    {
                        // An error on one system is logged and the loop moves on to the next
                        // system.
                        Monitoring.Exception("pb connev2", ex);
                    }

                }
                data.Dispose();
                

                IDbCommand cmd3 = new SqlCeCommand("SELECT COUNT(*) AS nb FROM DYN_systemes WHERE scenario=1", connev);
                // Four is added to the remaining count, e.g. 6 systems still flagged give a
                // Maximum of 10.
                int nbSysteme = Convert.ToInt32(cmd3.ExecuteScalar())+4;
                progressBar.Maximum = nbSysteme;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour mettre les systèmes en mémoire réseau",ex);
            }
        }









        /// <summary>
        /// Can be called from any thread: Dispatcher.Invoke runs the body on the main window's UI
        /// thread and waits for it to finish. The body hides the main container, shows
        /// fond_composition, and puts a new 1024×768 Match_UC built from
        /// ThreadClientMatch._infosMatch into it, passing indexj as this player's rank.
        /// </summary>
        public static void LancerMatch(int indexj)
        {
            frmSaisiesBoutons._This.Dispatcher.Invoke(
                System.Windows.Threading.DispatcherPriority.Normal,
                new System.Action(
                    delegate()
                    {
                        frmSaisiesBoutons._This.fond_composition.Visibility = Utils.GetVisibilityFromBool(true);

                        frmSaisiesBoutons._This.Conteneur_principal.Visibility = Utils.GetVisibilityFromBool(false);
                        // Removes earlier content so only the new match control is shown.
                        frmSaisiesBoutons._This.fond_composition.Children.Clear();

                        // Le match reçu, à l'écran du match (indexj : rang de ce joueur)
                        Match_UC um = new Match_UC(ThreadClientMatch._infosMatch, indexj);
                        um.Width = 1024;
                        um.Height = 768;
                        // Checking the control's checkBox1 calls the main window's RetourMatch.
                        um.checkBox1.Checked += new RoutedEventHandler(frmSaisiesBoutons._This.RetourMatch);
                        frmSaisiesBoutons._This.fond_composition.Children.Add(um);

                        frmSaisiesBoutons.DoEvents();
                    }
                )
            );


        }




    }
}

using System;
using Classes;
using System.Net.Sockets;
using System.Windows;
using Transverse.Helper;

namespace BPM2014
{
    class ThreadRefresh
    {

        #region Variables

        public static volatile Boolean _stop = false;
        /// <summary>
        /// Added to the one-second sleep: about one refresh request every 10 s, plus the reply
        /// time.
        /// </summary>
        public static int DELAI = 9000; //en ms
        #endregion

        #region Routines
        public static void routineThreadRefresh()
        {
            try
            {
                while (!_stop)
                {
                    // on handle l'attente à 1s pour stopper le thread si nécessaire
                    System.Threading.Thread.Sleep(1000);
                    //on envoie la demande de refresh
                    ClientServices.envoyerMessageRefresh(new SerialisationString(5, 1, "1"));

                    //on attend la réponse
                    Serialisation s = null;
                    // Spins until the reply arrives or a stop is requested.
                    while ((!_stop) && ((s = Serialisation.Receive(ClientServices._clientRefresh.GetStream())) == null))
                    {
                    }

                    //si on s'est arrêté sur un s c'est qu'on a reçu un serialisationRefresh
                    if (s is SerialisationRefresh)
                    {
                        SerialisationRefresh p = (SerialisationRefresh)s;

                        //on met les données nécessaires de la classe à jour
                        reseau.MutexInfosConnectes.WaitOne();
                        reseau.infosConnectes = p;
                        lock (ClientServices.joueur)
                        {
                            ClientServices.joueur = reseau.infosConnectes._joueur;
                        }
                        reseau.MutexInfosConnectes.ReleaseMutex();
                        //on gère les autres threads avec invoke
                        reseau._This.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                       {
                           reseau.updateOnglets();
                           reseau.etatClient.Update();
                           reseau.DoEvents();
                       }));
                    }

                    // on attend la routine voulue 
                    System.Threading.Thread.Sleep(DELAI);
                }

            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour la routineThreadRefresh,",ex);
            }
        }
        #endregion

    }
}

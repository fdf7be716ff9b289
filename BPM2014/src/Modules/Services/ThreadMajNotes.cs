/*
 * Runs a background loop that repeats until _isThreadFini is set. Each pass takes
 * MemoireService._mutexMajNotes, sends the attributes of each non-null player flagged IsModified
 * to Joueurs_SVC without saving each one, then commits everything once through the current
 * database connection and releases the mutex. _isTravailFini is false while a pass runs and true
 * once its commit is done. Any exception ends the loop and is logged.
 */
using System;
using Memoire.Joueurs;
using Transverse;
using BPM2014.Modules.Services;
using BPM2014.SVC.Joueurs;
using System.Windows.Threading;
using Transverse.Helper;

namespace BPM2014.Modules.Services
{
    public class ThreadMajNotes
    {

        public static bool _isThreadFini=false;
        public static bool _isTravailFini = false;
        public static void routineMajNotes()
        {   
            try
            {
                while (!_isThreadFini)
                {
                    _isTravailFini = false;
                    MemoireService._mutexMajNotes.WaitOne();

                   
                    for (int i = 0; i < Joueurs_Memoire.ListeJoueurs.Count; i++)
                    {
                        if (Joueurs_Memoire.ListeJoueurs[i] != null)
                        {
                            if (Joueurs_Memoire.ListeJoueurs[i].Attributs.IsModified)
                            {
                                Joueurs_SVC.UpdateTousLesAttributsDuJoueur(Joueurs_Memoire.ListeJoueurs[i].Attributs, false);
                            }
                        } 
                        
                    }
                    // One commit covers all the updates queued in the pass, because each update
                    // call passes false.
                    WELVIVO.Connexion_Bdd.SaveChangesCurrent();
                    _isTravailFini = true;
                    MemoireService._mutexMajNotes.ReleaseMutex();
                }
            }
            catch(Exception e)
            {
                Monitoring.Exception(e, "ThreadMajNotes > routineMajNotes");
            }
        }
    }
}

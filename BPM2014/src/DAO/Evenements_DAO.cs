/*
 * Stores and removes DYN_evenement rows, each holding a function name, ten argument fields and a
 * date split into year, month and day. Every method opens and disposes its own context and logs
 * failures instead of throwing. Events can be added from an Evenement object, deleted one at a
 * time by id, or purged in bulk for every date before a given day.
 */
using System;
using System.Linq;
using WELVIVO;
using System.Reflection;
using Transverse.Helper;

namespace BPM2014.DAO
{
    public class Evenements_DAO
    {
        public void SupprimerEvenement(Evenement evt)
        {
            // Builds a caller label from the runtime type and the method signature, and attaches
            // it to every log entry of this call.
            String lig = this.GetType().ToString() + " > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", lig);
                using (BM_databaseEntities bm = new BM_databaseEntities())
                {
                    // An id with no stored row leaves the table unchanged, and the end message is
                    // still logged.
                    DYN_evenement temp = bm.DYN_evenement.Where(e => e.id == evt.Id).FirstOrDefault();
                    if (temp != null)
                    {
                        bm.DYN_evenement.DeleteObject(temp);
                        bm.SaveChanges();
                    }
                }
                Monitoring.Info("Fin fonction", lig);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, lig);
            }
        }

        public void AjouterEvenement(Evenement e)
        {
            String lig = this.GetType().ToString() + " > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", lig);

                using (BM_databaseEntities bm = new BM_databaseEntities())
                {

                    DYN_evenement evt = new DYN_evenement { fonction = e.Fonction.Nom, arg_id = e.Arg_id, arg_id2 = e.Arg_id2, arg_id3 = e.Arg_id3, arg_id4 = e.Arg_id4, arg_id5 = e.Arg_id5, arg_id6 = e.Arg_id6, arg_id7 = e.Arg_id7, arg_id8 = e.Arg_id8, arg_id9 = e.Arg_id9, arg_id10 = e.Arg_id10, date_annee = e.Date_annee, date_mois = e.Date_mois, date_jour = e.Date_jour };

                    bm.DYN_evenement.AddObject(evt);

                    bm.SaveChanges();
                }


                Monitoring.Info("Fin fonction", lig);

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, lig);
            }
        }


        public void SupprimerEvenements(DateTime dateTime)
        {
            try
            {
                using (BM_databaseEntities bm = new BM_databaseEntities())
                {
                    var evts = from evt in bm.DYN_evenement
                               select evt;

                    foreach (var evt in evts)
                    {
                        // Rebuilds the stored parts into a date at midnight. An invalid or missing
                        // part throws, and because the save comes after the loop, nothing is
                        // deleted in that case.
                        DateTime evt_date = new DateTime((int)evt.date_annee, (int)evt.date_mois, (int)evt.date_jour, 0, 0, 0);

                        // The comparison is strict and uses only the date part. With dateTime at
                        // any hour of day D, events dated before D are removed and events dated D
                        // are kept.
                        if (evt_date < dateTime.Date)
                        {
                            bm.DYN_evenement.DeleteObject(evt);
                        }
                    }
                    bm.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}

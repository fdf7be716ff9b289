/*
 * Event function whose Start ignores the request and deletes, in this order, mails, league
 * information and events for the current game date from Partie_Memoire.DateActuelle. It then
 * returns an empty RepEvenement. Init and Stop throw NotImplementedException.
 */
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using System;

namespace BPM2014.Metier.Evenements
{
    public class SupprimerEvenements : FonctionEvenement
    {
        public SupprimerEvenements()
        {
            this.Nom = "SupprimerEvenements";
        }


        public override RepEvenement Init(ReqEvenement req)
        {
            throw new NotImplementedException();
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement reponse = new RepEvenement();

            // Each of the three deletions reads DateActuelle again at its own call.
            BPM2014.SVC.Messagerie_SVC.supprimerMails(Memoire.Partie.Partie_Memoire.DateActuelle);
            Championnats_SVC.SupprimerInfosLigue(Memoire.Partie.Partie_Memoire.DateActuelle);
            Evenements_SVC.SupprimerEvenements(Memoire.Partie.Partie_Memoire.DateActuelle);


            return reponse;
        }

        public override RepEvenement Stop(ReqEvenement req)
        {
            throw new NotImplementedException();
        }
    }
}

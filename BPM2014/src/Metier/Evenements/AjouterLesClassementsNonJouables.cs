/*
 * Event function whose Start ignores the request, calls
 * Evenements_SVC.AjouterLesClassementsNonJouables and returns an empty RepEvenement. Init and Stop
 * throw NotImplementedException, so Start is the only usable entry.
 */
using BPM2014.SVC;
using System;

namespace BPM2014.Metier.Evenements
{
    public class AjouterLesClassementsNonJouables : FonctionEvenement
    {
        public AjouterLesClassementsNonJouables()
        {
            this.Nom = "ajouterLesClassementsNonJouables";
        }

        public override RepEvenement Init(ReqEvenement req)
        {
            throw new NotImplementedException();
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement reponse = new RepEvenement();

            Evenements_SVC.AjouterLesClassementsNonJouables();

            return reponse;
        }

        public override RepEvenement Stop(ReqEvenement req)
        {
            throw new NotImplementedException();
        }
    }
}

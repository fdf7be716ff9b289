/*
 * Defines three FonctionEvenement subclasses, each set up to be run as a game event. Each
 * constructor gives the event its Nom. Each Start reads IDs from req.Evenement, passes them to one
 * service or domain call, and returns a new RepEvenement with no fields set. The real work happens
 * inside those calls.
 */
using System;
using BPM2014.DOMAINES.Championnats;
using BPM2014.SVC.Championnats;

namespace BPM2014.Metier.Evenements
{
    public class SimulerCoupeTour : FonctionEvenement
    {
        public SimulerCoupeTour()
        {
            // This Nom is the name the event is known by among FonctionEvenement types.
            Nom = "simuler_coupe_tour";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep= new RepEvenement();
            // Only this event uses the request's SqlCeConnection, and it passes Arg_id2 rather
            // than Arg_id.
            Coupe_SVC.simuler_coupe_tour(req.SqlCeConnection,req.Evenement.Arg_id2);
            return rep;
        }

        public override RepEvenement Init(ReqEvenement req)
        {
            throw new NotImplementedException();
        }

        public override RepEvenement Stop(ReqEvenement req)
        {
            throw new NotImplementedException();
        }
    }
    public class SimulerLaDraft : FonctionEvenement
    {
        public SimulerLaDraft()
        {
            this.Nom = "SimulerLaDraft";
        }
        public override RepEvenement Init(ReqEvenement req)
        {
            throw new NotImplementedException();
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Unlike the cup event, this call gets no connection from the request, only Arg_id.
            Championnats_SVC.SimulerLaDraft(req.Evenement.Arg_id);
            return rep;
        }

        public override RepEvenement Stop(ReqEvenement req)
        {
            throw new NotImplementedException();
        }
    }
    public class VerifierPlayoff : FonctionEvenement
    {
        public VerifierPlayoff()
        {
            Nom = "verifyplayoff";
        }
        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Five arguments are passed in this order: Arg_id, Arg_id2, Arg_id3, Arg_id5, then
            // Arg_id9. Reordering them changes what VerifierPlay receives.
            ChampionnatRegulier_DOMAINE.VerifierPlay(req.Evenement.Arg_id, req.Evenement.Arg_id2, req.Evenement.Arg_id3, req.Evenement.Arg_id5, req.Evenement.Arg_id9);
            return rep;
        }

        public override RepEvenement Init(ReqEvenement req)
        {
            throw new NotImplementedException();
        }

        public override RepEvenement Stop(ReqEvenement req)
        {
            throw new NotImplementedException();
        }
    }
}

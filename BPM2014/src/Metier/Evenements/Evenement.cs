/*
 * Handlers for the game's scheduled events. Each handler class derives from FonctionEvenement,
 * sets its name in Nom in its constructor, and does its work in Start. The caller builds a
 * ReqEvenement that holds the event record and a SqlCeConnection. In most handlers, Start reads
 * some of the record's Arg_id, Arg_id2, Arg_id3 or Arg_id10 fields and passes them, often with the
 * connection, to a domain or service method, then returns a new RepEvenement whose success flag
 * keeps its default of true. The handlers keep no state of their own, so all effects go through
 * the called methods and the caller's connection.
 */
using System;
using BPM2014.SVC;
using System.Xml.Serialization;
using BPM2014.DOMAINES;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using Transverse.Helper;
using BPM2014_METIER;
using System.Data.SqlServerCe;
using BPM2014_METIER.Championnats.NBA;
using BPM2014.DOMAINES.Championnats;
using BPM2014.SVC.Coachs;
using Memoire.Championnats;
using Memoire.Partie;

namespace BPM2014.Metier.Evenements
{
    /// <summary>
    /// Moves the NCAA March Madness bracket forward. Only Arg_id2 and the connection are passed on;
    /// Arg_id is not read by this handler.
    /// </summary>
    public class AvancementMarchMadness : FonctionEvenement
    {

        public AvancementMarchMadness()
        {
            // Nom is the name this handler carries. It is a lowercase, underscore-separated string
            // separate from the class name, so renaming the class leaves it unchanged, while
            // editing the string changes the handler's name.
            this.Nom = "avancement_march_madness";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            // The response is built before the forwarded call. If that call throws, nothing here
            // catches it, so the exception reaches the caller in place of a response.
            RepEvenement rep = new RepEvenement();
            // The whole namespace path is spelled out here, so this line names the domain's
            // AvancementMarchMadness method and not the handler class of the same name declared
            // above.
            BPM2014.DOMAINES.Championnats.Ncaa_DOMAINE.AvancementMarchMadness(req.SqlCeConnection, req.Evenement.Arg_id2);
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

    public class ChoisirContrat : FonctionEvenement
    {

        public ChoisirContrat()
        {
            this.Nom = "choisir_contrat";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // The connection comes first, then Arg_id and Arg_id2. ChoisirPret and
            // ChoisirTransfert use the reverse order (ids first, connection last), so keep each
            // call in the order of its own target.
            GestionContrats.Choisir_contrat(req.SqlCeConnection, req.Evenement.Arg_id, req.Evenement.Arg_id2);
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

    public class ChoisirContratCoach : FonctionEvenement
    {

        public ChoisirContratCoach()
        {
            this.Nom = "choisir_contrat_coach";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // This coach variant passes only Arg_id with the connection. Arg_id2 is not read,
            // unlike in ChoisirContrat.
            GestionContrats.Choisir_contrat_coach(req.SqlCeConnection, req.Evenement.Arg_id);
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

    public class ChoisirPret : FonctionEvenement
    {

        public ChoisirPret()
        {
            this.Nom = "choisir_pret";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Loan choice: the two ids go first and the connection goes last. Both ids are ints,
            // so swapping Arg_id and Arg_id2 would still compile but would pass the values in the
            // wrong slots.
            Evenements_SVC.ChoisirPret(req.Evenement.Arg_id, req.Evenement.Arg_id2, req.SqlCeConnection);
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

    public class ChoisirTrade : FonctionEvenement
    {

        public ChoisirTrade()
        {
            this.Nom = "choisir_trade";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Arg_id is first turned into a Trade_NBA object through the NBA service, and that
            // object, not the raw id, is handed to ChoisirTrade. The request's connection is
            // passed to neither call.
            Trade_NBA trade = BPM2014.SVC.Championnats.Nba_SVC.rechercherTradeParId(req.Evenement.Arg_id);
            BPM2014.SVC.Championnats.Nba_SVC.ChoisirTrade(trade);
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

    public class ChoisirTransfert : FonctionEvenement
    {

        public ChoisirTransfert()
        {
            this.Nom = "choisir_transfert";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Same argument shape as ChoisirPret: Arg_id, then Arg_id2, then the connection.
            Evenements_SVC.ChoisirTransfert(req.Evenement.Arg_id, req.Evenement.Arg_id2, req.SqlCeConnection);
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

    public class CreerCalendrier : FonctionEvenement
    {

        public CreerCalendrier()
        {
            // The name is just "calendrier", much shorter than the class name.
            this.Nom = "calendrier";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Passes null and reads nothing from req, so neither the event's arguments nor its
            // connection reach calendar creation through this handler.
            Evenements_SVC.creer_calendrier(null);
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

    public class DoClassementFinalEurochallenge : FonctionEvenement
    {

        public DoClassementFinalEurochallenge()
        {
            this.Nom = "do_classement_final_eurochallenge";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Final Eurochallenge standings. Only the connection is passed, so the competition is
            // fixed by which handler class runs, not by the event's arguments; the Eurocup and
            // Euroleague handlers below follow the same pattern with their own domains.
            BPM2014.DOMAINES.Championnats.Eurochallenge_DOMAINE.DoClassementFinal(req.SqlCeConnection);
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

    public class DoClassementFinalEurocup : FonctionEvenement
    {

        public DoClassementFinalEurocup()
        {
            this.Nom = "do_classement_final_eurocup";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Final standings for the Eurocup domain, with the connection as the only input.
            BPM2014.DOMAINES.Championnats.Eurocup_DOMAINE.DoClassementFinal(req.SqlCeConnection);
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

    public class DoClassementFinalEuroleague : FonctionEvenement
    {

        public DoClassementFinalEuroleague()
        {
            this.Nom = "do_classement_final_euroleague";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Final standings for the Euroleague domain, with the connection as the only input.
            BPM2014.DOMAINES.Championnats.Euroleague_DOMAINE.DoClassementFinal(req.SqlCeConnection);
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

    public class EnvoyerPostulation : FonctionEvenement
    {

        public EnvoyerPostulation()
        {
            this.Nom = "envoyer_postulation";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Sends a coach application. Arg_id goes first and the connection last; Arg_id2 and
            // Arg_id3 are not read.
            Coachs_SVC.envoyerPostulation(req.Evenement.Arg_id, req.SqlCeConnection);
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

    public class EspoirChoix : FonctionEvenement
    {

        public EspoirChoix()
        {
            this.Nom = "espoir_choix";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Calls the contract helper with the connection first and then Arg_id. This is the
            // connection-first order also used by ChoisirContrat.
            GestionContrats.Espoir_choix(req.SqlCeConnection, req.Evenement.Arg_id);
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

    public class FinEnvoiOffresTransfert : FonctionEvenement
    {

        public FinEnvoiOffresTransfert()
        {
            this.Nom = "fin_envoi_offres_transfert";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Reaches the transfer offers deadline. Arg_id and Arg_id2 are passed, followed by the
            // connection.
            TransfertsService.DateButoireTransfert(req.Evenement.Arg_id, req.Evenement.Arg_id2, req.SqlCeConnection);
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

    public class FinPlayOffsEurochallenge : FonctionEvenement
    {

        public FinPlayOffsEurochallenge()
        {
            this.Nom = "fin_playoffs_eurochallenge";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Ends the Eurochallenge playoffs. The connection is the only argument; the Eurocup
            // and Euroleague counterparts below differ only in the domain class they call.
            BPM2014.DOMAINES.Championnats.Eurochallenge_DOMAINE.FinPlayoffs(req.SqlCeConnection);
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

    public class FinPlayOffsEurocup : FonctionEvenement
    {

        public FinPlayOffsEurocup()
        {
            this.Nom = "fin_playoffs_eurocup";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Ends the Eurocup playoffs, with the connection as the only input.
            BPM2014.DOMAINES.Championnats.Eurocup_DOMAINE.FinPlayoffs(req.SqlCeConnection);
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

    public class FinPlayOffsEuroleague : FonctionEvenement
    {

        public FinPlayOffsEuroleague()
        {
            this.Nom = "fin_playoffs_euroleague";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Ends the Euroleague playoffs, with the connection as the only input.
            BPM2014.DOMAINES.Championnats.Euroleague_DOMAINE.FinPlayoffs(req.SqlCeConnection);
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

    public class FinRapportObservation : FonctionEvenement
    {

        public FinRapportObservation()
        {
            this.Nom = "fin_rapport_observation";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Closes a scouting report. The connection goes first, then Arg_id and Arg_id2,
            // matching the order used by NouveauRapportObservation.
            Evenements_SVC.Fin_Rapport_observation(req.SqlCeConnection, req.Evenement.Arg_id, req.Evenement.Arg_id2);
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

    public class FinSaisonReguliere : FonctionEvenement
    {

        public FinSaisonReguliere()
        {
            this.Nom = "fin_saison_reguliere";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Despite the "end of regular season" name, the work done here is the
            // regular-championship domain's Playoffs method, called with Arg_id and Arg_id2. This
            // is the generic path for ordinary championships; the European cups and the NCAA have
            // their own handlers.
            BPM2014.DOMAINES.Championnats.ChampionnatRegulier_DOMAINE.Playoffs(req.SqlCeConnection, req.Evenement.Arg_id, req.Evenement.Arg_id2);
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

    public class FinSaisonReguliereEurochallenge : FonctionEvenement
    {

        public FinSaisonReguliereEurochallenge()
        {
            this.Nom = "fin_saison_reguliere_eurochallenge";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // The Eurochallenge end of regular season calls its own domain with only the
            // connection, unlike the generic handler above, which takes two event arguments.
            BPM2014.DOMAINES.Championnats.Eurochallenge_DOMAINE.FinSaisonReguliere(req.SqlCeConnection);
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

    public class FinSaisonReguliereEurocup : FonctionEvenement
    {

        public FinSaisonReguliereEurocup()
        {
            this.Nom = "fin_saison_reguliere_eurocup";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Same connection-only call for the Eurocup domain.
            BPM2014.DOMAINES.Championnats.Eurocup_DOMAINE.FinSaisonReguliere(req.SqlCeConnection);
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

    public class FinSaisonReguliereEuroleague : FonctionEvenement
    {

        public FinSaisonReguliereEuroleague()
        {
            this.Nom = "fin_saison_reguliere_euroleague";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Same connection-only call for the Euroleague domain.
            BPM2014.DOMAINES.Championnats.Euroleague_DOMAINE.FinSaisonReguliere(req.SqlCeConnection);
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

    public class FinSaisonReguliereNcaa : FonctionEvenement
    {

        public FinSaisonReguliereNcaa()
        {
            this.Nom = "fin_saison_reguliere_ncaa";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Arg_id3 is passed first, before Arg_id and Arg_id2, so fields do not map to
            // parameters in numeric order. All of them are ints, so reordering them would compile
            // and quietly send each value to the wrong parameter.
            BPM2014.DOMAINES.Championnats.Ncaa_DOMAINE.PlayoffsConference(req.SqlCeConnection, req.Evenement.Arg_id3, req.Evenement.Arg_id, req.Evenement.Arg_id2);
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

    public class FinTop16Eurochallenge : FonctionEvenement
    {

        public FinTop16Eurochallenge()
        {
            this.Nom = "fin_top16_eurochallenge";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // End of the Eurochallenge Top 16 stage. The connection is the only input; the Eurocup
            // and Euroleague handlers below follow the same pattern.
            BPM2014.DOMAINES.Championnats.Eurochallenge_DOMAINE.FinTop16(req.SqlCeConnection);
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

    public class FinTop16Eurocup : FonctionEvenement
    {

        public FinTop16Eurocup()
        {
            this.Nom = "fin_top16_eurocup";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // End of the Eurocup Top 16 stage, with the connection as the only input.
            BPM2014.DOMAINES.Championnats.Eurocup_DOMAINE.FinTop16(req.SqlCeConnection);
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

    public class FinTop16Euroleague : FonctionEvenement
    {

        public FinTop16Euroleague()
        {
            this.Nom = "fin_top16_euroleague";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // End of the Euroleague Top 16 stage, with the connection as the only input.
            BPM2014.DOMAINES.Championnats.Euroleague_DOMAINE.FinTop16(req.SqlCeConnection);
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

    public class GenererJoueursInscritsALaDraft : FonctionEvenement
    {

        public GenererJoueursInscritsALaDraft()
        {
            // This name uses mixed case without underscores, unlike the lowercase names of the
            // other handlers here, and matches the class name exactly.
            this.Nom = "GenererJoueursInscritsALaDraft";
        }

        public override RepEvenement Init(ReqEvenement req)
        {
            throw new NotImplementedException();
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Only Arg_id is passed, to the championship service; this handler does not pass the
            // request's connection.
            BPM2014.SVC.Championnats.Championnats_SVC.GenererJoueursInscritsALaDraft(req.Evenement.Arg_id);
            return rep;
        }

        public override RepEvenement Stop(ReqEvenement req)
        {
            throw new NotImplementedException();
        }
    }

    public class GenererTirageAuSortDraft : FonctionEvenement
    {

        public GenererTirageAuSortDraft()
        {
            // Also a mixed-case name equal to the class name, like the draft registration handler
            // above.
            this.Nom = "GenererTirageAuSortDraft";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Only Arg_id reaches the draft lottery generation; the connection is not passed.
            BPM2014.SVC.Championnats.Championnats_SVC.GenererTirageAuSortDraft(req.Evenement.Arg_id);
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

    public class LimiteEnvoiContrat : FonctionEvenement
    {

        public LimiteEnvoiContrat()
        {
            this.Nom = "limite_envoi_contrat";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Contract negotiation deadline. Arg_id is passed first and the connection last.
            GestionContrats.DateButoireNegocierContrat(req.Evenement.Arg_id, req.SqlCeConnection);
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

    public class LimiteReponsePret : FonctionEvenement
    {

        public LimiteReponsePret()
        {
            this.Nom = "limite_reponse_pret";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Loan reply deadline. The three ids are passed in numeric order, then the connection;
            // LimiteReponseTransfert has the same shape.
            PretService.DateButoireReponsePret(req.Evenement.Arg_id, req.Evenement.Arg_id2, req.Evenement.Arg_id3, req.SqlCeConnection);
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

    public class LimiteReponseTransfert : FonctionEvenement
    {

        public LimiteReponseTransfert()
        {
            this.Nom = "limite_reponse_transfert";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Transfer reply deadline, in the same order as the loan deadline: Arg_id, Arg_id2,
            // Arg_id3, then the connection.
            TransfertsService.DateButoireReponseTransfert(req.Evenement.Arg_id, req.Evenement.Arg_id2, req.Evenement.Arg_id3, req.SqlCeConnection);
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

    public class NouveauRapportObservation : FonctionEvenement
    {

        public NouveauRapportObservation()
        {
            this.Nom = "nouveau_rapport_observation";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // New scouting report. The connection goes first, followed by all three ids in numeric
            // order, which is the reverse placement of the connection compared with the deadline
            // handlers.
            Evenements_SVC.Nouveau_rapport_observation(req.SqlCeConnection, req.Evenement.Arg_id, req.Evenement.Arg_id2, req.Evenement.Arg_id3);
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

    public class PassagePhase1Ncaa : FonctionEvenement
    {

        public PassagePhase1Ncaa()
        {
            // Moves the NCAA into its first phase.
            this.Nom = "passage_phase1_ncaa";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // The connection is the only argument, so no event field affects which phase is
            // reached.
            BPM2014.DOMAINES.Championnats.Ncaa_DOMAINE.PassagePhase1(req.SqlCeConnection);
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

    public class Pronostic : FonctionEvenement
    {

        public Pronostic()
        {
            this.Nom = "pronostic";
        }

        public override RepEvenement Init(ReqEvenement req)
        {
            throw new NotImplementedException();
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();

            return rep;
        }

        public override RepEvenement Stop(ReqEvenement req)
        {
            throw new NotImplementedException();
        }
    }

    public class RapportFinEspoir : FonctionEvenement
    {

        public RapportFinEspoir()
        {
            // The name reverses the word order of the class name ("espoir" before "fin"), so take
            // it as written rather than rebuilding it from the class name.
            this.Nom = "rapport_espoir_fin";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // The connection comes first, then Arg_id; no other event field is read.
            Evenements_SVC.Rapport_Fin_espoir(req.SqlCeConnection, req.Evenement.Arg_id);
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

    /// <summary>
    /// Reponse venant de la fonction evenement START STOP INIT avant le droulement de l'evenement
    /// </summary>
    public class RepEvenement
    {

        /// <summary>
        /// The constructor sets this to true. No Start method in this file changes it, so each
        /// response returned here reports success whenever Start returns normally.
        /// </summary>
        public Boolean EvenementDerouleAvecSucces { get; set; }

        public RepEvenement()
        {
            this.EvenementDerouleAvecSucces = true;
        }
    }

    /// <summary>
    /// Requete venant de la fonction evenement START STOP INIT avant le droulement de l'evenement
    /// </summary>
    public class ReqEvenement
    {

        /// <summary>
        /// The event record whose Arg_id, Arg_id2, Arg_id3 and Arg_id10 fields the handlers read to
        /// supply their service arguments.
        /// </summary>
        public BPM2014.Evenement Evenement { get; set; }

        /// <summary>
        /// The connection supplied by the caller. Handlers pass it along but never open or close
        /// it, so its lifetime stays with whoever built the request.
        /// </summary>
        public SqlCeConnection SqlCeConnection { get; set; }

        /// <summary>
        /// Both properties start as null and must be set before Start, because most Start methods
        /// read req.Evenement and would throw on a null record; CreerCalendrier is the one Start
        /// that reads neither property.
        /// </summary>
        public ReqEvenement()
        {
        }
    }

    public class SimuAgrandissementSalleAccepte : FonctionEvenement
    {

        public SimuAgrandissementSalleAccepte()
        {
            this.Nom = "simuagrandissementsalleaccepte";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // Arg_id10 is passed second, between Arg_id and Arg_id2, with Arg_id3 last. All four
            // are ints, so a misordering would compile silently. No connection is passed.
            BPM2014.SVC.Equipes.Salle_SVC.simuAgrandissementSalleAccepte(req.Evenement.Arg_id, req.Evenement.Arg_id10, req.Evenement.Arg_id2, req.Evenement.Arg_id3);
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

    public class SimuAgrandissementSalleBudgetInsufisant : FonctionEvenement
    {

        public SimuAgrandissementSalleBudgetInsufisant()
        {
            this.Nom = "simuagrandissementsallebudgetinsufisant";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // The insufficient-budget case passes Arg_id and Arg_id3 and skips Arg_id2, a smaller
            // set than the accepted case above.
            BPM2014.SVC.Equipes.Salle_SVC.simuAgrandissementSalleBudgetInsufisant(req.Evenement.Arg_id, req.Evenement.Arg_id3);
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

    public class SimuAgrandissementSalleRefuse : FonctionEvenement
    {

        public SimuAgrandissementSalleRefuse()
        {
            this.Nom = "simuagrandissementsallerefuse";
        }

        public override RepEvenement Start(ReqEvenement req)
        {
            RepEvenement rep = new RepEvenement();
            // The refused case passes only Arg_id to the hall service.
            BPM2014.SVC.Equipes.Salle_SVC.simuAgrandissementSalleRefuse(req.Evenement.Arg_id);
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

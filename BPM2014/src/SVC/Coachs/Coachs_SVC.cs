/*
 * Serves coach lookups from the in-memory lists in MemoireService, or from Coach_DAO when a caller
 * passes bdd = true, and chains through Equipes_SVC to reach a coach's team and championship. A
 * coach id is resolved by mapping it through CorrespondanceIdCoachs to an index in ListeCoachs.
 * Recruitment draws candidates from CoachsLibres, and postulation decides whether the player's own
 * coach (Partie_Memoire.Coach_id) gets a contract offer or a refusal message. Team assignment
 * keeps CoachsLibres, the team's CoachId and the coach's equipe_id in step in memory.
 * UpdateTeamIdCoach also writes DYN_coach and refreshes the players' notes display when the
 * player's coach is the one that moved.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.SqlServerCe;

using BPM2014_METIER;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;

using BPM2014.SVC.Championnats;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Contrats;
using CONSTANTES.Championnats;

namespace BPM2014.SVC.Coachs
{
    public class Coachs_SVC
    {
        #region Coachs
        #region liste des joueurs
        public static int RechercherCountCoachs() { return MemoireService.ListeCoachs.Count; }
        public static List<Coach> RechercherTousLesCoachs()
        {
            List<Coach> _listec = new List<Coach>();

            // Builds a new list, so callers can add to or remove from it without changing
            // MemoireService.ListeCoachs; the Coach objects in it are the same instances as in
            // memory.
            for (int x = 0; x < MemoireService.ListeCoachs.Count; x++) { _listec.Add(MemoireService.ListeCoachs[x]); }

            return _listec;
        }
        public static string RechercherNomCompletCoach(int id_coach, bool bdd = false)
        {
            if (bdd) return BPM2014_DAO.Coachs.Coach_DAO.RechercherNomCompletCoach(id_coach);

            // The in-memory path dereferences the lookup result, so the id must belong to a coach
            // loaded in memory; RechercherCoachParId returns null for 0 or an unknown id.
            return RechercherCoachParId(id_coach).NomComplet;
        }
        public static int RechercherIdCoachJoueur(int id_joueur)
        {
            int idj = 0;
            return idj = BPM2014_DAO.Coachs.Coach_DAO.RechercherIdCoachJoueur(id_joueur);
        }
        public static int RechercherCoachIdEquipe(int id_equipe)
        {
            int idj = 0;
            return idj = BPM2014_DAO.Coachs.Coach_DAO.RechercherCoachIdEquipe(id_equipe);
        }
        public static int RechercherEquipeIdCoach(int id_coach, bool bdd = false)
        {
            if (bdd) return BPM2014_DAO.Coachs.Coach_DAO.RechercherEquipeIdCoach(id_coach);

            return RechercherCoachParId(id_coach).equipe_id;
        }
        public static int RechercherChampionnatCoach(int id_coach, bool bdd = false)
        {
            if (bdd) return BPM2014_DAO.Coachs.Coach_DAO.RechercherChampionnatCoach(id_coach);

            // Goes from the coach to its team, then to the team's ChampionnatId, so the coach's
            // team must also be loaded in memory.
            return Equipes_SVC.RechercherEquipeParId(RechercherCoachParId(id_coach).equipe_id, false).ChampionnatId;
        }
        public static int RechercherSexeCoach(int id_coach, bool bdd = false)
        {
            if (bdd) return BPM2014_DAO.Coachs.Coach_DAO.RechercherSexeCoach(id_coach);

            return RechercherCoachParId(id_coach).Sexe;
        }

        public static Coach RechercherCoachParEquipe(int idt)
        {
            Coach _mc = null;
            // Takes the team's CoachId; a team whose CoachId is 0 yields null, because
            // RechercherCoachParId treats 0 as no coach.
            _mc = RechercherCoachParId(Equipes_SVC.RechercherEquipeParId(idt, false).CoachId);

            return _mc;
        }
        public static Coach RechercherCoachParId(int idc)
        {
            try
            {
                // Id 0 means no coach and returns null without a lookup.
                if (idc == 0) return null;

                // CorrespondanceIdCoachs maps a coach id to its index in ListeCoachs; any failure
                // in this lookup falls into the catch, which also returns null.
                return MemoireService.ListeCoachs[(int)MemoireService.CorrespondanceIdCoachs[idc]];
            }
            catch (Exception ex) { return null; }
        }

        /// <summary>
        /// Returns the id of a free coach whose Valeur lies in [valmin, valmax], widening that
        /// window on each try, or 0 if none is chosen.
        /// </summary>
        public static int RechercherCoachHasardPourRecrutement(int idt, double valmin, double valmax, int ChienMax)
        {
            int _idc = 0;

            try
            {
                // Seeded from the clock's ticks, so each call gets a different sequence.
                System.Random _r = new System.Random((int)DateTime.Now.Ticks);

                int _i = 0;
                bool _trouve = false;
                Equipe _me = Equipes_SVC.RechercherEquipeParId(idt, false);

                if (MemoireService.CoachsLibres.Count > 0)
                {
                    // Starts at a random position in CoachsLibres; later tries walk forward from
                    // there.
                    int _iji = _r.Next(0, MemoireService.CoachsLibres.Count);

                    // Caps the search at 30 + ChienMax tries, even when the list holds fewer
                    // coaches.
                    while ((!_trouve) && (_i < (30 + ChienMax)))
                    {
                        Coach _mc = RechercherCoachParId(MemoireService.CoachsLibres[_iji]);

                        // After 15 tries, any coach can also be taken by chance: Next(0, 9)
                        // returns 0 to 8, so this is a 1-in-9 draw.
                        if (((_mc.Valeur >= valmin) && (_mc.Valeur <= valmax)) || ((_i > 15) && (_r.Next(0, 9) == 1)))
                        {
                            _idc = _mc.id_coach;
                            _trouve = true;
                        }
                        else
                        {
                            _iji++;

                            // Wraps to the start so the walk goes round the list in a circle.
                            if (_iji == MemoireService.CoachsLibres.Count) _iji = 0;
                        }

                        _i = _i + 1;

                        // The window grows by 1000 on each side per try; for example, 5000–8000
                        // becomes 2000–11000 after three tries.
                        valmin = valmin - 1000;
                        valmax = valmax + 1000;
                    }
                }
            }
            catch (Exception ex) { Transverse.Helper.Monitoring.Exception("memoire_service, RechercherCoachHasardPourRecrutement,", ex); }

            return _idc;
        }

        /// <summary>
        /// Handles the player's coach applying to team idt; the offer amount comes from the team's
        /// payroll budget.
        /// </summary>
        public static void envoyerPostulation(int idt, SqlCeConnection connev)
        {
            try
            {
                Equipe _me = Equipes_SVC.RechercherEquipeParId(idt, false);
                Coach _mc = RechercherCoachParId(Memoire.Partie.Partie_Memoire.Coach_id);

                // Both the team and the player's coach must be free; otherwise a refusal message
                // is sent.
                if ((_me.CoachId == 0) && (_mc.equipe_id == 0))
                {
                    // In the NBA championship the coach needs attribut_experience above 10 and
                    // wins a 1-in-5 draw (Next(0, 5) == 1).
                    if ((_me.ChampionnatId == Championnats_CONSTANTES.ID_NBA) && (_mc.attribut_experience > 10) && (frmSaisiesBoutons.q.Next(0, 5) == 1))
                    {
                        // The base offer is MasseSalariale / 144, i.e. a twelfth of one month's
                        // budget.
                        double _ms = _me.MasseSalariale / 144d;
                        long _salaires = Equipes_SVC.RechercherSalaireParEquipe(_me.IdEquipe, false);

                        // If 12 base offers fit in what the yearly budget leaves after 12 months
                        // of current salaries, the offer becomes that remainder / 12; e.g.
                        // 1,440,000 budget with 50,000 salaries gives 840,000, so 10,000 becomes
                        // 70,000.
                        if ((_ms * 12) < _me.MasseSalariale - (12 * _salaires))
                            _ms = (_me.MasseSalariale - (12 * _salaires)) / 12d;

                        GestionContrats.EnvoyerContratCoach(connev, _ms, _mc.id_coach, idt);
                    }
                    else if (_me.ChampionnatId != Championnats_CONSTANTES.ID_NBA)
                    {
                        double _ms = _me.MasseSalariale / 144d;
                        long _salaires = Equipes_SVC.RechercherSalaireParEquipe(_me.IdEquipe, false);

                        if ((_ms * 12) < _me.MasseSalariale - (12 * _salaires))
                            _ms = (_me.MasseSalariale - (12 * _salaires)) / 12d;

                        // Offers outright when the coach's Valeur lies in (0.6 × offer, offer].
                        if ((_ms >= _mc.Valeur) && ((_ms * .6) < _mc.Valeur)) GestionContrats.EnvoyerContratCoach(connev, _ms, _mc.id_coach, idt);
                        else if (frmSaisiesBoutons.q.Next(0, 8) == 1)
                        {
                            // If the offer exceeds Valeur by more than half its own size, it is
                            // cut down to Valeur.
                            if ((_ms * 1.5) > _mc.Valeur) _ms = _mc.Valeur;

                            GestionContrats.EnvoyerContratCoach(connev, _ms, _mc.id_coach, idt);
                        }
                        else
                        {
                            string _nomequipe = _me.NomCourtEquipe;
                            string _sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_91");

                            // Sends the refusal message with subject resource MESSAGE_SUJET_91 and
                            // message type 91, dated to the current game date.
                            Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, _nomequipe, _sujet, 91, idt, 0, 0, 0, 0, 0, 0, 0, 0);
                        }
                    }
                    else
                    {
                        string _nomequipe = _me.NomCourtEquipe;
                        string _sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_91");

                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, _nomequipe, _sujet, 91, idt, 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                }
                else
                {
                    string _nomequipe = _me.NomCourtEquipe;
                    string _sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_91");

                    Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle, _nomequipe, _sujet, 91, idt, 0, 0, 0, 0, 0, 0, 0, 0);
                }

                // Clears the pending "envoyer_postulation" event for this team whatever the
                // outcome; an exception earlier in the try skips this step.
                Evenement.supprimerEvenementsParArgIdEtFonction("envoyer_postulation", idt);
            }
            catch (Exception ex) { Transverse.Helper.Monitoring.Exception("Probleme pour envoyer une postulation,", ex); }
        }

        public static void demissionCoach(Coach mc, SqlCeConnection connev)
        {
            try
            {
                // Resignation just releases the coach through Contrats_SVC, using the given
                // connection.
                Contrats_SVC.LibererCoach(mc.id_coach, connev);
            }
            catch (Exception ex) { Transverse.Helper.Monitoring.Exception("Probleme pour la démission d'un coach,", ex); }
        }
        #endregion liste des joueurs

        #region Modifs en base
        public static void AjouterCoachDansEquipe(int idt, int idc)
        {
            try
            {
                // Team id 0 means the coach becomes free, so it is only added back to
                // CoachsLibres.
                if (idt == 0) MemoireService.CoachsLibres.Add(idc);
                else
                {
                    // Takes the coach off the free list, then links team and coach both ways; only
                    // memory changes here, not the database.
                    MemoireService.CoachsLibres.Remove(idc);
                    Equipes_SVC.RechercherEquipeParId(idt, false).CoachId = idc;
                    RechercherCoachParId(idc).equipe_id = Equipes_SVC.RechercherEquipeParId(idt, false).IdEquipe;
                }
            }
            catch (Exception ex) { Transverse.Helper.Monitoring.Exception("Probleme pour ajouter un coach dans une équipe,", ex); }
        }

        public static void updateAffichageNotesSignatureCoach(Coach _mc, SqlCeConnection connev)
        {
            try
            {
                if (_mc.equipe_id != 0)
                {
                    // Progress bar sized to 20 steps, one step per team of the championship.
                    frmSaisiesBoutons.PartieAvancement.InitialiseAvancement2(0, 20);

                    Championnat _mch_actif = Championnats_SVC.RechercherChampionnatParId(Equipes_SVC.RechercherChampionnatIdFromEquipe(_mc.equipe_id, false), false);

                    if (_mch_actif != null)
                        for (int z = 0; z < _mch_actif.ListEquipes.Count; z++)
                        {
                            List<Joueur> _lj = Joueurs_SVC.RechercherJoueursEquipe(_mch_actif.ListEquipes[z], false);

                            for (int x = 0; x < _lj.Count; x++)
                            {
                                // Refreshes the signature display for every player of every team
                                // in the coach's championship.
                                BPM2014.SVC.Joueurs.AfficherNotes_SVC.UpdateSignature(((JoueurEtatCivil)_lj[x].EtatCivil).IdJoueur);
                            }

                            frmSaisiesBoutons.PartieAvancement.Avancement2Plus1();
                        }

                    frmSaisiesBoutons.PartieAvancement.CacherAvancement2();
                }
            }
            catch (Exception ex) { Transverse.Helper.Monitoring.Exception("Probleme pour l'update de l'affichage des ntoes après la signature du coach,", ex); }
        }

        public static void UpdateTeamIdCoach(Coach _mj, int idt, SqlCeConnection connev)
        {
            try
            {
                // Updates the in-memory coach first, then persists equipe_id to DYN_coach.
                _mj.UpdateTeamId(idt);

                SqlCeCommand cmd_insert = new SqlCeCommand("UPDATE DYN_coach SET equipe_id=@equipe_id WHERE id_coach=@id_coach", connev);
                cmd_insert.Parameters.AddWithValue("@equipe_id", idt);
                cmd_insert.Parameters.AddWithValue("@id_coach", _mj.id_coach);
                cmd_insert.ExecuteNonQuery();
                cmd_insert.Dispose();

                // Only a move of the player's own coach triggers the notes refresh.
                if (_mj.id_coach == Memoire.Partie.Partie_Memoire.Coach_id) updateAffichageNotesSignatureCoach(_mj, connev);
            }
            catch (Exception ex) { Transverse.Helper.Monitoring.Exception(ex, "Coachs_SVC > " + MethodBase.GetCurrentMethod()); }
        }
        #endregion Modifs en base
        #endregion Coachs
    }
}

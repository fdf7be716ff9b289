/*
 * Handles the NBA league: draft and trade data access, running the draft, and the full trade
 * workflow. The draft opens an interactive window when the player's team
 * (Partie_Memoire.Equipe_id) is an NBA team, and is simulated automatically otherwise. A trade
 * goes through VerifierConditionsTrade, which checks that each asset still belongs to its sending
 * team and caches the answer in the trade's isTradeValide flag. ChoisirTrade then asks each
 * computer-run partner through isEquipeAccepte, a randomised judgement of roster balance, average
 * rating, payroll and picks. FinaliserTrade moves contracts and picks and persists the trade.
 * Whether the player's team takes part decides which messages are sent.
 */
using System;
using System.Collections.Generic;
using CONSTANTES.Championnats;
using Memoire.Partie;
using BPM2014.DAO.Championnats;
using BPM2014.DOMAINES.Championnats;
using BPM2014.SVC;
using BPM2014.Modules.championnat.NBA.draft;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Steam;
using WELVIVO;
using BPM2014_METIER.Championnats.NBA;
using BPM2014_METIER.Contrats;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using MemoireLangue;
using Transverse.Helper;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;

namespace BPM2014.SVC.Championnats
{
    public class Nba_SVC
    {
        public static List<int> RechercherClassementFinal()
        {
            return NBA_DAO.RechercherClassementFinal();    
        }

        public static void GenererTirageAuSortDraft()
        {
            Nba_DOMAINE.GenererTirageAuSortDraft();
        }

         public static void GenererJoueursInscritsALaDraft()
        {
            Nba_DOMAINE.GenererJoueursInscritsALaDraftMasculine();
        }

        /// <summary>
        /// The interactive window is used only when the player's team belongs to the NBA team list;
        /// every other case goes to the domain simulation, with no UI.
        /// </summary>
        public static void SimulerLaDraft()
        {
            if (NBA_CONSTANTES.IDT_EQUIPES.Contains(Partie_Memoire.Equipe_id))
            {
                var draft = new SimulationDraft_Window(Championnats_CONSTANTES.ID_NBA);
                // Setting the owner makes the modal dialog sit on top of the main input window.
                draft.Owner = (Window)frmSaisiesBoutons._This;
                draft.ShowDialog();
                // ShowDialog blocks, so this league message (code 99) is sent only after the
                // player closes the draft window.
                Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, Langue.GetStringFromResources("TITRE_LIGUE"), Langue.GetStringFromResources("TITRE_MESSAGE_99_0"), 99, "",Partie_Memoire.DateActuelle.Year, Championnats_CONSTANTES.ID_NBA, 0, 0, 0, 0, 0, 0);
            }
            else Nba_DOMAINE.SimulerLaDraft();
        }

        public static DYN_draft_pick rechercherDraftPickById(int id)
        {
            var maDao = new NBA_DAO();
            return maDao.rechercherDraftPickById(id);
        }

         public static List<DYN_draft_pick> rechercherDraftPickFromIdt(int idt, int annee)
        {
            var maDao = new NBA_DAO();
            return maDao.rechercherDraftPickFromIdt(idt, annee);
        }

         /// <summary>
         /// Runs one DAO query per season from annee_debut to annee_fin, both included, and appends
         /// the results in year order. If annee_debut is greater than annee_fin, the loop does not
         /// run and an empty list is returned.
         /// </summary>
         public static List<DYN_draft_pick> rechercherDraftPickFromIdt(int idt, int annee_debut, int annee_fin)
         {
             var maDao = new NBA_DAO();
             var ensembleDraftPick = new List<DYN_draft_pick>();
             for (int i = annee_debut; i <= annee_fin; ++i)
             {
                 ensembleDraftPick = ensembleDraftPick.Concat(maDao.rechercherDraftPickFromIdt(idt,i)).ToList();
             }
             return ensembleDraftPick;
         }

         /// <summary>
         /// Picks the draft year from the current game date. From May onwards the next year is
         /// targeted, so May 2015 queries 2016, while April 2015 still queries 2015.
         /// </summary>
         public static List<DYN_draft_pick> rechercherDraftPickFromIdtNouveaux(int _idt)
         {
             var annee = Partie_Memoire.DateActuelle.Year;
             if(Partie_Memoire.DateActuelle.Month>4)
                 annee++;

             var maDao = new NBA_DAO();
             return maDao.rechercherDraftPickFromIdtNouveaux(_idt, annee);
         }

         public static List<DYN_draft_pick> RechercherDraftPicks(int id_championnat, int annee)
         {
             return NBA_DAO.RechercherDraftPicks(id_championnat, annee);
         }

        /// <summary>
        /// Both arguments are passed by reference, so the domain call can replace the caller's list
        /// or pick object, not just change their contents.
        /// </summary>
        public static void ChoisirJoueurDraft(ref List<JoueurAptitudes> listeJoueursInscrits, ref DYN_draft_pick dYN_draft_pick)
        {
            Nba_DOMAINE.ChoisirJoueurDraft(ref listeJoueursInscrits, ref dYN_draft_pick);
        }

        /// <summary>
        /// The bdd flag is forwarded unchanged to the DAO. FinaliserTrade always passes true.
        /// </summary>
        public static void ModifierDraftPick(DYN_draft_pick ddp, bool bdd)
        {
            NBA_DAO.ModifierDraftPick(ddp, bdd);
        }
        
        public static Trade_NBA rechercherTradeParId(int id_trade)
        {
            var maDao = new NBA_DAO();
            return maDao.rechercherTradeParId(id_trade);
        }

        public static void PersisterUnTrade(Trade_NBA trade)
        {
            var maDao = new NBA_DAO();
            maDao.PersisterUnTrade(trade);
        }

        /// <summary>
        /// Click handler for a trade hyperlink. The link's Tag must hold the trade id. A bad Tag or
        /// a missing trade raises an exception here, and it is logged and swallowed.
        /// </summary>
        public static void AccepterTradeHyperlink(object sender, System.Windows.RoutedEventArgs e)
        {
            
                try
                {
                Hyperlink hl = (Hyperlink)sender;
                int id_trade = Convert.ToInt32(hl.Tag);
                var trade = rechercherTradeParId(id_trade);
                // Goes straight to finalisation: the player's acceptance skips isEquipeAccepte,
                // and only the ownership check inside FinaliserTrade still applies.
                FinaliserTrade(trade);
                }
                catch (Exception Exp)
                {
                    Transverse.Helper.Monitoring.Exception(Exp, "Nba_SVC > AccepterTradeHyperlink");
                }
        
        }

        /// <summary>
        /// Click handler that rejects the trade identified by the hyperlink's Tag. The change is
        /// saved only if the trade is found.
        /// </summary>
        public static void RefuserTradeHyperlink(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                Hyperlink hl = (Hyperlink)sender;
                int id_trade = Convert.ToInt32(hl.Tag);
                var trade = rechercherTradeParId(id_trade);
                if (trade != null)
                {
                    // Only the first slot that matches the player's team gets its acceptance value
                    // set to 2. If the player's team is in no slot, no acceptance column changes.
                    if (trade.Idt1 == Partie_Memoire.Equipe_id)
                    {
                        trade.Accepte_idt1 = 2;
                    }
                    else if (trade.Idt2 == Partie_Memoire.Equipe_id)
                    {
                        trade.Accepte_idt2 = 2;
                    }
                    else if (trade.Idt3 == Partie_Memoire.Equipe_id)
                    {
                        trade.Accepte_idt3 = 2;
                    }

                    // The trade state becomes 2 whatever slot matched. ChoisirTrade writes the
                    // same value when a computer team refuses.
                    trade.Etat = 2;
                    PersisterUnTrade(trade);
                }
            }
            catch (Exception Exp)
            {
                Transverse.Helper.Monitoring.Exception(Exp, "Nba_SVC > RefuserTradeHyperlink");
            }
        }

        public static DateTime RechercherDateTradeLimite()
        {
            // The deadline always falls in the season's second calendar year. For a season
            // starting in 2014, it is the constant's month and day in 2015.
            return new DateTime(Calculs.GetAnneeDebut() + 1, NBA_CONSTANTES.TRADE_LIMITE.Month, NBA_CONSTANTES.TRADE_LIMITE.Day);

        }

        public static List<Trade_NBA> RechercherTradePendings(int idt)
        {
            var maDao = new NBA_DAO();
            return maDao.RechercherTradePendings(idt);
        }

        /// <summary>
        /// Decides the fate of a proposed trade. Slots that are empty (0) or held by the player's
        /// team count as accepted, so only computer-run partners are asked. Errors are logged and
        /// swallowed, which leaves the trade unchanged.
        /// </summary>
        public static void ChoisirTrade(Trade_NBA _trade)
        {
            try
            {
                // If the cached flag is false, ownership is checked again, and that call rewrites
                // the flag.
                if (_trade.isTradeValide || VerifierConditionsTrade(_trade))
                {
                    bool equipe2 = true;
                    bool equipe3 = true;
                    if (_trade.Idt2 > 0 && _trade.Idt2 != Partie_Memoire.Equipe_id)
                    {
                        equipe2 = isEquipeAccepte(_trade, _trade.Idt2);
                    }

                    if (_trade.Idt3 > 0 && _trade.Idt3 != Partie_Memoire.Equipe_id)
                    {
                        equipe3 = isEquipeAccepte(_trade, _trade.Idt3);
                    }

                    if (equipe2 && equipe3)
                    {
                        // When the player's team is a receiving partner, the decision is left to
                        // the player through message 102. When only computer teams must agree, the
                        // trade is finalised at once.
                        if (_trade.Idt2 == Partie_Memoire.Equipe_id || _trade.Idt3 == Partie_Memoire.Equipe_id)
                        {
                            string expediteur = Langue.GetStringFromResources("TITRE_DIRIGEANT");
                            string message = Langue.GetStringFromResources("MESSAGE_TITRE_102");
                            Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, expediteur, message, 102, _trade.Id, _trade.Id);
                        }
                        else
                        {
                            FinaliserTrade(_trade);
                        }

                    }
                    else if (!equipe2)
                    {
                        // If team 2 refused, only its acceptance column is set, even when team 3
                        // also refused.
                        _trade.Etat = 2;
                        _trade.Accepte_idt2 = 2;
                        PersisterUnTrade(_trade);
                    }
                    else if (!equipe3)
                    {
                        _trade.Etat = 2;
                        _trade.Accepte_idt3 = 2;
                        PersisterUnTrade(_trade);
                    }

                    // The refusal message (code 80) is sent only if the player's team is in the
                    // trade. It names Idt3 whenever team 3 refused, and Idt2 otherwise.
                    if (!equipe2 || !equipe3)
                    {
                        if (_trade.Idt1 == Partie_Memoire.Equipe_id || _trade.Idt2 == Partie_Memoire.Equipe_id || _trade.Idt3 == Partie_Memoire.Equipe_id)
                        {
                            int id_equipe = _trade.Idt2;
                            if (!equipe3)
                            {
                                id_equipe = _trade.Idt3;
                            }
                            string expediteur = Langue.GetStringFromResources("TITRE_DIRIGEANT");
                            string message = Langue.GetStringFromResources("MESSAGE_TITRE_80");
                            Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, expediteur, message, 80, _trade.Id, id_equipe, _trade.Id);
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour choisir si un trade est accepté ou non, ", Exp);
            }

        }

        /// <summary>
        /// Checks that each traded asset is still owned by its sending team. A pick is compared
        /// through its draft record's idt, and a player through his current team. The loop stops at
        /// the first mismatch. Entries with neither an Idj nor an IdDraft above 0 are not checked.
        /// </summary>
        public static bool VerifierConditionsTrade(Trade_NBA _trade)
        {
            bool valide = true;
            try
            {
                for (int i = 0; i < _trade.ListeJoueurs.Count && valide != false; i++)
                {
                    if (_trade.ListeJoueurs[i].IdDraft > 0)
                    {
                        if (rechercherDraftPickById(_trade.ListeJoueurs[i].IdDraft).idt.Value != _trade.ListeJoueurs[i].IdtEmet) //Vérifie si le joueur est toujours dans l'équipe voulu sinon le trade n'est plus valide
                        {
                            valide = false;
                        }
                    }
                    else if (_trade.ListeJoueurs[i].Idj > 0 && Joueurs_SVC.RechercherEquipeIdJoueur(_trade.ListeJoueurs[i].Idj) != _trade.ListeJoueurs[i].IdtEmet) //Vérifie si le joueur est toujours dans l'équipe voulu sinon le trade n'est plus valide
                    {
                        valide = false;
                    }
                }
            }
            catch (Exception Exp)
            {
                Transverse.Helper.Monitoring.Exception(Exp, "Trade_NBA > " + System.Reflection.MethodBase.GetCurrentMethod());
                valide = false;
            }
            // After an exception the trade is marked invalid.
            _trade.isTradeValide = valide;
            return valide;
        }

        /// <summary>
        /// Checks each team slot above 0 against payroll and roster rules, and returns false at the
        /// first team that fails. It also changes the trade: if Idt2 is empty and Idt3 is set, team
        /// 3 is moved into slot 2.
        /// </summary>
        public static bool isTradeValide(Trade_NBA _trade)
        {
            try
            {
                if (_trade.Idt2 == 0 && _trade.Idt3 > 0) //Pour mettre l'idt3 à l'idt2 pour faciliter la gestion des trades
                {
                    _trade.Idt2 = _trade.Idt3;
                    _trade.Idt3 = 0;
                }
            if (_trade.Idt1 > 0) //Verification équipe 1
            {
                Equipe equipe1 = Equipes_SVC.RechercherEquipeParId(_trade.Idt1);
                // Starting room is MasseSalariale minus twelve times the value returned by
                // RechercherSalaireParEquipe with the true flag. Each player salary below is
                // multiplied by 12 in the same way.
                long masse_equipe1 = equipe1.MasseSalariale - Equipes_SVC.RechercherSalaireParEquipe(equipe1.IdEquipe, true) * 12; //On enleve les contrats des joueurs en fin de contrat
                long masse_equipe1_egal = masse_equipe1;
                int np_joueurs_apres1 = equipe1.Listej.Count;
                int nb_joueurs_entree1 = 0;
                int nb_joueurs_sortie1 = 0;
                for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                {
                    // Outgoing players add their yearly salary back to the room and leave the
                    // roster. An outgoing pick counts only as an asset sent.
                    if (_trade.ListeJoueurs[i].IdtEmet == equipe1.IdEquipe && _trade.ListeJoueurs[i].Idj > 0)
                    {
                        masse_equipe1 = masse_equipe1 + Contrats_SVC.RechercherSalaireEnCoursJoueur(_trade.ListeJoueurs[i].Idj) * 12;
                        np_joueurs_apres1--;
                        nb_joueurs_sortie1++;
                    }
                    else if (_trade.ListeJoueurs[i].IdtEmet == equipe1.IdEquipe && _trade.ListeJoueurs[i].IdDraft > 0)
                    {
                        nb_joueurs_sortie1++;
                    }
                }
                // Incoming players use up room and join the roster. An incoming pick counts only
                // as an asset received.
                for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                {
                    if (_trade.ListeJoueurs[i].IdtRecep == equipe1.IdEquipe && _trade.ListeJoueurs[i].Idj > 0)
                    {
                        masse_equipe1 = masse_equipe1 - Contrats_SVC.RechercherSalaireEnCoursJoueur(_trade.ListeJoueurs[i].Idj) * 12;
                        np_joueurs_apres1++;
                        nb_joueurs_entree1++;
                    }
                    else if (_trade.ListeJoueurs[i].IdtRecep == equipe1.IdEquipe && _trade.ListeJoueurs[i].IdDraft > 0)
                    {
                        nb_joueurs_entree1++;
                    }
                }

                // The team passes if its room stays at or above zero, or does not shrink; its
                // roster ends between 10 and 15 players; and it both sends and receives at least
                // one asset. Example: room -100 with a player sent at 50 a month (+600) and one
                // received at 60 (-720) gives -220, which fails because it is negative and lower
                // than -100.
                if ((masse_equipe1 >= 0 || masse_equipe1_egal <= masse_equipe1) && (np_joueurs_apres1 >= 10 && np_joueurs_apres1 <= 15) && (nb_joueurs_entree1 > 0 && nb_joueurs_sortie1 > 0))
                {
                    //valide
                }
                else
                {
                    return false;
                }
            }

            // Same rules as team 1, applied to slot 2, which may now hold the former team 3.
            if (_trade.Idt2 > 0) //Verification équipe 2
            {
                Equipe equipe2 = Equipes_SVC.RechercherEquipeParId(_trade.Idt2);
                long masse_equipe2 = equipe2.MasseSalariale - Equipes_SVC.RechercherSalaireParEquipe(equipe2.IdEquipe, true) * 12;
                long masse_equipe2_egal = masse_equipe2;
                int np_joueurs_apres2 = equipe2.Listej.Count;
                int nb_joueurs_entree2 = 0;
                int nb_joueurs_sortie2 = 0;
                for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                {
                    if (_trade.ListeJoueurs[i].IdtEmet == equipe2.IdEquipe && _trade.ListeJoueurs[i].Idj > 0)
                    {
                        masse_equipe2 = masse_equipe2 + Contrats_SVC.RechercherSalaireEnCoursJoueur(_trade.ListeJoueurs[i].Idj) * 12;
                        np_joueurs_apres2--;
                        nb_joueurs_sortie2++;
                    }
                    else if (_trade.ListeJoueurs[i].IdtEmet == equipe2.IdEquipe && _trade.ListeJoueurs[i].IdDraft > 0)
                    {
                        nb_joueurs_sortie2++;
                    }
                }
                for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                {
                    if (_trade.ListeJoueurs[i].IdtRecep == equipe2.IdEquipe && _trade.ListeJoueurs[i].Idj > 0)
                    {
                        masse_equipe2 = masse_equipe2 - Contrats_SVC.RechercherSalaireEnCoursJoueur(_trade.ListeJoueurs[i].Idj) * 12;
                        np_joueurs_apres2++;
                        nb_joueurs_entree2++;
                    }
                    else if (_trade.ListeJoueurs[i].IdtRecep == equipe2.IdEquipe && _trade.ListeJoueurs[i].IdDraft > 0)
                    {
                        nb_joueurs_entree2++;
                    }
                }
                if ((masse_equipe2 >= 0 || masse_equipe2_egal <= masse_equipe2) && (np_joueurs_apres2 >= 10 && np_joueurs_apres2 <= 15) && (nb_joueurs_entree2 > 0 && nb_joueurs_sortie2 > 0))
                {
                    //Trade ok
                }
                else
                {
                    return false;
                }
            }
                if (_trade.Idt3 > 0) //Verification équipe 3
                {
                    Equipe equipe3 = Equipes_SVC.RechercherEquipeParId(_trade.Idt3);
                    long masse_equipe3 = equipe3.MasseSalariale - Equipes_SVC.RechercherSalaireParEquipe(equipe3.IdEquipe, true) * 12;
                    long masse_equipe3_egal = masse_equipe3;
                    int np_joueurs_apres3 = equipe3.Listej.Count;
                    int nb_joueurs_entree3 = 0;
                    int nb_joueurs_sortie3 = 0;
                    for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                    {
                        if (_trade.ListeJoueurs[i].IdtEmet == equipe3.IdEquipe && _trade.ListeJoueurs[i].Idj > 0)
                        {
                            masse_equipe3 = masse_equipe3 + Contrats_SVC.RechercherSalaireEnCoursJoueur(_trade.ListeJoueurs[i].Idj) * 12;
                            np_joueurs_apres3--;
                            nb_joueurs_sortie3++;
                        }
                        else if (_trade.ListeJoueurs[i].IdtEmet == equipe3.IdEquipe && _trade.ListeJoueurs[i].IdDraft > 0)
                        {
                            nb_joueurs_sortie3++;
                        }
                    }
                    for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                    {
                        if (_trade.ListeJoueurs[i].IdtRecep == equipe3.IdEquipe && _trade.ListeJoueurs[i].Idj > 0)
                        {
                            masse_equipe3 = masse_equipe3 - Contrats_SVC.RechercherSalaireEnCoursJoueur(_trade.ListeJoueurs[i].Idj) * 12;
                            np_joueurs_apres3++;
                            nb_joueurs_entree3++;
                        }
                        else if (_trade.ListeJoueurs[i].IdtRecep == equipe3.IdEquipe && _trade.ListeJoueurs[i].IdDraft > 0)
                        {
                            nb_joueurs_entree3++;
                        }
                    }
                    if ((masse_equipe3 >= 0 || masse_equipe3_egal <= masse_equipe3) && (np_joueurs_apres3 >= 10 && np_joueurs_apres3 <= 15) && (nb_joueurs_entree3 > 0 && nb_joueurs_sortie3 > 0))
                    {
                        //Trade ok
                    }
                    else
                    {
                        return false;
                    }
                }
                // Reached only when every team that is present has passed.
                return true;
            }
            catch (Exception Exp)
            {
                Transverse.Helper.Monitoring.Exception(Exp, "Probleme pour savoir si le trade est valide ou non,");
                return false;
            }
        }

        /// <summary>
        /// Simulates whether computer team idt accepts. The result depends on rating averages,
        /// position counts, payroll and picks, plus several random draws. The same inputs can
        /// therefore give different answers. Errors return false.
        /// </summary>
        public static bool isEquipeAccepte(Trade_NBA _trade, int idt)
        {
            try
            {
                Random randomValeurTrade = new Random();
                bool valide = false;
                Equipe equipe = Equipes_SVC.RechercherEquipeParId(idt); //Recherche l'équipe pour laquelle on veut vérifié
                List<int> equipe_actuel = new List<int>();
                List<int> equipe_apres = new List<int>();
                // Two copies of the roster are made: the current one and the one after the trade.
                for (int i = 0; i < equipe.Listej.Count; i++)
                {
                    equipe_actuel.Add(equipe.Listej[i]);
                    equipe_apres.Add(equipe.Listej[i]);
                }
                int diff_draft = 0;
                long masse_actuel = Equipes_SVC.RechercherSalaireParEquipe(equipe.IdEquipe, true);
                long masse_apres = masse_actuel;
                // Payroll here uses raw salaries, without the ×12 used in isTradeValide.
                // diff_draft goes down by 1 for each pick given and up by 1 for each pick
                // received.
                for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                {
                    if (_trade.ListeJoueurs[i].IdtEmet == idt) //Supprime les joueurs de l'équipe 1 pour l'équipe actuel
                    {
                        if (_trade.ListeJoueurs[i].Idj > 0) //si c'est un joueur
                        {
                            equipe_apres.Remove(_trade.ListeJoueurs[i].Idj);
                            masse_apres = masse_apres - Contrats_SVC.RechercherSalaireEnCoursJoueur(_trade.ListeJoueurs[i].Idj); //Retire la masse du joueur au trade
                        }
                        else if (_trade.ListeJoueurs[i].IdDraft > 0)
                        {
                            diff_draft--;
                        }
                    }
                    else if (_trade.ListeJoueurs[i].IdtRecep == idt)
                    {
                        if (_trade.ListeJoueurs[i].Idj > 0) //si c'est un joueur
                        {
                            equipe_apres.Add(_trade.ListeJoueurs[i].Idj);
                            masse_apres = masse_apres + Contrats_SVC.RechercherSalaireEnCoursJoueur(_trade.ListeJoueurs[i].Idj);
                        }
                        else if (_trade.ListeJoueurs[i].IdDraft > 0)
                        {
                            diff_draft++;
                        }
                    }

                }
                double m_ac = 0, ar_ac = 0, ai_ac = 0, i_ac = 0, p_ac = 0;
                double m_ap = 0, ar_ap = 0, ai_ap = 0, i_ap = 0, p_ap = 0;
                double moyenne_ac = 0;
                // Each player counts toward at most one position: the first aptitude equal to
                // exactly 100, checked in the order meneur, arriere, ailier, interieur, pivot. The
                // average is taken over the whole roster.
                for (int i = 0; i < equipe_actuel.Count; i++)
                {
                    Joueur joueur = Joueurs_SVC.RechercherJoueurParId(equipe_actuel[i]);
                    moyenne_ac = moyenne_ac + joueur.Moyenne;
                    if (joueur.Aptitudes.Aptitude_meneur == 100)
                        m_ac++;
                    else if (joueur.Aptitudes.Aptitude_arriere == 100)
                        ar_ac++;
                    else if (joueur.Aptitudes.Aptitude_ailier == 100)
                        ai_ac++;
                    else if (joueur.Aptitudes.Aptitude_interieur == 100)
                        i_ac++;
                    else if (joueur.Aptitudes.Aptitude_pivot == 100)
                        p_ac++;
                }
                moyenne_ac = moyenne_ac / equipe_actuel.Count;

                double moyenne_ap = 0;
                for (int i = 0; i < equipe_apres.Count; i++)
                {
                    Joueur joueur = Joueurs_SVC.RechercherJoueurParId(equipe_apres[i]);
                    moyenne_ap = moyenne_ap + joueur.Moyenne;
                    if (joueur.Aptitudes.Aptitude_meneur == 100)
                        m_ap++;
                    else if (joueur.Aptitudes.Aptitude_arriere == 100)
                        ar_ap++;
                    else if (joueur.Aptitudes.Aptitude_ailier == 100)
                        ai_ap++;
                    else if (joueur.Aptitudes.Aptitude_interieur == 100)
                        i_ap++;
                    else if (joueur.Aptitudes.Aptitude_pivot == 100)
                        p_ap++;
                }
                moyenne_ap = moyenne_ap / equipe_apres.Count;

                // Every position must keep at least its current count or have at least 2 after the
                // trade. Otherwise the trade goes on only on a 1-in-6 draw, since Next(0,6)
                // returns 0 to 5.
                if (((m_ap >= m_ac || m_ap >= 2) && (ar_ap >= ar_ac || ar_ap >= 2) && (ai_ap >= ai_ac || ai_ap >= 2) && (i_ap >= i_ac || i_ap >= 2) && (p_ap >= p_ac || p_ap >= 2)) || randomValeurTrade.Next(0,6)==1)
                {
                    // December, January and February use the standings-based rules. Every other
                    // month uses the pick-adjusted rule below.
                    if(Partie_Memoire.DateActuelle.Month>=12 || Partie_Memoire.DateActuelle.Month<3)
                    {
                        int classement = Championnats_SVC.getClassement(idt, Championnats_CONSTANTES.ID_NBA);
                        // This is the ratio of payroll after the trade to payroll before it. A
                        // value below 1 means the trade lowers the team's wages.
                        double val_v = (double)masse_apres / (double)masse_actuel;
                        // Next(-5,5) returns -5 to 4, so val1 lies between 0.85 and 0.94, val2
                        // between 0.75 and 0.84, and val3 between 0.65 and 0.74.
                        double val1 = (90 + randomValeurTrade.Next(-5, 5)) / 100d;
                        double val2 = (80 + randomValeurTrade.Next(-5, 5)) / 100d;
                        double val3 = (70 + randomValeurTrade.Next(-5, 5)) / 100d;

                        // A team ranked 6th or lower accepts a payroll cut if the rating average
                        // stays within 0.3 of its current level, or within 0.7 of it for the
                        // deepest cut. Even then, only a 1-in-3 draw lets it accept.
                        if (classement >= 6)
                        {
                            if (((val_v <= val1 && diff_draft >= 1 && ((moyenne_ap + 0.3) >= moyenne_ac)) || ((val_v <= val2 && (moyenne_ap + 0.3) >= moyenne_ac)) || (val_v <= val3 && (moyenne_ap + 0.7) >= moyenne_ac)) && randomValeurTrade.Next(0, 3) == 1)
                            {
                                valide = true;
                            }
                        }
                        else if (classement >= 4)
                        {
                            // Teams ranked 4th or 5th need a payroll cut with almost no rating
                            // loss, or a rating gain of at least 0.15. A 1-in-3 draw applies.
                            if (((val_v <= val1 && (moyenne_ap + 0.25) >= moyenne_ac) || (moyenne_ap - 0.15) >= moyenne_ac) && randomValeurTrade.Next(0, 3) == 1)
                            {
                                valide = true;
                            }
                        }
                        else
                        {
                            // The top three need a rating gain of 0.4 together with at least one
                            // net pick received, or a gain of 0.6. Only a 1-in-7 draw then
                            // accepts.
                            if ((((moyenne_ap - 0.4) >= moyenne_ac && diff_draft >= 1) || (moyenne_ap - 0.6) >= moyenne_ac) && randomValeurTrade.Next(0, 7) == 1)
                            {
                                valide = true;
                            }
                        }
                    }
                    else
                    {
                        double val;
                        // The base margin is 0.53 to 0.67, since Next(-7,8) returns -7 to 7. Each
                        // net pick received lowers the rating gain the team demands, and each pick
                        // given raises it.
                        val = 0.6 + (randomValeurTrade.Next(-7, 8) / 100d);
                        //Difference entre les draft pick donnée ou non par les deux équipes
                        if(diff_draft == 3 )
                        {
                            // Three net picks received replace the random base entirely, so the
                            // team accepts even a rating drop of up to 0.15.
                            val = -0.15;
                        }
                        else if(diff_draft == 2 )
                        {
                            val = val - 0.4;
                        }
                        else if(diff_draft == 1)
                        {
                            val = val - 0.2;
                        }
                        else if (diff_draft == -1)
                        {
                            val = val + 0.2;
                        }
                        else if (diff_draft == -2)
                        {
                            val = val + 0.4;
                        }
                        else
                        {
                            // Zero, or any net count not listed, demands the largest margin: base
                            // plus 0.7, between 1.23 and 1.37.
                            val = val + 0.7;
                        }
                        // Example: one net pick received with a base of 0.60 gives a margin of
                        // 0.40. A current average of 70.0 and a new one of 70.5 pass, because 70.1
                        // is at least 70.0.
                        if ((moyenne_ap - val) >= moyenne_ac)
                        {
                            // Even when the rating test passes, a 1-in-5 draw still refuses.
                            if(randomValeurTrade.Next(0,5)==1)
                                valide=false;
                            else
                                valide = true;
                        }
                    }                
                }
                else
                {
                    valide = false;
                }

                return valide;
            }
            catch (Exception Exp)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour savoir si une équipe accepte un trade,", Exp);
                return false;
            }
           
        }

        /// <summary>
        /// Carries out an accepted trade once ownership has been confirmed again. The player's team
        /// gets message 100 only if it takes part, while the league notice (code 29) is always sent
        /// with all three team ids.
        /// </summary>
        public static void FinaliserTrade(Trade_NBA _trade)
        {
            try
            {
                if (_trade.isTradeValide || VerifierConditionsTrade(_trade))
                {
                    if (_trade.Idt1 == Partie_Memoire.Equipe_id || _trade.Idt2 == Partie_Memoire.Equipe_id || _trade.Idt3 == Partie_Memoire.Equipe_id)
                    {
                        string expediteur = Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string message = Langue.GetStringFromResources("TITRE_MESSAGE_100");
                        Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, expediteur, message, 100, "", _trade.Id);
                    }

                    Championnats_SVC.envoyerInformationLigue(Partie_Memoire.DateActuelle, Championnats_CONSTANTES.ID_NBA, 29, _trade.Id, _trade.Idt1, _trade.Idt2, _trade.Idt3);

                    // The state is set to 1 in memory first. It is saved with the player and pick
                    // moves by PersisterUnTrade at the end.
                    _trade.Etat = 1;
                    for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                    {
                        if (_trade.ListeJoueurs[i].Idj > 0) //affecte chaque joueur trader à sa nouvelle équipe
                        {
                            // The current contract is fetched before LibererJoueur runs. The same
                            // object is then given the current game date as its start and the
                            // receiving team, and is passed to DebutFinissantJoueur.
                            var contratJoueur = Contrats_SVC.RechercherContratJoueurEnCours(_trade.ListeJoueurs[i].Idj);
                            Contrats_SVC.LibererJoueur(_trade.ListeJoueurs[i].Idj);
                            ((Contrat)contratJoueur).debut_annee = Partie_Memoire.DateActuelle.Year;
                            ((Contrat)contratJoueur).debut_mois = Partie_Memoire.DateActuelle.Month;
                            ((Contrat)contratJoueur).debut_jour = Partie_Memoire.DateActuelle.Day;
                            ((Contrat)contratJoueur).id_equipe = _trade.ListeJoueurs[i].IdtRecep;
                            Contrats_SVC.DebutFinissantJoueur(contratJoueur);
                            // Updates the satisfaction tied to the receiving team and the moved
                            // player, with the true flag.
                            Satisfaction_SVC.modifierSatisfactionApresSignatureJoueur(_trade.ListeJoueurs[i].IdtRecep, _trade.ListeJoueurs[i].Idj, true);
                        }
                        else if (_trade.ListeJoueurs[i].IdDraft > 0) //affecte chaque draft pick trader à sa nouvelle équipe
                        {
                            // A pick changes owner by rewriting idt and saving with bdd set to
                            // true.
                            DYN_draft_pick ddp = rechercherDraftPickById(_trade.ListeJoueurs[i].IdDraft);
                            ddp.idt = _trade.ListeJoueurs[i].IdtRecep;
                            ModifierDraftPick(ddp, true);
                        }
                    }
                    // If an exception occurs during the moves, this save is skipped. Moves already
                    // applied stay applied, and the error is logged.
                    PersisterUnTrade(_trade);
                }

            }
            catch (Exception Exp)
            {
                Transverse.Helper.Monitoring.Exception(Exp, "Trade_NBA > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
    
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.SqlServerCe;
using WELVIVO;
using BPM2014_DAO.Joueurs;
using BPM2014_METIER.Contrats;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Championnats;
using Transverse.Helper;
using BPM2014.Comparaisons;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Coachs;
using Memoire.Joueurs;
using Memoire.Partie;
using Memoire.Equipes;
using System.Reflection;

namespace BPM2014.SVC.Joueurs
{
    /// <summary>
    /// Service qui gère les requêtes reliees aux joueurs.
    /// </summary>
    public class Joueurs_SVC
    {
        private const string nomClasse = "Joueurs_SVC";

        public static Joueur InstancierJoueur(Joueur jou)
        {
            try
            {
                if (jou != null)
                {
                    // The note display settings are loaded or created on first use, then always
                    // tied to the current team so a player who has moved keeps the right team id.
                    jou.AffichageNotes = Joueurs_DAO.RechercherAffichagesNotes(jou.EtatCivil.IdJoueur);
                    if (jou.AffichageNotes == null)
                    {
                        jou.AffichageNotes = new AfficherNotes();
                        jou.AffichageNotes.IdEquipe = jou.EtatCivil.IdEquipe;
                        jou.AffichageNotes.IdJoueur = jou.EtatCivil.IdJoueur;
                        AfficherNotes_SVC.Creer(jou.AffichageNotes);
                    }
                    jou.AffichageNotes.IdEquipe = jou.EtatCivil.IdEquipe;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > " + MethodBase.GetCurrentMethod());
            }
            return jou;
        }


        /// <summary>
        /// Trouver un prénom au hasard.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string rechercherUnPrenomAuHasard(int id_nationalite)
        {
            return Joueurs_DAO.rechercherUnPrenomAuHasard(id_nationalite);
        }

        public static List<String> rechercherListePrenomAuHasard(int id_nationalite)
        {
            return Joueurs_DAO.rechercherListePrenomAuHasard(id_nationalite);
        }

        /// <summary>
        /// Recherche un nom au hasard.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string rechercherUnNomAuHasard(int id_nationalite)
        {
            return Joueurs_DAO.rechercherUnNomAuHasard(id_nationalite);
        }

        public static List<String> rechercherListeNomAuHasard(int id_nationalite)
        {
            return Joueurs_DAO.rechercherListeNomAuHasard(id_nationalite);
        }

        #region Joueurs

        /// <summary>
        /// Recherche d'un sexe joueur en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Un entier correspondant au sexe du joueur.</returns>
        public static int RechercherSexeJoueur(int id_joueur, bool bdd = false)
        {
            if (bdd)
            {
                return Joueurs_DAO.recupererSexeJoueur(id_joueur);
            }
            return RechercherJoueurParId(id_joueur, false).EtatCivil.Sexe;
        }

        /// <summary>
        /// Recherche d'equipe joueur en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Id de l'équipe du joueur.</returns>
        public static int RechercherEquipeIdJoueur(int id_joueur, bool bdd = false)
        {
            if (bdd)
            {
                return Joueurs_DAO.recupererEquipeIdJoueur(id_joueur);
            }

            return RechercherJoueurParId(id_joueur, false).EtatCivil.IdEquipe;
        }

        /// <summary>
        /// Recherche d'un nom complet des joueurs en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Une chaine de caractères correspondant au nom complet du joueur.</returns>
        public static string RechercherNomCompletJoueur(int id_joueur, bool bdd = false)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherNomCompletJoueur(id_joueur);
            }
            return RechercherJoueurParId(id_joueur, false).EtatCivil.NomComplet;
        }

        /// <summary>
        /// Recherche d'un nom court des joueurs en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Une chaine de caractères correspondant au nom court du joueur.</returns>
        public static string RechercherNomCourtJoueur(int id_joueur, bool bdd = false)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherNomCourtJoueur(id_joueur);
            }
            return RechercherJoueurParId(id_joueur, false).EtatCivil.NomCourt;
        }

        /// <summary>
        /// Recherche d'un nom des joueurs en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Une chaine de caractères correspondant au nom du joueur.</returns>
        public static string RechercherNomJoueur(int id_joueur, bool bdd = false)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherNomJoueur(id_joueur);
            }
            return RechercherJoueurParId(id_joueur, false).EtatCivil.Joueur_nom;
        }

        /// <summary>
        /// Recherche de l'état civil d'un joueur en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Un joueurEtatCivil.</returns>
        public static JoueurEtatCivil RechercherJoueurEtatCivil(int id_joueur, bool bdd)
        {
            if (bdd)
            {
                Joueurs_DAO joueur_dao = new Joueurs_DAO();
                return joueur_dao.rechercherEtatCivilJoueur(id_joueur);
            }
            return RechercherJoueurParId(id_joueur, false).EtatCivil;
        }

        /// <summary>
        /// Recherche de moral du joueur en fonction de son id.
        /// </summary>
        /// <param name="idj">Id du joueur.</param>
        /// <returns>Un joueurMoral.</returns>
        public static JoueurMoral RechercherJoueurMoral(int idj)
        {
            Joueur joueur = RechercherJoueurParId(idj, false);
            return joueur.MoralJoueur;
        }

        /// <summary>
        /// Recherche d'aptitudes en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Un joueurAptitudes.</returns>
        public static JoueurAptitudes RechercherJoueurAptitudes(int id_joueur, bool bdd)
        {
            if (bdd)
            {
                Joueurs_DAO joueur_dao = new Joueurs_DAO();
                return joueur_dao.RechercherAptitudesJoueur(id_joueur);
            }
            Joueur joueur = RechercherJoueurParId(id_joueur, false);
            return joueur.Aptitudes;
        }

        /// <summary>
        /// Rechercher dernières stats joueur en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <returns></returns>
        public static DYN_stat_archives RechercherStatsJoueurMoyenne(int idj, int id_equipe, bool ajouter, DateTime saison_debut)
        {
            return Joueurs_DAO.RechercherStatsJoueurMoyenne(idj, id_equipe, ajouter, saison_debut);
        }

        public static int RechercherCountStatJoueurMoyenne(int idj, int id_equipe)
        {
            return Joueurs_DAO.RechercherCountStatJoueurMoyenne(idj, id_equipe);
        }

        /// <summary>
        /// Recherche d'un joueur complet en fonction de son id.
        /// </summary>
        /// <param name="idj">Id du joueur.</param>
        /// <returns>Un joueur.</returns>
        public static Joueur RechercherJoueurComplet(int idj)
        {
            return InstancierJoueur(Joueurs_DAO.RechercherJoueurComplet(idj, Partie_Memoire.DateActuelle));
        }

        /// <summary>
        /// Recherche d'un joueur complet en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Un joueur.</returns>
        public static Joueur RechercherJoueurParId(int idj, bool bdd = false)
        {
            Joueur retour;
            if (bdd)
            {
                retour = RechercherJoueurComplet(idj);
            }
            else
            {
                //teste si dans la correspondance
                try
                {
                    // The mapping gives the index of the player in ListeJoueurs; a player that is
                    // not in memory is loaded from the database instead.
                    if (Joueurs_Memoire.CorrespondanceIdJoueurs.ContainsKey(idj))
                    {
                        int indice = Convert.ToInt32(Joueurs_Memoire.CorrespondanceIdJoueurs[idj]);
                        // If the index no longer points to the same id, the mapping table is
                        // rebuilt and the index is read again from it.
                        if (Joueurs_Memoire.ListeJoueurs[indice].EtatCivil.IdJoueur != idj)
                        {
                            MemoireService.CreateHastable();
                            indice = Convert.ToInt32(Joueurs_Memoire.CorrespondanceIdJoueurs[idj]);
                        }
                        retour = Joueurs_Memoire.ListeJoueurs[indice];
                    }
                    else
                    {
                        retour = RechercherJoueurComplet(idj);
                    }
                }
                //si n'y arrive pas, on retourne null
                catch
                {
                    retour = null;
                }

            }

            return retour;
        }

        /// <summary>
        /// Recherche de moral du joueur en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Un joueurMoral.</returns>
        public static JoueurMoral RechercherJoueurMoral(int idj, bool bdd)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherJoueurMoral(idj);
            }
            else
            {

                Joueur joueur = RechercherJoueurParId(idj, false);
                return joueur.MoralJoueur;
            }
        }

        /// <summary>
        /// Recherche du mental du joueur en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Un joueurMental.</returns>
        public static JoueurMental RechercherJoueurMental(int idj, bool bdd)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherJoueurMental(idj);
            }
            else
            {
                Joueur joueur = RechercherJoueurParId(idj, false);
                return joueur.Mental;
            }
        }

        /// <summary>
        /// Recherche de l'affichage des notes du joueur en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>Un AfficherNotes.</returns>
        public static AfficherNotes RechercherAffichageNotes(int idj, bool bdd)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherAffichagesNotes(idj);
            }
            else
            {
                return RechercherJoueurParId(idj, false).AffichageNotes;
            }
        }

        /// <summary>
        /// Recherche moyenne joueur en fonction de son id.
        /// </summary>
        /// <param name="id_joueur">Id du joueur.</param>
        /// <param name="bdd">Y a-t-il connexion à la bdd.</param>
        /// <returns>La moyenne du joueur.</returns>
        public static double RechercherJoueurMoyenne(int idj, bool bdd)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherMoyenneJoueur(idj);
            }
            else
            {
                return RechercherJoueurParId(idj, false).Aptitudes.Moyenne;
            }
        }

        /// <summary>
        /// Recherche de tous les joueurs.
        /// </summary>
        /// <returns>La liste de tous les joueurs.</returns>
        public static List<Joueur> RechercherTousLesJoueurs(bool bdd)
        {
            List<Joueur> liste_joueurs = new List<Joueur>();

            // The list is copied from memory, so it can hold null slots of retired players; bdd is
            // not used.
            for (int i = 0; i < Joueurs_Memoire.ListeJoueurs.Count; i++)
            {
                liste_joueurs.Add(Joueurs_Memoire.ListeJoueurs[i]);
            }
            return liste_joueurs;
        }

        /// <summary>
        /// Rechercher les id de tous les joueurs.
        /// </summary>
        /// <returns></returns>
        public static List<int> RechercherIdTousLesJoueurs(bool bdd)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherIdTousLesJoueurs();
            }
            else
            {
                List<int> retour = new List<int>();

                for (int i = 0; i < Joueurs_Memoire.ListeJoueurs.Count; i++)
                {
                    // Null slots and retired players are left out, so ids from here are all
                    // active.
                    if (Joueurs_Memoire.ListeJoueurs[i] != null && Joueurs_Memoire.ListeJoueurs[i].EtatCivil.Retraite == 0)
                        retour.Add(Joueurs_Memoire.ListeJoueurs[i].EtatCivil.IdJoueur);
                }
                return retour;
            }
        }
        /// <summary>
        /// Recherche du nombre de joueurs.
        /// </summary>
        /// <returns>Le nombre de joueurs.</returns>
        public static int RechercherCountJoueurs()
        {
            return Joueurs_Memoire.ListeJoueurs.Count;
        }

        /// <summary>
        /// Recherche de tous les joueurs jouables.
        /// </summary>
        /// <param name="bdd"></param>
        /// <returns></returns>
        public static List<Joueur> RechercherTousLesJoueursJouables(bool bdd)
        {
            List<Joueur> liste_joueurs = new List<Joueur>();
            int idc = 0;


            for (int i = 0; i < Joueurs_Memoire.ListeJoueurs.Count; i++)
            {
                if (Joueurs_Memoire.ListeJoueurs[i] != null && Joueurs_Memoire.ListeJoueurs[i].EtatCivil.IdEquipe > 0)
                {
                    int idc2 = Equipes_SVC.RechercherChampionnatIdFromEquipe(Joueurs_Memoire.ListeJoueurs[i].EtatCivil.IdEquipe, false);
                    idc = idc2;
                    if (idc2 > 0)
                    {
                        if (Championnats_SVC.IsChampionnatJouable(idc) )
                        {
                            liste_joueurs.Add(Joueurs_Memoire.ListeJoueurs[i]);
                        }
                    }
                }
            }
            return liste_joueurs;
        }

        /// <summary>
        ///  Rechercher un joueur hasard pour trades.
        /// </summary>
        /// <param name="equipe"></param>
        /// <param name="q"></param>
        /// <returns></returns>
        public static int RechercherJoueurHasardPourTrade(Equipe equipe, Random q)
        {
            int retour, i;
            JoueurAptitudes ja;
            int[] postes;
            try
            {
                // Sorting by descending average puts the three best players at indices 0 to 2; a
                // roster with fewer than three players ends in the catch and returns 0.
                equipe.Listej.Sort(ComparaisonJoueurs.TrierJoueursIntParMoyenneDesc);

                // Les postes des trois meilleurs joueurs ne sont pas recherchés.
                double[] tab_poste = new double[6];
                double[] poste = tab_poste;
                for (i = 0; i < 3; i++)
                {
                    ja = RechercherJoueurAptitudes(equipe.Listej[i], false);
                    postes = ja.Poste;

                    // Only the first position a top player fully covers (value 100) is locked with
                    // -1; locked positions are then left out of the search.
                    if (postes[1] == 100) poste[1] = -1;
                    else if (postes[2] == 100) poste[2] = -1;
                    else if (postes[3] == 100) poste[3] = -1;
                    else if (postes[4] == 100) poste[4] = -1;
                    else if (postes[5] == 100) poste[5] = -1;

                }
                // Chercher le meilleur joueur par poste
                for (i = 3; i < equipe.Listej.Count; i++)
                {
                    ja = RechercherJoueurAptitudes(equipe.Listej[i], false);
                    postes = ja.Poste;

                    // For each open position the array keeps the best average among the other
                    // players; a position no one fills stays at 0, so any candidate at that
                    // position above 0.5 matches.
                    if (poste[1] >= 0 && postes[1] == 100 && ja.Moyenne > poste[1])
                    {
                        poste[1] = ja.Moyenne;
                    }
                    else if (poste[2] >= 0 && postes[2] == 100 && ja.Moyenne > poste[2])
                    {
                        poste[2] = ja.Moyenne;
                    }
                    else if (poste[3] >= 0 && postes[3] == 100 && ja.Moyenne > poste[3])
                    {
                        poste[3] = ja.Moyenne;
                    }
                    else if (poste[4] >= 0 && postes[4] == 100 && ja.Moyenne > poste[4])
                    {
                        poste[4] = ja.Moyenne;
                    }
                    else if (poste[5] >= 0 && postes[5] == 100 && ja.Moyenne > poste[5])
                    {
                        poste[5] = ja.Moyenne;
                    }
                }
                retour = RechercherJoueurHasardPourTradeSelonPoste(poste, q, equipe.IdEquipe);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > " + MethodBase.GetCurrentMethod());
                retour = 0;
            }
            return retour;
        }
        /// <summary>
        /// Rechercher un joueur hasard pour trades.
        /// </summary>
        /// <returns>L'id du joueur trouvé.</returns>
        private static int RechercherJoueurHasardPourTradeSelonPoste(double[] poste, Random q, int id_equipe)
        {

            List<Joueur> liste_joueurs;
            int idj;
            try
            {
                // On recherche les joueurs de NBA.
                liste_joueurs = RechercherJoueursChampionnat(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA);
                // A candidate must come from another team in the given team list, fully play an
                // open position and beat the current best at that position by more than 0.5;
                // ordering by q.Next() picks one of them at random, and FirstOrDefault gives 0
                // when none match.
                idj = liste_joueurs.Where(i => i.EtatCivil.IdEquipe != id_equipe
                                                    && CONSTANTES.Championnats.NBA_CONSTANTES.IDT_EQUIPES.Contains(i.EtatCivil.IdEquipe)
                                                    && ((poste[1] > -1 && i.Aptitudes.Aptitude_meneur == 100 && i.EtatCivil.Moyenne > (poste[1] + 0.5))
                                                        || (poste[2] > -1 && i.Aptitudes.Aptitude_arriere == 100 && i.EtatCivil.Moyenne > (poste[2] + 0.5))
                                                        || (poste[3] > -1 && i.Aptitudes.Aptitude_ailier == 100 && i.EtatCivil.Moyenne > (poste[3] + 0.5))
                                                        || (poste[4] > -1 && i.Aptitudes.Aptitude_interieur == 100 && i.EtatCivil.Moyenne > (poste[4] + 0.5))
                                                        || (poste[5] > -1 && i.Aptitudes.Aptitude_pivot == 100 && i.EtatCivil.Moyenne > (poste[5] + 0.5))))
                                          .Select(i => i.EtatCivil.IdJoueur).OrderBy(x => q.Next()).FirstOrDefault();
                
                //On retourne l'id
                if (idj > 0)
                {
                    return idj;
                }
                return 0;

            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > " + MethodBase.GetCurrentMethod());
                return 0;
            }
        }

        /// <summary>
        /// Obtenir la liste des joueurs d'un championnat.
        /// </summary>
        /// <param name="id_championnat">L'id du championnat.</param>
        /// <returns></returns>
        private static List<Joueur> RechercherJoueursChampionnat(int id_championnat)
        {
            List<Joueur> retour = new List<Joueur>();
                Championnat championnat = Championnats_SVC.RechercherChampionnatParId(id_championnat, false);
                // chaque équipe
             for (int j = 0; j < championnat.ListEquipes.Count; j++)
               {
                   retour.AddRange(RechercherJoueursEquipe(championnat.ListEquipes[j], false)); // Pas de pb mémoire
              }
            
            return retour;
        }
        #endregion
        /// <summary>
        /// Rechercher un joueur hasard pour recrutement.
        /// </summary>
        /// <param name="idt">Id de l'équipe qui recrute.</param>
        /// <returns>L'id du joueur trouvé.</returns>
        public static int RechercherJoueurHasardPourRecrutement(int idt, int[] Poste, long valmin, long valmax, int ChienMax, int pret_chance, int transfert_chance, int type_joueur)
        {
            int idj = 0;
            try
            {
                Random q = new Random((int)DateTime.Now.Ticks);
                int nbIteration = 0;// nombre d'itérations de la recherche
                bool stop = false; //bool qui indique si on a trouvé un joueur
                bool transfert = false;
                if (transfert_chance == 1)
                {
                    transfert = true;
                }

                bool pret = false;
                //--> Pareil pour le prêt
                switch (pret_chance)
                {
                    case 1:
                        // The loan chance is 1 in 40, 1 in 25 or 1 in 15 according to pret_chance;
                        // any other value never gives a loan.
                        if (q.Next(0, 40) == 1)
                        {
                            pret = true;
                        }
                        break;
                    case 2:
                        if (q.Next(0, 25) == 1)
                        {
                            pret = true;
                        }
                        break;
                    case 3:
                        if (q.Next(0, 15) == 1)
                        {
                            pret = true;
                        }
                        break;
                }
                // Pas de prêt pendant la saison.
                if (Partie_Memoire.DateActuelle.Month < 7 || Partie_Memoire.DateActuelle.Month > 11)
                {
                    pret = false;
                }
                //--> on recherche l'équipe
                Equipe equipe = Equipes_SVC.RechercherEquipeParId(idt, false);

                //On recherche l'ID du championnat de l'équipe
                int id_championnat = 1;
                if (equipe.ChampionnatId > 0)
                {
                    id_championnat = Championnats_SVC.RechercherChampionnatParId(equipe.ChampionnatId, false).championnats_pays;
                }
                else
                {
                    id_championnat = equipe.pays_id;
                }

                //On recherche l'autorisation d'avoir des étrangers
                bool autorise_etrangers = true;
                bool autorise_usa = true;
                // Teams in championship 44 skip the quota checks; a full foreign quota also
                // forbids USA players, who only have their own quota checked while foreign places
                // remain.
                if (equipe.ChampionnatId != CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA)
                {
                if (equipe.nbEtrangers >= Championnats_SVC.RechercherEtrangerMaxFromIdc(equipe.ChampionnatId, 0))
                {
                    autorise_etrangers = false;
                    autorise_usa = false;
                }
                else
                {
                        //On rehercher l'autorisation d'avoir des USA
                if (equipe.nbUSA >= Championnats_SVC.RechercherUSAMaxFromIdc(equipe.ChampionnatId, 0))
                {
                    autorise_usa = false;
                }
                    }
                }

                //--> L'ia va faire un bon choix pour le championnat
                int i = 0, idj2 = 0;
                List<int> liste_joueurs2 = new List<int>();
                Joueur jou = null;
                // Transfers and loans search every active player, while a normal signing searches
                // only the free agents of team 0.
                if (pret || transfert)
                {
                    liste_joueurs2 = RechercherIdTousLesJoueurs(false);
                    i = q.Next(0, liste_joueurs2.Count); // on choisit le joueur au hasard
                }
                else
                {
                    liste_joueurs2 = RechercherJoueursIdEquipe(0, false);
                    i = q.Next(0, liste_joueurs2.Count); // on choisit le joueur au hasard
                }

                idj2 = i;

                try
                {
                    // The search stops after 30 + ChienMax tries; an empty list makes the first
                    // index lookup throw into the outer catch, so 0 is returned.
                    while (stop == false && nbIteration < 30 + ChienMax)
                    {
                        if (transfert)
                        {
                            // Joueur pour un transfert
                            jou = RechercherJoueurParId(liste_joueurs2[idj2], false);
                            try
                            {
                                //On recherche les aptitudes du joueur
                                var ja = jou.Aptitudes.Poste;

                                if (jou != null)
                                {
                                    if (autorise_etrangers || (!autorise_etrangers && id_championnat == jou.EtatCivil.Nationalite))
                                    {
                                        if (jou.Statut == 0)
                                        {
                                            if (autorise_usa || (!autorise_usa && jou.EtatCivil.Nationalite != 2))
                                            {

                                                if ((jou.EtatCivil.IdEquipe > 0) && Equipes_SVC.RechercherChampionnatIdFromEquipe(jou.EtatCivil.IdEquipe, false) != CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA
                                                    && ((int)jou.Blesse <= 1) && jou.Aptitudes.Valeur >= valmin && jou.Aptitudes.Valeur <= valmax && ja[1] >= Poste[1] && ja[2] >= Poste[2] && ja[3] >= Poste[3] && ja[4] >= Poste[4] && ja[5] >= Poste[5] && jou.EtatCivil.Retraite == 0
                                                    && !Contrats_SVC.IsJoueurPrete(jou.EtatCivil.IdEquipe, jou.EtatCivil.IdJoueur))
                                                {
                                                    idj = jou.EtatCivil.IdJoueur;
                                                    stop = true;
                                                }
                                                else
                                                {
                                                    // After a rejection the index jumps by a random step
                                                    // and wraps to 0 rather than by modulo, so the walk
                                                    // does not cover the list in order.
                                                    idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                                    if (idj2 >= liste_joueurs2.Count)
                                                    {
                                                        idj2 = 0;
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                                if (idj2 >= liste_joueurs2.Count)
                                                {
                                                    idj2 = 0;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                            if (idj2 >= liste_joueurs2.Count)
                                            {
                                                idj2 = 0;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                        if (idj2 >= liste_joueurs2.Count)
                                        {
                                            idj2 = 0;
                                        }

                                    }
                                }
                                else
                                {
                                    idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                    if (idj2 >= liste_joueurs2.Count)
                                    {
                                        idj2 = 0;
                                    }
                                }
                            }
                            catch (Exception e) { Monitoring.Exception("Probleme joueurHasard pour un transfert,", e); }
                        }
                        else if (pret)
                        {
                            // Joueur pour un prêt
                            jou = RechercherJoueurParId(liste_joueurs2[idj2], false);
                            try
                            {
                                //On calcule la moyenne de l'équipe puisqu'on veut que le joueur soit entre la moyenne de l'équipe -0.5 et +2 pts
                                double moyenne_equipe = Equipes_SVC.GetMoyenneEquipe(idt);
                                //On recherche les aptitudes du joueur
                                var ja = jou.Aptitudes.Poste;

                                if (jou != null)
                                {
                                    if (autorise_etrangers || (!autorise_etrangers && id_championnat == jou.EtatCivil.Nationalite))
                                    {
                                        if (jou.Statut == 0)
                                        {
                                            if (autorise_usa || (!autorise_usa && jou.EtatCivil.Nationalite != 2))
                                            {
                                                if ((jou.EtatCivil.IdEquipe > 0) && Equipes_SVC.RechercherChampionnatIdFromEquipe(jou.EtatCivil.IdEquipe, false) != CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA && (jou.EtatCivil.Moyenne >= (moyenne_equipe - 0.5)) && (jou.EtatCivil.Moyenne < (moyenne_equipe + 2)) && ((int)jou.Blesse <= 1) && ja[1] >= Poste[1] && ja[2] >= Poste[2] && ja[3] >= Poste[3] && ja[4] >= Poste[4] && ja[5] >= Poste[5] && jou.EtatCivil.Retraite == 0
                                                    && !Contrats_SVC.IsJoueurPrete(jou.EtatCivil.IdEquipe, jou.EtatCivil.IdJoueur))
                                                {
                                                    idj = jou.EtatCivil.IdJoueur;
                                                    stop = true;
                                                }
                                                else
                                                {
                                                    idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                                    if (idj2 >= liste_joueurs2.Count)
                                                    {
                                                        idj2 = 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                                if (idj2 >= liste_joueurs2.Count)
                                                {
                                                    idj2 = 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                            if (idj2 >= liste_joueurs2.Count)
                                            {
                                                idj2 = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                        if (idj2 >= liste_joueurs2.Count)
                                        {
                                            idj2 = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                    if (idj2 >= liste_joueurs2.Count)
                                    {
                                        idj2 = 0;
                                    }
                                }
                            }
                            catch (Exception e) { Monitoring.Exception("Probleme joueurHasard pour un pret,", e); }
                        }
                        else
                        {
                            try
                            {
                                //Mercato normal
                                jou = RechercherJoueurParId(liste_joueurs2[idj2], false);

                                // A missing player or one whose status is not 0 moves idj2 on to
                                // the next player.
                                if (jou != null && jou.Statut == 0)
                                {
                                    // Si il existe 
                                    if (jou != null)
                                    {
                                        //On rehercher les aptitudes du joueur IA
                                        var ja = jou.Aptitudes.Poste;

                                        //Si le pays autorise les étrangers au sein des équipes
                                        //OU si le pays n'autorise pas les étrangers mais que le joueur recherché est du même pays que le championnat
                                        //Si le pays autorise les USA
                                        //OU si le pays n'autorise pas les USA mais que le joueur n'est pas USA
                                        //Si le joueur est dans la bonne zone de valeur, n'est pas trop blessé,
                                        //a les bonnes aptitudes et n'est pas à la retraite
                                        if ((autorise_etrangers || (!autorise_etrangers && id_championnat == jou.EtatCivil.Nationalite))
                                            && jou.Statut == 0
                                            && (autorise_usa || (!autorise_usa && jou.EtatCivil.Nationalite != 2))
                                            && (int)jou.Blesse <= 1 && jou.Aptitudes.Valeur >= valmin && jou.Aptitudes.Valeur <= valmax && ja[1] >= Poste[1] && ja[2] >= Poste[2] && ja[3] >= Poste[3] && ja[4] >= Poste[4] && ja[5] >= Poste[5] && jou.EtatCivil.Retraite == 0)
                                        {
                                            //vérifier si le joueur peut jouer en NBA
                                            if (!(Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false) == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA
                                                && (jou.EtatCivil.Nb_annee_nba <= 1 && !(jou.Aptitudes.Moyenne > 10) && q.Next(0, 4) != 1)))
                                            {
                                                idj = jou.EtatCivil.IdJoueur;
                                                stop = true;
                                            }
                                            else
                                            {
                                                idj2++;
                                                if (idj2 == liste_joueurs2.Count)
                                                {
                                                    idj2 = 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            idj2++;
                                            if (idj2 == liste_joueurs2.Count)
                                            {
                                                idj2 = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        idj2++;
                                        if (idj2 == liste_joueurs2.Count)
                                        {
                                            idj2 = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    idj2++;
                                    if (idj2 == liste_joueurs2.Count)
                                    {
                                        idj2 = 0;
                                    }
                                }
                            }
                            catch (Exception e) { Monitoring.Exception("Probleme pour trouver un joueurHasard libre,", e); }
                        }
                        nbIteration++;
                        //on va chercher des joueurs dont la valeur est moindre 
                        //(tout simplement parce que les gros joueurs ne se trouvent pas chez les promus)
                        valmin -= 364000;
                        valmax += 364000;
                    }
                }
                catch (Exception e)
                {
                    Monitoring.Exception("memoire_service, rechercherJoueurHasard 2,", e);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("memoire_service, RechercherJoueurHasardPourRecrutement,", e);
            }
            return idj;
        }

        public static int RechercherJoueurHasardPourRecrutement(int idt, int[] Poste, long valmin, long valmax, int ChienMax, int pret_chance, int transfert_chance)
        {
            int idj = 0;
            try
            {
                Random q = new Random((int)DateTime.Now.Ticks);
                int nbIteration = 0;// nombre d'itérations de la recherche
                bool stop = false; //bool qui indique si on a trouvé un joueur
                bool transfert = false;
                if (transfert_chance == 1)
                {
                    transfert = true;
                }

                bool pret = false;
                //--> Pareil pour le prêt
                switch (pret_chance)
                {
                    case 1:
                        if (q.Next(0, 40) == 1)
                        {
                            pret = true;
                        }
                        break;
                    case 2:
                        if (q.Next(0, 25) == 1)
                        {
                            pret = true;
                        }
                        break;
                    case 3:
                        if (q.Next(0, 15) == 1)
                        {
                            pret = true;
                        }
                        break;
                }
                // Pas de prêt pendant la saison.
                if (Partie_Memoire.DateActuelle.Month < 7 || Partie_Memoire.DateActuelle.Month > 11)
                {
                    pret = false;
                }
                //--> on recherche l'équipe
                Equipe equipe = Equipes_SVC.RechercherEquipeParId(idt, false);

                //On recherche l'ID du championnat de l'équipe
                int id_championnat = 1;
                if (equipe.ChampionnatId > 0)
                {
                    id_championnat = Championnats_SVC.RechercherChampionnatParId(equipe.ChampionnatId, false).championnats_pays;
                }
                else
                {
                    id_championnat = equipe.pays_id;
                }

                //On recherche l'autorisation d'avoir des étrangers
                bool autorise_etrangers = true;
                bool autorise_usa = true;
                if (equipe.ChampionnatId != CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA)
                {
                if (equipe.nbEtrangers >= Championnats_SVC.RechercherEtrangerMaxFromIdc(equipe.ChampionnatId, 0))
                {
                    autorise_etrangers = false;
                    autorise_usa = false;
                }
                else
                {
                        //On rehercher l'autorisation d'avoir des USA
                if (equipe.nbUSA >= Championnats_SVC.RechercherUSAMaxFromIdc(equipe.ChampionnatId, 0))
                {
                    autorise_usa = false;
                }
                    }    
                }
                
                //--> L'ia va faire un bon choix pour le championnat
                int i = 0, idj2 = 0;
                List<int> liste_joueurs2 = new List<int>();
                if (transfert || pret)
                {
                    liste_joueurs2 = RechercherIdTousLesJoueurs(false);
                    i = q.Next(0, liste_joueurs2.Count); // on choisit le joueur au hasard
                }
                else
                {
                    liste_joueurs2 = RechercherJoueursIdEquipe(0, false);
                    i = q.Next(0, liste_joueurs2.Count); // on choisit le joueur au hasard   
                }

                idj2 = i;


                Joueur jou = null;
                try
                {
                    // This version also stops at once on an empty list, so no index is read from
                    // it.
                    while (stop == false && nbIteration < 30 + ChienMax && liste_joueurs2.Count > 0)
                    {
                        if (transfert)
                        {
                            // Joueur pour un transfert
                            jou = RechercherJoueurParId(liste_joueurs2[idj2], false);
                            try
                            {
                                if (jou != null)
                                {
                                    if (autorise_etrangers || (!autorise_etrangers && id_championnat == jou.EtatCivil.Nationalite))
                                    {
                                        if (jou.Statut == 0)
                                        {
                                            if (autorise_usa || (!autorise_usa && jou.EtatCivil.Nationalite != 2))
                                            {

                                                // The team checks here use
                                                // EstCeQueJePeuxRecruterCeJoueur instead of
                                                // excluding championship 44 directly.
                                                if ((jou.EtatCivil.IdEquipe > 0) && Joueurs_SVC.EstCeQueJePeuxRecruterCeJoueur(jou, equipe)
                                                    && ((int)jou.Blesse <= 1) && jou.Aptitudes.Valeur >= valmin && jou.Aptitudes.Valeur <= valmax && jou.Aptitudes.Poste[1] >= Poste[1] && jou.Aptitudes.Poste[2] >= Poste[2] && jou.Aptitudes.Poste[3] >= Poste[3] && jou.Aptitudes.Poste[4] >= Poste[4] && jou.Aptitudes.Poste[5] >= Poste[5] && jou.EtatCivil.Retraite == 0
                                                    && !Contrats_SVC.IsJoueurPrete(jou.EtatCivil.IdEquipe, jou.EtatCivil.IdJoueur))
                                                {
                                                    idj = jou.EtatCivil.IdJoueur;
                                                    stop = true;
                                                }
                                                else
                                                {
                                                    idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                                    if (idj2 >= liste_joueurs2.Count)
                                                    {
                                                        idj2 = 0;
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                                if (idj2 >= liste_joueurs2.Count)
                                                {
                                                    idj2 = 0;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                            if (idj2 >= liste_joueurs2.Count)
                                            {
                                                idj2 = 0;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                        if (idj2 >= liste_joueurs2.Count)
                                        {
                                            idj2 = 0;
                                        }

                                    }
                                }
                                else
                                {
                                    idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                    if (idj2 >= liste_joueurs2.Count)
                                    {
                                        idj2 = 0;
                                    }
                                }
                            }
                            catch (Exception e) { Monitoring.Exception("Probleme joueurHasard pour un transfert,", e); }
                        }
                        else if (pret)
                        {
                            // Joueur pour un prêt
                            jou = RechercherJoueurParId(liste_joueurs2[idj2], false);
                            try
                            {
                                if (jou != null)
                                {
                                    //On calcule la moyenne de l'équipe puisqu'on veut que le joueur soit entre la moyenne de l'équipe -0.5 et +2 pts
                                    double moyenne_equipe = Equipes_SVC.GetMoyenneEquipe(idt);
                                    //On recherche les aptitudes du joueur
                                    var ja = jou.Aptitudes.Poste;

                                    if (jou != null)
                                    {
                                        if (autorise_etrangers || (!autorise_etrangers && id_championnat == jou.EtatCivil.Nationalite))
                                        {
                                            if (jou.Statut == 0)
                                            {
                                                if (autorise_usa || (!autorise_usa && jou.EtatCivil.Nationalite != 2))
                                                {
                                                    // The loan window is the team average minus 0.5 up
                                                    // to, but not including, the team average plus 2;
                                                    // for example a team at 10 accepts players from 9.5
                                                    // to just under 12.
                                                    if ((jou.EtatCivil.IdEquipe > 0) && Joueurs_SVC.EstCeQueJePeuxRecruterCeJoueur(jou, equipe) && (jou.Aptitudes.Moyenne >= (moyenne_equipe - 0.5)) && (jou.Aptitudes.Moyenne < (moyenne_equipe + 2)) && ((int)jou.Blesse <= 1) && ja[1] >= Poste[1] && ja[2] >= Poste[2] && ja[3] >= Poste[3] && ja[4] >= Poste[4] && ja[5] >= Poste[5] && jou.EtatCivil.Retraite == 0
                                                        && !Contrats_SVC.IsJoueurPrete(jou.EtatCivil.IdEquipe, jou.EtatCivil.IdJoueur))
                                                    {
                                                        idj = jou.EtatCivil.IdJoueur;
                                                        stop = true;
                                                    }
                                                    else
                                                    {
                                                        idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                                        if (idj2 >= liste_joueurs2.Count)
                                                        {
                                                            idj2 = 0;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                                    if (idj2 >= liste_joueurs2.Count)
                                                    {
                                                        idj2 = 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                                if (idj2 >= liste_joueurs2.Count)
                                                {
                                                    idj2 = 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                            if (idj2 >= liste_joueurs2.Count)
                                            {
                                                idj2 = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                        if (idj2 >= liste_joueurs2.Count)
                                        {
                                            idj2 = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    idj2 = idj2 + q.Next(1, liste_joueurs2.Count);
                                    if (idj2 >= liste_joueurs2.Count)
                                    {
                                        idj2 = 0;
                                    }
                                }
                            }
                            catch (Exception e) { Monitoring.Exception("Probleme joueurHasard pour un pret,", e); }
                        }
                        else
                        {
                            try
                            {
                                //Mercato normal
                                Joueur joueur_ia = RechercherJoueurParId(liste_joueurs2[idj2], false);

                                // Si il existe 
                                if (joueur_ia != null)
                                {
                                    //On rehercher les aptitudes du joueur IA
                                    var ja = joueur_ia.Aptitudes.Poste;

                                    //Si le pays autorise les étrangers au sein des équipes
                                    //OU si le pays n'autorise pas les étrangers mais que le joueur recherché est du même pays que le championnat
                                    //Si le pays autorise les USA
                                    //OU si le pays n'autorise pas les USA mais que le joueur n'est pas USA
                                    //Si le joueur est dans la bonne zone de valeur, n'est pas trop blessé,
                                    //a les bonnes aptitudes et n'est pas à la retraite
                                    if ((autorise_etrangers || (!autorise_etrangers && id_championnat == joueur_ia.EtatCivil.Nationalite))
                                        && joueur_ia.Statut == 0
                                        && (autorise_usa || (!autorise_usa && joueur_ia.EtatCivil.Nationalite != 2))
                                        && (int)joueur_ia.Blesse <= 1 && joueur_ia.Aptitudes.Valeur >= valmin && joueur_ia.Aptitudes.Valeur <= valmax && ja[1] >= Poste[1] && ja[2] >= Poste[2] && ja[3] >= Poste[3] && ja[4] >= Poste[4] && ja[5] >= Poste[5] && joueur_ia.EtatCivil.Retraite == 0)
                                    {
                                        //vérifier si le joueur peut jouer en NBA
                                        if (!(Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false) == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NBA
                                            && (joueur_ia.EtatCivil.Nb_annee_nba <= 1 && !(joueur_ia.Aptitudes.Moyenne > 10) && q.Next(0, 4) != 1)))
                                        {
                                            idj = joueur_ia.EtatCivil.IdJoueur;
                                            stop = true;
                                        }
                                        else
                                        {
                                            idj2++;
                                            if (idj2 == liste_joueurs2.Count)
                                            {
                                                idj2 = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        idj2++;
                                        if (idj2 == liste_joueurs2.Count)
                                        {
                                            idj2 = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    idj2++;
                                    if (idj2 == liste_joueurs2.Count)
                                    {
                                        idj2 = 0;
                                    }
                                }
                            }
                            catch (Exception e) { Monitoring.Exception("Probleme pour trouver un joueurHasard libre,", e); }
                        }
                        nbIteration++;
                        //on va chercher des joueurs dont la valeur est moindre 
                        //(tout simplement parce que les gros joueurs ne se trouvent pas chez les promus)
                        valmin -= 364000;
                        valmax += 364000;
                    }
                }
                catch (Exception e)
                {
                    Monitoring.Exception("memoire_service, rechercherJoueurHasard 2,", e);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("memoire_service, RechercherJoueurHasardPourRecrutement,", e);
            }
            return idj;
        }

        public static bool EstCeQueJePeuxRecruterCeJoueur(Joueur jou, Equipe _me)
        {
            bool ok = true;
            try
            {
                int idc = 0;
                // The switch uses the team id, while the cases compare championship ids, so ids 44
                // and 71 are each used in both roles.
                switch (_me.IdEquipe)
                {
                    //Si l'équipe recherchée est TOILES GROUP :
                    //On autorise tous les joueurs sauf s'il appartient à l'équipe STARS GROUP
                    case 44:
                        if (Equipes_SVC.RechercherChampionnatIdFromEquipe(jou.EtatCivil.IdEquipe, false) == 71)
                            ok = false;
                        break;
                    // Si l'équipe recherchée est STARS GROUP :
                    // On autorise tous les joueurs sauf s'il appartient à l'équipe TOILES GROUP
                    case 71:
                        if (Equipes_SVC.RechercherChampionnatIdFromEquipe(jou.EtatCivil.IdEquipe, false) == 44)
                            ok = false;
                        break;
                    default:
                        int idc2 = Equipes_SVC.RechercherChampionnatIdFromEquipe(jou.EtatCivil.IdEquipe, false);
                        idc = idc2;
                        // Any other team may not take players whose team is in championship 44 or
                        // 71.
                        if (idc2 == 44 || idc == 71)
                            ok = false;
                        break;
                }

            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > " + MethodBase.GetCurrentMethod());
            }
            return ok;
        }

        /// <summary>
        /// Rechercher l'année de naissance d'un joueur.
        /// </summary>
        /// <param name="idj"></param>
        /// <param name="bdd"></param>
        /// <returns></returns>
        public static int RechercherAnneeNaissance(int idj, bool bdd)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherAnneeNaissance(idj);
            }
            return RechercherJoueurParId(idj, false).EtatCivil.AnneeNaissance;
        }

        /// <summary>
        /// Fonction à lancer pour initialiser les moyennes des joueurs à 0. Il ne peut pas y avoir de moyenne à 0 un jour d'avancement.
        /// </summary>
        public static void RechercherMoyenneFausses(SqlCeConnection connev)
        {
            try
            {
                //---> Rechercher les contrats qui ont fini.
                List<ContratJoueur> liste_contrats = Contrats_SVC.RechercherContratsFinis(Partie_Memoire.DateActuelle);

                for (int i = 0; i < liste_contrats.Count; i++)
                {
                    if (liste_contrats[i] != null)
                    {
                        // A contract is released when it is still pending (accepte 0) and its end
                        // date is today or already past; the grouping lets a pending contract with
                        // an earlier end date be caught on a later day even if the daily run was
                        // skipped.
                        if ((liste_contrats[i].fin_jour == Partie_Memoire.DateActuelle.Day) && (liste_contrats[i].fin_mois == Partie_Memoire.DateActuelle.Month) && (liste_contrats[i].fin_annee == Partie_Memoire.DateActuelle.Year) && (liste_contrats[i].accepte == 0) || (liste_contrats[i].accepte == 0 && new DateTime(liste_contrats[i].fin_annee, liste_contrats[i].fin_mois, liste_contrats[i].fin_jour) < Partie_Memoire.DateActuelle))
                        {
                            Contrats_SVC.LibererJoueur(liste_contrats[i].id_joueur, connev);
                            if (liste_contrats[i].id_equipe == Partie_Memoire.Equipe_id)
                                Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT"), MemoireLangue.Langue.GetStringFromResources("TITRE_MESSAGE_103").Replace("#j1", RechercherNomCourtJoueur(liste_contrats[i].id_joueur,false)), 103, "", liste_contrats[i].id_joueur, 0, 0, 0, 0, 0, 0, 0);
                        }
                    }
                }

                // Rechercher tous les joueurs, on y va un par un
                List<Joueur> liste_joueurs = RechercherTousLesJoueurs(false);
                // The progress bar gets one step per hundred players, for example 2540 players
                // give Math.Round(25.4) = 25 steps, matched by the i % 100 == 0 tick inside the
                // loop.
                frmSaisiesBoutons.PartieAvancement.InitialiseAvancement2(0,Convert.ToInt32(Math.Round(liste_joueurs.Count / 100d,0)));
                for (int i = 0; i < liste_joueurs.Count; i++)
                {
                    try
                    {
                        // Recherche des moyennes à 0
                        if (liste_joueurs[i].EtatCivil.Retraite == 0)
                        {
                            // A player average of 2 or less is treated as not computed and is
                            // recalculated before the day goes on.
                            if (liste_joueurs[i].Aptitudes.Moyenne <= 2)
                            {
                                liste_joueurs[i].CalculerMoyenneJoueur();
                            }


                            //---> Augmentation de l'âge
                            if (liste_joueurs[i].EtatCivil.JourNaissance == Partie_Memoire.DateActuelle.Day
                                && liste_joueurs[i].EtatCivil.MoisNaissance == Partie_Memoire.DateActuelle.Month)
                            {
                                // The age is raised in the database and then in memory so both
                                // stay in step; the birthday check compares only day and month, so
                                // it fires once a year on that date.
                                SqlCeCommand com_update_age = new SqlCeCommand("UPDATE DYN_joueur SET age=age+1 WHERE joueur_id=@joueur_id", connev);
                                com_update_age.Parameters.AddWithValue("@joueur_id", liste_joueurs[i].EtatCivil.IdJoueur);
                                com_update_age.ExecuteNonQuery();
                                com_update_age.Dispose();

                                //On met à jour la mémoire
                                liste_joueurs[i].EtatCivil.Age += 1;
                            }
                        }

                        if (i % 100 == 0)
                        {
                            frmSaisiesBoutons.PartieAvancement.Avancement2Plus1();
                        }
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception("Probleme pour rechercher les moyennes d'un joueur,", e);
                    }
                }
                //---> Vies des coachs.
                List<BPM2014_METIER.Coachs.Coach> coachs = Coachs_SVC.RechercherTousLesCoachs();

                for (int i = 0; i < coachs.Count; i++)
                {
                    try
                    {
                        //---> Age coach.
                        if (coachs[i].jour_naissance == Partie_Memoire.DateActuelle.Day)
                        {
                            if (coachs[i].mois_naissance == Partie_Memoire.DateActuelle.Month)
                            {
                                SqlCeCommand com_update_age = new SqlCeCommand("UPDATE DYN_coach SET age=age+1 WHERE id_coach=@id_coach", connev);
                                com_update_age.Parameters.AddWithValue("@id_coach", coachs[i].id_coach);
                                com_update_age.ExecuteNonQuery();
                                com_update_age.Dispose();
                                //On met à jour la mémoire
                                coachs[i].Age += 1;
                            }
                        }

                        //---> Fin contrat coach.
                        if (coachs[i].contrat != null)
                        {
                            // Same rule as for players: a pending coach contract ending today or
                            // earlier is closed, then the coach is released.
                            if ((coachs[i].contrat.fin_jour == Partie_Memoire.DateActuelle.Day) && (coachs[i].contrat.fin_mois == Partie_Memoire.DateActuelle.Month) && (coachs[i].contrat.fin_annee == Partie_Memoire.DateActuelle.Year) && (coachs[i].contrat.accepte == CONSTANTES.Contrats_CONSTANTES.TYPE_CONTRAT_EN_COURS) || (coachs[i].contrat.accepte == CONSTANTES.Contrats_CONSTANTES.TYPE_CONTRAT_EN_COURS && coachs[i].contrat.GetDateFinContrat() < Partie_Memoire.DateActuelle))
                            {
                                //---> Si c'est le coach id, on envoi un email.
                                if (coachs[i].id_coach == Partie_Memoire.Coach_id)
                                {
                                    // The email goes only to the human coach, and only when no
                                    // signed contract exists or the first signed one is with
                                    // another team, so a coach already re-signed with the same
                                    // team gets no message.
                                    if (Contrats_SVC.rechercherContratsSignesCoach(coachs[i].id_coach).Count == 0 || Contrats_SVC.rechercherContratsSignesCoach(coachs[i].id_coach)[0].id_equipe != coachs[i].equipe_id)
                                    {
                                        String controleur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                                        String sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_87");
                                        Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, controleur, sujet, 87, coachs[i].equipe_id, 0, 0, 0, 0, 0, 0, 0, 0);
                                    }
                                }

                                //---> On libère le coach.
                                Contrats_SVC.LibererCoach(coachs[i].id_coach, connev);
                            }
                        }
                        if (i % 100 == 0)
                        {
                            frmSaisiesBoutons.PartieAvancement.Avancement2Plus1();
                        }
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception("Probleme pour vérifier le contrat et l'age d'un coach,", e);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour verifier les moyennes fausses,", e);
            }
        }

        /// <summary>
        /// Rechercher la liste jouable des joueurs actif d'une équipe.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static List<int> RechercherJoueursIdEquipe(int idt, bool bdd = false)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherJoueursIdEquipe(idt);
            }
            return Equipes_SVC.RechercherEquipeParId(idt, false).Listej;
        }

        /// <summary>
        /// Rechercher la liste des joueurs d'une équipe.
        /// </summary>
        /// <param name="idt"></param>
        /// <returns></returns>
        public static List<Joueur> RechercherJoueursEquipe(int idt, bool bdd = false)
        {
            try
            {

                List<Joueur> liste_joueurs = new List<Joueur>();

                Equipe e = Equipes_SVC.RechercherEquipeParId(idt, false);
                
                for (int j = 0; j < e.Listej.Count; j++)
                {
                    liste_joueurs.Add(Joueurs_SVC.RechercherJoueurParId(e.Listej[j], false));
                }

                // Team 0 keeps its roster order; other teams are sorted from best average down.
                if (idt != 0)
                {
                    liste_joueurs.Sort(ComparaisonJoueurs.TrierJoueursParMoyenneDesc);
                }
                return liste_joueurs;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour rechercher les joueurs d'une équipe,", e);
                return new List<Joueur>();
            }
        }

        /// <summary>
        /// Rechercher les formes de tous les joueurs d'une équipe.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static List<JoueurMoral> RechercherJoueursEquipeForme(int idt, bool bdd)
        {
            try
            {

                List<JoueurMoral> retour = new List<JoueurMoral>();

                Equipe e = Equipes_SVC.RechercherEquipeParId(idt, false);
                for (int j = 0; j < e.Listej.Count;j++)
                {
                    retour.Add(Joueurs_SVC.RechercherJoueurParId(e.Listej[j], false).MoralJoueur);
                }
                return retour;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour rechercher les formes des joueurs d'une équipe,", e);
                return new List<JoueurMoral>();
            }
        }

        /// <summary>
        /// Rechercher les joueurs d'un pays.
        /// </summary>
        /// <param name="pays_id"></param>
        /// <returns></returns>
        public static List<Joueur> RechercherJoueurParPays(int pays_id)
        {
            List<Joueur> retour = new List<Joueur>();
            for (int i = 0; i < Joueurs_Memoire.ListeJoueurs.Count; i++)
            {
                if (Joueurs_Memoire.ListeJoueurs[i] != null)
                {
                    if (Joueurs_Memoire.ListeJoueurs[i].EtatCivil.Nationalite == pays_id)
                    {
                        retour.Add(Joueurs_Memoire.ListeJoueurs[i]);
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Rechercher la durée de la blessure du joueur.
        /// </summary>
        /// <param name="id_joueur"></param>
        /// <param name="bdd"></param>
        /// <returns></returns>
        public static int RechercherJoueurBlessure(int id_joueur, bool bdd)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherJoueurBlessure(id_joueur);
            }
            return RechercherJoueurParId(id_joueur, false).Blesse;
        }

        /// <summary>
        /// Rechercher l'id du nouveau joueur
        /// </summary>
        /// <returns></returns>
        public static int RechercherIdNouveauJoueur()
        {
            Joueurs_DAO jd = new Joueurs_DAO();
            return jd.RechercherIdNouveauJoueur();
        }

        /// <summary>
        /// Recherche des attributs du joueur.
        /// </summary>
        /// <param name="idj"></param>
        /// <param name="bdd"></param>
        /// <returns></returns>
        public static JoueurAttributs RechercherJoueurAttributs(int idj, bool bdd)
        {
            if (bdd)
            {
                // Both branches read from memory, so bdd has no effect here.
                return RechercherJoueurParId(idj, false).Attributs;
            }
            return RechercherJoueurParId(idj, false).Attributs;
        }

        /// <summary>
        /// Rechercher le championnat du joueur.
        /// </summary>
        /// <param name="id_joueur"></param>
        /// <param name="bdd"></param>
        /// <returns></returns>
        public static int RechercherChampionnatJoueur(int id_joueur, bool bdd)
        {
            if (bdd)
            {
                return Joueurs_DAO.RechercherChampionnatJoueur(id_joueur);
            }
            return Equipes_SVC.RechercherChampionnatIdFromEquipe(RechercherJoueurParId(id_joueur, false).EtatCivil.IdEquipe, false);
        }

        /// <summary>
        /// Recherche d'une equpe du joueur.
        /// </summary>
        /// <param name="idj"></param>
        /// <param name="bdd"></param>
        /// <returns></returns>
        public static Equipe RechercherJoueurEquipe(int idj, bool bdd)
        {
            int idt = RechercherEquipeIdJoueur(idj, bdd);
            return Equipes_SVC.RechercherEquipeParId(idt, bdd);
        }

        /// <summary>
        /// Ajouter une blessure à l'historique du joueur.
        /// </summary>
        /// <param name="idj"></param>
        /// <param name="dateTime"></param>
        /// <param name="duree"></param>
        /// <param name="type"></param>
        public static void AjouterBlessureHistorique(int idj, DateTime dateTime, int duree, int type)
        {
            Joueurs_DAO.AjouterBlessureHistorique(idj, dateTime, duree, type);
        }

        /// <summary>
        /// Ajouter un espoir pour une saison.
        /// On ajoute en base le joueur et on l'ajoute dans la liste des joueurs.
        /// </summary>
        /// <param name="mje">le joueur à ajouter</param>
        public static void AjouterEspoir(DYN_joueur mje)
        {
            try
            {
                //--> Récupérer le nouvel id DYN_joueur
                int new_id = RechercherIdNouveauJoueur();
                mje.joueur_id = new_id;
                // If no new id can be obtained (0 or less), nothing is written and the prospect is
                // dropped without error.
                if (new_id > 0)
                {
                    //--> Ajouter un joueur en base
                    Joueurs_DAO.AjouterJoueur(mje);

                    //--> Mettre ce joueur dans la liste des joueurs
                    Joueur jtemp = InstancierJoueur(new Joueur(mje, Partie_Memoire.DateActuelle));
                    Joueurs_Memoire.ListeJoueurs.Add(jtemp);
                    Joueurs_Memoire.CorrespondanceIdJoueurs.Remove(jtemp.EtatCivil.IdJoueur);
                    Joueurs_Memoire.CorrespondanceIdJoueurs.Add(jtemp.EtatCivil.IdJoueur, Joueurs_Memoire.ListeJoueurs.Count - 1);

                    //--> Mettre ce joueur dans l'equipe
                    MemoireService.AjouterEspoirDansEquipe(jtemp.EtatCivil.IdEquipe, jtemp.EtatCivil.IdJoueur);
                    
                    //--> Mettre à jour la forme du joueur
                    Forme_SVC.UpdateFormeJoueur(jtemp.EtatCivil.IdJoueur, 25, Partie_Memoire.DateActuelle, true);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > Ajouter Espoir");
            }
        }

        /// <summary>
        /// Ajouter les stats des joueurs moyennes.
        /// </summary>
        /// <param name="dYN_stat_equipe_moyenne"></param>
        public static void AjouterStatsJoueurMoyenne(DYN_stat_archives dYN_stat_equipe_moyenne, bool save_changes)
        {
            Joueurs_DAO.AjouterStatJoueurMoyenne(dYN_stat_equipe_moyenne, save_changes);
        }

        public static void UpdateStatsJoueurMoyenne(DYN_stat_archives dYN_stat_equipe_moyenne, bool save_changes)
        {
            Joueurs_DAO.UpdateStatJoueurMoyenne(dYN_stat_equipe_moyenne,save_changes);
        }
        #region Sets / Modification
        /// <summary>
        /// On calcul la moyenne du joueur via le service de calculs au lieu du bloc notes.
        /// </summary>
        /// <param name="idj"></param>
        public static void CalculerMoyenneDuJoueur(int idj, bool bdd)
        {
            Joueur jou = RechercherJoueurParId(idj, bdd);
            jou.CalculerMoyenneJoueur();
            Joueurs_DAO.UpdateMoyenneJoueur(jou.EtatCivil.IdJoueur, jou.Aptitudes.Moyenne, Convert.ToInt32(jou.Aptitudes.Valeur));
        }

        /// <summary>
        /// Update de tous les attributs du joueur.
        /// </summary>
        /// <param name="memoire_joueur"></param>
        /// <param name="save_changes"></param>
        public static void UpdateTousLesAttributsDuJoueur(JoueurAttributs memoire_joueur, bool save_changes)
        {
            Joueurs_DAO jd = new Joueurs_DAO();
            jd.UpdateTousLesAttributsDuJoueur(memoire_joueur, save_changes);
            memoire_joueur.IsModified = false;
        }

        /// <summary>
        /// Update du statut du joueur.
        /// </summary>
        /// <param name="id_joueur">L'id du joueur.</param>
        /// <param name="nouveau_statut">Le nouveau statut du joueur.</param>
        public static void UpdateStatutJoueur(int id_joueur, int nouveau_statut)
        {
            Joueurs_DAO.UpdateStatutJoueur(id_joueur, nouveau_statut);
        }

        /// <summary>
        /// Update de l'id de l'équipe du joueur.
        /// </summary>
        /// <param name="idj"></param>
        /// <param name="nouvelle_equipe"></param>
        public static void UpdateTeamId(int idj, int nouvelle_equipe)
        {
            Joueurs_DAO.UpdateTeamId(idj, nouvelle_equipe);
            RechercherJoueurParId(idj, false).EtatCivil.IdEquipe = nouvelle_equipe;
            // The player is looked up twice after the database write; a player not in memory makes
            // this throw after the database has already changed.
            RechercherJoueurParId(idj, false).AffichageNotes.IdEquipe = nouvelle_equipe;
        }


        /// <summary>
        ///  Ajouter une année NBA au joueur. S'il n'avait jamais faut une année NBA, il a maintenant jouer une année NBA.
        /// </summary>
        /// <param name="idt"></param>
        public static void AjouterAnneesNBA(int idt)
        {
            Joueurs_DAO.AjouterAnneesNBA(idt);
        }

        /// <summary>
        /// Libérer les joueurs après relegation.
        /// </summary>
        /// <param name="idt"></param>
        public static void LibererJoueursApresRelegation(int idt)
        {
            List<ContratJoueur> liste_contrats = Contrats_SVC.RechercherContratsEquipe(idt);
            for (int i = 0; i < liste_contrats.Count; i++)
            {
                if (liste_contrats[i] != null && liste_contrats[i].accepte == CONSTANTES.Contrats_CONSTANTES.TYPE_CONTRAT_EN_COURS && liste_contrats[i].liberation_relegation == 1)
                {
                    Contrats_SVC.LibererJoueur(liste_contrats[i].id_joueur, null);
                }
            }
        }
        #endregion


        /// <summary>
        /// Permet de partir à la retraite
        /// </summary>
        /// <param name="idj"></param>
        public static void MettreEnRetraite(int idj)
        {
            try
            {
                //On libère le contrat
                Contrats_SVC.LibererJoueur(idj, null);
                //On libère de l'équipe
                Equipes_Memoire.ListeEquipe[0].Listej.Remove(idj);
                //on le met à la retraite
                Joueurs_DAO.UpdateRetraiteJoueur(idj, false);
                //on archive le contrat
                Contrats_SVC.ArchiverContratJoueur(idj, Partie_Memoire.DateActuelle, false);
                //on archive tous les contrats du joueur
                Contrats_SVC.ArchiverTousLesContratsDuJoueur(idj, false);
                //libérer la place dans la liste des joueurs en mémoire
                Joueurs_Memoire.ListeJoueurs[(int)Joueurs_Memoire.CorrespondanceIdJoueurs[idj]] = null;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre un joueur en retraite,", e);
            }
        }

        /// <summary>
        /// Lister tous les joueurs de plus de 30 ans un par un et les mettre à la retraite selon le hasard.
        /// </summary>
        public static void ListerLesRetraites()
        {
            //on génère un hasard
            Random q = new Random((int)DateTime.Now.Ticks);
            for (int i = 0; i < Joueurs_Memoire.ListeJoueurs.Count; i++)
            {
                if (Joueurs_Memoire.ListeJoueurs[i] != null && Joueurs_Memoire.ListeJoueurs[i].EtatCivil.Age > 30)
                {
                    //on recherche la moyenne du joueur
                    double moyenne_joueur = Joueurs_Memoire.ListeJoueurs[i].Aptitudes.Moyenne;
                    //on recherche l'age du joueur
                    int age_joueur = Joueurs_Memoire.ListeJoueurs[i].EtatCivil.Age;
                    //--> calcul risque de partir a la retraite
                    int risque_depart = Convert.ToInt32(moyenne_joueur) + (42 - age_joueur);
                    int hasardretarde = 7;
                    if (risque_depart > 1)
                    {
                        //--> le hasard va s'occuper de la suite des évènements
                        hasardretarde = q.Next(0, risque_depart);
                    }
                    // A risk of 1 or less means retirement without a draw; otherwise the first
                    // draw must be below 7.
                    if (hasardretarde < 7 || risque_depart <= 1)
                    {
                        //--> petite double vérification pour vraiment partir à la retraite (logique juste)
                        int hasardretarde2 = 7;
                        if (risque_depart > 1)
                        {
                            hasardretarde2 = q.Next(0, risque_depart);
                        }
                        //--> il a vraiment choisi de partir à la retraite
                        if (hasardretarde2 < 10 || risque_depart <= 1)
                        {
                            try
                            {
                                int idj = Joueurs_Memoire.ListeJoueurs[i].EtatCivil.IdJoueur;
                                MettreEnRetraite(idj);
                            }
                            catch (Exception e) { Monitoring.Exception("Probleme de retraite", e); }
                        }
                    }
                }
            }
            //---> Update des retraites.
            Connexion_Bdd.SaveChangesCurrent();
        }

        /// <summary>
        /// Affiche une valeur au joueur en dollars/millions.
        /// </summary>
        /// <param name="Valeur">Valeur du joueur.</param>
        /// <returns>La valeur du joueur en dollars/millions.</returns>
        public static String AfficherValeur(long Valeur)
        {
            String NouvelleValeur = "";
            long reste;

            // The value is first converted to the display currency, then scaled.
            Valeur = Convert.ToInt64(Calculs.Devise(Valeur, 0)); // Devise

            // Millions
            if ((Valeur / 1000000) >= 1)
            {
                // Millions keep two decimals with a point as separator, for example 2345678 gives
                // "2.35" followed by the million label.
                double VMILLIONS = Valeur / 1000000.0;
                    NouvelleValeur = Math.Round(VMILLIONS,2).ToString();
                    NouvelleValeur = NouvelleValeur.Replace(",", ".");
                NouvelleValeur = NouvelleValeur + " " + MemoireLangue.Langue.GetStringFromResources("MILLION"); ;
            }
            // Milliers
            else if ((Valeur / 1000) >= 1)
            {
                // Valeur / 1000 is integer division, so thousands are cut, not rounded, for
                // example 45999 gives 45.
                reste =  Convert.ToInt64(Math.Round((double)(Valeur / 1000),1)); 
                NouvelleValeur = NouvelleValeur + reste + " " + MemoireLangue.Langue.GetStringFromResources("MILLIER"); ;
            }
            else
            {
                NouvelleValeur = Valeur.ToString();
            }
            return NouvelleValeur;
        }

        /// <summary>
        /// GEt poste string.
        /// </summary>
        /// <param name="ja"></param>
        /// <returns></returns>
        public static String GetPosteString(JoueurAptitudes ja)
        {
            String poste = "";
            int ancienPoste = 0;
            // Each position with an aptitude of 80 or more is added in the order point guard,
            // guard, forward, inside, center, joined by "/"; with none, the result is empty.
            if (ja.Aptitude_meneur >= 80)
             {  poste = MemoireLangue.Langue.GetStringFromResources("ABREV_MENEUR");
                ancienPoste = 1;
             }
             if (ja.Aptitude_arriere >= 80)
             {
                 String trait = "";
                 if (ancienPoste == 1)
                     trait = "/";
                 poste = poste + trait + MemoireLangue.Langue.GetStringFromResources("ABREV_ARRIERE");
                 ancienPoste = 1;
             }
             if (ja.Aptitude_ailier >= 80)
             {
                 String trait = "";
                 if (ancienPoste == 1)
                     trait = "/";
                 poste = poste + trait + MemoireLangue.Langue.GetStringFromResources("ABREV_AILIER");
                 ancienPoste = 1;
             }
             if (ja.Aptitude_interieur >= 80)
             {
                 String trait = "";
                 if (ancienPoste == 1)
                     trait = "/";
                 poste = poste + trait + MemoireLangue.Langue.GetStringFromResources("ABREV_INTERIEUR");
                 ancienPoste = 1;
             }
             if (ja.Aptitude_pivot >= 80)
             {
                 String trait = "";
                 if (ancienPoste == 1)
                     trait = "/";
                 poste = poste + trait + MemoireLangue.Langue.GetStringFromResources("ABREV_PIVOT");
                 ancienPoste = 1;
             }
            return poste;
        }

        /// <summary>
        /// Getposte textuel string.
        /// </summary>
        /// <param name="ja"></param>
        /// <param name="sexe"></param>
        /// <returns></returns>
        public static String GetPosteTextuelString(JoueurAptitudes ja, int sexe)
        {
            String sortie_sexe = "";
            // Sexe 1 selects the resource keys that end in "_1"; any other value uses the base
            // keys.
            if (sexe == 1)
            { sortie_sexe = "_1"; }
            String poste = "";
            int ancienPoste = 0;
            if (ja.Aptitude_meneur >= 80)
            {
                poste = MemoireLangue.Langue.GetStringFromResources("POSTE_MENEUR" + sortie_sexe);
                ancienPoste = 1;
            }
            if (ja.Aptitude_arriere >= 80)
            {
                String trait = "";
                if (ancienPoste == 1)
                    trait = "/";
                poste = poste + trait + MemoireLangue.Langue.GetStringFromResources("POSTE_ARRIERE" + sortie_sexe);
                ancienPoste = 1;
            }
            if (ja.Aptitude_ailier >= 80)
            {
                String trait = "";
                if (ancienPoste == 1)
                    trait = "/";
                poste = poste + trait + MemoireLangue.Langue.GetStringFromResources("POSTE_AILIER" + sortie_sexe);
                ancienPoste = 1;
            }
            if (ja.Aptitude_interieur >= 80)
            {
                String trait = "";
                if (ancienPoste == 1)
                    trait = "/";
                poste = poste + trait + MemoireLangue.Langue.GetStringFromResources("POSTE_INTERIEUR" + sortie_sexe);
                ancienPoste = 1;
            }
            if (ja.Aptitude_pivot >= 80)
            {
                String trait = "";
                if (ancienPoste == 1)
                    trait = "/";
                poste = poste + trait + MemoireLangue.Langue.GetStringFromResources("POSTE_PIVOT" + sortie_sexe);
                ancienPoste = 1;
            }
            return poste;
        }

        /// <summary>
        /// GEt taille string.
        /// </summary>
        /// <param name="taille"></param>
        /// <returns></returns>
        public static String GetTailleString(int taille)
        {
            return taille + " " + MemoireLangue.Langue.GetStringFromResources("CM");
        }

        /// <summary>
        /// Rechercher le lien de la photo du joueur.
        /// </summary>
        /// <param name="idj"></param>
        /// <returns></returns>
        public static String RechercherLienPhoto(int idj)
        {
            // The photo is looked up next to the executable as <id>.bmp; when missing,
            // no_photo.bmp is returned without checking that it exists.
            String lien_retour = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\photos\\" + idj + ".bmp";
            if (File.Exists(lien_retour))
            {
                return lien_retour;
            }
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\photos\\no_photo.bmp";
        }
    }

}

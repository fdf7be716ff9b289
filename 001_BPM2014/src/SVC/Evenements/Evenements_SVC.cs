using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using BPM2014.DAO;
using BPM2014.DOMAINES;
using BPM2014.Metier.Evenements;
using BPM2014.SVC.Championnats;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using Memoire.Partie;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014.SVC
{
    /// <summary>
    /// Evénements programmés du jeu (DYN_evenement, gardés en mémoire dans
    /// MemoireService.ListeEvenements) et travaux du jour et de fin de saison.
    /// </summary>
    public class Evenements_SVC
    {
        private const string nomClasse = "Evenements_SVC";

        #region Evénements

        /// <summary>
        /// Crée un événement : id 0 le fait insérer par Persist, qui lui donne son id, puis il est
        /// ajouté à la liste en mémoire où le jour suivant le trouve.
        /// </summary>
        public static void AjouterEvenement(int id, int date_jour, int date_mois, int date_annee, FonctionEvenement fonction, int arg_id = 0, int arg_id2 = 0, int arg_id3 = 0, int arg_id4 = 0, int arg_id5 = 0, int arg_id6 = 0, int arg_id7 = 0, int arg_id8 = 0, int arg_id9 = 0, string arg_id10 = "")
        {
            try
            {
                Evenement ev = new Evenement(id, date_jour, date_mois, date_annee, fonction, arg_id, arg_id2, arg_id3, arg_id4, arg_id5, arg_id6, arg_id7, arg_id8, arg_id9, arg_id10);
                ev.Persist(null);
                if (MemoireService.ListeEvenements != null)
                {
                    lock (MemoireService.ListeEvenements)
                    {
                        MemoireService.ListeEvenements.Add(ev);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > AjouterEvenement");
            }
        }

        /// <summary>
        /// Supprime l'événement de la base et de la liste en mémoire.
        /// </summary>
        public static void SupprimerEvenement(Evenement ev)
        {
            try
            {
                new Evenements_DAO().SupprimerEvenement(ev);
                if (MemoireService.ListeEvenements != null)
                {
                    lock (MemoireService.ListeEvenements)
                    {
                        MemoireService.ListeEvenements.Remove(ev);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > SupprimerEvenement");
            }
        }

        /// <summary>
        /// Supprime les événements datés avant date, en base et en mémoire.
        /// </summary>
        public static void SupprimerEvenements(DateTime date)
        {
            try
            {
                new Evenements_DAO().SupprimerEvenements(date);
                if (MemoireService.ListeEvenements != null)
                {
                    lock (MemoireService.ListeEvenements)
                    {
                        MemoireService.ListeEvenements.RemoveAll(e => new DateTime(e.Date_annee, e.Date_mois, e.Date_jour) < date);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > SupprimerEvenements");
            }
        }

        /// <summary>
        /// Lance l'événement du jour : sa fonction (trouvée par son nom dans DYN_evenement) fait
        /// le travail avec ses arguments et la connexion du jour.
        /// </summary>
        public static void GererJourSuivant(SqlCeConnection connev, Evenement ev)
        {
            try
            {
                if (ev == null || ev.Fonction == null)
                    return;
                ReqEvenement req = new ReqEvenement();
                req.Evenement = ev;
                req.SqlCeConnection = connev;
                RepEvenement rep = ev.Fonction.Start(req);
                if (rep != null && !rep.EvenementDerouleAvecSucces)
                    Monitoring.Error("Evenement non deroule : " + ev.Fonction.Nom, nomClasse + " > GererJourSuivant");
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > GererJourSuivant fct=" + (ev != null && ev.Fonction != null ? ev.Fonction.Nom : ""));
            }
        }

        /// <summary>
        /// Vrai si l'équipe est déjà dans la liste des équipes retenues.
        /// </summary>
        public static bool IsEquipePresente(List<int> equipes, int idt)
        {
            return equipes != null && equipes.Contains(idt);
        }

        #endregion

        #region Calendrier

        /// <summary>
        /// Evénement 'calendrier' : crée les calendriers de la saison de chaque championnat pro
        /// (avec celui de ses espoirs), des coupes d'Europe présentes et des coupes nationales,
        /// puis reporte l'événement à l'année suivante.
        /// </summary>
        public static void creer_calendrier(SqlCeConnection connev)
        {
            bool fermer = false;
            try
            {
                if (connev == null)
                {
                    connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                    fermer = true;
                }
                foreach (Championnat c in Championnats_SVC.GetAllChampPro(false))
                {
                    Championnats_SVC.CreerCalendrier(c.id);
                }
                foreach (int id in new int[] { 47, 49, 50 })
                {
                    if (Championnats_SVC.RechercherChampionnatParId(id, false) != null)
                        Championnats_SVC.CreerCalendrier(id);
                }
                Championnats.Coupe_SVC.CreerCoupesNationales(connev);
                Evenement.changerAnneeCalendrier(Partie_Memoire.DateActuelle.Year + 1, connev);
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > creer_calendrier");
            }
            finally
            {
                if (fermer)
                    connev.Close();
            }
        }

        #endregion

        #region Partie

        public static void creerPartieFin()
        {
        }

        public static void DefinirObjectifs(SqlCeConnection connev, int objectivite_managers)
        {
        }

        public static void AjouterLesClassementsNonJouables()
        {
        }

        #endregion

        #region Transferts et observation

        public static void ChoisirPret(int id, int idj, SqlCeConnection connev)
        {
        }

        public static void ChoisirTransfert(int id, int idj, SqlCeConnection connev)
        {
        }

        public static void Nouveau_rapport_observation(SqlCeConnection connev, int id_observation, int idj, int niveau)
        {
        }

        public static void Fin_Rapport_observation(SqlCeConnection connev, int id_observation, int idj)
        {
        }

        public static void Rapport_Fin_espoir(SqlCeConnection connev, int idj)
        {
        }

        #endregion

        #region Jour et saison

        public static void GestionForme(SqlCeConnection connev)
        {
        }

        /// <summary>
        /// 29 juin : les matchs de la saison qui s'achève sont archivés.
        /// </summary>
        public static void ArchiverMatchs(SqlCeConnection connev)
        {
            try
            {
                foreach (CalendrierMatch cm in Calendrier_SVC.RechercherMatchAArchiver())
                {
                    Calendrier_SVC.ArchiverMatch(cm.match_id, false);
                }
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > ArchiverMatchs");
            }
        }

        public static void FaireBanque(DateTime date, SqlCeConnection connev)
        {
        }

        public static void MailRenouvellementStaff(SqlCeConnection connev)
        {
        }

        public static void Retraites()
        {
        }

        public static void RenouvelerStaff(SqlCeConnection connev)
        {
        }

        public static void MonteeDescente(SqlCeConnection connev)
        {
        }

        public static void FinirObjectifsSaison(SqlCeConnection connev)
        {
        }

        public static void AjouterStatsMoyennes(SqlCeConnection connev)
        {
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using BPM2014.DAO;
using BPM2014.Metier.Evenements;
using BPM2014.SVC.Championnats;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using Memoire.Partie;
using Transverse.Helper;
using WELVIVO;
using CONSTANTES.Championnats;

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
                ModifierListeEnMemoire(l => l.Add(ev));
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
                ModifierListeEnMemoire(l => l.Remove(ev));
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
                ModifierListeEnMemoire(l => l.RemoveAll(e => new DateTime(e.Date_annee, e.Date_mois, e.Date_jour) < date.Date));
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > SupprimerEvenements");
            }
        }

        /// <summary>
        /// La liste des événements en mémoire, quand elle est chargée, est modifiée sous son verrou.
        /// </summary>
        private static void ModifierListeEnMemoire(Action<List<Evenement>> modification)
        {
            if (MemoireService.ListeEvenements == null)
                return;
            lock (MemoireService.ListeEvenements)
            {
                modification(MemoireService.ListeEvenements);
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
        /// Evénement 'calendrier' : remet à zéro le classement de chaque championnat pro (et de
        /// ses espoirs) et crée les calendriers de la saison de chacun (avec celui de ses espoirs),
        /// des coupes d'Europe présentes (après leurs qualifiés ; l'Eurocup avec la saison régulière
        /// de l'Euroleague) et des coupes nationales, puis reporte l'événement à l'année suivante.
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
                    CreerClassement(connev, c.id, true);
                    if (c.IdChampionnatEspoir > 0)
                        CreerClassement(connev, c.IdChampionnatEspoir, true);
                    Championnats_SVC.CreerCalendrier(c.id);
                }
                QualifierCoupesEurope(connev);
                foreach (int id in new int[] { Championnats_CONSTANTES.ID_EUROLEAGUE, Championnats_CONSTANTES.ID_EUROCHALLENGE })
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

        /// <summary>
        /// Qualifiés des coupes d'Europe de la saison qui commence, s'ils ne sont pas encore écrits
        /// (ceux de la première saison viennent de la partie). L'Euroleague garde ses équipes,
        /// moins les perdantes de son tour préliminaire, que l'Eurocup a prises ; les lignes des
        /// saisons passées partent (finances, staff et réunion comptent celles d'une équipe : une,
        /// elle joue une coupe). Puis l'Euroleague prend 7 entrants, pour que son tour préliminaire
        /// de 8 en envoie 7 à l'Eurocup : les mieux classés de la saison finie dans les championnats
        /// que lit l'Eurocup, dans son ordre et selon ses places, qui ne sont dans aucune coupe.
        /// Puis l'Eurocup (ses 25 autres) et l'Eurochallenge prennent les leurs dans les
        /// classements finals de la saison finie, sans les équipes des autres coupes (listes en
        /// mémoire, vidées pour la nouvelle saison).
        /// </summary>
        public static void QualifierCoupesEurope(SqlCeConnection connev)
        {
            int annee = Partie_Memoire.DateActuelle.Year;
            Championnat euroleague = Championnats_SVC.RechercherChampionnatParId(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROLEAGUE, false);
            if (euroleague == null || Scalaire(connev, "SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE annee=@idt", annee) > 0)
                return;
            SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_qualifie_coupe_europe SET prelim=0, annee=@annee " +
                "WHERE coupe_id=@euroleague AND annee=@avant AND id_equipe NOT IN (SELECT id_equipe FROM DYN_qualifie_coupe_europe WHERE coupe_id=@eurocup AND annee=@avant)", connev);
            cmd.Parameters.AddWithValue("@annee", annee);
            cmd.Parameters.AddWithValue("@avant", annee - 1);
            cmd.Parameters.AddWithValue("@euroleague", euroleague.id);
            cmd.Parameters.AddWithValue("@eurocup", CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            cmd = new SqlCeCommand("DELETE FROM DYN_qualifie_coupe_europe WHERE annee<@annee", connev);
            cmd.Parameters.AddWithValue("@annee", annee);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            euroleague.RemplirListeEquipe(connev, annee);
            foreach (int id in new int[] { CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCHALLENGE })
            {
                if (Championnats_SVC.RechercherChampionnatParId(id, false) != null)
                    Championnats_SVC.RechercherChampionnatParId(id, false).ClearListeEquipe();
            }
            DOMAINES.Championnats.Eurocup_DOMAINE.GetQualifiesSREurocup(connev, null, euroleague.id, CONSTANTES.Championnats.Euroleague_CONSTANTES.NB_EQUIPE_PRELIM - 1);
            DOMAINES.Championnats.Eurocup_DOMAINE.GetQualifiesSREurocup(connev, null);
            DOMAINES.Championnats.Eurochallenge_DOMAINE.GetQualifiesSREurochallenge(connev, null);
        }

        #endregion

        #region Partie

        /// <summary>
        /// Fin de la création d'une partie (base déjà élaguée) : chaque équipe de chaque
        /// championnat reçoit sa ligne de classement s'il lui en manque une, pour que classements
        /// et fins de match trouvent leur ligne.
        /// </summary>
        public static void creerPartieFin()
        {
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                List<int> ligues = new List<int>();
                SqlCeCommand cmd = new SqlCeCommand("SELECT id FROM DYN_championnat", connev);
                IDataReader r = cmd.ExecuteReader();
                while (r.Read())
                    ligues.Add(Convert.ToInt32(r["id"]));
                r.Dispose();
                cmd.Dispose();
                foreach (int idl in ligues)
                    CreerClassement(connev, idl, false);
                connev.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > creerPartieFin");
            }
        }

        /// <summary>
        /// Objectifs de championnat de chaque équipe pro : la place que lui donne son budget dans
        /// son championnat (1 + le nombre d'équipes plus riches). Plus objectivite_managers dépasse
        /// 1, plus les dirigeants peuvent viser haut (jusqu'à objectivite_managers - 1 places).
        /// </summary>
        public static void DefinirObjectifs(SqlCeConnection connev, int objectivite_managers)
        {
            try
            {
                Random rnd = new Random();
                // Every pro league, as GetAllChampPro(false) lists them, without its reading of the main
                // window's LigueJoueur (a WPF window's static, which only a list of playable leagues needs).
                foreach (Championnat c in Championnats_SVC.GetAllChamp(false).FindAll(l => l.IsChampionnatPro))
                {
                    foreach (BPM2014_METIER.Equipes.Equipe e in Equipes.Equipes_SVC.RechercherEquipeParChampionnat(c.id, false))
                    {
                        if (e == null)
                            continue;
                        int place = 1 + Equipes.Equipes_SVC.RechercherCountMeilleurBudget(c.id, e.IdEquipe);
                        if (objectivite_managers > 1)
                            place = Math.Max(1, place - rnd.Next(0, objectivite_managers));
                        Equipes.Objectifs_SVC.SupprimerObjectifs(e.IdEquipe, connev);
                        BPM2014_METIER.Equipes.Objectif o = new BPM2014_METIER.Equipes.Objectif(e, place, 1, place, 1);
                        o.Persist(connev);
                        e.Objectifs = o;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > DefinirObjectifs");
            }
        }

        /// <summary>
        /// Evénement 'ajouterLesClassementsNonJouables' : les championnats pros non joués (simulés
        /// rapidement) reçoivent les lignes de classement qui leur manquent.
        /// </summary>
        public static void AjouterLesClassementsNonJouables()
        {
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                foreach (Championnat c in Championnats_SVC.RechercherTousLesChampionnatsProsNonJouables())
                    CreerClassement(connev, c.id, false);
                connev.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > AjouterLesClassementsNonJouables");
            }
        }

        /// <summary>
        /// Une ligne DYN_classement par équipe du championnat : ajoutée si elle manque ; avec
        /// remettreAZero, celles qui existent repartent de zéro (nouvelle saison).
        /// </summary>
        private static void CreerClassement(SqlCeConnection connev, int idl, bool remettreAZero)
        {
            List<int> equipes = new List<int>();
            SqlCeCommand cmd = new SqlCeCommand("SELECT id_equipe FROM DYN_equipe WHERE championnat_id=@idl ORDER BY id_equipe", connev);
            cmd.Parameters.AddWithValue("@idl", idl);
            IDataReader r = cmd.ExecuteReader();
            while (r.Read())
                equipes.Add(Convert.ToInt32(r["id_equipe"]));
            r.Dispose();
            cmd.Dispose();

            if (remettreAZero)
            {
                cmd = new SqlCeCommand("DELETE FROM DYN_classement WHERE id_champ=@idl", connev);
                cmd.Parameters.AddWithValue("@idl", idl);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            for (int i = 0; i < equipes.Count; i++)
            {
                cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_classement WHERE id_equipe=@idt AND id_champ=@idl", connev);
                cmd.Parameters.AddWithValue("@idt", equipes[i]);
                cmd.Parameters.AddWithValue("@idl", idl);
                bool existe = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                cmd.Dispose();
                if (existe)
                    continue;
                cmd = new SqlCeCommand("INSERT INTO DYN_classement (id_equipe, id_champ, position, victoire, defaite, points) VALUES (@idt, @idl, @pos, 0, 0, 0)", connev);
                cmd.Parameters.AddWithValue("@idt", equipes[i]);
                cmd.Parameters.AddWithValue("@idl", idl);
                cmd.Parameters.AddWithValue("@pos", i + 1);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
        }

        #endregion

        #region Transferts et observation

        /// <summary>
        /// Evénement 'choisir_pret' : le club qui a le joueur (géré par l'ordinateur) répond à
        /// l'offre de prêt. Il prête un joueur qui n'est pas au-dessus de la moyenne de son équipe ;
        /// sinon il refuse, et le club du joueur qui avait fait l'offre en est averti.
        /// </summary>
        public static void ChoisirPret(int id_pret, int idj, SqlCeConnection connev)
        {
            try
            {
                PretService ps = new PretService(connev, id_pret);
                if (ps.IdJoueur == 0)
                    return;
                if (Joueurs.Joueurs_SVC.RechercherJoueurMoyenne(idj, false) <= Equipes.Equipes_SVC.RechercherMoyenneEquipe(ps.IdtReception, false))
                {
                    PretService.AccepterPretUser(connev, id_pret);
                }
                else if (ps.IdtEmission == Partie_Memoire.Equipe_id)
                {
                    PretService.DateButoireReponsePret(id_pret, idj, ps.IdtReception, connev);
                }
                else
                {
                    PretService.RefuserPretUser(connev, id_pret);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > ChoisirPret");
            }
        }

        /// <summary>
        /// Evénement 'choisir_transfert' : le club qui a le joueur (géré par l'ordinateur) accepte
        /// une offre au moins égale à la valeur du joueur, et refuse les autres (le club du joueur
        /// qui avait fait l'offre en est averti).
        /// </summary>
        public static void ChoisirTransfert(int id_transfert, int idj, SqlCeConnection connev)
        {
            try
            {
                TransfertsService ts = new TransfertsService(connev, id_transfert);
                if (ts.IdJoueur == 0)
                    return;
                BPM2014_METIER.Joueurs.Joueur joueur = Joueurs.Joueurs_SVC.RechercherJoueurParId(idj, false);
                if (ts.montant >= joueur.Aptitudes.Valeur)
                {
                    TransfertsService.AccepterTransfert(ts, connev, joueur);
                }
                else if (ts.IdtEmission == Partie_Memoire.Equipe_id)
                {
                    TransfertsService.DateButoireReponseTransfert(id_transfert, idj, ts.IdtReception, connev);
                }
                else
                {
                    TransfertsService.RefuserTransfertUser(connev, id_transfert);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > ChoisirTransfert");
            }
        }

        /// <summary>
        /// Evénement 'nouveau_rapport_observation' : le rapport daté de ce jour (écrit à l'envoi de
        /// l'observateur) devient lisible ; le joueur en est averti si l'observation court encore.
        /// </summary>
        public static void Nouveau_rapport_observation(SqlCeConnection connev, int id_observation, int idj, int niveau)
        {
            try
            {
                if (ObservationEnCours(connev, id_observation))
                    EnvoyerMailObservation("OBSERVER_RAPPORT", idj);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > Nouveau_rapport_observation");
            }
        }

        /// <summary>
        /// Evénement 'fin_rapport_observation' : l'observation est finie (fin=1), l'observateur
        /// redevient libre.
        /// </summary>
        public static void Fin_Rapport_observation(SqlCeConnection connev, int id_observation, int idj)
        {
            try
            {
                if (!ObservationEnCours(connev, id_observation))
                    return;
                SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_observer SET fin=1 WHERE id=@id", connev);
                cmd.Parameters.AddWithValue("@id", id_observation);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                EnvoyerMailObservation("ESPOIR_FIN_RAPPORT", idj);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > Fin_Rapport_observation");
            }
        }

        /// <summary>
        /// Evénement 'rapport_espoir_fin' : le rapport sur l'espoir est fini (fini=1) et s'affiche
        /// dans la liste des rapports d'espoirs.
        /// </summary>
        public static void Rapport_Fin_espoir(SqlCeConnection connev, int idj)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_rapport_espoir SET fini=1 WHERE id_espoir=@idj", connev);
                cmd.Parameters.AddWithValue("@idj", idj);
                if (cmd.ExecuteNonQuery() > 0)
                    EnvoyerMailObservation("ESPOIR_FIN_RAPPORT", idj);
                cmd.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > Rapport_Fin_espoir");
            }
        }

        private static bool ObservationEnCours(SqlCeConnection connev, int id_observation)
        {
            return Scalaire(connev, "SELECT COUNT(*) FROM DYN_observer WHERE id=@idt AND fin=0", id_observation) > 0;
        }

        /// <summary>
        /// Message simple (type 1) du dirigeant, avec le joueur concerné en information.
        /// </summary>
        private static void EnvoyerMailObservation(string cle, int idj)
        {
            string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
            string sujet = MemoireLangue.Langue.GetStringFromResources(cle) + " : " + Joueurs.Joueurs_SVC.RechercherNomJoueur(idj, false);
            Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, auteur, sujet, 1, idj);
        }

        #endregion

        #region Jour et saison

        /// <summary>
        /// Chaque jour, chaque joueur récupère : son moral (griefs), sa forme de quelques points
        /// jusqu'à 100, et les fatigues dont la durée est passée s'effacent.
        /// </summary>
        public static void GestionForme(SqlCeConnection connev)
        {
            try
            {
                if (Memoire.Joueurs.Joueurs_Memoire.ListeJoueurs == null)
                    return;
                foreach (BPM2014_METIER.Joueurs.Joueur jou in Memoire.Joueurs.Joueurs_Memoire.ListeJoueurs.ToList())
                {
                    if (jou == null)
                        continue;
                    Joueurs.Moral_SVC.RecupererMoralQuotidien(jou);
                    if (jou.MoralJoueur.JoueurForme < 100)
                        Joueurs.Forme_SVC.UpdateFormeJoueur(jou.EtatCivil.IdJoueur, Convert.ToInt32(jou.MoralJoueur.JoueurForme) + RECUPERATION_FORME, jou.MoralJoueur.DernierPhysique, false);
                }
                Joueurs.Fatigue_SVC.RecupererFatigues(connev, Partie_Memoire.DateActuelle);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > GestionForme");
            }
        }

        /// <summary>Points de forme récupérés par jour.</summary>
        private const int RECUPERATION_FORME = 5;

        /// <summary>
        /// 29 juin : les moyennes de la saison sont gardées (AjouterStatsMoyennes, avant que
        /// l'archivage n'efface les statistiques des matchs), puis les matchs passés sont archivés.
        /// </summary>
        public static void ArchiverMatchs(SqlCeConnection connev)
        {
            try
            {
                AjouterStatsMoyennes(connev);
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

        /// <summary>
        /// Le 1er du mois : chaque équipe pro paie ses frais du mois, comme l'écran des finances
        /// les prévoit (salaires des joueurs et de l'entraîneur, du staff, centre de formation,
        /// prélèvement) ; pour l'équipe du joueur, une ligne débitée par frais dans DYN_banque.
        /// </summary>
        public static void FaireBanque(DateTime date, SqlCeConnection connev)
        {
            try
            {
                foreach (BPM2014_METIER.Equipes.Equipe e in Equipes.Equipes_SVC.RechercherToutesLesEquipesPros())
                {
                    if (e == null || e.IdEquipe == 0)
                        continue;
                    int idt = e.IdEquipe;
                    int[] types = { (int)Calculs.TypesTransactions.SALAIRES_JOUEURS, (int)Calculs.TypesTransactions.SALAIRES_STAFF, (int)Calculs.TypesTransactions.CENTRE_FORMATION, (int)Calculs.TypesTransactions.PRELEVEMENT };
                    long[] frais = new long[types.Length];
                    frais[0] = e.Listej.Count > 0 ? Equipes.Equipes_SVC.RechercherSalaireParEquipe(idt, true) : 0;
                    frais[1] = (long)Math.Round(Scalaire(connev, "SELECT SUM(s_medecin + s_preparateur + s_entraineur + s_kine + s_scout1 + s_scout2 + s_scout3) FROM DYN_staff WHERE id_equipe=@idt", idt) / 12.0, 0);
                    frais[2] = (long)Scalaire(connev, "SELECT SUM(argent) FROM DYN_centre_formation WHERE id_equipe=@idt", idt) / 12;
                    frais[3] = (Scalaire(connev, "SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=@idt", idt) == 1 ? 200000 : 100000) / 12;
                    long total = 0;
                    for (int i = 0; i < types.Length; i++)
                    {
                        total += frais[i];
                        if (idt == Partie_Memoire.Equipe_id && frais[i] != 0)
                            Equipes.Banque_SVC.addTransaction(idt, types[i], date, -frais[i], 1, false);
                    }
                    Equipes.Equipes_SVC.MiseAJourBudgetEquipe(idt, e.Budget - total, connev);
                }
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > FaireBanque");
            }
        }

        internal static double Scalaire(SqlCeConnection connev, string sql, int idt)
        {
            SqlCeCommand cmd = new SqlCeCommand(sql, connev);
            cmd.Parameters.AddWithValue("@idt", idt);
            object o = cmd.ExecuteScalar();
            cmd.Dispose();
            return o == null || o == DBNull.Value ? 0 : Convert.ToDouble(o);
        }

        /// <summary>Postes du staff, colonnes de DYN_staff (niveau, salaire) et de DYN_prolongement_staff.</summary>
        private static readonly string[] POSTES_STAFF = { "medecin", "kine", "entraineur_adjoint", "scout1", "scout2", "scout3", "preparateur_physique" };
        private static readonly string[] SALAIRES_STAFF = { "s_medecin", "s_kine", "s_entraineur", "s_scout1", "s_scout2", "s_scout3", "s_preparateur" };

        /// <summary>
        /// 15 juin : si des membres du staff de l'équipe du joueur ne sont pas prolongés, le
        /// dirigeant rappelle de prolonger les contrats avant la fin de la saison.
        /// </summary>
        public static void MailRenouvellementStaff(SqlCeConnection connev)
        {
            try
            {
                if (StaffNonProlonge(connev, Partie_Memoire.Equipe_id).Count > 0)
                {
                    string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                    string sujet = MemoireLangue.Langue.GetStringFromResources("PROLONGER_CONTRAT");
                    Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, auteur, sujet, 1, 0);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > MailRenouvellementStaff");
            }
        }

        /// <summary>
        /// Postes pourvus (niveau > 0) de l'équipe qui ne sont pas marqués prolongés.
        /// </summary>
        private static List<int> StaffNonProlonge(SqlCeConnection connev, int idt)
        {
            List<int> postes = new List<int>();
            int[] niveaux = new int[POSTES_STAFF.Length];
            int[] prolonges = new int[POSTES_STAFF.Length];
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM DYN_staff WHERE id_equipe=@idt", connev);
            cmd.Parameters.AddWithValue("@idt", idt);
            IDataReader r = cmd.ExecuteReader();
            while (r.Read())
                for (int i = 0; i < POSTES_STAFF.Length; i++)
                    niveaux[i] = r[POSTES_STAFF[i]] == DBNull.Value ? 0 : Convert.ToInt32(r[POSTES_STAFF[i]]);
            r.Dispose();
            cmd.Dispose();
            cmd = new SqlCeCommand("SELECT * FROM DYN_prolongement_staff WHERE id_equipe=@idt", connev);
            cmd.Parameters.AddWithValue("@idt", idt);
            r = cmd.ExecuteReader();
            while (r.Read())
                for (int i = 0; i < POSTES_STAFF.Length; i++)
                    prolonges[i] = r[POSTES_STAFF[i]] == DBNull.Value ? 0 : Convert.ToInt32(r[POSTES_STAFF[i]]);
            r.Dispose();
            cmd.Dispose();
            for (int i = 0; i < POSTES_STAFF.Length; i++)
                if (niveaux[i] > 0 && prolonges[i] != 1)
                    postes.Add(i);
            return postes;
        }

        /// <summary>
        /// 27 juin : les joueurs âgés partent à la retraite, au hasard selon leur âge et leur niveau.
        /// </summary>
        public static void Retraites()
        {
            try
            {
                Joueurs.Joueurs_SVC.ListerLesRetraites();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > Retraites");
            }
        }

        /// <summary>
        /// 27 juin : les membres du staff de l'équipe du joueur qui n'ont pas été prolongés
        /// partent (niveau et salaire à 0) ; les prolongations de toutes les équipes repartent à 0
        /// pour la saison suivante.
        /// </summary>
        public static void RenouvelerStaff(SqlCeConnection connev)
        {
            try
            {
                foreach (int i in StaffNonProlonge(connev, Partie_Memoire.Equipe_id))
                {
                    SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_staff SET " + POSTES_STAFF[i] + "=0, " + SALAIRES_STAFF[i] + "=0 WHERE id_equipe=@idt", connev);
                    cmd.Parameters.AddWithValue("@idt", Partie_Memoire.Equipe_id);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                SqlCeCommand raz = new SqlCeCommand("UPDATE DYN_prolongement_staff SET " + string.Join("=0, ", POSTES_STAFF) + "=0", connev);
                raz.ExecuteNonQuery();
                raz.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > RenouvelerStaff");
            }
        }

        /// <summary>
        /// 27 juin : montées et descentes entre les divisions pros de chaque pays. Les relegue_nb
        /// derniers de la saison régulière d'une division descendent dans la suivante, dont les
        /// promu_nb premiers du classement final montent, chacun avec son équipe espoir ; les
        /// joueurs dont le contrat le prévoit sont libérés par l'équipe reléguée. Ni la NBA ni la
        /// NCAA ne montent ou ne descendent.
        /// </summary>
        public static void MonteeDescente(SqlCeConnection connev)
        {
            try
            {
                List<Championnat> pros = Championnats_SVC.GetAllChampPro(false);
                foreach (Championnat haut in pros)
                {
                    Championnat bas = pros.FirstOrDefault(c => c.championnats_pays == haut.championnats_pays && c.Division == haut.Division + 1);
                    // La NCAA, sous la NBA, ne fait ni monter ni descendre personne : ses joueurs rejoignent la NBA par la draft.
                    if (bas == null || bas.id == CONSTANTES.Championnats.Championnats_CONSTANTES.ID_NCAA || haut.regles == null || bas.regles == null)
                        continue;
                    List<int> classementHaut = Classement(connev, haut.id, false);
                    List<int> classementBas = Classement(connev, bas.id, true);
                    List<int> relegues = classementHaut.Skip(Math.Max(0, classementHaut.Count - haut.regles.relegue_nb)).ToList();
                    List<int> promus = classementBas.Take(bas.regles.promu_nb).ToList();
                    foreach (int idt in relegues)
                    {
                        ChangerDeChampionnat(connev, idt, bas);
                        Joueurs.Joueurs_SVC.LibererJoueursApresRelegation(idt);
                    }
                    foreach (int idt in promus)
                        ChangerDeChampionnat(connev, idt, haut);
                    if (relegues.Contains(Partie_Memoire.Equipe_id))
                        frmSaisiesBoutons.LigueJoueur = bas.id;
                    else if (promus.Contains(Partie_Memoire.Equipe_id))
                        frmSaisiesBoutons.LigueJoueur = haut.id;
                }
                foreach (Championnat c in pros)
                {
                    c.RemplirListeEquipe(connev, Partie_Memoire.DateActuelle.Year);
                    if (c.IdChampionnatEspoir > 0)
                        Championnats_SVC.RechercherChampionnatParId(c.IdChampionnatEspoir, false).RemplirListeEquipe(connev, Partie_Memoire.DateActuelle.Year);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > MonteeDescente");
            }
        }

        /// <summary>
        /// L'équipe passe dans le championnat, et son équipe espoir dans le championnat espoir de
        /// celui-ci (dont le calendrier fait chaque match espoir de celui des deux équipes pros).
        /// </summary>
        private static void ChangerDeChampionnat(SqlCeConnection connev, int idt, Championnat c)
        {
            Equipes.Equipes_SVC.ModifierDivisionEquipe(idt, c.id, connev);
            int espoir = Equipes.Equipes_SVC.RechercherEquipeEspoirIdAssociee(idt, false);
            if (espoir > 0 && c.IdChampionnatEspoir > 0)
                Equipes.Equipes_SVC.ModifierDivisionEquipe(espoir, c.IdChampionnatEspoir, connev);
        }

        /// <summary>
        /// Equipes du championnat de la première à la dernière place : avec final, le classement
        /// final de la saison (DYN_classement_final, après les playoffs) s'il existe ; sinon le
        /// classement de la saison régulière (DYN_classement).
        /// </summary>
        private static List<int> Classement(SqlCeConnection connev, int idl, bool final)
        {
            List<int> equipes = new List<int>();
            SqlCeCommand cmd;
            IDataReader r;
            if (final)
            {
                cmd = new SqlCeCommand("SELECT id_equipe FROM DYN_classement_final WHERE id_champ=@idl AND annee_debut_championnat=@annee ORDER BY position", connev);
                cmd.Parameters.AddWithValue("@idl", idl);
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                r = cmd.ExecuteReader();
                while (r.Read())
                    equipes.Add(Convert.ToInt32(r["id_equipe"]));
                r.Dispose();
                cmd.Dispose();
                if (equipes.Count > 0)
                    return equipes;
            }
            cmd = new SqlCeCommand("SELECT id_equipe FROM DYN_classement WHERE id_champ=@idl ORDER BY position", connev);
            cmd.Parameters.AddWithValue("@idl", idl);
            r = cmd.ExecuteReader();
            while (r.Read())
                equipes.Add(Convert.ToInt32(r["id_equipe"]));
            r.Dispose();
            cmd.Dispose();
            return equipes;
        }

        /// <summary>
        /// 30 juin : la satisfaction de fin de saison de chaque équipe pro compare sa place finale
        /// dans le championnat qu'elle a joué (classement final, sinon saison régulière) à ses
        /// objectifs, puis les objectifs de la saison suivante sont fixés. Les montées et descentes
        /// du 27 juin ont changé le championnat des équipes, pas encore leur ligne de classement
        /// (refaite par l'événement 'calendrier') : c'est elle qui donne le championnat joué.
        /// </summary>
        public static void FinirObjectifsSaison(SqlCeConnection connev)
        {
            try
            {
                foreach (BPM2014_METIER.Equipes.Equipe e in Equipes.Equipes_SVC.RechercherToutesLesEquipesPros())
                {
                    if (e == null || e.IdEquipe == 0)
                        continue;
                    int joue = (int)Scalaire(connev, "SELECT id_champ FROM DYN_classement WHERE id_equipe=@idt", e.IdEquipe);
                    int place = PlaceSaison(connev, e.IdEquipe, joue > 0 ? joue : e.ChampionnatId);
                    if (place > 0)
                        Equipes.Satisfaction_SVC.modifierSatisfactionFinSaison(e.IdEquipe, place, 0, false);
                }
                DefinirObjectifs(connev, 1);
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > FinirObjectifsSaison");
            }
        }

        /// <summary>
        /// Place de l'équipe dans le championnat à la fin de la saison : classement final (après les
        /// playoffs), sinon saison régulière ; 0 si elle n'y a pas de place.
        /// </summary>
        private static int PlaceSaison(SqlCeConnection connev, int idt, int idl)
        {
            int place = Classement_SVC.getClassementFinalFromIdt(idt, idl, connev);
            return place > 0 ? place : Classement_SVC.getClassementFromIdt(idt, idl, connev);
        }

        /// <summary>
        /// Moyennes de la saison de chaque joueur pour chaque équipe (DYN_stat des matchs non
        /// archivés) ajoutées à sa ligne de carrière (DYN_stat_archives).
        /// </summary>
        public static void AjouterStatsMoyennes(SqlCeConnection connev)
        {
            try
            {
                DateTime debut = new DateTime(Calculs.GetAnneeDebut(), 7, 1);
                foreach (DYN_stat_archives saison in MoyennesSaison(connev, debut))
                {
                    DYN_stat_archives a = Joueurs.Joueurs_SVC.RechercherStatsJoueurMoyenne(saison.id_joueur, saison.id_equipe, true, debut);
                    AjouterALaCarriere(a, saison);
                    Joueurs.Joueurs_SVC.UpdateStatsJoueurMoyenne(a, false);
                }
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > AjouterStatsMoyennes");
            }
        }

        /// <summary>
        /// La saison de chaque joueur pour chaque équipe (DYN_stat des matchs non archivés depuis
        /// debut) : matchs joués, moyennes par match, et pourcentages de réussite à 2 points, à 3
        /// points et aux lancers francs (réussis / tentés x 100, null sans tentative), comme la
        /// grille de carrière (CarriereJoueur) les montre ; fin de période à la fin de la saison.
        /// </summary>
        public static List<DYN_stat_archives> MoyennesSaison(SqlCeConnection connev, DateTime debut)
        {
            List<DYN_stat_archives> saisons = new List<DYN_stat_archives>();
            SqlCeCommand cmd = new SqlCeCommand("SELECT s.id_joueur, s.id_equipe, COUNT(*) AS mj, AVG(CAST(s.points AS FLOAT)) AS pts, SUM(s.tir_reussi) AS deuxpts, SUM(s.tir_tente) AS deuxpts_tentes, " +
                "SUM(s.trois_pts_reussi) AS troispts, SUM(s.trois_pts_tente) AS troispts_tentes, SUM(s.lf_reussi) AS lf, SUM(s.lf_tente) AS lf_tentes, AVG(CAST(s.rebond_def AS FLOAT)) AS reb, " +
                "AVG(CAST(s.interception AS FLOAT)) AS inter, AVG(CAST(s.balle_perdue AS FLOAT)) AS bp, AVG(CAST(s.minute AS FLOAT)) AS mn, AVG(CAST(s.evaluation AS FLOAT)) AS eval, " +
                "AVG(CAST(s.faute AS FLOAT)) AS faute, AVG(CAST(s.rebond_off AS FLOAT)) AS reboff, AVG(CAST(s.faute_provoquee AS FLOAT)) AS fautep, AVG(CAST(s.contre AS FLOAT)) AS contre, " +
                "AVG(CAST(s.passe_decisive AS FLOAT)) AS passe FROM DYN_stat s, DYN_calendrier c WHERE s.match_id=c.match_id AND c.archives=0 AND c.date>=@debut GROUP BY s.id_joueur, s.id_equipe", connev);
            SqlCeParameter p = new SqlCeParameter("@debut", SqlDbType.DateTime);
            p.Value = debut;
            cmd.Parameters.Add(p);
            IDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                Func<string, double?> pourcentage = col => Convert.ToDouble(r[col + "_tentes"]) > 0 ? 100 * Convert.ToDouble(r[col]) / Convert.ToDouble(r[col + "_tentes"]) : (double?)null;
                saisons.Add(new DYN_stat_archives
                {
                    id_joueur = Convert.ToInt32(r["id_joueur"]),
                    id_equipe = Convert.ToInt32(r["id_equipe"]),
                    saison_debut = debut,
                    saison_fin = debut.AddYears(1).AddDays(-1),
                    mj = Convert.ToInt32(r["mj"]),
                    pts = Convert.ToDouble(r["pts"]),
                    deuxpts = pourcentage("deuxpts"),
                    troispts = pourcentage("troispts"),
                    LF = pourcentage("lf"),
                    Reb = Convert.ToDouble(r["reb"]),
                    Interception = Convert.ToDouble(r["inter"]),
                    Bp = Convert.ToDouble(r["bp"]),
                    Min = Convert.ToDouble(r["mn"]),
                    Eval = Convert.ToDouble(r["eval"]),
                    faute = Convert.ToDouble(r["faute"]),
                    RebOff = Convert.ToDouble(r["reboff"]),
                    fautep = Convert.ToDouble(r["fautep"]),
                    contre = Convert.ToDouble(r["contre"]),
                    passe = Convert.ToDouble(r["passe"])
                });
            }
            r.Dispose();
            cmd.Dispose();
            return saisons;
        }

        /// <summary>
        /// Une saison ajoutée à la ligne de carrière du joueur dans l'équipe : les matchs joués
        /// s'additionnent et chaque moyenne se pondère par les matchs. Un pourcentage se pondère par
        /// les tentatives ; celles des saisons déjà dans la ligne ne sont pas gardées et comptent au
        /// rythme de cette saison, ce qui revient à pondérer par les matchs ; une saison sans
        /// tentative laisse le pourcentage tel qu'il était.
        /// </summary>
        public static void AjouterALaCarriere(DYN_stat_archives ligne, DYN_stat_archives saison)
        {
            int avant = ligne.mj ?? 0;
            int mj = saison.mj ?? 0;
            Func<double?, double?, double?> moyenne = (ancienne, nouvelle) => nouvelle == null ? ancienne : ((ancienne ?? 0) * avant + nouvelle * mj) / (avant + mj);
            ligne.pts = moyenne(ligne.pts, saison.pts);
            ligne.deuxpts = moyenne(ligne.deuxpts, saison.deuxpts);
            ligne.troispts = moyenne(ligne.troispts, saison.troispts);
            ligne.LF = moyenne(ligne.LF, saison.LF);
            ligne.Reb = moyenne(ligne.Reb, saison.Reb);
            ligne.Interception = moyenne(ligne.Interception, saison.Interception);
            ligne.Bp = moyenne(ligne.Bp, saison.Bp);
            ligne.Min = moyenne(ligne.Min, saison.Min);
            ligne.Eval = moyenne(ligne.Eval, saison.Eval);
            ligne.faute = moyenne(ligne.faute, saison.faute);
            ligne.RebOff = moyenne(ligne.RebOff, saison.RebOff);
            ligne.fautep = moyenne(ligne.fautep, saison.fautep);
            ligne.contre = moyenne(ligne.contre, saison.contre);
            ligne.passe = moyenne(ligne.passe, saison.passe);
            ligne.mj = avant + mj;
            ligne.saison_fin = saison.saison_fin;
        }

        #endregion
    }
}

using System;
using System.Data.SqlServerCe;
using System.Linq;
using BPM2014_DAO.Equipes;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Equipes.Salle;
using BPM2014.Metier.Evenements;
using CONSTANTES.Equipes;
using Memoire.Partie;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014.SVC.Equipes
{
    /// <summary>
    /// La salle des équipes (DYN_salle : propriétés et affluence en XML, travaux en cours) et ses
    /// agrandissements. Les huit tribunes vont dans l'ordre nord, sud, est, ouest de la couronne 1
    /// puis de la couronne 2, comme dans l'écran de la salle.
    /// </summary>
    public class Salle_SVC
    {
        private static readonly string[] COTES = { "nord", "sud", "est", "ouest" };

        /// <summary>
        /// Délai d'étude d'une demande de travaux, en jours.
        /// </summary>
        private const int DELAI_ETUDE_TRAVAUX = 7;

        /// <summary>
        /// Type de la ligne de banque (DYN_banque) des travaux de la salle.
        /// </summary>
        private const int TYPE_TRANSACTION_TRAVAUX = 6;

        public static void UpdateProprietes(int idt, string proprietes, bool save_changes)
        {
            Salle_DAO.UpdateProprietes(idt, proprietes, save_changes);
        }

        public static DYN_salle_affluence getDetailsAffluence(int id_match)
        {
            return Salle_DAO.getAffluenceDetailleeMatch(id_match);
        }

        public static bool getEnTravaux(int idt)
        {
            try
            {
                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    SqlCeCommand cmd = new SqlCeCommand("SELECT travaux FROM DYN_salle WHERE id_equipe=@id_equipe", connev);
                    cmd.Parameters.AddWithValue("@id_equipe", idt);
                    object travaux = cmd.ExecuteScalar();
                    return travaux != null && travaux != DBNull.Value && Convert.ToBoolean(travaux);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour savoir si la salle est en travaux,", e);
                return false;
            }
        }

        /// <summary>
        /// Les travaux sont payés par l'équipe : son budget baisse du prix et la banque le note.
        /// </summary>
        public static void enregistrerTransactionSalle(int idt, int prix, bool save_changes)
        {
            try
            {
                if (prix <= 0) return;
                Equipes_SVC.MiseAJourBudgetEquipeSoustraction(idt, -prix, save_changes);
                Banque_SVC.addTransaction(idt, TYPE_TRANSACTION_TRAVAUX, Partie_Memoire.DateActuelle, -prix, 1, save_changes);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour enregistrer les travaux de la salle,", e);
            }
        }

        /// <summary>
        /// Demande d'agrandissement : la salle passe en travaux et la direction répond après l'étude.
        /// Si le budget couvre le prix, les travaux sont acceptés ; sinon, avec une demande d'aide, la
        /// direction les accepte et les paie quand sa satisfaction est d'au moins 50, et les refuse
        /// autrement ; sans demande d'aide, le budget est insuffisant. Les tribunes demandées vont dans
        /// Arg_id10 (capacités, conforts et prix séparés par des virgules, les trois listes par des |).
        /// </summary>
        public static void simuAgrandissementSalleDemande(int idt, int[] capacites, int[] conforts, int[] prix, int prixTravaux, bool demandeAide)
        {
            try
            {
                ModifierTravaux(idt, true);

                string tribunes = string.Join(",", capacites) + "|" + string.Join(",", conforts) + "|" + string.Join(",", prix);
                DateTime d = Partie_Memoire.DateActuelle.AddDays(DELAI_ETUDE_TRAVAUX);
                Equipe equipe = Equipes_SVC.RechercherEquipeParId(idt, false);

                if (equipe != null && equipe.Budget >= prixTravaux)
                    Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new SimuAgrandissementSalleAccepte(), idt, 0, prixTravaux, 0, 0, 0, 0, 0, 0, tribunes);
                else if (demandeAide && equipe != null && equipe.Satisfaction != null && equipe.Satisfaction.Satisfaction_dirigeants >= 50)
                    Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new SimuAgrandissementSalleAccepte(), idt, 1, prixTravaux, 0, 0, 0, 0, 0, 0, tribunes);
                else if (demandeAide)
                    Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new SimuAgrandissementSalleRefuse(), idt);
                else
                    Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new SimuAgrandissementSalleBudgetInsufisant(), idt, 0, prixTravaux);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour demander l'agrandissement de la salle,", e);
            }
        }

        /// <summary>
        /// Travaux acceptés : les tribunes prennent les capacités, conforts et prix demandés, la
        /// deuxième couronne sert dès qu'une de ses tribunes a des places, et l'équipe paie les
        /// travaux sauf si la direction les prend en charge (aide 1).
        /// </summary>
        public static void simuAgrandissementSalleAccepte(int idt, string tribunes, int aide, int prixTravaux)
        {
            try
            {
                string[] listes = tribunes.Split('|');
                int[] capacites = listes[0].Split(',').Select(int.Parse).ToArray();
                int[] conforts = listes[1].Split(',').Select(int.Parse).ToArray();
                int[] prix = listes[2].Split(',').Select(int.Parse).ToArray();

                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    SalleXML salle = new SalleXML(idt, connev);
                    for (int i = 0; i < 8; i++)
                    {
                        int couronne = i / 4 + 1;
                        salle.setTribuneCapacite(couronne, COTES[i % 4], capacites[i]);
                        salle.setTribuneConfort(couronne, COTES[i % 4], conforts[i]);
                        salle.setTribunePrix(couronne, COTES[i % 4], prix[i]);
                    }
                    salle.setTribuneNbCouronne(capacites.Skip(4).Any(c => c > 0) ? 2 : 1);

                    SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_salle SET propriete=@propriete, travaux=0 WHERE id_equipe=@id_equipe", connev);
                    cmd.Parameters.AddWithValue("@propriete", salle.ProprietesStr);
                    cmd.Parameters.AddWithValue("@id_equipe", idt);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    Equipe equipe = Equipes_SVC.RechercherEquipeParId(idt, false);
                    if (equipe != null) equipe.Salle = salle;
                }
                if (aide == 0) enregistrerTransactionSalle(idt, prixTravaux, true);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour agrandir la salle,", e);
            }
        }

        public static void simuAgrandissementSalleBudgetInsufisant(int idt, int prixTravaux)
        {
            ModifierTravaux(idt, false);
        }

        public static void simuAgrandissementSalleRefuse(int idt)
        {
            ModifierTravaux(idt, false);
        }

        private static void ModifierTravaux(int idt, bool travaux)
        {
            try
            {
                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_salle SET travaux=@travaux WHERE id_equipe=@id_equipe", connev);
                    cmd.Parameters.AddWithValue("@travaux", travaux);
                    cmd.Parameters.AddWithValue("@id_equipe", idt);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour changer l'état des travaux de la salle,", e);
            }
        }

        /// <summary>
        /// Affluence d'un match à domicile de l'équipe idt : chaque tribune se remplit d'autant moins
        /// que sa place est chère (pleine jusqu'à 10, vide à 60) et d'autant plus que son confort est
        /// bon. Le compte du match (DYN_salle_affluence) : les billets ; à la buvette, chaque produit
        /// est acheté par la moitié des spectateurs à un prix de coefficient 1 (Salles_CONSTANTES),
        /// en boutique par un sur vingt, au prix de vente moins le prix d'achat ; les coûts sont
        /// l'entretien des tribunes (par place et selon le confort), des buvettes et des boutiques, et
        /// les animations. Avec save à vrai, l'affluence est gardée dans la salle, le compte du match
        /// enregistré et son solde porté au budget de l'équipe ; un match déjà compté ne l'est pas deux
        /// fois.
        /// </summary>
        public static SalleXML simuAffluence(int idt, int idt_adversaire, int coupe, int id_championnat, int id_match, DateTime date, bool save)
        {
            try
            {
                using (SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    connev.Open();
                    SalleXML salle = new SalleXML(idt, connev);

                    SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_salle_affluence WHERE id_match=@id_match", connev);
                    cmd.Parameters.AddWithValue("@id_match", id_match);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    {
                        salle.AffluencesFaites = true;
                        return salle;
                    }

                    int nbMatch = salle.getAffluenceNbMatch() + 1;
                    int[,] spectateurs = new int[2, 4];
                    double billets = 0, entretienTribunes = 0;
                    for (int couronne = 1; couronne <= 2; couronne++)
                    {
                        for (int k = 0; k < COTES.Length; k++)
                        {
                            string cote = COTES[k];
                            if (couronne <= salle.getTribuneNbCouronne())
                            {
                                double remplissage = 1.0 - Math.Max(0, salle.getTribunePrix(couronne, cote) - 10) / 50.0;
                                remplissage = Math.Min(1.0, Math.Max(0, remplissage) * (0.9 + 0.05 * salle.getTribuneConfort(couronne, cote)));
                                spectateurs[couronne - 1, k] = Convert.ToInt32(Math.Round(salle.getTribuneCapacite(couronne, cote) * remplissage));
                                billets += spectateurs[couronne - 1, k] * salle.getTribunePrix(couronne, cote);
                                entretienTribunes += salle.getTribuneCapacite(couronne, cote) * Salles_CONSTANTES.getPrixEntretien(salle.getTribuneConfort(couronne, cote));
                            }
                            int moyenne = (salle.getAffluenceMoyenneTribune(couronne, cote) * (nbMatch - 1) + spectateurs[couronne - 1, k]) / nbMatch;
                            salle.setAffluenceTribune(couronne, cote, spectateurs[couronne - 1, k], moyenne);
                        }
                    }
                    salle.setAffluenceMatch(nbMatch, Equipes_SVC.RechercherNomCourtEquipe(idt_adversaire, false));
                    salle.AffluencesFaites = true;
                    int total = salle.getAffluenceTotale();

                    bool buvettes = salle.getNbBuvettes() > 0, boutiques = salle.getNbBoutiques() > 0;
                    double soda = buvettes ? Vente(total / 2.0, salle.getBuvettePrixSoda(), Salles_CONSTANTES.getCoeffSoda(salle.getBuvettePrixSoda()), Salles_CONSTANTES.prixSoda) : 0;
                    double biere = buvettes ? Vente(total / 2.0, salle.getBuvettePrixBiere(), Salles_CONSTANTES.getCoeffBiere(salle.getBuvettePrixBiere()), Salles_CONSTANTES.prixBiere) : 0;
                    double frites = buvettes ? Vente(total / 2.0, salle.getBuvettePrixFrites(), Salles_CONSTANTES.getCoeffFrites(salle.getBuvettePrixFrites()), Salles_CONSTANTES.prixFrites) : 0;
                    double sandwich = buvettes ? Vente(total / 2.0, salle.getBuvettePrixSandwich(), Salles_CONSTANTES.getCoeffSandwich(salle.getBuvettePrixSandwich()), Salles_CONSTANTES.prixSandwich) : 0;
                    double maillot = boutiques ? Vente(total / 20.0, salle.getBoutiquesPrixMaillot(), Salles_CONSTANTES.getCoeffMaillot(salle.getBoutiquesPrixMaillot()), Salles_CONSTANTES.prixMaillot) : 0;
                    double echarpe = boutiques ? Vente(total / 20.0, salle.getBoutiquesPrixEcharpe(), Salles_CONSTANTES.getCoeffEcharpe(salle.getBoutiquesPrixEcharpe()), Salles_CONSTANTES.prixEcharpe) : 0;
                    double casquette = boutiques ? Vente(total / 20.0, salle.getBoutiquesPrixCasquette(), Salles_CONSTANTES.getCoeffCasquette(salle.getBoutiquesPrixCasquette()), Salles_CONSTANTES.prixCasquette) : 0;
                    double ballon = boutiques ? Vente(total / 20.0, salle.getBoutiquesPrixBallon(), Salles_CONSTANTES.getCoeffBallon(salle.getBoutiquesPrixBallon()), Salles_CONSTANTES.prixBallon) : 0;
                    double buvette = soda + biere + frites + sandwich, boutique = maillot + echarpe + casquette + ballon;

                    double entretienBuvettes = (double)(salle.getNbBuvettes() * Salles_CONSTANTES.prixBuvette);
                    double entretienBoutiques = (double)(salle.getNbBoutiques() * Salles_CONSTANTES.prixBoutique);
                    double cheerleaders = salle.getAnimationCheerleaders() ? Salles_CONSTANTES.getPrixCheerleaders(salle.getAnimationGammeCheerleaders()) : 0;
                    double mascotte = salle.getAnimationMascotte() ? Salles_CONSTANTES.getPrixMascotte(salle.getAnimationGammeMascotte()) : 0;
                    double speaker = salle.getAnimationSpeaker() ? Salles_CONSTANTES.getPrixSpeaker(salle.getAnimationGammeSpeaker()) : 0;
                    double animations = cheerleaders + mascotte + speaker;

                    double entrees = billets + buvette + boutique;
                    double sorties = -(entretienTribunes + entretienBuvettes + entretienBoutiques + animations);

                    if (save)
                    {
                        cmd = new SqlCeCommand("UPDATE DYN_salle SET affluence=@affluence WHERE id_equipe=@id_equipe", connev);
                        cmd.Parameters.AddWithValue("@affluence", salle.AffluenceStr);
                        cmd.Parameters.AddWithValue("@id_equipe", idt);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();

                        Salle_DAO.addAffluencesDetailleesSalle(id_match, idt, date, total, salle.getTribuneCapaciteTotale(), Convert.ToInt32(Math.Round(entrees + sorties)),
                            spectateurs[0, 1], spectateurs[1, 1], 0, 0, 0, spectateurs[0, 2], spectateurs[1, 2], 0, 0, 0,
                            spectateurs[0, 0], spectateurs[1, 0], 0, 0, 0, spectateurs[0, 3], spectateurs[1, 3], 0, 0, 0,
                            boutique, buvette, animations, entretienTribunes + entretienBuvettes + entretienBoutiques, ballon, maillot, casquette, soda, frites, sandwich, biere,
                            echarpe, billets, entretienBuvettes, entretienBoutiques, entretienTribunes, entrees, sorties, cheerleaders, mascotte, speaker);
                        Equipes_SVC.MiseAJourBudgetEquipeSoustraction(idt, Convert.ToInt64(Math.Round(entrees + sorties)), true);
                    }
                    return salle;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour simuler l'affluence de la salle,", e);
                return null;
            }
        }

        /// <summary>
        /// Bénéfice d'un produit : acheteurs (clients × coefficient du prix) × (prix de vente − prix d'achat).
        /// </summary>
        private static double Vente(double clients, decimal prix, decimal coefficient, decimal prixAchat)
        {
            return Math.Round(clients * (double)coefficient) * (double)(prix - prixAchat);
        }

        /// <summary>
        /// Début de saison : l'affluence de la saison passée est remise à zéro dans toutes les salles.
        /// </summary>
        public static void initNouvelleSaison(SqlCeConnection connev)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_salle SET affluence=NULL", connev);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour initialiser les salles de la nouvelle saison,", e);
            }
        }
    }
}

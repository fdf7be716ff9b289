/*
 * Decides which of a player's attack, defense, mental and physical notes are visible, based on how
 * well the user's team knows the player's team. getReputationFromIdt turns a team id into a
 * reputation of at least 1, measured against the team in Memoire.Partie.Partie_Memoire.Equipe_id,
 * where 11 marks the user's own team or championship. The getNbAffiche...FromReput methods of
 * AfficherNotes turn that value into a number of visible notes per category. Creer sets a first
 * random block of visible flags and inserts the record. Update and LibererNotes only turn more
 * flags on, then save through Joueurs_DAO. getReputationFromIdt, Creer, Update and LibererNotes
 * log exceptions through Monitoring instead of throwing.
 */
using System;
using System.Collections.Generic;

using BPM2014_METIER.Joueurs;
using BPM2014_DAO.Joueurs;
using Transverse.Helper;
using System.Reflection;
using System.Windows.Controls;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Championnats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;
using CONSTANTES.Championnats;

namespace BPM2014.SVC.Joueurs
{
    public class AfficherNotes_SVC
    {
        /// <summary>
        /// Gives 11 for the user's own team or any team in the same championship, otherwise a value
        /// derived from the other team's championship, and never less than 1. The result is 1 for
        /// idt 0, when no user team is set, for a team whose ChampionnatId is negative and differs
        /// from the user's, and whenever a lookup throws.
        /// </summary>
        public static int getReputationFromIdt(int idt)
        {
            #region initialisations
            try
            {
                int reput = 1;
                // The idt != 0 test matters when no user team is set (Equipe_id 0): without it,
                // idt 0 would match and get 11.
                if (idt == Memoire.Partie.Partie_Memoire.Equipe_id && idt != 0)
                {
                    reput = 11;
                }
                else if (idt == 0)
                {
                    reput = 1;
                }
                else if (Memoire.Partie.Partie_Memoire.Equipe_id != 0)
                {
                    Equipe equipe = Equipes_SVC.RechercherEquipeParId(idt, false);
                    Equipe equipe_utilisateur = Equipes_SVC.RechercherEquipeParId(Memoire.Partie.Partie_Memoire.Equipe_id, false);
                    // Two teams in the same championship count as fully known, and this also holds
                    // when both have ChampionnatId 0.
                    if (equipe.ChampionnatId == equipe_utilisateur.ChampionnatId)
                    {
                        reput = 11;
                    }
                    else if (equipe.ChampionnatId > 0)
                    {
                        Championnat championnat = Championnats_SVC.RechercherChampionnatParId(equipe.ChampionnatId, false);
                        Championnat championnat_utilisateur = Championnats_SVC.RechercherChampionnatParId(equipe_utilisateur.ChampionnatId, false);
                        // Same country: the championship's reputation drops by the gap between
                        // divisions. For example, reputation 8 in division 1, seen from a user in
                        // division 3, gives 8 - 2 = 6. This branch is not capped at 10; it is only
                        // raised to 1 further down.
                        if (championnat.championnats_pays == championnat_utilisateur.championnats_pays)
                        {
                            reput = championnat.reputation -
                            Convert.ToInt32(Math.Abs(championnat.Division -
                                    championnat_utilisateur.Division));
                        }
                        else
                        {
                            // Foreign championship: its reputation plus a bonus for the strongest
                            // European cup the team plays in. The cups are checked from EUROLEAGUE
                            // (+3) down to EUROCHALLENGE (+1), only the first match counts, and a
                            // cup lookup that returns null is skipped. For example, 9 + 3 gives
                            // 12, which is cut to 10 below.
                            reput = championnat.reputation;
                            if (Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROLEAGUE, false)!=null && Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROLEAGUE, false).IsEquipePresente(idt))
                            {
                                reput += 3;
                            }
                            else if (Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROCUP, false) != null && Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROCUP, false).IsEquipePresente(idt))
                            {
                                reput += 2;
                            }
                            else if (Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROCHALLENGE, false) != null && Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_EUROCHALLENGE, false).IsEquipePresente(idt))
                            {
                                reput += 1;
                            }
                            // Holds foreign teams to 10 at most, under the 11 given to the user's
                            // own team and championship.
                            if (reput > 10)
                            {
                                reput = 10;
                            }
                        }
                    }
                    else if (equipe.ChampionnatId == 0)
                    {
                        // Team without a championship: 5 if it shares the user team's country,
                        // else 1.
                        if (equipe.pays_id == equipe_utilisateur.pays_id)
                        {
                            reput = 5;
                        }
                        else
                        {
                            reput = 1;
                        }
                    }

                }
                else
                {
                    reput = 1;
                }
                // Raises results below 1, such as a same-country result pushed down by a large
                // division gap.
                if (reput < 1)
                {
                    reput = 1;
                }
                return reput;
            }
            catch (Exception e)
            {
                // Any failure in the lookups is logged with the idt and gives the lowest
                // reputation.
                Monitoring.Exception(e, "AfficherNotes_SVC > getReputationFromIdt > idt=" + idt);
                return 1;
            }
            #endregion
        }
        /// <summary>
        /// fonction qui permet de calculer quelle ligne de caractéristiques afficher.
        /// C.a.d. calculer les booléens n1 à n6 dans la base de données.
        /// </summary>
        /// <param name="affichage"></param>
        public static void Creer(AfficherNotes affichage)
        {
            #region initialisations
            try
            {

                bool[] attaque = affichage.getAttaque();
                bool[] defense = affichage.getDefense();
                bool[] mental = affichage.getMental();
                bool[] physique = affichage.getPhysique();
                int idt = affichage.IdEquipe;
                int reput = getReputationFromIdt(idt);
                // NBA teams are treated as fully known whatever getReputationFromIdt returned;
                // Update has no such override and uses the plain reputation.
                if (idt > 0)
                {
                    int champ = Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false);
                    if (champ == Championnats_CONSTANTES.ID_NBA)
                    {
                        reput = 11;
                    }
                }

                int nb_aff_att = affichage.getNbAfficheAttaqueFromReput(reput);
                int nb_aff_def = affichage.getNbAfficheDefenseFromReput(reput);
                int nb_aff_mental = affichage.getNbAfficheMentalFromReput(reput);
                int nb_aff_phys = affichage.getNbAffichePhysiqueFromReput(reput);
                // Seeded from the clock ticks; this one generator supplies the random start of
                // every category.
                Random rand = new Random((int)DateTime.Now.Ticks);
                int d = rand.Next(0, 8);
                #endregion
                #region attaque
                // Reveals nb_aff_att consecutive attack slots from the random start, wrapping over
                // 8 slots: start 6 with 4 notes sets slots 6, 7, 0 and 1. The array must hold at
                // least 8 entries, and a count above 8 only revisits slots already set.
                for (int i = 0; i < nb_aff_att; i++)
                {
                    attaque[d] = true;
                    d = (d + 1) % 8;
                }
                #endregion
                #region defense
                // Same pattern over 6 slots for defense, physique and mental, each with its own
                // random start; these arrays need at least 6 entries.
                d = rand.Next(0, 6);
                for (int i = 0; i < nb_aff_def; i++)
                {
                    defense[d] = true;
                    d = (d + 1) % 6;
                }
                #endregion
                #region physique
                d = rand.Next(0, 6);
                for (int i = 0; i < nb_aff_phys; i++)
                {
                    physique[d] = true;
                    d = (d + 1) % 6;
                }
                #endregion
                #region mental
                d = rand.Next(0, 6);
                for (int i = 0; i < nb_aff_mental; i++)
                {
                    mental[d] = true;
                    d = (d + 1) % 6;
                }
                #endregion
                // The flags are written back to the object before the record is inserted with
                // AjouterAffichageNotes; Update and LibererNotes later save with
                // UpdateAffichageNotes.
                affichage.UpdateAttributs(attaque, defense, physique, mental);
                Joueurs_DAO.AjouterAffichageNotes(affichage, false);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "AfficherNotes_SVC > " + MethodBase.GetCurrentMethod());
            }
        }
        /// <summary>
        /// fonction qui permet de calculer quelle ligne de caractéristiques afficher.
        /// C.a.d. calculer les booléens n1 à n6 dans la base de données.
        /// </summary>
        /// <param name="affichage"></param>
        public static void Update(AfficherNotes affichage)
        {
            #region initialisations
            // Tops each category up to the count allowed by the current reputation and never
            // clears a flag, so notes already shown stay shown if the reputation falls. Unlike
            // Creer, it fills only slots 0 to count minus 1.
            try
            {
                int reput = getReputationFromIdt(affichage.IdEquipe);
                bool[] attaque = affichage.getAttaque();
                bool[] defense = affichage.getDefense();
                bool[] mental = affichage.getMental();
                bool[] physique = affichage.getPhysique();
                int nb_aff_att = affichage.getNbAfficheAttaqueFromReput(reput);
                int nb_aff_def = affichage.getNbAfficheDefenseFromReput(reput);
                int nb_aff_mental = affichage.getNbAfficheMentalFromReput(reput);
                int nb_aff_phys = affichage.getNbAffichePhysiqueFromReput(reput);
                Random rand = new Random((int)DateTime.Now.Ticks);
                // The start is drawn within the allowed count, not the whole array, so new flags
                // land only in the first nb_aff_att slots.
                int d = rand.Next(0, nb_aff_att);
                #endregion
                #region attaque
                // Flags already set anywhere count toward the target. For example, a target of 3
                // with only slot 5 set adds two flags among slots 0 to 2. When the count already
                // meets the target, including a target of 0, the loop body never runs, so the
                // modulo by the count is never reached.
                while (affichage.getCount(attaque) < nb_aff_att)
                {
                    if (!attaque[d])
                    {
                        attaque[d] = true;
                    }
                    d = (d + 1) % nb_aff_att;
                }
                #endregion
                #region defense
                // Defense, physique and mental repeat the attack top-up, each with its own count
                // as both target and slot range.
                d = rand.Next(0, nb_aff_def);
                while (affichage.getCount(defense) < nb_aff_def)
                {
                    if (!defense[d])
                    {
                        defense[d] = true;
                    }
                    d = (d + 1) % nb_aff_def;
                }
                #endregion
                #region physique
                d = rand.Next(0, nb_aff_phys);
                while (affichage.getCount(physique) < nb_aff_phys)
                {
                    if (!physique[d])
                    {
                        physique[d] = true;
                    }
                    d = (d + 1) % nb_aff_phys;
                }
                #endregion
                #region mental
                d = rand.Next(0, nb_aff_mental);
                while (affichage.getCount(mental) < nb_aff_mental)
                {
                    if (!mental[d])
                    {
                        mental[d] = true;
                    }
                    d = (d + 1) % nb_aff_mental;
                }
                #endregion
                // Written back and saved with UpdateAffichageNotes, the update counterpart of the
                // insert done in Creer.
                affichage.UpdateAttributs(attaque, defense, physique, mental);
                Joueurs_DAO.UpdateAffichageNotes(affichage);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "AfficherNotes_SVC > " + MethodBase.GetCurrentMethod());
            }
        }
        public static void UpdateSignature(int idj)
        {
            // Reloads the player's stored display record and reruns Update, so the visible notes
            // follow the reputation of the team id stored in that record.
            AfficherNotes affichage_notes = Joueurs_SVC.RechercherAffichageNotes(idj, false);
            Update(affichage_notes);
        }
        public static void UpdateQualificationCoupeEurope(int idj, int id_coupe)
        {
            // Same steps as UpdateSignature. The reputation used by Update already includes the
            // European cup bonus from getReputationFromIdt.
            AfficherNotes affichage_notes = Joueurs_SVC.RechercherAffichageNotes(idj, false);
            Update(affichage_notes);
        }
        public static void UpdateQualificationEurope(int idt, int id_coupe)
        {
            // Applies that top-up to each player id returned for team idt. An exception inside
            // Update is logged there, and the loop moves on to the next player.
            List<int> joueurs = Joueurs_SVC.RechercherJoueursIdEquipe(idt, false);
            for (int j = 0; j < joueurs.Count; j++)
            {
                UpdateQualificationCoupeEurope(joueurs[j], id_coupe);
            }
        }
        /// <summary>
        /// fonction qui permet de libérer les notes du joueur correspondant à l'objet.
        /// </summary>
        /// <param name="affichage"></param>
        /// <param name="liberer">nombre de notes à libérer</param>
        public static void LibererNotes(AfficherNotes affichage, int liberer)
        {
            // Reveals up to liberer more hidden notes at random, aiming at the counts of
            // reputation 11, and saves once at the end.
            try
            {
                bool[] attaque = affichage.getAttaque();
                bool[] defense = affichage.getDefense();
                bool[] mental = affichage.getMental();
                bool[] physique = affichage.getPhysique();
                Random rand = new Random((int)DateTime.Now.Ticks);
                int liberation = 0;
                // The targets use reputation 11, so notes are freed toward the highest count
                // whatever the player's team is.
                int nb_aff_att = affichage.getNbAfficheAttaqueFromReput(11);
                int nb_aff_def = affichage.getNbAfficheDefenseFromReput(11);
                int nb_aff_mental = affichage.getNbAfficheMentalFromReput(11);
                int nb_aff_phys = affichage.getNbAffichePhysiqueFromReput(11);
                int d = 0;
                // When every category already shows its reputation-11 count, or liberer is 0 or
                // less, the loop is skipped and the record is saved unchanged.
                bool condition = nb_aff_att == affichage.getCountAttaque() && nb_aff_def == affichage.getCountDefense() && nb_aff_mental == affichage.getCountMental() && nb_aff_phys == affichage.getCountPhysique();
                // Each pass gives every category still short of its target one random try within
                // its first target slots. A try that hits a shown slot frees nothing, and later
                // passes retry. For example, liberer 2 with attack and defense short: one pass can
                // free one attack note and one defense note, then stop; physique and mental are
                // left alone because liberation has reached liberer.
                while (liberation < liberer && !condition)
                {
                    // The arrays are fetched again on each pass, so the tries see the flags stored
                    // by the previous UpdateAttributs.
                    attaque = affichage.getAttaque();
                    defense = affichage.getDefense();
                    mental = affichage.getMental();
                    physique = affichage.getPhysique();
                    #region attaque
                    if (nb_aff_att != affichage.getCountAttaque())
                    {
                        d = rand.Next(0, nb_aff_att);
                        if (!attaque[d] && liberation < liberer)
                        {
                            attaque[d] = true;
                            liberation = liberation + 1;
                        }
                    }
                    #endregion
                    #region defense
                    if (nb_aff_def != affichage.getCountDefense())
                    {
                        d = rand.Next(0, nb_aff_def);
                        if (!defense[d] && liberation < liberer)
                        {
                            defense[d] = true;
                            liberation = liberation + 1;
                        }
                    }
                    #endregion
                    #region physique
                    if (nb_aff_phys != affichage.getCountPhysique())
                    {
                        d = rand.Next(0, nb_aff_phys);
                        if (!physique[d] && liberation < liberer)
                        {
                            physique[d] = true;
                            liberation = liberation + 1;
                        }
                    }
                    #endregion
                    #region mental
                    if (nb_aff_mental != affichage.getCountMental())
                    {
                        d = rand.Next(0, nb_aff_mental);
                        if (!mental[d] && liberation < liberer)
                        {
                            mental[d] = true;
                            liberation = liberation + 1;
                        }
                    }
                    #endregion
                    
                    // Stored before the condition is checked again, because the getCount... calls
                    // read the object's state.
                    affichage.UpdateAttributs(attaque, defense, physique, mental);
                    condition = nb_aff_att == affichage.getCountAttaque() && nb_aff_def == affichage.getCountDefense() && nb_aff_mental == affichage.getCountMental() && nb_aff_phys == affichage.getCountPhysique();
                }
                // Saved once after the loop; an exception thrown earlier leaves the stored record
                // unchanged.
                Joueurs_DAO.UpdateAffichageNotes(affichage);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "AfficherNotes_SVC > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}

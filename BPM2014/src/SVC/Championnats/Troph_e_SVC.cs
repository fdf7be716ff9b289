/*
 * Handles trophy records by passing each call to a new Trophée_DAO. When a trophy is added for the
 * player's current team, it also reports a Steam achievement, which is given the championship,
 * position, cup, country and the team's sex.
 */
using System.Collections.Generic;
using CONSTANTES.Championnats;
using MemoireLangue;
using BPM2014.DAO.Championnats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Steam;
using WELVIVO;

namespace BPM2014.SVC.Championnats
{
    public class Trophée_SVC
    {
        public static void AjouterUnNouveauTrophe(int id_equipe, int id_championnat, int position, int coupe, int pays_id, int saison_debut, int id_coach, bool save_changes = false)
        {
            new Trophée_DAO().AjouterUnNouveauTrophe(id_equipe, id_championnat, position, coupe, pays_id, saison_debut, id_coach, save_changes);

            // Only the player's team triggers the achievement. The check compares against
            // Partie_Memoire.Equipe_id, so it runs after the DAO call whatever save_changes was.
            if (id_equipe == Memoire.Partie.Partie_Memoire.Equipe_id)
                Steam_SVC.AjouterAchievmentNouveauTrophe(id_championnat, position, coupe, pays_id, Equipes_SVC.RechercherSexeEquipe(id_equipe));
        }

        public static List<DYN_trophe> RechercherTropheesParSaisonDesc(int id_equipe)
        {
            return new Trophée_DAO().RechercherTropheesParSaisonDesc(id_equipe);
        }

        public static DYN_trophe RechercherTropheeFromChampionnatAndAnnee(int id_championnat, int position, int saison_debut)
        {
            return new Trophée_DAO().RechercherTropheeFromChampionnatAndAnnee(id_championnat, position, saison_debut);
        }

        public static List<DYN_trophe> RechercherTropheesParCoach(int id_coach)
        {
            return new Trophée_DAO().RechercherTropheesParCoach(id_coach);
        }
    }
}

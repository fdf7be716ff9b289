/*
 * Builds a team's automatic line-up and writes it as composition 1 in DYN_composition. Players are
 * ranked by overall rating. The first twelve fit ones that stay within the championship's
 * foreigner and nationality-2 quotas are retained. The best retained player at each position 1 to
 * 5 starts, the other retained players get 6, and everyone else gets 7. The team's existing
 * composition 1 is deleted before the new rows are inserted on the given connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using BPM2014_METIER.Joueurs;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Joueurs;
using Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Composition automatique d'une équipe (DYN_composition, id 1) : les douze meilleurs joueurs
    /// aptes (ni blessés, ni retraités) dans la limite des étrangers et des Américains de la
    /// compétition, les cinq titulaires aux postes 1 à 5 (le meilleur à chaque poste), les autres
    /// retenus remplaçants (poste 6) et le reste hors du groupe (poste 7).
    /// </summary>
    public class tactique_service
    {
        public static void Do_compositione(int id_equipe, SqlCeConnection connev, int id_championnat, int coupe, int type)
        {
            try
            {
                // Null entries are dropped; sorting by Moyenne descending makes the selection loop
                // take the best players first.
                List<Joueur> joueurs = Joueurs_SVC.RechercherJoueursEquipe(id_equipe).Where(j => j != null).OrderByDescending(j => j.Aptitudes.Moyenne).ToList();

                // Without a championship (id 0 or less), the quotas are unlimited and no player
                // counts against them.
                int eu_max = int.MaxValue, usa_max = int.MaxValue, pays = 0;
                if (id_championnat > 0)
                {
                    eu_max = Championnats_SVC.RechercherEtrangerMaxFromIdc(id_championnat, coupe);
                    usa_max = Championnats_SVC.RechercherUSAMaxFromIdc(id_championnat, coupe);
                    pays = Championnats_SVC.RechercherChampionnatParId(id_championnat, false).championnats_pays;
                }

                // Même décompte que Equipes_SVC.VerifierQuotasComposition.
                List<Joueur> retenus = new List<Joueur>();
                int count_eu = 0, count_usa = 0;
                foreach (Joueur j in joueurs)
                {
                    // Injuries count only from Blesse 2, so a player at 1 can still be retained.
                    // After twelve players the loop keeps running but takes nobody.
                    if (retenus.Count == 12 || j.EtatCivil.Retraite != 0 || j.Blesse >= 2) continue;
                    int eu = 0, usa = 0;
                    if (id_championnat > 0)
                    {
                        int nat = j.EtatCivil.Nationalite, nat2 = j.EtatCivil.Nationalite_bis;
                        // A player with neither nationality equal to the championship's country is
                        // a foreigner. If his nationality is 2 with no second nationality, he also
                        // fills the other quota, except in the NBA.
                        if (nat != pays && nat2 != pays)
                        {
                            eu = 1;
                            if (id_championnat != Championnats_CONSTANTES.ID_NBA && nat == 2 && nat2 == 0) usa = 1;
                        }
                        else if (nat == 2)
                        {
                            usa = 1;
                            if (id_championnat != Championnats_CONSTANTES.ID_NBA) eu = 1;
                        }
                    }
                    // Only the player who would exceed a quota is skipped, not the rest of the
                    // loop: with eu_max 2, a third foreigner is passed over and the next local
                    // player can still be taken.
                    if (count_eu + eu > eu_max || count_usa + usa > usa_max) continue;
                    count_eu += eu;
                    count_usa += usa;
                    retenus.Add(j);
                }

                // Every player, fit or not, starts at 7 so that each gets a row. A duplicate
                // player id makes ToDictionary throw, which is logged before anything is deleted.
                Dictionary<int, int> postes = joueurs.ToDictionary(j => j.EtatCivil.IdJoueur, j => 7);
                List<Joueur> libres = new List<Joueur>(retenus);
                for (int poste = 1; poste <= 5 && libres.Count > 0; poste++)
                {
                    // Ties on the position rating fall back to overall rating; with fewer than
                    // five retained players, the later positions stay unfilled.
                    Joueur titulaire = libres.OrderByDescending(j => j.Aptitudes.Poste[poste]).ThenByDescending(j => j.Aptitudes.Moyenne).First();
                    postes[titulaire.EtatCivil.IdJoueur] = poste;
                    libres.Remove(titulaire);
                }
                foreach (Joueur j in libres) postes[j.EtatCivil.IdJoueur] = 6;

                // Runs on the caller's connection, which must already be open and is not closed
                // here.
                SqlCeCommand cmd = new SqlCeCommand("DELETE FROM DYN_composition WHERE id_equipe=@id_equipe AND id=1", connev);
                cmd.Parameters.AddWithValue("@id_equipe", id_equipe);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                foreach (KeyValuePair<int, int> p in postes)
                {
                    // One row per player, including those at 7.
                    cmd = new SqlCeCommand("INSERT INTO DYN_composition (id, id_joueur, poste, id_equipe) VALUES (1, @id_joueur, @poste, @id_equipe)", connev);
                    cmd.Parameters.AddWithValue("@id_joueur", p.Key);
                    cmd.Parameters.AddWithValue("@poste", p.Value);
                    cmd.Parameters.AddWithValue("@id_equipe", id_equipe);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour faire la composition automatique,", e);
            }
        }
    }
}

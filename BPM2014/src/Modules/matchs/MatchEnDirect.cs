using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs.Simule;
using BPM2014_METIER.Systemes;
using Memoire.Partie;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014.Modules.matchs
{
    /// <summary>
    /// Le match joué en direct hors de l'écran : construction du MatchJoue à partir des équipes,
    /// des compositions (DYN_composition) et de la tactique du jour, des systèmes de jeu
    /// (DYN_systemes, tactiques\systemes\), puis enregistrement du résultat comme un match simulé.
    /// </summary>
    public static class MatchEnDirect
    {
        private const string nomClasse = "MatchEnDirect";

        /// <summary>
        /// Le match du calendrier avec les équipes en mémoire, leurs compositions, les règles de la
        /// compétition (comme la simulation), les systèmes et la tactique de l'utilisateur.
        /// </summary>
        public static MatchJoue Creer(int id_match)
        {
            try
            {
                CalendrierMatch cm = Calendrier_SVC.RechercherMatchFromId(id_match);
                int quart_temps = 10;
                int faute_max = 5;
                if (cm.coupe == 0 && cm.type != 2)
                {
                    BPM2014_METIER.Championnats.Championnat champ = Championnats_SVC.RechercherChampionnatParId(cm.competitionId, false);
                    quart_temps = champ.regles.quart_temps;
                    faute_max = champ.regles.faute_max;
                }

                int[] ids = { cm.equipeHome, cm.equipeAway };
                Equipe[] equipes = new Equipe[2];
                Coach[] coachs = new Coach[2];
                List<Joueur>[] joueurs = new List<Joueur>[2];
                MatchJoue m;
                using (SqlCeConnection c = new SqlCeConnection(Connexion_Bdd.ConnexionString))
                {
                    c.Open();
                    for (int e = 0; e < 2; e++)
                    {
                        equipes[e] = Equipes_SVC.RechercherEquipeParId(ids[e], false);
                        coachs[e] = Coachs_SVC.RechercherCoachParEquipe(ids[e]);
                        joueurs[e] = Composition(ids[e], Joueurs_SVC.RechercherJoueursEquipe(ids[e], false), c);
                    }
                    int rang_utilisateur = cm.equipeAway == Partie_Memoire.Equipe_id ? 1 : 0;
                    m = Creer(cm, equipes, coachs, joueurs, rang_utilisateur, quart_temps, faute_max, ChargerSystemes(c, "tactiques\\systemes"));
                }
                AppliquerTactique(m.Equipes[m.Score.UserId], "tactiques\\" + Partie_Memoire.PageXml + ".xml");
                return m;
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > Creer");
                return null;
            }
        }

        /// <summary>
        /// Le match en réseau chez l'hôte (lancer_match_reseau.Depart), l'hôte à domicile : les deux
        /// équipes de la partie en ligne, lignes DYN_equipe et DYN_joueur venues avec elle (EquipeMatch,
        /// JoueurMatch, aux noms des colonnes ; une colonne qu'elles ne portent pas vaut 0), et les
        /// systèmes de la sauvegarde de l'hôte.
        /// </summary>
        public static MatchJoue Creer(Classes.Partie p, List<Systeme> systemes)
        {
            Classes.EquipeMatch[] em = { p.EquipeHost, p.EquipeInvite };
            List<Classes.JoueurMatch>[] jm = { p.JoueursHost, p.JoueursInvite };
            Equipe[] equipes = new Equipe[2];
            List<Joueur>[] joueurs = new List<Joueur>[2];
            for (int e = 0; e < 2; e++)
            {
                equipes[e] = new Equipe { IdEquipe = e + 1, NomEquipe = em[e].nom_equipe, NomCourtEquipe = em[e].nom_court_equipe, abrev_logo = em[e].abrev_logo,
                    abrev_nom = em[e].abrev_nom, pays_id = em[e].pays_id, ville = em[e].ville, type_jeu = em[e].type_jeu, couleur_home = em[e].couleur_home, couleur_away = em[e].couleur_away };
                joueurs[e] = new List<Joueur>();
                foreach (Classes.JoueurMatch j in jm[e])
                {
                    DYN_joueur dj = new DYN_joueur();
                    foreach (PropertyInfo pi in typeof(DYN_joueur).GetProperties())
                    {
                        Type type = Nullable.GetUnderlyingType(pi.PropertyType);
                        FieldInfo champ = typeof(Classes.JoueurMatch).GetField(pi.Name);
                        if (champ != null)
                            pi.SetValue(dj, Convert.ChangeType(champ.GetValue(j), type ?? pi.PropertyType));
                        else if (type != null)
                            pi.SetValue(dj, Activator.CreateInstance(type));
                    }
                    dj.joueur_id = 100 * e + joueurs[e].Count + 1;
                    dj.team_id = e + 1;
                    joueurs[e].Add(new Joueur(dj, p.Date));
                }
            }
            return Creer(new CalendrierMatch(0, 1, 2, p.Date, em[0].pays_id, 0, 0, 0, 0), equipes, new Coach[2], joueurs, 0, 10, 5, systemes);
        }

        /// <summary>
        /// Monte le match : les deux équipes dans l'ordre de leur composition (cinq de départ
        /// d'abord), la salle de l'équipe qui reçoit, les systèmes, les règles, les coefficients
        /// d'équilibrage et les tirs autorisés à chaque joueur.
        /// </summary>
        public static MatchJoue Creer(CalendrierMatch cm, Equipe[] equipes, Coach[] coachs, List<Joueur>[] joueurs,
            int rang_utilisateur, int quart_temps, int faute_max, List<Systeme> systemes)
        {
            MatchJoue m = new MatchJoue(cm);
            m.Equipes = new EquipeMatchJoue[2];
            for (int e = 0; e < 2; e++)
            {
                m.Equipes[e] = new EquipeMatchJoue(equipes[e], coachs[e], joueurs[e], e);
            }
            m.Salle = new SalleMatch(equipes[0].Salle);
            m.Systemes = systemes;
            m.Score.UserId = rang_utilisateur;
            m.Score.QuartTempsMax = quart_temps;
            m.Score.FauteMax = faute_max;
            m.CoefficientsPourBorner.InitialiserLesCoefficients();
            m.SetAutorisationsJoueurs();
            return m;
        }

        /// <summary>
        /// Les joueurs de l'équipe dans l'ordre de DYN_composition : postes 1 à 5 (le cinq de
        /// départ, dans l'ordre des postes), puis les remplaçants (poste 6) ; les joueurs hors du
        /// groupe (poste 7) ne sont pas du match. Sans cinq titulaires, l'ordre reçu est gardé.
        /// </summary>
        public static List<Joueur> Composition(int id_equipe, List<Joueur> joueurs, SqlCeConnection c)
        {
            joueurs = joueurs.Where(j => j != null).ToList();
            Dictionary<int, int> postes = new Dictionary<int, int>();
            SqlCeCommand cmd = new SqlCeCommand("SELECT id_joueur, poste FROM DYN_composition WHERE id=1 AND id_equipe=@id_equipe", c);
            cmd.Parameters.AddWithValue("@id_equipe", id_equipe);
            using (IDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    postes[Convert.ToInt32(r["id_joueur"])] = Convert.ToInt32(r["poste"]);
                }
            }
            List<Joueur> retenus = joueurs.Where(j => postes.ContainsKey(j.EtatCivil.IdJoueur) && postes[j.EtatCivil.IdJoueur] < 7)
                .OrderBy(j => postes[j.EtatCivil.IdJoueur]).ToList();
            if (retenus.Count(j => postes[j.EtatCivil.IdJoueur] <= 5) < 5)
            {
                return joueurs;
            }
            return retenus;
        }

        /// <summary>
        /// Les systèmes de DYN_systemes, lus dans leur fichier (nom.xml) comme l'éditeur de systèmes
        /// les écrit ; un système sans fichier est ignoré.
        /// </summary>
        public static List<Systeme> ChargerSystemes(SqlCeConnection c, string dossier)
        {
            List<Systeme> systemes = new List<Systeme>();
            XmlSerializer serializer = new XmlSerializer(typeof(Systeme));
            SqlCeCommand cmd = new SqlCeCommand("SELECT id, nom FROM DYN_systemes ORDER BY id", c);
            using (IDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    string fichier = Path.Combine(dossier, Convert.ToString(r["nom"]) + ".xml");
                    if (!File.Exists(fichier))
                        continue;
                    try
                    {
                        using (StreamReader lecteur = new StreamReader(fichier))
                        {
                            Systeme s = (Systeme)serializer.Deserialize(lecteur);
                            s.IdSysteme = Convert.ToInt32(r["id"]);
                            systemes.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        Monitoring.Exception(e, nomClasse + " > ChargerSystemes " + fichier);
                    }
                }
            }
            return systemes;
        }

        /// <summary>
        /// La tactique enregistrée avant le match (fichier de tactique_match, Tactiques id 1, lu
        /// dans le même ordre : possession, formation, style, distance des tirs, pressing, défense).
        /// </summary>
        public static void AppliquerTactique(EquipeMatchJoue equipe, string fichier)
        {
            try
            {
                if (!File.Exists(fichier))
                    return;
                XmlDocument doc = new XmlDocument();
                doc.Load(fichier);
                XmlNode tactique = doc.SelectSingleNode("//Tactiques[@id='1']");
                if (tactique == null)
                    return;
                XmlNodeList valeurs = tactique.ChildNodes;
                equipe.DureePossession = Convert.ToInt32(valeurs[0].InnerText);
                equipe.Type_formation = Convert.ToInt32(valeurs[1].InnerText);
                equipe.DistanceTirs = Convert.ToInt32(valeurs[3].InnerText);
                // Un pressing enregistré à 0 vaut 71, comme tactique_match l'affiche.
                int pressing = Convert.ToInt32(valeurs[4].InnerText);
                if (pressing == 0)
                    pressing = 71;
                foreach (JoueurMatchJoue j in equipe.Joueurs)
                    j.PressingValue = pressing;
                equipe.TypeDefense = Convert.ToInt32(valeurs[5].InnerText);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > AppliquerTactique");
            }
        }

        /// <summary>
        /// Chez l'hôte, qui garde son match (horloge, score, ses propres coups), ce que l'écran de
        /// l'invité a changé à son équipe (rang 1) dans le match qu'il envoie : ses changements
        /// prévus, sa demande de temps mort, sa tactique et celle de chaque joueur. Les joueurs sont
        /// retrouvés par leur id, l'hôte ayant pu faire des changements depuis la copie de l'invité.
        /// </summary>
        public static void AppliquerCoupsInvite(MatchJoue m, MatchJoue recu)
        {
            EquipeMatchJoue equipe = m.Equipes[1], envoyee = recu.Equipes[1];
            if (recu.Score.TempsMortDemande == 1 && m.Score.TempsMortDemande < 0 && recu.Score.TempsmortAway == m.Score.TempsmortAway)
                m.Score.TempsMortDemande = 1;
            equipe.DureePossession = envoyee.DureePossession;
            equipe.Type_formation = envoyee.Type_formation;
            equipe.DistanceTirs = envoyee.DistanceTirs;
            equipe.TypeDefense = envoyee.TypeDefense;
            Array.Clear(m.Score.Changement[1], 0, 5);
            for (int i = 0; i < envoyee.NbJoueur; i++)
            {
                JoueurMatchJoue j = envoyee.Joueurs[i];
                int rang = equipe.RechercherRangJoueurAPartirDeLId(j.ObjetJoueur.EtatCivil.IdJoueur);
                JoueurMatchJoue joueur = equipe.Joueurs[rang];
                joueur.TroisPtsAutorisation = j.TroisPtsAutorisation;
                joueur.DeuxptsAutorisation = j.DeuxptsAutorisation;
                joueur.PenetrationAutorisation = j.PenetrationAutorisation;
                joueur.TirInterieurAutorisation = j.TirInterieurAutorisation;
                joueur.AgressiviteDefensive = j.AgressiviteDefensive;
                // un joueur que l'hôte a changé de rang depuis garde le poste défendu qu'il lui a donné
                if (rang == i)
                    joueur.DefenseurPoste = j.DefenseurPoste;
                int entrant = i < 5 ? recu.Score.Changement[1][i] - 1 : -1;
                if (entrant >= 0 && rang < 5)
                    m.Score.Changement[1][rang] = equipe.RechercherRangJoueurAPartirDeLId(envoyee.RechercherIdJoueurAPartirDuRang(entrant)) + 1;
            }
        }

        /// <summary>
        /// Le match terminé tel que Matchs_SVC l'enregistre : score, statistiques de chaque joueur,
        /// évaluations (le vainqueur compté comme tel) et homme du match, comme un match simulé.
        /// </summary>
        public static MatchSimule Resultat(MatchJoue m)
        {
            MatchSimule ms = new MatchSimule(m.ObjetMatch, m.Score.QuartTempsMax, m.Score.FauteMax);
            ms.ScoreHome = m.Score.GetPointsHome();
            ms.ScoreAway = m.Score.GetPointsAway();
            ms.Equipes = new EquipeMatchSimule[2];
            for (int e = 0; e < 2; e++)
            {
                EquipeMatchJoue ej = m.Equipes[e];
                EquipeMatchSimule em = new EquipeMatchSimule(ej.ObjetEquipe, null, m.ObjetMatch);
                em.NbJoueur = ej.NbJoueur;
                em.Joueurs = new JoueurMatchSimule[ej.NbJoueur];
                for (int i = 0; i < ej.NbJoueur; i++)
                {
                    em.Joueurs[i] = new JoueurMatchSimule(ej.Joueurs[i].ObjetJoueur, ej.Joueurs[i].CinqDepart);
                    em.Joueurs[i].AddStat(ej.Joueurs[i].Stats);
                    em.Joueurs[i].AddMinutes(ej.Joueurs[i].Stats.Minute);
                }
                em.CalculerEvaluation(m.Score.GetPoints(e) > m.Score.GetPoints(1 - e));
                ms.Equipes[e] = em;
            }
            Matchs_SVC.DesignerHommeDuMatch(ms);
            return ms;
        }

        /// <summary>
        /// Enregistre le match terminé par Matchs_SVC, comme un match simulé (classement, résultat,
        /// statistiques, fatigue), et l'état de blessure que le match laisse à chaque joueur, puis
        /// sauve.
        /// </summary>
        public static void Enregistrer(MatchJoue m)
        {
            try
            {
                Matchs_SVC.MAJResultat(Resultat(m));
                foreach (EquipeMatchJoue e in m.Equipes)
                {
                    for (int i = 0; i < e.NbJoueur; i++)
                    {
                        if (e.Joueurs[i].Blesse != e.Joueurs[i].ObjetJoueur.Blesse)
                            Blessures_SVC.UpdateBlessureJoueur(e.Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur, e.Joueurs[i].Blesse, false);
                    }
                }
                Connexion_Bdd.SaveChangesCurrent();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > Enregistrer");
            }
        }
    }
}

/*
 * Serves as the team service layer. It answers lookups about teams, their championships, budgets,
 * salaries, rosters and arenas, and writes some of these values back to a SQL Server Compact
 * database. Most lookups take a bdd flag: true hands the query to Equipes_DAO, and false reads the
 * in-memory Equipes_Memoire tables through RechercherEquipeParId, which many other methods call.
 * Update methods change the in-memory Equipe first and then write the same value to DYN_equipe,
 * either directly or through the DAO. Lineup helpers pick available players from a team's Listej.
 * The quota and record checks query DYN_composition and the ranking tables directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using BPM2014.Comparaisons;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Joueurs;
using WELVIVO;
using BPM2014_DAO.Equipes;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Equipes.Salle;
using BPM2014_METIER.Joueurs;
using CONSTANTES.Equipes;
using Memoire.Equipes;
using Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014.SVC.Equipes
{
    public class Equipes_SVC
    {
        public const string nomClasse = "Equipes_SVC";

        /// <summary>
        /// Completes a team's arena data after its nationality counters are refreshed. Pro and
        /// youth teams load their own SalleXML through connev. An espoir team reuses the Salle of
        /// the team whose id is held in its type field, which RechercherEquipeProIdAssociee treats
        /// as the associated pro team. Any other TypeEquipe returns the team with Salle untouched.
        /// </summary>
        public static Equipe InstancierEquipe(Equipe equ, SqlCeConnection connev)
        {
            try
            {
                // Runs before the arena step, so nbEtrangers and nbUSA are recounted even when the
                // arena load below fails and the default arena is used.
                Equipes_SVC.UpdateNbEtrangers(equ);
                try
                {
                    if (equ.TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO || equ.TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_JEUNE)
                    {
                        equ.Salle = new SalleXML(equ.IdEquipe, connev);
                        return equ;
                    }
                    if (equ.TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_ESPOIR)
                    {
                        // If the associated team is not loaded, RechercherEquipeParId returns null
                        // and reading Salle throws. The catch below turns that into a default
                        // arena.
                        equ.Salle = Equipes_SVC.RechercherEquipeParId(equ.type, false).Salle;
                        return equ;
                    }
                }
                catch
                {
                    // Any failure while building the arena falls back to SalleXML.initDefaultSalle
                    // for this team id, including a missing associated team, so the returned team
                    // still carries an arena.
                    equ.Salle = SalleXML.initDefaultSalle(equ.IdEquipe);
                    return equ;
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, "Equipes_SVC > " + MethodBase.GetCurrentMethod());
            }
            return equ;
        }

        /// <summary>
        /// With bdd true the query goes straight to Equipes_DAO. Otherwise CorrespondanceIdEquipe
        /// maps the team id to a position in Equipes_Memoire.ListeEquipe: if id 42 maps to 7,
        /// ListeEquipe[7] is returned. Any exception from that lookup is swallowed and null is
        /// returned, so callers that read a property straight off the result throw for teams not
        /// held in memory.
        /// </summary>
        public static Equipe RechercherEquipeParId(int idt, bool bdd = false)
        {
            if (bdd)
            {
                return Equipes_DAO.RechercherEquipeParId(idt);
            }
            try
            {
                return Equipes_Memoire.ListeEquipe[(int)Equipes_Memoire.CorrespondanceIdEquipe[idt]];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when the team's championship id is 0 or negative. The same bdd flag selects
        /// memory or DAO for both lookups.
        /// </summary>
        public static Championnat RechercherChampionnatFromIdt(int idt, bool bdd)
        {
            int idChampionnat = Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, bdd);
            if (idChampionnat > 0)
            {
                return Championnats_SVC.RechercherChampionnatParId(idChampionnat, bdd);
            }
            return null;
        }

        /// <summary>
        /// In memory, the list follows the championship's ListEquipes order, and each id is
        /// resolved with RechercherEquipeParId, so an id missing from memory adds a null entry. A
        /// non-positive idc yields an empty list without any lookup.
        /// </summary>
        public static List<Equipe> RechercherEquipeParChampionnat(int idc, bool bdd = false)
        {
            if (bdd)
            {
                return Equipes_DAO.RechercherEquipeParChampionnat(idc);
            }
            List<Equipe> list = new List<Equipe>();
            if (idc > 0)
            {
                Championnat ch = Championnats_SVC.RechercherChampionnatParId(idc, false);
                for (int i = 0; i < ch.ListEquipes.Count; i++)
                {
                    list.Add(Equipes_SVC.RechercherEquipeParId(ch.ListEquipes[i], false));
                }
            }
            return list;
        }

        /// <summary>
        /// Unlike RechercherEquipeParChampionnat, there is no idc &gt; 0 guard here. The memory
        /// path returns the championship's ListEquipes list object directly instead of building a
        /// new list.
        /// </summary>
        public static List<int> RechercherEquipeIdParChampionnat(int idc, bool bdd)
        {
            if (bdd)
            {
                return Equipes_DAO.RechercherEquipeIdParChampionnat(idc);
            }
            Championnat ch = Championnats_SVC.RechercherChampionnatParId(idc, false);
            return ch.ListEquipes;
        }

        /// <summary>
        /// The memory count is the length of the team's Listej id list. The team must be loaded, or
        /// the null lookup result throws.
        /// </summary>
        public static int RechercherNbJoueursDansEquipe(int idt, bool bdd)
        {
            if (bdd)
            {
                return Equipes_DAO.RechercherNbJoueursDansEquipe(idt);
            }
            return Equipes_SVC.RechercherEquipeParId(idt, false).Listej.Count;
        }

        /// <summary>
        /// Reads ChampionnatId from memory. A value of 0 is what RechercherChampionnatFromIdt and
        /// UpdateNbEtrangers treat as having no championship.
        /// </summary>
        public static int RechercherChampionnatIdFromEquipe(int idt, bool bdd = false)
        {
            if (bdd)
            {
                return Equipes_DAO.RechercherChampionnatIdFromEquipe(idt);
            }
            return Equipes_SVC.RechercherEquipeParId(idt, false).ChampionnatId;
        }

        /// <summary>
        /// The memory path scans every slot of ListeEquipe and keeps, in list order, only teams
        /// whose TypeEquipe is EQUIPE_JEUNE.
        /// </summary>
        public static List<Equipe> GetEquipesJeunes(bool bdd)
        {
            if (bdd)
            {
                return Equipes_DAO.GetEquipesJeunes();
            }
            List<Equipe> list = new List<Equipe>();
            for (int i = 0; i < Equipes_Memoire.ListeEquipe.Count; i++)
            {
                if (Equipes_Memoire.ListeEquipe[i].TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_JEUNE)
                {
                    list.Add(Equipes_Memoire.ListeEquipe[i]);
                }
            }
            return list;
        }

        public static string RechercherNomCourtEquipe(int idt, bool bdd = false)
        {
            if (bdd)
            {
                return Equipes_DAO.RechercherNomCourtEquipe(idt);
            }
            return Equipes_SVC.RechercherEquipeParId(idt, false).NomCourtEquipe;
        }

        public static int RechercherSexeEquipe(int idt, bool bdd = false)
        {
            if (bdd)
            {
                return Equipes_DAO.RecupererSexeEquipe(idt);
            }
            return Equipes_SVC.RechercherEquipeParId(idt, false).Sexe;
        }

        /// <summary>
        /// The two branches return different shapes. The bdd path resolves the abbreviation to a
        /// full image path through GetLinkLogo, while the memory path returns the team's abrev_logo
        /// field as stored.
        /// </summary>
        public static string RechercherAbrevLogoEquipe(int id_equipe, bool bdd)
        {
            if (bdd)
            {
                string abrev_logo = Equipes_DAO.RechercherAbrevLogo(id_equipe);
                return Equipes_SVC.GetLinkLogo(abrev_logo);
            }
            return Equipes_SVC.RechercherEquipeParId(id_equipe, false).abrev_logo;
        }

        /// <summary>
        /// Builds &lt;assembly folder&gt;\images\logos\Clubs\&lt;abrev_logo&gt;.png, so abrev_logo
        /// "ABC" gives ...\images\logos\Clubs\ABC.png. An empty string is returned when that file
        /// does not exist on disk.
        /// </summary>
        public static string GetLinkLogo(string abrev_logo)
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\logos\\Clubs\\" + abrev_logo + ".png";
            if (File.Exists(path))
            {
                return path;
            }
            return "";
        }

        /// <summary>
        /// Adds enlever to the in-memory Budget, then hands the same id and amount, with
        /// save_changes, to the Equipes_DAO instance method of the same name. Because memory is
        /// changed first, it keeps the new value even if the DAO call throws.
        /// </summary>
        public static void MiseAJourBudgetEquipeSoustraction(int idt, long enlever, bool save_changes)
        {
            Equipe e = Equipes_SVC.RechercherEquipeParId(idt, false);
            e.Budget += enlever;
            Equipes_DAO equ = new Equipes_DAO();
            equ.MiseAJourBudgetEquipeSoustraction(idt, enlever, save_changes);
        }

        /// <summary>
        /// Computes the arithmetic mean of Budget over the championship's teams read from memory:
        /// budgets 100, 200 and 300 give 200. An empty championship returns 0.0 because the
        /// division is skipped when the count is 0.
        /// </summary>
        public static double RechercherBudgetMoyenParChampionnat(int ChampionnatId)
        {
            double moyenne = 0.0;
            List<Equipe> listeequipes = Equipes_SVC.RechercherEquipeParChampionnat(ChampionnatId, false);
            for (int i = 0; i < listeequipes.Count; i++)
            {
                moyenne += (double)listeequipes[i].Budget;
            }
            if (listeequipes.Count > 0)
            {
                moyenne /= (double)listeequipes.Count;
            }
            return moyenne;
        }

        /// <summary>
        /// Sums the current player contract salary from Contrats_SVC for each id in Listej. The
        /// coach's current salary is added only when salaire_coach is true and CoachId is positive.
        /// For example, players at 100 and 250 with a coach at 50 give 400, or 350 without the
        /// coach. The team is looked up again on every access, so it must stay loaded throughout.
        /// </summary>
        public static long RechercherSalaireParEquipe(int idt, bool salaire_coach)
        {
            long salaire = 0L;
            for (int i = 0; i < Equipes_SVC.RechercherEquipeParId(idt, false).Listej.Count; i++)
            {
                salaire += Contrats_SVC.RechercherSalaireEnCoursJoueur(Equipes_SVC.RechercherEquipeParId(idt, false).Listej[i]);
            }
            if (salaire_coach && Equipes_SVC.RechercherEquipeParId(idt, false).CoachId > 0)
            {
                salaire += Contrats_SVC.RechercherSalaireEnCoursCoach(Equipes_SVC.RechercherEquipeParId(idt, false).CoachId);
            }
            return salaire;
        }

        /// <summary>
        /// Averages the players' averages, fetching both the id list and each average through the
        /// bdd flag. Averages 60, 70 and 80 give 70.0.
        /// </summary>
        public static double RechercherMoyenneEquipe(int idt, bool bdd)
        {
            double moyenne = 0.0;
            List<int> liste = Joueurs_SVC.RechercherJoueursIdEquipe(idt, bdd);
            for (int i = 0; i < liste.Count; i++)
            {
                moyenne += (double)Joueurs_SVC.RechercherJoueurMoyenne(liste[i], bdd);
            }
            moyenne /= (double)liste.Count;
            return moyenne;
        }

        /// <summary>
        /// Walks every slot of Equipes_Memoire.ListeEquipe, skips null slots and ids of 0 or below,
        /// and keeps EQUIPE_PRO teams in slot order. The three methods that follow use the same
        /// scan with a different filter or result.
        /// </summary>
        public static List<Equipe> RechercherToutesLesEquipesPros()
        {
            List<Equipe> list = new List<Equipe>();
            for (int i = 0; i < Equipes_SVC.RechercherCountEquipe(); i++)
            {
                if (Equipes_Memoire.ListeEquipe[i] != null && Equipes_Memoire.ListeEquipe[i].IdEquipe > 0 && Equipes_Memoire.ListeEquipe[i].TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO)
                {
                    list.Add(Equipes_Memoire.ListeEquipe[i]);
                }
            }
            return list;
        }

        public static List<Equipe> RechercherToutesLesEquipes()
        {
            List<Equipe> list = new List<Equipe>();
            for (int i = 0; i < Equipes_SVC.RechercherCountEquipe(); i++)
            {
                if (Equipes_Memoire.ListeEquipe[i] != null && Equipes_Memoire.ListeEquipe[i].IdEquipe > 0)
                {
                    list.Add(Equipes_Memoire.ListeEquipe[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Uses the same filter as RechercherToutesLesEquipes but collects only the IdEquipe
        /// values.
        /// </summary>
        public static List<int> RechercherToutesLesEquipesId(bool bdd)
        {
            List<int> list = new List<int>();
            for (int i = 0; i < Equipes_SVC.RechercherCountEquipe(); i++)
            {
                if (Equipes_Memoire.ListeEquipe[i] != null && Equipes_Memoire.ListeEquipe[i].IdEquipe > 0)
                {
                    list.Add(Equipes_Memoire.ListeEquipe[i].IdEquipe);
                }
            }
            return list;
        }

        /// <summary>
        /// Complements RechercherToutesLesEquipesPros among valid slots. It keeps every non-null
        /// team with a positive id whose TypeEquipe is anything other than EQUIPE_PRO, which
        /// includes youth and espoir teams.
        /// </summary>
        public static List<Equipe> RechercherToutesLesEquipesNonPros()
        {
            List<Equipe> list = new List<Equipe>();
            for (int i = 0; i < Equipes_SVC.RechercherCountEquipe(); i++)
            {
                if (Equipes_Memoire.ListeEquipe[i] != null && Equipes_Memoire.ListeEquipe[i].IdEquipe > 0 && Equipes_Memoire.ListeEquipe[i].TypeEquipe != Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO)
                {
                    list.Add(Equipes_Memoire.ListeEquipe[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Keeps teams whose CoachId is 0. The scan starts at slot 1, so the team in slot 0 is not
        /// examined. An exception during the scan is logged, and the teams collected so far are
        /// returned.
        /// </summary>
        public static List<Equipe> RechercherEquipeSansCoachs()
        {
            List<Equipe> equipes = new List<Equipe>();
            try
            {
                for (int i = 1; i < Equipes_SVC.RechercherCountEquipe(); i++)
                {
                    if (Equipes_Memoire.ListeEquipe[i] != null && Equipes_Memoire.ListeEquipe[i].CoachId == 0)
                    {
                        equipes.Add(Equipes_Memoire.ListeEquipe[i]);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour rechercher les équipes sans coach,", e);
            }
            return equipes;
        }

        /// <summary>
        /// Averages RechercherMoyenneEquipe over the championship's teams, each computed from
        /// memory. Team means of 65 and 75 give 70.
        /// </summary>
        public static double RechercherMoyenneChampionnat(int idc)
        {
            double moyenne = 0.0;
            Championnat liste = Championnats_SVC.RechercherChampionnatParId(idc, false);
            for (int i = 0; i < liste.ListEquipes.Count; i++)
            {
                moyenne += Equipes_SVC.RechercherMoyenneEquipe(liste.ListEquipes[i], false);
            }
            moyenne /= (double)liste.ListEquipes.Count;
            return moyenne;
        }

        /// <summary>
        /// Returns null when Coachs_SVC reports no positive team id for the coach. Otherwise it
        /// resolves the coach record's equipe_id through memory.
        /// </summary>
        public static Equipe RechercherEquipeParCoach(int idc)
        {
            Equipe equipe = null;
            if (Coachs_SVC.RechercherEquipeIdCoach(idc, false) > 0)
            {
                equipe = Equipes_SVC.RechercherEquipeParId(Coachs_SVC.RechercherCoachParId(idc).equipe_id, false);
            }
            return equipe;
        }

        /// <summary>
        /// Counts every slot in ListeEquipe, including null or non-positive-id entries, which is
        /// why the scans in this class filter them.
        /// </summary>
        public static int RechercherCountEquipe()
        {
            return Equipes_Memoire.ListeEquipe.Count;
        }

        /// <summary>
        /// Lists candidate teams for recruiting outside the NBA. A team qualifies when it is
        /// non-null, EQUIPE_PRO, not in ID_NBA, has fewer than nbjoueurmin ids in Listej, and is
        /// not Partie_Memoire.Equipe_id. A team in a championship that IsChampionnatJouable rejects
        /// is still kept when frmSaisiesBoutons.q.Next(0, 6) returns 1, so repeated calls can
        /// differ. The scan starts at slot 1.
        /// </summary>
        public static List<Equipe> RechercherEquipeRecrutementHorsNBA(int nbjoueurmin)
        {
            List<Equipe> list = new List<Equipe>();
            for (int i = 1; i < Equipes_SVC.RechercherCountEquipe(); i++)
            {
                if (Equipes_Memoire.ListeEquipe[i] != null && Equipes_Memoire.ListeEquipe[i].TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO && Equipes_Memoire.ListeEquipe[i].ChampionnatId != Championnats_CONSTANTES.ID_NBA && Equipes_Memoire.ListeEquipe[i].Listej.Count < nbjoueurmin && Equipes_Memoire.ListeEquipe[i].IdEquipe != Partie_Memoire.Equipe_id && (Championnats_SVC.IsChampionnatJouable(Equipes_Memoire.ListeEquipe[i].ChampionnatId) || frmSaisiesBoutons.q.Next(0, 6) == 1))
                {
                    list.Add(Equipes_Memoire.ListeEquipe[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Works as the NBA counterpart. It keeps any non-null team whose ChampionnatId is ID_NBA,
        /// has fewer than nbjoueurmin players and is not Partie_Memoire.Equipe_id. It applies no
        /// TypeEquipe or Next filter and starts at slot 0.
        /// </summary>
        public static List<Equipe> RechercherEquipeRecrutementNBA(int nbjoueurmin)
        {
            List<Equipe> list = new List<Equipe>();
            for (int i = 0; i < Equipes_SVC.RechercherCountEquipe(); i++)
            {
                if (Equipes_Memoire.ListeEquipe[i] != null && Equipes_Memoire.ListeEquipe[i].ChampionnatId == Championnats_CONSTANTES.ID_NBA && Equipes_Memoire.ListeEquipe[i].Listej.Count < nbjoueurmin && Equipes_Memoire.ListeEquipe[i].IdEquipe != Partie_Memoire.Equipe_id)
                {
                    list.Add(Equipes_Memoire.ListeEquipe[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Counts the other teams in the championship with a strictly higher budget, so 0 means no
        /// team there has more. Ties are not counted: budgets 90, 80, 80 and 50 for a team at 80
        /// give 1. The team's own budget comes from memory even if it is not in that championship.
        /// </summary>
        public static int RechercherCountMeilleurBudget(int ChampionnatId, int EquipeId)
        {
            int count = 0;
            List<Equipe> liste = Equipes_SVC.RechercherEquipeParChampionnat(ChampionnatId, false);
            long budget = Equipes_SVC.RechercherEquipeParId(EquipeId, false).Budget;
            for (int i = 0; i < liste.Count; i++)
            {
                if (liste[i].IdEquipe != EquipeId && liste[i].Budget > budget)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Works as a memory-only variant of RechercherMoyenneEquipe, averaging the Joueurs_SVC
        /// averages over the ids in Listej.
        /// </summary>
        public static double GetMoyenneEquipe(int idt)
        {
            double moyenne = 0.0;
            for (int j = 0; j < Equipes_SVC.RechercherEquipeParId(idt, false).Listej.Count; j++)
            {
                moyenne += Joueurs_SVC.RechercherJoueurMoyenne(Equipes_SVC.RechercherEquipeParId(idt, false).Listej[j], false);
            }
            moyenne /= (double)Equipes_SVC.RechercherEquipeParId(idt, false).Listej.Count;
            return moyenne;
        }

        /// <summary>
        /// The type field holds the associated team's id. A value of 0 or below means there is
        /// none, and null is returned.
        /// </summary>
        public static Equipe RechercherEquipeProAssociee(int idt, bool bdd = false)
        {
            int typ = Equipes_SVC.RechercherEquipeParId(idt, bdd).type;
            if (typ > 0)
            {
                return Equipes_SVC.RechercherEquipeParId(typ, bdd);
            }
            return null;
        }

        /// <summary>
        /// Returns the espoir team only for a team whose own type is 0 and whose id_equipe_espoir
        /// is positive. Every other case returns null.
        /// </summary>
        public static Equipe RechercherEquipeEspoirAssociee(int idt, bool bdd = false)
        {
            int typ = Equipes_SVC.RechercherEquipeParId(idt, bdd).type;
            int ide = Equipes_SVC.RechercherEquipeParId(idt, bdd).id_equipe_espoir;
            if (typ == 0 && ide > 0)
            {
                return Equipes_SVC.RechercherEquipeParId(ide, bdd);
            }
            return null;
        }

        /// <summary>
        /// For an espoir team, returns the Salle of the team whose id is in its type field instead
        /// of its own. Any other team returns its own Salle. Both teams are read from memory.
        /// </summary>
        public static SalleXML RechercherSalleFromEquipe(int idt)
        {
            Equipe equ = Equipes_SVC.RechercherEquipeParId(idt, false);
            if (equ.TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_ESPOIR)
            {
                int idPro = Equipes_SVC.RechercherEquipeProIdAssociee(idt, false);
                Equipe equPro = Equipes_SVC.RechercherEquipeParId(idPro, false);
                return equPro.Salle;
            }
            return equ.Salle;
        }

        /// <summary>
        /// Returns the raw type field, which the methods above use as the associated team id, with
        /// 0 when there is none.
        /// </summary>
        public static int RechercherEquipeProIdAssociee(int idt, bool bdd)
        {
            return Equipes_SVC.RechercherEquipeParId(idt, bdd).type;
        }

        public static int RechercherEquipeEspoirIdAssociee(int idt, bool bdd)
        {
            return Equipes_SVC.RechercherEquipeParId(idt, bdd).id_equipe_espoir;
        }

        /// <summary>
        /// Applies the same espoir redirect as RechercherSalleFromEquipe, but for CapaciteSalle. It
        /// is declared as an instance method, so it needs an Equipes_SVC object to call.
        /// </summary>
        public int RechercherCapaciteSalle(int idt, bool bdd)
        {
            Equipe equ = Equipes_SVC.RechercherEquipeParId(idt, false);
            if (equ.TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_ESPOIR)
            {
                int idPro = Equipes_SVC.RechercherEquipeProIdAssociee(idt, false);
                Equipe equPro = Equipes_SVC.RechercherEquipeParId(idPro, false);
                return equPro.CapaciteSalle;
            }
            return equ.CapaciteSalle;
        }

        /// <summary>
        /// Builds the championship's team list from memory. Every team other than id_equipe_user is
        /// added. The user's team is added only when equipe_user is true or, for ID_NCAA, when the
        /// two Ncaa_SVC conference lookups return the same value. On an exception, the error is
        /// logged and the teams gathered so far are returned.
        /// </summary>
        public static List<Equipe> RechercherEquipesParChampionnatPourEntrainement(int id_championnat, bool equipe_user, int id_equipe_user)
        {
            List<Equipe> liste_equipes = new List<Equipe>();
            try
            {
                Championnat ch = Championnats_SVC.RechercherChampionnatParId(id_championnat, false);
                for (int i = 0; i < ch.ListEquipes.Count; i++)
                {
                    bool ajout = false;
                    if (ch.ListEquipes[i] != id_equipe_user || equipe_user)
                    {
                        ajout = true;
                    }
                    else if (id_championnat == Championnats_CONSTANTES.ID_NCAA && Ncaa_SVC.getConferenceNCAAByEquipe(ch.ListEquipes[i]) == Ncaa_SVC.getConferenceNCAAByEquipe(id_equipe_user))
                    {
                        ajout = true;
                    }
                    if (ajout)
                    {
                        liste_equipes.Add(Equipes_SVC.RechercherEquipeParId(ch.ListEquipes[i], false));
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Equipes_SVC > " + MethodBase.GetCurrentMethod());
            }
            return liste_equipes;
        }

        /// <summary>
        /// Sets ChampionnatId in memory before the UPDATE on DYN_equipe runs through connev, so
        /// memory keeps the new value even if the SQL fails; that failure is only logged. An
        /// unknown team throws before any SQL and is logged the same way.
        /// </summary>
        public static void ModifierDivisionEquipe(int idt, int idl, SqlCeConnection connev)
        {
            try
            {
                Equipe e = Equipes_SVC.RechercherEquipeParId(idt, false);
                e.ChampionnatId = idl;
                IDbCommand com3 = new SqlCeCommand("UPDATE DYN_equipe SET championnat_id=" + idl + " WHERE id_equipe=" + idt, connev);
                com3.ExecuteNonQuery();
                com3.Dispose();
            }
            catch (Exception e2)
            {
                Monitoring.Exception("Probleme pour modifier la division d'une équipe,", e2);
            }
        }

        /// <summary>
        /// Always updates memory, but writes the DYN_equipe row only when connev is non-null, so
        /// passing null changes the value in memory alone. The budget is bound as a BigInt
        /// parameter to match its long type.
        /// </summary>
        public static void MiseAJourBudgetEquipe(int idt, long budget, SqlCeConnection connev)
        {
            Equipe e = Equipes_SVC.RechercherEquipeParId(idt, false);
            e.Budget = budget;
            if (connev != null)
            {
                IDbCommand com = new SqlCeCommand("UPDATE DYN_equipe SET budget=@bud WHERE id_equipe=" + idt, connev);
                SqlCeParameter sqlceParameter = new SqlCeParameter("@bud", SqlDbType.BigInt);
                sqlceParameter.Value = budget;
                com.Parameters.Add(sqlceParameter);
                com.ExecuteNonQuery();
                com.Dispose();
            }
        }

        /// <summary>
        /// When idt is Partie_Memoire.Equipe_id, sends a message first. It is built from the
        /// TITRE_DIRIGEANT and SUJET_PRIME resources with 79, id_champ and prime, and dated
        /// Partie_Memoire.DateActuelle. Then the prime is added to the budget with saving enabled.
        /// If the message throws, the budget update is skipped and the error is logged with idt and
        /// id_champ.
        /// </summary>
        public static void AjouterPrimeEquipe(int idt, int prime, int id_champ, SqlCeConnection connev)
        {
            try
            {
                if (Partie_Memoire.Equipe_id == idt)
                {
                    Messagerie_SVC.envoyerEmail(Partie_Memoire.DateActuelle, Langue.GetStringFromResources("TITRE_DIRIGEANT"), Langue.GetStringFromResources("SUJET_PRIME"), 79, id_champ, prime, 0, 0, 0, 0, 0, 0, 0);
                }
                Equipes_SVC.MiseAJourBudgetEquipeSoustraction(idt, (long)prime, true);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour ajouter la prime à une équipe idt=" + idt + ", id_champ=" + id_champ + ", message=", e);
            }
        }

        /// <summary>
        /// Follows the same pattern as MiseAJourBudgetEquipe for MasseSalariale and the
        /// masse_salariale column: memory always, database only with a non-null connection.
        /// </summary>
        public static void MiseAJourMsEquipe(int idt, long ms, SqlCeConnection connev)
        {
            Equipe e = Equipes_SVC.RechercherEquipeParId(idt, false);
            e.MasseSalariale = ms;
            if (connev != null)
            {
                IDbCommand com = new SqlCeCommand("UPDATE DYN_equipe SET masse_salariale=@bud WHERE id_equipe=" + idt, connev);
                SqlCeParameter sqlceParameter = new SqlCeParameter("@bud", SqlDbType.BigInt);
                sqlceParameter.Value = ms;
                com.Parameters.Add(sqlceParameter);
                com.ExecuteNonQuery();
                com.Dispose();
            }
        }

        /// <summary>
        /// Resolves the team from memory and recounts it through the Equipe overload.
        /// </summary>
        public static void UpdateNbEtrangers(int idt)
        {
            Equipes_SVC.UpdateNbEtrangers(Equipes_SVC.RechercherEquipeParId(idt, false));
        }

        /// <summary>
        /// Recounts nbEtrangers and nbUSA from Listej against championnats_pays of the team's
        /// championship. A team with ChampionnatId 0 keeps its previous counts. On any error, both
        /// counters are reset to 0 and the exception is logged.
        /// </summary>
        public static void UpdateNbEtrangers(Equipe me)
        {
            try
            {
                if (me.ChampionnatId != 0)
                {
                    me.nbUSA = 0;
                    me.nbEtrangers = 0;
                    for (int y = 0; y < me.Listej.Count; y++)
                    {
                        Joueur ju = Joueurs_SVC.RechercherJoueurParId(me.Listej[y], false);
                        int nat = ((JoueurEtatCivil)ju.EtatCivil).Nationalite;
                        int nat2 = ((JoueurEtatCivil)ju.EtatCivil).Nationalite_bis;
                        // A player is foreign when neither nationality equals the championship's
                        // country. Outside the NBA, a foreign player with Nationalite 2 and no
                        // second nationality also counts in nbUSA. For example, in a country-5
                        // championship, nationalities 2 and 0 give nbEtrangers 1 and nbUSA 1.
                        if (nat != Championnats_SVC.RechercherChampionnatParId(me.ChampionnatId, false).championnats_pays && nat2 != Championnats_SVC.RechercherChampionnatParId(me.ChampionnatId, false).championnats_pays)
                        {
                            me.nbEtrangers++;
                            if (me.ChampionnatId != Championnats_CONSTANTES.ID_NBA && nat == 2 && nat2 == 0)
                            {
                                me.nbUSA++;
                            }
                        }
                        else if (nat == 2)
                        {
                            // A player who shares the championship's country through either
                            // nationality is not foreign, but with Nationalite 2 still counts in
                            // nbUSA, in the NBA too. Nationalities 2 and 5 in a country-5
                            // championship give nbUSA 1 and nbEtrangers 0.
                            me.nbUSA++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                me.nbEtrangers = 0;
                me.nbUSA = 0;
                Monitoring.Exception(e, "Equipes_SVC > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Keeps players not listed in exclus whose Retraite and Blesse are both 0, ordered by
        /// ComparaisonJoueurs.TrierJoueursParMoyenneDesc. exclus must not be null, since Contains
        /// is called on it.
        /// </summary>
        public static List<Joueur> RechercherCompoEquipe(int idt, List<int> exclus)
        {
            List<Joueur> listecompo = new List<Joueur>();
            for (int i = 0; i < Equipes_SVC.RechercherEquipeParId(idt, false).Listej.Count; i++)
            {
                Joueur j = Joueurs_SVC.RechercherJoueurParId(Equipes_SVC.RechercherEquipeParId(idt, false).Listej[i], false);
                if (!exclus.Contains(Equipes_SVC.RechercherEquipeParId(idt, false).Listej[i]) && j.EtatCivil.Retraite == 0 && j.Blesse == 0)
                {
                    listecompo.Add(j);
                }
            }
            listecompo.Sort(ComparaisonJoueurs.TrierJoueursParMoyenneDesc);
            return listecompo;
        }

        /// <summary>
        /// Returns the first player after sorting with TrierJoueursParMoyenneDesc, among those not
        /// in exclus with Retraite and Blesse at 0 who meet every minimum in poste[1] to poste[5].
        /// These are checked against Aptitude_meneur, _arriere, _ailier, _interieur and _pivot in
        /// that order, and poste[0] is not read. For example, poste {0,0,0,0,10,15} requires
        /// interieur at least 10 and pivot at least 15. Returns null when nobody qualifies or an
        /// exception is logged.
        /// </summary>
        public static Joueur RechercherCompoEquipeParPoste(int idt, int[] poste, List<int> exclus)
        {
            List<Joueur> listecompo = new List<Joueur>();
            try
            {
                for (int i = 0; i < Equipes_SVC.RechercherEquipeParId(idt, false).Listej.Count; i++)
                {
                    if (!exclus.Contains(Equipes_SVC.RechercherEquipeParId(idt, false).Listej[i]))
                    {
                        Joueur j = Joueurs_SVC.RechercherJoueurParId(Equipes_SVC.RechercherEquipeParId(idt, false).Listej[i], false);
                        if (j.Aptitudes.Aptitude_meneur >= poste[1] && j.Aptitudes.Aptitude_arriere >= poste[2] && j.Aptitudes.Aptitude_ailier >= poste[3] && j.Aptitudes.Aptitude_interieur >= poste[4] && j.Aptitudes.Aptitude_pivot >= poste[5] && j.EtatCivil.Retraite == 0 && j.Blesse == 0)
                        {
                            listecompo.Add(j);
                        }
                    }
                }
                listecompo.Sort(ComparaisonJoueurs.TrierJoueursParMoyenneDesc);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour trouver la compo à partir des exclus,", e);
            }
            if (listecompo.Count > 0)
            {
                return listecompo[0];
            }
            return null;
        }

        /// <summary>
        /// Applies a looser test than RechercherCompoEquipeParPoste. A player qualifies when any
        /// index k from 0 to 5 has poste[k] &gt; 0 and the player's Aptitudes.Poste[k] is at least
        /// that value; zero entries are ignored. For example, poste {0,0,12,0,0,0} accepts a player
        /// whose Poste[2] is 14. Both arrays must hold six entries, and nothing is caught here.
        /// </summary>
        public static Joueur VerifierRechercherCompoEquipeParPoste(int idt, int[] poste, List<int> exclus)
        {
            List<Joueur> listecompo = new List<Joueur>();
            for (int i = 0; i < Equipes_SVC.RechercherEquipeParId(idt, false).Listej.Count; i++)
            {
                if (!exclus.Contains(Equipes_SVC.RechercherEquipeParId(idt, false).Listej[i]))
                {
                    Joueur j = Joueurs_SVC.RechercherJoueurParId(Equipes_SVC.RechercherEquipeParId(idt, false).Listej[i], false);
                    int k = 0;
                    bool boucle = false;
                    int[] jposte = j.Aptitudes.Poste;
                    // The loop stops at the first matching index, and a poste of all zeros accepts
                    // nobody.
                    while (k <= 5 && !boucle)
                    {
                        if (poste[k] > 0 && jposte[k] >= poste[k])
                        {
                            boucle = true;
                        }
                        k++;
                    }
                    if (boucle && j.EtatCivil.Retraite == 0 && j.Blesse == 0)
                    {
                        listecompo.Add(j);
                    }
                }
            }
            listecompo.Sort(ComparaisonJoueurs.TrierJoueursParMoyenneDesc);
            if (listecompo.Count > 0)
            {
                return listecompo[0];
            }
            return null;
        }

        /// <summary>
        /// Counts DYN_composition rows for the team with poste below 7, on a connection opened
        /// here, and passes when count_eu and count_usa stay within the limits Championnats_SVC
        /// gives for this championship and coupe. With id_championnat 0 or below nothing is
        /// counted, so only the signs of the limits decide. If the query fails part way, the counts
        /// reached so far decide the result.
        /// </summary>
        public static bool VerifierQuotasComposition(int idt, int coupe, int id_championnat)
        {
            int eu_max = Championnats_SVC.RechercherEtrangerMaxFromIdc(id_championnat, coupe);
            int usa_max = Championnats_SVC.RechercherUSAMaxFromIdc(id_championnat, coupe);
            int count_usa = 0;
            int count_eu = 0;
            try
            {
                if (id_championnat > 0)
                {
                    SqlCeConnection sqlceConnection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    sqlceConnection.Open();
                    IDbCommand com = new SqlCeCommand("SELECT id_joueur FROM DYN_composition WHERE id_equipe=" + idt + " AND poste<7", sqlceConnection);
                    IDataReader read = com.ExecuteReader();
                    JoueurEtatCivil jq = null;
                    int idpays_championnat = Championnats_SVC.RechercherChampionnatParId(id_championnat, false).championnats_pays;
                    while (read.Read())
                    {
                        int idj = Convert.ToInt32(read["id_joueur"]);
                        jq = Joueurs_SVC.RechercherJoueurEtatCivil(idj, false);
                        int nat = jq.Nationalite;
                        int nat2 = jq.Nationalite_bis;
                        // Uses the same classification as UpdateNbEtrangers with one difference.
                        // Outside the NBA, a player who holds the country through one nationality
                        // but has Nationalite 2 counts in both count_usa and count_eu. For
                        // example, in a non-NBA country-5 championship, nationalities 2 and 5 give
                        // count_usa 1 and count_eu 1, exactly like nationalities 2 and 0.
                        if (id_championnat > 0 && nat != idpays_championnat && nat2 != idpays_championnat)
                        {
                            count_eu++;
                            if (id_championnat != Championnats_CONSTANTES.ID_NBA && nat == 2 && nat2 == 0)
                            {
                                count_usa++;
                            }
                        }
                        else if (id_championnat > 0 && nat == 2)
                        {
                            count_usa++;
                            if (id_championnat != Championnats_CONSTANTES.ID_NBA)
                            {
                                count_eu++;
                            }
                        }
                    }
                    read.Dispose();
                    sqlceConnection.Close();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour vérifier les quotas d'une composition,", e);
            }
            return count_eu <= eu_max && count_usa <= usa_max;
        }

        /// <summary>
        /// Counts DYN_composition rows for the team with poste below 6, on its own connection, and
        /// requires at least five, so 4 rows give false. An error leaves the count at 0 and
        /// therefore returns false.
        /// </summary>
        public static bool VerifierCompositionNbJoueurs(int idt, int coupe, int id_championnat)
        {
            int nbj = 0;
            try
            {
                SqlCeConnection sqlceConnection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                sqlceConnection.Open();
                IDbCommand com = new SqlCeCommand("SELECT COUNT(*) FROM DYN_composition WHERE id_equipe=" + idt + " AND poste<6", sqlceConnection);
                nbj = Convert.ToInt32(com.ExecuteScalar());
                sqlceConnection.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour vérifier les quotas d'une composition,", e);
            }
            return nbj >= 5;
        }

        /// <summary>
        /// Returns the team's record as "(victoire - defaite)", for example "(12 - 4)", using two
        /// scalar queries on connev. NBA and NCAA read DYN_classement_divisions, and the three
        /// European cups read their own tables by phase. Every other championship id reads
        /// DYN_classement, keyed by id_equipe and id_champ. Errors are logged and give "".
        /// </summary>
        public static string GetBilanEquipe(int idc, int idt, CalendrierMatch cm, SqlCeConnection connev)
        {
            try
            {
                string bilan = "";
                if (idc == Championnats_CONSTANTES.ID_NBA || idc == Championnats_CONSTANTES.ID_NCAA)
                {
                    IDbCommand com1 = new SqlCeCommand("SELECT victoire FROM DYN_classement_divisions WHERE idt=" + idt + " AND idl=" + idc, connev);
                    IDbCommand com2 = new SqlCeCommand("SELECT defaite FROM DYN_classement_divisions WHERE idt=" + idt + " AND idl=" + idc, connev);
                    // Convert.ToString turns a null scalar (no matching row) into an empty string,
                    // giving "( - )" rather than an exception.
                    bilan = "(" + Convert.ToString(com1.ExecuteScalar()) + " - " + Convert.ToString(com2.ExecuteScalar()) + ")";
                    com1.Dispose();
                    com2.Dispose();
                }
                else if (idc == Championnats_CONSTANTES.ID_EUROLEAGUE)
                {
                    // Euroleague uses cm.type 1 for its saison_reguliere table and 2 for top16,
                    // while Eurocup and Eurochallenge below use 0 and 1. Any other type leaves
                    // bilan empty. cm is read only for these three cups.
                    if (cm.type == 1)
                    {
                        IDbCommand com3 = new SqlCeCommand("SELECT victoire FROM DYN_classement_euroleague_saison_reguliere WHERE idt=" + idt + " AND idl=" + idc, connev);
                        IDbCommand com4 = new SqlCeCommand("SELECT defaite FROM DYN_classement_euroleague_saison_reguliere WHERE idt=" + idt + " AND idl=" + idc, connev);
                        bilan = "(" + Convert.ToString(com3.ExecuteScalar()) + " - " + Convert.ToString(com4.ExecuteScalar()) + ")";
                        com3.Dispose();
                        com4.Dispose();
                    }
                    else if (cm.type == 2)
                    {
                        IDbCommand com5 = new SqlCeCommand("SELECT victoire FROM DYN_classement_euroleague_top16 WHERE idt=" + idt + " AND idl=" + idc, connev);
                        IDbCommand com6 = new SqlCeCommand("SELECT defaite FROM DYN_classement_euroleague_top16 WHERE idt=" + idt + " AND idl=" + idc, connev);
                        bilan = "(" + Convert.ToString(com5.ExecuteScalar()) + " - " + Convert.ToString(com6.ExecuteScalar()) + ")";
                        com5.Dispose();
                        com6.Dispose();
                    }
                }
                else if (idc == Championnats_CONSTANTES.ID_EUROCUP)
                {
                    if (cm.type == 0)
                    {
                        IDbCommand com7 = new SqlCeCommand("SELECT victoire FROM DYN_classement_eurocup_saison_reguliere WHERE idt=" + idt + " AND idl=" + idc, connev);
                        IDbCommand com8 = new SqlCeCommand("SELECT defaite FROM DYN_classement_eurocup_saison_reguliere WHERE idt=" + idt + " AND idl=" + idc, connev);
                        bilan = "(" + Convert.ToString(com7.ExecuteScalar()) + " - " + Convert.ToString(com8.ExecuteScalar()) + ")";
                        com7.Dispose();
                        com8.Dispose();
                    }
                    else if (cm.type == 1)
                    {
                        IDbCommand com9 = new SqlCeCommand("SELECT victoire FROM DYN_classement_eurocup_top16 WHERE idt=" + idt + " AND idl=" + idc, connev);
                        IDbCommand com10 = new SqlCeCommand("SELECT defaite FROM DYN_classement_eurocup_top16 WHERE idt=" + idt + " AND idl=" + idc, connev);
                        bilan = "(" + Convert.ToString(com9.ExecuteScalar()) + " - " + Convert.ToString(com10.ExecuteScalar()) + ")";
                        com9.Dispose();
                        com10.Dispose();
                    }
                }
                else if (idc == Championnats_CONSTANTES.ID_EUROCHALLENGE)
                {
                    if (cm.type == 0)
                    {
                        IDbCommand com11 = new SqlCeCommand("SELECT victoire FROM DYN_classement_eurochallenge_saison_reguliere WHERE idt=" + idt + " AND idl=" + idc, connev);
                        IDbCommand com12 = new SqlCeCommand("SELECT defaite FROM DYN_classement_eurochallenge_saison_reguliere WHERE idt=" + idt + " AND idl=" + idc, connev);
                        bilan = "(" + Convert.ToString(com11.ExecuteScalar()) + " - " + Convert.ToString(com12.ExecuteScalar()) + ")";
                        com11.Dispose();
                        com12.Dispose();
                    }
                    else if (cm.type == 1)
                    {
                        IDbCommand com13 = new SqlCeCommand("SELECT victoire FROM DYN_classement_eurochallenge_top16 WHERE idt=" + idt + " AND idl=" + idc, connev);
                        IDbCommand com14 = new SqlCeCommand("SELECT defaite FROM DYN_classement_eurochallenge_top16 WHERE idt=" + idt + " AND idl=" + idc, connev);
                        bilan = "(" + Convert.ToString(com13.ExecuteScalar()) + " - " + Convert.ToString(com14.ExecuteScalar()) + ")";
                        com13.Dispose();
                        com14.Dispose();
                    }
                }
                else
                {
                    IDbCommand com15 = new SqlCeCommand("SELECT victoire FROM DYN_classement WHERE id_equipe=" + idt + " AND id_champ=" + idc, connev);
                    IDbCommand com16 = new SqlCeCommand("SELECT defaite FROM DYN_classement WHERE id_equipe=" + idt + " AND id_champ=" + idc, connev);
                    bilan = "(" + Convert.ToString(com15.ExecuteScalar()) + " - " + Convert.ToString(com16.ExecuteScalar()) + ")";
                    com15.Dispose();
                    com16.Dispose();
                }
                return bilan;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour trouver le bilan d'une équipe,", e);
            }
            return "";
        }
    }
}

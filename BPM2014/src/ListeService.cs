/*
 * Filters lists of players, teams or coaches by one criterion at a time and returns the matches.
 * Most filters copy the matching items into a new list and leave the input untouched, but
 * TrierSelonRetraite removes entries from the list it is given and returns that same list. The
 * numeric filters share one operator code: 0 not equal, 1 equal, 2 below, 3 above. The nationality
 * and contract filters use 4 to include and 5 to exclude. An unknown operator code matches
 * nothing, except in the date-based contract filters, where any code other than 4 acts as the
 * exclusion. TrierSelonNotes reads attributes through IndexAttribut, which turns a hidden
 * attribute into zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Contrats;

namespace BPM2014
{
    /// <summary>
    /// Every member is static and works only on its arguments, plus the current game date and the
    /// contract lookup in the contract filter.
    /// </summary>
    class ListeService
    {
        #region recherche liste

        /// <summary>
        /// trier selon nationalité
        /// </summary>
        public static List<BPM2014_METIER.Joueurs.Joueur> TrierSelonNationalite(int operateur, int nationalite, List<BPM2014_METIER.Joueurs.Joueur> amj)
        {
            // Operator 4 keeps a player who holds the nationality as either the first or the
            // second nationality, and operator 5 keeps only players who hold it as neither.
            List<BPM2014_METIER.Joueurs.Joueur> res_recherche = new List<BPM2014_METIER.Joueurs.Joueur>();
            for (int i = 0; i < amj.Count; i++)
            {
                if (operateur == 4 &&
                    (amj[i].EtatCivil.Nationalite == nationalite || amj[i].EtatCivil.Nationalite_bis == nationalite))
                    res_recherche.Add(amj[i]);
                else if (operateur == 5 &&
                    amj[i].EtatCivil.Nationalite != nationalite && amj[i].EtatCivil.Nationalite_bis != nationalite)
                    res_recherche.Add(amj[i]);        
            }
            return res_recherche;
        }
        /// <summary>
        /// trier selon poste
        /// </summary>
        public static List<BPM2014_METIER.Joueurs.Joueur> TrierSelonPoste(int operateur, int[] Poste, List<BPM2014_METIER.Joueurs.Joueur> amj)
        {
            List<BPM2014_METIER.Joueurs.Joueur> res_recherche = new List<BPM2014_METIER.Joueurs.Joueur>();
            for (int i = 0; i < amj.Count; i++)
            {
                // Only indices 1 to 5 of both arrays are compared and index 0 is ignored, so both
                // the player's ratings and the requested levels need at least six entries or the
                // indexing throws.
                int[] EvalMJ = amj[i].Aptitudes.Poste ;
                // Operator 0 needs every one of the five ratings at or above the requested level,
                // and operator 1 needs every one strictly below it. A player rated {_,3,4,5,2,1}
                // against a request of 2 everywhere fails operator 0 on the fifth rating and
                // operator 1 on the first, so appears in neither result.
                if (operateur == 0 && 
                    EvalMJ[1] >= Poste[1] && EvalMJ[2] >= Poste[2] 
                    && EvalMJ[3] >= Poste[3] && EvalMJ[4] >= Poste[4]
                    && EvalMJ[5] >= Poste[5])
                    res_recherche.Add(amj[i]);
                else if (operateur == 1 && 
                    EvalMJ[1] < Poste[1] && EvalMJ[2] < Poste[2]
                    && EvalMJ[3] < Poste[3] && EvalMJ[4] < Poste[4]
                    && EvalMJ[5] < Poste[5])
                    res_recherche.Add(amj[i]);
            }
            return res_recherche;
        }
        /// <summary>
        /// trie les joeurs éligible à la retraite en fin saison
        /// </summary>
        public static List<BPM2014_METIER.Joueurs.Joueur> TrierSelonRetraite(List<BPM2014_METIER.Joueurs.Joueur> amj)
        {
            // Works in place on the caller's list: null entries and players whose Retraite flag is
            // 1 are removed, and the returned list is the same instance, so the caller sees the
            // change.
            for (int i = 0; i < amj.Count; i++)
            {
                if (amj[i] == null || amj[i].EtatCivil.Retraite == 1)
                {
                    amj.RemoveAt(i);
                    // Stepping back after RemoveAt makes the next pass re-read this index, which
                    // now holds the following player. With [retired A, B], removing A at 0 sets i
                    // to -1, the loop raises it to 0 and B is checked rather than skipped.
                    i--;
                }
            }
            return amj;
        }
        public static List<BPM2014_METIER.Joueurs.Joueur> TrierSelonValeur(int operateur, int valeur, List<BPM2014_METIER.Joueurs.Joueur> amj)
        {
            List<BPM2014_METIER.Joueurs.Joueur> res_recherche = new List<BPM2014_METIER.Joueurs.Joueur>();
            for (int i = 0; i < amj.Count; i++)
            {
                // Comparison is on the exact integer value, so operator 2 with 100 keeps a player
                // worth 99 but not one worth 100. Age and height below use the same operator
                // scheme.
                if (operateur == 0 && amj[i].Valeur != valeur)
                    res_recherche.Add(amj[i]);
                else if (operateur == 1 && amj[i].Valeur == valeur)
                    res_recherche.Add(amj[i]);
                else if (operateur == 2 && amj[i].Valeur < valeur)
                    res_recherche.Add(amj[i]);
                else if (operateur == 3 && amj[i].Valeur > valeur)
                    res_recherche.Add(amj[i]);
            }
            return res_recherche;
        }
       
        /// <summary>
        /// trier selon age
        /// </summary>
        public static List<BPM2014_METIER.Joueurs.Joueur> TrierSelonAge(int operateur, int age, List<BPM2014_METIER.Joueurs.Joueur> amj)
        {
            List<BPM2014_METIER.Joueurs.Joueur> res_recherche = new List<BPM2014_METIER.Joueurs.Joueur>();
            for (int i = 0; i < amj.Count; i++)
            {
                // Operator 1 with 25 keeps only players whose stored age is exactly 25, and
                // operator 0 keeps all the others.
                if (operateur == 0 && amj[i].EtatCivil.Age != age)
                    res_recherche.Add(amj[i]);
                else if (operateur == 1 && amj[i].EtatCivil.Age == age)
                    res_recherche.Add(amj[i]);
                else if (operateur == 2 && amj[i].EtatCivil.Age < age)
                    res_recherche.Add(amj[i]);
                else if (operateur == 3 && amj[i].EtatCivil.Age > age)
                    res_recherche.Add(amj[i]);
            }
            return res_recherche;
        }
        /// <summary>
        /// trier selon taille
        /// </summary>
        public static List<BPM2014_METIER.Joueurs.Joueur> TrierSelonTaille(int operateur, int taille, List<BPM2014_METIER.Joueurs.Joueur> amj)
        {
            List<BPM2014_METIER.Joueurs.Joueur> res_recherche = new List<BPM2014_METIER.Joueurs.Joueur>();
            for (int i = 0; i < amj.Count; i++)
            {
                if (operateur == 0 && amj[i].EtatCivil.Taille != taille)
                    res_recherche.Add(amj[i]);
                else if (operateur == 1 && amj[i].EtatCivil.Taille == taille)
                    res_recherche.Add(amj[i]);
                else if (operateur == 2 && amj[i].EtatCivil.Taille < taille)
                    res_recherche.Add(amj[i]);
                else if (operateur == 3 && amj[i].EtatCivil.Taille > taille)
                    res_recherche.Add(amj[i]);
            }
            return res_recherche;
        }
        /// <summary>
        /// trier selon contrat : condition, type
        /// </summary>
        public static List<BPM2014_METIER.Joueurs.Joueur> TrierSelonContrat(int operateur, int contrat_type, List<BPM2014_METIER.Joueurs.Joueur> amj)
        {
            DateTime dt;
            List<BPM2014_METIER.Joueurs.Joueur> res_recherche = new List<BPM2014_METIER.Joueurs.Joueur>();
            for (int i = 0; i < amj.Count; i++)
            {
                // Contract type 1 looks only at whether the player has a team: operator 4 keeps
                // players with IdEquipe 0, operator 5 keeps players with any other value, and
                // other codes keep no one.
                if (contrat_type == 1)
                {
                    if (operateur == 4 && amj[i].EtatCivil.IdEquipe == 0)
                        res_recherche.Add(amj[i]);
                    else if (operateur == 5 && amj[i].EtatCivil.IdEquipe != 0)
                        res_recherche.Add(amj[i]);
                }
                else if (contrat_type == 2)
                {
                    // The current contract is fetched for every player, but short-circuit
                    // evaluation means it is only read once the team check has passed. A player
                    // without a positive team id is decided before cj is used.
                    ContratJoueur cj = SVC.Contrats.Contrats_SVC.RechercherContratJoueurEnCours(amj[i].EtatCivil.IdJoueur);
                    // The threshold is three months after the current game date. A contract ending
                    // two months from now compares as earlier and counts as expiring, while one
                    // ending four months from now does not.
                    dt = Memoire.Partie.Partie_Memoire.DateActuelle.AddMonths(3);
                    if (operateur == 4)
                    {
                        // Operator 4 keeps players with a team whose contract ends on or before
                        // the threshold. Any other operator gives the exact complement: no
                        // positive team id, or a contract ending after the threshold.
                        if (amj[i].EtatCivil.IdEquipe > 0 && cj.GetDateFinContrat().CompareTo(dt) <= 0 )
                            res_recherche.Add(amj[i]);
                    }
                    else
                    {
                        if (amj[i].EtatCivil.IdEquipe <= 0 || cj.GetDateFinContrat().CompareTo(dt) > 0 )
                            res_recherche.Add(amj[i]);
                    }
                }
                else
                {
                    // Any other contract type reverses the date test. Operator 4 keeps players
                    // with a team whose contract runs past the threshold. Other operators keep
                    // players with IdEquipe 0, or with a team and a contract ending by the
                    // threshold, so a negative IdEquipe matches neither side here.
                    ContratJoueur cj = SVC.Contrats.Contrats_SVC.RechercherContratJoueurEnCours(amj[i].EtatCivil.IdJoueur);
                    dt = Memoire.Partie.Partie_Memoire.DateActuelle.AddMonths(3);
                    if (operateur == 4)
                    {
                        if (amj[i].EtatCivil.IdEquipe > 0 && cj.GetDateFinContrat().CompareTo(dt) > 0)
                            res_recherche.Add(amj[i]);
                    }
                    else
                    {
                        if (amj[i].EtatCivil.IdEquipe == 0 || (amj[i].EtatCivil.IdEquipe > 0 && cj.GetDateFinContrat().CompareTo(dt) <= 0))
                            res_recherche.Add(amj[i]);
                    }
                }
            }
            return res_recherche;
        }
        /// <summary>
        /// trier selon note
        /// </summary>
        public static List<BPM2014_METIER.Joueurs.Joueur> TrierSelonNotes(int operateur, int valeur_note, int type_note, List<BPM2014_METIER.Joueurs.Joueur> amj)
        {
            List<BPM2014_METIER.Joueurs.Joueur> res_recherche = new List<BPM2014_METIER.Joueurs.Joueur>();
            for (int i = 0; i < amj.Count; i++)
            {
                // type_note is offset by 7 to reach the attribute index, so type_note 7 reads
                // TroisPts and type_note 9 reads LF.
                int met = IndexAttribut(type_note - 7, amj[i]);
                // A value of 0, which IndexAttribut also returns for hidden or unmapped
                // attributes, excludes the player whatever the operator. Even operator 0 (not
                // equal) never lists a player whose note is zero or hidden.
                if (met > 0)
                {
                    if (operateur == 0 && met != valeur_note)
                        res_recherche.Add(amj[i]);
                    else if (operateur == 1 && met == valeur_note)
                        res_recherche.Add(amj[i]);
                    else if (operateur == 2 && met < valeur_note)
                        res_recherche.Add(amj[i]);
                    else if (operateur == 3 && met > valeur_note)
                        res_recherche.Add(amj[i]);
                } 
            }
            return res_recherche;
        }
        /// <summary>
        /// trier selon nom
        /// </summary>
        public static List<BPM2014_METIER.Joueurs.Joueur> TrierSelonNom(string[] nom, List<BPM2014_METIER.Joueurs.Joueur> amj)
        {
            List<BPM2014_METIER.Joueurs.Joueur> res_recherche = new List<BPM2014_METIER.Joueurs.Joueur>();
            for (int i = 0; i < amj.Count; i++)
            {
                // Every search term must appear, ignoring case, as a substring of the surname or
                // the first name, and different terms may match different fields. An empty term
                // array leaves presence true and keeps every player.
                int j = 0;
                bool presence = true;
                for (; j < nom.Length; j++)
                {
                    if (!amj[i].EtatCivil.Joueur_nom.ToLower().Contains(nom[j].ToLower()) &&
                        !amj[i].EtatCivil.Joueur_prenom.ToLower().Contains(nom[j].ToLower()))
                        presence = false;
                }
                if (presence == true)
                    res_recherche.Add(amj[i]);
            }
            return res_recherche;
        }
        /// <summary>
        /// trier selon nom
        /// </summary>
        public static List<Equipe> TrierSelonNom(string[] nom, List<Equipe> amj)
        {
            int i = 0;
            try
            {
                
                // Uses the same matching rule as the player overload, applied to the short and
                // full team names.
                List<Equipe> res_recherche = new List<Equipe>();
                
                for (i = 0; i < amj.Count; i++)
                {
                    int j = 0;
                    bool presence = true;
                    for (; j < nom.Length; j++)
                    {
                        if (!amj[i].NomCourtEquipe.ToLower().Contains(nom[j].ToLower()) &&
                            !amj[i].NomEquipe.ToLower().Contains(nom[j].ToLower()))
                            presence = false;
                    }
                    if (presence == true)
                        res_recherche.Add(amj[i]);
                }
                return res_recherche;
            }
            catch(Exception exp)
            {
                // On any exception the failure goes to Monitoring and null is returned instead of
                // a list, so callers must check for null.
                Transverse.Helper.Monitoring.Exception("Pb trier selon nom equipe", exp);
                return null;
            }
        }
        /// <summary>
        /// trier selon nom
        /// </summary>
        public static List<Coach> TrierSelonNom(string[] nom, List<Coach> amj)
        {
            // Uses the same matching rule on the coach's Nom and Prenom. Unlike the team overload,
            // exceptions here are not caught.
            List<Coach> res_recherche = new List<Coach>();
            for (int i = 0; i < amj.Count; i++)
            {
                int j = 0;
                bool presence = true;
                for (; j < nom.Length; j++)
                {
                    if (!amj[i].Nom.ToLower().Contains(nom[j].ToLower()) &&
                        !amj[i].Prenom.ToLower().Contains(nom[j].ToLower()))
                        presence = false;
                }
                if (presence == true)
                    res_recherche.Add(amj[i]);
            }
            return res_recherche;
        }
        

        #endregion

        #region index attribut
        /// <summary>
        /// retourne la valeur de l'attribut joueur en int
        /// </summary>
        public static int IndexAttribut(int attributliste, BPM2014_METIER.Joueurs.Joueur mj)
        {
            // Maps indices 0 to 24 to one player attribute each, and any other index leaves the
            // value at 0.
            int index = 0;
            switch (attributliste)
            {
                case 0:
                    index = mj.TroisPts;
                    break;
                case 1:
                    index = mj.DeuxPts;
                    break;
                case 2:
                    index = mj.LF;
                    break;
                case 3:
                    index = mj.DefenseInt;
                    break;
                case 4:
                    index = mj.DefenseExt;
                    break;
                case 5:
                    index = mj.Interception;
                    break;
                case 6:
                    index = mj.RebondDef;
                    break;
                case 7:
                    index = mj.RebondOff;
                    break;
                case 8:
                    index = mj.Dribble;
                    break;
                case 9:
                    index = mj.Passe;
                    break;
                case 10:
                    index = mj.Penetration;
                    break;
                case 11:
                    index = mj.Contre;
                    break;
                case 12:
                    index = mj.TirInterieur;
                    break;
                case 13:
                    index = mj.Collectif;
                    break;
                case 14:
                    index = mj.SangFroid;
                    break;
                case 15:
                    index = mj.Placement;
                    break;
                case 16:
                    index = mj.Influence;
                    break;
                case 17:
                    index = mj.Vitesse;
                    break;
                case 18:
                    index = mj.Endurance;
                    break;
                case 19:
                    index = mj.Detente;
                    break;
                case 20:
                    index = mj.Puissance;
                    break;
                case 21:
                    index = mj.Experience;
                    break;
                case 22:
                    index = mj.Creation;
                    break;
                case 23:
                    index = mj.Explosivite;
                    break;
                case 24:
                    index = mj.Acc;
                    break;
            }
            // The value is only returned when the player's AffichageNotes marks that attribute as
            // visible. Otherwise the result is 0, which TrierSelonNotes treats as no match.
            if (mj.AffichageNotes.GetVisibiliteAttribut(attributliste))
                return index;
            return 0;
        }
        #endregion
    }
}

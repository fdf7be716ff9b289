using System;
using System.Linq;
using System.Reflection;

using WELVIVO;

using Transverse.Helper;
using MemoireLangue;
using CONST = CONSTANTES;
using MEMOIRE_JOUEURS = Memoire.Joueurs;
using MEMOIRE_PARTIE = Memoire.Partie;

using BPM2014.SVC;
using BPM2014_METIER.Calendrier;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Championnats;

namespace BPM2014.DOMAINES.Interviews
{
    /// <summary>
    /// Helpers shared by the player, coach and journal code: random texts, random question order
    /// and the #-variable convention, where a variable is '#', one letter and one digit, for
    /// example "#t2".
    /// </summary>
    public class InterviewUtils_DOMAINE
    {
        /// <summary>
        /// Maps a variable letter and digit to a stored identifier; parametres is defined by each
        /// caller, such as player and match for interviews or teams and scores for the journal.
        /// </summary>
        public delegate int? recupererIdentifiantVariable(string lettre, int numero, int[] parametres);

        /// <summary>
        /// Permet de récupérer un libellé aléatoire, ainsi que l'identifiant lui étant associé.
        /// </summary>
        /// <param name="prefixe">Prefixe de l'identifiant.</param>
        /// <param name="nb">Nombre de solution possible.</param>
        /// <returns>Un libellé et son identifiant (libelle , identifiant)</returns>
        public static Tuple<string, string> recupererRandomLibelleIdentifiant(string prefixe, int nb, string sexe = "")
        {
            try
            {
                string nomContexte = MethodInfo.GetCurrentMethod().ToString();
                Monitoring.Info("Debut fonction", nomContexte);

                // The upper bound of Random.Next is exclusive, so this draws from 0 to nb-1 and
                // every text can be chosen; with nb = 3, 0, 1 and 2 come out.
                // nb = 0 or 1 gives 0, and nb below 0 throws and returns null.
                Random rand = new Random();
                // Random is seeded from the clock, so calls in quick succession can draw the same
                // value.
                int index = rand.Next(0, nb);
                // The chosen key is returned as well as the text, so only the key needs to be
                // stored and the text can be rebuilt in any language.
                string varVariableTexte = prefixe + index + sexe;
                //On va chercher le libélé en mémoire langue.
                string resultat = MemoireLangue.Langue.GetStringFromResources(varVariableTexte);
                if (resultat == null)
                {
                    erreurVariable(varVariableTexte, nomContexte);
                    return null;
                }
                
                Monitoring.Info("Fin fonction", nomContexte);
                return new Tuple<string, string>(resultat, varVariableTexte);
            }
            catch (Exception exc)
            {
                Monitoring.Exception(exc, MethodInfo.GetCurrentMethod().ToString());
                return null;            }
        }

        /// <summary>
        /// Permet d'obtenir un tableau contenant les indices en ordre random souhaité pour les questions d'une interview.
        /// </summary>
        /// <param name="nbValeur"> Nombre de valeur totale que l'on a à disposition. </param>
        /// <param name="nbValeurTabRetour"> Nombre de valeur que l'on souhaite dans le tableau de retour. </param>
        /// <returns></returns>
        public static int[] getTabIntRandomInterview(int nbValeur, int nbValeurTabRetour)
        {
            try
            {
                string nomContexte = MethodInfo.GetCurrentMethod().ToString();
                Monitoring.Info("Debut fonction", nomContexte);

                // This is a draw without repetition: each drawn value is removed, so the result
                // has distinct indices in random order. Asking for more values than exist throws
                // and returns null.
                int[] valeurs = new int[nbValeur];
                for (int i = 0; i < nbValeur; i++)
                {
                    valeurs[i] = i;
                }
                int[] resultat = new int[nbValeurTabRetour];
                Random rand = new Random();
                for (int i = 0; i < nbValeurTabRetour; i++)
                {
                    int indiceRandom = rand.Next(0, valeurs.Length); //On récupère un indice aléatoire par rapport à la taille actuelle du tableau des valeurs pour avoir des valeurs différentes.
                    int valeurNombre = valeurs[indiceRandom];
                    // Removal is by value, which is safe because the values start out distinct.
                    valeurs = valeurs.Where(r => (!(r == valeurNombre))).ToArray(); // On supprime l'indice généré du tableau. 
                    resultat[i] = valeurNombre;
                }

                Monitoring.Info("Fin fonction", nomContexte);
                return resultat;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, MethodInfo.GetCurrentMethod().ToString());
                return null;
            }
        }

        /// <summary>
        /// Cette méthode permet de récupérer un nom variable non existant.
        /// </summary>
        /// <param name="nomVariable">Le nom de la variable.</param>
        /// <param name="contexte">Le contexte de la méthode.</param>
        public static void erreurVariable(string nomVariable, string contexte)
        {
            Monitoring.Error(string.Format("La variable '{0}' n'existe pas.", nomVariable), contexte);
        }

        /// <summary>
        /// Permet de compléter un texte avec des variables #.
        /// </summary>
        /// <param name="texte"></param>
        /// <param name="tabIdentifiant"></param>
        /// <returns></returns>
        public static string remplirTexteInterview(string texte, int?[] tabIdentifiant)
        {
            try
            {
                string resultat = string.Empty;
                string texteAModifier = texte;
                int indiceTabIdentifant = 0;
                int indiceMot = texte.IndexOf('#');
                while(indiceMot != -1)
                {
                    string mot = string.Empty;
                    // Each variable takes three characters ('#', letter, digit) and is cut out
                    // whole; only the digit's place is skipped here, since the identifier comes
                    // from the slot order.
                    string letre = texteAModifier.Substring(indiceMot + 1, 1);
                    // A null slot throws here and the unchanged text is returned, so one
                    // unresolved variable leaves every variable unfilled.
                    int identifant = tabIdentifiant[indiceTabIdentifant].Value;

                    if (letre == "t")
                    {
                        mot = Equipes_SVC.RechercherNomCourtEquipe(identifant,false);
                    }
                    else if (letre == "j")
                    {
                        mot = Joueurs_SVC.RechercherNomCompletJoueur(identifant,false);
                    }
                    else if (letre == "k")
                    {
                        mot = Coachs_SVC.RechercherNomCompletCoach(identifant,false);
                    }
                    else if (letre == "c")
                    {
                        mot = Championnats_SVC.rechercherChampionnatNomParId(identifant,false);
                    }
                    else if (letre == "s")
                    {
                        // "s" puts the number itself into the text, as for scores.
                        mot = identifant.ToString();
                    }

                    indiceTabIdentifant = indiceTabIdentifant + 1;
                    resultat = string.Format("{0}{1}{2}", resultat, texteAModifier.Substring(0, indiceMot), mot);
                    texteAModifier = texteAModifier.Substring(indiceMot + 3);
                    indiceMot = texteAModifier.IndexOf('#');
                }
                resultat = string.Format("{0}{1}", resultat, texteAModifier);
                return resultat;
            }
            catch (Exception)
            {
                // On any failure the raw text, with its # markers, is shown rather than nothing.
                return texte;
            }
        }

        /// <summary>
        /// Permet de récupérer un tableau contenant des identifiants de variables dont le libellé provient d'une chaine.
        /// </summary>
        /// <param name="texte">a libellé de type id_variable#l#&</param>
        /// <returns></returns>
        public static int?[] recupererIdentifiantVariableTexte(string texte, int[] parametres, recupererIdentifiantVariable f)
        {
            try
            {
                string nomContexte = MethodInfo.GetCurrentMethod().ToString();
                Monitoring.Info("Debut fonction", nomContexte);

                string texteAModifier = texte;
                int?[] resultat = new int?[4];
                int indiceTabIdentifant = 0;
                int indiceMot = texte.IndexOf('#');
                while (indiceMot != -1)
                {
                    string lettre = texteAModifier.Substring(indiceMot + 1, 1); //Lettre de l'identifiant a rechercher (t, j , c , s).
                    int numero;
                    // Only one digit is read, so numbers 0 to 9 are supported.
                    string snumero = texteAModifier.Substring(indiceMot + 2, 1); //numéro de l'identifiant à rechercher (0 / 1 / 2)
                    try
                    {
                        numero = Int32.Parse(snumero);
                    }
                    catch (Exception exc)
                    {
                        Monitoring.Error(string.Format("La convention de nommage n'a pas été respectée dans les réponses aux interviews, l'entier devant suivre un # + lettre n'a pas été trouvé, la chaine correpondante : {0}{1}Message d'erreur : {2}"
                            , texte, System.Environment.NewLine, exc.Message), nomContexte);
                        return null;
                    }
                    resultat[indiceTabIdentifant] = f(lettre, numero,parametres);
                    indiceTabIdentifant = indiceTabIdentifant + 1;
                    texteAModifier = texteAModifier.Substring(indiceMot + 3);
                    indiceMot = texteAModifier.IndexOf("#");

                }
                Monitoring.Info("Fin fonction", nomContexte);
                return resultat;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, MethodInfo.GetCurrentMethod().ToString());
                return null;
            }
        }


        /// <summary>
        /// Permet en fonction de l'id d'un match et des scores de ce dernier de créer
        /// les interviews relatives au joueur et au coach vainqueur et
        /// perdant du match.
        /// </summary>
        /// <param name="id_match"></param>
        /// <param name="score_home"></param>
        /// <param name="score_away"></param>
        public static void creerInterviewsApresMath(int id_match, int score_home, int score_away)
        {
            try
            {
                string nomContexte = MethodInfo.GetCurrentMethod().ToString();
                Monitoring.Info("Debut fonction", nomContexte);
                
            CalendrierMatch mat = Calendrier_SVC.RechercherMatchFromId(id_match);
            DYN_stat statHome =Statistiques_SVC.RechercherStatistiquesEquipeMatch(mat.equipeHome, id_match).OrderByDescending(s => s.evaluation).FirstOrDefault();
            DYN_stat statAway = Statistiques_SVC.RechercherStatistiquesEquipeMatch(mat.equipeAway, id_match).OrderByDescending(s => s.evaluation).FirstOrDefault();
            if (statHome != null && statAway != null)
            {
                int coachIdHome = Coachs_SVC.RechercherCoachIdEquipe(mat.equipeHome);
                int coachIdAway = Coachs_SVC.RechercherCoachIdEquipe(mat.equipeAway);
                int idCoachVictoire = 0;
                int idCoachDefaite = 0;

                int joueurIdVictoire = 0;
                int joueurIdPerdant = 0;

                if (score_home > score_away)
                {
                    idCoachVictoire = coachIdHome;
                    idCoachDefaite = coachIdAway;
                    joueurIdVictoire = statHome.id_joueur;
                    joueurIdPerdant = statAway.id_joueur;
                }
                else if (score_home < score_away)
                {
                    idCoachVictoire = coachIdAway;
                    idCoachDefaite = coachIdHome;
                    joueurIdVictoire = statAway.id_joueur;
                    joueurIdPerdant = statHome.id_joueur;
                }

                // The results of creerInterviewJoueur and creerInterviewCoach are not checked; one
                // failed interview does not stop the others.
                if (joueurIdVictoire != 0)
                {
                    InterviewApresMatchJoueur_DOMAINE.creerInterviewJoueur("JOUEUR_VICTOIRE", mat.date, joueurIdVictoire, id_match);
                }
                if (joueurIdPerdant != 0)
                {
                    InterviewApresMatchJoueur_DOMAINE.creerInterviewJoueur("JOUEUR_DEFAITE", mat.date, joueurIdPerdant, id_match);
                }
                if(idCoachVictoire != 0)
                {
                    InterviewApresMatchCoach_DOMAINE.creerInterviewCoach("COACH_VICTOIRE", mat.date, idCoachVictoire, id_match);
                }
                if (idCoachDefaite != 0)
                {
                    InterviewApresMatchCoach_DOMAINE.creerInterviewCoach("COACH_DEFAITE", mat.date, idCoachDefaite, id_match);
                }
            }

                Monitoring.Info("Fin fonction", nomContexte);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, MethodInfo.GetCurrentMethod().ToString());
            }
        
        }


    }
}

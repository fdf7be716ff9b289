using System;
using System.Xml.Serialization;
using System.Reflection;
using System.Windows;
using Transverse.Helper;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs.Reqs;

namespace BPM2014_METIER.Systemes.ElementsSystemes
{
    /// <summary>
    /// Base of the defensive actions; the XmlInclude list lets the individual and zone subclasses
    /// be serialized through it.
    /// </summary>
    [XmlRootAttribute("FondDef", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    [XmlInclude(typeof(Defense.DefenseIndividuelle))]
    [XmlInclude(typeof(Defense.DefenseDeZone))]
    [Serializable]
    public class FondamentalDefensif: Fondamental
    {
        #region les accesseurs
        /// <summary>
        /// Sert pour l'aiguillage. Si le fondamental a en param true, alors il sera pris en compte dans un aiguillage PRReq
        /// </summary>
        public override Boolean DoitPossederLaBalle
        {
            get
            {
                return false;
            }
        }
        
        public virtual int TypeDeDefense()
        {
            return 0;
        }
        #endregion

        #region le constructeur
        /// <summary>
        /// Création des fondamentaux défensifs
        /// </summary>
        public FondamentalDefensif()
            : base()
        {
        }
        #endregion

        #region les méthodes
        /// <summary>
        /// Va me déplacer pour créer l'évenement de défense qui suivra
        /// </summary>
        /// <param name="req"></param>
        protected virtual Position DeplaceMoiPourDefendre(ReqFaitTonBoulot req)
        {
            return req.JoueurConcerne.GetLastPosition();
        }

        /// <summary>
        /// Mehode permettant de savoir si en fonction de plusieurs calculs que un joueur doit faire une faute
        /// Prend en param le joueur sur lequel je fais faute par rapport à l'équipe quio est à la balle
        /// </summary>
        public RepFaitTonBoulot FaireUneFaute(int JoueurSurLequelJeFaisFaute, ReqFaitTonBoulot req, RepFaitTonBoulot rep)
        {
            try
            {
                int rangEquipeQuiDefendRecoitFaute;
                int rangJoueurQuiDefendRecoitFaute;

                //Met à jour au point de vue des joueurs l'erreur
                rangEquipeQuiDefendRecoitFaute = req.Parent.GetRangEquipeQuiDefend();

                rangJoueurQuiDefendRecoitFaute = 0;
                // The defender's rank is 1-based, and 0 means the player was not found among the
                // first five. The loop stops at the first match.
                for (int i = 0; i < 5 && rangJoueurQuiDefendRecoitFaute == 0; i++)
                {
                    if (req.Parent.Equipes[rangEquipeQuiDefendRecoitFaute].Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur == req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur)
                        rangJoueurQuiDefendRecoitFaute = i + 1;
                }

                Matchs.ActionsPrecedentes.Faute actionPrecedente;
                actionPrecedente = new Matchs.ActionsPrecedentes.Faute(false, req.Parent);
                actionPrecedente.JoueurQuiFaitLaFaute = rangJoueurQuiDefendRecoitFaute;
                actionPrecedente.JoueurQuiProvoqueLaFaute = JoueurSurLequelJeFaisFaute;
                actionPrecedente.RangEquipeDuJoueurQuiFaitLaFaute = rangEquipeQuiDefendRecoitFaute;

                // The whistle sound is tied to the ball frame before the current one.
                req.Parent.AjouterUnBruitage(req.Parent.BallonDuMatch.GetEnCours() - 1, Bruitage.TypeDeBruitage.SIFFLET_FAUTE);

                // Two statistics are recorded: a foul drawn by the attacker and a foul committed
                // by the defender. They are applied at once below, unlike for a steal.
                actionPrecedente.StatsPendings.Add(new StatistiquesPendings()
                {
                    IdJoueur = req.Parent.Equipes[req.Parent.GetRangEquipeQuiALaBalle()].RechercherIdJoueurAPartirDuRang(JoueurSurLequelJeFaisFaute - 1),
                    RangEquipe = req.Parent.GetRangEquipeQuiALaBalle(),
                    Stats = new Statistiques() { FauteProvoquee = 1 }
                });
                actionPrecedente.StatsPendings.Add(new StatistiquesPendings()
                {
                    IdJoueur = req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur,
                    RangEquipe = rangEquipeQuiDefendRecoitFaute,
                    Stats = new Statistiques() { Faute = 1 }
                });
                rep.ActionPrecedente = actionPrecedente;
                rep.ActionPrecedente.AjouterLesStatistiques();
                // The defender is marked −1 and the fouled attacker +1 as their last action.
                req.JoueurConcerne.AjouterDerniereAction(-1, req.Parent.Score.TempsEcoule); //Le joueur qui va subir la fin est un joueur qui provoque
                req.Parent.Equipes[req.Parent.GetRangEquipeQuiALaBalle()].Joueurs[JoueurSurLequelJeFaisFaute - 1].AjouterDerniereAction(1, req.Parent.Score.TempsEcoule);

                //Test pour ne pas prendre en compte une interception puis faute de petit club adverse
                req.Parent.CoefficientsPourBorner.AjouterUneAction(req.RangEquipeDuJoueurConcerne, req.Parent.Score.TempsEcoule, CoefficientLastActionType.FAUTE);

                // Only when the team at fault is the one not controlled by the user does this
                // trigger the AI's substitutions.
                if (rangEquipeQuiDefendRecoitFaute == Match.GetEquipeAutre(req.Parent.Score.UserId))
                    req.Parent.FaireLesChangementsDeLIA();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return rep;
        }

        /// <summary>
        /// Fonction virtuelle redéfinie dans les différentes implémentations des fondamentaux défensifs
        /// </summary>
        /// <returns></returns>
        protected virtual RepFaitTonBoulot EstCeQueJeFaisUneFaute(ReqFaitTonBoulot req, RepFaitTonBoulot rep)
        {
            return rep;
        }
        /// <summary>
        /// Mehode permettant de faire une interception sur un joueur
        /// Prend en param le joueur sur lequel je fais l'interception par rapport à l'équipe qui est à la balle
        /// </summary>
        public RepFaitTonBoulot FaireUneInterception(int JoueurSurLequelJeFaisUneInterception, ReqFaitTonBoulot req, RepFaitTonBoulot rep)
        {
            try
            {
                int rangEquipeQuiDefend;
                int rangJoueurQuiDefend;

                rangEquipeQuiDefend = req.Parent.GetRangEquipeQuiDefend();

                // Same 1-based search as for fouls; 0 means the player was not found.
                rangJoueurQuiDefend = 0;
                for (int i = 0; i < 5 && rangJoueurQuiDefend == 0; i++)
                {
                    if (req.Parent.Equipes[rangEquipeQuiDefend].Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur == req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur)
                        rangJoueurQuiDefend = i + 1;
                }

                Matchs.ActionsPrecedentes.Interception actionPrecedente;
                actionPrecedente = new Matchs.ActionsPrecedentes.Interception(false, req.Parent);
                actionPrecedente.JoueurQuiIntercepte = rangJoueurQuiDefend;
                actionPrecedente.JoueurQuiPerdLaBalle = JoueurSurLequelJeFaisUneInterception;
                actionPrecedente.RangEquipeDuJoueurQuiIntercepte = rangEquipeQuiDefend;

                req.Parent.AjouterUnBruitage(req.Parent.BallonDuMatch.GetEnCours() - 1, Bruitage.TypeDeBruitage.INTERCEPTION);

                actionPrecedente.StatsPendings.Add(new StatistiquesPendings() { IdJoueur = req.Parent.Equipes[req.Parent.GetRangEquipeQuiALaBalle()].RechercherIdJoueurAPartirDuRang(JoueurSurLequelJeFaisUneInterception -1), RangEquipe = req.Parent.GetRangEquipeQuiALaBalle(), Stats = new Statistiques() { BallePerdue = 1 } });
                // The morale values from MoralDown and MoralUp are thrown away, so these two calls
                // change no player's morale.
                this.MoralDown(req.Parent, req.Parent.Equipes[req.Parent.GetRangEquipeQuiALaBalle()].Joueurs[JoueurSurLequelJeFaisUneInterception - 1], 1, req.Parent.GetRangEquipeQuiALaBalle());
                actionPrecedente.StatsPendings.Add(new StatistiquesPendings() { IdJoueur = req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = rangEquipeQuiDefend, Stats = new Statistiques() { Interception = 1 } });
                this.MoralUp(req.Parent, req.JoueurConcerne, 4, req.RangEquipeDuJoueurConcerne);
                // The stealer is marked +2 and the player who lost the ball −2.
                req.JoueurConcerne.AjouterDerniereAction(2, req.Parent.Score.TempsEcoule);
                req.Parent.Equipes[req.Parent.GetRangEquipeQuiALaBalle()].Joueurs[JoueurSurLequelJeFaisUneInterception - 1].AjouterDerniereAction(-2, req.Parent.Score.TempsEcoule);

                //Test pour ne pas prendre en compte une interception puis faute de petit club adverse
                req.Parent.CoefficientsPourBorner.AjouterUneAction(req.RangEquipeDuJoueurConcerne, req.Parent.Score.TempsEcoule, CoefficientLastActionType.INTERCEPTION);
                
                // Unlike a foul, the statistics are not applied here; they stay pending on the
                // returned action.
                rep.ActionPrecedente = actionPrecedente;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return rep;
        }

        /// <summary>
        /// Méthode virtuelle redéfinie dans les différentes implémentations des fondamentaux défensifs
        /// </summary>
        /// <returns></returns>
        protected virtual RepFaitTonBoulot EstCeQueJeFaisUneInterception(ReqFaitTonBoulot req, RepFaitTonBoulot rep)
        {
            return rep;
        }
        /// <summary>
        /// Mehode permettant de calculer la perte de forme du joueur
        /// </summary>
        public void FatiguerLeJoueur(ReqFaitTonBoulot req, Double Norme)
        {
            // PerteForme returns a negative amount, so adding it lowers Fatigue. On error it adds
            // 0.
            req.JoueurConcerne.Fatigue += this.PerteForme(req, Norme);
        }
        #endregion
    }
}

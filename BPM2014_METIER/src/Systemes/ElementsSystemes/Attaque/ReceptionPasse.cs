using System;
using System.Collections.Generic;
using System.Linq;
using MemoireLangue;
using WELVIVO;
using System.Data.SqlServerCe;
using CONSTANTES.Systemes;
using BPM2014_METIER.Matchs.Reqs;
using BPM2014_METIER.Matchs;
using System.Xml.Serialization;
using CONSTANTES.Joueurs;
using Transverse.Helper;
using CONSTANTES;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Attaque
{
    /// <summary>
    /// Classe représentant une reception de passe
    /// </summary>
    [XmlRoot(ElementName = "ReceptionPasse", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    [Serializable]
    public class ReceptionPasse : FondamentalOffensif
    {
        /// <summary>
        /// Booléen renvoyant true si l'élément en cours nécéssite certaines conditions
        /// pour être réalisé, comme la possession de la balle
        /// </summary>
        public override bool DoitPossederLaBalle { get { return true; } }

        /// <summary>
        /// Retourne l'entier correspondant à cet élément dans la liste de la grammaire
        /// </summary>
        public override int ValeurInteger { get { return 13; } }

        /// <summary>
        /// Numéro relatif au joueur envoyant la passe
        /// </summary>
        [XmlElement(ElementName = "ep453")]
        public int ExpediteurPasse { get; set; }

        /// <summary>
        /// Vitesse de la passe
        /// </summary>
        [XmlElement(ElementName = "vp789")]
        public int VitessePasse { get; set; }

        /// <summary>
        /// Position du joueur expediteur
        /// </summary>
        [XmlElement(ElementName = "pdp4536")]
        public Position PositionExpediteurPasse { get; set; }

        /// <summary>
        /// Position finale du joueur destinataire
        /// </summary>
        [XmlElement(ElementName = "pfd7852")]
        public Position _PositionFinaleDestinataire { get; set; }

        /// <summary>
        /// Les positions estimées de la balle
        /// </summary>
        [XmlIgnore]
        private List<double>[] _PositionsBalle { get; set; }

        /// <summary>
        /// Booléen renseignant le sens de l'attaque de l'équipe auquel appartient le joueur
        /// </summary>
        [XmlIgnore]
        private Boolean AttaqueADroite { get; set; }

        /// <summary>
        /// La référence à la passe effectuée
        /// </summary>
        [XmlElement(ElementName = "gnhjkl0")]
        public String GuidPasse { get; set; }

        /// <summary>
        /// Le constructeur
        /// </summary>
        public ReceptionPasse()
            : base()
        {
        }

        #region Méthodes représentant un geste
        /// <summary>
        /// La méthode déterminant quand doit se dérouler le geste
        /// </summary>
        /// <param name="req">La requete avec toutes les infos nécéssaires</param>
        /// <returns>Une réponse</returns>
        public override RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot req)
        {
            RepFaitTonBoulot rep = base.FaitTonBoulot(req);

            try
            {
                // The first tick caches the attack direction, the receiver's position and the
                // passer's position before the ball path is built. PositionsBalleEstimees and
                // DureeElementEnTicks read these fields rather than their arguments, so this order
                // must be kept.
                if (NombreIterations == 0)
                {
                    AttaqueADroite = req.AttaqueADroite[req.RangEquipeDuJoueurConcerne];
                    _PositionFinaleDestinataire = req.JoueurConcerne.GetLastPosition();

                    // La position de l'expediteur de la passe
                    PositionExpediteurPasse = GetPositionExpediteurPasse(req);

                    // Les positions estimées de la balle
                    _PositionsBalle = PositionsBalleEstimees(req);
                }

                // Si la première action est une reception de passe (remise en jeu en début de série)
                if (req.Parent.ActionPrecedente != null)
                {
                    // When a previous action exists, the receiver stays in place and keeps looking
                    // at the same point as before.
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(),
                                                       req.JoueurConcerne.GetLastPointRegarde());
                    // The ball path holds exactly duration points, indexed 0 to duration-1. This
                    // guard stops ticks past the path from reading out of range.
                    if (NombreIterations < _PositionsBalle[0].Count)
                    {
                        // The ball is placed at this tick's precomputed point on the path.
                        req.Parent.BallonDuMatch.AjouterPosition(new Position(_PositionsBalle[0][NombreIterations],
                                                                              _PositionsBalle[1][NombreIterations]),
                                                                              Ballon.ANGLE_RELATIF_BALLON);
                    }
                }
                else
                {
                    // The receiver stays in place and faces the passer while the ball travels.
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(),
                                                       PositionExpediteurPasse);
                    if (NombreIterations < _PositionsBalle[0].Count)
                    {
                        req.Parent.BallonDuMatch.AjouterPosition(new Position(_PositionsBalle[0][NombreIterations],
                                                                              _PositionsBalle[1][NombreIterations]),
                                                                              Ballon.ANGLE_RELATIF_BALLON);
                    }

                    // The reception sound is triggered on the tick that places the final ball
                    // point.
                    if (NombreIterations == (_PositionsBalle[0].Count - 1))
                        req.Parent.AjouterUnBruitage(req.Parent.BallonDuMatch.GetEnCours() - 1, 
                            Matchs.Joue.Bruitage.TypeDeBruitage.RECEPTION_PASSE);
                    
                    FatiguerLeJoueur(req);

                    // On incremente le nombre d'itérations
                    NombreIterations++;

                    // Si l'élément est fini
                    if (NombreIterations >= DureeElementEnTicks(_PositionFinaleDestinataire))
                    {
                        ChangerDObjectifSurLaProchaineAction(req, rep);

                        rep.IsAtteint = true;

                        AppliquerLesEvenementsDeFinDeBoulot(req);
                    }
                }
            }
            catch (Exception error)
            {
                Monitoring.Exception(error, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return rep;
        }

        /// <summary>
        /// Retourne la position de l'expediteur de la passe
        /// </summary>
        /// <param name="req">LA requete avec toutes les infos nécessaires</param>
        /// <returns>La position de l'expediteur de la passe</returns>
        private Position GetPositionExpediteurPasse(ReqFaitTonBoulot req)
        {
            Position position = new Position(0, 0);

            try
            {
                // If several teammates currently have a Passe objective, the last one in the list
                // wins. If none do, the origin (0, 0) is returned.
                for (int i = 0; i < req.JoueursDeMonEquipe.Count; ++i)
                {
                    if (req.JoueursDeMonEquipe[i].GetObjectifARealiserEnCours().ElementDESystemeAAccomplir is Passe)
                    {
                        position = req.JoueursDeMonEquipe[i].GetLastPosition();
                    }
                }
            }
            catch (Exception error)
            {
                Monitoring.Exception(error, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return position;
        }

        /// <summary>
        /// Méthode représentant sous forme d'une chaine une reception de passe
        /// </summary>
        /// <returns>Le String du coup</returns>
        public override string ToString()
        {
            return Langue.GetStringFromResources("NEWSYS_13");
        }

        /// <summary>
        /// La durée d'un élément en ticks
        /// </summary>
        /// <param name="_positionInitiale">La position choisie pour le calcul</param>
        /// <returns>un entier</returns>
        public override int DureeElementEnTicks(Position _positionInitiale)
        {
            int duration = 0;

            // La vitesse de la passe
            Double vitessePasse = Systemes_CONSTANTES.VITESSE_BALLE[this.VitessePasse];
            
            // Les positions de la balle
            Double x1 = Ballon.GetPositionBalleFromJoueur(_PositionFinaleDestinataire, AttaqueADroite).X;
            // Each call gives the same point, so x and y come from two identical conversions.
            Double y1 = Ballon.GetPositionBalleFromJoueur(_PositionFinaleDestinataire, AttaqueADroite).Y;
            Double x2 = Ballon.GetPositionBalleFromJoueur(PositionExpediteurPasse, AttaqueADroite).X;
            Double y2 = Ballon.GetPositionBalleFromJoueur(PositionExpediteurPasse, AttaqueADroite).Y;

            // On calcule les paramètres d'écart de la droite
            Double d1 = (x1 - x2) * (x1 - x2);
            Double d2 = (y1 - y2) * (y1 - y2);

            // The duration is the straight passer-to-receiver distance divided by the ball speed,
            // rounded up so the ball never arrives early. For example, a distance of 25 at speed
            // 10 gives 2.5, which becomes 3 ticks.
            Double d = Math.Sqrt(d1 + d2);

            Double f = d / vitessePasse;

            duration = Convert.ToInt32(Math.Ceiling(f));

            return duration;
        }

        /// <summary>
        /// Les positions du joueur au cours de l'élément par rapport a sa position en cours
        /// </summary>
        /// <param name="_positionInitiale">La position de référence du joueur</param>
        /// <returns>Les x en premier, et les y en second</returns>
        public override List<double>[] PositionsEstimees(Position _positionInitiale)
        {
            List<double>[] listDePositions = new List<double>[2];
            listDePositions[0] = new List<double>();
            listDePositions[1] = new List<double>();

            try
            {
                int duration = DureeElementEnTicks(PositionExpediteurPasse);
                // This list gets duration + 1 entries, all at the receiver's fixed position, so it
                // is one longer than the ball path.
                for (int i = 0; i <= duration; ++i)
                {
                    listDePositions[0].Add(_positionInitiale.X);
                    listDePositions[1].Add(_positionInitiale.Y);
                }
            }
            catch (Exception error)
            {
                Monitoring.Exception(error, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return listDePositions;
        }

        /// <summary>
        /// Les positions estimées de la position de la balle
        /// </summary>
        /// <param name="req">La requete avec toutes les informations nécessaires</param>
        /// <returns>Une liste de double</returns>
        public List<double>[] PositionsBalleEstimees(ReqFaitTonBoulot req)
        {
            return PositionsBalleEstimees(req.Parent.BallonDuMatch.GetLastPosition());
        }

        /// <summary>
        /// Les positions estimées de la posotion de la balle
        /// </summary>
        /// <param name="_positionInitiale">La postion de la balle</param>
        /// <returns>Les x en premier, et les y en second</returns>
        public List<double>[] PositionsBalleEstimees(Position _positionInitiale)
        {
            // Les positions du joueurs
            List<double>[] listPositions = new List<double>[2];
            listPositions[0] = new List<double>();
            listPositions[1] = new List<double>();

            try
            {
                // La durée en tours de l'élément
                int duration = DureeElementEnTicks(PositionExpediteurPasse);
                
                // Les x1 et y1 représentent la position du joueur visé
                double x1 = Ballon.GetPositionBalleFromJoueur(_PositionFinaleDestinataire, AttaqueADroite).X;
                double y1 = Ballon.GetPositionBalleFromJoueur(_PositionFinaleDestinataire, AttaqueADroite).Y;
                
                // Les x2 et y2 représentent la position de la balle au départ
                double x2 = Ballon.GetPositionBalleFromJoueur(PositionExpediteurPasse, AttaqueADroite).X;
                double y2 = Ballon.GetPositionBalleFromJoueur(PositionExpediteurPasse, AttaqueADroite).Y;
                
                // La vitesse de la balle
                double speedBall = Systemes_CONSTANTES.VITESSE_BALLE[VitessePasse];

                // On calcule l'ecart entre les Y
                double ecartX = (y1 - y2);

                // On calcule l'ecart entre les X
                double ecartY = (x1 - x2);

                // On calcule les paramètres de la droite
                double seperateurP = 0;

                if ((ecartY == 0) || (ecartX == 0))
                {
                    seperateurP = 0;
                }
                else
                {
                    // The slope p is the y difference over the x difference. It falls back to 0
                    // whenever either difference is zero, which also avoids dividing by zero. Note
                    // that ecartX holds the y difference and ecartY the x difference.
                    seperateurP = (ecartX) / (ecartY);
                }

                // ------------------------------------------------------------------------------
                // Seperateur Q : point y0 où la droite interconcerne l'axe des ordonnées
                // ------------------------------------------------------------------------------
                Double seperateurQ = (y2 - (seperateurP * x2));


                // ------------------------------------------------------------------------------
                // Le vecteur directeur axX sur x et axY sur y
                // ------------------------------------------------------------------------------
                double axX = 0;
                double axY = 0;

                // Deux variables annexes pour démarrer avec l'interception du joueur
                // qui sert d'expediteur
                double lastPositionVectorX = 0;
                double lastPositionVectorY = 0;

                // ------------------------------------------------------------------------------
                // On initialise le pas sur X en fonction de la vitesse de la balle
                double coef1 = 1;
                // The step along x is chosen so that each tick moves the ball speedBall along the
                // line: dx = v / sqrt(1 + p²). For example, with p = 0.75 and v = 10, sqrt(1.5625)
                // = 1.25, so dx = 8 and dy = p·dx = 6, giving a step of length 10.
                double coef2 = 1 + (seperateurP * seperateurP);

                coef2 = Math.Sqrt(coef2);

                coef1 = speedBall / coef2;
                // ------------------------------------------------------------------------------

                for (int i = 1; i <= duration; ++i)
                {
                    if (i == 1)
                    {
                        lastPositionVectorX = x2;
                        lastPositionVectorY = y2;
                    }
                    else
                    {
                        lastPositionVectorX = axX;
                        lastPositionVectorY = axY;
                    }

                    // Lorsque la cible est inférieure en X au joueur
                    if (x1 < x2)
                    {
                        // When the receiver is to the left of the passer, the ball steps toward
                        // smaller x and y is taken from the line equation.
                        axX = lastPositionVectorX - coef1;
                        axY = (seperateurP * axX) + seperateurQ;
                    }
                    // Lorsque la cible est verticalement située au joueur
                    else if (ecartY == 0)
                    {
                        axX = lastPositionVectorX;
                        if (y1 > y2)
                        {
                            axY = lastPositionVectorY + coef1;
                        }
                        else
                        {
                            axY = lastPositionVectorY - coef1;
                        }
                    }
                    // Lorsque la cible est supérieure ensuite avec le 
                    // signe qui change automatiquement en vertu de la valeur de x
                    else
                    {
                        axX = lastPositionVectorX + coef1;
                        axY = (seperateurP * axX) + seperateurQ;
                    }

                    // Each point is rounded to a whole coordinate before it is stored, even though
                    // the lists hold doubles. Only the last point, set afterwards, keeps its
                    // fractional value.
                    listPositions[0].Add(Convert.ToInt32(Math.Round(axX, 0)));
                    listPositions[1].Add(Convert.ToInt32(Math.Round(axY, 0)));
                }

                // On change les dernières valeurs
                listPositions[0][listPositions[0].Count - 1] = x1;
                listPositions[1][listPositions[1].Count - 1] = y1;
            }
            catch (Exception error)
            {
                Monitoring.Exception(error, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
            return listPositions;
        }

        /// <summary>
        /// Méthode Clone à utiliser pour les clonages lourds
        /// </summary>
        /// <returns>Le clone de l'élément</returns>
        public override Fondamental Clone()
        {
            // MemberwiseClone is shallow, so a clone shares the same _PositionsBalle lists and
            // Position references as the original.
            return (ReceptionPasse)MemberwiseClone();
        }

        /// <summary>
        /// Retourne le commentaire rattacher à l'élément en cours
        /// </summary>
        /// <param name="req">La requete avec toutes les infos nécéssaires</param>
        /// <returns>Le String du commentaire</returns>
        public override string GetCommentaire(ReqCommentaire req)
        {
            // Next(41, 61) excludes its upper bound, so keys COMMENT_41 to COMMENT_60 are picked.
            // Each "#" is replaced by the receiver's name.
            return Langue.GetStringFromResources("COMMENT_" + req.Parent.Aleatoire.Next(41, 61)).Replace("#", req.JoueurConcerne.ObjetJoueur.EtatCivil.Joueur_nom);
        }

        /// <summary>
        /// Ajoute l'effort du joueur du a l'action sur le joueur
        /// </summary>
        /// <param name="req">La requete avec toutes les infos nécéssaires</param>
        public void FatiguerLeJoueur(ReqFaitTonBoulot req)
        {
        }
        #endregion
        #region Gestion des objectifs
        /// <summary>
        /// Cette méthode permet de ne pas ajouter un objectif si le joueur est destiné a tirer le ballon après le recu d'une
        /// passe
        /// </summary>
        /// <param name="req">La requete avec toutes les infos nécéssaires</param>
        public override Boolean ChangerDObjectifSurLaProchaineAction(ReqFaitTonBoulot req, RepFaitTonBoulot rep)
        {
            Boolean isChanged = false;

            try
            {
                // Si l'on a du temps de jeu restant
                if (req.Parent.Score.IsTempsDefileActuellement && req.Parent.Score.Horloge24 < 11000)
                {
                    //-------------------------------------------------------
                    // Si le joueur PEUT tirer : on lui met un objectif de tir
                    //-------------------------------------------------------
                    if (EstCeQueJePeuxTirer(req))
                    {
                        // On supprime tous les objectifs antérieurs
                        req.Parent.SupprimerTousLesObjectifsSuivants(req);

                        // Création d'un objectif
                        Tir tir = new Tir() { UnCommentaireEstIlPossible = true };
                        // The shot targets the receiver's current position, so the receiver shoots
                        // from where the ball was caught.
                        ObjectifARealiser objectif = new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir = tir,
                            EstAtteint = false,
                            PositionAAtteindre = req.JoueurConcerne.GetLastPosition()
                        };
                        req.JoueurConcerne.AjouterObjectifARealiser(objectif);
                    }
                    //-------------------------------------------------------
                    // Si le joueur PEUT pénétrer : on lui met un objectif de pénétration
                    //-------------------------------------------------------
                    else if (EstCeQueJePeuxPenetrer(req))
                    {
                        // On supprime tous les objectifs antérieurs
                        req.Parent.SupprimerTousLesObjectifsSuivants(req);

                        // Création d'un objectif
                        Penetration penetration = new Penetration() { UnCommentaireEstIlPossible = true };
                        ObjectifARealiser objectif = new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir = penetration,
                            EstAtteint = false,
                            PositionAAtteindre = req.JoueurConcerne.GetLastPosition()
                        };
                        req.JoueurConcerne.AjouterObjectifARealiser(objectif);
                    }
                }
            }
            catch (Exception error)
            {
                Monitoring.Exception(error, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return isChanged;
        }

        /// <summary>
        /// Méthode testant si le joueur peut effectuer une penetration ou pas
        /// </summary>
        /// <param name="req">La requete avec toutes les infos nécessaires</param>
        /// <returns>True ou False</returns>
        private Boolean EstCeQueJePeuxPenetrer(ReqFaitTonBoulot req)
        {
            Boolean isPossibleDePenetrer = false;

            try
            {
                // On test les conditions pour l'objectif de type pénétration
                if (req.JoueurConcerne.PenetrationAutorisation && req.Parent.Aleatoire.Next(0, 12) == 8)
                    isPossibleDePenetrer = true;
            }
            catch (Exception error)
            {
                Monitoring.Exception(error, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return isPossibleDePenetrer;
        }

        /// <summary>
        /// Méthode testant si le joueur peut effectuer un tir ou pas
        /// </summary>
        /// <param name="req">La requete avec toutes les infos nécessaires</param>
        /// <returns>True ou False</returns>
        private Boolean EstCeQueJePeuxTirer(ReqFaitTonBoulot req)
        {
            Boolean isPossibleDeTirer = false;

            try
            {
                // Distance du joueur a la cible en m
                double distanceCible = Position.RetourneDistanceEntreDeuxPositions(Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition()),
                                                                                Cible.GetPositionCible(req.Parent.IsDroite()));

                // Si c'est un tir a trois points
                if (distanceCible >= Ligne3pts.DistanceTirs3pts
                    && req.JoueurConcerne.TroisPtsAutorisation
                    && req.Parent.Aleatoire.Next(0, 7) == 5)
                    isPossibleDeTirer = true;

                // On test les conditions pour l'objectif de type deux points intérieurs
                else if (distanceCible <= Ligne3pts.DistanceTirsInterieurs
                    && req.JoueurConcerne.TirInterieurAutorisation
                    && req.Parent.Aleatoire.Next(0, 6) == 5)
                    isPossibleDeTirer = true;

                // On test les conditions pour l'objectif de type deux points extérieurs
                else if (distanceCible >= Ligne3pts.DistanceTirsInterieurs
                    && distanceCible <= Ligne3pts.DistanceTirs3pts
                    && req.JoueurConcerne.DeuxptsAutorisation
                    && req.Parent.Aleatoire.Next(0, 6) == 5)
                    isPossibleDeTirer = true;
            }
            catch (Exception error)
            {
                Monitoring.Exception(error, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

            return isPossibleDeTirer;
        }
        #endregion
    }
}

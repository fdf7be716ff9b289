using System;
using BPM2014_METIER.Systemes.ElementsSystemes;
using Transverse.Helper;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
namespace BPM2014_METIER.Matchs.ActionsFutures
{
    /// <summary>
    /// Uilisée quand une équipe adverse a réalisée un contre
    /// </summary>
    [Serializable]
    public class SuiteTirContreDefensif : ActionFuture
    {
        /// <summary>
        /// Récupère le numéro du joueur qui à attrapé le contré en balle
        /// </summary>
        public int JoueurQuiAttrappeLaBalle { get; set; }
        /// <summary>
        /// Récupère le rang de l'équipe du joueur qui a attrapé le contré en balle
        /// </summary>
        public int RangEquipeDuJoueurQuiAttrappeLaBalle { get; set; }
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_parent">Match que l'on joue</param>
        public SuiteTirContreDefensif(BPM2014_METIER.Matchs.Joue.MatchJoue _parent)
            : base(_parent)
        { }
        /// <summary>
        /// Met en place les objectifs des joueurs suite au contre : si le joueur qui récupère la balle n'est pas le N°1, il attend puis lui fait une passe,
        /// sinon le N°1 attend avec le ballon, puis on met en place la montée de balle
        /// </summary>
        public override void MettreEnPlaceLAction()
        {
            // Any exception is logged and swallowed, so the objectives may be only partly set and
            // EtatDuMatch left unchanged; callers get no signal of failure.
            try
            {
                // je gère les positions des joueurs
                Monitoring.Info("", "Début suiteTirContreDefensif");
                // The ball trajectory must be queued before the objectives are reset, because the
                // replay of players waiting depends on the cycle count computed here.
                this.GererPositions();
                // je récupère le Systeme à appliquer
                Systeme Systeme = this.Parent.ChercherUnSystemeAAppliquer();
                // je remet à zero tous les objectifs
                this.Parent.RemettreAZeroLesObjectifsDesJoueurs();
                // si ce n'est pas le N°1
                if (this.JoueurQuiAttrappeLaBalle != 1)
                {
                    // on génère un guid unique pour la passe
                    string name = Guid.NewGuid().ToString();

                    // premier objectif consiste au joueur de rester sur place
                    Position pos = new Position(this.Parent.Equipes[this.RangEquipeDuJoueurQuiAttrappeLaBalle].Joueurs[this.JoueurQuiAttrappeLaBalle - 1].GetLastPosition());
                    // JoueurQuiAttrappeLaBalle is 1-based while Joueurs is 0-based, hence the
                    // minus one; a value of 0 or above the roster size throws and is only logged.
                    this.Parent.Equipes[this.RangEquipeDuJoueurQuiAttrappeLaBalle].Joueurs[this.JoueurQuiAttrappeLaBalle - 1].AjouterObjectifARealiser(
                        new ObjectifARealiser() { EstAtteint = false, PositionAAtteindre = pos, ElementDESystemeAAccomplir = new AttendreAvecBallon() { AttenteEffectueeEnMs = 0, DureeAttenteEnMs = 500, IsAttenteStricte = true, UnCommentaireEstIlPossible = false } });
                    //deuxième objectif, il fait la passe
                    this.Parent.Equipes[this.RangEquipeDuJoueurQuiAttrappeLaBalle].Joueurs[this.JoueurQuiAttrappeLaBalle - 1].AjouterObjectifARealiser(
                        new ObjectifARealiser() { EstAtteint = false, PositionAAtteindre = pos, ElementDESystemeAAccomplir = new Passe() { DestinatairePasse = 1, GuidPasse = name, VitessePasse = 1 } });

                    //troisième objectif, le joueur 1 se met en place pour recevoir la passe
                    pos = new Position(this.Parent.Equipes[this.RangEquipeDuJoueurQuiAttrappeLaBalle].Joueurs[0].GetLastPosition());
                    // Player 1 waits 2000 ms without the ball, longer than the 500 ms the receiver
                    // holds it, so the pass arrives while player 1 is still in place; both
                    // objectives share the same GUID to pair the pass and its reception.
                    this.Parent.Equipes[this.RangEquipeDuJoueurQuiAttrappeLaBalle].Joueurs[0].AjouterObjectifARealiser(
                        new ObjectifARealiser() { EstAtteint = false, PositionAAtteindre = pos, ElementDESystemeAAccomplir = new AttendreSansBallon() { AttenteEffectueeEnMs = 0, DureeAttenteEnMs = 2000, IsAttenteStricte = true, UnCommentaireEstIlPossible = false } });

                    // quatrième bjectif il reçoit la passe
                    this.Parent.Equipes[this.RangEquipeDuJoueurQuiAttrappeLaBalle].Joueurs[0].AjouterObjectifARealiser(
                        new ObjectifARealiser() { EstAtteint = false, PositionAAtteindre = pos, ElementDESystemeAAccomplir = new ReceptionPasse() { ExpediteurPasse = this.JoueurQuiAttrappeLaBalle, GuidPasse = name, VitessePasse = 1 } });
                }
                else
                {
                    // When player 1 recovers the ball himself there is no pass, only a shorter 350
                    // ms hold before the ball is brought up.
                    Position pos = new Position(this.Parent.Equipes[this.RangEquipeDuJoueurQuiAttrappeLaBalle].Joueurs[0].GetLastPosition());
                    this.Parent.Equipes[this.RangEquipeDuJoueurQuiAttrappeLaBalle].Joueurs[0].AjouterObjectifARealiser(
                        new ObjectifARealiser() { EstAtteint = false, PositionAAtteindre = pos, ElementDESystemeAAccomplir = new AttendreAvecBallon() { AttenteEffectueeEnMs = 0, DureeAttenteEnMs = 350, IsAttenteStricte = true, UnCommentaireEstIlPossible = false } });
                }

                //je met en place les objectifs de dribble+ les joueurs qui courent 
                this.Parent.MettreEnPlaceLaMonteeDeBalle(Systeme);
                // The match state goes back to 0 only once all objectives are in place.
                this.Parent.EtatDuMatch = 0;
                Monitoring.Info("", "Fin suiteTirContreDefensif");
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex , this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Gère les positions
        /// </summary>
        private void GererPositions()
        {
            try
            {
                // If the trajectory computation fails it returns 0 cycles, and players are then
                // repositioned over zero cycles.
                int nb_cycles = this.CalculerTrajectoireSuiteContre(this.Parent.BallonDuMatch, this.Parent.IsDroite());
                this.RemettreJoueursALaMemePosition(nb_cycles);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex , this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Grâce au nombre de cycles qu'il reste on gère le remettage en place des joeurs en fonction du nb de cycles et donc du temps que l'on a pour les remettre comme il faut
        /// </summary>
        /// <param name="nb_cycles">Le nombre de cycles</param>
        private void RemettreJoueursALaMemePosition(int nb_cycles)
        {
            try
            {
                Position.RemettreToutLeMondeALaMemePosition(nb_cycles, false, this.Parent);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex , this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// On calcul la trajectoire que prendra la balle
        /// </summary>
        /// <param name="BallonDuMatch">le ballon</param>
        /// <param name="droite">si l'attaque se fait à droite ou non</param>
        /// <returns>le nb de cycles</returns>
        public int CalculerTrajectoireSuiteContre(Ballon BallonDuMatch, bool droite)
        {
            // la valeur du temps de cycles qu'il reste
            int nb_cycles = 0;
            // Errors leave nb_cycles at whatever value it reached, and the ball positions already
            // added stay in the ball's history.
            try
            {
                // vitesse de la balle
                double vitesse_balle = 5.838888889;
                // on ajoute la position de la balle pour le tir afin de gérer la position de la balle, ici, le contre
                Position position_balle_depart = new Position() { X = BallonDuMatch.GetLastPosition().X + Convert.ToInt32(6), Y = BallonDuMatch.GetLastPosition().Y + Convert.ToInt32(6) };
                // on ajoute la position de la balle finale, le joueur qui l'attrape
                Position position_balle_final = new Position(Ballon.GetPositionBalleFromJoueur(this.Parent.Equipes[RangEquipeDuJoueurQuiAttrappeLaBalle].Joueurs[JoueurQuiAttrappeLaBalle - 1].GetLastPosition(), droite));
                // The 6 offset on both axes matches the one applied to the start point, so both
                // ends are measured from the same point of the ball; 6 is half the 12 drawn size
                // used below.
                position_balle_final.X += Convert.ToInt32(6);
                position_balle_final.Y += Convert.ToInt32(6);
                //je récupère la distance du Y
                double distance_Y = position_balle_final.Y - position_balle_depart.Y;
                //je récupère la distance du X
                double distance_X = position_balle_final.X - position_balle_depart.X;
                //je récupère la distance totale
                double carre_distance_x = (double)(position_balle_final.X - position_balle_depart.X) * (position_balle_final.X - position_balle_depart.X);
                double carre_distance_y = (double)(position_balle_final.Y - position_balle_depart.Y) * (position_balle_final.Y - position_balle_depart.Y);
                // Example: a move of 30 on X and 40 on Y gives a distance of 50, so 50 / 5.8389 ≈
                // 8.56 rounds up to 9 cycles.
                double distance_totale = Math.Sqrt(carre_distance_x + carre_distance_y);

                // je récupère le temps en seconde que va durer la balle durant le trajet, clairement plus la distance est grande plus le temps sera grand
                double t_seconde = (double)distance_totale / vitesse_balle;
                // ce qui me donne le nombre de cycles en ayant regardé le temps de ces cycles
                nb_cycles = Convert.ToInt32(Math.Ceiling(t_seconde));

                //je récupère la pente de la fonction
                double pente = 0;
                // A purely horizontal or vertical path gets a zero slope; the vertical case is
                // handled separately in the loop since a division by zero would give infinity.
                if (distance_X == 0 || distance_Y == 0)
                {
                    pente = 0;
                }
                else
                {
                    pente = distance_Y / distance_X;
                }
                //on calcul l'ordonnée à l'origine
                double b = (position_balle_depart.Y) - (pente * position_balle_depart.X);
                double X = 0;
                double Y = 0;
                double Xpred = 0;
                double Ypred = 0;

                // Dividing the speed by sqrt(1 + slope²) gives the X step that makes the ball
                // travel vitesse_balle along the line each cycle; with slope 0 the step is the
                // full speed.
                double racine = Math.Sqrt(1 + pente * pente);
                double distforcycle = vitesse_balle / racine;
                // là on ajoute une position dans la trajectoire de la balle
                for (int i = 1; i <= nb_cycles; i++)
                {

                    if (i == 1)
                    {
                        Xpred = position_balle_depart.X;
                        Ypred = position_balle_depart.Y;
                    }
                    else
                    {
                        Xpred = X;
                        Ypred = Y;
                    }
                    // Moving left is tested first, so a leftward path never reaches the vertical
                    // branch; the vertical branch only runs when X does not change at all.
                    if (position_balle_final.X < position_balle_depart.X)
                    {
                        X = Xpred - distforcycle;
                        Y = pente * X + b;
                    }
                    else if (distance_X == 0)
                    {
                        X = (Xpred);
                        if (position_balle_final.Y > position_balle_depart.Y)
                        {
                            Y = Ypred + distforcycle;
                        }
                        else
                        {
                            Y = Ypred - distforcycle;
                        }
                    }
                    else
                    {
                        X = (Xpred + distforcycle);
                        Y = pente * X + b;
                    }

                    // on calcule la taille de la balle en fonction de l'avancement du rebond sur la trajectoire
                    int taille_balle = Convert.ToInt32(Math.Round(12d * BPM2014_METIER.Systemes.ElementsSystemes.Attaque.Tir.Taille_Balle_Rebond(100d * i / nb_cycles, distance_totale) / 100d, 0));
                    // X = cote gauche de la balle
                    BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(X - taille_balle / 2.0, 0)), Convert.ToInt32(Math.Round(Y - taille_balle, 0))), taille_balle);
                }

                // une fois que la balle est arrivé à destination on met en place la derniere position de la balle qui est à l'endroit du joueur
                BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(position_balle_final.X - 6d, 0)), Convert.ToInt32(Math.Round(position_balle_final.Y - 12d, 0))), 12);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex , this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            // Returns 0 when start and end coincide, in which case only the final frame is added.
            return nb_cycles;
        }
    }
}

/*
 * Finishes one successful free throw. GererPositions draws the ball's flight to the target tick by
 * tick, adds a short hold at the rim, re-places the players over the returned tick count and
 * records statistics. Only the shot flagged IsDernierTir swaps possession, sets the match state
 * and returns an inbound after a made basket; earlier shots return null. Unlike a miss, no rebound
 * is computed and the 24-second clock is not touched here.
 */
using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Matchs.Evenements;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using MemoireLangue;
using System;
using System.Reflection;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Made free throw. There is one instance per shot in a series, with IsDernierTir set only on
    /// the last.
    /// </summary>
    [Serializable]
    public class TirReussiLancerFranc : ActionTerminee
    {
        /// <summary>
        /// Si oui ou non il s'agit du dernier tir dans la série (on calcule tous les tir en meme temps, on met oui seulement au dernier tir)
        /// </summary>
        public bool IsDernierTir { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="isTermine"></param>
        public TirReussiLancerFranc(bool isTermine, MatchJoue _parent)
            : base(isTermine, _parent)
        {
        }

        /// <summary>
        /// Execute les derniers points d'œuvre avant la fin de l'action
        /// </summary>
        public override ActionFuture FaireFinAction()
        {
            // Stays null for non-final shots and whenever an exception is logged.
            ActionFuture result = null;
            try
            {
                this.GererPositions();
                if (this.IsDernierTir)
                {
                    // After the last made shot the other side gets the ball and restarts with an
                    // inbound.
                    base.Parent.Score.InverserPossession();
                    result = new RemiseEnJeuApresTirReussi(base.Parent);
                    base.Parent.EtatDuMatch = 6;
                }
            }
            catch (Exception exception)
            {
                Transverse.Helper.Monitoring.Exception(exception, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
            return result;
        }

        /// <summary>
        /// Gere les positions
        /// </summary>
        private void GererPositions()
        {
            try
            {
                // Each shot adds its own flight and rim hold, and the returned count includes the
                // hold.
                int trajectoire = this.CalculerTrajectoireTirs(base.Parent.BallonDuMatch, base.Parent.IsDroite());
                Position.RemettreToutLeMondeALaMemePosition(trajectoire, false, base.Parent);
                this.AjouterLesStatistiques();
            }
            catch (Exception exception)
            {
                Transverse.Helper.Monitoring.Exception(exception, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
        }

        /// <summary>
        /// Recup le commentaire
        /// </summary>
        /// <returns></returns>
        protected override Commentaire GetCommentaire()
        {
            // The key is built from a random number drawn between the two bounds, with no name
            // substitution.
            string stringFromResources = Langue.GetStringFromResources("COMMENT_" + base.Parent.Aleatoire.Next(0x105, 290));
            return new Commentaire
            {
                EnCoursBalleDebut = base.Parent.BallonDuMatch.GetEnCours(),
                EquipeConcerneeParLeCommentaire = base.Parent.GetRangEquipeQuiALaBalle(),
                HeureDAffichageDuCommentaire = base.Parent.Score.TempsEcoule,
                TexteDuCommentaire = stringFromResources
            };
        }

        /// <summary>
        /// Calcule les trajectoires des tirs
        /// </summary>
        /// <param name="BallonDuMatch"></param>
        /// <param name="droite"></param>
        /// <returns></returns>
        public int CalculerTrajectoireTirs(Ballon BallonDuMatch, bool droite)
        {
            int ratio = 0;
            try
            {
                // The start is the ball's last position shifted by 6 on both axes, half of the
                // size 12 used at the rim.
                Position pointDepart = new Position
                {
                    X = BallonDuMatch.GetLastPosition().X + Convert.ToInt32(6),
                    Y = BallonDuMatch.GetLastPosition().Y + Convert.ToInt32(6)
                };
                Position pointArrivee = new Position(Cible.GetPositionCible(droite).X, Cible.GetPositionCible(droite).Y);

                double q = 5.838888889;//q est la vitesse en pixels par tick, et permet ainsi de savoir combien de ticks il faut pour atteindre la cible

                double dy = pointArrivee.Y - pointDepart.Y;
                double dx = pointArrivee.X - pointDepart.X;
                double carreDx2 = (pointArrivee.X - pointDepart.X) * (pointArrivee.X - pointDepart.X);
                double carreDy2 = (pointArrivee.Y - pointDepart.Y) * (pointArrivee.Y - pointDepart.Y);
                double distance = Math.Sqrt(carreDx2 + carreDy2);
                double resultatAvantCeilling = distance / q;
                // Example: a flight of 100 units gives 100 / 5.8389 ≈ 17.13, rounded up to 18
                // ticks.
                ratio = Convert.ToInt32(Math.Ceiling(resultatAvantCeilling));
                double coefDirecteur = 0;
                // A zero dx or dy forces the slope to 0; the dx == 0 branch below then moves along
                // y only.
                if (dx == 0 || dy == 0)
                {
                    coefDirecteur = 0;
                }
                else
                {
                    coefDirecteur = dy / dx;
                }
                double ordonneeALOrigine = pointDepart.Y - coefDirecteur * pointDepart.X;
                double a;
                double xAtick = 0;
                double yAtick = 0;
                double xA = 0;
                double yA = 0;
                a = 1 + (coefDirecteur * coefDirecteur);
                a = Math.Sqrt(a);
                // a is the x step that moves q along the line. With slope 1 it is about 4.13; with
                // slope 0 it equals q.
                a = q / a;
                // Counts from 0 to ratio - 1, so the progress percentage starts at 0 and stays
                // below 100.
                for (int i = 0; i < ratio; i++)
                {
                    if (i == 0)
                    {
                        xA = pointDepart.X;
                        yA = pointDepart.Y;
                    }
                    else
                    {
                        xA = xAtick;
                        yA = yAtick;
                    }
                    if (pointArrivee.X < pointDepart.X)
                    {
                        xAtick = xA - a;
                        yAtick = coefDirecteur * xAtick + ordonneeALOrigine;
                    }
                    else if (dx == 0)
                    {
                        xAtick = xA;
                        if (pointArrivee.Y > pointDepart.Y)
                        {
                            yAtick = yA + a;
                        }
                        else
                        {
                            yAtick = yA - a;
                        }
                    }
                    else
                    {
                        xAtick = xA + a;
                        yAtick = coefDirecteur * xAtick + ordonneeALOrigine;
                    }
                    // The base size 12 is scaled by the percentage Tir.Taille_Balle_Tir returns
                    // for the progress and distance. The position is shifted by half the size in x
                    // and the full size in y.
                    int taille = Convert.ToInt32(Math.Round(((Tir.Taille_Balle_Tir(((100d * i) / ratio), distance) * 12) / 100d), 0));
                    BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(xAtick - (taille / 2d), 0)), Convert.ToInt32(Math.Round(yAtick - taille, 0))), taille);
                    // The commentary is posted two ticks before the end of the flight. For flights
                    // of one or two ticks it is posted on the first tick.
                    if (((ratio - 2 > 0) && (i == ratio - 2)) || ((ratio - 2 <= 0) && (i == 0)))
                    {
                        base.Parent.Score.AjouterUnCommentaire(this.GetCommentaire());
                    }
                }
                // The made-basket sound is timed two entries before the ball's current count.
                base.Parent.AjouterUnBruitage(BallonDuMatch.GetEnCours() - 2, Bruitage.TypeDeBruitage.PANIER_REUSSI);
                // Runs for i = 0 to 5, so six identical positions hold the ball at the rim.
                for (int i = 0; i <= 5; i++)
                {
                    BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(pointArrivee.X - (6), 0)), Convert.ToInt32(Math.Round(pointArrivee.Y - 12, 0))), 12);
                }
            }
            catch (System.Exception ex)
            {
                Monitoring.Exception(ex, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
            // Returns ratio + 5 with six hold positions added; a logged exception before ratio is
            // set gives 5.
            return ratio + 5;
        }
    }
}

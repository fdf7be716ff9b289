/*
 * Provides mutable X/Y points and the static geometry and timeline helpers that the match
 * simulation uses. GetPositionDeplacement moves the requesting player one speed-bounded step
 * toward a goal. When a candidate step is rejected by IsPositionSurLeTerrain or IsPositionOccupee,
 * it fans the heading out in alternating ±π/64 increments. Other helpers offset points to centres,
 * pull a point back along a segment or find a zone centre. RemettreToutLeMondeALaMemePosition and
 * EgaliserLesEncours repeat the last states of players, ball and score so their per-frame
 * histories stay the same length. Most methods catch exceptions and log them through
 * Helper.Monitoring instead of throwing.
 */
using System;
using CONSTANTES.Systemes;
using BPM2014_METIER.Matchs.Reqs;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Joue;
using Transverse;
using Helper = Transverse.Helper;
using System.Xml.Serialization;

namespace BPM2014_METIER.Systemes.ElementsSystemes
{
    /// <summary>
    /// The static helpers below build new instances rather than altering their arguments, except
    /// where noted.
    /// </summary>
    [Serializable]
    [XmlRoot("Position", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    public class Position
    {
        #region Attributs

        /// <summary>
        /// X and Y are written as XML elements under the names in their attributes, so changing
        /// those names stops documents written with the current names from reading back their
        /// values.
        /// </summary>
        [XmlElement("zzzx")]
        public double X { get; set; }

        [XmlElement("rfet")]
        public double Y { get; set; }

        #endregion

        public Position()
        {
            X = 0;
            Y = 0;
        }

        /// <summary>
        /// Copies the two coordinates, so later edits to the new instance leave copie untouched; a
        /// null copie throws.
        /// </summary>
        public Position(Position copie)
        {
            X = copie.X;
            Y = copie.Y;
        }

        public Position(double _x, double _y)
        {
            X = _x;
            Y = _y;
        }

        /// <summary>
        /// Euclidean distance; for example (0,0) and (3,4) give 5.
        /// </summary>
        public static double RetourneDistanceEntreDeuxPositions(Position premierePosition, Position secondePosition)
        {
            return Math.Sqrt(Math.Pow(Math.Abs(premierePosition.X - secondePosition.X), 2) + Math.Pow(Math.Abs(premierePosition.Y - secondePosition.Y), 2));
        }

        /// <summary>
        /// Computes one step for req.JoueurConcerne from its last recorded position. vitesse
        /// indexes Systemes_CONSTANTES.VITESSE_NORME for the step length, and defenseur is passed
        /// to the occupancy check. PuisJeAllerDehors skips the on-court check. If no allowed step
        /// is found in 128 tries, or an exception is logged, the start position is returned.
        /// </summary>
        public static Position GetPositionDeplacement(ReqFaitTonBoulot req, Position _positionAAtteindre, int vitesse, bool defenseur, bool PuisJeAllerDehors)
        {
            // With zero tolerance, being within 2 units on each axis already counts as arrived,
            // and the start is returned unchanged.
            Position retour = new Position(req.JoueurConcerne.GetLastPosition());
            //Si pas acceptable -> déplacement à faire
            if (!IsPositionAcceptable(_positionAAtteindre, retour, 0))
            {
                int CptBz = 0;
                try
                {
                    // distance is kept as the radius of the rotated alternate targets further
                    // down.
                    double distance = RetourneDistanceEntreDeuxPositions(retour, _positionAAtteindre);

                    double pente = 0;

                    if (_positionAAtteindre.X != retour.X)
                    {
                        // Slope of the straight path; for a vertical path it stays 0, and the
                        // near-equal-X branch in the loop handles the move.
                        pente = ((_positionAAtteindre.Y - retour.Y) / (_positionAAtteindre.X - retour.X));
                    }

                    // Intercept of the line y = pente·x + b through the goal, used to read Y for
                    // each new X.
                    double b = _positionAAtteindre.Y - (pente * _positionAAtteindre.X);
                    // vitesse must be a valid index; an out-of-range value throws, which is
                    // logged, and the start is returned.
                    double taille = Systemes_CONSTANTES.VITESSE_NORME[vitesse];

                    //On prend la plus petite valeur entre la distance à parcourir et la taille de son deplacement
                    if (RetourneDistanceEntreDeuxPositions(retour, _positionAAtteindre) < taille)
                    {
                        // Clamping keeps the last step from overshooting the goal.
                        taille = RetourneDistanceEntreDeuxPositions(retour, _positionAAtteindre);
                    }

                    // tmpX is the horizontal part of a step of length taille along the slope. From
                    // (100,100) toward (130,140) the slope is 4/3, so with taille 10, tmpX = 10 /
                    // sqrt(1 + 16/9) = 6 and the step lands on (106, 108).
                    double tmpX = 1.0 + (pente * pente);

                    tmpX = Math.Sqrt(tmpX);

                    tmpX = taille / tmpX;

                    //On fait tourner autour l'algo pour générer des positions alternatives si l'on tombe sur un joueur en cours de route
                    bool trouve = false;

                    int nbCoeff = 1;

                    Position cible = _positionAAtteindre;

                    // Heading to the goal, the fixed axis around which alternate targets are
                    // rotated.
                    double angleBase = Math.Atan2(_positionAAtteindre.Y - retour.Y, _positionAAtteindre.X - retour.X);

                    // CptBz counts tries; the loop stops on the first allowed step or after 128
                    // tries.
                    while (!trouve && CptBz < 128)
                    {
                        double NouveauX = 0;

                        double NouveauY = 0;

                        // A target within 0.05 of the current X is treated as straight up or down,
                        // moving the full taille along Y.
                        if (Math.Abs(cible.X - retour.X) < 0.05f)
                        {
                            NouveauX = retour.X;
                            if (cible.Y > retour.Y)
                            {
                                NouveauY = retour.Y + taille;
                            }
                            else
                            {
                                NouveauY = retour.Y - taille;
                            }

                        }
                        else if (cible.X < retour.X)
                        {
                            // Target to the left: step back by tmpX and read Y off the current
                            // line.
                            NouveauX = retour.X - tmpX;
                            NouveauY = pente * NouveauX + b;
                        }
                        else
                        {
                            NouveauX = retour.X + tmpX;
                            NouveauY = pente * NouveauX + b;
                        }

                        double XInt = NouveauX;

                        double YInt = NouveauY;

                        Position positionNouvx = new Position(XInt, YInt);

                        //On vérifie que lla position est encore sur le terrain + pas de gêneur
                        trouve = (PuisJeAllerDehors || IsPositionSurLeTerrain(positionNouvx)) && !IsPositionOccupee(req, positionNouvx, defenseur);

                        // A step is accepted only if it is on the court (unless PuisJeAllerDehors)
                        // and IsPositionOccupee returns false.
                        if (!trouve)
                        {
                            //On vient calculer une nouvelle valeur de coefficient directeur pour avoir le deplacement d'en face
                            double coeff = ((Math.PI * nbCoeff) / 64.0f);
                            // Offsets alternate in sign and grow every second try: +π/64, −π/64,
                            // +2π/64, −2π/64 and so on. Headings nearest the direct one are
                            // therefore tried first, reaching ±63π/64 by the last try.
                            if (CptBz % 2 != 0)
                            {
                                coeff *= -1.0f;
                                nbCoeff++;
                            }

                            //On precalcule ses valeurs à un peu d'avance pour faieblement gagner du temps a chaque rotations
                            double nx = distance * Math.Cos(angleBase + coeff);

                            double ny = distance * Math.Sin(angleBase + coeff);

                            // The alternate target sits at the original distance along the rotated
                            // heading, so only its direction matters; the step length still comes
                            // from taille.
                            Position newpos = new Position(retour.X + nx, retour.Y + ny);

                            cible = newpos;

                            pente = 0;

                            // The left or right direction of the next try is chosen from the
                            // rotated point.
                            if (newpos.X != retour.X)
                            {
                                pente = ((newpos.Y - retour.Y) / (newpos.X - retour.X));
                            }

                            // b and tmpX are rebuilt for the rotated line, so the next try steps
                            // along it.
                            b = newpos.Y - (pente * newpos.X);

                            tmpX = 1.0 + (pente * pente);

                            tmpX = Math.Sqrt(tmpX);

                            tmpX = taille / tmpX;
                        }
                        else
                        {
                            // Accepting the step ends the loop, and this becomes the returned
                            // position.
                            retour = positionNouvx;
                        }

                        CptBz++;
                    }
                }
                catch (Exception ex)
                {
                    Helper.Monitoring.Exception(ex, "Position > " + System.Reflection.MethodBase.GetCurrentMethod());
                }
            }

            return retour;
        }

        /// <summary>
        /// Uses a square box: both axis gaps must be at most 2 + tolerance. With tolerance 0,
        /// (10,10) against (12,9) passes and (13,10) fails; a negative tolerance narrows the box.
        /// </summary>
        public static bool IsPositionAcceptable(Position _positionSouhaitee, Position _positionActuelle, int tolerance)
        {
            bool retour = false;
            try
            {
                double deltaX = Math.Abs(_positionActuelle.X - _positionSouhaitee.X);
                double deltaY = Math.Abs(_positionActuelle.Y - _positionSouhaitee.Y);
                int precisionPixel = 2 + tolerance;
                if (deltaX <= precisionPixel && deltaY <= precisionPixel)
                {
                    retour = true;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, "Position > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return retour;
        }

        public static bool IsPositionOccupee(ReqFaitTonBoulot req, Position _positionJoueur, bool defenseur)
        {
            //Tout d'abord converion des positions de type joueur en position centré automatiquement pour comparaison
            bool retour = false;
            try
            {
                Position positionJoueur = GetPositionCentreJoueur(_positionJoueur);

                // 44 / 9.0 is about 4.89, which rounds to 5.
                int taillePixelJoueur = Convert.ToInt32(Math.Round(44 / 9.0, 0)); //On divise par 9 car c'est la taille d'un joueur par rapport à toute la zone de déplacement
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, "Position > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return retour;
        }

        /// <summary>
        /// Returns a copy shifted by 11 on both axes; the input is not modified.
        /// </summary>
        public static Position GetPositionCentreJoueur(Position position)
        {
            Position positionReelle = new Position(position);
            try
            {
                positionReelle.X += Convert.ToInt32(11);
                positionReelle.Y += Convert.ToInt32(11);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, "Position > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return positionReelle;
        }

        /// <summary>
        /// Works like GetPositionCentreJoueur but with an offset of 6.
        /// </summary>
        public static Position GetPositionCentreBalle(Position position)
        {
            Position positionReelle = new Position(position);
            try
            {
                positionReelle.X += Convert.ToInt32(6);
                positionReelle.Y += Convert.ToInt32(6);

            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, "Position > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return positionReelle;
        }

        /// <summary>
        /// Bounds are strict: X must lie in (0, 426) and Y in (0, 287); X = 426 fails because 426 −
        /// 22 is not below 404.
        /// </summary>
        public static bool IsPositionSurLeTerrain(Position _position)
        {
            return _position.X > 0 && _position.X - 22 < 404 && _position.Y > 0 && _position.Y - 22 < 265;
        }

        /// <summary>
        /// Pulls _posFinale back by normeAEnlever along the segment from _posInitiale. The Y shift
        /// always heads back toward the start, while the X direction depends on droite alone: false
        /// subtracts and true adds. Example: from (0,0) to (30,40) with norme 10 and droite false,
        /// the cosine is 0.6 and the sine 0.8, giving (24, 32).
        /// </summary>
        public static Position DecalerPositionSelonNorme(Position _posInitiale, Position _posFinale, double normeAEnlever, bool droite)
        {
            Position posFinal = new Position(_posFinale.X, _posFinale.Y);

            try
            {
                double x = 0;
                double y = 0;

                double diffY = Math.Abs(_posFinale.Y - _posInitiale.Y);
                double diffX = Math.Abs(_posFinale.X - _posInitiale.X);

                int ecartX = 1;
                if (droite)
                {
                    ecartX = -1;
                }

                int ecartY = 1;
                if (_posFinale.Y < _posInitiale.Y)
                {
                    ecartY = -1;
                }

                // Horizontal and vertical segments are handled apart, and there the moved
                // coordinate is rounded to an integer; equal points fall into this first branch
                // and move along X only.
                if (diffY == 0)
                {
                    x = Convert.ToInt32(Math.Round(_posFinale.X - ecartX * normeAEnlever, 0));
                    y = _posFinale.Y;
                }
                else if (diffX == 0)
                {
                    y = Convert.ToInt32(Math.Round(_posFinale.Y - ecartY * normeAEnlever, 0));
                    x = _posFinale.X;
                }
                else
                {
                    double angle = Math.Atan(diffY / diffX);
                    // Each component is rounded on its own, so the distance moved can differ
                    // slightly from normeAEnlever.
                    x = _posFinale.X - ecartX * Convert.ToInt32(Math.Round((normeAEnlever * Math.Cos(angle)), 0));
                    y = _posFinale.Y - ecartY * Convert.ToInt32(Math.Round((normeAEnlever * Math.Sin(angle)), 0));
                }

                posFinal = new Position(x, y);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, "Position > " + System.Reflection.MethodBase.GetCurrentMethod());
                // On failure a fixed (2, 2) is returned rather than the original point.
                posFinal = new Position(2, 2);
            }
            return posFinal;
        }

        /// <summary>
        /// Appends the last position and gaze point again, which stretches a player's history by
        /// one frame; any Humain that is not a JoueurMatchJoue is left alone.
        /// </summary>
        public static void RemettreALaMemePosition(Humain personne)
        {
            if (personne is JoueurMatchJoue)
            {
                personne.AjouterPosition(personne.GetLastPosition(), personne.GetLastPointRegarde());
            }
        }

        /// <summary>
        /// Each loop runs NbTicksAAttendre + 1 times, so 0 still adds one frame and 3 adds four
        /// frames for each player of both teams. Score states are added on every pass, ball frames
        /// only when balle is true.
        /// </summary>
        public static void RemettreToutLeMondeALaMemePosition(int NbTicksAAttendre, bool balle, MatchJoue Parent)
        {
            try
            {
                for (int k = 0; k < 2; k++)
                {
                    for (int u = 0; u < Parent.Equipes[k].NbJoueur; u++)
                    {
                        for (int b = 0; b <= NbTicksAAttendre; b++)
                        {
                            RemettreALaMemePosition(Parent.Equipes[k].Joueurs[u]);
                        }
                    }
                }
                //On fait pareil avec la balle
                for (int yu = 0; yu <= NbTicksAAttendre; yu++)
                {
                    if (balle)
                    {
                        Parent.BallonDuMatch.AjouterPosition(Parent.BallonDuMatch.GetLastPosition(), Parent.BallonDuMatch.GetLastLargeurBalle());
                    }
                    Parent.Score.AjouterEtatScoreActuel();
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, "Position > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Repeats last states on every player, the ball and the score until each count reaches
        /// encours_max, so their timelines line up; entries already at or above it get nothing.
        /// </summary>
        public static void EgaliserLesEncours(MatchJoue _parent, int encours_max)
        {
            try
            {
                for (int k = 0; k < 2; k++)
                {
                    for (int u = 0; u < _parent.Equipes[k].NbJoueur; u++)
                    {
                        while (_parent.Equipes[k].Joueurs[u].GetEnCours() < encours_max)
                        {
                            RemettreALaMemePosition(_parent.Equipes[k].Joueurs[u]);
                        }
                    }
                }
                while (_parent.BallonDuMatch.GetEnCours() < encours_max)
                {
                    // Repeats the ball's last position together with its last width.
                    _parent.BallonDuMatch.AjouterPosition(_parent.BallonDuMatch.GetLastPosition(), _parent.BallonDuMatch.GetLastLargeurBalle());
                }

                while (_parent.Score.GetEnCoursEtats() < encours_max)
                {
                    _parent.Score.AjouterEtatScoreActuel();
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, "Position > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Needs at least three corners: [1] gives the width from [0] and [2] gives the height.
        /// Halves of the absolute gaps are added to [0], so [0]=(10,20), [1]=(50,20) and
        /// [2]=(10,80) give (30,50). If the array is too short, the caught error leaves
        /// limiteZone[0] itself, not a copy, as the result; an empty array throws before the try.
        /// </summary>
        public static Position GetPositionAuCentreDeLaZone(Position[] limiteZone)
        {
            Position _pos = limiteZone[0];

            try
            {
                _pos = new Position(limiteZone[0].X + (Math.Abs((limiteZone[1].X - limiteZone[0].X) / (double)2)), limiteZone[0].Y + (Math.Abs((limiteZone[2].Y - limiteZone[0].Y) / (double)2)));
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, "Position > " + System.Reflection.MethodBase.GetCurrentMethod());
            }

            return _pos;
        }
    }
}

/*
 * Computes frame-by-frame screen positions for the five attackers, the ball and the five defenders
 * of a system, for a simulation or a replay animation. CalculerPositionsDeBase runs the work in a
 * fixed order. It reallocates the per-frame arrays, then fills the attacker and ball frames, then
 * the defender frames, then appends the ball's shot frames. The encours and encoursD counters hold
 * the last frame index written per slot and pass results between the steps. Every step catches and
 * logs its own exceptions, so a failure leaves earlier frames in place and later steps run on
 * partial data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;

using BPM2014_METIER.Matchs;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using BPM2014_METIER.Systemes.ElementsSystemes.Defense;

using Transverse.Helper;

using Classes;


using CONSTANTES.Systemes;
using System.Windows.Media.Animation;










namespace BPM2014.Modules.systemes
{
    /// <summary>
    /// Classe qui calcule les positions des joueurs et de la balle à afficher à l'écran. Sert à une simulation ainsi qu'à l'animation des replays
    /// </summary>
    public class VisualiserSysteme
    {

        //Positions des joueurs à animer
        public IElementSysteme[] Action1;
        public IElementSysteme[] Action2;
        public IElementSysteme[] Action3;
        public IElementSysteme[] Action4;
        public IElementSysteme[] Action5;
        /// <summary>
        /// Per-frame element slots for attackers 1 to 5, indexed by player number, so slot 0 of the
        /// jagged array is null.
        /// </summary>
        public IElementSysteme[][] Action;

        /// <summary>
        /// Per-frame attacker coordinates, one array per attacker plus X_B and Y_B for the ball.
        /// </summary>
        public double[] X_1;
        public double[] X_2;
        public double[] X_3;
        public double[] X_4;
        public double[] X_5;
        public double[] X_B;
        /// <summary>
        /// Indexed by slot: 0 is the ball (X_B), 1 to 5 are attackers, so X[joueur][frame] reads
        /// one attacker's position at one frame.
        /// </summary>
        public double[][] X;
        public double[] Y_1;
        public double[] Y_2;
        public double[] Y_3;
        public double[] Y_4;
        public double[] Y_5;
        public double[] Y_B;
        public double[][] Y;

        /// <summary>
        /// Per-frame defender coordinates; defender n is computed against attacker n.
        /// </summary>
        public double[] X_11;
        public double[] X_22;
        public double[] X_33;
        public double[] X_44;
        public double[] X_55;
        /// <summary>
        /// Slot 0 is null because the ball has no defender entry; only indexes 1 to 5 are valid.
        /// </summary>
        public double[][] XD;
        public double[] Y_11;
        public double[] Y_22;
        public double[] Y_33;
        public double[] Y_44;
        public double[] Y_55;
        public double[][] YD;

        /// <summary>
        /// Per-frame integer info arrays for defenders 1 to 5, gathered in InfoD with a null slot
        /// 0.
        /// </summary>
        public int[] Info_11;
        public int[] Info_22;
        public int[] Info_33;
        public int[] Info_44;
        public int[] Info_55;
        public int[][] InfoD;

        /// <summary>
        /// Ball width in screen units for each frame appended by CalculerTrajectoireTirs.
        /// </summary>
        public int[] LargeurBalle;



        /// <summary>
        /// Both pawn arrays hold 6 entries, with index 0 left null so that the index matches the
        /// player number.
        /// </summary>
        public pions[] JoueursAttaquants { get; set; }
        public pions[] JoueursDefenseurs { get; set; }

        public pions BallePion { get; set; }

        /// <summary>
        /// Source system; its objectives, defence type and shot settings drive every calculation
        /// here.
        /// </summary>
        public BPM2014_METIER.Systemes.Systeme _systeme { get; set; }

        /// <summary>
        /// Last frame index written per slot: index 0 is the ball and 1 to 5 are attackers; -1
        /// means no frame was written.
        /// </summary>
        public int[] encours;
        /// <summary>
        /// Last defender frame index written for defenders 1 to 5.
        /// </summary>
        public int[] encoursD;

        /// <summary>
        /// Only stores the system; no positions exist until CalculerPositionsDeBase is called.
        /// </summary>
        public VisualiserSysteme(BPM2014_METIER.Systemes.Systeme _sys)
        {
            this._systeme = _sys;
        }


        /// <summary>
        /// Both shirt arrays are read at indexes 1 to 5, so each needs at least six entries; a
        /// shorter array throws and is logged, leaving the remaining pawns null.
        /// </summary>
        public void InitialiserJoueurs(string[] maillotsAttaquants, string[] maillotsDefenseurs,
                                        System.Windows.Media.Color _couleur1Attaquant, System.Windows.Media.Color _couleur2Attaquant,
                                        System.Windows.Media.Color _couleur1Defenseur, System.Windows.Media.Color _couleur2Defenseur,
                                        System.Windows.Media.Color _couleurBallon)
        {
            try
            {
                // Index 0 is skipped by the loop and stays null.
                JoueursAttaquants = new pions[6];

                for (int i = 1; i < JoueursAttaquants.Length; i++)
                {
                    JoueursAttaquants[i] = new pions(0, _couleur1Attaquant, _couleur2Attaquant, maillotsAttaquants[i], maillotsAttaquants[i], 0);
                }

                // The ball pawn is built with the single-argument constructor, -1, without colours
                // or shirt labels.
                BallePion = new pions(-1);

                JoueursDefenseurs = new pions[6];

                for (int i = 1; i < JoueursDefenseurs.Length; i++)
                {
                    JoueursDefenseurs[i] = new pions(0, _couleur1Defenseur, _couleur2Defenseur, maillotsDefenseurs[i], maillotsDefenseurs[i], 0);
                }


            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }


        /// <summary>
        /// Reallocates every per-frame buffer, so each call discards the frames of the previous
        /// calculation and resets encours and encoursD to zero.
        /// </summary>
        private void InitialiserVariablesCalculees()
        {
            try
            {
                // Math.Ceiling of 400 is 400, so every buffer holds frames 0 to 399; writing past
                // frame 399 throws and aborts the step doing the writing.
                int dureemax = Convert.ToInt32(Math.Ceiling(400d));

                Action1 = new IElementSysteme[dureemax];
                Action2 = new IElementSysteme[dureemax];
                Action3 = new IElementSysteme[dureemax];
                Action4 = new IElementSysteme[dureemax];
                Action5 = new IElementSysteme[dureemax];
                // The jagged views share the per-player arrays rather than copying them, so writes
                // through Action[n] land in the matching ActionN.
                Action = new IElementSysteme[][] { null, Action1, Action2, Action3, Action4, Action5 };
                encours = new int[6];
                encoursD = new int[6];

                X_1 = new double[dureemax];
                X_2 = new double[dureemax];
                X_3 = new double[dureemax];
                X_4 = new double[dureemax];
                X_5 = new double[dureemax];
                X_B = new double[dureemax];
                // The ball occupies slot 0 here, unlike XD and YD, where slot 0 is null.
                X = new double[][] { X_B, X_1, X_2, X_3, X_4, X_5 };
                Y_1 = new double[dureemax];
                Y_2 = new double[dureemax];
                Y_3 = new double[dureemax];
                Y_4 = new double[dureemax];
                Y_5 = new double[dureemax];
                Y_B = new double[dureemax];
                Y = new double[][] { Y_B, Y_1, Y_2, Y_3, Y_4, Y_5 };

                X_11 = new double[dureemax];
                X_22 = new double[dureemax];
                X_33 = new double[dureemax];
                X_44 = new double[dureemax];
                X_55 = new double[dureemax];
                XD = new double[][] { null, X_11, X_22, X_33, X_44, X_55 };
                Y_11 = new double[dureemax];
                Y_22 = new double[dureemax];
                Y_33 = new double[dureemax];
                Y_44 = new double[dureemax];
                Y_55 = new double[dureemax];
                YD = new double[][] { null, Y_11, Y_22, Y_33, Y_44, Y_55 };

                Info_11 = new int[dureemax];
                Info_22 = new int[dureemax];
                Info_33 = new int[dureemax];
                Info_44 = new int[dureemax];
                Info_55 = new int[dureemax];
                LargeurBalle = new int[dureemax];
                InfoD = new int[][] { null, Info_11, Info_22, Info_33, Info_44, Info_55 };
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// The order is required: the defender methods read encours and the attacker and ball
        /// frames, and the shot is appended after the ball's last frame.
        /// </summary>
        public void CalculerPositionsDeBase()
        {
            try
            {
                InitialiserVariablesCalculees();

                CalculerPositionsDeBaseAttaquantsEtBalle();
                CalculerPositionsDeBaseDefenseurs();
                CalculerTrajectoireTirs();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// For each attacker, chains the estimated paths of its objectives into consecutive frames,
        /// and registers the frame ranges where the player must hold the ball so the ball positions
        /// can be derived.
        /// </summary>
        private void CalculerPositionsDeBaseAttaquantsEtBalle()
        {
            try
            {
                // Collects the ball-possession ranges of all five attackers before any ball
                // position is written.
                SynchronisationBalle passeurs = new SynchronisationBalle();

                for (int joueur = 1; joueur <= 5; joueur++)
                {
                    // Starts at -1 so that the first increment writes frame 0; after the loops it
                    // holds the last frame written.
                    int ind = -1; //Pour ecrire dans la bonne case du tableau des ObjectifsJoueurs

                    // The first objective's own target serves as the starting point of that first
                    // objective's path.
                    Position positiondepart = _systeme.ListeSequencesSysteme.ObjectifsJoueurs[joueur][0].PositionAAtteindre;

                    for (int objectif = 0; objectif < _systeme.ListeSequencesSysteme.ObjectifsJoueurs[joueur].Count; objectif++)
                    {
                        // PositionsEstimees returns two parallel lists: index 0 holds X values and
                        // index 1 holds Y values.
                        List<double>[] _positions = _systeme.ListeSequencesSysteme.ObjectifsJoueurs[joueur][objectif].ElementDESystemeAAccomplir.PositionsEstimees(positiondepart);

                        // Records the last frame before this objective, so the objective covers
                        // frames BalleAuPied + 1 to ind; for example, if the first objective
                        // yields 3 points (frames 0 to 2), a second one of 4 points covers frames
                        // 3 to 6.
                        int BalleAuPied = ind;

                        for (int i = 0; i < _positions[0].Count; i++)
                        {
                            ind += 1;

                            X[joueur][ind] = _positions[0][i];
                            Y[joueur][ind] = _positions[1][i];
                        }


                        if (_systeme.ListeSequencesSysteme.ObjectifsJoueurs[joueur][objectif].ElementDESystemeAAccomplir.DoitPossederLaBalle)
                        {
                            // Hands over the objective's frame range, its starting point and the
                            // player number, so the ball can be placed along that player's frames.
                            passeurs.AjouterObjectif(_systeme.ListeSequencesSysteme.ObjectifsJoueurs[joueur][objectif], BalleAuPied + 1, ind, positiondepart, joueur);
                        }

                        // Each objective starts where the previous one was meant to end.
                        positiondepart = _systeme.ListeSequencesSysteme.ObjectifsJoueurs[joueur][objectif].PositionAAtteindre;
                    }
                    // Stays -1 if the player produced no frames.
                    encours[joueur] = ind;
                }

                // Writes the ball frames into this instance once all attackers are laid out.
                passeurs.MettreLesPositionsDeLaBalle(this);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        private void CalculerPositionsDeBaseDefenseurs()
        {
            try
            {
                // Types 0 and 1 use one-on-one marking; every other value uses a zone layout that
                // follows the ball.
                if (_systeme.TypeDeDefense == 0 ||
                    _systeme.TypeDeDefense == 1)
                {
                    CalculerPositionsDeBaseDefenseursIndiv();
                }
                else
                {
                    CalculerPositionDeBaseDefenseursZone();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Places each defender on the line between its attacker and the target, computed frame by
        /// frame from the attacker's frames.
        /// </summary>
        private void CalculerPositionsDeBaseDefenseursIndiv()
        {
            try
            {
                for (int joueur = 1; joueur <= 5; joueur++)
                {
                    int ind = -1; //Pour ecrire dans la bonne case du tableau des ObjectifsJoueurs

                    // Stops one frame short of the attacker's last frame, so encoursD[joueur] ends
                    // at encours[joueur] - 1.
                    for (int caseObjectif = 0; caseObjectif < encours[joueur]; caseObjectif++)
                    {
                        ind += 1;

                        // Looks three frames ahead so the defender anticipates the attacker's
                        // movement.
                        double joueurX = X[joueur][ind + 3];
                        double joueurY = Y[joueur][ind + 3];

                        // A zero coordinate is treated as an unwritten frame, and the attacker's
                        // current frame is used instead.
                        if (joueurX == 0 || joueurY == 0)
                        {
                            joueurX = X[joueur][ind];
                            joueurY = Y[joueur][ind];
                        }

                        int entree = 0;
                        int sortie = 0;

                        double cibleX = Cible.GetPositionCible(false).X;
                        double cibleY = Cible.GetPositionCible(false).Y;


                        // Both coordinates are shifted by 11 before the geometry and shifted back
                        // by 11 before storing, so the result stays in the attacker's frame of
                        // reference.
                        int JoueurX = Convert.ToInt32(Math.Round(joueurX + 11d, 0));
                        int JoueurY = Convert.ToInt32(Math.Round(joueurY + 11d, 0));

                        // Absolute slope of the attacker-to-target line; a vertical line gets a
                        // very large slope, 1e13, so that theta comes out near 90 degrees.
                        double pente = 0;

                        if (JoueurX != cibleX)
                        {
                            double Y = Math.Abs(JoueurY - cibleY);
                            double X = Math.Abs(JoueurX - cibleX);
                            pente = Y / X;
                        }
                        else
                        {
                            pente = 10e12;
                        }

                        double theta = Math.Atan(pente);

                        double decalage = 0;

                        // Below x 60 the defender keeps the attacker's X and stands 35 units off
                        // the attacker's Y, on the target's side.
                        if (JoueurX < 60)
                        {
                            entree = JoueurX;

                            if (JoueurY > Cible.GetPositionCible(false).Y)
                            {
                                sortie = JoueurY - 35;
                            }
                            else
                            {
                                sortie = JoueurY + 35;
                            }
                        }
                        else
                        {
                            // Places the defender 31 units along the line to the target by taking
                            // a horizontal offset of 31·cos(theta). Example: attacker (100,50) and
                            // target (60,20) give a slope of 0.75 and cos(theta) = 0.8, so the
                            // offset is 24.8. The point is then (75.2, 31.4), stored as (75,31)
                            // and as (64,20) after the shift back.
                            decalage = 31d * Math.Cos(theta);

                            double a = 0;

                            if (Cible.GetPositionCible(false).X != JoueurX)
                            {
                                // a and b define the line through the attacker and the target; a
                                // stays 0 if both X values match.
                                a = (cibleY - JoueurY) / (cibleX - JoueurX);
                            }

                            double b = JoueurY - a * JoueurX;

                            sortie = Convert.ToInt32(Math.Round(a * (JoueurX - decalage) + b));
                            entree = Convert.ToInt32(Math.Round(JoueurX - decalage,0));
                        }

                        entree -= 11;
                        sortie -= 11;

                        XD[joueur][ind] = entree;
                        YD[joueur][ind] = sortie;
                    }
                    encoursD[joueur] = ind;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// In zone defence each defender moves toward a position that the defence type's formulas
        /// derive from the ball's position, one ball frame at a time.
        /// </summary>
        private void CalculerPositionDeBaseDefenseursZone()
        {
            try
            {
                // Starts every counter at -1 so that the first frame is written at index 0.
                encoursD = new int[] { -1, -1, -1, -1, -1, -1};

                // Reads the ball frames from the first step but stops before the ball's last
                // frame, so each defender gets encours[0] frames.
                for (int caseDeLaBalle = 0; caseDeLaBalle < encours[0]; caseDeLaBalle++)
                {

                    double balleX = X_B[caseDeLaBalle];
                    double balleY = Y_B[caseDeLaBalle];

                    for (int joueur = 1; joueur < 6; joueur++)
                    {

                        int X_Obj_D = 0;
                        int Y_Obj_D = 0;

                        // Types 2 to 5 pick a formation formula; any other value leaves the
                        // objective at (0,0).
                        switch (_systeme.TypeDeDefense)
                        {
                            case 4:
                                X_Obj_D = Defenses_CONSTANTES.Zone_1_3_1_x(joueur, balleX, balleY);
                                Y_Obj_D = Defenses_CONSTANTES.Zone_1_3_1_y(joueur, balleX, balleY);
                                break;

                            case 3:
                                X_Obj_D = Defenses_CONSTANTES.Zone_3_2_x(joueur, balleX, balleY);
                                Y_Obj_D = Defenses_CONSTANTES.Zone_3_2_y(joueur, balleX, balleY);
                                break;

                            case 2:
                                X_Obj_D = Defenses_CONSTANTES.Zone_2_3_x(joueur, balleX, balleY);
                                Y_Obj_D = Defenses_CONSTANTES.Zone_2_3_y(joueur, balleX, balleY);
                                break;

                            //zone pressing
                            case 5:
                                X_Obj_D = Defenses_CONSTANTES.ZonePress_x(joueur, balleX, balleY);
                                Y_Obj_D = Defenses_CONSTANTES.ZonePress_y(joueur, balleX, balleY);
                                break;
                        }

                        double X1 = 0;
                        double X2 = 0;
                        double Y1 = 0;
                        double Y2 = 0;
                        double X = X_Obj_D;
                        double Y = Y_Obj_D;
                        // With no earlier frame, or only frame 0 written, the defender jumps
                        // straight onto its objective.
                        if (encoursD[joueur] <= 0)
                        {
                            X1 = X_Obj_D;
                            Y1 = Y_Obj_D;
                        }
                        else
                        {
                            // Starts from the last frame written.
                            X = XD[joueur][encoursD[joueur]];
                            Y = YD[joueur][encoursD[joueur]];

                            // A defender already on its objective stays there.
                            if ((Y == Y_Obj_D && X == X_Obj_D))
                            {
                                X1 = X_Obj_D;
                                Y1 = Y_Obj_D;
                            }
                            else
                            {
                                // Step length per frame; the move is split along the line to the
                                // objective so that its length equals this value.
                                double ei = CONSTANTES.Systemes.Systemes_CONSTANTES.VITESSE_NORME[2];
                                double ec = Y_Obj_D - Y;
                                double dc = X_Obj_D - X;

                                double a = 0;

                                if (dc == 0 || ec == 0)
                                {
                                    a = 0;
                                }
                                else
                                {
                                    a = ec / dc;
                                }

                                double b = Y - a * X;
                                // c ends as the X step: ei / sqrt(1 + a²). For example, a = 0.75
                                // gives sqrt(1.5625) = 1.25, so a step of 5 moves 4 along X and 3
                                // along Y.
                                double c = 1 + a * a;

                                c = Math.Sqrt(c);

                                c = ei / c;
                                X2 = X;
                                Y2 = Y;
                                // Moves left when the objective is to the left; the dc == 0 branch
                                // moves purely vertically, because a is 0 there and the line
                                // formula cannot give Y.
                                if (X_Obj_D < X)
                                {
                                    X1 = X2 - c;
                                    Y1 = a * X1 + b;
                                }
                                else if (dc == 0)
                                {
                                    X1 = X2;
                                    if (Y_Obj_D > Y) { Y1 = Y2 + c; }
                                    else { Y1 = Y2 - c; }
                                }
                                else
                                {
                                    X1 = X2 + c;
                                    Y1 = a * X1 + b;
                                }
                            }
                        }
                        // Advances the counter and then writes, so encoursD[joueur] always points
                        // at the frame just stored.
                        encoursD[joueur] = encoursD[joueur] + 1;
                        XD[joueur][encoursD[joueur]] = Convert.ToInt32(Math.Round(X1, 0));
                        YD[joueur][encoursD[joueur]] = Convert.ToInt32(Math.Round(Y1, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }


        /// <summary>
        /// Appends the shot frames after the ball's last frame, moving the ball in a straight line
        /// to the target at a fixed speed per frame while changing its displayed size.
        /// </summary>
        private void CalculerTrajectoireTirs()
        {
            try
            {
                // A shot is computed only when a shooter is set and the end type is not negative.
                if (_systeme.JoueurQuiTire > 0 && _systeme.TypeDeFinDuSysteme >= 0)
                {
                    // The shot starts 6 units right of and below the ball's last stored frame.
                    Position tireur = new Position
                    {
                        X = X_B[encours[0]] + Convert.ToInt32(6),
                        Y = Y_B[encours[0]] + Convert.ToInt32(6)
                    };

                    Position arrivee = new Position
                    {
                        X = Cible.GetPositionCible(false).X,
                        Y = Cible.GetPositionCible(false).Y,
                    };

                    // Distance the ball travels between two frames.
                    double vitesse = 5.838888889; //VITESSE BALLE EN INTER IMAGES




                    double dY = (arrivee.Y - tireur.Y);
                    double dX = (arrivee.X - tireur.X);



                    double longueur_tir = (arrivee.X - tireur.X) * (arrivee.X - tireur.X) + (arrivee.Y - tireur.Y) * (arrivee.Y - tireur.Y);
                    double distance_tir = Math.Sqrt(longueur_tir);
                    double temps_tir = distance_tir / vitesse;

                    //Nombre de changement de taille de balle
                    int nombreInter = Convert.ToInt32(Math.Ceiling(temps_tir));
                    // Slope and intercept of the shot line; a stays 0 for a horizontal or a
                    // vertical shot, and the vertical case is handled separately below.
                    double a = 0;

                    if ((dX == 0 || dY == 0))
                    {
                        a = 0;
                    }
                    else
                    {
                        a = dY / dX;
                    }

                    double b = tireur.Y - a * tireur.X;

                    double deltaY = 0;
                    double deltaX = 0;

                    double Xsauv = 0;
                    double Ysauv = 0;

                    // X step per frame, so that each step covers vitesse along the line; with a =
                    // 0.75 it is 5.8389 / 1.25 ≈ 4.67.
                    double c = 1 + a * a;
                    c = Math.Sqrt(c);
                    c = vitesse / c;


                    // For example, a 70-unit shot takes 70 / 5.8389 ≈ 11.99 frames, rounded up to
                    // 12.
                    for (int i = 1; i <= nombreInter; i++)
                    {
                        // In this loop deltaY carries the X coordinate and deltaX the Y
                        // coordinate; each step continues from the previous unadjusted point.
                        if (i == 1)
                        {
                            Xsauv = tireur.X;
                            Ysauv = tireur.Y;
                        }
                        else
                        {
                            Xsauv = deltaY;
                            Ysauv = deltaX;
                        }

                        // Same three cases as the zone defence: moving left, vertical, or moving
                        // right along the line.
                        if (arrivee.X < tireur.X)
                        {
                            deltaY = Xsauv - c;
                            deltaX = a * deltaY + b;
                        }
                        else if (dX == 0)
                        {
                            deltaY = Xsauv;
                            if (arrivee.Y > tireur.Y)
                            {
                                deltaX = Ysauv + c;
                            }
                            else { deltaX = Ysauv - c; }
                        }
                        else
                        {
                            deltaY = Xsauv + c;
                            deltaX = a * deltaY + b;
                        }

                        // Each shot frame is appended after the ball's last frame, so a long shot
                        // can run past frame 399 and throw.
                        encours[0] = encours[0] + 1;




                        // The size factor is computed from the percentage of the shot completed,
                        // for example 100·1/12 ≈ 8.3 at the first of 12 steps, and then scaled to
                        // a width based on 12 units.
                        double largeurBalle = Tir.Taille_Balle_Tir(100d * i / nombreInter, distance_tir);
                        LargeurBalle[encours[0]] = Convert.ToInt32(Math.Round(12d * largeurBalle / 100, 0));

                        // The stored point is offset by half the width in X and the full width in
                        // Y, rather than the ball's centre.
                        X_B[encours[0]] = Convert.ToInt32(Math.Round(deltaY - LargeurBalle[encours[0]] / 2d, 0));
                        Y_B[encours[0]] = Convert.ToInt32(Math.Round(deltaX - LargeurBalle[encours[0]], 0));
                    }

                    // Overwrites the last shot frame so the ball lands exactly on the target, with
                    // the same offsets, whatever rounding the steps accumulated.
                    X_B[encours[0]] = Convert.ToInt32(Math.Round(arrivee.X - LargeurBalle[encours[0]] / 2d, 0));
                    Y_B[encours[0]] = Convert.ToInt32(Math.Round(arrivee.Y - LargeurBalle[encours[0]], 0));
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Delegates to the system, with no frame data involved.
        /// </summary>
        public int GetDureeFromJoueur(int _joueur)
        {
            return _systeme.GetDureeSystemeBaseFromJoueur(_joueur);
        }

        /// <summary>
        /// Returns the final objective in the player's list; unlike the other methods, it does not
        /// catch exceptions, so an empty list fails at index -1 in the caller.
        /// </summary>
        public ObjectifARealiser GetLastObjectifFromJoueur(int _joueur)
        {
            return _systeme.ListeSequencesSysteme.ObjectifsJoueurs[_joueur][_systeme.ListeSequencesSysteme.ObjectifsJoueurs[_joueur].Count - 1];
        }

    }
}

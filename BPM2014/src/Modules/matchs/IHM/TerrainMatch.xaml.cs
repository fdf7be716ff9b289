/*
 * Draws a match court: team colours and logos on the border, partner images, one pawn per player
 * for both teams, two baskets and a ball, all placed on canvas1. The constructor fills the
 * colours, then the partner images, then the pawns, and each step catches and logs its own
 * failures instead of stopping the control. Pawns start off-court and hidden; callers then move
 * them by team rank and player id with DeplacerPion, and move the ball with DeplacerBalle. An X of
 * -1000 is the shared convention for "off court" and hides a pawn or the ball.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes.ElementsSystemes;
using Transverse.Helper;

namespace BPM2014.Modules.matchs.IHM
{
    /// <summary>
    /// Interaction logic for TerrainMatch.xaml
    /// </summary>
    public partial class TerrainMatch : UserControl
    {
        /// <summary>
        /// The match whose Equipes[0] (home) and Equipes[1] (away) supply colours, logos and player
        /// lists; read by every method below.
        /// </summary>
        private MatchJoue _match;
        private Match_UC ParentIHM;

        public pions[] pionsHome { get; set; }
        public pions[] pionsAway { get; set; }
        /// <summary>
        /// Jagged array whose row 0 is the same array object as pionsHome and row 1 is pionsAway,
        /// so filling _pions[i][j] also fills those properties.
        /// </summary>
        public pions[][] _pions { get; set; }
        public pions _balle { get; set; }

        public TerrainMatch(MatchJoue M, Match_UC match)
        {
            try
            {
                ParentIHM = match;

                _match = M;
                // InitializeComponent must run first, because it creates the named elements
                // (rectangles, ellipse1, images, canvas1) that the next three calls write to.
                InitializeComponent();
                RemplirCouleurs();
                RemplirPartenaires();
                CreerJoueurs();
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        public void RemplirCouleurs()
        {
            try
            {
                // The home team's colour is used for the whole court border and for ellipse1; a
                // white jersey is swapped for the team's text colour.
                Color coul = _match.Equipes[0].CouleurMaillot;
                if (coul == Colors.White)
                {
                    coul = _match.Equipes[0].CouleurText;
                }
                rectangle_left.Fill = Utils.BrushFromColor(coul);
                rectangle_north.Fill = Utils.BrushFromColor(coul);
                rectangle_right.Fill = Utils.BrushFromColor(coul);
                rectangle_south.Fill = Utils.BrushFromColor(coul);
                ellipse1.Fill = Utils.BrushFromColor(coul);
                // Nested try: a missing team logo only hides image_logo and leaves ellipse1
                // visible in its place, without falling into the light blue fallback below.
                try
                {
                    image_logo.Source = (ImageSource)Utils.GetImageSourceFromString(SVC.Equipes.Equipes_SVC.GetLinkLogo(((EquipeMatch)_match.Equipes[0]).ObjetEquipe.abrev_logo));
                    // ellipse1 is hidden only once the logo source has been set without an
                    // exception.
                    ellipse1.Visibility = Visibility.Hidden;
                }
                catch
                {
                    image_logo.Visibility = Visibility.Hidden;
                }

                try
                {
                    // With a competitionId of zero or less, both league logo images keep whatever
                    // source the XAML gave them.
                    if (((Match)_match).ObjetMatch.competitionId > 0)
                    {
                        image_logo_ligue_gauche.Source =
                            (ImageSource)
                            Utils.GetImageSourceFromString(
                                Championnats_SVC.GetLienLogo(((Match)_match).ObjetMatch.competitionId));

                        image_logo_ligue_droite.Source =
                            (ImageSource)
                            Utils.GetImageSourceFromString(
                                Championnats_SVC.GetLienLogo(((Match)_match).ObjetMatch.competitionId));
                    }
                }
                catch
                {
                    image_logo_ligue_droite.Visibility = Visibility.Hidden;
                    image_logo_ligue_gauche.Visibility = Visibility.Hidden;
                }
            }
            catch
            {
                // Reached only when reading the colour or filling the shapes throws; the logo
                // lookups above catch their own errors.
                rectangle_left.Fill = Utils.BrushFromColor(Colors.LightBlue);
                rectangle_north.Fill = Utils.BrushFromColor(Colors.LightBlue);
                rectangle_right.Fill = Utils.BrushFromColor(Colors.LightBlue);
                rectangle_south.Fill = Utils.BrushFromColor(Colors.LightBlue);
                ellipse1.Fill = Utils.BrushFromColor(Colors.LightBlue);
            }
        }

        public void RemplirPartenaires()
        {
            // Each partner image has its own try, so one missing file hides only its own slot.
            // Paths are built from the folder of the executing assembly, not from the current
            // working directory.
            try
            {
                image_partenaire1.Source =
                   (ImageSource)
                   Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(
                       System.Reflection.Assembly.GetExecutingAssembly().Location) +
                                                  "\\images\\design\\match\\partenaire1.png");
            }
            catch
            {
                image_partenaire1.Visibility = Visibility.Hidden;
            }

            try
            {
                image_partenaire2.Source =
                    (ImageSource)
                    Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(
                        System.Reflection.Assembly.GetExecutingAssembly().Location) +
                                                   "\\images\\design\\match\\partenaire2.png");
            }
            catch
            {
                image_partenaire2.Visibility = Visibility.Hidden;
            }

            try
            {
                image_partenaire3.Source =
                    (ImageSource)
                    Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(
                        System.Reflection.Assembly.GetExecutingAssembly().Location) +
                                                   "\\images\\design\\match\\partenaire3.png");
            }
            catch
            {
                image_partenaire3.Visibility = Visibility.Hidden;
            }

            try
            {
                image_partenaire4.Source =
                    (ImageSource)
                    Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(
                        System.Reflection.Assembly.GetExecutingAssembly().Location) +
                                                   "\\images\\design\\match\\partenaire4.png");
            }
            catch
            {
                image_partenaire4.Visibility = Visibility.Hidden;
            }
        }

        public void CreerJoueurs()
        {
            try
            {
                // Array sizes come from each team's NbJoueur, so both teams can have different
                // counts.
                pionsHome = new pions[((EquipeMatch)_match.Equipes[0]).NbJoueur];
                pionsAway = new pions[((EquipeMatch)_match.Equipes[1]).NbJoueur];
                _pions = new pions[][] {pionsHome, pionsAway};
                // On crée les pions des joueurs
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < ((EquipeMatch)_match.Equipes[i]).NbJoueur; j++)
                    {
                        _pions[i][j] = new pions(i, _match.Equipes[i].CouleurMaillot,
                                                 _match.Equipes[i].CouleurText,
                                                 _match.Equipes[i].Joueurs[j].NumeroMaillot.ToString(),
                                                 ((JoueurEtatCivil)((JoueurMatch)_match.Equipes[i].Joueurs[j]).ObjetJoueur.EtatCivil).NomComplet,
                                                 ((JoueurEtatCivil)((JoueurMatch)_match.Equipes[i].Joueurs[j]).ObjetJoueur.EtatCivil).IdJoueur);
                        // Pawns are added to the canvas before the baskets and the ball; in a
                        // Canvas with equal ZIndex, later children are drawn on top.
                        canvas1.Children.Add(_pions[i][j]);
                    }
                }
                // On les mets à leur place
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < ((EquipeMatch)_match.Equipes[i]).NbJoueur; j++)
                    {
                        // Moving to X = -1000 hides every pawn until a caller places it on the
                        // court.
                        DeplacerPion(i,
                                      ((JoueurEtatCivil)((JoueurMatch)_match.Equipes[i].Joueurs[j]).ObjetJoueur.EtatCivil).IdJoueur, -1000, -50);
                    }
                }
                // On ajoute les paniers
                AjouterLesPaniers();
                // On crée la balle
                _balle = new pions(-1);
                // The ball is added last, so it is drawn above the pawns and baskets.
                canvas1.Children.Add(_balle);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        private void AjouterLesPaniers()
        {
            try
            {
                Image image_panier_g = new Image();
                // Stretch.None shows the basket image at its native pixel size. The two baskets
                // share top 114 and sit at left 16 and 378.
                image_panier_g.Stretch = System.Windows.Media.Stretch.None;
                image_panier_g.Name = "panier_gauche";
                image_panier_g.Source = (ImageSource)Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\panier_gauche.png");
                image_panier_g.VerticalAlignment = VerticalAlignment.Top;
                image_panier_g.HorizontalAlignment = HorizontalAlignment.Left;
                canvas1.Children.Add(image_panier_g);
                Canvas.SetLeft(image_panier_g, 16);
                Canvas.SetTop(image_panier_g, 114);

                Image image_panier_d = new Image();
                image_panier_d.Stretch = System.Windows.Media.Stretch.None;
                image_panier_d.Name = "panier_droite";
                image_panier_d.Source = (ImageSource)Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\panier_droite.png");
                image_panier_d.VerticalAlignment = VerticalAlignment.Top;
                image_panier_d.HorizontalAlignment = HorizontalAlignment.Left;
                canvas1.Children.Add(image_panier_d);
                Canvas.SetLeft(image_panier_d, 378);
                Canvas.SetTop(image_panier_d, 114);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Overwrites the jersey number, short name and player id of the first five pawns of each
        /// team from the current Joueurs lists. If a team has fewer than five pawns, the index
        /// exception is caught and logged, and the pawns not yet reached keep their old values.
        /// </summary>
        public void RefreshPions()
        {
            try
            {
                for (int i = 0; i <= 1; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        _pions[i][j].Maillot = _match.Equipes[i].Joueurs[j].NumeroMaillot.ToString();
                        // Pawns are created with NomComplet but refreshed with NomCourt, so the
                        // label changes after the first refresh.
                        _pions[i][j].Nom =
                            ((JoueurEtatCivil)((JoueurMatch)_match.Equipes[i].Joueurs[j]).ObjetJoueur.EtatCivil).
                                NomCourt;
                        _pions[i][j].IdJoueur = ((JoueurEtatCivil)((JoueurMatch)_match.Equipes[i].Joueurs[j]).ObjetJoueur.EtatCivil).IdJoueur;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// rang_equipe selects the row of _pions (0 home, 1 away); the pawn is found by IdJoueur,
        /// and if no pawn matches, nothing changes. Example: DeplacerPion(1, 23, 120, 40) sets a
        /// margin of left 120, top 40 on the away pawn with id 23 and makes it visible.
        /// </summary>
        public void DeplacerPion(int rang_equipe, int id_joueur, double X, double Y)
        {
            try
            {
                bool trouve = false;
                // The trouve flag stops the scan at the first pawn with a matching id.
                for (int i = 0; i < _pions[rang_equipe].Length && !trouve; i++)
                {
                    if (_pions[rang_equipe][i].IdJoueur.Equals(id_joueur))
                    {
                        // Position is set through Margin rather than Canvas.SetLeft/SetTop,
                        // measured from the canvas origin.
                        _pions[rang_equipe][i].Margin = new Thickness(left: X, top: Y, right: 0, bottom: 0);
                        // Only the exact value -1000 hides the pawn; any other X, including other
                        // negative values, shows it.
                        if (X == -1000)
                        {
                            _pions[rang_equipe][i].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        else
                        {
                            _pions[rang_equipe][i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        trouve = true;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        public void DeplacerBalle(Position _posb, int largeur)
        {
            try
            {
                _balle.Margin = new Thickness(left: _posb.X, top: _posb.Y, right: 0, bottom: 0);
                // largeur is handed to the ball pawn's SetSize on every move, so the size can
                // change together with the position.
                _balle.SetSize(largeur);
                if (_posb.X == -1000)
                {
                    _balle.Visibility = Utils.GetVisibilityFromBool(false);
                }
                else
                {
                    _balle.Visibility = Utils.GetVisibilityFromBool(true);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
    }
}

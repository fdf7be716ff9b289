/*
 * Fills a small summary card with a photo, up to two flags, a clickable name, two text lines and a
 * star image. The integer type chooses the kind of entity: 0 player, 1 team, 2 championship, 3
 * coach. Each branch looks the entity up by id through its service class and sizes the photo for
 * that kind. It then builds a Hyperlink wired to the caller's handler and stores the entity id in
 * the link's Tag, so one shared handler can tell which entity was clicked. Any other type value
 * only clears the two inline text blocks and leaves the XAML defaults.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using BPM2014_METIER.Joueurs;
using BPM2014.SVC.Joueurs;
using MemoireLangue;
using Transverse.Helper;
using BPM2014.SVC.PaysSVC;
using System.Reflection;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Equipes;
using System.IO;
using BPM2014_METIER.Coachs;
using BPM2014.SVC.Coachs;
using BPM2014_METIER.Championnats;
using BPM2014.SVC.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour grid_info.xaml
    /// </summary>
    public partial class grid_info : UserControl
    {
        public grid_info(int id, RoutedEventHandler handler, int type)
        {
            InitializeComponent();
            // Both blocks are emptied before filling, so label_nom ends up holding just the
            // hyperlink added below and textBlock1 starts blank.
            this.textBlock1.Inlines.Clear();
            this.label_nom.Inlines.Clear();

            // Players use a 106x90 portrait cropped with UniformToFill, unlike the square,
            // uncropped logos of teams and championships.
            if (type == 0)
            {
                this.photo.Height = 106d;
                this.photo.Width = 90d;
                this.photo.Stretch = Stretch.UniformToFill;

                Joueur _joueurGrid = Joueurs_SVC.RechercherJoueurParId(id, false);
                this.photo.Source = (ImageSource)Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id));
                
                this.pays1.Source = (ImageSource)Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_joueurGrid.EtatCivil.Nationalite));
                // A second nationality is shown only when its id is positive. Otherwise the second
                // flag is hidden, and Hidden still reserves its layout space.
                if (_joueurGrid.EtatCivil.Nationalite_bis > 0)
                {
                    this.pays2.Source = (ImageSource)Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_joueurGrid.EtatCivil.Nationalite_bis));
                }
                else
                {
                    this.pays2.Visibility = Visibility.Hidden;
                }

                #region Affiche le Nom Court du joueur
                Hyperlink _joueurLink = new Hyperlink();
                _joueurLink.IsEnabled = true;
                ressource_design.InitialiserHyperLink(_joueurLink);
                _joueurLink.Inlines.Add(_joueurGrid.EtatCivil.NomCourt);
                // The Tag carries the id passed in, so the shared click handler can read it back
                // from the sender.
                _joueurLink.Tag = id;
                _joueurLink.Click += new RoutedEventHandler(handler);
                this.label_nom.Inlines.Add(_joueurLink); 
                #endregion
                                
                // Shows age followed by the localized word for years, then the height formatted by
                // the player service.
                this.label2.Text = _joueurGrid.EtatCivil.Age
                    + " " + Langue.GetStringFromResources("GENERAL_ANS") + " - "
                    + Joueurs_SVC.GetTailleString(_joueurGrid.EtatCivil.Taille); 

                // The position text depends on both the aptitudes and the player's sex.
                this.textBlock1.Text = Joueurs_SVC.GetPosteTextuelString(_joueurGrid.Aptitudes, _joueurGrid.EtatCivil.Sexe);
                
                this.pictureBox4.Source = (ImageSource)Utils.GetImageSourceFromString(_joueurGrid.getEtoilesSources());

            }
            else if (type == 1)
            {

                this.photo.Height = 90d;
                this.photo.Width = 90d;
                this.photo.Stretch = Stretch.Uniform;


                Equipe _equipeGrid = Equipes_SVC.RechercherEquipeParId(id, false);               
                string logoString = Equipes_SVC.GetLinkLogo(_equipeGrid.abrev_logo);
                // When the logo link is empty, no Source is assigned and the photo stays blank.
                if (logoString.Length > 0)
                {
                    this.photo.Source = (ImageSource)Utils.GetImageSourceFromString(logoString); 
                }
                
                this.pays1.Source = (ImageSource)Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_equipeGrid.pays_id));
                this.pays2.Visibility = Visibility.Hidden;
              
                #region Affiche le Nom Court de l'equipe
                Hyperlink _equipeLink = new Hyperlink();
                _equipeLink.IsEnabled = true;
                // Unlike the player branch, the Tag comes from the loaded team record rather than
                // the id argument.
                _equipeLink.Tag = _equipeGrid.IdEquipe;
                ressource_design.InitialiserHyperLink(_equipeLink);
                _equipeLink.Inlines.Add(_equipeGrid.NomCourtEquipe);
                _equipeLink.Click += new RoutedEventHandler(handler);
                this.label_nom.Inlines.Add(_equipeLink); 
                #endregion

                // A founding year of zero or less is treated as unknown and shown as empty text.
                if (_equipeGrid.creation > 0)
                {
                    this.label2.Text = _equipeGrid.creation.ToString(); 
                }
                else
                {
                    this.label2.Text = "";
                }

                // The second line shows the abbreviation of the championship the team belongs to,
                // through a second lookup.
                this.textBlock1.Text = Championnats_SVC.RechercherChampionnatParId(_equipeGrid.ChampionnatId, false).Abrev_champ;

                // The star image file name is built from the executable's folder plus "etoile",
                // the star count that Utils.NbEtoiles derives from the team's average, and ".png".
                this.pictureBox4.Source = (ImageSource)Utils.GetImageSourceFromString(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\\\images\\decor\\icones\\etoile"
                    + Utils.NbEtoiles(Equipes_SVC.RechercherMoyenneEquipe(id, false)) + ".png");

            }
            else if (type == 2)
            {
                #region CHAMPIONNAT


                this.photo.Height = 90d;
                this.photo.Width = 90d;
                this.photo.Stretch = Stretch.Uniform;


                Championnat _leChampionnat = Championnats_SVC.RechercherChampionnatParId(id, false);
                string sourceString = Championnats_SVC.GetLienLogo(_leChampionnat.AbrevLogo);
                if (sourceString.Length > 0)
                {
                    this.photo.Source = (ImageSource)Utils.GetImageSourceFromString(sourceString);
                }

                // A country id of zero or less hides both flags. Any exception while loading the
                // flag is swallowed and also hides both, so the card still displays.
                if (_leChampionnat.championnats_pays > 0)
                {
                    try
                    {
                        this.pays1.Source = (ImageSource)Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_leChampionnat.championnats_pays));
                        this.pays2.Visibility = Visibility.Hidden;
                    }
                    catch { this.pays2.Visibility = Visibility.Hidden; this.pays1.Visibility = Visibility.Hidden; }
                }
                else
                {
                    this.pays2.Visibility = Visibility.Hidden; this.pays1.Visibility = Visibility.Hidden;
                }

                #region Affiche le Nom du championnat
                Hyperlink _elementLink = new Hyperlink();
                _elementLink.IsEnabled = true;
                _elementLink.Tag = _leChampionnat.id;
                ressource_design.InitialiserHyperLink(_elementLink);
                _elementLink.Inlines.Add(_leChampionnat.NomChampionnat);
                _elementLink.Click += new RoutedEventHandler(handler);
                this.label_nom.Inlines.Add(_elementLink); 
                #endregion


                // Unlike the team branch, the founding year is printed even when it is zero.
                this.label2.Text = _leChampionnat.creation.ToString();


                this.textBlock1.Text = _leChampionnat.president;

                // Championships have no star rating, so the star picture is hidden.
                this.pictureBox4.Visibility = Utils.GetVisibilityFromBool(false);
                #endregion
            }
            else if  (type == 3)
            {
                // Coaches share the player's 106x90 cropped portrait layout.
                this.photo.Height = 106d;
                this.photo.Width = 90d;
                this.photo.Stretch = Stretch.UniformToFill;

                Coach leCoach = Coachs_SVC.RechercherCoachParId(id);
                this.photo.Source = (ImageSource)Utils.GetImageSourceFromString(leCoach.GetLinkImage());

                this.pays1.Source = (ImageSource)Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(leCoach.nationalite_id));
                this.pays2.Visibility = Visibility.Hidden;

                #region Affiche le Nom Court du coach
                Hyperlink _joueurLink = new Hyperlink();
                _joueurLink.IsEnabled = true;
                ressource_design.InitialiserHyperLink(_joueurLink);
                _joueurLink.Inlines.Add(leCoach.NomCourt);
                // The Tag takes the coach's own id field, which the click handler receives.
                _joueurLink.Tag = leCoach.id_coach;
                _joueurLink.Click += new RoutedEventHandler(handler);
                this.label_nom.Inlines.Add(_joueurLink); 
                #endregion

                // The coach line gives only the age, with no height.
                this.label2.Text = leCoach.Age
                    + " " + Langue.GetStringFromResources("GENERAL_ANS");

                // Coaches have no second text line.
                this.textBlock1.Text = "";

                this.pictureBox4.Source = (ImageSource)Utils.GetImageSourceFromString(leCoach.GetEtoilesSources());
            }
        }
    }
}

/*
 * Fills a WPF user control with one coach's details, looked up by id: localized labels, flag,
 * birth date, six colour-coded attribute scores, play style, the current club or free status, the
 * running contract, the career history and the trophies. The constructor stores the id and three
 * click handlers from the host, then calls remplir. remplir loads the coach into _coach and hands
 * off to remplirContrat, remplirCarriere and remplirTitres, which all read that field. A
 * resignation through clicDemissionHyperlink updates the database and calls remplir again to
 * rebuild the view. Clicking a career row opens a team context menu whose items come from
 * equipe_detail.setMenuItems.
 */
using System;
using System.Windows; 
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using System.Data.SqlServerCe;

using Transverse.Helper;
using MemoireLangue;
using CONSTANTES;

using Memoire.Partie;

using WELVIVO;
using BPM2014_METIER.Coachs;
using BPM2014.SVC.PaysSVC;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Championnats;

using System.Xml.XPath;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Globalization;
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Equipes;

using System.Media;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

namespace BPM2014
{ 
    /// <summary>
    /// Logique d'interaction pour coach_detail.xaml
    /// </summary>

    public partial class coach_detail : UserControl
    {
        /// <summary>
        /// Coach id passed to the constructor; remplir reloads the coach from it on every run.
        /// </summary>
        int IDC;
        int equipeid;

        /// <summary>
        /// Coach loaded by remplir. remplirContrat, remplirCarriere, remplirTitres and
        /// clicDemissionHyperlink all read it, so they only work after remplir has set it.
        /// </summary>
        Coach _coach;

        /// <summary>
        /// Handlers supplied by the host. The first goes on the current-club hyperlink, the second
        /// on the logo's MouseDown, and the third on the club-search link shown to the player's own
        /// free coach.
        /// </summary>
        System.Windows.RoutedEventHandler _lienEquipeHyperlink;
        System.Windows.Input.MouseButtonEventHandler _lienEquipeImage;
        System.Windows.RoutedEventHandler _lienRechercheClub;

        /// <summary>
        /// Rebuilt on each remplirCarriere call and bound to dataGrid2.
        /// </summary>
        public ObservableCollection<CarriereCoach> _DataClubs { get; set; }
        /// <summary>
        /// Rebuilt on each remplirTitres call and bound to dataGrid_titres.
        /// </summary>
        public ObservableCollection<TitresEquipe> _DataTitres { get; set; }

       /// <summary>
       /// InitializeComponent must run first so that named elements such as image_equipe exist
       /// before a handler is attached and remplir fills them.
       /// </summary>
       public coach_detail(int idc, 
                           System.Windows.RoutedEventHandler lienEquipeHyperlink,
                           System.Windows.Input.MouseButtonEventHandler lienEquipeImage, 
                           System.Windows.RoutedEventHandler lienRechercheClub)
        {
            this.InitializeComponent();
            IDC = idc;
            _lienEquipeHyperlink = lienEquipeHyperlink;
            _lienEquipeImage = lienEquipeImage;
            _lienRechercheClub = lienRechercheClub;
            // Attached once here rather than in remplir, so rebuilding the view after a
            // resignation does not add the handler a second time.
            this.image_equipe.MouseDown += lienEquipeImage;

            remplir();
	    }
	    
	    /// <summary>
	    /// Colours and writes one attribute score. It reads the entries under the Couleurs element
	    /// with id 1 in images\\couleur.xml and takes the child at position note, so 0 gives the
	    /// first child and 3 gives the fourth. It parses that child's six hex digits as red, green
	    /// and blue, then applies the brush and the number to the label chosen by nb. An nb from 0
	    /// to 5 picks label_mental, formation, experience, coaching, entrainement or sang_froid;
	    /// any other nb changes nothing.
	    /// </summary>
	    public void note(int note, int nb)
        {
            XPathDocument docNav = new XPathDocument("images\\couleur.xml"); 
            XPathNavigator nav = docNav.CreateNavigator();

            XPathNodeIterator iterator;

            string chemin = "//Couleurs[@id='1']";
            iterator = nav.Select(nav.Compile(chemin));

            // With no matching element, the label keeps whatever text and colour it had before.
            if (iterator.Count != 0)
            {
                 int i = 0;
                 iterator.MoveNext();
                 iterator.Current.MoveToFirstChild();
                 // Each MoveToNext steps one sibling. A note past the last child leaves the cursor
                 // on the last one, because MoveToNext does not move when there is no next
                 // sibling.
                 for (; i < note; i++)
                 {
                     iterator.Current.MoveToNext();
                 }

                 string color, r, v, b;
                 color = System.Convert.ToString(iterator.Current.Value);
                 // The value must hold at least six hex digits; for example FF8000 gives red 255,
                 // green 128 and blue 0. Shorter or non-hex text throws, and remplir's catch then
                 // retries with note 10.
                 r = System.Convert.ToString(color.Substring(0, 2));
                 v = System.Convert.ToString(color.Substring(2, 2));
                 b = System.Convert.ToString(color.Substring(4, 2));
                 int ir = int.Parse(r, System.Globalization.NumberStyles.HexNumber);
                 int iv = int.Parse(v, System.Globalization.NumberStyles.HexNumber);
                 int ib = int.Parse(b, System.Globalization.NumberStyles.HexNumber);

                 Brush brush;
                 // The System.Drawing colour is converted into a WPF Brush by the helper.
                 brush = Transverse.Helper.Utils.BrushFromDrawingColor(System.Drawing.Color.FromArgb(ir, iv, ib));

                switch (nb)
                 {
                     case 0:
                         {
                             this.label_mental_valeur.Foreground = brush;
                             this.label_mental_valeur.Text = note.ToString();
                             break;
                         }
                     case 1:
                         {
                             this.label_formation_valeur.Foreground = brush;
                             this.label_formation_valeur.Text = note.ToString();
                             break;
                         }
                     case 2:
                         {
                             this.label_experience_valeur.Foreground = brush;
                             this.label_experience_valeur.Text = note.ToString();
                             break;
                         }
                     case 3:
                         {
                             this.label_coaching_valeur.Foreground = brush;
                             this.label_coaching_valeur.Text = note.ToString();
                             break;
                         }
                     case 4:
                         {
                             this.label_entrainement_valeur.Foreground = brush;
                             this.label_entrainement_valeur.Text = note.ToString();
                             break;
                         }
                     case 5:
                         {
                             this.label_sang_froid_valeur.Foreground = brush;
                             this.label_sang_froid_valeur.Text = note.ToString();
                             break;
                         }
                 }
             }
        }

        /// <summary>
        /// Fills the contract tab: its captions, then the start date, end date and salary of the
        /// running contract. When the coach has no club (equipe_id 0) or no running contract is
        /// found, grid2 is hidden and tabItem3 is collapsed.
        /// </summary>
        void remplirContrat()
        {
            try
            {
                label8.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DEBUT") + " :";
                label10.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_FIN") + " :";
                label12.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_SALAIRE") + " :";

                if (_coach.equipe_id == 0)
                {
                    grid2.Visibility = System.Windows.Visibility.Hidden;
                    tabItem3.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    grid2.Visibility = System.Windows.Visibility.Visible;

                    BPM2014_METIER.Contrats.ContratCoach contrat = Contrats_SVC.RechercherContratCoachEnCours(_coach.id_coach);
                    if (contrat != null)
                    {
                        DateTime debut, fin;
                        try
                        {
                            // Invalid stored day, month or year values make DateTime throw. Both
                            // dates are then blanked, and the salary is still shown.
                            debut = new DateTime(contrat.debut_annee, contrat.debut_mois, contrat.debut_jour);
                            fin = new DateTime(contrat.fin_annee, contrat.fin_mois, contrat.fin_jour);
                            label9.Text = debut.ToString("d", CultureInfo.CurrentCulture);
                            label11.Text = fin.ToString("d", CultureInfo.CurrentCulture);
                        }
                        catch
                        {
                            label9.Text = "";
                            label11.Text = "";
                        }
                        // salaire is shown as the monthly amount; the yearly figure is 12 times
                        // it. For example, a salaire of 10000 gives 120000 before Calculs.Devise
                        // converts it, and the monthly figure follows in brackets.
                        int val = Convert.ToInt32(Calculs.Devise(12 * contrat.salaire, 0));
                        label13.Text = Utils.Pointf(val) + Calculs.DeviseStrAbrev() + Langue.GetStringFromResources("STAFF_PAR_AN") + " (" + Utils.Pointf(Convert.ToInt32(Calculs.Devise(contrat.salaire, 0))) + Calculs.DeviseStrAbrev() + " " + Langue.GetStringFromResources("PAR_MOIS") + ")";
                     }
                    else
                     {
                         grid2.Visibility = System.Windows.Visibility.Hidden;
                         tabItem3.Visibility = System.Windows.Visibility.Collapsed;
                     }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, "coach_detail > remplirContrat");
            }
        }

        /// <summary>
        /// Rebuilds the career grid from the coach's contract history, one row per contract. Column
        /// headers are re-localized on every call.
        /// </summary>
        void remplirCarriere()
        {
	    	try
	    	{
		    	dataGrid2.Columns[0].Header = Langue.GetStringFromResources("CARRIERE_T_0");
                dataGrid2.Columns[1].Header = Langue.GetStringFromResources("CARRIERE_T_1");

                // The old source is detached before a new collection is built, so a failure below
                // leaves the grid empty rather than showing stale rows.
                dataGrid2.ItemsSource = null;

                _DataClubs = new ObservableCollection<CarriereCoach>();
                List<BPM2014_METIER.Contrats.ContratCoach> liste = Contrats_SVC.RechercherHistoriqueEquipesCoach(_coach.id_coach);
                for (int i = 0; i < liste.Count; i++)
                {
                    // Contracts whose team no longer resolves by id are skipped; the short name is
                    // looked up only for the teams that remain.
                    if (Equipes_SVC.RechercherEquipeParId(liste[i].id_equipe, false) != null)
                    {
                        _DataClubs.Add(new CarriereCoach(Equipes_SVC.RechercherNomCourtEquipe(liste[i].id_equipe, false), liste[i].id_equipe, liste[i].GetDateDebutContrat(), liste[i].GetDateFinContrat()));
                    }
                }

                dataGrid2.ItemsSource = _DataClubs;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Lists the coach's trophies in dataGrid_titres. A trophy is skipped only when all three
        /// conditions hold: coupe is not 1, the championship lookup returns null and the team
        /// lookup returns null. Any trophy with coupe 1 is kept.
        /// </summary>
        void remplirTitres()
        {
            try
            {
                dataGrid_titres.Columns[0].Header = "";
                dataGrid_titres.Columns[1].Header = Langue.GetStringFromResources("POSITION");
                dataGrid_titres.Columns[2].Header = Langue.GetStringFromResources("COMPOSITION_NOM");
                dataGrid_titres.Columns[3].Header = Langue.GetStringFromResources("LISTE_COLONNE_EQUIPE");
                dataGrid_titres.Columns[4].Header = Langue.GetStringFromResources("CARRIERE_0");

                dataGrid_titres.ItemsSource = null;

                _DataTitres = new ObservableCollection<TitresEquipe>();

                List<WELVIVO.DYN_trophe> trophee = Trophée_SVC.RechercherTropheesParCoach(_coach.id_coach);
                for (int i = 0; i < trophee.Count; i++)
                {

                    // Reading .Value throws if coupe, id_championnat or id_equipe is null. The
                    // catch then logs the error and the grid stays unbound, since ItemsSource was
                    // set to null above.
                    if (trophee[i].coupe.Value != 1 && Championnats_SVC.RechercherChampionnatParId(trophee[i].id_championnat.Value, false) == null && Equipes_SVC.RechercherEquipeParId(trophee[i].id_equipe.Value, false) == null) continue;

                    _DataTitres.Add(new TitresEquipe(trophee[i]));
                }

                dataGrid_titres.ItemsSource = _DataTitres;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Loads the coach from IDC and fills every part of the view, ending with the contract,
        /// career and trophy sections. It runs from the constructor and again after a resignation,
        /// so each step overwrites or clears what the previous run set. An exception at any step is
        /// logged, and the steps after it are not done.
        /// </summary>
        void remplir()
         {
            try
            {
                SqlCeConnection Connect = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                Connect.Open();

                _coach = Coachs_SVC.RechercherCoachParId(IDC);

                textBlock1.Text = _coach.NomComplet;

                ressource_design.InitialiserTabControl(tabControl1, new String[] { Langue.GetStringFromResources("JOUEUR_DETAIL_CARACTERISTIQUE"), Langue.GetStringFromResources("JOUEUR_DETAIL_CONTRAT"), Langue.GetStringFromResources("JOUEUR_DETAIL_CARRIERE"), Langue.GetStringFromResources("EQUIPE_DETAIL_PALMARES") }, null);

                label_nationalite.Text = Langue.GetStringFromResources("NATIONALITE_NEW_COACH") + " :";
                label_date_naissance.Text = Langue.GetStringFromResources("DATE_NAISSANCE_NEW_COACH") + " :";

                label_type_jeu.Text = Langue.GetStringFromResources("COACH_TYPE_JEU") + " :";
                label_equipe.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_CLUB") + " :";

                image_pays.Source = Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_coach.nationalite_id));

                // Invalid birth date parts throw here; the outer catch then stops the rest of the
                // fill.
                DateTime dateNaissance = new DateTime(_coach.annee_naissance, _coach.mois_naissance, _coach.jour_naissance);
                label6.Text = dateNaissance.ToString("d", CultureInfo.CurrentCulture);

                try
                {
                    this.label_mental.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_MENTAL") + " :";
                    this.label_formation.Text = Langue.GetStringFromResources("COACH_FORMATION") + " :";
                    this.label_experience.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_EXP") + " :";
                    this.label_coaching.Text = Langue.GetStringFromResources("COACH_COACHING") + " :";
                    this.label_entrainement.Text = Langue.GetStringFromResources("COACH_ENTRAINEMENT") + " :";
                    this.label_sang_froid.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_SANG") + " :";
                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Pb localisation coach detail", ex);
                }

                // If the first call for a score throws, for example on a malformed colour entry,
                // that score falls back to note 10. If the fallback also throws, the exception
                // reaches the outer catch and ends the fill.
                try { note(_coach.attribut_mental, 0); } catch { note(10, 0); }
                try { note(_coach.attribut_formation, 1); } catch { note(10, 1); }
                try { note(_coach.attribut_experience, 2); } catch { note(10, 2); }
                try { note(_coach.attribut_coaching, 3); } catch { note(10, 3); }
                try { note(_coach.attribut_entrainement, 4); } catch { note(10, 4); }
                try { note(_coach.attribut_sang_froid, 5); } catch { note(10, 5); }
                
                try
                {
                    // A missing or unloadable photo is ignored, and the photo element keeps its
                    // previous image.
                    photo.Source = Utils.GetImageSourceFromString(_coach.GetLinkImage());
                }
                catch
                {
                }

                // type_jeu indexes five localized styles, from TRES_DEFENSIF at 0 to TRES_OFFENSIF
                // at 4. A value outside 0 to 4 throws, and the text is left empty.
                string[] liste_tactiques = new string[5] { Langue.GetStringFromResources("TRES_DEFENSIF"), Langue.GetStringFromResources("DEFENSIF"), Langue.GetStringFromResources("NORMAL"), Langue.GetStringFromResources("OFFENSIF"), Langue.GetStringFromResources("TRES_OFFENSIF") };
                try
                {
                    label_type_jeu_valeur.Text = liste_tactiques[_coach.type_jeu];
                }
                catch
                {
                    label_type_jeu_valeur.Text = "";
                }



                // Cleared first so that a rebuild does not append a second set of links after the
                // old ones.
                this.label_equipe_valeur.Inlines.Clear();

                if (_coach.equipe_id > 0)
                {
                    // Stores the club in the shared frmSaisiesBoutons.Equipei. The label, the link
                    // and the logo each carry the same id in their Tag.
                    frmSaisiesBoutons.Equipei = _coach.equipe_id;
                    label_equipe_valeur.Tag = _coach.equipe_id;
                    Hyperlink link = new Hyperlink();
                    link.Click += _lienEquipeHyperlink;
                    link.Tag = _coach.equipe_id;
                    link.Inlines.Add(Equipes_SVC.RechercherNomCourtEquipe(_coach.equipe_id, false));
                    link.IsEnabled = true;
                    ressource_design.InitialiserHyperLink(link);
                    label_equipe_valeur.Inlines.Add(link);

                    // The resign link appears only when this coach is the one in
                    // Partie_Memoire.Coach_id.
                    if (_coach.id_coach == Partie_Memoire.Coach_id)
                    {
                        label_equipe_valeur.Inlines.Add("   (");
                        Hyperlink link2 = new Hyperlink();
                        link2.Click += new System.Windows.RoutedEventHandler(clicDemissionHyperlink);
                        link2.Tag = _coach.equipe_id;
                        link2.Inlines.Add(Langue.GetStringFromResources("COACH_DEMISSIONER"));
                        link2.IsEnabled = true;
                        ressource_design.InitialiserHyperLink(link2);
                        label_equipe_valeur.Inlines.Add(link2);
                        label_equipe_valeur.Inlines.Add(")");
                    }

                    this.image_equipe.Tag = _coach.equipe_id;
                    String link_logo;
                    link_logo = Equipes_SVC.GetLinkLogo(Equipes_SVC.RechercherAbrevLogoEquipe(_coach.equipe_id, false));
                    try
                    {
                        // The logo is hidden when its path is empty, and also when loading it
                        // throws.
                        if (link_logo.Length > 0)
                        {
                            this.image_equipe.Source = Utils.GetImageSourceFromString(link_logo);
                            this.image_equipe.Visibility = Visibility.Visible;
                            this.image_equipe.Stretch = Stretch.Uniform;
                        }
                        else
                            this.image_equipe.Visibility = Visibility.Hidden;
                    }
                    catch
                    {
                        this.image_equipe.Visibility = Visibility.Hidden;
                    }
                }
                else
                {
                    // A free coach gets Tag 0, the COACH_LIBRE text and a hidden logo. Setting
                    // Text replaces the inlines, and the club-search link is appended after that
                    // text only for the coach in Partie_Memoire.Coach_id.
                    this.label_equipe_valeur.Tag = 0;
                    this.label_equipe_valeur.Inlines.Clear();
                    this.label_equipe_valeur.Text = Langue.GetStringFromResources("COACH_LIBRE");
                    this.image_equipe.Visibility = Utils.GetVisibilityFromBool(false);

                    if (_coach.id_coach == Partie_Memoire.Coach_id)
                    {
                        label_equipe_valeur.Inlines.Add("   (");
                        Hyperlink link3 = new Hyperlink();
                        link3.Click += _lienRechercheClub;
                        link3.Tag = _coach.equipe_id;
                        link3.Inlines.Add(Langue.GetStringFromResources("COACH_RECHERCHER_CLUB"));
                        link3.IsEnabled = true;
                        ressource_design.InitialiserHyperLink(link3);
                        label_equipe_valeur.Inlines.Add(link3);
                        label_equipe_valeur.Inlines.Add(")");
                    }
                }

                // These three read the _coach set above, so they must come after the lookup.
                remplirContrat();
                remplirCarriere();
                remplirTitres();
                
                Connect.Close();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Asks for confirmation in a popup. Only a true result, not false or null, resigns the
        /// coach through Coachs_SVC.demissionCoach on a newly opened connection. remplir then
        /// reloads the coach and rebuilds the view with the new club status.
        /// </summary>
        public void clicDemissionHyperlink(object sender, RoutedEventArgs args)
        {
            Nullable<Boolean> retour = frmSaisiesBoutons.Afficher_pop_up(0, Langue.GetStringFromResources("COACH_POPUP_DEMISSION"), Langue.GetStringFromResources("POPUP_INFO"));

            if (retour == true)
            {
                SqlCeConnection Connect = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                Connect.Open();

                Coachs_SVC.demissionCoach(_coach, Connect);

                Connect.Close();

                remplir();
            }
        } 

        /// <summary>
        /// Walks up the visual tree from the clicked element to the nearest cell or column header.
        /// Clicks on a header, or outside any cell, do nothing. For a cell, it climbs to the row,
        /// attaches contextMenuEquipes, stores the row's team id in frmSaisiesBoutons.Equipei, has
        /// equipe_detail.setMenuItems fill the menu with three team views for that id, and opens
        /// the menu.
        /// </summary>
        private void dataGrid2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject src = (DependencyObject)e.OriginalSource;
            while (src != null &&
                    !(src is DataGridCell) &&
                    !(src is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                src = System.Windows.Media.VisualTreeHelper.GetParent(src);
            }

            if (src == null)
                return;

            if (src is DataGridCell)
            {
                while (src != null && !(src is DataGridRow))
                {
                    src = System.Windows.Media.VisualTreeHelper.GetParent(src);
                }

                DataGridRow clickedRow = src as DataGridRow;

                // The context menu is attached to the clicked row itself, so it opens at that row.
                clickedRow.ContextMenu = this.contextMenuEquipes;
                this.contextMenuEquipes.Style = (Style)this.FindResource("StyleContext");

                // Each row item is one of the CarriereCoach objects bound in remplirCarriere.
                frmSaisiesBoutons.Equipei = (clickedRow.Item as CarriereCoach).Id_equipe;
                equipe_detail.setMenuItems(contextMenuEquipes,
                                           frmSaisiesBoutons._This.afficher_equipe_detail_liste,
                                           frmSaisiesBoutons._This.afficher_equipe_detail_liste_j,
                                           frmSaisiesBoutons._This.afficher_espoir_liste,
                                           frmSaisiesBoutons.Equipei);
                contextMenuEquipes.IsOpen = true;
            }
        }
    }

    /// <summary>
    /// Row model for the career grid: the team's short name and id plus the contract's start and
    /// end dates.
    /// </summary>
    public class CarriereCoach
    {
        string _nomEquipe;
        int id_equipe;
        DateTime _dateDebut;
        DateTime _dateFin;

        string _affichageSaisons;

        public string NomEquipe { get { return _nomEquipe; } set { _nomEquipe = value; } }
        public int Id_equipe { get { return id_equipe; } set { id_equipe = value; } }
        public DateTime DateDebut { get { return _dateDebut; } set { _dateDebut = value; } }
        public DateTime DateFin { get { return _dateFin; } set { _dateFin = value; } }
        public string AffichageSaisons { get { return _affichageSaisons; } set { _affichageSaisons = value; } }

        public CarriereCoach(string nomt, int idt, DateTime ddebut, DateTime dfin)
        {
            _nomEquipe = nomt;
            id_equipe = idt;
            _dateDebut = ddebut;
            _dateFin = dfin;
            // AffichageSaisons is built once, here, from the dates passed in; setting DateDebut or
            // DateFin later does not update it.
            _affichageSaisons = _dateDebut.ToString("d", CultureInfo.CurrentCulture) + "  -  " + _dateFin.ToString("d", CultureInfo.CurrentCulture);
        }
    }
}

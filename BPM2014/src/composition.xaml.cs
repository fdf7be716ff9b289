/*
 * Manages a basketball team's lineup screen: five starter slots (indexes 1 to 5 of Postea), up to
 * seven listed substitutes (6 to 12), and a grid of the team's players that rows are dragged from.
 * The constructor repairs the DYN_composition table first. Then PositionPions reads the formation,
 * Remplir_Compo loads slot ids from the database, Remplir fills the grid, and Load draws the
 * slots. Drops, clicks and the assistant menu write each change straight to DYN_composition. The
 * in-memory Postea array is changed at the same time, and VerifierComposition re-checks the quotas
 * after each change. Rows with poste 7 are in no slot; rows with poste 6 are the substitute list.
 */
#region USING
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using System.Xml.XPath;
using WELVIVO;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using CONSTANTES.Equipes;
using Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;
using System.Linq;
using System.Security.AccessControl;
using Rectangle = System.Windows.Shapes.Rectangle;

#endregion

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour composition.xaml
    /// </summary>
    public partial class composition : UserControl
    {
        /// <summary>
        /// Position of the dragged player in the grid's default collection view; the drop handlers
        /// read it to find the player and set it back to -1 once a drop is handled.
        /// </summary>
        public int indexDrag = 0;
        /// <summary>
        /// Team loaded once in the constructor; Remplir uses its type to build each grid row.
        /// </summary>
        private Equipe _me;
        /// <summary>
        /// Pointer position when the button went down over a grid row, in coordinates relative to
        /// the window root; used to measure the drag distance.
        /// </summary>
        private Point _startPoint;
        private bool _isDragging;
        /// <summary>
        /// Rows bound to dataGrid1. GetCurrentRowIndex loops over its count, so it must be filled
        /// before any drag can start.
        /// </summary>
        public ObservableCollection<JoueursEquipe> _Data { get; set; } 
        /// <summary>
        /// True only while DragDrop.DoDragDrop is running, so mouse-move events during a drag do
        /// not start a second one.
        /// </summary>
        public bool IsDragging
        {
            get { return _isDragging; }
            set { _isDragging = value; }
        }
        /// <summary>
        /// Slot images indexed by post number 1 to 5; index 0 is null so indexes match the poste
        /// values stored in the database.
        /// </summary>
        private Image[] _images;
        private Rectangle[] _rectangles;
        /// <summary>
        /// Player id per slot: 1 to 5 are starters, 6 to 12 are the seven substitute places, 0
        /// means empty, and index 0 is unused.
        /// </summary>
        private int[] Postea = new int[13];
        /// <summary>
        /// Substitute labels 1 to 7; label i shows Postea[5 + i].
        /// </summary>
        private TextBlock[] _remplacants;
        /// <summary>
        /// Set by the preview mouse-down handler: true only when the press landed on a grid row, so
        /// drags never start from headers or empty space.
        /// </summary>
        public bool _doDrag = true;
        /// <summary>
        /// Formation number read in PositionPions; value 1 moves the fourth slot and makes it use
        /// aptitude index 3.
        /// </summary>
        private int _tactique = 0;
        /// <summary>
        /// Suffix appended to resource keys: "_1" when the team's sex value is 1, otherwise empty,
        /// so the alternate wording is picked.
        /// </summary>
        private string femme = "";
        
        /// <summary>
        /// Builds the screen in a fixed order. It first repairs the stored composition, then sets
        /// _tactique (PositionPions) and fills Postea (Remplir_Compo) before Load draws the slots,
        /// because MettreJoueur reads both. Any exception along the way is logged and leaves the
        /// screen partly filled.
        /// </summary>
        public composition()
        {
            InitializeComponent();
            _me=Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id);
            // On attribue toutes les images a un tableau
            _images = new Image[] {null, meneur, arriere, ailier, interieur, pivot};
            // Same post indexing as _images, so _rectangles[n] is the colored marker under slot n.
            _rectangles = new Rectangle[] { null, rectangle_meneur, rectangle_arriere, rectangle_ailier, rectangle_interieur, rectangle_pivot };
            _remplacants = new TextBlock[] { null, remplacant1, remplacant2, remplacant3, remplacant4, remplacant5, remplacant6, remplacant7 };
            ressource_design.InitialiserDataGrid(dataGrid1);
            dataGrid1.Columns[0].Header = Langue.GetStringFromResources("LISTE_NOM");
            dataGrid1.Columns[2].Header = Langue.GetStringFromResources("LISTE_TAILLE");

            dataGrid1.Columns[1].Header = Langue.GetStringFromResources("LISTE_POSTE");
            dataGrid1.Columns[3].Header = Langue.GetStringFromResources("LISTE_NAT");
            dataGrid1.Columns[4].Header = Langue.GetStringFromResources("LISTE_AGE");
            dataGrid1.Columns[5].Header = Langue.GetStringFromResources("LISTE_NIVEAU");
            // Columns 6 to 8 get only the first three characters of their label, to keep the
            // headers narrow; the full text is set as the tooltip below.
            dataGrid1.Columns[6].Header = Langue.GetStringFromResources("COMPOSITION_MOR").Substring(0, 3);
            dataGrid1.Columns[7].Header = Langue.GetStringFromResources("COMPOSITION_MORAL").Substring(0, 3);
            dataGrid1.Columns[8].Header = Langue.GetStringFromResources("FATIGUE").Substring(0, 3);
            dataGrid1.Columns[9].Header = "";

            if (Equipes_SVC.RechercherSexeEquipe(Partie_Memoire.Equipe_id) == 1)
            {
                femme = "_1";
            }
            astuce.Text = Langue.GetStringFromResources("COMPO_ASTUCE" + femme);
            // Form, morale and fatigue columns start hidden; button1 swaps them with the age and
            // level columns.
            dataGrid1.Columns[6].Visibility = Visibility.Collapsed;
            dataGrid1.Columns[7].Visibility = Visibility.Collapsed;
            dataGrid1.Columns[8].Visibility = Visibility.Collapsed;
            string[] titleheader = new[]{Langue.GetStringFromResources("LISTE_NOM"),
                                        Langue.GetStringFromResources("LISTE_POSTE"),
                                        Langue.GetStringFromResources("LISTE_TAILLE"),
                                        Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT"),
                                        Langue.GetStringFromResources("LISTE_AGE"),
                                        Langue.GetStringFromResources("LISTE_NIVEAU"),
                                        Langue.GetStringFromResources("COMPOSITION_MOR"),
                                        Langue.GetStringFromResources("COMPOSITION_MORAL"),
                                        Langue.GetStringFromResources("FATIGUE"),};
            // Tooltips for the first nine columns carry the full, untruncated label. The tenth
            // column has an empty header and no tooltip.
            for (int i = 0; i < 9; i++)
            {
                System.Windows.Controls.ToolTip tt = new System.Windows.Controls.ToolTip();
                tt.Content = titleheader[i];
                System.Windows.Controls.ToolTipService.SetToolTip(dataGrid1.Columns[i], tt);

            }
            
            ressource_design.InitialiserBouton(button1, Langue.GetStringFromResources("COMPOSITION_MOR"));
            textBlock1.Text = Langue.GetStringFromResources("SOUS_MENU_COMPO");
            textBlock2.Text = Langue.GetStringFromResources("TITRE_REMPLACANTS" + femme) + " :";
            ressource_design.InitialiserBouton(button2, Langue.GetStringFromResources("ASSISTANT"));
            try
            {
                // Connection used for the repair queries and passed on to PositionPions,
                // Remplir_Compo and Remplir.
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                SqlCeCommand cmd = new SqlCeCommand("", connev);

                #region RegleMerde
                //regulation de merde bdd
                //teste si plusieurs joueurs occupent le meme poste de titulaire
                for (int i = 1; i <= 5; i++)
                {
                    // A starter post may hold only one player. When more than one row has it, all
                    // of them are deleted; the count check further down then re-inserts those
                    // players with poste 7.
                    cmd.CommandText = "SELECT COUNT(*) FROM DYN_composition WHERE id=1 AND poste=" + i + " AND id_equipe=" + Partie_Memoire.Equipe_id;
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 1)
                    {
                        Monitoring.Exception(null, "Le jeu a detecté une erreur sur le poste " + i + ", veuillez refaire votre composition");
                        cmd.CommandText = "DELETE FROM DYN_composition WHERE id=1 AND poste=" + i + " AND id_equipe=" + Partie_Memoire.Equipe_id;
                        cmd.ExecuteNonQuery();
                    }
                }
                //regulation de merde bdd
                //compte le nombre de lien dans la compo
                SqlCeCommand cmd3 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_composition WHERE id=1 AND id_equipe=" + Partie_Memoire.Equipe_id + "", connev);
                //recupere le nombre de joueurs dans l equipe
                int compo_lien = Convert.ToInt32(cmd3.ExecuteScalar());
                SqlCeCommand cmd5 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_joueur WHERE team_id=" + Partie_Memoire.Equipe_id + "", connev);
                int nbr_joueurs = Convert.ToInt32(cmd5.ExecuteScalar());

                // The row-by-row check runs only when the row count differs from the player count.
                // Example: 12 players and 11 rows means one player has no row and gets one
                // inserted with poste 7.
                if (compo_lien != nbr_joueurs)
                {
                    SqlCeCommand cmd4 = new SqlCeCommand("SELECT joueur_id FROM DYN_joueur WHERE team_id=" + Partie_Memoire.Equipe_id + "", connev);
                    SqlCeDataReader drr = cmd4.ExecuteReader();
                    while (drr.Read())
                    {
                        int joueur_id = Convert.ToInt32(drr["joueur_id"]);
                        SqlCeCommand cmd6 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_composition WHERE id=1 AND id_equipe=" + Partie_Memoire.Equipe_id + " AND id_joueur=" + joueur_id, connev);
                        int c = Convert.ToInt32(cmd6.ExecuteScalar());
                        //si absence de compo, on insére un poste remplaçant
                        if (c == 0)
                        {
                            SqlCeCommand cmd7 = new SqlCeCommand("INSERT INTO DYN_composition (id,id_joueur, poste,id_equipe) VALUES(1," + joueur_id + ", 7," + Partie_Memoire.Equipe_id + ")", connev);
                            cmd7.ExecuteNonQuery();
                        }
                            //si il y a plusieurs references, on les supprime et on cré un standard
                        else if (c > 1)
                        {
                            // Removes every composition row of that player, whatever the id or
                            // team column says, before one poste 7 row is added back.
                            SqlCeCommand cmd8 = new SqlCeCommand("DELETE FROM DYN_composition WHERE id_joueur=" + joueur_id, connev);
                            cmd8.ExecuteNonQuery();
                            cmd8.Dispose();
                            SqlCeCommand cmd7 = new SqlCeCommand("INSERT INTO DYN_composition (id,id_joueur, poste,id_equipe) VALUES(1," + joueur_id + ", 7," + Partie_Memoire.Equipe_id + ")",connev);
                            cmd7.ExecuteNonQuery();
                        }
                    }
                    drr.Dispose();
                }
                #endregion

                // The assistant menu is rebuilt with a single item that runs mi_Click.
                context1.Items.Clear();//ON supprime le contenat 
                context1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
                
                MenuItem m1 = new MenuItem();
                m1.Header = Langue.GetStringFromResources("ASSISTANT_COMPO");
                m1.Click += mi_Click;
                context1.Items.Add(m1);
               
                // PositionPions must run before Load, which draws the slot colors from _tactique.
                // Remplir_Compo must run before Load, which reads Postea.
                PositionPions(connev);
                Remplir_Compo(connev);
                Remplir(connev, Partie_Memoire.Equipe_id);
                Load();
                VerifierComposition();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Erreur Chargement compo",ex);
            }
        }
        /// <summary>
        /// Left click on a grid cell opens the player context menu for that row. The handler walks
        /// up the visual tree from the clicked element until it reaches a cell or a column header;
        /// clicks on headers or outside any cell do nothing.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                DependencyObject parent = (DependencyObject)e.OriginalSource;
                while (parent != null && (parent as DataGridCell) == null && (parent as DataGridColumnHeader) == null)
                    parent = VisualTreeHelper.GetParent(parent);
                if (parent == null) return;
                if (parent is DataGridCell)
                {
                    while (parent != null && (parent as DataGridRow) == null)
                        parent = VisualTreeHelper.GetParent(parent);
                    DataGridRow r = parent as DataGridRow;
                    r.ContextMenu = ContextJoueur;
                    r.Style = (Style)FindResource("StyleContext");
                    // The selected player id is stored in a shared static, from which the player
                    // detail, observe and transfer actions are wired.
                    frmSaisiesBoutons.Joueuri = (r.Item as JoueursEquipe).Id;
                    joueur_detail.setMenuItems(ContextJoueur, frmSaisiesBoutons._This.afficher_joueur_detail_liste, frmSaisiesBoutons._This.afficher_observer_liste, frmSaisiesBoutons._This.afficher_transfert_liste, Joueurs_SVC.RechercherSexeJoueur(frmSaisiesBoutons.Joueuri),frmSaisiesBoutons.Joueuri);
                    ContextJoueur.IsOpen = true;
                }
            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// Assistant menu action: tactique_service builds a composition for the team with its
        /// championship id. Then the slots and substitutes are reloaded from the database; the grid
        /// itself is not refilled.
        /// </summary>
        public void mi_Click(object sender, RoutedEventArgs e)
        {
           try
           { 
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
               
                tactique_service.Do_compositione(Partie_Memoire.Equipe_id, connev, Equipes_SVC.RechercherChampionnatIdFromEquipe(Partie_Memoire.Equipe_id), 0, 0);
                
                PositionPions(connev);
                Remplir_Compo(connev);
                Load();
                connev.Close();


            }
            catch (Exception ex)
            {
                Monitoring.Exception("Erreur Upd compo",ex);
            }
        }
        //Permet de positionner les pions sur le rectangle
        private void PositionPions(SqlCeConnection connev)
        {
            try
            {
                // Recupere le nom de la compo
                SqlCeCommand cmd = new SqlCeCommand("SELECT nom FROM DYN_tactique WHERE id=1", connev);
                // The tactic name is kept in Partie_Memoire.PageXml and also picks the file
                // tactiques\<name>.xml.
                Partie_Memoire.PageXml = Convert.ToString(cmd.ExecuteScalar());
                // Va chercher l'id de la tactique
                XmlDocument loadxml = new XmlDocument();
                // On recherche dans quelle monde est le joueur pour prendre le bon xml
                loadxml.Load(@"tactiques\" + Partie_Memoire.PageXml + ".xml");
                // On recherche le numero de la tactique pour modifier les pistes de l'xml
                SqlCeCommand cmd2 = new SqlCeCommand(@"SELECT formation FROM DYN_formation WHERE id_equipe=" + Partie_Memoire.Equipe_id, connev);
                // One is added here and subtracted again below, so tactiquea ends up equal to the
                // stored formation value. Example: formation 1 gives 2, then 1.
                int formationequipe = Convert.ToInt32(cmd2.ExecuteScalar()) + 1;
                // debut du code xml pour modifier l'id
                XPathNavigator nav;
                XPathNodeIterator it;
                nav = loadxml.CreateNavigator();
                string query = "//Tactiques[@id='1']";
                // The formation is written into the second child of the first Tactiques element
                // with id 1, and the file is saved back. If no such element exists the file is
                // left unchanged.
                it = nav.Select(nav.Compile(query));
                int tactiquea = formationequipe - 1;
                if (it.Count != 0)
                {
                    it.MoveNext();
                    it.Current.MoveToFirstChild();
                    it.Current.MoveToNext();
                    it.Current.SetValue(Convert.ToString(tactiquea)); //Modifie la formation tactique
                    loadxml.Save(@"tactiques\" + Partie_Memoire.PageXml + ".xml"); //On sauvegarde les données dnas le XML
                }
                
                _tactique = tactiquea;
                // Only formations 0 and 1 move the interieur image and its marker; any other value
                // keeps the current margins.
                switch(_tactique)
                {
                    case 0:
                        interieur.Margin = new Thickness(153, 0, 0, 63);
                        rectangle_interieur.Margin = new Thickness(151, 0, 0, 50);
                        break;
                    case 1:
                        interieur.Margin = new Thickness(219, 0, 0, 28);
                        rectangle_interieur.Margin = new Thickness(219, 0, 0, 15);                        
                        break;

                }
            }
            catch (Exception eq)
            {
                Monitoring.Exception(eq, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Shows the red composition warning when the quota check on the team and its championship
        /// fails, and hides it otherwise. Every change to a slot calls this.
        /// </summary>
        private  void VerifierComposition()
        {
            if (!Equipes_SVC.VerifierQuotasComposition(Partie_Memoire.Equipe_id,0,Equipes_SVC.RechercherChampionnatIdFromEquipe(Partie_Memoire.Equipe_id)))
            {
                textBlock_pb_composition.Visibility = Utils.GetVisibilityFromBool(true);
                textBlock_pb_composition.Foreground = Utils.BrushFromColor(Colors.Red);
                textBlock_pb_composition.Text = Langue.GetStringFromResources("PROBLEME_COMPOSITION"+femme);
             }
                else
            {
                textBlock_pb_composition.Visibility = Utils.GetVisibilityFromBool(false);
            }
        }
        /// <summary>
        /// Redraws the five starter slots from Postea, then the substitute labels. An empty slot
        /// goes through EnleverJoueur, which leaves the image alone when Postea is 0, so the blank
        /// picture set by Remplir_Compo stays.
        /// </summary>
        public void Load()
        {
            for (int i = 1; i < 6; i++)
            {
               
                if (Postea[i] == 0)
                {
                    EnleverJoueur(_images[i]);
                   
                }
                else
                {
                    MettreJoueur(_images[i]);
                }
            }
            RemplirRemplacants();
        }
 
        /// <summary>
        /// Rebuilds the grid rows for team idt, with form and fatigue figures for each player.
        /// </summary>
        public void Remplir(SqlCeConnection connev, int idt)
        {
            // ItemsSource is cleared before Items.Clear because WPF refuses to change Items while
            // a source is bound.
            dataGrid1.ItemsSource = null;
            dataGrid1.Items.Clear();
            _Data = new ObservableCollection<JoueursEquipe>();

            try
            {

                List<Joueur> joueurs = Joueurs_SVC.RechercherJoueursEquipe(idt);
                for (int i = 0; i < joueurs.Count;i++ )
                {
                    
                    Joueurs_SVC.GetPosteString(joueurs[i].Aptitudes);
                    // Both figures default to 100 and keep that value if the lookups below throw.
                    double fought = 100;
                    double fat;

                    fat = 100;
                    #region  ETAPE A
                    try
                    {
                        fought = Forme_SVC.RechercherJoueurForme(joueurs[i].EtatCivil.IdJoueur);
                        
                        SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_joueur_fatigue WHERE id_joueur=" + joueurs[i].EtatCivil.IdJoueur, connev);
                        if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                            
                        {    SqlCeCommand cmd2 = new SqlCeCommand("SELECT SUM(combien) FROM DYN_joueur_fatigue WHERE id_joueur=" + joueurs[i].EtatCivil.IdJoueur, connev);
                        // Fatigue only lowers the value once the summed amount is above 6.
                        // Example: a sum of 10 gives 90, while a sum of 5 leaves 100.
                        if (Convert.ToInt32(cmd2.ExecuteScalar()) > 6)
                        {
                            fat = 100 - Convert.ToInt32(cmd2.ExecuteScalar());
                        }
                        cmd2.Dispose();
                        }
                        cmd.Dispose();
                        
                    }
                        
                    catch
                    {
                    }
                    
                    #endregion
                    
                     // The last argument is true for any team whose type is not EQUIPE_PRO.
                     JoueursEquipe j1 = new JoueursEquipe(joueurs[i].EtatCivil.IdJoueur, fat, fought, !(_me.TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO));
                    _Data.Add(j1);
                }

                dataGrid1.ItemsSource = null;


                dataGrid1.Items.Clear();
                dataGrid1.ItemsSource = _Data;
                dataGrid1.UpdateLayout();
              
            }
            catch(Exception e)
            {
                Monitoring.Exception("Remplir composition erreur,",e);
            }
        }
        /// <summary>
        /// Fills Postea from DYN_composition rows with id 1 for the current team: posts 1 to 5 into
        /// the starter slots, poste 6 rows into the seven substitute places.
        /// </summary>
        private void Remplir_Compo(SqlCeConnection connev)
        {
            try
            {
                // mise en place dans le bon ordre des postes

                int nbt = 1;
                while (nbt < 6)//5 premiers postes
                {
                    SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_composition WHERE poste=" + nbt + " AND id_equipe=" + Partie_Memoire.Equipe_id + " AND id=1", connev);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    {
                        cmd.CommandText = "SELECT id_joueur FROM DYN_composition WHERE poste=" + nbt + " AND id_equipe=" + Partie_Memoire.Equipe_id + " AND id=1";
                        // ExecuteScalar takes the first row; the repair pass in the constructor
                        // keeps at most one row per starter post.
                        Postea[nbt] = Convert.ToInt32(cmd.ExecuteScalar());// Transforme le resultat en int
                    }
                    else
                    {
                        Postea[nbt] = 0;
                        // An empty starter slot gets the blank picture, an arrow cursor, no marker
                        // and no tooltip.
                        _images[nbt].Source = Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\blanc.bmp");
                        _images[nbt].Stretch = Stretch.Fill;
                        _images[nbt].Cursor = Cursors.Arrow;
                        _rectangles[nbt].Visibility = Visibility.Collapsed;
                        _images[nbt].ToolTip = null;
                    }
                    cmd.Dispose();
                    nbt++;
                }

                #region Traitement des remplacants

                nbt = 6;
                // Substitute places 6 to 12 are cleared before reloading, so players no longer in
                // poste 6 disappear from the list.
                Array.Clear(Postea, 6, Postea.Length - 6);
                SqlCeCommand cmd2 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_composition WHERE poste=6 AND id_equipe=" + Partie_Memoire.Equipe_id + " AND id=1", connev);
                if (Convert.ToInt32(cmd2.ExecuteScalar()) > 0)
                {
                    cmd2.CommandText = "SELECT id_joueur FROM DYN_composition WHERE poste=6 AND id_equipe=" + Partie_Memoire.Equipe_id + " AND id=1";
                    SqlCeDataReader dr = cmd2.ExecuteReader();
                    // Substitutes fill places in reader order. Example: nine poste 6 rows put the
                    // first seven in places 6 to 12, and the eighth and ninth are moved to poste 7
                    // in the database.
                    while (dr.Read())
                    {
                        // maxi 7 rempla
                        if (nbt <= 12)
                            Postea[nbt] = Convert.ToInt32(dr["id_joueur"]);
                        else
                        {
                            SqlCeCommand cmd3 = new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id_joueur=" + Convert.ToInt32(dr["id_joueur"]) + " AND id_equipe=" + Partie_Memoire.Equipe_id + " AND id=1", connev);
                            cmd3.ExecuteNonQuery();
                            cmd3.Dispose();
                        }
                        nbt++;

                    }
                    dr.Dispose();
                }
                cmd2.Dispose();
                #endregion

                VerifierComposition();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Erreur remplir compo",e);
            }

        }
        /// <summary>
        /// Toggles the grid between two views using button1.Tag. Tag 0 shows form, morale and
        /// fatigue and hides age and level; Tag 1 restores them. The caption names the view the
        /// next click will show.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (Convert.ToInt32(button1.Tag) == 0)
            {
                 dataGrid1.Columns[6].Visibility = Visibility.Visible;
                 dataGrid1.Columns[7].Visibility = Visibility.Visible;
                 dataGrid1.Columns[8].Visibility = Visibility.Visible;
                 dataGrid1.Columns[4].Visibility = Visibility.Collapsed;
                 dataGrid1.Columns[5].Visibility = Visibility.Collapsed;
                 button1.Tag = 1;
                 button1.Content = Langue.GetStringFromResources("COMPOSITION_CARAC");


            }
            else
            {
                 dataGrid1.Columns[6].Visibility = Visibility.Collapsed;
                 dataGrid1.Columns[7].Visibility = Visibility.Collapsed;
                 dataGrid1.Columns[8].Visibility = Visibility.Collapsed;
                 dataGrid1.Columns[4].Visibility = Visibility.Visible;
                 dataGrid1.Columns[5].Visibility = Visibility.Visible;
                  button1.Tag = 0;
                  button1.Content = Langue.GetStringFromResources("COMPOSITION_MOR");

            }
          }

        /// <summary>
        /// Opens the assistant menu under button2. The placement rectangle starts at the button's
        /// screen origin, 14 units wide and one unit shorter than the button.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            button2.ContextMenu = context1;
            ContextMenuService.SetPlacement(button2.ContextMenu, PlacementMode.Bottom);
            var p = button2.PointToScreen(new Point(0, 0));
            ContextMenuService.SetPlacementRectangle(button2.ContextMenu, new Rect(p.X, p.Y, 14, button2.ActualHeight - 1));
            ContextMenuService.SetHorizontalOffset(button2.ContextMenu, 0);
            ContextMenuService.SetVerticalOffset(button2.ContextMenu, 0);
            context1.IsOpen = true;
          
         }

        /// <summary>
        /// Records whether the press landed on a grid row, and where. A drag may only start from a
        /// row, and the start point is the origin for the drag-distance test.
        /// </summary>
        private void dataGrid1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int currentRowIndex = -1;
            _doDrag = false;
            try
            {
                currentRowIndex = GetCurrentRowIndex(e.GetPosition);
                _doDrag = currentRowIndex >= 0 ? true : false;
            }
            catch
            {
                currentRowIndex = -1;
                _doDrag = false;
            }
            
            if (currentRowIndex >=0)
            {
                _startPoint = e.GetPosition(null);
            }
        }
        private void dataGrid1_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A drag starts only when the left button is held, no drag is running, the press
                // began on a row, and the pointer has moved past the system minimum drag distance
                // on either axis.
                if (e.LeftButton == MouseButtonState.Pressed && !IsDragging && _doDrag == true)
                {
                    Point position = e.GetPosition(null);

                    if (Math.Abs(position.X - _startPoint.X) > SystemParameters.MinimumHorizontalDragDistance ||
                        Math.Abs(position.Y - _startPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
                    {
                        StartDrag(e);
                    }
                }
            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// Runs the drag with the grid row index as a text payload. DoDragDrop blocks until the
        /// drop ends, so IsDragging is reset right after it, and also when an error occurs.
        /// </summary>
        private void StartDrag(MouseEventArgs e)
        {
            try
            {
                IsDragging = true;
                // The index is computed again at the current pointer position and kept in
                // indexDrag, which the drop handlers read back because they do not decode the
                // payload.
                indexDrag = GetCurrentRowIndex(e.GetPosition);
               e.GetPosition(null);
                DataObject data = new DataObject(DataFormats.Text.ToString(), indexDrag);
                DragDrop.DoDragDrop(dataGrid1, data, DragDropEffects.Move);
                IsDragging = false;
            }
            catch
            {
                IsDragging = false;
            }
        }

        /// <summary>
        /// Returns the index of the first generated grid row under the pointer, or -1. Rows without
        /// a container are skipped, so the result is -1 until the grid has generated its
        /// containers.
        /// </summary>
        private int GetCurrentRowIndex(GetPosition pos)
        {
            int curIndex = -1;
            for (int i = 0; i < _Data.Count; i++)
            {
                DataGridRow itmRow = GetRowItem(i);
                if (itmRow != null)
                {
                    if (GetMouseTargetRow(itmRow, pos))
                    {
                        curIndex = i;
                        break;
                    }
                }
            }
            return curIndex;
        }
        /// <summary>
        /// Compares the row's bounds and the pointer in the row's own coordinates: the delegate
        /// converts the pointer position relative to the row.
        /// </summary>
        private bool GetMouseTargetRow(Visual theTarget, GetPosition position)
        {
            Rect rect = VisualTreeHelper.GetDescendantBounds(theTarget);
            Point point = position((IInputElement)theTarget);
            return rect.Contains(point);
        }
        private DataGridRow GetRowItem(int index)
        {
            // ContainerFromIndex is only meaningful once generation has finished; before that
            // every row counts as not found.
            if (this.dataGrid1.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                return null;
            }
            return this.dataGrid1.ItemContainerGenerator.ContainerFromIndex(index) as DataGridRow;
        }

        /// <summary>
        /// Has the same shape as MouseEventArgs.GetPosition, so e.GetPosition can be passed as a
        /// method group.
        /// </summary>
        public delegate Point GetPosition(IInputElement element);

        /// <summary>
        /// Previews the dragged player on the hovered starter slot: photo plus a marker colored by
        /// the player's aptitude for that post. Postea and the database are not touched. If the
        /// lookup fails, the slot is redrawn from Postea.
        /// </summary>
        private void meneur_DragEnter(object sender, DragEventArgs e)
        {
            Image img=(Image)sender;
            int nump=Convert.ToInt32(img.Tag);
            
            try
            {
                // On sélectionne l'item en question
                ICollectionView myview;
                JoueursEquipe jcol;
                myview = CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
                myview.MoveCurrentToPosition(indexDrag);
                jcol = (JoueursEquipe)myview.CurrentItem;
                int myitem = jcol.Id;

                img.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(jcol.Joueur.EtatCivil.IdJoueur));
                img.Stretch=Stretch.UniformToFill;

                _rectangles[Convert.ToInt32(img.Tag)].Visibility = Visibility.Visible;
                var postep = Convert.ToInt32(img.Tag);
                // In formation 1 the fourth slot is colored from aptitude index 3 instead of 4, as
                // in MettreJoueur.
                if (_tactique == 1 && postep == 4) postep = 3;
                _rectangles[Convert.ToInt32(img.Tag)].Fill = Utils.CouleurFromPoste(jcol.Joueur.Aptitudes.Poste[postep]);                   
            }
            catch
            {
                if (Postea[nump] > 0)
                {
                    MettreJoueur(img);
                }
                    
                else
                  {
                   EnleverJoueur(img);
                  }
            }

            
        }
        /// <summary>
        /// Undoes the DragEnter preview by redrawing the slot from Postea: the current player when
        /// there is one, otherwise the slot is left as is.
        /// </summary>
        private void meneur_DragLeave(object sender, DragEventArgs e)
        {
            Image img=(Image)sender;
            int nump = Convert.ToInt32(img.Tag);
            try { 
            if (Postea[nump] > 0)
            {
                MettreJoueur(img);
            }
           
            else
            {
                EnleverJoueur(img);
            }
            }
            catch
            {
                
            }
        }
        private void meneur_DragOver(object sender, DragEventArgs e)
        {

        }
        /// <summary>
        /// Places the dragged player in the starter slot given by the image Tag. First the player
        /// is taken out of any slot already holding him. Then the previous occupant goes to poste
        /// 7, and the new post is written to the database.
        /// </summary>
        private void meneur_Drop(object sender, DragEventArgs e)
        {
            IDataObject data = e.Data;
            if (data.GetDataPresent(DataFormats.Text))
            {
                
                try
                {
                    Image img = (Image) sender;
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                    ICollectionView myview;
                    JoueursEquipe jcol;
                    myview = CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
                    myview.MoveCurrentToPosition(indexDrag);
                    jcol = (JoueursEquipe) myview.CurrentItem;
                    int myitem = jcol.Id;
                    // A starter slot is cleared through EnleverJoueur, which also sets Postea to
                    // 0. A substitute place is closed up by shifting the rest left.
                    for (int i = 1; i < Postea.Length; i++)
                    {
                        if (Postea[i] == myitem)
                        {
                            SqlCeCommand cmd2 =
                                new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id=1 AND id_joueur=" + myitem, connev);
                            cmd2.ExecuteNonQuery();
                            cmd2.Dispose();
                            if (i <= 5)
                            {
                                EnleverJoueur(_images[i]);
                            }
                            else
                            {
                                DecalerRemplacant(i);
                                RemplirRemplacants();
                            }

                        }
                    }

                    // L'ancien titulaire du poste repasse hors composition
                    int ancien = Postea[Convert.ToInt32(img.Tag)];
                    // The check on myitem skips demoting when the player is dropped on his own
                    // slot, though the earlier loop already emptied that slot in that case.
                    if (ancien > 0 && ancien != myitem)
                    {
                        SqlCeCommand cmd3 = new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id=1 AND id_joueur=" + ancien, connev);
                        cmd3.ExecuteNonQuery();
                        cmd3.Dispose();
                    }

                    // MettreJoueur reads Postea, so the id must be stored before the slot is
                    // redrawn.
                    Postea[Convert.ToInt32(img.Tag)] = myitem;
                    MettreJoueur(img);
                    SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_composition  SET poste=" + Convert.ToInt32(img.Tag) + " WHERE id_joueur=" + myitem + " AND id_equipe=" + Partie_Memoire.Equipe_id, connev);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    indexDrag = -1;
                    VerifierComposition();
                    connev.Close();
                    connev.Dispose();
                }
                catch
                {
                    // ignored
                }

            }


        }
        /// <summary>
        /// Right click on a starter slot empties it; the player goes to poste 7.
        /// </summary>
        private void arriere_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            { Image img = (Image)sender;
            EnleverJoueur(img);
            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// Left click on a starter slot empties it in the same way as the right click.
        /// </summary>
        private void arriere_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Image img = (Image)sender;
                EnleverJoueur(img);
            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// Empties the slot given by the image Tag. An occupied slot's player is set to poste 7, a
        /// starter slot (Tag 1 to 5) is reset to the blank picture, and Postea is set to 0. The
        /// quota check runs even when the slot was already empty.
        /// </summary>
        private void EnleverJoueur(Image i)
        {
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                int itag = Convert.ToInt32(i.Tag);
                if (Postea[itag] > 0)
                {
                    SqlCeCommand cmd2 =
new SqlCeCommand("UPDATE DYN_composition SET  poste=7 WHERE id=1 AND id_joueur=" + Postea[itag] + "", connev);
                    cmd2.ExecuteNonQuery();
                    cmd2.Dispose();
                    if (itag <= 5)
                    {
                        i.Source = Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\blanc.bmp");
                        i.Stretch = Stretch.Fill;
                        i.Cursor = Cursors.Arrow;
                        _rectangles[Convert.ToInt32(i.Tag)].Visibility = Visibility.Collapsed;
                        i.ToolTip = null;
                    }

                    Postea[itag] = 0;
                }

                VerifierComposition();
                connev.Close();
                connev.Dispose();
                
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

        }
        /// <summary>
        /// Draws the slot from Postea: photo, hand cursor, visible marker colored by aptitude for
        /// the post, and the full name as tooltip. The slot must hold a player id before this is
        /// called.
        /// </summary>
        private void MettreJoueur(Image i)
        {
            // On cherche le joueur

            Joueur _j = Joueurs_SVC.RechercherJoueurParId(Postea[Convert.ToInt32(i.Tag)]);
            i.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(_j.EtatCivil.IdJoueur));
            i.Stretch = Stretch.UniformToFill;
            i.Cursor = Cursors.Hand;
            _rectangles[Convert.ToInt32(i.Tag)].Visibility = Visibility.Visible;

            var postep = Convert.ToInt32(i.Tag);
            if (_tactique == 1 && postep == 4) postep = 3;

            _rectangles[Convert.ToInt32(i.Tag)].Fill = Utils.CouleurFromPoste(_j.Aptitudes.Poste[postep]);
            ToolTip tt = new ToolTip();
            tt.Content = _j.EtatCivil.NomComplet;
            ToolTipService.SetToolTip(i, tt);
        }
        /// <summary>
        /// Removes place i from Postea by shifting later entries left and zeroing the last one.
        /// Example: places 6 to 8 holding a, b, c and then DecalerRemplacant(7) give a, c, 0.
        /// </summary>
        private void DecalerRemplacant(int i)
        {
            for (int u = i; u < Postea.Length - 1; u++)
            {
                Postea[u] = Postea[u + 1];
            }
            Postea[Postea.Length - 1] = 0;
        }
        /// <summary>
        /// Shows label i for Postea[5 + i] with the player's full name when set, and hides it
        /// otherwise.
        /// </summary>
        private void RemplirRemplacants()
        {
            for (int i = 1; i < 8; i++)
            {
                
                if (Postea[5+i] > 0)
                {
                    _remplacants[i].Visibility = Visibility.Visible;
                    _remplacants[i].Text = Joueurs_SVC.RechercherNomCompletJoueur(Postea[5+i]);
                   
                }
                else
                {
                    _remplacants[i].Visibility = Visibility.Collapsed;
                    
                }
            }
        }
        /// <summary>
        /// Clicking a substitute label removes that player from the list. The label Tag 1 to 7 maps
        /// to Postea[Tag + 5]. A failed database update is ignored, and the local list is still
        /// shifted and redrawn.
        /// </summary>
        private void remplacant1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock txt = (TextBlock)sender;
                // A partir du 5 eme poste on a des remplacants au sens large
                int i = Convert.ToInt32(txt.Tag);
                int val = Postea[i + 5];
                try
                {
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                    if (val > 0)
                    {
                        SqlCeCommand cmd2 = new SqlCeCommand("UPDATE DYN_composition SET  poste=7 WHERE id=1 AND id_joueur=" + val + "", connev);
                        cmd2.ExecuteNonQuery();
                        cmd2.Dispose();
                    }
                    connev.Close();
                    connev.Dispose();
                }
                catch
                {
                }

                DecalerRemplacant(i+5);
                RemplirRemplacants();
                VerifierComposition();


            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        /// <summary>
        /// Right click does the same removal as the left click.
        /// </summary>
        private void remplacant1_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock txt = (TextBlock)sender;
                int i = Convert.ToInt32(txt.Tag);
                int val = Postea[i + 5];
                try
                {
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                    if (val > 0)
                    {
                        SqlCeCommand cmd2 = new SqlCeCommand("UPDATE DYN_composition SET  poste=7 WHERE id=1 AND id_joueur=" + val + "", connev);
                        cmd2.ExecuteNonQuery();
                        cmd2.Dispose();
                    }
                    connev.Close();
                    connev.Dispose();
                }
                catch
                {
                    // ignored
                }

                DecalerRemplacant(i+5);
                RemplirRemplacants();
                VerifierComposition();


            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        /// <summary>
        /// Dropping on the substitute area adds the dragged player to the list with poste 6. Any
        /// slot the player already held is cleared first, as in meneur_Drop.
        /// </summary>
        private void grid2_Drop(object sender, DragEventArgs e)
        {
            IDataObject data = e.Data;
            if (data.GetDataPresent(DataFormats.Text))
            {
                try
                {
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                    ICollectionView myview;
                    JoueursEquipe jcol;
                    myview = CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
                    myview.MoveCurrentToPosition(indexDrag);
                    jcol = (JoueursEquipe)myview.CurrentItem;
                    int myitem = jcol.Id;
                    for (int i = 1; i < Postea.Length; i++)
                    {
                        if (Postea[i] == myitem)
                        {
                            SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_composition SET  poste=7 WHERE id=1 AND id_joueur=" + myitem + "", connev);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                            if (i <= 5)
                            {
                                EnleverJoueur(_images[i]);
                                
                            }
                            else
                            {
                                DecalerRemplacant(i);
                                RemplirRemplacants();

                            }

                        }
                    }
                    // Place 12 is the last one, so when it is empty the list has room. Because
                    // removals shift places left, the loop that follows stops at the first gap by
                    // place 12 at the latest. Example: places 6 to 8 filled puts the player in 9.
                    if (Postea[12] == 0)
                    {
                        bool saved = false;
                        int u = 1;
                        while (!saved)
                        {
                            if (Postea[u + 5] == 0)
                            {
                                Postea[u + 5] = myitem;
                                saved = true;
                            }
                            u++;
                        }
                        SqlCeCommand cmd2 = new SqlCeCommand("UPDATE DYN_composition  SET poste=6 WHERE id_joueur=" + myitem + " AND id_equipe=" + Partie_Memoire.Equipe_id, connev);
                        cmd2.ExecuteNonQuery();
                        cmd2.Dispose();
                    }
                    else
                    {
                        // With seven substitutes already listed, a popup is shown; the player
                        // stays removed from his earlier slot.
                        frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("POPUP_REMP"+femme),Langue.GetStringFromResources("POPUP_ERREUR"));
                    }
                  
                    indexDrag = -1;
                  
                    RemplirRemplacants();
                    VerifierComposition();
                    connev.Close();
                    connev.Dispose();
                }
                catch
                {
                    // ignored
                }
            }
        }
        /// <summary>
        /// Handler with no body, so dragging over the seventh substitute label triggers no preview.
        /// </summary>
        private void remplacant7_DragEnter(object sender, DragEventArgs e)
        {
        }
    }
}

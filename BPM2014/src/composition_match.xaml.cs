/*
 * Shows the match lineup screen for the current team. It keeps the DYN_composition table and an
 * in-memory slot array in step: five starter slots, seven substitute slots, and poste 7 for
 * players who are not selected. The constructor repairs the table and moves injured players out.
 * It then reads the tactic and formation, loads the slots and fills the player grid. Players are
 * dragged from the grid onto a position image or the substitutes area, and clicking a slot clears
 * it. Every change writes the new poste straight to the database and then rechecks the squad
 * quotas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using WELVIVO;
using BPM2014_METIER.Joueurs;
using CONSTANTES.Equipes;
using CONSTANTES.Joueurs;
using Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;
using System.Data;
using BPM2014_METIER.Equipes;
using System.Collections.ObjectModel;

namespace BPM2014
{
    public partial class composition_match : UserControl
    {
        /// <summary>
        /// Lets the row hit-test helpers take GetPosition from either MouseButtonEventArgs or
        /// MouseEventArgs, so both the mouse-down and the mouse-move handlers can use them.
        /// </summary>
        public delegate Point GetPosition(IInputElement element);

        #region propertys

        /// <summary>
        /// One entry per team player, rebuilt by Remplir and bound to dataGrid1; GetCurrentRowIndex
        /// loops over its count, so it must be filled before a drag can start.
        /// </summary>
        public ObservableCollection<JoueursEquipe> _Data { get; set; }

        /// <summary>
        /// The managed team, loaded once in the constructor; its Sexe picks the femme suffix and
        /// its TypeEquipe is passed to each grid entry.
        /// </summary>
        Equipe _me;

        /// <summary>
        /// Position in the grid's default view of the row being dragged, set by StartDrag and read
        /// by the drop handlers; they reset it to -1 after a drop.
        /// </summary>
        public int indexDrag;
        /// <summary>
        /// Mouse position in window coordinates at the left-button press, the origin for the
        /// drag-distance test.
        /// </summary>
        private Point _startPoint;
        /// <summary>
        /// True only while DoDragDrop is running, so mouse moves during a drag do not start a
        /// second one.
        /// </summary>
        private Boolean _isDragging;
        public Boolean IsDragging
        {
            get { return _isDragging; } 
            set { _isDragging = value; } 
        }

        /// <summary>
        /// Position images indexed by slot 1 to 5 with index 0 left null, so an image's Tag can be
        /// used directly as the index here and in Postea.
        /// </summary>
        Image[] _images;
        /// <summary>
        /// Coloured frames behind the position images, indexed the same way as _images; the fill
        /// shows how well the placed player fits that position.
        /// </summary>
        Rectangle[] _rectangles;
        /// <summary>
        /// Substitute name labels indexed 1 to 7; label n shows Postea[5 + n].
        /// </summary>
        TextBlock[] _remplacants;

        /// <summary>
        /// Formation number read from DYN_formation by PositionPions; value 1 moves the interieur
        /// pawn and makes slot 4 use aptitude index 3.
        /// </summary>
        private int _tactique;
        #endregion

        /// <summary>
        /// Player id per slot, 0 meaning empty: indexes 1 to 5 are the starting positions, 6 to 12
        /// the seven substitutes, and index 0 is unused.
        /// </summary>
        private int[] Postea = new int[13];
        /// <summary>
        /// Set on mouse-down only when the press lands on a grid row, so moves that start outside
        /// the rows never begin a drag.
        /// </summary>
        public bool _doDrag = true;
        /// <summary>
        /// Suffix added to resource keys; it becomes "_1" when the team's Sexe is 1, so the
        /// feminine wording of texts and popups is loaded.
        /// </summary>
        private string femme = "";

        //Methods
        #region constructeur

        /// <summary>
        /// This is the composition for matchs
        /// it needed to know formation, players aptitudes, position
        /// </summary>
        public composition_match()
        {
            try
            {
                // The inner try catches database and layout errors, while this outer try also
                // covers grid setup. For example, Substring(0, 3) throws if a translated header is
                // shorter than three characters, which skips everything after it.
                InitializeComponent();
                _me = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false);
                if (_me.Sexe == 1) femme = "_1";

                // The null first entry lines the arrays up with the 1-based slot numbers kept in
                // the controls' Tag values.
                _images = new Image[] { null, meneur, arriere, ailier, interieur, pivot };
                _rectangles = new Rectangle[] { null, rectangle_meneur, rectangle_arriere, rectangle_ailier, rectangle_interieur, rectangle_pivot };
                _remplacants = new TextBlock[] { null, remplacant1, remplacant2, remplacant3, remplacant4, remplacant5, remplacant6, remplacant7 };

                ressource_design.InitialiserDataGrid(dataGrid1);
                dataGrid1.Columns[0].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NOM");
                dataGrid1.Columns[2].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_TAILLE");
                dataGrid1.Columns[1].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_POSTE");
                dataGrid1.Columns[3].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NAT");
                dataGrid1.Columns[4].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_AGE");
                dataGrid1.Columns[5].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NIVEAU");
                // Columns 6 to 8 use the first three letters of their translated label to stay
                // narrow, while the tooltips below give the full text.
                dataGrid1.Columns[6].Header = MemoireLangue.Langue.GetStringFromResources("COMPOSITION_MOR").Substring(0, 3);
                dataGrid1.Columns[7].Header = MemoireLangue.Langue.GetStringFromResources("COMPOSITION_MORAL").Substring(0, 3);
                dataGrid1.Columns[8].Header = MemoireLangue.Langue.GetStringFromResources("FATIGUE").Substring(0, 3);

                // The form, morale and fatigue columns start hidden; button1 swaps them with the
                // age and level columns.
                dataGrid1.Columns[6].Visibility = Visibility.Collapsed;
                dataGrid1.Columns[7].Visibility = Visibility.Collapsed;
                dataGrid1.Columns[8].Visibility = Visibility.Collapsed;

                string[] _toolTip = new string[] { MemoireLangue.Langue.GetStringFromResources("LISTE_NOM"),
                                                   MemoireLangue.Langue.GetStringFromResources("LISTE_POSTE"),
                                                   MemoireLangue.Langue.GetStringFromResources("LISTE_TAILLE"),
                                                   MemoireLangue.Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT"),
                                                   MemoireLangue.Langue.GetStringFromResources("LISTE_AGE"),
                                                   MemoireLangue.Langue.GetStringFromResources("LISTE_NIVEAU"),
                                                   MemoireLangue.Langue.GetStringFromResources("COMPOSITION_MOR"),
                                                   MemoireLangue.Langue.GetStringFromResources("COMPOSITION_MORAL"),
                                                   MemoireLangue.Langue.GetStringFromResources("FATIGUE")};

                ToolTip _tp;
                // Assumes the grid has at least nine columns, matching the nine tooltip texts, one
                // per column in order.
                for (int i = 0; i < 9; i++)
                {
                    _tp = new ToolTip();
                    _tp.Content = _toolTip[i];
                    ToolTipService.SetToolTip(dataGrid1.Columns[i], _tp);
                }

                ressource_design.InitialiserBouton(button1, MemoireLangue.Langue.GetStringFromResources("COMPOSITION_MOR"));
                textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_COMPO");
                textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("TITRE_REMPLACANTS" + femme) + " :";

                ressource_design.InitialiserBouton(button2, MemoireLangue.Langue.GetStringFromResources("ASSISTANT"));

                try
                {
                    SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conne.Open();
                    IDbCommand maCommande = new SqlCeCommand("", conne);

                    // A starting position must hold at most one player. If a position has two or
                    // more rows, every row for that position is deleted and the player is warned,
                    // leaving the slot empty rather than guessing which player to keep.
                    for (int i = 1; i <= 5; i++)
                    {
                        maCommande.Parameters.Clear();
                        AjouterParametre(maCommande, "@poste", i);
                        AjouterParametre(maCommande, "@equipe", Partie_Memoire.Equipe_id);
                        maCommande.CommandText = "SELECT COUNT(*) FROM DYN_composition WHERE id=1 AND poste=@poste AND id_equipe=@equipe";
                        if (Convert.ToInt32(maCommande.ExecuteScalar()) > 1)
                        {
                            Monitoring.Exception(null, "Le jeu a detecté une erreur sur le poste " + i + ", veuillez refaire votre composition");
                            maCommande.CommandText = "DELETE FROM DYN_composition WHERE id=1 AND poste=@poste AND id_equipe=@equipe";
                            maCommande.ExecuteNonQuery();
                        }
                    }

                    // Compares the number of lineup rows with the number of team players; a
                    // difference means some players have no row or have several, and only then is
                    // each player checked.
                    IDbCommand nbp = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_composition WHERE id=1 AND id_equipe=@equipe", conne);
                    AjouterParametre(nbp, "@equipe", Partie_Memoire.Equipe_id);
                    int nbc = Convert.ToInt32(nbp.ExecuteScalar());

                    IDbCommand nbpe = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_joueur WHERE team_id=@equipe", conne);
                    AjouterParametre(nbpe, "@equipe", Partie_Memoire.Equipe_id);
                    int nbje = Convert.ToInt32(nbpe.ExecuteScalar());

                    if (nbc != nbje)
                    {
                        IDbCommand maCommandej2 = new SqlCeCommand("SELECT joueur_id FROM DYN_joueur WHERE team_id=@equipe", conne);
                        AjouterParametre(maCommandej2, "@equipe", Partie_Memoire.Equipe_id);
                        IDataReader rj = maCommandej2.ExecuteReader();
                        while (rj.Read())
                        {
                            // For each player: with no row, one is added at poste 7 (not
                            // selected). With more than one row, every row for that player id is
                            // deleted and a single poste 7 row is added, so each player ends with
                            // exactly one row.
                            int idj = Convert.ToInt32(rj["joueur_id"]);
                            IDbCommand maCommande3 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_composition WHERE id=1 AND id_equipe=@equipe AND id_joueur=@joueur", conne);
                            AjouterParametre(maCommande3, "@equipe", Partie_Memoire.Equipe_id);
                            AjouterParametre(maCommande3, "@joueur", idj);
                            int a = Convert.ToInt32(maCommande3.ExecuteScalar());
                            if (a == 0)
                            {
                                IDbCommand maCommande5 = new SqlCeCommand("INSERT INTO DYN_composition (id,id_joueur, poste,id_equipe) VALUES(1,@joueur, 7,@equipe)", conne);
                                AjouterParametre(maCommande5, "@joueur", idj);
                                AjouterParametre(maCommande5, "@equipe", Partie_Memoire.Equipe_id);
                                maCommande5.ExecuteNonQuery();
                            }
                            else if (a > 1)
                            {
                                IDbCommand maCommande4 = new SqlCeCommand("DELETE FROM DYN_composition WHERE id_joueur=@joueur", conne);
                                AjouterParametre(maCommande4, "@joueur", idj);
                                maCommande4.ExecuteNonQuery();
                                maCommande4.Dispose();
                                IDbCommand maCommande5 = new SqlCeCommand("INSERT INTO DYN_composition (id,id_joueur, poste,id_equipe) VALUES(1,@joueur, 7,@equipe)", conne);
                                AjouterParametre(maCommande5, "@joueur", idj);
                                AjouterParametre(maCommande5, "@equipe", Partie_Memoire.Equipe_id);
                                maCommande5.ExecuteNonQuery();
                            }
                        }
                        rj.Dispose();
                    }

                    // Must run before the slots are read, so an injured player never appears in a
                    // starting or substitute slot.
                    EnleverBlesses(conne);

                    // Rebuilds the assistant menu shown by button2, with one entry that runs
                    // mi_Click.
                    context1.Items.Clear();
                    context1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
                    MenuItem mi4 = new MenuItem();
                    mi4.Header = MemoireLangue.Langue.GetStringFromResources("ASSISTANT_COMPO");
                    mi4.Click += mi_Click;
                    context1.Items.Add(mi4);
                    
                    // Order matters: PositionPions sets _tactique, which MettreJoueur uses for the
                    // frame colours, and Remplir_Compo fills Postea, which Load reads. Remplir
                    // fills the grid that later drags index into.
                    PositionPions(conne);
                    Remplir_Compo(conne);
                    Remplir(conne, Partie_Memoire.Equipe_id);
                    Load();
                    VerifierComposition();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Erreur Chargement compo", ex);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Builds a named parameter through the command's own provider, so every query here passes
        /// team and player ids as parameters rather than in the SQL text.
        /// </summary>
        private static void AjouterParametre(IDbCommand commande, string nom, object valeur)
        {
            IDbDataParameter parametre = commande.CreateParameter();
            parametre.ParameterName = nom;
            parametre.Value = valeur;
            commande.Parameters.Add(parametre);
        }

        /// <summary>
        /// Moves every player in a starting or substitute slot (poste below 7) who has an injury
        /// value above 0 back to poste 7, counting them in k. One popup is shown if at least one
        /// player was moved, not one per player.
        /// </summary>
        private void EnleverBlesses(SqlCeConnection conne)
        {
            try
            {
                int k = 0;
                IDbCommand maCommande = new SqlCeCommand("SELECT id_joueur FROM DYN_composition WHERE id_equipe=@equipe AND id=1 AND poste<7", conne);
                AjouterParametre(maCommande, "@equipe", Partie_Memoire.Equipe_id);
                IDataReader dr = maCommande.ExecuteReader();
                while (dr.Read())
                {
                    int i = Convert.ToInt32(dr["id_joueur"]);
                    if (Joueurs_SVC.RechercherJoueurBlessure(i, false) > 0)
                    {
                        IDbCommand com = new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id_joueur=@joueur AND id_equipe=@equipe AND id=1", conne);
                        AjouterParametre(com, "@joueur", i);
                        AjouterParametre(com, "@equipe", Partie_Memoire.Equipe_id);
                        com.ExecuteNonQuery();
                        com.Dispose();
                        k++;
                    }
                }
                dr.Dispose();
                if (k > 0)
                {
                    // Shown once, after the reader has finished, however many players were moved.
                    frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("POPUP_BLESSE_MOINS" + femme), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));

                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour enlever les blessés,", ex);
            }
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element to the nearest cell or column header.
        /// Clicks on a header or outside any cell do nothing. For a cell it goes on up to its row,
        /// attaches the ContextJoueur menu and records that row's player id in
        /// frmSaisiesBoutons.Joueuri.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            DependencyObject dep = (DependencyObject)e.OriginalSource;

            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            if (dep == null)
                return;

            if (dep is DataGridCell)
            {
                while ((dep != null) && !(dep is DataGridRow))
                {
                    dep = VisualTreeHelper.GetParent(dep);
                }
                DataGridRow row = dep as DataGridRow;
                row.ContextMenu = ContextJoueur;
                frmSaisiesBoutons.Joueuri = (row.Item as JoueursEquipe).Id;
            }
        }
        /// <summary>
        /// Runs the automatic lineup assistant for the team and its championship, then reloads the
        /// formation, the slots and the position images. The grid is not rebuilt, since the player
        /// list is unchanged.
        /// </summary>
        public void mi_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conne.Open();
                tactique_service.Do_compositione(Partie_Memoire.Equipe_id, conne, Equipes_SVC.RechercherChampionnatIdFromEquipe(Partie_Memoire.Equipe_id, false), 0, 0);

                PositionPions(conne);
                Remplir_Compo(conne);
                Load();
                conne.Close();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Erreur Upd compo", ex);
            }
        }

        /// <summary>
        /// Reads the tactic name from DYN_tactique and loads tactiques\&lt;name&gt;.xml. It writes
        /// the team's formation into that file and keeps it in _tactique. The formation read plus
        /// one and then minus one gives back the stored value, so a stored 1 gives _Newfo 1.
        /// </summary>
        private void PositionPions(SqlCeConnection conne)
        {
            try
            {
                IDbCommand tcb = new SqlCeCommand("SELECT nom FROM DYN_tactique WHERE id=1", conne);
                Partie_Memoire.PageXml = Convert.ToString(tcb.ExecuteScalar());
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load("tactiques\\" + Partie_Memoire.PageXml + ".xml");

                IDbCommand cbdd = new SqlCeCommand("SELECT formation FROM DYN_formation WHERE id_equipe=@equipe", conne);
                AjouterParametre(cbdd, "@equipe", Partie_Memoire.Equipe_id);
                int _f = Convert.ToInt32(cbdd.ExecuteScalar()) + 1;

                System.Xml.XPath.XPathNavigator nav;
                nav = doc.CreateNavigator();

                string newv = "//Tactiques[@id='1']";
                System.Xml.XPath.XPathExpression exp;
                exp = nav.Compile(newv);

                System.Xml.XPath.XPathNodeIterator iterator;
                iterator = nav.Select(exp);

                int _Newfo = _f - 1;

                // Inside the first Tactiques node with id 1, moves to its first child and then to
                // the next sibling, overwrites that second child's value with the formation and
                // saves the file. If no such node exists, the file is left untouched.
                if (iterator.Count != 0)
                {
                    iterator.MoveNext();
                    iterator.Current.MoveToFirstChild();
                    iterator.Current.MoveToNext();
                    iterator.Current.SetValue(_Newfo.ToString());
                    doc.Save("tactiques\\" + Partie_Memoire.PageXml + ".xml");
                }
                _tactique = _Newfo;

                // Only formations 0 and 1 move the interieur pawn and its frame; any other value
                // keeps the margins set in the layout.
                switch (_tactique)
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
            catch (Exception ex)
            {
                Monitoring.Exception("Pb pour placer les joueurs", ex);
            }
        }
        /// <summary>
        /// Asks the team service whether the current lineup meets the championship quotas and shows
        /// a red warning text when it does not. Every lineup change ends by calling this.
        /// </summary>
        private void VerifierComposition()
        {
            if (!Equipes_SVC.VerifierQuotasComposition(Partie_Memoire.Equipe_id, 0, Equipes_SVC.RechercherChampionnatIdFromEquipe(Partie_Memoire.Equipe_id, false)))
            {
                textBlock_pb_composition.Visibility = Utils.GetVisibilityFromBool(true);
                textBlock_pb_composition.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
                textBlock_pb_composition.Text = MemoireLangue.Langue.GetStringFromResources("PROBLEME_COMPOSITION" + femme);
            }
            else
            {
                textBlock_pb_composition.Visibility = Utils.GetVisibilityFromBool(false);
            }
        }



        #endregion

        #region load Data

        /// <summary>
        /// Refreshes the five position images from Postea, then the substitute labels. For an empty
        /// slot EnleverJoueur only rechecks the quotas and does not blank the image, so blanking a
        /// freed slot is done in Remplir_Compo.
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
        /// Rebuilds _Data for team idt, one JoueursEquipe per player, and rebinds the grid. The
        /// ItemsSource is cleared first because Items.Clear cannot be used while a source is bound.
        /// </summary>
        public void Remplir(SqlCeConnection conne, int idt)
        {
            dataGrid1.ItemsSource = null;
            dataGrid1.Items.Clear();

            _Data = new System.Collections.ObjectModel.ObservableCollection<JoueursEquipe>();

            try
            {

                List<Joueur> _lstjoueurs = Joueurs_SVC.RechercherJoueursEquipe(idt, false);
                for (int i = 0; i < _lstjoueurs.Count; i++)
                {
                    string poste_ = Joueurs_SVC.GetPosteString(_lstjoueurs[i].Aptitudes);
                    // Form and fatigue both default to 100. If a lookup fails, the values reached
                    // so far are kept, because the inner catch swallows the error.
                    double frmj = 100;
                    double frmt = 100;
                    try
                    {
                        frmj = Forme_SVC.RechercherJoueurForme(_lstjoueurs[i].EtatCivil.IdJoueur, false);
                        IDbCommand maCommande = new SqlCeCommand("SELECT COUNT(*) FROM DYN_joueur_fatigue WHERE id_joueur=@joueur", conne);
                        AjouterParametre(maCommande, "@joueur", _lstjoueurs[i].EtatCivil.IdJoueur);
                        if (Convert.ToInt32(maCommande.ExecuteScalar()) > 0)
                        {
                            IDbCommand maCommande2 = new SqlCeCommand("SELECT SUM(combien) FROM DYN_joueur_fatigue WHERE id_joueur=@joueur", conne);
                            AjouterParametre(maCommande2, "@joueur", _lstjoueurs[i].EtatCivil.IdJoueur);
                            // Fatigue counts only when the player's summed fatigue is above 6. For
                            // example, a sum of 10 gives 90 and a sum of 5 leaves 100.
                            if (Convert.ToInt32(maCommande2.ExecuteScalar()) > 6)
                            {
                                frmt = 100 - (Convert.ToInt32(maCommande2.ExecuteScalar()));
                            }
                            maCommande2.Dispose();
                        }
                        maCommande.Dispose();
                    }
                    catch
                    {
                    }
                     // The last argument is true for every team whose type is not the professional
                     // type.
                     JoueursEquipe _je = new JoueursEquipe(_lstjoueurs[i].EtatCivil.IdJoueur, frmt, frmj, _me.TypeEquipe != Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO);

                    _Data.Add(_je);
                }
                
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                dataGrid1.ItemsSource = _Data;
                dataGrid1.UpdateLayout();
            }
            catch(Exception ex)
            {
                Monitoring.Exception("Remplir composition erreur,",ex);
            }
        }

        private void Remplir_Compo(SqlCeConnection conne)
        {
            try
            {

                // Slots for positions with no row are reset to 0 and their image blanked, so a
                // reload after the assistant matches the saved lineup.
                for (int i = 1; i < 6; i++)
                {
                    // ExecuteScalar returns the first row's id, so a position with several rows
                    // takes whichever row comes first; the constructor removes such duplicates
                    // beforehand.
                    IDbCommand maCommande = new SqlCeCommand("SELECT COUNT(*) FROM DYN_composition WHERE poste=@poste AND id_equipe=@equipe AND id=1", conne);
                    AjouterParametre(maCommande, "@poste", i);
                    AjouterParametre(maCommande, "@equipe", Partie_Memoire.Equipe_id);
                    if (Convert.ToInt32(maCommande.ExecuteScalar()) > 0)
                    {
                        maCommande.CommandText = "SELECT id_joueur FROM DYN_composition WHERE poste=@poste AND id_equipe=@equipe AND id=1";
                        Postea[i] = Convert.ToInt32(maCommande.ExecuteScalar());
                    }
                    else if (Postea[i] > 0)
                    {
                        Postea[i] = 0;
                        _images[i].Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\blanc.bmp");
                        _images[i].Stretch = Stretch.Fill;
                        _images[i].Cursor = Cursors.Arrow;
                        _rectangles[i].Visibility = Visibility.Collapsed;
                        _images[i].ToolTip = null;
                    }
                    maCommande.Dispose();
                }

                // Substitutes are taken in the order the query returns them and placed in slots 6
                // to 12. Above seven, the extras are set back to poste 7. For example, nine poste
                // 6 rows fill slots 6 to 12 and the last two are set to poste 7, while three rows
                // fill slots 6 to 8 and the loop below zeroes 9 to 12.
                int j = 6;

                IDbCommand maCommande2 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_composition WHERE poste=6 AND id_equipe=@equipe AND id=1", conne);
                AjouterParametre(maCommande2, "@equipe", Partie_Memoire.Equipe_id);
                if (Convert.ToInt32(maCommande2.ExecuteScalar()) > 0)
                {
                    maCommande2.CommandText = "SELECT id_joueur FROM DYN_composition WHERE poste=6 AND id_equipe=@equipe AND id=1";
                    IDataReader r = maCommande2.ExecuteReader();
                    while (r.Read())
                    {
                        if (j <= 12)
                        {
                            Postea[j] = Convert.ToInt32(r["id_joueur"]);
                        }
                        else
                        {
                            IDbCommand com = new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id_joueur=@joueur AND id_equipe=@equipe AND id=1", conne);
                            AjouterParametre(com, "@joueur", Convert.ToInt32(r["id_joueur"]));
                            AjouterParametre(com, "@equipe", Partie_Memoire.Equipe_id);
                            com.ExecuteNonQuery();
                            com.Dispose();
                        }
                        j++;
                    }
                    r.Dispose();
                }
                maCommande2.Dispose();
                for (; j <= 12; j++)
                {
                    Postea[j] = 0;
                }

                VerifierComposition();

            }
            catch(Exception ex)
            {
                Monitoring.Exception("Erreur remplir compo", ex);
            }
        }

        /// <summary>
        /// Empty handler; selecting an item changes nothing.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Uses button1.Tag as a two-state toggle. A Tag that converts to 0 shows the form, morale
        /// and fatigue columns and hides age and level, then sets Tag to 1. Any other value
        /// restores the first layout and sets Tag to 0, and the caption changes each time.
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
                button1.Content = MemoireLangue.Langue.GetStringFromResources("COMPOSITION_CARAC");

            }
            else
            {
                dataGrid1.Columns[6].Visibility = Visibility.Collapsed;
                dataGrid1.Columns[7].Visibility = Visibility.Collapsed;
                dataGrid1.Columns[8].Visibility = Visibility.Collapsed;
                dataGrid1.Columns[4].Visibility = Visibility.Visible;
                dataGrid1.Columns[5].Visibility = Visibility.Visible;
                button1.Tag = 0;
                button1.Content = MemoireLangue.Langue.GetStringFromResources("COMPOSITION_MOR");
            }
        }

        /// <summary>
        /// Attaches context1 to button2 and opens it just below a strip 14 pixels wide and one
        /// pixel shorter than the button, placed from the button's screen origin, with no extra
        /// offset.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            button2.ContextMenu = context1;
            ContextMenuService.SetPlacement(button2.ContextMenu, PlacementMode.Bottom);
            Point _p = button2.PointToScreen(new Point(0, 0));
            ContextMenuService.SetPlacementRectangle(button2.ContextMenu, new Rect(_p.X, _p.Y, 14, button2.ActualHeight - 1));
            ContextMenuService.SetHorizontalOffset(button2.ContextMenu, 0);
            ContextMenuService.SetVerticalOffset(button2.ContextMenu, 0);
            context1.IsOpen = true;
        }

        #region souris et drag
        /// <summary>
        /// Records whether the press landed on a grid row. A press outside every row, or a hit test
        /// that throws, sets _doDrag to false, and the start point is only kept for a press on a
        /// row.
        /// </summary>
        private void dataGrid1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int index = -1;
            _doDrag = false;
            try
            {
                index = GetCurrentRowIndex(e.GetPosition);
                _doDrag = index >= 0;
            }
            catch
            {
                index = -1;
                _doDrag = false;
            }
            if (index >= 0)
            {
                _startPoint = e.GetPosition(null);
            }
        }

        private void dataGrid1_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Starts a drag only while the left button is held, no drag is running and the press
            // began on a row. The pointer must also have moved past the system minimum distance on
            // either axis.
            if (e.LeftButton == MouseButtonState.Pressed && !IsDragging && _doDrag)
            {  // Get the current mouse position
                Point mousePos = e.GetPosition(null);
                Vector diff = mousePos - _startPoint;
                // Test for the minimum horizontal drag distance
                if ((Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance) || (Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance))
                {
                    StartDrag(e);
                }
            }
        }

        /// <summary>
        /// Stores the row under the pointer at the moment the drag threshold is crossed in
        /// indexDrag, which the drop handlers read instead of the data object. DoDragDrop blocks
        /// until the drop ends, so IsDragging stays true while those handlers run.
        /// </summary>
        private void StartDrag(MouseEventArgs e)
        {
            try
            {
                IsDragging = true;
                indexDrag = GetCurrentRowIndex(e.GetPosition);
                Point position = e.GetPosition(null);

                DataObject dragData = new DataObject(DataFormats.Text.ToString(), indexDrag);
                // Initialize the drag & drop operation
                DragDrop.DoDragDrop(dataGrid1, dragData, DragDropEffects.Move);
                IsDragging = false;
            }
            catch
            {
                IsDragging = false;
            }
        }

        #region DragDrop Helper Methods
        /// <summary>
        /// Returns the index of the first row whose bounds contain the pointer, or -1. Rows that
        /// have no generated container are skipped, as is every row while the grid is still
        /// generating containers.
        /// </summary>
        private int GetCurrentRowIndex(GetPosition pos)
        {
            int curIndex = -1;
            for (int i = 0; i < _Data.Count; i++)
            {
                DataGridRow itm = GetRowItem(i);
                if (itm != null && GetMouseTargetRow(itm, pos))
                {
                    curIndex = i;
                    break;
                }
            }
            return curIndex;
        }

        /// <summary>
        /// The pointer position is taken relative to the row itself, so it can be tested against
        /// the row's own descendant bounds without converting coordinates.
        /// </summary>
        private bool GetMouseTargetRow(Visual theTarget, GetPosition position)
        {
            Rect rect = VisualTreeHelper.GetDescendantBounds(theTarget);
            Point point = position((IInputElement)theTarget);
            return rect.Contains(point);
        }

        private DataGridRow GetRowItem(int index)
        {
            if (dataGrid1.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
            {
                return null;
            }
            return dataGrid1.ItemContainerGenerator.ContainerFromIndex(index) as DataGridRow;
        }

        #endregion

        #endregion

        #region drag & drop

        /// <summary>
        /// Previews the dragged player on the hovered position: the photo, and a frame coloured by
        /// his aptitude for that slot. With formation 1, slot 4 uses aptitude index 3. If anything
        /// fails, for instance indexDrag is -1 so the current item is null, the slot's real
        /// occupant or an empty slot is shown again.
        /// </summary>
        private void meneur_DragEnter(object sender, DragEventArgs e)
        {
            Image i = (Image)sender;
            int a = Convert.ToInt32(i.Tag);
            try
            {
                ICollectionView cv = CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
                cv.MoveCurrentToPosition(indexDrag);
                JoueursEquipe rowView = (JoueursEquipe)cv.CurrentItem;
                int n = rowView.Id;
                i.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(rowView.Joueur.EtatCivil.IdJoueur));

                i.Stretch = Stretch.UniformToFill;
                _rectangles[Convert.ToInt32(i.Tag)].Visibility = Visibility.Visible;

                int _poste = Convert.ToInt32(i.Tag);
                if (_poste == 4 && _tactique == 1) _poste = 3;
                _rectangles[Convert.ToInt32(i.Tag)].Fill = Utils.CouleurFromPoste(rowView.Joueur.Aptitudes.Poste[_poste]);
            }
            catch
            {
                if (Postea[a] > 0)
                {
                    MettreJoueur(i);
                }
                else
                {
                    EnleverJoueur(i);
                }
            }
        }


        /// <summary>
        /// Undoes the DragEnter preview by redrawing the slot from Postea, since no drop took
        /// place.
        /// </summary>
        private void meneur_DragLeave(object sender, DragEventArgs e)
        {
            Image i = (Image)sender;
            int a = Convert.ToInt32(i.Tag);
            try
            {
                if (Postea[a] > 0)
                {
                    MettreJoueur(i);
                }
                else
                {
                    EnleverJoueur(i);
                }
            }
            catch { }
        }

        private void meneur_DragOver(object sender, DragEventArgs e)
        {
            //Se declenche jusqu'au relachement
        }
        /// <summary>
        /// Places the dragged player in the target position slot (the image's Tag). An injured
        /// player is refused: the slot is cleared through EnleverJoueur and a popup is shown.
        /// Errors are swallowed, so a failed drop leaves whatever state was reached.
        /// </summary>
        private void meneur_Drop(object sender, DragEventArgs e)
        {

            IDataObject iData = e.Data;
            if (iData.GetDataPresent(DataFormats.Text))
            {
                try
                {
                    Image i = (Image)sender;

                    SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conne.Open();
                    ICollectionView cv = CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
                    cv.MoveCurrentToPosition(indexDrag);
                    JoueursEquipe rowView = (JoueursEquipe)cv.CurrentItem;

                    int n = rowView.Id;

                    if (Joueurs_SVC.RechercherJoueurBlessure(n, false) == 0)
                    {
                        // Takes the player out of any slot he already holds. A starter slot is
                        // cleared through EnleverJoueur, which also zeroes it. A substitute slot
                        // closes its gap. For example, dragging the slot 1 player onto slot 5
                        // blanks slot 1 first.
                        for (int k = 1; k < Postea.Length; k++)
                        {
                            if (Postea[k] == n)
                            {
                                IDbCommand maCommande = new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id=1 AND id_joueur=@joueur", conne);
                                AjouterParametre(maCommande, "@joueur", n);
                                maCommande.ExecuteNonQuery();
                                maCommande.Dispose();
                                if (k <= 5)
                                {
                                    EnleverJoueur(_images[k]);
                                }
                                else
                                {
                                    DecalerRemplacant(k);
                                    RemplirRemplacants();
                                }                                
                            }
                        }

                        // The player already in the target slot is set to poste 7 in the database
                        // only. He was a starter, so no substitute list needs updating.
                        if (Postea[Convert.ToInt32(i.Tag)] > 0)
                        {
                            IDbCommand maCommande3 = new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id=1 AND id_joueur=@joueur", conne);
                            AjouterParametre(maCommande3, "@joueur", Postea[Convert.ToInt32(i.Tag)]);
                            maCommande3.ExecuteNonQuery();
                            maCommande3.Dispose();
                        }
                        Postea[Convert.ToInt32(i.Tag)] = n;
                        MettreJoueur(i);

                        // Only this update filters on the team, and it writes the slot number as
                        // the player's new poste.
                        IDbCommand maCommande2 = new SqlCeCommand("UPDATE DYN_composition  SET poste=@poste WHERE id_joueur=@joueur AND id_equipe=@equipe", conne);
                        AjouterParametre(maCommande2, "@poste", Convert.ToInt32(i.Tag));
                        AjouterParametre(maCommande2, "@joueur", n);
                        AjouterParametre(maCommande2, "@equipe", Partie_Memoire.Equipe_id);
                        maCommande2.ExecuteNonQuery();
                        maCommande2.Dispose();
                    }
                    else
                    {
                        EnleverJoueur(i);
                        frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("POPUP_BLESSE" + femme), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                    }

                    indexDrag = -1;

                    VerifierComposition();
                    conne.Close();
                    conne.Dispose();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A right click on a position image clears that slot.
        /// </summary>
        private void arriere_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Image i = (Image)sender;
                EnleverJoueur(i);
            }
            catch { }
        }
        /// <summary>
        /// A left click on a position image also clears that slot.
        /// </summary>
        private void arriere_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Image i = (Image)sender;
                EnleverJoueur(i);
            }
            catch { }
        }
        /// <summary>
        /// Clears one slot through its own connection. If the slot holds a player, he is set to
        /// poste 7 and the slot becomes 0; for slots 1 to 5 the image is also blanked and its frame
        /// hidden. The quota check runs even when the slot was already empty.
        /// </summary>
        private void EnleverJoueur(Image i)
        {
            try
            {
                SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conne.Open();
                int a = Convert.ToInt32(i.Tag);

                if (Postea[a] > 0)
                {
                    IDbCommand maCommande = new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id=1 AND id_joueur=@joueur", conne);
                    AjouterParametre(maCommande, "@joueur", Postea[a]);
                    maCommande.ExecuteNonQuery();
                    maCommande.Dispose();

                    if (a <= 5)
                    {
                        i.Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\blanc.bmp");
                        i.Stretch = Stretch.Fill;
                        i.Cursor = Cursors.Arrow;
                        _rectangles[Convert.ToInt32(i.Tag)].Visibility = Visibility.Collapsed;
                        i.ToolTip = null;
                    }
                    Postea[a] = 0;
                }
                VerifierComposition();
                conne.Close();
                conne.Dispose();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        /// <summary>
        /// Draws the player held in the image's slot: photo, hand cursor, name tooltip and a frame
        /// coloured by his aptitude for that position. It expects the slot to be filled, which
        /// every caller checks first.
        /// </summary>
        private void MettreJoueur(Image i)
        {
            Joueur _j = Joueurs_SVC.RechercherJoueurParId(Postea[Convert.ToInt32(i.Tag)], false);

            i.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(_j.EtatCivil.IdJoueur));
            i.Stretch = Stretch.UniformToFill;
            i.Cursor = Cursors.Hand;
            _rectangles[Convert.ToInt32(i.Tag)].Visibility = Visibility.Visible;
            int _poste = Convert.ToInt32(i.Tag);
            if (_poste == 4 && _tactique == 1) _poste = 3;
            _rectangles[Convert.ToInt32(i.Tag)].Fill = Utils.CouleurFromPoste(_j.Aptitudes.Poste[_poste]);
            ToolTip _tp = new ToolTip();
            _tp.Content = _j.EtatCivil.NomComplet;
            ToolTipService.SetToolTip(i, _tp);
        }
        #endregion

        #region Remplacants

        #region Methods

        /// <summary>
        /// Closes the gap at slot i by moving every later entry one place to the left and emptying
        /// slot 12. For example, substitutes A, B, C, D in slots 6 to 9 with i = 7 become A, C, D
        /// in 6 to 8. It changes Postea only, not the database.
        /// </summary>
        private void DecalerRemplacant(int i)
        {
            for (int n = i; n < Postea.Length - 1; n++)
            {
                Postea[n] = Postea[n + 1];
            }
            Postea[Postea.Length - 1] = 0;
        }

        /// <summary>
        /// Label n shows the substitute in Postea[5 + n] and is hidden when that slot is empty, so
        /// after DecalerRemplacant the visible labels are always the first ones.
        /// </summary>
        private void RemplirRemplacants()
        {
            for (int i = 1; i < 8; i++)
            {
                if (Postea[5 + i] > 0)
                {
                    _remplacants[i].Visibility = Visibility.Visible;
                    Joueur _j = Joueurs_SVC.RechercherJoueurParId(Postea[5 + i], false);
                    _remplacants[i].Text = _j.EtatCivil.NomComplet;
                }
                else
                {
                    _remplacants[i].Visibility = Visibility.Collapsed;
                }
            }
        }

        #endregion

        /// <summary>
        /// Left click on a substitute label: its Tag 1 to 7 maps to slot Tag + 5. That player is
        /// set to poste 7, the later substitutes move up and the quotas are rechecked. The shift
        /// happens even if the database update failed.
        /// </summary>
        private void remplacant1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock t = (TextBlock)sender;
                int a = Convert.ToInt32(t.Tag);
                int n = Postea[a + 5];
                try
                {
                    SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conne.Open();
                    if (n > 0)
                    {
                        IDbCommand maCommande = new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id=1 AND id_joueur=@joueur", conne);
                        AjouterParametre(maCommande, "@joueur", n);
                        maCommande.ExecuteNonQuery();
                        maCommande.Dispose();
                    }
                    conne.Close();
                    conne.Dispose();
                }
                catch
                {
                }

                DecalerRemplacant(a + 5);
                RemplirRemplacants();
                VerifierComposition();
               
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

        }
        /// <summary>
        /// Right click on a substitute label does the same as a left click: the player is removed
        /// from the bench and the later substitutes move up.
        /// </summary>
        private void remplacant1_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock t = (TextBlock)sender;
                int a = Convert.ToInt32(t.Tag);
                int n = Postea[a + 5];
                try
                {
                    SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conne.Open();
                    if (n > 0)
                    {
                        IDbCommand maCommande = new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id=1 AND id_joueur=@joueur", conne);
                        AjouterParametre(maCommande, "@joueur", n);
                        maCommande.ExecuteNonQuery();
                        maCommande.Dispose();
                    }
                    conne.Close();
                    conne.Dispose();
                }
                catch
                {
                }

                DecalerRemplacant(a + 5);
                RemplirRemplacants();
                VerifierComposition();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

        }


        /// <summary>
        /// Adds the dragged player to the substitutes. He is first removed from any slot he holds,
        /// so a substitute dragged again on a full bench frees slot 12 and is added back at the
        /// end. An injured player is refused with a popup, and so is any player when all seven
        /// substitute slots are taken.
        /// </summary>
        private void grid2_Drop(object sender, DragEventArgs e)
        {
            IDataObject iData = e.Data;
            if (iData.GetDataPresent(DataFormats.Text))
            {
                try
                {
                    SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conne.Open();
                    ICollectionView cv = CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
                    cv.MoveCurrentToPosition(indexDrag);
                    JoueursEquipe rowView = (JoueursEquipe)cv.CurrentItem;

                    int n = rowView.Id;

                    if (Joueurs_SVC.RechercherJoueurBlessure(n, false) == 0)
                    {
                        for (int k = 1; k < Postea.Length; k++)
                        {
                            if (Postea[k] == n)
                            {
                                IDbCommand maCommande = new SqlCeCommand("UPDATE DYN_composition SET poste=7 WHERE id=1 AND id_joueur=@joueur", conne);
                                AjouterParametre(maCommande, "@joueur", n);
                                maCommande.ExecuteNonQuery();
                                maCommande.Dispose();
                                if (k <= 5)
                                {
                                    EnleverJoueur(_images[k]);
                                }
                                else
                                {
                                    DecalerRemplacant(k);
                                    RemplirRemplacants();
                                }
                            }
                        }
                        // Slot 12 being empty guarantees that the search below finds a free slot
                        // by slot 12 at the latest. The player takes the first empty slot from 6
                        // upward, so with slots 6 to 8 filled he goes into slot 9.
                        if (Postea[12] == 0)
                        {
                            bool _b = false;
                            int i = 1;
                            while (!_b)
                            {
                                if (Postea[i + 5] == 0)
                                {
                                    Postea[i + 5] = n;
                                    _b = true;
                                }
                                i++;
                            }
                            IDbCommand maCommande2 = new SqlCeCommand("UPDATE DYN_composition  SET poste=6 WHERE id_joueur=@joueur AND id_equipe=@equipe", conne);
                            AjouterParametre(maCommande2, "@joueur", n);
                            AjouterParametre(maCommande2, "@equipe", Partie_Memoire.Equipe_id);
                            maCommande2.ExecuteNonQuery();
                            maCommande2.Dispose();
                        }
                        else
                        {
                            frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("POPUP_REMP" + femme), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                        }
                    }
                    else
                    {
                        RemplirRemplacants();
                        frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("POPUP_BLESSE" + femme), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                    }
                    indexDrag = -1;
                    RemplirRemplacants();
                    VerifierComposition();
                    conne.Close();
                    conne.Dispose();
                }
                catch { }
            }

        }

        /// <summary>
        /// Empty handler; entering the last substitute label during a drag does nothing.
        /// </summary>
        private void remplacant7_DragEnter(object sender, DragEventArgs e)
        {
        }



        #endregion
    }
}

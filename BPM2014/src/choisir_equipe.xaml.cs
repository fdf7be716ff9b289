/*
 * Builds the new-game screen, where the player enters a coach's identity, picks a country, a
 * league and a team through chained combo boxes, and ticks the leagues to be played in a tree of
 * checkboxes. The constructor fills the combo boxes from the DYN_ tables. When it is given a team
 * id, it looks up that team's league and country so they can be preselected and locked. The
 * country, league and team handlers each empty the combo boxes below them and refill them, keeping
 * int arrays that map a combo index to a database id. On validation the form is copied into
 * fields, any running database correction thread is awaited, and
 * NouvellePartie_SVC.ValiderLeChoixDeLEquipe runs on a background thread while the UI thread pumps
 * events and cycles a progress bar.
 */
using WELVIVO;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.PaysMetier;
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlServerCe;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Transverse.Helper;
using System.Threading;
using System.Reflection;
using BPM2014.Comparaisons;
using BPM2014.SVC;
using System.Data;
using BPM2014.SVC.PaysSVC;
using BPM2014.SVC.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour choisir_equipe.xaml
    /// </summary>
    public partial class choisir_equipe : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Id of the team currently picked in comboBox_equipe; 0 means no team. It is reset to 0
        /// whenever the country or league changes, and valider_choix_equipe refuses the form while
        /// it is 0.
        /// </summary>
        public int equipeid = 0;
        /// <summary>
        /// Maps each index of comboBox_nationalite to a DYN_pays id. It is filled in the same
        /// nom_pays order as the combo's strings, so index i of both arrays describes the same
        /// country.
        /// </summary>
        public int[] Corres;
        /// <summary>
        /// Id of the country last picked in comboBox_pays, used to mark that country's leagues as
        /// played.
        /// </summary>
        public int PaysId;
        /// <summary>
        /// Maps each comboBox_pays index to a DYN_pays id, but holds only countries that have at
        /// least one league, so its indexes differ from those of Corres.
        /// </summary>
        public List<int> CorrespondanceIdPays = new List<int>();
        /// <summary>
        /// Starts at 0 and is written only when tab 2 is entered. After the first visit it holds 2,
        /// so tabControl1_SelectionChanged does not rebuild the tree again on later visits.
        /// </summary>
        int FormerIndex;

        // Thread qui sert à valider le choix de l'équipe
        // il faut valider les infos sur le nouveau coach, l'equipe, etc..
        Thread _threadChoixEquipe;

        // liste des pays
        List<Pays> _listePays;

        // Notre liste de checkbox pour les champions jouables
        public List<CheckBox> _ListeCheckbox;

        // La liste de correspondance id / checkbot pour validation
        public int[] CorrespondanceIdEquipe;
        /// <summary>
        /// Maps each comboBox_champ index to a league id. It is re-created, sized by a COUNT query,
        /// every time a country is picked.
        /// </summary>
        public int[] CorrespondanceIdChampionnat;

        /// <summary>
        /// Country id of the team passed to the constructor, or 0 when no team is locked. It
        /// selects and disables the matching comboBox_pays entry.
        /// </summary>
        private int _pays_id = 0;
        /// <summary>
        /// League id of the locked team, read in the constructor. comboBox_champ_SelectionChanged
        /// also overwrites it with the league the player picks. comboBox_pays_SelectionChanged
        /// compares against it to preselect a league.
        /// </summary>
        private int _championnat_id = 0;
        /// <summary>
        /// Team id given to the constructor; a value above 0 locks country, league and team to that
        /// team's values.
        /// </summary>
        private int _equipebloquee = 0;

        /// <summary>
        /// League loaded through Championnats_SVC.RechercherChampionnatParId.
        /// getTreeViewChampionnat uses it to pre-check and disable checkboxes. It is set in the
        /// constructor for a locked team and again each time a league is picked.
        /// </summary>
        private Championnat _championnatChoisi;

        /// <summary>
        ///  Fonction initiale pour charger les équipes ou les championnats
        ///  Soit le remplissage normal du page choix equipe
        ///  Soit le remplissage de l'equipe à l'adresse equipeid, on enleve donc les boutons de choix des équipes
        /// </summary>
        /// <param name="equipeid"></param>
        public choisir_equipe(int equipeid)
        {
            InitializeComponent();
            // Stored before the database block below, which uses it to find the locked team's
            // league and country.
            _equipebloquee = equipeid;

            textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("NEW_CHOOSE_TEAM");

            // The validate image acts as a button: a mouse press on it starts
            // valider_choix_equipe.
            image_valider.MouseDown += valider_choix_equipe;


            ressource_design.InitialiserTabControl(tabControl1, new string[] { MemoireLangue.Langue.GetStringFromResources("BOUTON_LIEN_MANAGER"), MemoireLangue.Langue.GetStringFromResources("BOUTON_LIEN_EQUIPE"), MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_CHAMP") }, new string[] { MemoireLangue.Langue.GetStringFromResources("CHOISIR_EQUIPE_TAB3"), MemoireLangue.Langue.GetStringFromResources("CHOISIR_EQUIPE_TAB0"), MemoireLangue.Langue.GetStringFromResources("CHOISIR_EQUIPE_TAB1") });

            label_nom.Text = MemoireLangue.Langue.GetStringFromResources("NOM_NEW_COACH") + " :";
            label_prenom.Text = MemoireLangue.Langue.GetStringFromResources("PRENOM_NEW_COACH") + " :";
            label_date_naissance.Text = MemoireLangue.Langue.GetStringFromResources("DATE_NAISSANCE_NEW_COACH") + " :";
            label_nationalite.Text = MemoireLangue.Langue.GetStringFromResources("NATIONALITE_NEW_COACH") + " :";
            label_pays.Text = MemoireLangue.Langue.GetStringFromResources("PAYS_MENU") + " :";
            label_championnat.Text = MemoireLangue.Langue.GetStringFromResources("CHAMPIONNAT_CREER") + " :";
            label_equipe.Text = MemoireLangue.Langue.GetStringFromResources("EQUIPE_CREER_LABEL") + " :";

            ressource_design.InitialiserBouton(button2, MemoireLangue.Langue.GetStringFromResources("SUIVANT"));
            ressource_design.InitialiserBouton(button1, MemoireLangue.Langue.GetStringFromResources("SUIVANT"));

            // le label avec la note
            label3.Text = MemoireLangue.Langue.GetStringFromResources("NOUVEAU_COACH_NOTE");
            
            // On cache d'abord les infos d'Ã©quipe
            grid3.Visibility = Visibility.Hidden;

            // on popul les comboboxs
            // Remplir combobox jours
            string[] contenu = new string[31];
            // Days 1 to 31 are offered for every month. Impossible dates such as 31 February are
            // rejected later, when valider_choix_equipe builds a DateTime.
            for (int i = 1; i < 32; i++)
            {
                contenu[i - 1] = i.ToString();
            }
            ressource_design.InitialiserComboBox(comboBox_jour_naissance, contenu);

            // Remplir combobox mois
            contenu = new string[12];
            for (int i = 1; i < 13; i++)
            {
                contenu[i - 1] = i.ToString();
            }
            ressource_design.InitialiserComboBox(comboBox_mois_naissance, contenu);

            // Remplir combobox annees
            contenu = new string[80];
            // Years run downward from 2000: index 0 holds "2000" and index 79 holds "1921" (2000 -
            // 79).
            for (int i = 0, j = 2000; i < 80; i++)
            {
                contenu[i] = (j - i).ToString();
            }

            ressource_design.InitialiserComboBox(comboBox_annee_naissance, contenu);

            label4.Text = MemoireLangue.Langue.GetStringFromResources("CHOISIR_EQUIPE_C");

            // On remplie le combobox pays, selon les pays disponibles en base
            try
            {
                // A single connection serves all constructor queries. If any step throws, the
                // remaining setup is skipped and the exception is only logged.
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                // _listePays must be loaded before RemplirTreeView is called, because that method
                // reads it.
                _listePays = Pays_SVC.GetTousLesPays(connev);

                // On remplit le TreeView qui servira aussi à choisir les championnats jouables
                RemplirTreeView(connev);
                               
                // For a locked team, its league id is read first, then that league's country id.
                // If no row exists, ExecuteScalar returns null and Convert.ToInt32 turns it into
                // 0. The tree was already built above, before _championnatChoisi is set here, so
                // its checkboxes are not locked until the tree is rebuilt.
                if (_equipebloquee > 0)
                {
                    IDbCommand cmde = new SqlCeCommand("SELECT championnat_id FROM DYN_equipe WHERE id_equipe=" + _equipebloquee, connev);
                    _championnat_id = Convert.ToInt32(cmde.ExecuteScalar());
                    cmde = new SqlCeCommand("SELECT championnat_pays FROM DYN_Championnat WHERE id=" + _championnat_id, connev);
                    _pays_id = Convert.ToInt32(cmde.ExecuteScalar());
                    cmde.Dispose();
                    _championnatChoisi = Championnats_SVC.RechercherChampionnatParId(_championnat_id, true);
                }

                // On Remplit le combobox des nationalitÃ©s
                string Commande = "SELECT abreviation,id FROM DYN_pays ORDER BY nom_pays ASC";
                // This COUNT sizes the nationality arrays before the reader fills them.
                // Convert.ToInt16 throws an OverflowException for counts above 32767.
                SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_pays", connev);
                int taille_tableau = Convert.ToInt16(cmd.ExecuteScalar());
                IDbCommand cmd2 = new SqlCeCommand(Commande, connev);
                IDataReader reader = cmd2.ExecuteReader();
                String[] pays = new String[taille_tableau];
                Corres = new int[taille_tableau];

                int i2 = 0;
                while (reader.Read())
                {

                    // The displayed text is the localized "NATION_" + abbreviation, and Corres[i2]
                    // keeps the matching id at the same index.
                    pays[i2] = MemoireLangue.Langue.GetStringFromResources("NATION_" + reader.GetString(0));
                    Corres[i2] = Convert.ToInt32(reader["id"]);
                    i2++;
                }
                reader.Dispose();
                ressource_design.InitialiserComboBox(comboBox_nationalite, pays);

                // Cas particuler, il faut retirer les pays qui n'ont pas de championnats jouables
                // On fait d'abord le comptage des pays, on réinitiliase le tableau à la bonne dimension
                int taille_pays = 0;
                // First pass over the countries: it counts those with at least one league, which
                // gives the size of the pays array for the second pass.
                int id_pays = 0;
                cmd2 = new SqlCeCommand("SELECT id,abreviation FROM DYN_pays ORDER BY nom_pays ASC", connev);
                reader = cmd2.ExecuteReader();
                while (reader.Read())
                {
                    id_pays = reader.GetInt32(0);

                    // One COUNT query is run per country row to test whether that country has
                    // leagues.
                    IDbCommand cmd3 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_championnat WHERE championnat_pays=" + id_pays, connev);
                    int nbChamps = Convert.ToInt16(cmd3.ExecuteScalar());

                    if (nbChamps > 0)
                    {
                        taille_pays++;
                    }
                }
                reader.Dispose();

                // pays is re-created at the filtered size. The second pass must keep exactly the
                // countries the first pass counted, because its writes go through i2 into this
                // array.
                pays = new String[taille_pays];
                i2 = 0;
                int id_pays2 = 0;
                int iChampPaysSelect = -1;
                // cmd2 is executed again, so the second pass reads the same ordered country rows.
                reader = cmd2.ExecuteReader();

                while (reader.Read())
                {
                    id_pays2 = reader.GetInt32(0);

                    IDbCommand cmd3 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_championnat WHERE championnat_pays=" + id_pays2, connev);
                    int nbChamps2 = Convert.ToInt32(cmd3.ExecuteScalar());

                    if (nbChamps2 > 0)
                    {
                        // On set le nom officiel du pays
                        SqlCeCommand cmd4 = new SqlCeCommand("UPDATE DYN_pays SET nom_pays=@nom_pays WHERE id=" + id_pays2, connev);
                        // The localized "PAYS_" + abbreviation is written back into
                        // DYN_pays.nom_pays. A null resource becomes an empty string, so the
                        // parameter never carries null.
                        cmd4.Parameters.AddWithValue("@nom_pays", MemoireLangue.Langue.GetStringFromResources("PAYS_" + reader.GetString(1)) ?? string.Empty);
                        cmd4.ExecuteNonQuery();
                        pays[i2] = MemoireLangue.Langue.GetStringFromResources("PAYS_" + reader.GetString(1));
                        // Records the combo index of the locked team's country. iChampPaysSelect
                        // stays -1 unless a country id equals _pays_id.
                        if (_pays_id == id_pays2)
                        {
                            iChampPaysSelect = i2;
                        }
                        // Appended in step with pays[i2], so CorrespondanceIdPays[k] is the id of
                        // the k-th displayed country.
                        CorrespondanceIdPays.Add(Convert.ToInt32(reader["id"]));
                        i2++;
                    }
                }
                reader.Dispose();

                // The league and team combos start empty. They are filled by the country and
                // league selection handlers.
                ressource_design.InitialiserComboBox(comboBox_pays, pays);
                ressource_design.InitialiserComboBox(comboBox_champ, new string[0]);
                ressource_design.InitialiserComboBox(comboBox_equipe, new string[0]);

                if (iChampPaysSelect > -1)
                {
                    // Preselects the locked team's country and disables the combo, so the player
                    // cannot change it.
                    comboBox_pays.SelectedIndex = iChampPaysSelect;
                    comboBox_pays.IsEnabled = false;
                }

                // On met Ã  jour le taux d'utilisation des championnats, pour que le taux soit correctement sauvegardÃ© en base
                // Force le taux d'utilisation des equipes à 1 et des championnats à 0
                IDbCommand cmd6 = new SqlCeCommand("UPDATE DYN_equipe SET joue=1", connev);
                // Every team is marked as played and every league as not played.
                // comboBox_pays_SelectionChanged later sets joue=1 on the chosen country's
                // leagues.
                cmd6.ExecuteNonQuery();
                cmd6.Dispose();

                IDbCommand cmd7 = new SqlCeCommand("UPDATE DYN_championnat SET joue=0", connev);
                cmd7.ExecuteNonQuery();
                cmd7.Dispose();

                connev.Close();
                connev.Dispose();

            } catch (Exception e)
            {
                // Any failure in the setup above ends up here and is logged, leaving the screen
                // partly filled.
                Transverse.Helper.Monitoring.Exception("Probleme choisir equipe", e);
            }
        }


        /// <summary>
        /// Remplir le TreeView avec un appel au services
        /// Remplir la liste grâce à la liste des pays chargée
        /// Le TreeView est accompagné d'une checkbox qui authorise la sélection et la saisie
        /// </summary>
        private void RemplirTreeView(SqlCeConnection connev)
        {
            // Rebuilds the whole tree from scratch. Checkbox states from an earlier build are
            // lost; only the locks derived from _championnatChoisi are restored.
            try
            {
                // On clear le treeview d'abord
                treeView1.Items.Clear();

                // On clear la liste des checkboxs
                _ListeCheckbox = new List<CheckBox>();

                // With a null country list the tree stays empty and _ListeCheckbox holds no
                // checkboxes, so validation reports no leagues.
                if (_listePays != null)
                {
                    // On trie les pays par nom, asc
                    _listePays.Sort(ComparaisonPays.TrierPaysParNomAsc);

                    // for each pays
                    foreach (Pays PaysCourant in _listePays)
                    {
                        // On recherche ses championnats via le service DAO
                        List<Championnat> liste_championnat = Championnats_SVC.RechercherChampionnatParPays(PaysCourant.id, connev);

                        // A country without leagues gets no node at all.
                        if (liste_championnat.Count > 0)
                        {
                            // création du TreeViewItem Pays
                            TreeViewItem tvPays = getTreeViewPays(PaysCourant);

                            #region ajouter ses enfants au treeview pays. les championnats

                            // On trie les championnats par division ASC
                            liste_championnat.Sort(ComparaisonChampionnats.TrierParDivisionAsc);

                            // Leagues are added in ascending Division order, so _ListeCheckbox
                            // follows that order within each country.
                            for (int j = 0; j < liste_championnat.Count; j++)
                            {
                                TreeViewItem tvChamp = getTreeViewChampionnat(liste_championnat[j]);

                                // on ajoute chaque championnat au pays
                                tvPays.Items.Add(tvChamp);

                            }
                            // Country nodes open expanded, so their league checkboxes are visible
                            // at once.
                            tvPays.IsExpanded = true;

                            #endregion

                            // on ajoute en enfant du treeview principal si il y a des enfants, i.e. des championnats
                            if (tvPays.Items.Count > 0) { treeView1.Items.Add(tvPays); }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception with the control's type and the current method name.
                Transverse.Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Créer un composant treeviewitem avec tout ce qu'il faut pour représenter le pays dans le treeview
        /// </summary>
        /// <param name="_pays"></param>
        /// <returns></returns>
        private TreeViewItem getTreeViewPays(Pays _pays)
        {
            TreeViewItem pays_vptree = new TreeViewItem();

            // Border around the flag and name. Its Tag keeps the initial background brush.
            Border bor = new Border();
            bor.BorderBrush = Utils.BrushFromColor(Colors.Transparent);
            bor.Background = Utils.BrushFromColor(Colors.Transparent);
            bor.BorderThickness = new Thickness(1);
            bor.Margin = new Thickness(2);
            bor.Padding = new Thickness(2);
            bor.Tag = bor.Background;


            StackPanel _stpane = new StackPanel();
            _stpane.Orientation = Orientation.Horizontal;

            // If loading the flag fails, the error is swallowed and the node shows the country
            // name alone.
            try
            {
                // drapeau
                Image _imgDrapeau = new Image();
                _imgDrapeau.Height = 20;
                _imgDrapeau.Width = 20;
                // Pays_SVC.GetDrapeauLink turns the country abbreviation into a string that
                // Utils.GetImageSourceFromString loads as the 20×20 flag.
                _imgDrapeau.Source = (ImageSource)Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_pays.Abrev));
                _stpane.Children.Add(_imgDrapeau);
            }
            catch { }


            // Overriding the control and highlight brushes with Transparent inside the item's
            // style removes WPF's selection highlight from the node.
            Style _styl = new Style();
            _styl.Resources.Add(SystemColors.ControlBrushKey, System.Windows.Media.Brushes.Transparent);
            _styl.Resources.Add(System.Windows.SystemColors.HighlightBrushKey, System.Windows.Media.Brushes.Transparent);

            // label du pays
            TextBlock _lbl = new TextBlock();
            _lbl.Text = _pays.NomPays;
            _lbl.Padding = new Thickness(5, 3, 0, 0);
            _lbl.FontWeight = FontWeights.Normal;
            _stpane.Children.Add(_lbl);

            // border du pays
            bor.Child = _stpane;

            pays_vptree.Header = bor;
            pays_vptree.Style = _styl;


            return pays_vptree;
        }
        /// <summary>
        /// Créer un composant treeviewitem avec la checkbox du championnat
        /// </summary>
        /// <param name="_champ"></param>
        /// <returns></returns>
        private TreeViewItem getTreeViewChampionnat(Championnat _champ)
        {
            // Builds a league node whose header holds a checkbox for that league.
            TreeViewItem champ_vptree = new TreeViewItem();

            Border bor = new Border();
            bor.BorderBrush = Utils.BrushFromColor(Colors.Transparent);
            bor.Background = Utils.BrushFromColor(Colors.Transparent);
            bor.BorderThickness = new Thickness(1);
            bor.Margin = new Thickness(2);
            bor.Padding = new Thickness(2);
            bor.Tag = bor.Background;


            StackPanel _stpane = new StackPanel();
            _stpane.Orientation = Orientation.Horizontal;

            // If anything in this block throws (for example, a missing "StyleCheckBox" resource),
            // the checkbox is neither shown nor added to _ListeCheckbox. That league is then left
            // out of validation.
            try
            {
                // label du championnat
                CheckBox cb_champ = new CheckBox();
                // The Championnat stored in Tag is read back by cb_Checked and
                // valider_choix_equipe.
                cb_champ.Tag = _champ;
                // One handler serves both Checked and Unchecked and branches on IsChecked.
                cb_champ.Checked += new System.Windows.RoutedEventHandler(cb_Checked);
                cb_champ.Unchecked += cb_Checked;
                cb_champ.Style = (System.Windows.Style)(this.FindResource("StyleCheckBox"));
                cb_champ.Content = _champ.NomChampionnat;

                // Checkboxes are pre-checked and disabled only when a league has been chosen.
                if (_championnatChoisi != null)
                {
                    //On coche et on bloque la division choisie
                    if (_champ.id == _championnatChoisi.id)
                    {
                        // The chosen league itself is ticked and locked.
                        cb_champ.IsEnabled = false;
                        cb_champ.IsChecked = true;
                    }
                    // et on check et on bloque toutes les divisions du dessous (en ne cochant QUE celles situées au dessous, pas les cousines)
                    else if (_champ.championnats_pays == _championnatChoisi.championnats_pays && _champ.Division < _championnatChoisi.Division)
                    {
                        // Leagues of the same country with a lower Division value are also locked.
                        // For example, if division 3 is chosen, divisions 1 and 2 are ticked and
                        // disabled.
                        cb_champ.IsEnabled = false;
                        cb_champ.IsChecked = true;
                    }

                    // Si l'équipe est amateur: plus que ses divisions cousines inf, on cochecoche et on bloque les divisions professionnelles correspondante
                    // relié à la division sup max associée (pas forcément la plus haute division)
                    else if (!_championnatChoisi.IsChampionnatPro && _champ.championnats_pays == _championnatChoisi.championnats_pays && (_championnatChoisi.IdChampionnatPro == 0 || _champ.Division <= Championnats_SVC.RechercherChampionnatParId(_championnatChoisi.IdChampionnatPro, true).Division)) 
                    {
                        // Reached when the chosen league is not professional: leagues of the same
                        // country are locked if the chosen league has no IdChampionnatPro (0), or
                        // if their Division is at most that of the league with that id. For
                        // example, a pro league of division 4 locks divisions 1 to 4. The pro
                        // league is fetched once per checkbox built.
                        cb_champ.IsEnabled = false;
                        cb_champ.IsChecked = true;
                    }
                }

                // _ListeCheckbox follows tree order: countries by name, then leagues by ascending
                // division.
                _ListeCheckbox.Add(cb_champ);
                _stpane.Children.Add(cb_champ);
            }
            catch { }


            Style _styl = new Style();
            _styl.Resources.Add(SystemColors.ControlBrushKey, System.Windows.Media.Brushes.Transparent);
            _styl.Resources.Add(System.Windows.SystemColors.HighlightBrushKey, System.Windows.Media.Brushes.Transparent);

            // border du championnat
            bor.Child = _stpane;

            champ_vptree.Header = bor;
            champ_vptree.Style = _styl;


            return champ_vptree;
        }

        /// <summary>
        /// Évènement sur la checkbox du treeview
        /// Coche les divisions du dessous du même pays, ou décoche celles du dessus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cb_Checked(object sender, RoutedEventArgs e)
        {
            // Runs for both checking and unchecking a league checkbox, whether the player clicked
            // it or code changed it.
            CheckBox cb = (CheckBox)sender;
            // Tag was set to the league in getTreeViewChampionnat.
            Championnat cc = (Championnat)cb.Tag;

            if (cc != null)
            {
                if (cb.IsChecked.Value)
                {
                    // This branch opens its own connection via
                    // Connexion_Bdd.Provisoire("BM_Database") rather than ConnexionString. The
                    // checking itself is done through _ListeCheckbox.
                    SqlCeConnection bdd = new SqlCeConnection(Connexion_Bdd.Provisoire("BM_Database"));
                    bdd.Open();
                    List<Championnat> liste_championnats = Championnats_SVC.RechercherChampionnatParPays(cc.championnats_pays, bdd);
                    liste_championnats.Sort(ComparaisonChampionnats.TrierParDivisionAsc);

                    // On check les checkbox des divisions du dessous (en Asc, c'est en dessous)
                    // donc elles seront dans la boucle for avant la division de reference
                    for (int c = 0; c < _ListeCheckbox.Count; c++)
                    {
                        Championnat champ_actuel = (Championnat)_ListeCheckbox[c].Tag;
                        // Checking a division ticks the same country's lower Division values. For
                        // example, checking 3 ticks 1 and 2. Each box that changes raises this
                        // handler again, and a box already ticked raises no Checked event, so the
                        // cascade stops.
                        if (champ_actuel.championnats_pays == cc.championnats_pays && champ_actuel.Division < cc.Division)
                        {
                            _ListeCheckbox[c].IsChecked = true;
                        }
                    }

                    bdd.Close();
                }
                else
                {
                    SqlCeConnection bdd = new SqlCeConnection(Connexion_Bdd.Provisoire("BM_Database"));
                    bdd.Open();
                    List<Championnat> liste_championnats = Championnats_SVC.RechercherChampionnatParPays(cc.championnats_pays, bdd);
                    liste_championnats.Sort(ComparaisonChampionnats.TrierParDivisionAsc);

                    // On décoche les checkbox des divisions du dessus du même pays
                    for (int c = 0; c < _ListeCheckbox.Count; c++)
                    {
                        Championnat champ_actuel = (Championnat)_ListeCheckbox[c].Tag;
                        // Unchecking a division clears the same country's higher Division values.
                        // For example, unchecking 2 clears 3, 4 and so on. Setting IsChecked also
                        // works on disabled boxes.
                        if (champ_actuel.championnats_pays == cc.championnats_pays && champ_actuel.Division > cc.Division)
                        {
                            _ListeCheckbox[c].IsChecked = false;
                        }
                    }

                    bdd.Close();
                }
            }
        }
        void Data_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }
        /// <summary>
        /// Remplir les infos de l'équipe choisie
        /// </summary>
        /// <param name="connev"></param>
        private void RemplirInfosEquipe(SqlCeConnection connev)
        {
            // Fills the details panel for equipeid, which the caller must set first.
            try
            {
                // Shows the panel that the country and league handlers hide.
                grid3.Visibility = Visibility.Visible;

                textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("EQUIPE_NOM_COMPLET") + " :";
                textBlock4.Text = MemoireLangue.Langue.GetStringFromResources("FINANCE_COURBE") + " :";
                textBlock5.Text = MemoireLangue.Langue.GetStringFromResources("REUNION_PREVISION_MS") + " :";
                textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("EQUIPE_BASE_FAN") + " :";
                textBlock3.Text = MemoireLangue.Langue.GetStringFromResources("EQUIPE_DETAIL_PRESIDENT") + " :";

                // On cherche les infos en bdd
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_equipe WHERE id_equipe=" + equipeid, connev);
                // Reads the team's row. If no row matches, the loop does not run and the texts
                // from an earlier team stay on screen.
                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    textBlock8.Text = Convert.ToString(reader["nom_equipe"]);
                    try
                    {
                        // If the president column cannot be read, "/" is shown instead.
                        textBlock9.Text = Convert.ToString(reader["president"]);
                    } catch
                    {
                        textBlock9.Text = "/";
                    }



                    // logo
                    try
                    {
                        // On recupere le nom du fichier de manière sécurisée
                        // Ça évite les erreurs avec le /bin/debug de fin de chemin
                        string racine = Path.GetFullPath("images");
                        // Builds the logo path from the full path of "images" under the working
                        // directory. For example, abrev_logo "ABC" gives
                        // …\images\logos\Clubs\ABC.jpg.
                        string end = "\\logos\\Clubs\\" + Convert.ToString(reader["abrev_logo"]) + ".jpg";

                        // When the file is missing or loading throws, the logo is hidden rather
                        // than left showing the previous team's logo.
                        if (File.Exists(racine + end))
                        {
                            BitmapImage logo_image_to_load = new BitmapImage();
                            logo_image_to_load.BeginInit();
                            logo_image_to_load.UriSource = new Uri(racine + end, UriKind.Absolute);
                            logo_image_to_load.EndInit();
                            image_logo.Source = new BitmapImage(new Uri(racine + end, UriKind.Absolute));
                            image_logo.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            image_logo.Visibility = Visibility.Hidden;
                        }
                    }
                    catch
                    {
                        image_logo.Visibility = Visibility.Hidden;
                    }

                    // technique ou pro
                    int type = Convert.ToInt32(reader["type"]);

                    // Type 0 shows the budget, payroll, fan base and player count rows; any other
                    // type hides them.
                    if (type == 0)
                    {
                        textBlock4.Visibility = Visibility.Visible;
                        textBlock5.Visibility = Visibility.Visible;
                        textBlock6.Visibility = Visibility.Visible;
                        textBlock7.Visibility = Visibility.Visible;
                        textBlock10.Visibility = Visibility.Visible;
                        textBlock11.Visibility = Visibility.Visible;
                        textBlock12.Visibility = Visibility.Visible;
                        textBlock13.Visibility = Visibility.Visible;

                        // Budget and payroll are read as Int64, formatted with Utils.Pointf and
                        // followed by the currency abbreviation from Calculs.
                        textBlock10.Text = Utils.Pointf(Convert.ToInt64(reader["budget"])) + " " + Calculs.DeviseStrAbrev();
                        textBlock11.Text = Utils.Pointf(Convert.ToInt64(reader["masse_salariale"])) +" " + Calculs.DeviseStrAbrev();
                        textBlock12.Text = Convert.ToString(reader["supporter"]);

                        // A fan count of 0 is shown as "/".
                        if (Convert.ToInt32(reader["supporter"]) == 0)
                        {
                            textBlock12.Text = "/";
                        }

                        // The player count is taken from DYN_joueur rows whose team_id is this
                        // team.
                        IDbCommand cmd2 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_joueur WHERE team_id=" + equipeid, connev);
                        textBlock13.Text = Convert.ToString(cmd2.ExecuteScalar());
                        cmd2.Dispose();

                        string track = "";

                        IDbCommand cmd3 = new SqlCeCommand("SELECT sexe FROM DYN_championnat WHERE id=" +
                                                           Convert.ToInt32(reader["championnat_id"]), connev);
                        // A league sexe of 1 switches the label to resource key
                        // "EQUIPE_NB_JOUEURS_1"; other values keep "EQUIPE_NB_JOUEURS".
                        int sx = Convert.ToInt32(cmd3.ExecuteScalar());
                        if (sx == 1)
                        {
                            track = "_1";
                        }

                        textBlock7.Text = MemoireLangue.Langue.GetStringFromResources("EQUIPE_NB_JOUEURS" + track) + " :";
                    }
                    else
                    {
                        textBlock4.Visibility = Visibility.Hidden;
                        textBlock5.Visibility = Visibility.Hidden;
                        textBlock6.Visibility = Visibility.Hidden;
                        textBlock7.Visibility = Visibility.Hidden;
                        textBlock10.Visibility = Visibility.Hidden;
                        textBlock11.Visibility = Visibility.Hidden;
                        textBlock12.Visibility = Visibility.Hidden;
                        textBlock13.Visibility = Visibility.Hidden;
                    }
                }
                reader.Dispose();
                cmd.Dispose();
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme remplirInfosEquipe, choisir_equipe, ", e); }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Moves to the second tab (index 1).
            tabControl1.SelectedIndex = 1;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Moves to the third tab (index 2), which holds the league tree.
            tabControl1.SelectedIndex = 2;
        }

        // Choix d'un pays
        private void comboBox_pays_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var index = comboBox_pays.SelectedIndex;
            // The index is -1 when the combo is cleared or has no selection, and nothing happens
            // then.
            if (index >= 0)
            {
                try
                {
                    SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();

                    // Turns the combo index into a country id through the filtered list built in
                    // the constructor.
                    int id_pays = CorrespondanceIdPays[index];

                    // A new country invalidates any team and league picked before, so both combos
                    // are emptied and the details panel is hidden.
                    equipeid = 0;
                    grid3.Visibility = Visibility.Hidden;
                    ressource_design.InitialiserComboBox(comboBox_equipe, new string[0]);

                    ressource_design.InitialiserComboBox(comboBox_champ, new string[0]);
                    PaysId = id_pays;


                    // On cherche les championnats correspondants
                    IDbCommand cmd2 = new SqlCeCommand("SELECT * FROM DYN_championnat WHERE championnat_pays=" + id_pays + "", conn);
                    IDataReader reader3 = cmd2.ExecuteReader();


                    IDbCommand cmd3 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_championnat WHERE championnat_pays=" + id_pays + "", conn);
                    // The COUNT sizes both the league names and CorrespondanceIdChampionnat. It
                    // runs with the same WHERE clause as the reader, so both cover the same rows.
                    int taille_tableau = Convert.ToInt16(cmd3.ExecuteScalar());


                    CorrespondanceIdChampionnat = new int[taille_tableau];

                    // Every league is reset, then only the selected country's leagues are set to played.
                    IDbCommand cmd5 = new SqlCeCommand("UPDATE DYN_championnat SET joue=0", conn);
                    cmd5.ExecuteNonQuery();
                    cmd5.Dispose();
                    cmd2 = new SqlCeCommand("UPDATE DYN_championnat SET joue=1 WHERE championnat_pays=" + PaysId, conn);
                    cmd2.ExecuteNonQuery();
                    cmd2.Dispose();

                    // On met Ã  jour le taux d'utilisation des championnats

                    string[] champs = new string[taille_tableau];


                    int i4 = 0;
                    int iChampSelected = -1;
                    while (reader3.Read())
                    {
                        if (Convert.ToInt32(reader3["id"]) == _championnat_id)
                        {
                            iChampSelected = i4;
                        }

                        // The league name is read by position from SELECT *, so this depends on
                        // the fifth column of DYN_championnat.
                        champs[i4] = reader3.GetString(4);
                        CorrespondanceIdChampionnat[i4] = Convert.ToInt32(reader3["id"]);
                        i4++;
                    }

                    reader3.Dispose();

                    // champs and CorrespondanceIdChampionnat share indexes in reader order; the
                    // query has no ORDER BY.
                    ressource_design.InitialiserComboBox(comboBox_champ, champs);

                    if (iChampSelected > -1)
                    {
                        // Preselects the league found above and disables the combo.
                        comboBox_champ.SelectedIndex = iChampSelected;
                        comboBox_champ.IsEnabled = false;
                    }

                    conn.Close();
                    conn.Dispose();
                } catch (Exception ed)
                {
                    Transverse.Helper.Monitoring.Exception("choisir equipe", ed);
                }
            }
        }

        // Choix d'un championnat
        private void comboBox_champ_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Does nothing while the combo has no selection, for example right after it is
                // emptied.
                if (comboBox_champ.SelectedIndex > -1)
                {
                    SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();

                    // Turns the combo index into a league id and remembers it in _championnat_id.
                    int id_champ = CorrespondanceIdChampionnat[comboBox_champ.SelectedIndex];
                    _championnat_id = id_champ;
                    // A new league invalidates the team picked before, so it is reset and the team
                    // combo is emptied.
                    equipeid = 0;
                    grid3.Visibility = Visibility.Hidden;
                    ressource_design.InitialiserComboBox(comboBox_equipe, new string[0]);

                    // On cherche les équipes correspondants
                    IDbCommand cmd2 = new SqlCeCommand("SELECT nom_equipe, id_equipe FROM DYN_equipe WHERE championnat_id=" + id_champ + " ORDER BY nom_equipe ASC", conn);
                    // Teams are listed by name. The COUNT below uses the same filter, so the
                    // arrays match the reader's rows.
                    IDataReader reader = cmd2.ExecuteReader();

                    IDbCommand cmd3 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_equipe WHERE championnat_id=" + id_champ + "", conn);
                    int taille_tableau = Convert.ToInt16(cmd3.ExecuteScalar());

                    string[] equipes = new string[taille_tableau];
                    CorrespondanceIdEquipe = new int[taille_tableau];

                    int i4 = 0;
                    int iEquipeSelected = -1;
                    while (reader.Read())
                    {
                        equipes[i4] = reader.GetString(0);

                        // Remembers the index of the locked team, if it is in this league.
                        if (_equipebloquee == reader.GetInt32(1))
                        {
                            iEquipeSelected = i4;
                        }

                        CorrespondanceIdEquipe[i4] = reader.GetInt32(1);
                        i4++;
                    }
                    reader.Dispose();
                    
                    ressource_design.InitialiserComboBox(comboBox_equipe, equipes);

                    if (iEquipeSelected > -1)
                    {
                        // Preselects the locked team and disables the combo.
                        comboBox_equipe.SelectedIndex = iEquipeSelected;
                        comboBox_equipe.IsEnabled = false;
                    }



                    // Loads the chosen league, which the next tree rebuild uses to lock
                    // checkboxes.
                    _championnatChoisi = Championnats_SVC.RechercherChampionnatParId(id_champ, true);

                    conn.Close();
                    conn.Dispose();
                }
            }
            catch  (Exception ex) 
            {
                Transverse.Helper.Monitoring.Exception(ex, "choisir_equipe > combobox_champ_selectionChanged");
            }
        }

        // Choix d'une équipe
        private void comboBox_equipe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (comboBox_equipe.SelectedIndex > -1)
                {
                    SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();

                    // Turns the combo index into the team id that validation will use.
                    equipeid = CorrespondanceIdEquipe[comboBox_equipe.SelectedIndex];

                    // The tree is rebuilt before the details so that its locked checkboxes follow
                    // the league just chosen.
                    RemplirTreeView(conn);
                    RemplirInfosEquipe(conn);

                    conn.Close();
                    conn.Dispose();
                }
            } catch (Exception ex) 
            {
                Transverse.Helper.Monitoring.Exception(ex, "choisir_equipe > comboBox_equipe_SelectionChanged");
            }
        }

        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rebuilds the tree when tab 2 is entered, guarded by FormerIndex.
            if (tabControl1.SelectedIndex == 2 && FormerIndex != tabControl1.SelectedIndex)
            {
                try
                {
                    SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();
                    RemplirTreeView(conn);


                    conn.Close();
                } catch (Exception ee)
                {
                    Transverse.Helper.Monitoring.Exception("tab1 selected choisir equipe", ee);
                }

                FormerIndex = tabControl1.SelectedIndex;
            }
        }

        // id equipe choisie
        int id_equipe_choisie = 0;
        /// <summary>
        /// These values, with id_equipe_choisie, are written by valider_choix_equipe on the UI
        /// thread before the worker starts. routineChoixEquipe reads these fields, since WPF
        /// controls may not be accessed from another thread.
        /// </summary>
        string nom_coach = "";
        string prenom_coach = "";
        int jour_naissance = 0;
        int mois_naissance = 0;
        int annee_naissance = 0;
        /// <summary>
        /// Nationality is stored as a DYN_pays id taken from Corres, not as a combo index.
        /// </summary>
        int nationalite_coach = 0;

        // Liste de bool sur les championnats cochés ou non, pour affichage en fonction du niveau des divisions / championnats
        List<Tuple<int, bool>> _listeCheckBoxUtilisable;

        // Vrai si la validation de l'équipe a échoué sur le thread
        volatile bool _echecChoixEquipe = false;


        /// <summary>
        /// Routine amenant à la validation du choix de l'équipe avec les attributs de classe liée
        /// Remplissage des infos du joueurs, de l'equipe, de l'importation du calendrier bdd, de la plupart des infos du manager, dans les tables contenant le suffixe CPY
        /// </summary>
        private void routineChoixEquipe()
        {
            try
            {
                // Passes the snapshot fields, the start year frmSaisiesBoutons.AnneeDebut and the
                // (league id, checked) pairs to the service, which does the actual saving.
                NouvellePartie_SVC.ValiderLeChoixDeLEquipe(nom_coach, prenom_coach, jour_naissance, mois_naissance, annee_naissance, id_equipe_choisie, frmSaisiesBoutons.AnneeDebut, nationalite_coach, _listeCheckBoxUtilisable);
            } catch  (Exception ex) 
            {
                Transverse.Helper.Monitoring.Exception(ex, "choisir_equipe > " + MethodBase.GetCurrentMethod());
                // Sets the volatile flag that the UI thread reads after the worker ends; on
                // failure it keeps the game screen from opening.
                _echecChoixEquipe = true;
            }
        }

        /// <summary>
        /// Validation du choix de l'équipe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void valider_choix_equipe(object sender, System.EventArgs e)
        {
            ProgressBar _prb = new ProgressBar();
            _prb.Visibility = Visibility.Visible;
            _prb.Minimum = 0;

            // Snapshot of the form, taken on the UI thread.
            id_equipe_choisie = equipeid;
            nom_coach = textBox_nom.Text;
            prenom_coach = textBox_prenom.Text;
            // Reset to 0 so that an unselected combo leaves 0, which the DateTime test below
            // rejects.
            jour_naissance = 0;
            mois_naissance = 0;
            annee_naissance = 0;
            nationalite_coach = 0;
            if (comboBox_nationalite.SelectedIndex > -1)
            {
                // The selected nationality index is turned into a country id through Corres.
                nationalite_coach = Corres[comboBox_nationalite.SelectedIndex];
            }

            // On recupere les données de checkbox sur les championnats utilisables
            _listeCheckBoxUtilisable = new List<Tuple<int, bool>>();
            // One (league id, checked) pair is added per checkbox, in _ListeCheckbox order.
            for (int c = 0; c < _ListeCheckbox.Count; c++)
            {
                _listeCheckBoxUtilisable.Add(new Tuple<int, bool>(((Championnat)_ListeCheckbox[c].Tag).id, _ListeCheckbox[c].IsChecked.Value));
            }

            if (comboBox_jour_naissance.SelectedIndex > -1)
            {
                // The day, month and year are parsed from each combo's Text, which holds the
                // chosen number.
                jour_naissance = Convert.ToInt32(comboBox_jour_naissance.Text);
            }
            if (comboBox_mois_naissance.SelectedIndex > -1)
            {
                mois_naissance = Convert.ToInt32(comboBox_mois_naissance.Text);
            }
            if (comboBox_annee_naissance.SelectedIndex > -1)
            {
                annee_naissance = Convert.ToInt32(comboBox_annee_naissance.Text);
            }

            // Building a DateTime throws on a 0 field or an impossible date. For example,
            // 31/2/1980 or year 0 sets continuer to false.
            bool continuer = true;
            try
            {
                // On test sur une date fictive pour savoir si la date est valide
                DateTime dateTest = new DateTime(annee_naissance, mois_naissance, jour_naissance);
            }
            catch { continuer = false; }

            // Requires a team, a non-empty last and first name, a valid date and a nationality.
            // Otherwise the error popup at the end is shown.
            if (id_equipe_choisie > 0 && nom_coach.Length > 0 && prenom_coach.Length > 0 && continuer != false && nom_coach != null && prenom_coach != null && comboBox_nationalite.SelectedIndex > -1)
            {

                // compte combien de checkbox sont cochées
                int compteChampionnatsUtilisables = 0;
                // Counts the ticked leagues. A failure while counting is logged and leaves
                // whatever count was reached.
                try
                {
                    for (int c = 0; c < _ListeCheckbox.Count; c++)
                    {
                        if (_ListeCheckbox[c].IsChecked.Value)
                        {
                            compteChampionnatsUtilisables++;
                        }
                    }
                }
                catch (Exception ex) { Transverse.Helper.Monitoring.Exception("Probleme pour compter les championnats jouables", ex); }

                // si on a 5 championnats cochés ou plus
                if (compteChampionnatsUtilisables >= 5)
                {
                    // With 5 or more ticked leagues a warning popup is shown. Only an explicit
                    // false answer cancels; a null answer lets validation go on.
                    bool? bl = frmSaisiesBoutons.Afficher_pop_up(0, MemoireLangue.Langue.GetStringFromResources("NEW_PARTIE_AVERTISSEMENT"), MemoireLangue.Langue.GetStringFromResources("POPUP_INFO"));
                    if (bl.HasValue && !bl.Value)
                    {
                        continuer = false;
                    }
                }

                // Either the date test failed earlier or the player declined the warning when this
                // is false.
                if (continuer)
                {

                    // DoEvents lets the screen repaint, then the main grid is disabled to block
                    // further input while work runs.
                    _prb.Visibility = Visibility.Visible;
                    frmSaisiesBoutons.DoEvents();
                    frmSaisiesBoutons._This.EnableGridPrincipale(false);
                    try
                    {
                        // On wait le thread de correction de bdd, si bien sûr il tourne encore
                        while (new_partie._threadCorrectionBdd != null && new_partie._threadCorrectionBdd.IsAlive)
                        {
                            // The bar's Value wraps to 0 when it reaches Maximum, so the bar keeps
                            // cycling for as long as the wait lasts.
                            if (_prb.Value == _prb.Maximum) { _prb.Value = 0; }
                            _prb.Value += 1;

                            frmSaisiesBoutons.DoEvents();
                            Thread.Sleep(0);
                        }

                        // Clearing the reference means a later validation does not wait on that
                        // thread again.
                        new_partie._threadCorrectionBdd = null;
                        // A larger Maximum makes the bar fill more slowly during the longer
                        // validation wait.
                        _prb.Maximum = 10000;

                        // On valide le choix de l'équipe = requêtes + maj
                        _echecChoixEquipe = false;
                        // The flag is reset before each run, and the work goes to a background
                        // thread so it does not keep the process alive on exit.
                        _threadChoixEquipe = new Thread(routineChoixEquipe);
                        _threadChoixEquipe.Priority = ThreadPriority.AboveNormal;
                        _threadChoixEquipe.Name = "Thread validation partie";
                        _threadChoixEquipe.IsBackground = true;
                        _threadChoixEquipe.Start();

                        // The UI thread polls IsAlive while pumping events with DoEvents.
                        // Thread.Sleep(0) gives up the rest of its time slice between polls.
                        while (_threadChoixEquipe != null && _threadChoixEquipe.IsAlive)
                        {
                            if (_prb.Value == _prb.Maximum) { _prb.Value = 0; }
                            _prb.Value += 1;

                            frmSaisiesBoutons.DoEvents();
                            Thread.Sleep(0);
                        }

                        _threadChoixEquipe = null;

                        // The main grid is enabled again whether the worker succeeded or failed.
                        frmSaisiesBoutons._This.EnableGridPrincipale(true);
                        // The game screen opens after the thread ends only if routineChoixEquipe
                        // did not log an exception.
                        if (!_echecChoixEquipe)
                        {
                            frmSaisiesBoutons._This.change_design_to_game(true);
                        }
                    }
                    catch (Exception ddd) { Transverse.Helper.Monitoring.Exception("Validation profil", ddd); }

                }
            }
            else
            {
                // Missing or invalid input ends here with an error popup, and nothing is saved.
                _prb.Visibility = Visibility.Hidden;
                frmSaisiesBoutons.DoEvents();
                frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("POPUP_CHAMP_VIDE"), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
            }
        }


    }
}

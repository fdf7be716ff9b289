/*
 * Drives the new-game screen: it proposes a free save name, shows each country's championships as
 * checkboxes filtered by the chosen sex, and on validation copies the template databases into the
 * save folder and builds the game. The constructor and the sex combo box both call
 * RemplirTreeView, which rebuilds _ListeCheckbox; cb_Checked keeps one country's divisions
 * consistent, and image_valider_MouseDown reads that list. Validation copies the checkbox states,
 * sex, name and delete-players choice into fields before starting routineCreationPartie on a
 * background thread. The UI thread then keeps pumping messages and moving the progress bar until
 * that thread ends.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Input;

using BPM2014.SVC.Equipes;
using BPM2014.SVC;
using BPM2014.Comparaisons;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.PaysSVC;
using Transverse.Helper;
using System.IO;
using System.Threading;

using BPM2014_METIER.Championnats;
using BPM2014_METIER.PaysMetier;
using BPM2014_METIER.Joueurs;

using WELVIVO;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for new_partie.xaml
    /// </summary>
    public partial class new_partie : UserControl
    {
        private string nomPartie = "";
        /// <summary>
        /// Result of the last validation: 0 after a successful copy and creation, 1 when the name
        /// or type is missing or the save file already exists, and incremented when a copy fails.
        /// </summary>
        public int Erreur;
        //******************
        //** Liste Pays   **
        //*******************
        private List<Pays> _listePays;

        //******************
        //** Liste Facette**
        //******************
        private List<CheckBox> _ListeCheckbox;

        //**********
        //**Thread**
        //**********
        public static Thread _threadCreationObj = null;
        public static Thread _threadCorrectionBdd = null;
        private Thread _threadCreationPartie = null;

        /// <summary>
        /// sexe, nomPartie and deletePlayers are copied from the controls before the creation
        /// thread starts, so that thread reads plain fields.
        /// </summary>
        private int sexe;
        private bool deletePlayers;
        /// <summary>
        /// Snapshot of the tree's checkboxes as (championship id, checked) pairs, taken on the UI
        /// thread so the background creation thread never touches WPF controls.
        /// </summary>
        private List<Tuple<int, bool>> _listeCheckBoxUtilisable;

        public new_partie()
        {
            this.InitializeComponent();
            this.textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("NEW_PARTIE_TITRE");
            this.label_nouvelle_partie.Text = MemoireLangue.Langue.GetStringFromResources("NOM_NEW_PARTIE") + " :";
            this.type_new_partie.Text = MemoireLangue.Langue.GetStringFromResources("TYPE_NEW_PARTIE") + " :";
            this.label4.Text = MemoireLangue.Langue.GetStringFromResources("NEW_PARTIE_SUPPR");
            this.type_sexe.Text = MemoireLangue.Langue.GetStringFromResources("TYPE_SEXE") + " :";
            ressource_design.InitialiserProgressBar(this.progressBar1);
            this.textBlock_defaut.Text = MemoireLangue.Langue.GetStringFromResources("CREER_PARTIE_SUPPRIMER_JOUEURS") + " :";
            ressource_design.InitialiserCheckBox(this.checkBox_defaut, "");
            string[] tableau1 = new string[2];
            for (int i = 0; i < 2; i++)
            {
                tableau1[i] = MemoireLangue.Langue.GetStringFromResources("TYPE_PARTIE_" + i.ToString());
            }
            ressource_design.InitialiserComboBox(this.comboBox1, tableau1);
            ressource_design.InitialiserComboBox(this.comboBox_sexe, new string[] { MemoireLangue.Langue.GetStringFromResources("MALE_TEAM"), MemoireLangue.Langue.GetStringFromResources("FEMALE_TEAM") });
            // Index 0 makes the tree list championships whose Sexe is 0 by default.
            this.comboBox_sexe.SelectedIndex = 0;
            //------------------
            //-- création du répertoire
            //------------------
            if (!Directory.Exists(Connexion_Bdd.DossierSauvegarde))
            {
                // The save folder must exist before Directory.GetFiles below, which throws on a
                // missing directory.
                Directory.CreateDirectory(Connexion_Bdd.DossierSauvegarde);
            }

            //---------------
            //Recherche du numéro de la partie
            //---------------
            String[] Liste = Directory.GetFiles(Connexion_Bdd.DossierSauvegarde, "*.sdf");
            int Nb = Liste.Length;
            // Finds the smallest n, starting at 1, for which no .sdf file in the save folder ends
            // with n padded to three digits. For example, with Career_001.sdf and Career_002.sdf
            // present, n=1 and n=2 match and the search stops at 3. With no files, the inner loop
            // never runs and n stays 1.
            int n = 1;
            int val = 0;
            while (val == 0)
            {
                //------------------
                //Recherche à tester 
                String rechapart2 = "";
                int presence = 0;
                for (int i = 0; i < Nb; i++)
                {
                    // Once one file has matched this n, the remaining files are not tested.
                    if (presence == 0)
                    {
                        // Padding to three digits: 7 gives 007, 42 gives 042, and 100 or more is
                        // used as is.
                        if (n < 10)
                        {
                            rechapart2 = "00" + n + ".sdf$";
                        }
                        else
                        {
                            if (n < 100)
                            {
                                rechapart2 = "0" + n + ".sdf$";
                            }
                            else
                            {
                                rechapart2 = n + ".sdf$";
                            }
                        }
                        Regex reg = new Regex(rechapart2);
                        if (reg.IsMatch(Liste[i]))
                        {
                            presence = 1;
                        }
                    }
                }
                if (presence == 0)
                { val = 1; }
                else
                {
                    n++;
                }
            }
            //------------
            // Génération du nom de la sauvegarde
            String ajout = "";
            // Uses the same padding as the search, so the proposed name fits the pattern just
            // tested; e.g. n=3 gives Career_003.
            if (n < 10)
            {
                ajout = "00";
            }
            else
            {
                if (n < 100)
                {
                    ajout = "0";
                }
                else
                {
                    ajout = "";
                }
            }

            // création du nom de la save
            String nomsave = "Career_" + ajout + n;
            this.textBox1.Text = nomsave;

            try
            {
                // The country list and tree come from the database named by
                // Connexion_Bdd.Provisoire; any exception here is swallowed and the tree keeps
                // whatever was built before it.
                SqlCeConnection sqlce = new SqlCeConnection(Connexion_Bdd.Provisoire("BM_Database"));
                sqlce.Open();
                _listePays = Pays_SVC.GetTousLesPays(sqlce);
                RemplirTreeView(sqlce);
                sqlce.Close();
            }
            catch { }

        }

        /// <summary>
        /// Méthode appelée lorsqu'on clique sur la coche verte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image_valider_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Creation needs a non-empty name and a selected game type; otherwise the else branch
            // only hides the progress bar and sets Erreur to 1.
            if (this.textBox1.Text.Length > 0 && this.comboBox1.SelectedIndex > -1)
            {
                // Counts unchecked championships; an exception in the loop is logged and the count
                // keeps the value reached so far.
                int nbSupp = 0;
                try
                {
                    for (int i = 0; i < this._ListeCheckbox.Count; i++)
                    {
                        if (!((bool)this._ListeCheckbox[i].IsChecked))
                        {
                            nbSupp++;
                        }
                    }
                }
                catch (Exception ex) { Monitoring.Exception(ex, this.GetType() + " > " + MethodInfo.GetCurrentMethod() + " > Comptage du nb de champ à supprimer"); }
                // If no championship is unchecked, nothing is created and warning
                // NEW_PARTIE_AVERTISSEMENT3 is shown. If more than 15 are unchecked, the user must
                // first confirm warning NEW_PARTIE_AVERTISSEMENT2.
                if (nbSupp != 0)
                {
                    if (nbSupp > 15)
                    {
                        if (frmSaisiesBoutons.Afficher_pop_up(0, MemoireLangue.Langue.GetStringFromResources("NEW_PARTIE_AVERTISSEMENT2"), MemoireLangue.Langue.GetStringFromResources("POPUP_INFO")) != true) { return; }
                    }
                    this.progressBar1.Visibility = Utils.GetVisibilityFromBool(true);
                    frmSaisiesBoutons.DoEvents();
                    // The template folder is resolved against the current working directory, not
                    // the assembly folder, so database\BM_Database.sdf and database\sy.sdf must
                    // sit under it.
                    String repertoire_db = System.IO.Path.GetFullPath("database");
                    String source1 = repertoire_db + @"\BM_Database.sdf";
                    String destination = Connexion_Bdd.DossierSauvegarde + this.textBox1.Text + ".sdf";
                    // An existing save of that name is not overwritten; the else branch sets
                    // Erreur to 1 instead.
                    if (!File.Exists(destination))
                    {
                        Erreur = 0;
                        try
                        {
                            // The control stays disabled from the copy until the creation thread
                            // ends, so a second creation cannot be started meanwhile.
                            this.IsEnabled = false;
                            if (!Directory.Exists(Connexion_Bdd.DossierSauvegarde))
                            {
                                Directory.CreateDirectory(Connexion_Bdd.DossierSauvegarde);
                            }
                            // A save consists of two files: the game database under the chosen
                            // name, and a copy of sy.sdf named sy_ plus that name. File.Copy
                            // without overwrite throws if either target exists, which lands in the
                            // catch.
                            File.Copy(source1, destination);
                            source1 = repertoire_db + @"\sy.sdf";
                            destination = Connexion_Bdd.DossierSauvegarde + "\\sy_" + this.textBox1.Text + ".sdf";
                            File.Copy(source1, destination);
                        }
                        catch
                        {
                            Erreur++;
                            frmSaisiesBoutons.Afficher_pop_up(1, "Unable to create a new game", MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
                        }
                        if (Erreur == 0)
                        {
                            this._listeCheckBoxUtilisable = new List<Tuple<int, bool>>();
                            for (int i = 0; i < this._ListeCheckbox.Count; i++)
                            {
                                _listeCheckBoxUtilisable.Add(new Tuple<int, bool>(((Championnat)this._ListeCheckbox[i].Tag).id, (bool)this._ListeCheckbox[i].IsChecked));
                            }
                            this.sexe = this.comboBox_sexe.SelectedIndex;
                            this.nomPartie = this.textBox1.Text;
                            this.deletePlayers = (bool)this.checkBox_defaut.IsChecked;

                            // The bar only shows activity: its maximum is far above what the loop
                            // normally reaches, and it wraps to 0 if it ever gets there.
                            this.progressBar1.Maximum = 100000;
                            _threadCreationPartie = new System.Threading.Thread(this.routineCreationPartie);
                            _threadCreationPartie.IsBackground = true;
                            _threadCreationPartie.Name = "Création de la partie";
                            _threadCreationPartie.Priority = System.Threading.ThreadPriority.AboveNormal;
                            _threadCreationPartie.Start();
                            // Busy-wait on the UI thread: every 25 iterations the bar advances by
                            // one and DoEvents processes pending messages so the window repaints.
                            // Sleep(0) gives the rest of the time slice to other threads. E.g.
                            // after 100 iterations the bar has moved 4 steps (at 0, 25, 50 and
                            // 75).
                            int i1 = 0;
                            while ((_threadCreationPartie != null) && (_threadCreationPartie.IsAlive))
                            {
                                //*********************************************
                                //** Permet de faire travailler la progressBar
                                //*********************************************
                                if ((i1 % 25) == 0)
                                {
                                    if (this.progressBar1.Value == this.progressBar1.Maximum)
                                    {
                                        this.progressBar1.Value = 0;
                                    }
                                    this.progressBar1.Value += 1;
                                    frmSaisiesBoutons.DoEvents();
                                }
                                System.Threading.Thread.Sleep(0);
                                i1++;
                            }
                            // Erreur is reset to 0 whatever the background routine did, because
                            // routineCreationPartie logs its exceptions instead of reporting them.
                            _threadCreationPartie = null;
                            Erreur = 0;
                        }
                        this.IsEnabled = true;
                        this.progressBar1.Visibility = System.Windows.Visibility.Hidden;
                        frmSaisiesBoutons.DoEvents();
                        // Setting checkBox1 to false and then true makes its Checked event fire
                        // even if it was already checked, so its listeners run after every
                        // attempt, successful or not.
                        checkBox1.IsChecked = false;
                        checkBox1.IsChecked = true;
                    }
                    else
                    {
                        this.progressBar1.Visibility = System.Windows.Visibility.Hidden;
                        frmSaisiesBoutons.DoEvents();
                        Erreur = 1;
                        checkBox1.IsChecked = false;
                        checkBox1.IsChecked = true;
                    }
                }
                else
                {
                    frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("NEW_PARTIE_AVERTISSEMENT3"), MemoireLangue.Langue.GetStringFromResources("POPUP_INFO"));
                }
            }
            else
            {
                this.progressBar1.Visibility = System.Windows.Visibility.Hidden;
                frmSaisiesBoutons.DoEvents();
                Erreur = 1;
                checkBox1.IsChecked = false;
                checkBox1.IsChecked = true;
            }
        }
        /// <summary>
        /// Routine de threading générant les objectifs et la satisfaction des équipes et des joueurs
        /// </summary>
        /// <param name="param">Paramètre : objectivité des managers</param>
        public static void routineThreadCreationObjectifsEtSatisfaction(Object param)
        {
            // param must be a boxed int; the cast runs before the try, so any other value throws
            // out of the thread without being logged.
            int _objectivite_managers = (int)param;
            //--------------------
            // Création de la connexion Xacto.
            //--------------------
            try
            {
                // Opens the database given by Connexion_Bdd.ConnexionString, not the Provisoire
                // database the screen reads.
                SqlCeConnection sqlce2 = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                // Steps run in a fixed order: team satisfaction, then objectives using the
                // managers' objectivity, then NCAA players only if the NCAA championship id is
                // found. An exception at any step skips the remaining ones and is logged.
                sqlce2.Open();

                // Génération de la satisfaction des équipes
                SVC.Equipes.Satisfaction_SVC.CreerSatisfactionsEquipes(false);

                // Génération des objectifs
                Evenements_SVC.DefinirObjectifs(sqlce2, _objectivite_managers);

                // Génération des joueurs NCAA
                if (BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(Championnats_CONSTANTES.ID_NCAA, false) != null)
                {
                    BPM2014.DOMAINES.Championnats.Ncaa_DOMAINE.GenererJoueursNCAA(sqlce2);
                }

                //--------------------------
                // Fermeture de la connection et libération des ressources occupées
                //--------------------------
                sqlce2.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme dans la routine Thread Creation Obj,", e);
            }
        }

        /// <summary>
        /// Permet de générer les correspondances pour parer les problèmes d'erreurs de lecture
        /// </summary>
        /// <param name="param"></param>
        public static void routineThreadCorrectionBDD(Object param)
        {
            int _playerCoaches = (int)param;
            try
            {
                // Exceptions from creerPartieFin are logged, not rethrown.
                Evenements_SVC.creerPartieFin();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme dans la routine Thread correction BDD,", e);
            }
        }

        /// <summary>
        /// Validation de la création de la partie
        /// </summary>
        private void routineCreationPartie()
        {
            try
            {
                // Runs on _threadCreationPartie and uses only the fields set before Start. The UI
                // wait loop ends when this method returns, including after a logged exception.
                SVC.NouvellePartie_SVC.ValiderLaCreationDeLaPartie(this.sexe, this.nomPartie, this._listeCheckBoxUtilisable, this.deletePlayers);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, "new_partie > " + MethodInfo.GetCurrentMethod());
            }
        }

        private void RemplirTreeView(SqlCeConnection connev)
        {
            try
            {
                // Rebuilding starts from scratch: the old tree and checkbox list are dropped, so
                // earlier choices are lost and every new box starts checked.
                treeView1.Items.Clear();
                this._ListeCheckbox = new List<CheckBox>();

                // While _listePays is still null, the tree stays empty.
                if (_listePays != null)
                {
                    _listePays.Sort(ComparaisonPays.TrierPaysParNomAsc);
                    foreach (Pays _pays in _listePays)
                    {
                        // Countries with no championship get no node.
                        List<Championnat> _listeChampionnat_pays = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParPays(_pays.id, connev);
                        if (_listeChampionnat_pays.Count > 0)
                        {
                            TreeViewItem tviPays = this.getTreeViewPays(_pays);
                            // Championships appear in ascending division order under their
                            // country.
                            _listeChampionnat_pays.Sort(ComparaisonChampionnats.TrierParDivisionAsc);
                            for (int i = 0; i < _listeChampionnat_pays.Count; i++)
                            {
                                Championnat _championnat = _listeChampionnat_pays[i];
                                // Only championships whose Sexe equals the combo index (0 or 1)
                                // are listed. A country whose championships are all of the other
                                // sex ends up with an empty node and is left out below.
                                if (((comboBox_sexe.SelectedIndex == 0) && (_championnat.Sexe == 0)) || ((comboBox_sexe.SelectedIndex == 1) && (_championnat.Sexe == 1)))
                                {
                                    TreeViewItem _tvi = this.getTreeViewChampionnat(_championnat);
                                    tviPays.Items.Add(_tvi);
                                }
                            }
                            tviPays.IsExpanded = true;
                            if (tviPays.Items.Count > 0)
                            {
                                treeView1.Items.Add(tviPays);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { Monitoring.Exception(ex, this.GetType() + " > " + MethodInfo.GetCurrentMethod()); }
        }

        /// <summary>
        /// Méthode générant un item treeview pour les pays
        /// </summary>
        /// <param name="_pays"></param>
        /// <returns></returns>
        private TreeViewItem getTreeViewPays(Pays _pays)
        {
            TreeViewItem tvi = new TreeViewItem();
            Border _bordureInterne = new Border();
            _bordureInterne.BorderBrush = Utils.BrushFromColor(Colors.Transparent);
            _bordureInterne.Background = Utils.BrushFromColor(Colors.Transparent);
            _bordureInterne.BorderThickness = new Thickness(1);
            _bordureInterne.Margin = new Thickness(2);
            _bordureInterne.Padding = new Thickness(2);
            _bordureInterne.Tag = _bordureInterne.Background;
            StackPanel _stk = new StackPanel();
            _stk.Orientation = Orientation.Horizontal;

            try
            {
                Image drapeau = new Image();
                drapeau.Height = 20;
                drapeau.Width = 20;
                // If the flag cannot be loaded, the empty catch leaves only the country name in
                // the header.
                drapeau.Source = Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_pays.Abrev));
                _stk.Children.Add(drapeau);
            }
            catch
            {
            }

            // Overriding the control and highlight brushes with Transparent inside the item's
            // style stops the tree from painting a selection background.
            System.Windows.Style monstyle = new System.Windows.Style();
            monstyle.Resources.Add(SystemColors.ControlBrushKey, System.Windows.Media.Brushes.Transparent);
            monstyle.Resources.Add(SystemColors.HighlightBrushKey, System.Windows.Media.Brushes.Transparent);


            TextBlock _txtb = new TextBlock();
            _txtb.Text = _pays.NomPays;
            _txtb.Padding = new Thickness(5, 3, 0, 0);
            _txtb.FontWeight = FontWeights.Normal;
            _stk.Children.Add(_txtb);
            _bordureInterne.Child = _stk;

            tvi.Header = _bordureInterne;
            tvi.Style = monstyle;
            return tvi;
        }

        /// <summary>
        /// Méthode générant un item treeview pour les championnats
        /// </summary>
        /// <param name="_champ"></param>
        /// <returns></returns>
        private TreeViewItem getTreeViewChampionnat(Championnat _champ)
        {
            TreeViewItem tvi = new TreeViewItem();
            Border _bordureInterne = new Border();
            _bordureInterne.BorderBrush = Utils.BrushFromColor(Colors.Transparent);
            _bordureInterne.Background = Utils.BrushFromColor(Colors.Transparent);
            _bordureInterne.BorderThickness = new Thickness(1);
            _bordureInterne.Margin = new Thickness(2);
            _bordureInterne.Padding = new Thickness(2);
            _bordureInterne.Tag = _bordureInterne.Background;
            StackPanel _stk = new StackPanel();
            _stk.Orientation = Orientation.Horizontal;
            try
            {
                CheckBox cb1 = new CheckBox();
                //---------------
                //Transfert de l'objet Championnat
                cb1.Tag = _champ;
                // IsChecked is set before the handlers are attached, so building the tree does not
                // trigger the division cascade.
                cb1.IsChecked = true;
                cb1.Checked += this.cb_Checked;
                cb1.Unchecked += this.cb_Checked;
                cb1.Style = (Style)this.FindResource("StyleCheckBox");
                //--------------
                cb1.Content = _champ.NomChampionnat;
                // Only boxes added to _ListeCheckbox take part in validation and in the cascade.
                _ListeCheckbox.Add(cb1);
                _stk.Children.Add(cb1);
            }
            catch { }

            System.Windows.Style monstyle = new System.Windows.Style();
            monstyle.Resources.Add(SystemColors.ControlBrushKey, System.Windows.Media.Brushes.Transparent);
            monstyle.Resources.Add(SystemColors.HighlightBrushKey, System.Windows.Media.Brushes.Transparent);
            _bordureInterne.Child = _stk;
            tvi.Header = _bordureInterne;
            tvi.Style = monstyle;
            return tvi;
        }

        /// <summary>
        /// Keeps each country's selection contiguous: checking a championship checks every one of
        /// the same country with a higher Division, and unchecking one unchecks every one with a
        /// lower Division. Each change raises this handler again for that box, which applies the
        /// rule from its own division. E.g. with divisions 1, 2 and 3, unchecking 2 unchecks 1, and
        /// checking 2 checks 3.
        /// </summary>
        void cb_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            Championnat _ChampionnatChecked = ((Championnat)cb.Tag);
            if (_ChampionnatChecked != null)
            {
                if (cb.IsChecked.Value)
                {
                    //--------------------
                    // On recherche si d'autres divisions ne sont pas déjà cochées
                    // on coche les divisions supérieures si une est cochée.
                    //--------------------
                    SqlCeConnection sqlce_tmp = new SqlCeConnection(Connexion_Bdd.Provisoire("BM_Database"));
                    sqlce_tmp.Open();
                    List<Championnat> _listechampionnat_tmp = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParPays(_ChampionnatChecked.championnats_pays, sqlce_tmp);
                    _listechampionnat_tmp.Sort(ComparaisonChampionnats.TrierParDivisionAsc);
                    for (int i = 0; i < this._ListeCheckbox.Count; i++)
                    {
                        Championnat _champTmp = (Championnat)this._ListeCheckbox[i].Tag;
                        if (_champTmp.championnats_pays == _ChampionnatChecked.championnats_pays)
                        {
                            if (_champTmp.Division > _ChampionnatChecked.Division)
                                this._ListeCheckbox[i].IsChecked = true;
                        }
                    }
                    sqlce_tmp.Close();
                }
                else
                {
                    //--------------------
                    // On recherche si d'autres divisions ne sont pas déjà cochées
                    // on décoche les divisions inférieures si une est décochée.
                    //--------------------
                    SqlCeConnection sqlce_tmp = new SqlCeConnection(Connexion_Bdd.Provisoire("BM_Database"));
                    sqlce_tmp.Open();
                    List<Championnat> _listechampionnat_tmp = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParPays(_ChampionnatChecked.championnats_pays, sqlce_tmp);
                    _listechampionnat_tmp.Sort(ComparaisonChampionnats.TrierParDivisionAsc);
                    for (int i = 0; i < this._ListeCheckbox.Count; i++)
                    {
                        Championnat _champTmp = (Championnat)this._ListeCheckbox[i].Tag;
                        if (_champTmp.championnats_pays == _ChampionnatChecked.championnats_pays)
                        {
                            if (_champTmp.Division < _ChampionnatChecked.Division)
                                this._ListeCheckbox[i].IsChecked = false;
                        }
                    }
                    sqlce_tmp.Close();
                }
            }
        }

        private void dataGrid1_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
        }

        private void OnChecked(object sender, RoutedEventArgs e)
        {
        }

        private void comboBox_sexe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Each sex change rebuilds the tree, resetting all boxes to checked; connection or
                // query errors are swallowed.
                SqlCeConnection sqlce = new SqlCeConnection(Connexion_Bdd.Provisoire("BM_Database"));
                sqlce.Open();
                RemplirTreeView(sqlce);
                sqlce.Close();
            }
            catch { }
        }
    }
}

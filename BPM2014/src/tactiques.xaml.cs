/*
 * Lets the player edit a team's tactics, which are stored as one XML page per name in a tactiques
 * folder. The current page name is kept both in Memoire.Partie.Partie_Memoire.PageXml and in row
 * id=1 of DYN_tactique. The constructor lists the saved pages from STA_liste_tactique into a
 * context menu and makes sure a current page file exists, copying default.xml under a free name if
 * needed. It then localizes every control and reads the page into the controls through
 * ChargerPage. Each control's change handler reopens the same file and rewrites one child of the
 * Tactiques element with id 1, picked by position, while the STOP flag keeps these writes off
 * during loading. The second inner tab lists the team's players with their allowed shot types from
 * DYN_shoot, and selecting one shows that player's ratings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Controls;
using System.Data.SqlServerCe;
using MemoireLangue;


namespace BPM2014
{
    using System;
    using System.Data;
    using System.Linq;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.XPath;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Drawing;
    using System.Collections.ObjectModel;
    using System.Data.SqlClient;

    /// <summary>
    /// Logique d'interaction pour tactiques.xaml
    /// </summary>
    public partial class tactiques : UserControl
    {
         /// <summary>
         /// Built in the constructor and rebuilt after each save in button2_Click, then attached to
         /// button4 only when it is clicked; every item loads the page named by its header.
         /// </summary>
         public ContextMenu cMenu;
         /// <summary>
         /// Rows of the player grid; replaced by a new collection each time RemplirGrid runs and
         /// bound through ItemsSource.
         /// </summary>
         public ObservableCollection<TactiquesJoueurs> _Data { get; set; }
         /// <summary>
         /// While this is 1, the change handlers skip their writes to the XML page and the
         /// database, so setting controls during construction or grid filling doesn't write the
         /// values straight back; it is 0 only between those phases.
         /// </summary>
         public int STOP = 1;
         /// <summary>
         /// Index of the inner tab last seen by tabControl2_SelectionChanged; it starts at 0, so
         /// the first move to tab 1 fills the grid.
         /// </summary>
         public int LastIndex;
         /// <summary>
         /// Six localized defense labels, looked up when the control is created, since field
         /// initializers run before the constructor body.
         /// </summary>
         private String[] ListeDefense = new String[] { Langue.GetStringFromResources("NEWSYS_INDIV_DEMI"), Langue.GetStringFromResources("NEWSYS_INDIV_TOUT"), Langue.GetStringFromResources("NEWSYS_ZONE_23"), Langue.GetStringFromResources("NEWSYS_ZONE_32"), Langue.GetStringFromResources("NEWSYS_ZONE_131"), Langue.GetStringFromResources("ZONE_PRESS") };

         /// <summary>
         /// fonction d'initialisation
         /// </summary>
         public tactiques()
        {
            // Any failure outside the database block, such as a missing resource or grid column,
            // is logged and leaves the control only partly set up.
            try
            {
                // Set again so that handlers raised by InitializeComponent and by the combo box
                // fills below see loading in progress.
                STOP = 1;
                // The suffix selects a second resource key for one formation label when the game's
                // sex setting is 1, e.g. TACTIQUE_FORMATION_1_1 instead of TACTIQUE_FORMATION_1.
                if (MemoireService.getSexePartie() == 1) { femme = "_1"; }
                InitializeComponent();

                // charger la liste des tactiques
                try
                {
                    // One connection serves the menu query, the current page lookup and the
                    // possible update below, and it is closed at the end of the block.
                    SqlCeConnection con = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    con.Open();
                    SqlCeCommand cmnd2 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM STA_LISTE_tactique", con);
                    // Page names come back in table id order, which sets the order of the menu
                    // items.
                    IDbCommand cmnd = new SqlCeCommand("SELECT nom FROM STA_liste_tactique ORDER BY id ASC", con);
                    IDataReader rdr = cmnd.ExecuteReader();



                    // on vide le contextmenu
                    cMenu = new ContextMenu();
                    // The menu is cleared after styling so that it holds only the saved page names
                    // read below.
                    ressource_design.InitialiserContextMenu(cMenu);
                    cMenu.Items.Clear();
                    // pour chaque nom de page de tactique sauvegardée -------------------------
                    while (rdr.Read())
                    {
                        MenuItem menu = new MenuItem();
                        menu.Header = rdr.GetString(0);
                        // Every item shares charger_tactique, which reads the page name back from
                        // the clicked item's header.
                        menu.Click += new RoutedEventHandler(charger_tactique);
                        cMenu.Items.Add(menu);
                    }
                    rdr.Dispose();
                    cmnd.Dispose();
                    // charger la derniere page editée ------------------------------------
                    IDbCommand cmnd2b = new SqlCeCommand("SELECT nom FROM DYN_tactique WHERE id=1", con);
                    // Convert.ToString turns a missing row (null) or a NULL column into an empty
                    // string, which sends control into the default-page branch below.
                    Memoire.Partie.Partie_Memoire.PageXml = Convert.ToString(cmnd2b.ExecuteScalar());
                    cmnd2b.Dispose();

                    IDbCommand cmnd3 = new SqlCeCommand("SELECT oui FROM DYN_tactique WHERE id=1", con);
                    // The oui flag marks whether the stored page name is usable; a missing row
                    // gives null, which converts to 0.
                    Int32 retour = Convert.ToInt32(cmnd3.ExecuteScalar());

                    string name = "";

                    
                        // A new default page is made when the flag is 0, when the name is empty,
                        // or when tactiques\<name>.xml is absent; e.g. with oui=1 and name X but
                        // no X.xml on disk, a fresh copy is still made.
                        if ((retour == 0) || (Memoire.Partie.Partie_Memoire.PageXml.Length == 0) || (!File.Exists(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml")))
                        {
                            // On creer un fichier par défault	
                            if (!Directory.Exists(Path.GetFullPath("tactiques"))) { Directory.CreateDirectory(Path.GetFullPath("tactiques")); }
                            //compter le nombre de fichier
                            string[] files = Directory.GetFiles(@"tactiques", "*.xml");
                            // The file list is read once before the search, so every candidate
                            // name is checked against the same snapshot.
                            int numfiles = files.Length;
                            // enrg ends the search, trouve records a clash with an existing file,
                            // and fait is the numeric suffix tried next, starting with no suffix.
                            Int32 enrg = 0;
                            Int32 trouve = 0;
                            Int32 fait = 0;
                            string nbr = "";
                            // tant que le fichier n'est pas unique --------------------------------------------------
                            while (enrg == 0)
                            {
                                trouve = 0;
                                // A candidate is taken when the pattern matches anywhere in a
                                // listed path, and the suffix grows until nothing matches; e.g.
                                // with X.xml and X1.xml present, X and X1 are rejected and nbr
                                // becomes X2.
                                for (int i = 0; i < numfiles; i++)
                                {
                                    if (trouve == 0)
                                    {
                                        // With fait at 0 the plain name is tried; later rounds
                                        // append the counter, giving X1, X2 and so on.
                                        if (fait == 0)
                                        {
                                            name = frmSaisiesBoutons.info_db+ ".xml";
                                            nbr = frmSaisiesBoutons.info_db;
                                        }
                                        else
                                        {
                                            name = frmSaisiesBoutons.info_db + fait + ".xml";
                                            nbr = frmSaisiesBoutons.info_db + fait;
                                        }
                                        Regex regex = new Regex(name);
                                        if (regex.IsMatch(files[i])) { trouve = 1; }
                                    }
                                }
                                if (trouve == 0) { enrg = 1; } else { fait++; }
                            }
                            // copy defaultfile
                            string directory = Path.GetFullPath("tactiques");
                            // default.xml has to be in the tactiques folder; if it is absent the
                            // copy throws and the catch below logs the rights message.
                            string from_file = directory + "\\" + "default.xml";
                            string to_file = directory + "\\" + nbr + ".xml";
                            // File.Copy without overwrite throws if the target exists; the search
                            // above picks a name that no listed file matched, and any exception
                            // lands in the catch below.
                            File.Copy(from_file, to_file);
                            // update db
                            SqlCeCommand cmnd4 = new SqlCeCommand("UPDATE DYN_tactique SET nom=@nom, oui=1 WHERE id=1", con);
                            cmnd4.Parameters.AddWithValue("@nom", nbr);
                            cmnd4.ExecuteNonQuery();
                            // The in-memory name is updated too, because ChargerPage and every
                            // handler build their file path from it.
                            Memoire.Partie.Partie_Memoire.PageXml = nbr;
                            cmnd4.Dispose();
                        }
                    


                    con.Close();
                    con.Dispose();
                }
                catch 
                { Transverse.Helper.Monitoring.Exception(null, "Probleme de tactiques, essayez de relancer le jeu avec les droits d'administration"); }

                // -------------- visualisation des controles biens - juillet 2014 ------------
                ressource_design.InitialiserTabControl(tabControl1, new string[] { Langue.GetStringFromResources("TACTIQUE_OFFENSIF"), Langue.GetStringFromResources("TACTIQUE_DEFENSIF") });
                // The inner tabs are collective at index 0 and individual at index 1; index 1 is
                // the one tabControl2_SelectionChanged fills with players. These are set up even
                // when the database block failed, since its catch only logs.
                ressource_design.InitialiserTabControl(tabControl2, new string[] { Langue.GetStringFromResources("TACTIQUE_COLLECTIVE"), Langue.GetStringFromResources("TACTIQUE_INDIVIDUEL") });
                
                label_pressing.Text = Langue.GetStringFromResources("TACTIQUE_PRESSING") + " :";
                label_def.Text = Langue.GetStringFromResources("TACTIQUE_DEFENSE") + " :";
                label1.Text = Langue.GetStringFromResources("TACTIQUE_COL_POSSESSION");
                label2.Text = Langue.GetStringFromResources("TACTIQUE_COL_TYPE");
                label4.Text = Langue.GetStringFromResources("TACTIQUE_COL_DISTTIR");
                label3.Text = Langue.GetStringFromResources("TACTIQUE_PRESSION_EXPLICATION");


                // Item order fixes the numbers saved in the XML page: possession stores 0 to 2 and
                // the defense box stores 0 to 4, each in the order listed here.
                ressource_design.InitialiserComboBox(possession, new string[] { Langue.GetStringFromResources("TACTIQUE_POSSESSION_COURTE"), Langue.GetStringFromResources("TACTIQUE_POSSESSION_MOYENNE"), Langue.GetStringFromResources("TACTIQUE_POSSESSION_LONGUE") });
                ressource_design.InitialiserComboBox(comboBox_defense, new string[] { Langue.GetStringFromResources("TACTIQUE_INDIV"), Langue.GetStringFromResources("TACTIQUE_PRESS"), Langue.GetStringFromResources("TACTIQUE_ZONE_32"), Langue.GetStringFromResources("TACTIQUE_ZONE_23"), Langue.GetStringFromResources("TACTIQUE_ZONE_131") });
                // Index 0 is the modern formation and index 1 the one keyed with the sex suffix;
                // the index also picks the schema image tactique_<index>.bmp.
                ressource_design.InitialiserComboBox(type_formation, new string[] { Langue.GetStringFromResources("TACTIQUE_FORMATION_MODERNE"), Langue.GetStringFromResources("TACTIQUE_FORMATION_1" + femme) });

                ressource_design.InitialiserBouton(button1, Langue.GetStringFromResources("TACTIQUE_SAUVEGARDER"));
                ressource_design.InitialiserBouton(button2, Langue.GetStringFromResources("TACTIQUE_SAUVER"));
                ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("TACTIQUE_ANNULER"));
                ressource_design.InitialiserBouton(button4, Langue.GetStringFromResources("TACTIQUE_CHARGER"));

                // Columns are addressed by position, so the grid needs at least six columns in
                // this order: name, position, 3-point, 2-point, interior and penalty.
                ressource_design.InitialiserDataGrid(dataGrid1);
                dataGrid1.Columns[0].Header = Langue.GetStringFromResources("LISTE_NOM");
                dataGrid1.Columns[1].Header = Langue.GetStringFromResources("LISTE_POSTE");
                dataGrid1.Columns[2].Header = Langue.GetStringFromResources("LISTE_COLONNE_3PTS");
                dataGrid1.Columns[3].Header = Langue.GetStringFromResources("LISTE_COLONNE_2PTS");
                dataGrid1.Columns[4].Header = Langue.GetStringFromResources("TACTIQUE_TINT");
                dataGrid1.Columns[5].Header = Langue.GetStringFromResources("LISTE_COLONNE_PEN");  

                // temporairement
                pictureBox1.Source = Transverse.Helper.Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\terrain\\terrain_moitie.bmp");

                // Reads the current page into the controls while STOP is still 1, so the change
                // handlers raised by these assignments write nothing back.
                ChargerPage();
                // From here on, user changes to the controls are saved immediately.
                STOP = 0;

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour initialiser les tactiques", e);
            }

        }

        /// <summary>
        /// charger la page de tactique courante
        /// </summary>
        private void ChargerPage()
        {
            // Every failure, such as a missing file or a non-numeric value, is swallowed, so the
            // controls keep whatever they showed before.
            try
            {
                // XPathDocument gives a read-only navigator; the handlers use XmlDocument instead
                // because they must edit and save.
                XPathDocument myXPathDocument = new XPathDocument(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                XPathNavigator XPathNav = myXPathDocument.CreateNavigator();
                XPathNodeIterator iterator;
                // Only the first Tactiques element with id 1 is read, and its children are
                // expected in a fixed order: possession, formation, a third value that is skipped,
                // shot distance, pressing and defense.
                String path = "//Tactiques[@id='1']";
                iterator = XPathNav.Select(XPathNav.Compile(path));
                if (iterator.Count != 0)
                {
                    iterator.MoveNext();
                    // Moving the iterator's current navigator walks the children by position, one
                    // sibling per MoveToNext.
                    iterator.Current.MoveToFirstChild();
                    possession.SelectedIndex = Convert.ToInt32(iterator.Current.Value);
                    iterator.Current.MoveToNext();
                    type_formation.SelectedIndex = Convert.ToInt32(iterator.Current.Value);
                    iterator.Current.MoveToNext();
                    // Two steps pass over the third child to reach the shot distance.
                    iterator.Current.MoveToNext();
                    distance_tirs.Value = Convert.ToInt32(iterator.Current.Value);
                    iterator.Current.MoveToNext();
                    Int32 pressing=Convert.ToInt32(iterator.Current.Value);
                    // A stored pressing of 0 is shown as 71 instead; when a page is loaded from
                    // the menu with STOP at 0 and this changes the slider's value, its handler
                    // writes 71 back into the file.
                    if (pressing == 0) {pressing = 71;}
                    trackBar2.Value = pressing;
                    iterator.Current.MoveToNext();
                    comboBox_defense.SelectedIndex = Convert.ToInt32(iterator.Current.Value);
                }
            }
            catch { }
        }


        /// <summary>
        /// Either empty or _1, set in the constructor from the game's sex setting and appended to
        /// one formation resource key.
        /// </summary>
        private string femme = "";
          // changer type formation
        private void type_formation_SelectedIndexChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected, which skips both the image and the
                // saves.
                Int32 x = type_formation.SelectedIndex;
                if (x >= 0)
                {
                    // temporairement
                    pictureBox1.Source = Transverse.Helper.Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\schema_attaque\\tactique_" + x + ".bmp");

                    // The schema image follows the selection even while loading; the saves below
                    // happen only once STOP is 0.
                    if (STOP == 0)
                    {
                        // enregistrer en base
                        try
                        {
                            // The formation index is also stored for the current team in
                            // DYN_formation; a failure there is ignored, so the XML page is still
                            // updated.
                            SqlCeConnection con = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                            con.Open();
                            SqlCeCommand cmnd = new SqlCeCommand("UPDATE DYN_formation SET formation=@formation WHERE id_equipe=@equipe", con);
                            cmnd.Parameters.AddWithValue("@formation", x);
                            cmnd.Parameters.AddWithValue("@equipe", Memoire.Partie.Partie_Memoire.Equipe_id);
                            cmnd.ExecuteNonQuery();
                            cmnd.Dispose();
                            con.Close();
                            con.Dispose();

                        }
                        catch { }
                   
                        XmlDocument xdoc = new XmlDocument();				// create an xml document object
                        xdoc.Load(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");					// load the Xml file into the xml document object
                        XPathNavigator XPathNav = xdoc.CreateNavigator();     // create a navigator pointing at the document
                        XPathNodeIterator iterator;
                        // The second child of Tactiques id 1 holds the formation, matching the
                        // order read by ChargerPage.
                        String path = "//Tactiques[@id='1']";
                        iterator = XPathNav.Select(XPathNav.Compile(path));
                        if (iterator.Count != 0)
                        {
                            iterator.MoveNext();
                            iterator.Current.MoveToFirstChild();
                            iterator.Current.MoveToNext();
                            // SetValue replaces the element's text with the index as decimal text,
                            // which Convert.ToInt32 parses back on load; the whole file is then
                            // rewritten on save.
                            iterator.Current.SetValue(Convert.ToString(x));
                            xdoc.Save(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                        }
                    }
                }
            }
            catch (Exception a)
            {
                Transverse.Helper.Monitoring.Exception(a, "tactiques > formation changed");
            }
        }



        /// <summary>
        /// Writes the possession index into the first child of Tactiques id 1, the same slot
        /// ChargerPage reads into this box.
        /// </summary>
        private void possession_SelectedIndexChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {

                if (STOP == 0)
                {
                    Int32 x = possession.SelectedIndex;
                    // update le fichier xml
                    if (x >= 0)
                    {
                        XmlDocument xdoc = new XmlDocument();				// create an xml document object
                        xdoc.Load(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");					// load the Xml file into the xml document object
                        XPathNavigator XPathNav = xdoc.CreateNavigator();     // create a navigator pointing at the document
                        XPathNodeIterator iterator;
                        String path = "//Tactiques[@id='1']";
                        iterator = XPathNav.Select(XPathNav.Compile(path));
                        if (iterator.Count != 0)
                        {
                            iterator.MoveNext();
                            iterator.Current.MoveToFirstChild();
                            iterator.Current.SetValue(Convert.ToString(x));
                            // The full document is saved on every change, so the file always holds
                            // the latest value of each control.
                            xdoc.Save(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                        }
                    }
                }
            }
            catch (Exception o)
            {
                Transverse.Helper.Monitoring.Exception(o, "tactiques > possession changed");
            }
        }

       
        // afficher texte pour la save tactique :
        private void button1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            
            // Swaps the save button for the name box with confirm and cancel buttons;
            // button3_Click and a completed button2_Click swap them back.
            button1.Visibility = System.Windows.Visibility.Hidden;
            button2.Visibility = System.Windows.Visibility.Visible;
            button3.Visibility = System.Windows.Visibility.Visible;
            save_name.Visibility = System.Windows.Visibility.Visible;
        }

        // sauvegarder la tactique
        private void button2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
           try
           {
               // An empty name does nothing and leaves the name box open.
               if (save_name.Text.Length > 0)
               {
                   // on cree le dossier des tactiques
                   if (!Directory.Exists(Path.GetFullPath("tactiques"))) { Directory.CreateDirectory(Path.GetFullPath("tactiques")); }
                   // compter le nombre de fichier dans le dossier
                   string[] files = Directory.GetFiles(@"tactiques", "*.xml");
                   int numfiles = files.Length;
                   Int32 enrg = 0;
                   Int32 trouve = 0;
                   Int32 fait = 0;
                   string nbr = "";
                   string name;
                   // tant que le fichier n'est pas unique : --------------------------------------------------
                   while (enrg == 0)
                   {
                       trouve = 0;
                       for (int i = 0; i < numfiles; i++)
                       {
                           if (trouve == 0)
                           {
                               if (fait == 0)
                               {
                                   name = save_name.Text + ".xml";
                                   nbr = save_name.Text;
                               }
                               else
                               {
                                   name = save_name.Text + fait + ".xml";
                                   nbr = save_name.Text + fait;
                               }
                               Regex regex = new Regex(Regex.Escape(name));
                               if (regex.IsMatch(files[i])) { trouve = 1; }
                           }
                       }
                       if (trouve == 0) { enrg = 1; } else { fait++; }
                   }
                   // copier la page courante
                   string directory = Path.GetFullPath("tactiques");
                   // The saved copy is taken from the current page file, so it carries every
                   // change the handlers have already written.
                   string from_file = directory + "\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml";
                   string to_file = directory + "\\" + nbr + ".xml";
                   // If the copy throws, the outer catch logs it and the name box stays open.
                   File.Copy(from_file, to_file);
                   // update db
                   
                   try
                   {
                       SqlCeConnection con = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                       con.Open();
                       // The new page is recorded with the full folder path as chemin;
                       // charger_tactique later finds pages only by the name shown in the menu.
                       SqlCeCommand cmnd = new SqlCeCommand("INSERT INTO STA_liste_tactique (nom,chemin) VALUES(@nom,@chemin)", con);
                       cmnd.Parameters.AddWithValue("@nom", nbr);
                       cmnd.Parameters.AddWithValue("@chemin", directory);
                       cmnd.ExecuteNonQuery();
                       SqlCeCommand cmnd2 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM STA_LISTE_tactique", con);
                       IDbCommand cmnd3 = new SqlCeCommand("SELECT nom FROM STA_liste_tactique ORDER BY id ASC", con);
                       IDataReader rdr = cmnd3.ExecuteReader();
                       // on vide le contextmenu
                       cMenu.Items.Clear();
                       // pour chaque nom de page de tactique sauvegardée -------------------------
                       while (rdr.Read())
                       {
                           // The menu is rebuilt from the table, so the new page appears in id
                           // order among the older ones.
                           MenuItem menu = new MenuItem();
                           menu.Header = rdr.GetString(0);
                           menu.Click += new RoutedEventHandler(charger_tactique);
                           cMenu.Items.Add(menu);
                       }
                       con.Close();

                   }
                   catch (Exception q)
                   { Transverse.Helper.Monitoring.Exception("Probleme tactiques clic button2,", q); }


                   // The save controls are hidden after the copy, even if the database step above
                   // failed and was only logged.
                   button1.Visibility = System.Windows.Visibility.Visible ;
                   button2.Visibility = System.Windows.Visibility.Hidden;
                   button3.Visibility = System.Windows.Visibility.Hidden;
                   save_name.Visibility = System.Windows.Visibility.Hidden;
               }
           }
           catch (Exception b)
           {
               Transverse.Helper.Monitoring.Exception(b, this.GetType() + " > " + MethodBase.GetCurrentMethod());
           }
        }

        // annuler saisie tactique
        private void button3_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancelling only hides the save controls; the typed name stays in the box.
            button1.Visibility = System.Windows.Visibility.Visible;
            button2.Visibility = System.Windows.Visibility.Hidden;
            button3.Visibility = System.Windows.Visibility.Hidden;
            save_name.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Shows an integer rating in bold, coloured by
        /// Transverse.Helper.Couleurs.GetCouleurFromNote, over a transparent background.
        /// </summary>
        public void note(int note, TextBlock t)    
        {
            t.Foreground = Transverse.Helper.Utils.BrushFromColor(Transverse.Helper.Couleurs.GetCouleurFromNote(note));
            t.Background = Transverse.Helper.Utils.BrushFromColor(System.Windows.Media.Colors.Transparent);
            t.Text = note.ToString();
            t.FontWeight = FontWeights.Bold;
        }

        public void note2(double note, TextBlock t)
        {
            // Convert.ToInt32 rounds to the nearest integer with halves going to the even one, so
            // 12.5 shows as 12 and 13.5 as 14, each coloured from the rounded value.
            int _note = Convert.ToInt32(note);
            t.Foreground = Transverse.Helper.Utils.BrushFromColor(Transverse.Helper.Couleurs.GetCouleurFromNote(_note));
            t.Background = Transverse.Helper.Utils.BrushFromColor(System.Windows.Media.Colors.Transparent);
            t.Text = _note.ToString();
            t.FontWeight = FontWeights.Bold;
        }

        // changement type zone de défense
        private void comboBox_defense_SelectedIndexChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // The explanation label uses the key TACTIQUE_ followed by the index, e.g. index 2
                // gives TACTIQUE_2; it updates even while STOP is 1.
                label5.Text = Langue.GetStringFromResources("TACTIQUE_" + comboBox_defense.SelectedIndex);
                if ((comboBox_defense.SelectedIndex >= 0) && (STOP == 0))
                {
                    Int32 x = comboBox_defense.SelectedIndex;
                    // update le fichier xml
                    if (x >= 0)
                    {
                        XmlDocument xdoc = new XmlDocument();				// create an xml document object
                        xdoc.Load(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");					// load the Xml file into the xml document object
                        XPathNavigator XPathNav = xdoc.CreateNavigator();     // create a navigator pointing at the document
                        XPathNodeIterator iterator;
                        String path = "//Tactiques[@id='1']";
                        iterator = XPathNav.Select(XPathNav.Compile(path));
                        if (iterator.Count != 0)
                        {
                            iterator.MoveNext();
                            iterator.Current.MoveToFirstChild();
                            // Five element steps from the first child reach the sixth child, the
                            // defense slot that ChargerPage reads last; moving by element type
                            // passes over any non-element siblings such as comments.
                            iterator.Current.MoveToNext(XPathNodeType.Element);
                            iterator.Current.MoveToNext(XPathNodeType.Element);
                            iterator.Current.MoveToNext(XPathNodeType.Element);
                            iterator.Current.MoveToNext(XPathNodeType.Element);
                            iterator.Current.MoveToNext(XPathNodeType.Element);
                            iterator.Current.SetValue(Convert.ToString(x));
                            xdoc.Save(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                        }
                    }
                }
            }
            catch (Exception s)
            {
                Transverse.Helper.Monitoring.Exception(s, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        
        // changement du pressing
        private void trackBar2_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                if (STOP == 0)
                {
                    // The slider value is truncated to an integer before saving, e.g. 70.8 is
                    // stored as 70.
                    Int32 x = (Int32)trackBar2.Value;
                    // update le fichier xml
                    XmlDocument xdoc = new XmlDocument();				// create an xml document object
                    xdoc.Load(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");					// load the Xml file into the xml document object
                    XPathNavigator XPathNav = xdoc.CreateNavigator();     // create a navigator pointing at the document
                    XPathNodeIterator iterator;
                    String path = "//Tactiques[@id='1']";
                    iterator = XPathNav.Select(XPathNav.Compile(path));
                    if (iterator.Count != 0)
                    {
                        iterator.MoveNext();
                        iterator.Current.MoveToFirstChild();
                        // Four element steps reach the fifth child, the pressing slot.
                        iterator.Current.MoveToNext(XPathNodeType.Element);
                        iterator.Current.MoveToNext(XPathNodeType.Element);
                        iterator.Current.MoveToNext(XPathNodeType.Element);
                        iterator.Current.MoveToNext(XPathNodeType.Element);
                        iterator.Current.SetValue(Convert.ToString(x));
                        xdoc.Save(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                    }
                }
            }
            catch (Exception u)
            {
                Transverse.Helper.Monitoring.Exception(u, "tactiques > trackbar2_ValueChanged");
            }
        }

        // changement distance tirs
        private void distance_tirs_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                if (STOP == 0)
                {
                    // Truncated like the pressing value, e.g. 24.9 becomes 24.
                    Int32 x = (Int32)distance_tirs.Value;
                    // update le fichier xml
                    XmlDocument xdoc = new XmlDocument();				// create an xml document object
                    xdoc.Load(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");					// load the Xml file into the xml document object
                    XPathNavigator XPathNav = xdoc.CreateNavigator();     // create a navigator pointing at the document
                    XPathNodeIterator iterator;
                    String path = "//Tactiques[@id='1']";
                    iterator = XPathNav.Select(XPathNav.Compile(path));
                    if (iterator.Count != 0)
                    {
                        iterator.MoveNext();
                        iterator.Current.MoveToFirstChild();
                        // Three element steps reach the fourth child, the shot-distance slot that
                        // ChargerPage reaches by skipping the third child.
                        iterator.Current.MoveToNext(XPathNodeType.Element);
                        iterator.Current.MoveToNext(XPathNodeType.Element);
                        iterator.Current.MoveToNext(XPathNodeType.Element);
                        iterator.Current.SetValue(Convert.ToString(x));
                        xdoc.Save(@"tactiques\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                    }
                }
            }
            catch (Exception y)
            {
                Transverse.Helper.Monitoring.Exception(y, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Fills the player grid only on a move into tab 1 from another index; further events while
        /// tab 1 stays selected just keep LastIndex at 1.
        /// </summary>
        private void tabControl2_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            if ((LastIndex != 1) && (tabControl2.SelectedIndex == 1))
            {
                LastIndex = 1;
                // remplir la datagrid
                RemplirGrid();

            }
            else
            {
                LastIndex = tabControl2.SelectedIndex;
            }
        }

        /// <summary>
        /// Builds one row per player of the current team, and first creates a DYN_shoot row with
        /// every shot type allowed for any player who lacks one.
        /// </summary>
        private void RemplirGrid()
        {
            try
            {
                SqlCeConnection con = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                con.Open();
                // The ratings panel stays hidden until a player is selected in the grid.
                notes.Visibility = System.Windows.Visibility.Hidden;
                // afficher les colonnes de la grille :

                label_attaque.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_ATTAQUE");
                label_mental.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_MENTAL");
                label_defense.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DEFENSE");
                label_physique.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PHYSIQUE");

                moyenne.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_MOYENNE");
                System.Windows.Media.Color couleur_entete = System.Windows.Media.Color.FromRgb(255, 255, 255);

                label_collectif.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_COLLECTIF");
                label_sang_froid.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_SANG");
                label_placement.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PLACEMENT");
                label_influence.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_INFLUENCE");
                label_regularite.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_REGULARITE");
                label_experience.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_EXP");

                label_vitesse.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_VITESSE");
                label_endurance.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_END");
                label_detente.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DETENTE");
                label_puissance.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PUISSANCE");
                label_acc.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_ACC");
                label_explosivite.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_EXPLOSIVITE");


                label_3pts.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_3P");
                label_2pts.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_2P");
                label_lf.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_LF");
                label_dribble.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DRIBBLE");
                label_passe.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_PASSE");
                label_drive.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DRIVE");
                label_int.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_INT");
                label_creation.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_CREATION");


                label_def_int.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DEF_INT");
                label_def_ext.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_DEF_EXT");
                label_interception.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_INTER");
                label_reb_off.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_REB_OFF");
                label_reb_def.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_REB_DEF");
                label_contre.Text = Langue.GetStringFromResources("JOUEUR_DETAIL_CONTRE");

                // alimenter la grille
                STOP = 1;

                // ItemsSource is cleared first because Items.Clear throws while a source is bound;
                // STOP, set to 1 just above, stays 1 until the new rows are built.
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                
                this.DataContext = this;
                _Data = new ObservableCollection<TactiquesJoueurs>();
                // Each player's EtatCivil is cast to JoueurEtatCivil to read IdJoueur, which keys
                // DYN_shoot together with the team id.
                List<BPM2014_METIER.Joueurs.Joueur> j = BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueursEquipe(Memoire.Partie.Partie_Memoire.Equipe_id, false);
                for (int i = 0; i < j.Count; i++)
                {
                    // Counts the rows for this player and team; a count of 0 leads to inserting a
                    // default row.
                    SqlCeCommand cmnd2 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_shoot WHERE id_joueur=@joueur AND id_equipe=@equipe", con);
                    cmnd2.Parameters.AddWithValue("@joueur", ((BPM2014_METIER.Joueurs.JoueurEtatCivil)j[i].EtatCivil).IdJoueur);
                    cmnd2.Parameters.AddWithValue("@equipe", Memoire.Partie.Partie_Memoire.Equipe_id);
                    // All four flags default to 1, so a new row and its grid line both allow every
                    // shot type.
                    Int32 a = 1;
                    Int32 b = 1;
                    Int32 c = 1;
                    Int32 d = 1;
                    Int32 retour = Convert.ToInt32(cmnd2.ExecuteScalar());
                    if (retour == 0)
                    {
                        SqlCeCommand cmnd3 = new SqlCeCommand("INSERT INTO DYN_shoot (id_joueur, id_equipe, DYN_shoot.Tpts, DYN_shoot.Dpts, Ins, Pen) VALUES(@joueur, @equipe, 1,1,1,1)",con);
                        cmnd3.Parameters.AddWithValue("@joueur", ((BPM2014_METIER.Joueurs.JoueurEtatCivil)j[i].EtatCivil).IdJoueur);
                        cmnd3.Parameters.AddWithValue("@equipe", Memoire.Partie.Partie_Memoire.Equipe_id);
                        cmnd3.ExecuteNonQuery();
                        cmnd3.Dispose();
                    }
                    else
                    {
                        SqlCeCommand cmnd4 = new SqlCeCommand("SELECT * FROM DYN_shoot WHERE id_joueur=@joueur AND id_equipe=@equipe", con);
                        cmnd4.Parameters.AddWithValue("@joueur", ((BPM2014_METIER.Joueurs.JoueurEtatCivil)j[i].EtatCivil).IdJoueur);
                        cmnd4.Parameters.AddWithValue("@equipe", Memoire.Partie.Partie_Memoire.Equipe_id);
                        IDataReader rdr = cmnd4.ExecuteReader();
                        // If several rows exist, the values of the last one read win.
                        while (rdr.Read())
                        {
                            c = Convert.ToInt32(rdr["Tpts"]);
                            d = Convert.ToInt32(rdr["Dpts"]);
                            a = Convert.ToInt32(rdr["Ins"]);
                            b = Convert.ToInt32(rdr["Pen"]);
                        }
                        rdr.Dispose();
                    }
                    // Only a stored 1 counts as allowed; any other value, e.g. 0 or 2, gives
                    // false.
                    Boolean loc_3 = c == 1;
                    Boolean loc_2 = d == 1;
                    Boolean loc_pen = b == 1;
                    Boolean loc_int = a == 1;
                    // Argument order is id, 3-point, 2-point, interior and penalty, matching grid
                    // columns 2 to 5; Tpts feeds c, Dpts feeds d, Ins feeds a and Pen feeds b.
                    TactiquesJoueurs f = new TactiquesJoueurs(((BPM2014_METIER.Joueurs.JoueurEtatCivil)j[i].EtatCivil).IdJoueur, loc_3, loc_2, loc_int, loc_pen);
                    _Data.Add(f);
                }
                STOP = 0;

                // Binding happens after the collection is complete and STOP is back to 0.
                dataGrid1.ItemsSource = _Data;
                this.DataContext = this;
                dataGrid1.UpdateLayout();
                con.Close();
                con.Dispose();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Pb tabcontrol2 selection changed,", e);
            }

        }

        private void OnChecked(object sender, RoutedEventArgs e)
        {
        }

        private void dataGrid1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A cleared selection (-1) hides the ratings panel instead.
            if (dataGrid1.SelectedIndex >= 0)
            {
                try
                {
                    // ouvrir les notes
                    notes.Visibility = System.Windows.Visibility.Visible;

                    // recuperer le joueur
                    ICollectionView Collection = CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
                    // The default view of _Data is moved to the selected position so that its
                    // CurrentItem gives the row's TactiquesJoueurs.
                    Collection.MoveCurrentToPosition(dataGrid1.SelectedIndex);
                    TactiquesJoueurs tacti = (TactiquesJoueurs)Collection.CurrentItem;
                    int idj = tacti.Id;
                    // The full player record is fetched by the id held in the row, and each rating
                    // goes to its matching TextBlock.
                    BPM2014_METIER.Joueurs.Joueur j = BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(idj, false);
                    note(j.TroisPts, note_3pts);
                    note(j.DeuxPts, note_2pts);
                    note(j.LF, note_lf);
                    note(j.Dribble, note_dribble);
                    note(j.Passe, note_passe);
                    note(j.Penetration, note_drive);
                    note(j.TirInterieur, note_int);
                    note(j.Creation, note_creation);
                    note(j.DefenseInt, note_def_int);
                    note(j.DefenseExt, note_def_ext);
                    note(j.Interception, note_interception);
                    note(j.RebondOff, note_reb_off);
                    note(j.RebondDef, note_reb_def);
                    note(j.Contre, note_contre);
                    note(j.Vitesse, note_vitesse);
                    note(j.Endurance, note_endurance);
                    note(j.Detente, note_detente);
                    note(j.Puissance, note_puissance);
                    note(j.Acc, note_acc);
                    note(j.Explosivite, note_explosivite);
                    note(j.Collectif, note_collectif);
                    note(j.SangFroid, note_sang_froid);
                    note(j.Placement, note_placement);
                    note(j.Influence, note_influence);
                    note(j.Regularite, note_regularite);
                    note(j.Experience, note_experience);
                    // The average is a double and goes through note2, which rounds it first.
                    note2(j.MoyenneAffichage, note_moyenne);

                }
                catch (Exception o)
                { Transverse.Helper.Monitoring.Exception("Tactiques shoots autorisées pb selected index,", o); }
            }
            else
            {
                notes.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        // charger une page de tactique
        private void charger_tactique(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The menu item's header holds the page name; it becomes the current page and is
                // read into the controls.
                MenuItem item = (MenuItem)sender;
                Memoire.Partie.Partie_Memoire.PageXml = (string)item.Header;
                // STOP is 0 here, so each control whose value changes writes that value back into
                // the newly chosen page, and a formation change also updates DYN_formation.
                ChargerPage();

            }
            catch (Exception a)
            {
                Transverse.Helper.Monitoring.Exception(a, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        private void button4_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The menu is attached at click time, so it holds whatever the last rebuild put there.
            button4.ContextMenu = cMenu;
            cMenu.IsOpen = true;
        }
    }
}

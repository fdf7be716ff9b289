/*
 * Edits a team's match tactics in a WPF user control, keeping the settings in an XML file under
 * the tactiques directory whose base name is held in Memoire.Partie.Partie_Memoire.PageXml. The
 * constructor lists the saved tactics from STA_liste_tactique in a context menu and makes sure the
 * current tactic file exists, copying default.xml to a free name when needed. It then localizes
 * the controls and calls ChargerPage to copy the XML values into them. While the public STOP flag
 * is 1 the change handlers do not write; otherwise each reloads the file, overwrites one child of
 * the Tactiques element with id 1, and saves. Saving under a new name copies the current file and
 * adds a row to STA_liste_tactique, and picking a menu entry switches PageXml and reloads. Tab
 * index 1 of tabControl2 lists players with their DYN_shoot shot permissions, and selecting a row
 * shows that player's ratings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Data.SqlServerCe;
using System.Data;
using System.Collections.ObjectModel;
using System.Xml.XPath;
using System.Xml;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour tactique_match.xaml
    /// </summary>
    public partial class tactique_match : UserControl
    {
        /// <summary>
        /// Rows bound to dataGrid1: one TactiquesJoueurs per player of the current team.
        /// RemplirGrid replaces the whole collection on every refill rather than editing it in
        /// place.
        /// </summary>
        public ObservableCollection<TactiquesJoueurs> _Data { get; set; }

        /// <summary>
        /// Write guard shared by every settings handler: while it is 1, control changes only update
        /// the display and nothing is written to the XML file or the database. It stays 1 if the
        /// constructor throws before its last step.
        /// </summary>
        public int STOP = 1;
        /// <summary>
        /// Localized defense labels, resolved once when the control is created, in the order
        /// listed.
        /// </summary>
        private String[] ListeDefense = { MemoireLangue.Langue.GetStringFromResources("NEWSYS_INDIV_DEMI"), 
                                      MemoireLangue.Langue.GetStringFromResources("NEWSYS_INDIV_TOUT"),
                                      MemoireLangue.Langue.GetStringFromResources("NEWSYS_ZONE_23"),
                                      MemoireLangue.Langue.GetStringFromResources("NEWSYS_ZONE_32"),
                                      MemoireLangue.Langue.GetStringFromResources("NEWSYS_ZONE_131"),
                                      MemoireLangue.Langue.GetStringFromResources("ZONE_PRESS")};
        /// <summary>
        /// Suffix appended to one formation resource key. It is "_1" when
        /// MemoireService.getSexePartie() returns 1 and empty otherwise, so the key becomes
        /// "TACTIQUE_FORMATION_1_1" or "TACTIQUE_FORMATION_1".
        /// </summary>
        string femme = "";

        /// <summary>
        /// Menu of saved tactic names. The constructor fills it, button2_Click rebuilds it after a
        /// save, and button4_Click attaches and opens it.
        /// </summary>
        public ContextMenu cMenu;
        /// <summary>
        /// Last selected tab index of tabControl2, used to detect the move onto tab 1 so the grid
        /// is rebuilt only on that transition.
        /// </summary>
        public int LastIndex;

        /// <summary>
        /// The order matters. It builds the menu and settles which tactic file is current, then
        /// localizes the controls, then fills them from that file with STOP still 1, and clears
        /// STOP only at the very end.
        /// </summary>
        public tactique_match()
        {
            try
            {
                // Set before InitializeComponent, because setting up the controls can already
                // raise their change handlers, and those must not write into a file that may not
                // exist yet.
                STOP = 1;
                InitializeComponent();

                // Picks the resource key variant used for the second formation entry further down.
                if (MemoireService.getSexePartie() == 1)
                {
                    femme = "_1";
                }
                try
                {
                    // Database failures in this block are reported by the inner catch and do not
                    // stop the localization steps that follow.
                    SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    cn.Open();

                    SqlCeCommand cmd;

                    //On récupère le nombre de tactique différentes, pour construire le context menu
                    cmd = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM STA_LISTE_tactique", cn);

                    // Names come back in id order, which becomes the order of the menu entries.
                    // Each name is later used as the XML file base name when the entry is clicked.
                    cmd = new SqlCeCommand("SELECT nom FROM STA_liste_tactique ORDER BY id ASC", cn);
                    IDataReader reader = cmd.ExecuteReader();


                    // The menu is styled by the shared helper first, and its items are then
                    // cleared so only the database names remain.
                    cMenu = new ContextMenu();
                    ressource_design.InitialiserContextMenu(cMenu);
                    cMenu.Items.Clear();
                    while (reader.Read())
                    {
                        MenuItem m = new MenuItem();
                        m.Header = reader.GetString(0);
                        // Every entry shares one handler, which reads the clicked item's Header to
                        // know which tactic to load.
                        m.Click += new RoutedEventHandler(charger_tactique);
                        cMenu.Items.Add(m);
                    }
                    reader.Dispose();
                    cmd.Dispose();


                    //on charge la tactique utilisée actuellement
                    cmd = new SqlCeCommand("SELECT nom FROM DYN_tactique WHERE id=1", cn);
                    // DYN_tactique row 1 holds the base name of the current tactic file, without
                    // directory or extension. A null result becomes an empty string through
                    // Convert.ToString.
                    Memoire.Partie.Partie_Memoire.PageXml = Convert.ToString(cmd.ExecuteScalar()); // On récupère le nom du fichier, puis on aura le chemin
                    cmd.Dispose();

                    cmd = new SqlCeCommand("SELECT oui FROM DYN_tactique WHERE id=1", cn);
                    // Flag in the same row telling whether a tactic file has already been created.
                    // Zero forces creation of a fresh copy below.
                    int oui = Convert.ToInt32(cmd.ExecuteScalar()); //on récupère l'indicateur de tactique déjà enregistrée

                    // Candidate file name with extension, filled by the search loop below.
                    string toSave = "";
                    //si pas ok on cherche la dernière utilisée
                    if (oui == 0 || Memoire.Partie.Partie_Memoire.PageXml.Length == 0 || !System.IO.File.Exists("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml")) //si oui==0, c'est soit la première fois qu'on ouvre le jeu, soit le fichier a été supprimé
                    {
                        //si le répertoire de tactiques n'existe pas, on le créé
                        if (!System.IO.Directory.Exists(System.IO.Path.GetFullPath("tactiques")))
                        {
                            // Directory path resolved against the process current directory, the
                            // same base the relative "tactiques\\" paths use throughout this
                            // control.
                            System.IO.Directory.CreateDirectory(System.IO.Path.GetFullPath("tactiques"));
                        }

                        //on liste tous les fichiers .xml, pour éviter les doublons si l'utilisateur a déjà copié coller des fichiers
                        string[] fileArray = System.IO.Directory.GetFiles("tactiques", "*.xml");
                        // Fallback path. It runs when the flag is 0, the stored name is empty, or
                        // the named file is missing, and it makes a new tactic file from
                        // default.xml under a name not yet used.
                        int longueur = fileArray.Length;
                        int indice = 0, fin = 0, existe = 0;
                        string name_to_save_temp = "";

                        // Tries the base name, then the base name followed by 1, 2, 3 and so on
                        // until no listed file matches. With base "abc" and a file
                        // "tactiques\\abc.xml" present, index 0 matches, index 1 tries "abc1.xml",
                        // and if that matches nothing the name becomes "abc1".
                        while (fin == 0) //on met fin=1 si l'indice n'existe pas donc si le nom est bon
                        {
                            existe = 0; //est-ce que le chemin utilisé à l'indice "indice" existe?
                            for (int i = 0; i < longueur; i++) //pour chaque fichier dans le dossier
                            {
                                // Once one file has matched the current candidate, the remaining
                                // files are skipped for this index.
                                if (existe == 0) //on veut savoir si le chemin correspondant à l'indice "indice" existe deja, donc si existe=0, cela veut encore dire que "indice" donne un chemin inexistant
                                {
                                    if (indice == 0) //si c'est le premier test, on regarde si le fichier "default+annee+journee" existe deja
                                    {
                                        // The base name comes from frmSaisiesBoutons.info_db.
                                        // Index 0 uses it bare, and later indexes append the
                                        // number.
                                        toSave = frmSaisiesBoutons.info_db + ".xml";
                                        name_to_save_temp = frmSaisiesBoutons.info_db;
                                    }
                                    else //sinon on regarde si le fichier "default+annee+journee" +indice existe
                                    {
                                        toSave = frmSaisiesBoutons.info_db + indice + ".xml";
                                        name_to_save_temp = frmSaisiesBoutons.info_db + indice;
                                    }
                                    // The candidate is used as a regular expression pattern, and
                                    // IsMatch accepts a match anywhere inside the listed path, not
                                    // only the whole file name.
                                    System.Text.RegularExpressions.Regex match = new System.Text.RegularExpressions.Regex(toSave);
                                    if (match.IsMatch(fileArray[i]))//on regarde si ce chemin correspond à un nom de fichier xml existant
                                    {
                                        existe = 1; //si oui on met existe à 1
                                    }

                                }
                            }
                            // No listed file matched this candidate, so its index is the chosen
                            // one and the loop ends.
                            if (existe == 0) //si on a testé tous les fichiers mais qu'aucun ne porte le chemin que nous avons utilisé pour l'indice, alors le chemin "indice" est libre
                            {
                                fin = 1;
                            }
                            else
                            {
                                indice++;
                            }

                        }


                        // Builds absolute source and target paths. The source is the template
                        // default.xml and the target is the free name just chosen.
                        string su = System.IO.Path.GetFullPath("tactiques");
                        string r = su + "\\default.xml";
                        string rn = su + "\\" + name_to_save_temp + ".xml";
                        // File.Copy throws if default.xml is missing or the target already exists.
                        // The inner catch then reports it and PageXml keeps its old value.
                        System.IO.File.Copy(r, rn);
                        // Records the new file as the current tactic and sets the flag to 1, so
                        // the next start reuses it instead of making another copy.
                        SqlCeCommand cmds = new SqlCeCommand("UPDATE DYN_tactique SET nom=@nom, oui=1 WHERE id=1", cn);
                        cmds.Parameters.AddWithValue("@nom", name_to_save_temp);
                        cmds.ExecuteNonQuery();
                        // Kept in memory so ChargerPage and the handlers open the same file.
                        Memoire.Partie.Partie_Memoire.PageXml = name_to_save_temp;
                        cmds.Dispose();
                    }

                    cn.Close();
                    cn.Dispose();
                }
                catch
                {
                    // Reports one fixed message for every failure in the database and file steps,
                    // and construction then continues with the localization.
                    Transverse.Helper.Monitoring.Exception(null, "Probleme de tactiques, essayez de relancer le jeu avec les droits d'administration");
                }

                // Tab headers in index order. For tabControl2, index 1 is the tab that
                // tabControl2_SelectionChanged reacts to.
                ressource_design.InitialiserTabControl(tabControl1, new String[] { 
                                                                       MemoireLangue.Langue.GetStringFromResources("TACTIQUE_OFFENSIF"),
                                                                       MemoireLangue.Langue.GetStringFromResources("TACTIQUE_DEFENSIF")                              
                                                                   }, null);

                ressource_design.InitialiserTabControl(tabControl2, new String[] {  
                                                                        MemoireLangue.Langue.GetStringFromResources("TACTIQUE_COLLECTIVE"),
                                                                        MemoireLangue.Langue.GetStringFromResources("TACTIQUE_INDIVIDUEL"), 
                                                                    }, null);

                // Static texts. label5 is filled separately, from the selected defense entry.
                label_pressing.Text = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_PRESSING") + " :";
                label_def.Text = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_DEFENSE") + " :";

                label1.Text = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_COL_POSSESSION");
                label2.Text = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_COL_TYPE");
                label4.Text = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_COL_DISTTIR");
                label3.Text = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_PRESSION_EXPLICATION");

                // The entry order is the index stored in the first child of the Tactiques element,
                // so reordering these entries changes what saved files mean.
                ressource_design.InitialiserComboBox(possession, new String[] {
                                                                             MemoireLangue.Langue.GetStringFromResources("TACTIQUE_POSSESSION_COURTE"),
                                                                             MemoireLangue.Langue.GetStringFromResources("TACTIQUE_POSSESSION_MOYENNE"),
                                                                             MemoireLangue.Langue.GetStringFromResources("TACTIQUE_POSSESSION_LONGUE")});

                // The selected index of this list is stored as the sixth child element and also
                // picks the resource key shown in label5.
                ressource_design.InitialiserComboBox(comboBox_defense, new String[] {
                                                                            MemoireLangue.Langue.GetStringFromResources("TACTIQUE_INDIV"),
                                                                            MemoireLangue.Langue.GetStringFromResources("TACTIQUE_PRESS"),
                                                                            MemoireLangue.Langue.GetStringFromResources("TACTIQUE_ZONE_32"),
                                                                            MemoireLangue.Langue.GetStringFromResources("TACTIQUE_ZONE_23"),
                                                                            MemoireLangue.Langue.GetStringFromResources("TACTIQUE_ZONE_131")});

                // The selected index is stored as the second child element, saved to
                // DYN_formation, and names the schema image "tactique_<index>.bmp".
                ressource_design.InitialiserComboBox(type_formation,
                                                               new String[] { MemoireLangue.Langue.GetStringFromResources("TACTIQUE_FORMATION_MODERNE"),
                                                                            MemoireLangue.Langue.GetStringFromResources("TACTIQUE_FORMATION_1" + femme),
                                                                          });
                // button1 enters save mode, button2 confirms the save, button3 cancels it, and
                // button4 opens the menu of saved tactics.
                ressource_design.InitialiserBouton(button1, MemoireLangue.Langue.GetStringFromResources("TACTIQUE_SAUVEGARDER"));
                ressource_design.InitialiserBouton(button2, MemoireLangue.Langue.GetStringFromResources("TACTIQUE_SAUVER"));
                ressource_design.InitialiserBouton(button3, MemoireLangue.Langue.GetStringFromResources("TACTIQUE_ANNULER"));
                ressource_design.InitialiserBouton(button4, MemoireLangue.Langue.GetStringFromResources("TACTIQUE_CHARGER"));

                ressource_design.InitialiserDataGrid(dataGrid1);

                // Indexes 0 to 5 require the grid to define at least six columns; otherwise the
                // outer catch fires and STOP stays 1.
                dataGrid1.Columns[0].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NOM");
                dataGrid1.Columns[1].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_POSTE");
                dataGrid1.Columns[2].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_3PTS");
                dataGrid1.Columns[3].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_2PTS");
                dataGrid1.Columns[4].Header = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_TINT");
                dataGrid1.Columns[5].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_COLONNE_PEN");

                // Image paths are built from the executable's directory, unlike the tactic files,
                // which are resolved against the current directory.
                pictureBox1.Source = Transverse.Helper.Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\terrain\\terrain_moitie.bmp");

                // Runs while STOP is still 1, so the handlers fired by ChargerPage only refresh
                // the display.
                ChargerPage();

                // From here on, control changes are written back to the tactic file.
                STOP = 0;
            }
            catch (Exception my_ex)
            {
                // Any failure before this point leaves STOP at 1, so later edits on this control
                // are not saved.
                Transverse.Helper.Monitoring.Exception("Probleme pour initialiser les tactiques", my_ex);
            }


        }

        /// <summary>
        /// Copies the stored values of the current tactic into the controls, reading the children
        /// of the Tactiques element with id 1 by position. Any error, such as a missing file or a
        /// non-numeric value, is swallowed and leaves the controls as they were.
        /// </summary>
        private void ChargerPage()
        {
            try
            {
                // The path is relative to the current directory and uses the base name held in
                // PageXml.
                XPathDocument docNav = new XPathDocument("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                XPathNavigator nav = docNav.CreateNavigator();
                XPathNodeIterator nodeIt;

                // Only the first element whose id attribute is '1' is read.
                String path = "//Tactiques[@id='1']";
                nodeIt = nav.Select(nav.Compile(path));

                // A file without such an element leaves every control unchanged.
                if (nodeIt.Count != 0)
                {
                    nodeIt.MoveNext();

                    // First child holds the possession index, which is assigned directly as
                    // SelectedIndex.
                    nodeIt.Current.MoveToFirstChild();
                    possession.SelectedIndex = Convert.ToInt32(nodeIt.Current.Value);
                    // Second child holds the formation index, which also changes the schema image
                    // through type_formation_SelectedIndexChanged.
                    nodeIt.Current.MoveToNext();
                    type_formation.SelectedIndex = Convert.ToInt32(nodeIt.Current.Value);
                    // The third child is stepped over and not shown; the fourth holds the shot
                    // distance slider value.
                    nodeIt.Current.MoveToNext();
                    nodeIt.Current.MoveToNext();
                    distance_tirs.Value = Convert.ToInt32(nodeIt.Current.Value);

                    // Fifth child holds the trackBar2 value.
                    nodeIt.Current.MoveToNext();

                    // A stored 0 is replaced by 71 before it reaches the slider, so a zero in the
                    // file never shows as zero.
                    int def = Convert.ToInt32(nodeIt.Current.Value);
                    if (def == 0)
                        def = 71;
                    trackBar2.Value = def;

                    // Sixth child holds the defense index, matching the five element steps in
                    // comboBox_defense_SelectedIndexChanged.
                    nodeIt.Current.MoveToNext();
                    comboBox_defense.SelectedIndex = Convert.ToInt32(nodeIt.Current.Value);


                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the schema image for the chosen formation at any time. When STOP is 0 it also
        /// stores the index in DYN_formation for the current team and in the second child of the
        /// Tactiques element.
        /// </summary>
        private void type_formation_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                int valeur = type_formation.SelectedIndex;
                if (valeur >= 0)
                {
                    // Index 1, for example, loads images\\decor\\schema_attaque\\tactique_1.bmp
                    // from the executable's directory.
                    pictureBox1.Source = Transverse.Helper.Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\schema_attaque\\tactique_" + valeur + ".bmp");
                    // The image above is refreshed even during loading; only the writes below
                    // depend on STOP.
                    if (STOP == 0)
                    {
                        try
                        {
                            SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                            cn.Open();
                            // Updates every DYN_formation row of the current team; if no row
                            // exists, nothing is inserted.
                            SqlCeCommand cmd = new SqlCeCommand("UPDATE DYN_formation SET formation=@formation WHERE id_equipe=@id_equipe", cn);
                            cmd.Parameters.AddWithValue("@formation", valeur);
                            cmd.Parameters.AddWithValue("@id_equipe", Memoire.Partie.Partie_Memoire.Equipe_id);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                            cn.Close();
                            cn.Dispose();
                        }
                        catch { }

                        // Database errors are swallowed by the empty catch above, so the XML file
                        // is still updated when the database write fails.
                        XmlDocument doc = new XmlDocument();
                        // Charger le document dans l'objet
                        doc.Load("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");

                        // Créer un navigateur sur l'objet
                        XPathNavigator nav = doc.CreateNavigator();
                        XPathNodeIterator nodeIt;

                        // Expression de recherche sur l'objet
                        String path = "//Tactiques[@id='1']";
                        // Selectionne les noeuds qui correspondent à l'expression
                        nodeIt = nav.Select(nav.Compile(path));

                        // Parcours l'ensemble des noeuds trouvés
                        if (nodeIt.Count != 0)
                        {
                            nodeIt.MoveNext();

                            // First child, then one step to reach the second child, which holds
                            // the formation index.
                            nodeIt.Current.MoveToFirstChild();
                            nodeIt.Current.MoveToNext();
                            nodeIt.Current.SetValue(Convert.ToString(valeur));
                            // The whole document is written back on every change, so each edit
                            // costs one full load and save.
                            doc.Save("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                        }
                    }

                }
            }
            catch (Exception my_exe)
            {
                Transverse.Helper.Monitoring.Exception(my_exe, "tactique_match > formation changed");
            }
        }

        /// <summary>
        /// Stores the possession index in the first child of the Tactiques element when STOP is 0.
        /// A SelectedIndex of -1, meaning no selection, is not written.
        /// </summary>
        private void possession_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (STOP == 0)
                {
                    int valeur = possession.SelectedIndex;
                    if (valeur >= 0)
                    {
                        XmlDocument doc = new XmlDocument();
                        // Charger le document dans l'objet
                        doc.Load("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");

                        // Créer un navigateur sur l'objet
                        XPathNavigator nav = doc.CreateNavigator();
                        XPathNodeIterator nodeIt;

                        // Expression de recherche sur l'objet
                        String path = "//Tactiques[@id='1']";
                        // Selectionne les noeuds qui correspondent à l'expression
                        nodeIt = nav.Select(nav.Compile(path));

                        // Parcours l'ensemble des noeuds trouvés
                        if (nodeIt.Count != 0)
                        {
                            nodeIt.MoveNext();

                            // The first child holds possession, so no further step is needed
                            // before SetValue replaces its content.
                            nodeIt.Current.MoveToFirstChild();
                            nodeIt.Current.SetValue(Convert.ToString(valeur));
                            doc.Save("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                        }
                    }
                }
            }
            catch (Exception my_e)
            {
                Transverse.Helper.Monitoring.Exception(my_e, "tactique_match > possession changed");
            }
        }

        //Button1 == Sauvegarder
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Enters save mode: hides the save button and shows the confirm and cancel buttons
            // with the name box.
            button1.Visibility = Visibility.Hidden;
            button2.Visibility = Visibility.Visible;
            button3.Visibility = Visibility.Visible;
            save_name.Visibility = Visibility.Visible;
        }

        //Button2 == sauver
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty name does nothing, and the save controls stay visible.
                if (save_name.Text.Length > 0)
                {

                    if (!System.IO.Directory.Exists(System.IO.Path.GetFullPath("tactiques")))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetFullPath("tactiques"));
                    }

                    // The directory is rescanned on every save, so files added since the
                    // constructor ran are taken into account.
                    string[] fileArray = System.IO.Directory.GetFiles("tactiques", "*.xml");
                    int longueur = fileArray.Length;
                    int indice = 0, fin = 0, existe = 0;
                    string name_to_save_temp = "";
                    string toSave = "";

                    // Same free-name search as in the constructor, based on the typed name. With
                    // "mine" typed and "tactiques\\mine.xml" present, the result is "mine1" unless
                    // that name also matches.
                    while (fin == 0) //on met fin=1 si l'indice n'existe pas donc si le nom est bon
                    {
                        existe = 0; //est-ce que le chemin utilisé à l'indice "indice" existe?
                        for (int i = 0; i < longueur; i++)
                        {
                            if (existe == 0) //on veut savoir si le chemin correspondant à l'indice "indice" existe deja, donc si existe=0, cela veut encore dire que "indice" donne un chemin inexistant
                            {
                                if (indice == 0) //si c'est le premier test, on regarde si le fichier "save_name" existe deja
                                {
                                    toSave = save_name.Text + ".xml";
                                    name_to_save_temp = save_name.Text;
                                }
                                else //sinon on regarde si le fichier "save_name" +indice existe
                                {
                                    toSave = save_name.Text + indice + ".xml";
                                    name_to_save_temp = save_name.Text + indice;
                                }
                                // Regex.Escape makes the candidate match literally, so dots and
                                // other pattern characters in the typed name stand for themselves,
                                // though a match can still fall anywhere inside the path.
                                System.Text.RegularExpressions.Regex match = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(toSave));
                                if (match.IsMatch(fileArray[i]))
                                {
                                    existe = 1;
                                }

                            }
                        }
                        if (existe == 0) //si on a testé tous les fichiers mais qu'aucun ne porte le chemin que nous avons utilisé pour l'indice, alors le chemin "indice" est libre
                        {
                            fin = 1;
                        }
                        else
                        {
                            indice++;
                        }

                    }

                    string su = System.IO.Path.GetFullPath("tactiques");

                    // The current tactic file is copied as it is, including every value the
                    // handlers have already written into it.
                    string r = su + "\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml";
                    string rn = su + "\\" + name_to_save_temp + ".xml";
                    // File.Copy throws if the target already exists; the outer catch then reports
                    // it and save mode stays open.
                    System.IO.File.Copy(r, rn);

                    try
                    {
                        SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);

                        cn.Open();

                        // The chemin column receives the directory's full path, and nom the new
                        // base name, which becomes the header of the new menu entry.
                        SqlCeCommand cmds = new SqlCeCommand("INSERT INTO STA_liste_tactique (nom,chemin) VALUES(@nom,@chemin)", cn);
                        cmds.Parameters.AddWithValue("@nom", name_to_save_temp);
                        cmds.Parameters.AddWithValue("@chemin", su);
                        cmds.ExecuteNonQuery();
                        SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM STA_LISTE_tactique", cn);

                        cmd = new SqlCeCommand("SELECT nom FROM STA_liste_tactique ORDER BY id ASC", cn);
                        IDataReader reader = cmd.ExecuteReader();

                        // Rebuilds the whole menu from the table, so the new name appears in id
                        // order with the same click handler as the others.
                        cMenu.Items.Clear();
                        while (reader.Read())
                        {
                            MenuItem m = new MenuItem();
                            m.Header = reader.GetString(0);
                            m.Click += new RoutedEventHandler(charger_tactique);
                            cMenu.Items.Add(m);
                        }


                        cn.Close();
                    }
                    catch (Exception er)
                    {
                        Transverse.Helper.Monitoring.Exception("Probleme tactiques clic button2,", er);
                    }

                    // Leaves save mode only when the file copy has succeeded, even if the database
                    // step failed.
                    button1.Visibility = Visibility.Visible;
                    button2.Visibility = Visibility.Hidden;
                    button3.Visibility = Visibility.Hidden;
                    save_name.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception my_e)
            {
                Transverse.Helper.Monitoring.Exception(my_e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }

        }

        //Button3 == annuler
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            // Leaves save mode without copying or writing anything; the typed name stays in the
            // box.
            button1.Visibility = Visibility.Visible;
            button2.Visibility = Visibility.Hidden;
            button3.Visibility = Visibility.Hidden;
            save_name.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Shows an integer rating in bold, coloured by Couleurs.GetCouleurFromNote, on a
        /// transparent background.
        /// </summary>
        public void note(int note, TextBlock t)
        {
            t.Foreground = Transverse.Helper.Utils.BrushFromColor(Transverse.Helper.Couleurs.GetCouleurFromNote(note));
            t.Background = Transverse.Helper.Utils.BrushFromColor(Colors.Transparent);
            t.Text = "" + note + "";
            t.FontWeight = FontWeights.Bold;
        }


        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer with halves going to the even neighbour,
        /// so 2.5 shows as 2 and 3.5 as 4; the colour uses the same rounded value.
        /// </summary>
        public void note2(double note, TextBlock t)
        {
            int not = Convert.ToInt32(note);
            t.Foreground = Transverse.Helper.Utils.BrushFromColor(Transverse.Helper.Couleurs.GetCouleurFromNote(not));
            t.Background = Transverse.Helper.Utils.BrushFromColor(Colors.Transparent);
            t.Text = "" + not + "";
            t.FontWeight = FontWeights.Bold;
        }

        /// <summary>
        /// Updates the explanation label on every change, and when STOP is 0 and an entry is
        /// selected, stores the index in the sixth child of the Tactiques element.
        /// </summary>
        private void comboBox_defense_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The resource key is built from the index, so index 2 reads "TACTIQUE_2". With no
                // selection the key becomes "TACTIQUE_-1".
                label5.Text = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_" + comboBox_defense.SelectedIndex);
                if (comboBox_defense.SelectedIndex >= 0 && STOP == 0)
                {

                    int valeur = comboBox_defense.SelectedIndex;
                    if (valeur >= 0)
                    {
                        XmlDocument doc = new XmlDocument();
                        // Charger le document dans l'objet
                        doc.Load("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");

                        // Créer un navigateur sur l'objet
                        XPathNavigator nav = doc.CreateNavigator();
                        XPathNodeIterator nodeIt;

                        // Expression de recherche sur l'objet
                        String path = "//Tactiques[@id='1']";
                        // Selectionne les noeuds qui correspondent à l'expression
                        nodeIt = nav.Select(nav.Compile(path));

                        // Parcours l'ensemble des noeuds trouvés
                        if (nodeIt.Count != 0)
                        {
                            nodeIt.MoveNext();

                            // Five element-only steps from the first child reach the sixth child
                            // element, skipping any non-element siblings.
                            nodeIt.Current.MoveToFirstChild();
                            nodeIt.Current.MoveToNext(XPathNodeType.Element);
                            nodeIt.Current.MoveToNext(XPathNodeType.Element);
                            nodeIt.Current.MoveToNext(XPathNodeType.Element);
                            nodeIt.Current.MoveToNext(XPathNodeType.Element);
                            nodeIt.Current.MoveToNext(XPathNodeType.Element);
                            nodeIt.Current.SetValue(Convert.ToString(valeur));
                            doc.Save("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                        }



                    }

                }
            }
            catch (Exception my_e)
            {
                Transverse.Helper.Monitoring.Exception(my_e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Stores the trackBar2 value in the fifth child element when STOP is 0. The cast to int
        /// drops any fractional part, so 70.9 is stored as 70.
        /// </summary>
        private void trackBar2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                if (STOP == 0)
                {
                    int valeur = (int)trackBar2.Value;

                    XmlDocument doc = new XmlDocument();
                    // Charger le document dans l'objet
                    doc.Load("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");

                    // Créer un navigateur sur l'objet
                    XPathNavigator nav = doc.CreateNavigator();
                    XPathNodeIterator nodeIt;

                    // Expression de recherche sur l'objet
                    String path = "//Tactiques[@id='1']";
                    // Selectionne les noeuds qui correspondent à l'expression
                    nodeIt = nav.Select(nav.Compile(path));

                    // Parcours l'ensemble des noeuds trouvés
                    if (nodeIt.Count != 0)
                    {
                        nodeIt.MoveNext();

                        // Four element steps from the first child reach the fifth child, the one
                        // ChargerPage reads into this slider.
                        nodeIt.Current.MoveToFirstChild();
                        nodeIt.Current.MoveToNext(XPathNodeType.Element);
                        nodeIt.Current.MoveToNext(XPathNodeType.Element);
                        nodeIt.Current.MoveToNext(XPathNodeType.Element);
                        nodeIt.Current.MoveToNext(XPathNodeType.Element);
                        nodeIt.Current.SetValue(Convert.ToString(valeur));
                        doc.Save("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                    }

                }
            }
            catch (Exception my_e)
            {
                Transverse.Helper.Monitoring.Exception(my_e, "tactique_match > trackbar2_valuechanged");
            }
        }

        /// <summary>
        /// Stores the shot distance slider value in the fourth child element when STOP is 0,
        /// truncated to an int by the cast.
        /// </summary>
        private void distance_tirs_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                if (STOP == 0)
                {
                    int valeur = (int)distance_tirs.Value;
                    XmlDocument doc = new XmlDocument();
                    // Charger le document dans l'objet
                    doc.Load("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");

                    // Créer un navigateur sur l'objet
                    XPathNavigator nav = doc.CreateNavigator();
                    XPathNodeIterator nodeIt;

                    // Expression de recherche sur l'objet
                    String path = "//Tactiques[@id='1']";
                    // Selectionne les noeuds qui correspondent à l'expression
                    nodeIt = nav.Select(nav.Compile(path));

                    // Parcours l'ensemble des noeuds trouvés
                    if (nodeIt.Count != 0)
                    {
                        nodeIt.MoveNext();

                        // Three element steps from the first child reach the fourth child, which
                        // ChargerPage reads into distance_tirs.
                        nodeIt.Current.MoveToFirstChild();
                        nodeIt.Current.MoveToNext(XPathNodeType.Element);
                        nodeIt.Current.MoveToNext(XPathNodeType.Element);
                        nodeIt.Current.MoveToNext(XPathNodeType.Element);
                        nodeIt.Current.SetValue(Convert.ToString(valeur));
                        doc.Save("tactiques\\" + Memoire.Partie.Partie_Memoire.PageXml + ".xml");
                    }

                }
            }
            catch (Exception my_e)
            {
                Transverse.Helper.Monitoring.Exception(my_e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Refills the player grid only on the move onto tab 1 and otherwise just records the
        /// index. Repeated SelectionChanged events while tab 1 stays selected therefore do not
        /// rebuild it.
        /// </summary>
        private void tabControl2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Sets LastIndex before filling, so a second event arriving while on tab 1 takes the
            // else branch.
            if (LastIndex != 1 && tabControl2.SelectedIndex == 1)
            {
                LastIndex = 1;
                RemplirGrid();
            }
            else
                LastIndex = tabControl2.SelectedIndex;
        }

        /// <summary>
        /// Localizes the rating labels and builds one TactiquesJoueurs row per team player from
        /// DYN_shoot. A default row with every permission set to 1 is inserted for players who have
        /// none.
        /// </summary>
        private void RemplirGrid()
        {
            try
            {

                SqlCeConnection cn = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);

                cn.Open();

                // The rating panel stays hidden until a row is selected, so no stale ratings
                // remain from a previous fill.
                notes.Visibility = Visibility.Hidden;

                label_attaque.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_ATTAQUE");
                label_mental.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_MENTAL");
                label_defense.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_DEFENSE");
                label_physique.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_PHYSIQUE");

                moyenne.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_MOYENNE");

                Color _couleur1 = Color.FromRgb(255, 255, 255);

                label_collectif.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_COLLECTIF");
                label_sang_froid.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_SANG");
                label_placement.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_PLACEMENT");
                label_influence.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_INFLUENCE");
                label_regularite.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_REGULARITE");
                label_experience.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_EXP");

                label_vitesse.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_VITESSE");
                label_endurance.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_END");
                label_detente.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_DETENTE");
                label_puissance.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_PUISSANCE");
                label_acc.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_ACC");
                label_explosivite.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_EXPLOSIVITE");

                label_3pts.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_3P");
                label_2pts.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_2P");
                label_lf.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_LF");
                label_dribble.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_DRIBBLE");
                label_passe.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_PASSE");
                label_drive.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_DRIVE");
                label_int.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_INT");
                label_creation.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_CREATION");

                label_def_int.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_DEF_INT");
                label_def_ext.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_DEF_EXT");
                label_interception.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_INTER");
                label_reb_off.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_REB_OFF");
                label_reb_def.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_REB_DEF");
                label_contre.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_CONTRE");


                // Blocks the settings handlers while the grid is rebuilt.
                this.STOP = 1;

                // ItemsSource must be cleared first, because Items.Clear throws while an items
                // source is in use.
                this.dataGrid1.ItemsSource = null;

                dataGrid1.Items.Clear();

                this.DataContext = this;
                // A fresh collection is created rather than cleared, and is bound again once it is
                // filled.
                _Data = new ObservableCollection<TactiquesJoueurs>();


                //On récupère les joueurs ainsi que leurs informations
                List<BPM2014_METIER.Joueurs.Joueur> playersteam = BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueursEquipe(Memoire.Partie.Partie_Memoire.Equipe_id, false);


                //pour chaque joueur on récupère ses autorisations de tir
                for (int j = 0; j < playersteam.Count; j++)
                {

                    // One count query per player decides whether a DYN_shoot row must be created,
                    // so a team of twelve costs at least twenty-four queries.
                    SqlCeCommand cmde = new SqlCeCommand("SELECT COUNT(*) FROM DYN_shoot WHERE id_joueur=@id_joueur AND id_equipe=@id_equipe", cn);
                    cmde.Parameters.AddWithValue("@id_joueur", playersteam[j].EtatCivil.IdJoueur);
                    cmde.Parameters.AddWithValue("@id_equipe", Memoire.Partie.Partie_Memoire.Equipe_id);
                    // Defaults match the values inserted for a new row, so a player without a row
                    // shows every permission granted.
                    int inter = 1, pen = 1, trois = 1, deux = 1;
                    // The insert uses the same player and team ids as the count, so the next fill
                    // finds the row and reads it instead.
                    if (Convert.ToInt32(cmde.ExecuteScalar()) == 0)
                    {
                        SqlCeCommand cmd = new SqlCeCommand("INSERT INTO DYN_shoot (id_joueur, id_equipe, DYN_shoot.Tpts, DYN_shoot.Dpts, Ins, Pen) VALUES(@id_joueur, @id_equipe, 1,1,1,1)", cn);
                        cmd.Parameters.AddWithValue("@id_joueur", playersteam[j].EtatCivil.IdJoueur);
                        cmd.Parameters.AddWithValue("@id_equipe", Memoire.Partie.Partie_Memoire.Equipe_id);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                    else
                    {
                        SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM DYN_shoot WHERE id_joueur=@id_joueur AND id_equipe=@id_equipe", cn);
                        cmd.Parameters.AddWithValue("@id_joueur", playersteam[j].EtatCivil.IdJoueur);
                        cmd.Parameters.AddWithValue("@id_equipe", Memoire.Partie.Partie_Memoire.Equipe_id);
                        IDataReader reader = cmd.ExecuteReader();
                        // If several rows exist for the same player and team, the values of the
                        // last row read are kept.
                        while (reader.Read())
                        {
                            trois = Convert.ToInt32(reader["Tpts"]);
                            deux = Convert.ToInt32(reader["Dpts"]);
                            inter = Convert.ToInt32(reader["Ins"]);
                            pen = Convert.ToInt32(reader["Pen"]);

                        }
                        reader.Dispose();
                    }
                    // Only a stored value of exactly 1 counts as allowed; 0, 2 or any other number
                    // becomes false.
                    bool t = (trois == 1);
                    bool d = (deux == 1);
                    bool p = (pen == 1);
                    bool i = (inter == 1);

                    // Arguments go in the order three-point, two-point, inside, penalty, which
                    // differs from the order the values were read.
                    TactiquesJoueurs temp = new TactiquesJoueurs(playersteam[j].EtatCivil.IdJoueur, t, d, i, p);
                    this._Data.Add(temp);




                }

                // Cleared before binding, so handlers fired from here on write again.
                this.STOP = 0;

                // Binds the new collection; DataContext points at this control so bindings can
                // reach _Data.
                this.dataGrid1.ItemsSource = _Data;
                this.DataContext = this;
                this.dataGrid1.UpdateLayout();

                cn.Close();
                cn.Dispose();

            }
            catch (Exception my_error)
            {
                Transverse.Helper.Monitoring.Exception("Pb tabcontrol2 selection changed,", my_error);
            }
        }

        void OnChecked(object sender, RoutedEventArgs e)
        {


        }

        /// <summary>
        /// Shows the ratings of the selected player, and hides the panel when there is no selection
        /// or any lookup fails.
        /// </summary>
        private void dataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dataGrid1.SelectedIndex >= 0)
            {
                try
                {
                    notes.Visibility = Visibility.Visible;

                    // The default collection view maps the grid's selected position to its item,
                    // which is valid while the view keeps the collection's order.
                    ICollectionView my_view = CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
                    my_view.MoveCurrentToPosition(dataGrid1.SelectedIndex);
                    TactiquesJoueurs la_ligne = (TactiquesJoueurs)my_view.CurrentItem;
                    int joueur_id = la_ligne.Id;

                    // Ratings come from a fresh lookup by id, not from the grid row, which holds
                    // only the id and the permissions.
                    BPM2014_METIER.Joueurs.Joueur le_joueur = BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(joueur_id, false);

                    this.note(le_joueur.TroisPts, note_3pts);
                    this.note(le_joueur.DeuxPts, note_2pts);
                    this.note(le_joueur.LF, note_lf);
                    this.note(le_joueur.Dribble, note_dribble);
                    this.note(le_joueur.Passe, note_passe);
                    this.note(le_joueur.Penetration, note_drive);
                    this.note(le_joueur.TirInterieur, note_int);
                    this.note(le_joueur.Creation, note_creation);

                    this.note(le_joueur.DefenseInt, note_def_int);
                    this.note(le_joueur.DefenseExt, note_def_ext);
                    this.note(le_joueur.Interception, note_interception);
                    this.note(le_joueur.RebondOff, note_reb_off);
                    this.note(le_joueur.RebondDef, note_reb_def);
                    this.note(le_joueur.Contre, note_contre);

                    this.note(le_joueur.Vitesse, note_vitesse);
                    this.note(le_joueur.Endurance, note_endurance);
                    this.note(le_joueur.Detente, note_detente);
                    this.note(le_joueur.Puissance, note_puissance);
                    this.note(le_joueur.Acc, note_acc);
                    this.note(le_joueur.Explosivite, note_explosivite);

                    this.note(le_joueur.Collectif, note_collectif);
                    this.note(le_joueur.SangFroid, note_sang_froid);
                    this.note(le_joueur.Placement, note_placement);
                    this.note(le_joueur.Influence, note_influence);
                    this.note(le_joueur.Regularite, note_regularite);
                    this.note(le_joueur.Experience, note_experience);

                    // The average is a double, so it goes through note2, which rounds it before
                    // display.
                    this.note2(le_joueur.MoyenneAffichage, note_moyenne);
                }
                catch (Exception my_error)
                {
                    // On failure the panel is hidden, so it never shows a mix of old and new
                    // ratings.
                    notes.Visibility = Visibility.Hidden;
                    Transverse.Helper.Monitoring.Exception("Tactiques shoots autorisées pb selected index,", my_error);
                }
            }
            else
                notes.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Loads the tactic named by the clicked menu entry. Its Header is the name read from
        /// STA_liste_tactique, which is also the XML file base name.
        /// </summary>
        private void charger_tactique(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem MI = (MenuItem)sender;
                // Switches the shared current file name, which every settings handler reads on its
                // next write.
                Memoire.Partie.Partie_Memoire.PageXml = (string)MI.Header;
                // STOP is 0 here, so each control that ChargerPage changes fires its handler,
                // which writes the value just read back into the same file.
                ChargerPage();
            }
            catch (Exception my_e)
            {
                Transverse.Helper.Monitoring.Exception(my_e, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// The menu is attached at click time and opened at once, so it always shows the entries of
        /// the latest rebuild.
        /// </summary>
        private void button4_Click(object sender, RoutedEventArgs e)
        {
            button4.ContextMenu = cMenu;
            cMenu.IsOpen = true;
        }
    }



}

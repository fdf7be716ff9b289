/*
 * Hosts the WPF screen where a team's arena is viewed and edited across five tabs: general info,
 * stands, animations, shops and facilities, plus an attendance stats panel. The constructor
 * localizes every label and fills the list controls. It then assigns IdEquipe_Player, which loads
 * the team's SalleXML into the shared salle field and fills every tab from it. Each tab's
 * initializer reads salle, and each Cancel handler reruns that initializer. Each save handler
 * writes control values back into salle and sends salle.ProprietesStr through
 * Salle_SVC.UpdateProprietes. The cost handlers write a works price into a text box, and the stand
 * and facility save handlers parse that box before they commit anything.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using BPM2014_METIER.Equipes.Salle;
using System.IO;
using BPM2014.Modules.equipe;
using System.Globalization;
using CommonControls;
using System.Windows.Media.Animation;
using System.Reflection;


using BPM2014.SVC.Equipes;
using CONSTANTES.Equipes;  
using Memoire.Partie;
using Transverse.Helper;
using MemoireLangue;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour UserControl_Module_Salle.xaml
    /// </summary>
    public partial class UserControl_Module_Salle : UserControl
    {
        /// <summary>
        /// Backing field of IdEquipe_Player. The setter writes it only after salle has been loaded
        /// for the same id, so the two stay in step. getEnTravaux, the stand save and the facility
        /// budget lookup all use this field to identify the team.
        /// </summary>
        private int idEquipe_Player;    // id de l'équipe
        /// <summary>
        /// Working copy of the team's arena data. Every tab initializer reads it, and every save
        /// handler mutates it before sending its ProprietesStr. It stays null until IdEquipe_Player
        /// receives a positive id, so the tab code must not run before that.
        /// </summary>
        private SalleXML salle;         // objet xml contenant les propriétés de la salle
        /// <summary>
        /// Set to true only as the constructor's last step. If any localization or loading step
        /// throws, it stays false.
        /// </summary>
        public bool chargement;         // indique si on a chargé les infos de la salle

        /// <summary>
        /// initialise l'IHM et charge le texte multi langue
        /// </summary>
        public UserControl_Module_Salle()
        {
            // Kept outside the try because it creates all the named controls the rest of the
            // constructor touches. If it fails, the exception leaves the constructor instead of
            // being logged.
            InitializeComponent();
            try
            {
                // Cleared first, so the flag reads true only when every step below has finished.
                chargement = false;
                // chargement du multi langue
                string[] TabSiege = { Langue.GetStringFromResources("SALLE_SIEGE_BANC"),
                                      Langue.GetStringFromResources("SALLE_SIEGE_PLASTIQUE"), Langue.GetStringFromResources("SALLE_SIEGE_REMBOURRE") };
                // The five tab titles are passed to InitialiserTabControl in this order, with null
                // as the third argument. The seat-type array above has three entries, so stand
                // range indices run from 0 to 2.
                string[] TabHeaders = { Langue.GetStringFromResources("SALLE_GENERAL"),
                                      Langue.GetStringFromResources("SALLE_TRIBU"), Langue.GetStringFromResources("SALLE_COMMERCE"), 
                                      Langue.GetStringFromResources("SALLE_INFRA"), Langue.GetStringFromResources("SALLE_RECETTE")};
                // Builds the tab headers from TabHeaders before any tab content is filled.
                ressource_design.InitialiserTabControl(tabControl1, TabHeaders, null);

                // Onglet General
                groupBox1.Header = Langue.GetStringFromResources("SALLE_TITRE");
                // Field labels get a " :" suffix appended to the localized text, while section and
                // column headers keep the bare text.
                label1.Text = Langue.GetStringFromResources("SALLE_NOM") + " :";
                label2.Text = Langue.GetStringFromResources("SALLE_CAPACITE") + " :";
                groupBox2.Header = Langue.GetStringFromResources("SALLE_AFFLUENCE");
                label3.Text = Langue.GetStringFromResources("SALLE_DERNIERE_JOURNEE") + " :";
                label4.Text = Langue.GetStringFromResources("SALLE_MOYENNE_SAISON") + " :";

                // The background picture is loaded from images\decor\terrain\terrain.bmp under the
                // folder that holds the executing assembly, not from the current working
                // directory.
                pictureBox1.Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\images\decor\terrain\terrain.bmp");

                // Onglet Tribunes
                label10.Text = Langue.GetStringFromResources("SALLE_ETAT") + " :";
                // Placeholder status only. initializeTabTribunes replaces it with either the
                // works-requested or the no-request text once the team is loaded.
                textBox_TravauxStatus.Text = Langue.GetStringFromResources("SALLE_PAS_TRAVAUX");
                label5.Text = Langue.GetStringFromResources("SALLE_NB_COURONNE") + " :";
                label6.Text = Langue.GetStringFromResources("SALLE_NORD");
                label8.Text = Langue.GetStringFromResources("SALLE_EST");
                label9.Text = Langue.GetStringFromResources("SALLE_OUEST");
                label7.Text = Langue.GetStringFromResources("SALLE_SUD");
                label13.Text = Langue.GetStringFromResources("SALLE_PRIX_TRAVAUX") + " :";

                // All eight stand lists share the same three seat types, so a stand's
                // SelectedIndex (0 to 2) means the same thing everywhere. That index is passed to
                // getTribuneConfort, getPrixTribunes and simuAgrandissementSalleDemande. The items
                // must exist before IdEquipe_Player is set, because loading assigns SelectedIndex.
                ressource_design.InitialiserComboBox(comboBox_Est2, TabSiege);
                ressource_design.InitialiserComboBox(comboBox_Est1, TabSiege);
                ressource_design.InitialiserComboBox(comboBox_Ouest1, TabSiege);
                ressource_design.InitialiserComboBox(comboBox_Ouest2, TabSiege);
                ressource_design.InitialiserComboBox(comboBox_Nord1, TabSiege);
                ressource_design.InitialiserComboBox(comboBox_Nord2, TabSiege);
                ressource_design.InitialiserComboBox(comboBox_Sud1, TabSiege);
                ressource_design.InitialiserComboBox(comboBox_Sud2, TabSiege);

                // Onglet Animations
                groupBox4.Header = Langue.GetStringFromResources("SALLE_ANIM");
                label33.Text = Langue.GetStringFromResources("SALLE_PRESENCE");
                label32.Text = Langue.GetStringFromResources("SALLE_PRESTATION");
                label15.Text = Langue.GetStringFromResources("SALLE_COUT_MATCH");
                ressource_design.InitialiserCheckBox(checkBox_Cheerleaders, Langue.GetStringFromResources("SALLE_POMPOM"));
                ressource_design.InitialiserCheckBox(checkBox_Speaker, Langue.GetStringFromResources("SALLE_SPEAKER"));
                ressource_design.InitialiserCheckBox(checkBox_Mascotte, Langue.GetStringFromResources("SALLE_MASCOTTE"));

                // Three quality levels shared by the speaker, mascot and cheerleader lists. A
                // selected index of 0 to 2 is stored through setAnimationGamme* and priced through
                // getPrix*.
                string[] TabQualite = { Langue.GetStringFromResources("SALLE_QUALITE_AMATEUR"), Langue.GetStringFromResources("SALLE_QUALITE_PRO"), Langue.GetStringFromResources("SALLE_QUALITE_EXCE") };
                ressource_design.InitialiserComboBox(comboBox_Speaker, TabQualite);
                ressource_design.InitialiserComboBox(comboBox_Mascotte, TabQualite);
                ressource_design.InitialiserComboBox(comboBox_Cheerleaders, TabQualite);

                // Onglet Commerces
                groupBox3.Header = Langue.GetStringFromResources("SALLE_BUVETTE") + "/" + Langue.GetStringFromResources("SALLE_BOUTIQUE");
                label16.Text = Langue.GetStringFromResources("SALLE_NB_BUVETTE") + " :";
                label20.Text = Langue.GetStringFromResources("SALLE_COUT_ENTRETIEN_MATCH");
                label18.Text = Langue.GetStringFromResources("SALLE_TARIF");
                label11.Text = Langue.GetStringFromResources("SALLE_PRIX_ACHAT");
                label31.Text = Langue.GetStringFromResources("SALLE_PRIX_VENTE");
                label22.Text = Langue.GetStringFromResources("SALLE_SODA");
                label23.Text = Langue.GetStringFromResources("SALLE_BIERE");
                label25.Text = Langue.GetStringFromResources("SALLE_FRITES");
                label24.Text = Langue.GetStringFromResources("SALLE_SAND");
                label17.Text = Langue.GetStringFromResources("SALLE_NB_BOUTIQUE") + " :";
                label26.Text = Langue.GetStringFromResources("SALLE_MAILLOT");
                label27.Text = Langue.GetStringFromResources("SALLE_CASQUETTE");
                label28.Text = Langue.GetStringFromResources("SALLE_ECHARPE");
                label29.Text = Langue.GetStringFromResources("SALLE_BALLON");

                // Onglet Infrastructures
                groupBox5.Header = Langue.GetStringFromResources("SALLE_SALLE");
                label34.Text = Langue.GetStringFromResources("SALLE_NB_ECRAN") + " :";
                label35.Text = Langue.GetStringFromResources("SALLE_AFFICHAGE") + " :";
                // The panel list gets three ranges. Its index is compared with getPanneauGamme in
                // computePrixTravaux_Infrastructures and is stored by setPanneauGamme.
                string[] TabPanneau = { Langue.GetStringFromResources("SALLE_ECO"), Langue.GetStringFromResources("SALLE_PRO"), Langue.GetStringFromResources("SALLE_RICHE") };
                ressource_design.InitialiserComboBox(comboBox_Panneau, TabPanneau);

                groupBox6.Header = Langue.GetStringFromResources("SALLE_VESTIAIRE");
                label36.Text = Langue.GetStringFromResources("SALLE_LOCAUX");
                label37.Text = Langue.GetStringFromResources("SALLE_AWAY");

                // The home and visitor checkboxes of each facility share one localized caption.
                // The two sides differ only by their group headers set above.
                ressource_design.InitialiserCheckBox(checkBox_Locaux_Douches, Langue.GetStringFromResources("SALLE_DOUCHE"));
                ressource_design.InitialiserCheckBox(checkBox_Visiteurs_Douches, Langue.GetStringFromResources("SALLE_DOUCHE"));
                ressource_design.InitialiserCheckBox(checkBox_Locaux_Casiers, Langue.GetStringFromResources("SALLE_CASIER"));
                ressource_design.InitialiserCheckBox(checkBox_Visiteurs_Casiers, Langue.GetStringFromResources("SALLE_CASIER"));
                ressource_design.InitialiserCheckBox(checkBox_Visiteurs_Jacuzzis, Langue.GetStringFromResources("SALLE_JACUZZI"));
                ressource_design.InitialiserCheckBox(checkBox_Locaux_Jacuzzis, Langue.GetStringFromResources("SALLE_JACUZZI"));
                ressource_design.InitialiserCheckBox(checkBox_Locaux_Tableau, Langue.GetStringFromResources("SALLE_TABLEAU"));
                ressource_design.InitialiserCheckBox(checkBox_Visiteurs_Tableau, Langue.GetStringFromResources("SALLE_TABLEAU"));

                // Niveau des douches
                string[] TabDouches = { Langue.GetStringFromResources("SALLE_DOUCHE_1"), Langue.GetStringFromResources("SALLE_DOUCHE_2") };
                // Showers offer two levels, so valid selections are 0 and 1. Checking a shower box
                // selects 0, and unchecking it selects -1.
                ressource_design.InitialiserComboBox(comboBox_Visiteurs_Douches, TabDouches);
                ressource_design.InitialiserComboBox(comboBox_Locaux_Douches, TabDouches);

                // Niveau des casiers
                string[] TabCasiers = { Langue.GetStringFromResources("SALLE_CASIER_1"), Langue.GetStringFromResources("SALLE_CASIER_2") };
                // Lockers likewise have two levels, 0 and 1, on both sides.
                ressource_design.InitialiserComboBox(comboBox_Visiteurs_Casiers, TabCasiers);
                ressource_design.InitialiserComboBox(comboBox_Locaux_Casiers, TabCasiers);

                // Niveau des tableaux
                string[] TabTableaux = { Langue.GetStringFromResources("SALLE_TABLEAU_1"), Langue.GetStringFromResources("SALLE_TABLEAU_2"), Langue.GetStringFromResources("SALLE_TABLEAU_3") };
                // Boards have three levels, 0 to 2, unlike the other two-level facilities.
                ressource_design.InitialiserComboBox(comboBox_Visiteurs_Tableau, TabTableaux);
                ressource_design.InitialiserComboBox(comboBox_Locaux_Tableau, TabTableaux);

                // Niveau des jacuzzis
                string[] TabJacuzzis = { Langue.GetStringFromResources("SALLE_JACUZZI_1"), Langue.GetStringFromResources("SALLE_JACUZZI_2") };
                // Jacuzzis have two levels, 0 and 1.
                ressource_design.InitialiserComboBox(comboBox_Visiteurs_Jacuzzis, TabJacuzzis);
                ressource_design.InitialiserComboBox(comboBox_Locaux_Jacuzzis, TabJacuzzis);

                // Same key as label13, used here for the facilities tab without the " :" suffix.
                label14.Text = Langue.GetStringFromResources("SALLE_PRIX_TRAVAUX");
                
                // Affichage des devises du pays
                textBlock1.Text = Calculs.DeviseStrAbrev();
                // Every currency label shows the same abbreviation from Calculs. textBlock1, 3, 6
                // and 8 are later shown or hidden together with the second-ring inputs.
                textBlock2.Text = Calculs.DeviseStrAbrev();
                textBlock3.Text = Calculs.DeviseStrAbrev();
                textBlock4.Text = Calculs.DeviseStrAbrev();
                textBlock5.Text = Calculs.DeviseStrAbrev();
                textBlock6.Text = Calculs.DeviseStrAbrev();
                textBlock7.Text = Calculs.DeviseStrAbrev();
                textBlock8.Text = Calculs.DeviseStrAbrev();
                textBlock9.Text = Calculs.DeviseStrAbrev();
                textBlock10.Text = Calculs.DeviseStrAbrev();
                textBlock11.Text = Calculs.DeviseStrAbrev();
                textBlock12.Text = Calculs.DeviseStrAbrev();
                textBlock13.Text = Calculs.DeviseStrAbrev();
                textBlock14.Text = Calculs.DeviseStrAbrev();
                textBlock15.Text = Calculs.DeviseStrAbrev();
                textBlock16.Text = Calculs.DeviseStrAbrev();
                textBlock17.Text = Calculs.DeviseStrAbrev();
                textBlock18.Text = Calculs.DeviseStrAbrev();
                textBlock19.Text = Calculs.DeviseStrAbrev();
                textBlock20.Text = Calculs.DeviseStrAbrev();
                textBlock21.Text = Calculs.DeviseStrAbrev();
                textBlock22.Text = Calculs.DeviseStrAbrev();
                textBlock23.Text = Calculs.DeviseStrAbrev();
                textBlock24.Text = Calculs.DeviseStrAbrev();
                textBlock25.Text = Calculs.DeviseStrAbrev();
                textBlock26.Text = Calculs.DeviseStrAbrev();
                textBlock27.Text = Calculs.DeviseStrAbrev();
                textBlock28.Text = Calculs.DeviseStrAbrev();
                textBlock29.Text = Calculs.DeviseStrAbrev();

                // This assigns the property rather than the field, so the setter loads salle and
                // fills every tab. It must come last, once every list holds its items. If
                // Partie_Memoire.Equipe_id is zero or negative, nothing is loaded and salle stays
                // null.
                IdEquipe_Player = Partie_Memoire.Equipe_id;

                // Reached only when the localization and the team load did not throw.
                chargement = true; // chargement terminé, on pourra faire des traitements en temps réel
            }
            catch (Exception ex)
            {
                // The control stays on screen partly localized. chargement remains false, and
                // salle may be null.
                Monitoring.Exception("Probleme pour localiser la page infra", ex);
            }
        }

        /// <summary>
        /// propriété de l'id de l'équipe qui met à jour les données
        /// </summary>
        public int IdEquipe_Player
        {
            // Returns the last accepted id, or 0 before any positive id has been set.
            get { return idEquipe_Player; }
            set
            {
                // Zero and negative ids are ignored, so the previous salle, id and displayed data
                // stay as they were.
                if (value > 0)
                {
                    // on recherche l'objet qui contient tout le XML de la salle pour l'équipe en renseignant l'id correspondant
                    // toutes les autres méthodes utiliserons cet objet pour récupérée les infos et les mettre à jours dans le XML
                    salle = Equipes_SVC.RechercherEquipeParId(value, false).Salle;
                    // Written after the lookup succeeds. If RechercherEquipeParId throws, the old
                    // id is kept, and the exception leaves the setter (from the constructor, it
                    // lands in the constructor's catch).
                    idEquipe_Player = value;

                    // on affiche les info des tous les onglets avec la valeur renseignée
                    displayData(value);
                }
            }
        }

        /// <summary>
        /// initialise les données de tous les onglets
        /// </summary>
        /// <param name="idEquipe"></param>
        private void displayData(int idEquipe)
        {
            // One try covers all the initializers, so an exception in one tab skips the tabs after
            // it. The failure is logged instead of being raised.
            try
            {
                //indique au XML de la salle qu'il contient l'id de l'équipe passée en paramètre
                salle.IdEquipe = idEquipe;

                // set methode for each pages
                initializeTabInfoG();
                // The stands run after the general tab and before animations, shops, facilities
                // and stats. If an earlier tab throws, every later one keeps its previous content.
                initializeTabTribunes();
                initializeTabAnimations();
                initializeTabCommerce();
                initializeTabInfrastructures();
                initializeTabRecettes();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour initialiser les infrastructures", ex);
            }
        }

        /// <summary>
        /// Initialise les recettes
        /// </summary>
        private void initializeTabRecettes()
        {
            // récup l'objet H qui contient le sous controle à insérer dans grid_statistiques_affluence à mettre à jour dynamiquement
            statistiques_affluences_UC c = new statistiques_affluences_UC(Partie_Memoire.Equipe_id);
            // The grid is cleared before the add, so reloading the team leaves exactly one stats
            // control instead of stacking them.
            grid_statistiques_affluence.Children.Clear();
            grid_statistiques_affluence.Children.Add(c);
        }
        
        /// <summary>
        /// Initialise l'infrastructure
        /// </summary>
        private void initializeTabInfrastructures()
        {
            // Screen count goes out as text, and the panel range goes out as an index into the
            // three-entry panel list.
            numericUpDown_Ecran.Text = salle.getNbEcran().ToString();
            comboBox_Panneau.SelectedIndex = salle.getPanneauGamme();
            // All eight facility range lists are disabled first. The blocks below re-enable only
            // those whose presence box ends up checked.
            comboBox_Locaux_Tableau.IsEnabled = false;
            comboBox_Locaux_Casiers.IsEnabled = false;
            comboBox_Locaux_Douches.IsEnabled = false;
            comboBox_Locaux_Jacuzzis.IsEnabled = false;
            comboBox_Visiteurs_Tableau.IsEnabled = false;
            comboBox_Visiteurs_Casiers.IsEnabled = false;
            comboBox_Visiteurs_Douches.IsEnabled = false;
            comboBox_Visiteurs_Jacuzzis.IsEnabled = false;
            // Presence flags are read per side using the keys "locaux" and "visiteurs". The same
            // keys are used by the getters, the setters and the cost calculation.
            checkBox_Locaux_Casiers.IsChecked = salle.getVestiairePresenceCasiers("locaux");
            checkBox_Locaux_Douches.IsChecked = salle.getVestiairePresenceDouches("locaux");
            checkBox_Locaux_Jacuzzis.IsChecked = salle.getVestiairePresenceJacuzzis("locaux");
            checkBox_Locaux_Tableau.IsChecked = salle.getVestiairePresenceTableau("locaux");
            checkBox_Visiteurs_Casiers.IsChecked = salle.getVestiairePresenceCasiers("visiteurs");
            checkBox_Visiteurs_Douches.IsChecked = salle.getVestiairePresenceDouches("visiteurs");
            checkBox_Visiteurs_Jacuzzis.IsChecked = salle.getVestiairePresenceJacuzzis("visiteurs");
            checkBox_Visiteurs_Tableau.IsChecked = salle.getVestiairePresenceTableau("visiteurs");
            //Check Status
            if (checkBox_Locaux_Tableau.IsChecked.Value)
            {
                // The stored range is assigned after the check state is set. It therefore replaces
                // any index that a CheckedChanged handler chose when IsChecked changed.
                comboBox_Locaux_Tableau.IsEnabled = true;
                comboBox_Locaux_Tableau.SelectedIndex = salle.getVestiaireGammeTableau("locaux");
            }
            if (checkBox_Locaux_Casiers.IsChecked.Value)
            {
                comboBox_Locaux_Casiers.IsEnabled = true;
                // Same pattern for home lockers: the list is enabled and loaded only when the
                // stored presence flag is true.
                comboBox_Locaux_Casiers.SelectedIndex = salle.getVestiaireGammeCasiers("locaux");
            }
            if (checkBox_Locaux_Douches.IsChecked.Value)
            {
                comboBox_Locaux_Douches.IsEnabled = true;
                // For home showers, the stored level must be 0 or 1 to match the two entries in
                // the list.
                comboBox_Locaux_Douches.SelectedIndex = salle.getVestiaireGammeDouches("locaux");
            }
            if (checkBox_Locaux_Jacuzzis.IsChecked.Value)
            {
                comboBox_Locaux_Jacuzzis.IsEnabled = true;
                // An unchecked jacuzzi keeps the list disabled and leaves its selection as it was
                // before this call.
                comboBox_Locaux_Jacuzzis.SelectedIndex = salle.getVestiaireGammeJacuzzis("locaux");
            }
            if (checkBox_Visiteurs_Tableau.IsChecked.Value)
            {
                comboBox_Visiteurs_Tableau.IsEnabled = true;
                // Visitor board uses the three-level list, so the stored value should be 0 to 2.
                comboBox_Visiteurs_Tableau.SelectedIndex = salle.getVestiaireGammeTableau("visiteurs");
            }
            if (checkBox_Visiteurs_Casiers.IsChecked.Value)
            {
                comboBox_Visiteurs_Casiers.IsEnabled = true;
                // Visitor lockers follow the same enable-then-load order as the home side.
                comboBox_Visiteurs_Casiers.SelectedIndex = salle.getVestiaireGammeCasiers("visiteurs");
            }
            if (checkBox_Visiteurs_Douches.IsChecked.Value)
            {
                comboBox_Visiteurs_Douches.IsEnabled = true;
                // Visitor showers are loaded only when present.
                comboBox_Visiteurs_Douches.SelectedIndex = salle.getVestiaireGammeDouches("visiteurs");
            }
            if (checkBox_Visiteurs_Jacuzzis.IsChecked.Value)
            {
                comboBox_Visiteurs_Jacuzzis.IsEnabled = true;
                // Visitor jacuzzis are loaded only when present.
                comboBox_Visiteurs_Jacuzzis.SelectedIndex = salle.getVestiaireGammeJacuzzis("visiteurs");
            }

            //Set prix
            textBox_Infrastructures_PrixTravaux.Text = 0.ToString();
        }

        /// <summary>
        /// Initialise les commerces
        /// </summary>
        private void initializeTabCommerce()
        {
            // The textBox_Prix* boxes show the reference prices from Salles_CONSTANTES. The team's
            // own selling prices go into the numericUpDown_Prix* controls below.
            textBox_PrixBallon.Text = Salles_CONSTANTES.prixBallon.ToString();
            textBox_PrixCasquette.Text = Salles_CONSTANTES.prixCasquette.ToString();
            textBox_PrixEcharpe.Text = Salles_CONSTANTES.prixEcharpe.ToString();
            textBox_PrixMaillot.Text = Salles_CONSTANTES.prixMaillot.ToString();
            textBox_PrixSandwichs.Text = Salles_CONSTANTES.prixSandwich.ToString();
            textBox_PrixFrites.Text = Salles_CONSTANTES.prixFrites.ToString();
            textBox_PrixBiere.Text = Salles_CONSTANTES.prixBiere.ToString();
            textBox_PrixSoda.Text = Salles_CONSTANTES.prixSoda.ToString();

            // Counts are shown as text. The lines below parse them back, so what they read is
            // whatever text the controls hold after these assignments.
            numericUpDown_Buvettes.Text = salle.getNbBuvettes().ToString();
            numericUpDown_Boutiques.Text = salle.getNbBoutiques().ToString();
            
            // The displayed build cost is the count times a fixed unit figure. For example, 3
            // shops give 1500 and 2 stalls give 1200 (as 2 × 600).
            textBox_PrixBoutiques.Text = (int.Parse(numericUpDown_Boutiques.Text) * 500).ToString(); //prix contruction //600/300
            textBox_PrixBuvettes.Text = (int.Parse(numericUpDown_Buvettes.Text) * 600).ToString(); // prix construction

            // Stall prices are loaded only when at least one stall exists. With zero stalls, the
            // four price controls keep whatever text they held before.
            if (int.Parse(numericUpDown_Buvettes.Text) > 0)
            {
                numericUpDown_PrixBiere.Text = salle.getBuvettePrixBiere().ToString();
                numericUpDown_PrixFrites.Text = salle.getBuvettePrixFrites().ToString();
                numericUpDown_PrixSandwich.Text = salle.getBuvettePrixSandwich().ToString();
                numericUpDown_PrixSoda.Text = salle.getBuvettePrixSoda().ToString();
            }
            // Shop item prices are likewise loaded only when the shop count is above zero.
            if (int.Parse(numericUpDown_Boutiques.Text) > 0)
            {
                numericUpDown_PrixBallon.Text = salle.getBoutiquesPrixBallon().ToString();
                numericUpDown_PrixEcharpe.Text = salle.getBoutiquesPrixEcharpe().ToString();
                numericUpDown_PrixMaillot.Text = salle.getBoutiquesPrixMaillot().ToString();
                numericUpDown_PrixCasquette.Text = salle.getBoutiquesPrixCasquette().ToString();
            }
            // The current properties string is sent for the team every time this tab is filled,
            // including when Cancel reruns it.
            Salle_SVC.UpdateProprietes(salle.IdEquipe, salle.ProprietesStr, true);
        }

        /// <summary>
        /// Initialise la salle
        /// </summary>
        private void initializeTabInfoG()
        {
            // The total capacity comes from salle as a single figure. It is not summed here from
            // the stand controls.
            textBox_NomStade.Text = salle.getStadiumName();
            textBox_Capacite.Text = salle.getTribuneCapaciteTotale().ToString();
            // With no match played, both attendance boxes are left untouched.
            if (salle.getAffluenceNbMatch() > 0)
            {
                // AppendText adds to any text already in the boxes instead of replacing it.
                richTextBox_LastDay.AppendText(fillAffluenceLastDay());
                richTextBox_Moyenne.AppendText(fillAffluenceMoyenne());
            }

        }

        /// <summary>
        /// Initialise les tribunes
        /// </summary>
        private void initializeTabTribunes()
        {
            // A stored ring count of exactly 1 selects the first ring. Any other value, including
            // 0, selects the second-ring option.
            if (salle.getTribuneNbCouronne() == 1)
            {
                radioButton_Couronne1.IsChecked = true;
            }
            else
            {
                radioButton_Couronne2.IsChecked = true;
            }

            // Capacities must be filled before fillTribunesGamme, because that method enables each
            // range list based on the capacity control's current Value.
            fillTribunesCapacite();
            fillTribunesGamme();
            fillTribunesPrix();

            // The stand works cost starts at 0. button_Tribunes_Ok_Click treats 0 as "prices only,
            // no works".
            textBox_Tribunes_PrixTravaux.Text = 0.ToString();

            // Asks the service whether a works request is pending for this team. That answer locks
            // or unlocks every stand input below.
            bool disableControls = Salle_SVC.getEnTravaux(idEquipe_Player);

            if (disableControls)
            {
                // Status text when a works request is pending.
                textBox_TravauxStatus.Text = Langue.GetStringFromResources("SALLE_DEMANDE_TRAVAUX");
            }
            else
            {
                // Status text when no works request is pending.
                textBox_TravauxStatus.Text = Langue.GetStringFromResources("SALLE_PAS_DEMANDE");
            }

            // These assignments run after fillTribunesGamme, so they replace its capacity-based
            // enabling. With no pending works, every stand list ends up enabled.
            radioButton_Couronne1.IsEnabled = !disableControls;
            radioButton_Couronne2.IsEnabled = !disableControls;
            comboBox_Nord1.IsEnabled = !disableControls;
            comboBox_Nord2.IsEnabled = !disableControls;
            comboBox_Ouest1.IsEnabled = !disableControls;
            comboBox_Ouest2.IsEnabled = !disableControls;
            comboBox_Est1.IsEnabled = !disableControls;
            comboBox_Est2.IsEnabled = !disableControls;
            comboBox_Sud1.IsEnabled = !disableControls;
            comboBox_Sud2.IsEnabled = !disableControls;
            numericUpDown_Est1.IsEnabled = !disableControls;
            numericUpDown_Est2.IsEnabled = !disableControls;
            numericUpDown_Nord1.IsEnabled = !disableControls;
            numericUpDown_Nord2.IsEnabled = !disableControls;
            numericUpDown_Ouest1.IsEnabled = !disableControls;
            numericUpDown_Ouest2.IsEnabled = !disableControls;
            numericUpDown_Sud1.IsEnabled = !disableControls;
            numericUpDown_Sud2.IsEnabled = !disableControls;
            numericUpDown_Prix_Est1.IsEnabled = !disableControls;
            numericUpDown_Prix_Est2.IsEnabled = !disableControls;
            numericUpDown_Prix_Nord1.IsEnabled = !disableControls;
            numericUpDown_Prix_Nord2.IsEnabled = !disableControls;
            numericUpDown_Prix_Ouest1.IsEnabled = !disableControls;
            numericUpDown_Prix_Ouest2.IsEnabled = !disableControls;
            numericUpDown_Prix_Sud1.IsEnabled = !disableControls;
            numericUpDown_Prix_Sud2.IsEnabled = !disableControls;
            // The validate and cancel images act as the tab's buttons, so locking them stops the
            // user from submitting while a works request is pending.
            image_annuler_tribunes.IsEnabled = !disableControls;
            image_valider_tribunes.IsEnabled = !disableControls;
        }

        /// <summary>
        /// Affiche les prix des places pour les tribunes
        /// </summary>
        private void fillTribunesPrix()
        {
            // Prices are converted to int to fit the controls' int Value. That Value is later
            // packed into int arrays and passed back through setTribunePrix.
            numericUpDown_Prix_Nord1.Value = Convert.ToInt32(salle.getTribunePrix(1, "nord"));
            numericUpDown_Prix_Sud1.Value = Convert.ToInt32(salle.getTribunePrix(1, "sud"));
            numericUpDown_Prix_Est1.Value = Convert.ToInt32(salle.getTribunePrix(1, "est"));
            numericUpDown_Prix_Ouest1.Value = Convert.ToInt32(salle.getTribunePrix(1, "ouest"));
            //couronne 2
            numericUpDown_Prix_Nord2.Value = Convert.ToInt32(salle.getTribunePrix(2, "nord"));
            numericUpDown_Prix_Sud2.Value = Convert.ToInt32(salle.getTribunePrix(2, "sud"));
            numericUpDown_Prix_Est2.Value = Convert.ToInt32(salle.getTribunePrix(2, "est"));
            numericUpDown_Prix_Ouest2.Value = Convert.ToInt32(salle.getTribunePrix(2, "ouest"));
        }

        /// <summary>
        ///  Affiche les gammes de sièges pour les tribunes
        /// </summary>
        private void fillTribunesGamme()
        {
            // A first-ring range list can be edited only when its stand has a capacity above zero.
            comboBox_Nord1.IsEnabled = numericUpDown_Nord1.Value > 0;
            comboBox_Sud1.IsEnabled = numericUpDown_Sud1.Value > 0;
            comboBox_Est1.IsEnabled = numericUpDown_Est1.Value > 0;
            comboBox_Ouest1.IsEnabled = Convert.ToInt32(numericUpDown_Ouest1.Value) > 0;
            comboBox_Nord2.IsEnabled = numericUpDown_Nord1.Value > 0;
            comboBox_Sud2.IsEnabled = numericUpDown_Nord1.Value > 0;
            comboBox_Est2.IsEnabled = numericUpDown_Nord1.Value > 0;
            comboBox_Sud2.IsEnabled = numericUpDown_Nord1.Value > 0;
            // The stored seat range is the index into the three-entry seat list. The same index
            // feeds getPrixTribunes in the cost calculation.
            comboBox_Nord1.SelectedIndex = salle.getTribuneConfort(1, "nord");
            comboBox_Sud1.SelectedIndex = salle.getTribuneConfort(1, "sud");
            comboBox_Est1.SelectedIndex = salle.getTribuneConfort(1, "est");
            comboBox_Ouest1.SelectedIndex = salle.getTribuneConfort(1, "ouest");
            comboBox_Nord2.SelectedIndex = salle.getTribuneConfort(2, "nord");
            comboBox_Sud2.SelectedIndex = salle.getTribuneConfort(2, "sud");
            comboBox_Est2.SelectedIndex = salle.getTribuneConfort(2, "est");
            comboBox_Ouest2.SelectedIndex = salle.getTribuneConfort(2, "ouest");
        }
        
        /// <summary>
        /// Initialise les animations
        /// </summary>
        private void initializeTabAnimations()
        {
            // The three quality lists are disabled up front. Only animations stored as present
            // re-enable theirs below.
            comboBox_Cheerleaders.IsEnabled = false;
            comboBox_Speaker.IsEnabled = false;
            comboBox_Mascotte.IsEnabled = false;
            // Presence flags come straight from salle as booleans, so each IsChecked is non-null
            // afterwards.
            checkBox_Cheerleaders.IsChecked = salle.getAnimationCheerleaders();
            checkBox_Speaker.IsChecked = salle.getAnimationSpeaker();
            checkBox_Mascotte.IsChecked = salle.getAnimationMascotte();

            if (checkBox_Cheerleaders.IsChecked == true && checkBox_Cheerleaders.IsChecked.HasValue == true)
            {
                // The stored quality is assigned before the list is enabled. It replaces any index
                // a CheckedChanged handler picked while IsChecked was being set.
                comboBox_Cheerleaders.SelectedIndex = salle.getAnimationGammeCheerleaders();
                comboBox_Cheerleaders.IsEnabled = true;
            }
            if (checkBox_Speaker.IsChecked == true && checkBox_Speaker.IsChecked.HasValue == true)
            {
                // Speaker quality is loaded only when a speaker is stored as present.
                comboBox_Speaker.SelectedIndex = salle.getAnimationGammeSpeaker();
                comboBox_Speaker.IsEnabled = true;
            }
            if (checkBox_Mascotte.IsChecked == true && checkBox_Mascotte.IsChecked.HasValue == true)
            {
                // Mascot quality is loaded only when a mascot is stored as present.
                comboBox_Mascotte.SelectedIndex = salle.getAnimationGammeMascotte();
                comboBox_Mascotte.IsEnabled = true;
            }
        }

        /// <summary>
        /// Affiche les données de l'affluence du dernier match
        /// </summary>
        /// <returns></returns>
        private string fillAffluenceLastDay()
        {
            // The report opens with the last opponent, followed by a blank line.
            string txt = Langue.GetStringFromResources("SALLE_EQUIPE_ADVERSE") + " : " + salle.getAffluenceAdversaire();
            txt += "\n\n";
            // The per-stand figures come from the last match's attendance, ring by ring.
            int valeurNord, valeurSud, valeurEst, valeurOuest;
            int totalCouronne = 0;
            int total_partiel;
            // The loop covers rings 1 and 2, with i passed straight into getAffluenceTribune.
            for (int i = 1; i < 3; i++)
            {
                valeurNord = salle.getAffluenceTribune(i, "nord");
                valeurSud = salle.getAffluenceTribune(i, "sud");
                valeurEst = salle.getAffluenceTribune(i, "est");
                valeurOuest = salle.getAffluenceTribune(i, "ouest");
                // Sum of the four stands for this ring, used both to skip an empty ring and to
                // build the grand total.
                total_partiel = valeurNord + valeurSud + valeurEst + valeurOuest;
                // A ring where all four stands are zero gets no heading and no lines.
                if (total_partiel != 0)
                {
                    txt += Langue.GetStringFromResources("SALLE_COURONNE") + " " + i;
                    txt += "\n";
                    // Stands with zero attendance are left out of the ring's lines. For example,
                    // north 200, south 0, east 50, west 0 prints only north and east.
                    if (valeurNord != 0)
                    {
                        txt += "\t" + Langue.GetStringFromResources("SALLE_TRIBUNE_NORD") + " :\t" + valeurNord;
                        txt += "\n";
                    }
                    if (valeurSud != 0)
                    {
                        txt += "\t" + Langue.GetStringFromResources("SALLE_TRIBUNE_SUD") + " :\t" + valeurSud;
                        txt += "\n";
                    }
                    if (valeurEst != 0)
                    {
                        txt += "\t" + Langue.GetStringFromResources("SALLE_TRIBUNE_EST") + " :\t" + valeurEst;
                        txt += "\n";
                    }
                    if (valeurOuest != 0)
                    {
                        txt += "\t" + Langue.GetStringFromResources("SALLE_TRIBUNE_OUEST") + " :\t" + valeurOuest;
                        txt += "\n";
                    }
                    // Adds this ring's sum. With ring 1 at 250 and ring 2 empty, the total is 250.
                    totalCouronne += total_partiel;
                }
            }
            txt += "\n\n";
            // The grand total comes after two blank lines, tab-separated from its label.
            txt += Langue.GetStringFromResources("SALLE_TOTAL") + " :\t" + totalCouronne;
            return txt;
        }

        /// <summary>
        /// Affiche les données de l'affluence moyenne
        /// </summary>
        /// <returns></returns>
        private string fillAffluenceMoyenne()
        {
            // The heading shows the number of matches played. This method is only called when that
            // number is above zero.
            string txt = Langue.GetStringFromResources("SALLE_NB_JOUE") + " : " + salle.getAffluenceNbMatch();
            txt += "\n\n";
            int valeurNord, valeurSud, valeurEst, valeurOuest;
            int totalCouronne = 0;
            int total_partiel;
            for (int i = 1; i < 3; i++)
            {
                // Same layout as the last-match report, but built from the per-stand averages.
                valeurNord = salle.getAffluenceMoyenneTribune(i, "nord");
                valeurSud = salle.getAffluenceMoyenneTribune(i, "sud");
                valeurEst = salle.getAffluenceMoyenneTribune(i, "est");
                valeurOuest = salle.getAffluenceMoyenneTribune(i, "ouest");
                total_partiel = valeurNord + valeurSud + valeurEst + valeurOuest;
                if (total_partiel != 0)
                {
                    // The ring heading here uses the SALLE_RANGEE text, while the last-match
                    // report uses SALLE_COURONNE.
                    txt += Langue.GetStringFromResources("SALLE_RANGEE") + " " + i;
                    txt += "\n";
                    if (valeurNord != 0)
                    {
                        txt += "\t" + Langue.GetStringFromResources("SALLE_TRIBUNE_NORD") + " :\t" + valeurNord;
                        txt += "\n";
                    }
                    if (valeurSud != 0)
                    {
                        txt += "\t" + Langue.GetStringFromResources("SALLE_TRIBUNE_SUD") + " :\t" + valeurSud;
                        txt += "\n";
                    }
                    if (valeurEst != 0)
                    {
                        txt += "\t" + Langue.GetStringFromResources("SALLE_TRIBUNE_EST") + " :\t" + valeurEst;
                        txt += "\n";
                    }
                    if (valeurOuest != 0)
                    {
                        txt += "\t" + Langue.GetStringFromResources("SALLE_TRIBUNE_OUEST") + " :\t" + valeurOuest;
                        txt += "\n";
                    }
                    totalCouronne += total_partiel;
                }
            }
            txt += "\n\n";
            // The total is the sum of the stand averages. For example, averages of 120, 80, 0 and
            // 40 on ring 1 give 240.
            txt += Langue.GetStringFromResources("SALLE_TOTAL") + " :\t" + totalCouronne;
            return txt;
        }

        /// <summary>
        /// Affiche les capacités des tribunes
        /// </summary>
        private void fillTribunesCapacite()
        {
            // These capacities become the controls' Values. computePrixTravaux_Tribunes later
            // treats any increase over them as new seats.
            numericUpDown_Est1.Value = salle.getTribuneCapacite(1, "est");
            numericUpDown_Est2.Value = salle.getTribuneCapacite(2, "est");
            numericUpDown_Nord1.Value = salle.getTribuneCapacite(1, "nord");
            numericUpDown_Nord2.Value = salle.getTribuneCapacite(2, "nord");
            numericUpDown_Ouest1.Value = salle.getTribuneCapacite(1, "ouest");
            numericUpDown_Ouest2.Value = salle.getTribuneCapacite(2, "ouest");
            numericUpDown_Sud1.Value = salle.getTribuneCapacite(1, "sud");
            numericUpDown_Sud2.Value = salle.getTribuneCapacite(2, "sud");
        }
        
        /// <summary>
        /// Valide le nouveau nom du terrain
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image_valider_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try 
            {
                // Only checks that the text box exists before the stored name is updated.
                if (textBox_NomStade != null)
                {
                    // The name is written into salle only. It reaches the service when a later
                    // save handler sends salle.ProprietesStr.
                    salle.setStadiumName(textBox_NomStade.Text);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour valider le nom de la salle,", ex);
            }
        }

        /// <summary>
        /// Active ou non l'interface de la seconde couronne en fonction de la checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Couronne1_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // on met à "0" pour retirer en direct les chiffres des prix héritées des tribunes de la couronne précédente à la sélection de la première couronne
            if (radioButton_Couronne1.IsChecked == true)
            {
                // Choosing the first ring zeroes every second-ring capacity and price, so hidden
                // values do not linger in the controls.
                numericUpDown_Sud2.Value = 0;
                numericUpDown_Ouest2.Value = 0;
                numericUpDown_Nord2.Value = 0;
                numericUpDown_Est2.Value = 0;
                numericUpDown_Prix_Sud2.Value = 0;
                numericUpDown_Prix_Ouest2.Value = 0;
                numericUpDown_Prix_Nord2.Value = 0;
                numericUpDown_Prix_Est2.Value = 0;
                // An index of -1 leaves the second-ring seat lists with no selection.
                comboBox_Nord2.SelectedIndex =-1 ;
                comboBox_Sud2.SelectedIndex =-1;
                comboBox_Est2.SelectedIndex=-1 ;
                comboBox_Ouest2.SelectedIndex =-1;
            }

            // The visibility of every second-ring control follows the second radio button through
            // GetVisibilityFromBool. So all of them appear or disappear together.
            numericUpDown_Sud2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            numericUpDown_Ouest2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            numericUpDown_Nord2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            numericUpDown_Est2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            numericUpDown_Prix_Sud2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            numericUpDown_Prix_Ouest2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            numericUpDown_Prix_Nord2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            numericUpDown_Prix_Est2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            comboBox_Nord2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            comboBox_Sud2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            comboBox_Est2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            comboBox_Ouest2.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            // The currency labels that belong to the second-ring price inputs are toggled with
            // them.
            textBlock1.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            textBlock3.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            textBlock6.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
            textBlock8.Visibility = radioButton_Couronne2.IsChecked.GetVisibilityFromBool();
        }

        /// <summary>
        /// Remet les données à l'état initial de l'onglet tribunes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Tribunes_Cancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Reloads the stands from salle. This also queries getEnTravaux again and resets the
            // works cost to 0.
            initializeTabTribunes();
        }

        /// <summary>
        /// Sauvegarde les données des animations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Animation_Ok_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Reads the check states with .Value, so all three boxes are expected to be
                // non-null here.
                salle.setAnimationCheerleaders(checkBox_Cheerleaders.IsChecked.Value);
                salle.setAnimationMascotte(checkBox_Mascotte.IsChecked.Value);
                salle.setAnimationSpeaker(checkBox_Speaker.IsChecked.Value);
                // The quality indices are stored as shown. An unchecked animation has -1, set by
                // its CheckedChanged handler.
                salle.setAnimationGammeCheerleaders(comboBox_Cheerleaders.SelectedIndex);
                salle.setAnimationGammeMascotte(comboBox_Mascotte.SelectedIndex);
                salle.setAnimationGammeSpeaker(comboBox_Speaker.SelectedIndex);

                // Sends the updated properties for the team after all six animation values are in
                // salle.
                Salle_SVC.UpdateProprietes(salle.IdEquipe, salle.ProprietesStr, true);
            }
            catch (Exception ex)
            {
                // A failure while saving is logged.
                Monitoring.Exception("Probleme Animation validation,", ex);
            }
        }

        /// <summary>
        /// Active le choix de la prestation des pom-pom girls selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Cheerleaders_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // The quality list is usable only while its box is checked.
            comboBox_Cheerleaders.IsEnabled = checkBox_Cheerleaders.IsChecked.Value;
            if (checkBox_Cheerleaders.IsChecked.Value)
            {
                // Checking the box preselects the first quality level.
                comboBox_Cheerleaders.SelectedIndex = 0;
            }
            else
            {
                // Unchecking the box clears the selection to -1, which button_Animation_Ok_Click
                // then stores.
                comboBox_Cheerleaders.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Active le choix de la prestation du speaker selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Speaker_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Same enable and preselect rule for the speaker.
            comboBox_Speaker.IsEnabled = checkBox_Speaker.IsChecked.Value;
            if (checkBox_Speaker.IsChecked.Value)
            {
                comboBox_Speaker.SelectedIndex = 0;
            }
            else
            {
                comboBox_Speaker.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Active le choix de la prestation de la mascotte selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Mascotte_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Same enable and preselect rule for the mascot.
            comboBox_Mascotte.IsEnabled = checkBox_Mascotte.IsChecked.Value;
            if (checkBox_Mascotte.IsChecked.Value)
            {
                comboBox_Mascotte.SelectedIndex = 0;
            }
            else
            {
                comboBox_Mascotte.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// sauve les données de l'onglet tribunes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Tribunes_Ok_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Reads the cost computed by computePrixTravaux_Tribunes. Text that is not an
                // integer makes the parse throw, and the error is logged below.
                int prixTravaux = int.Parse(textBox_Tribunes_PrixTravaux.Text);
                int idequipe;

                // At zero cost, only the eight seat prices are written into salle and saved.
                // Capacity and range values are not passed anywhere on this path.
                if (prixTravaux == 0)
                {
                    salle.setTribunePrix(1, "nord", Convert.ToInt32(numericUpDown_Prix_Nord1.Value));
                    salle.setTribunePrix(1, "sud", Convert.ToInt32(numericUpDown_Prix_Sud1.Value));
                    salle.setTribunePrix(1, "est", Convert.ToInt32(numericUpDown_Prix_Est1.Value));
                    salle.setTribunePrix(1, "ouest", Convert.ToInt32(numericUpDown_Prix_Ouest1.Value));

                    salle.setTribunePrix(2, "nord", Convert.ToInt32(numericUpDown_Prix_Nord2.Value));
                    salle.setTribunePrix(2, "sud", Convert.ToInt32(numericUpDown_Prix_Sud2.Value));
                    salle.setTribunePrix(2, "est", Convert.ToInt32(numericUpDown_Prix_Est2.Value));
                    salle.setTribunePrix(2, "ouest", Convert.ToInt32(numericUpDown_Prix_Ouest2.Value));

                    // Sends the properties after all eight prices have been set.
                    Salle_SVC.UpdateProprietes(salle.IdEquipe, salle.ProprietesStr, true);
                }
                else
                {
                    // Shows the works cost with the currency abbreviation and returns true, false
                    // or null depending on how the pop-up was closed.
                    bool? reponse = frmSaisiesBoutons.Afficher_pop_up(0, Langue.GetStringFromResources("SALLE_DEMANDE_AIDE") + "\n" + Langue.GetStringFromResources("SALLE_COUT_TRAVAUX") + " :\t" + textBox_Tribunes_PrixTravaux.Text + " " + Calculs.DeviseStrAbrev(), "");
                    // si on a cliqué sur Oui
                    if (reponse == true)
                    {
                        // The three arrays are laid out in the same order, first ring then second
                        // ring, each as north, south, east and west. So index k refers to the same
                        // stand in capacities, seat ranges and prices.
                        idequipe = idEquipe_Player;
                        Salle_SVC.simuAgrandissementSalleDemande(idequipe, new int[] { numericUpDown_Nord1.Value, numericUpDown_Sud1.Value, numericUpDown_Est1.Value, numericUpDown_Ouest1.Value, numericUpDown_Nord2.Value, numericUpDown_Sud2.Value, numericUpDown_Est2.Value, numericUpDown_Ouest2.Value }, new int[] { comboBox_Nord1.SelectedIndex, comboBox_Sud1.SelectedIndex, comboBox_Est1.SelectedIndex, comboBox_Ouest1.SelectedIndex, comboBox_Nord2.SelectedIndex, comboBox_Sud2.SelectedIndex, comboBox_Est2.SelectedIndex, comboBox_Ouest2.SelectedIndex }, new int[] { numericUpDown_Prix_Nord1.Value, numericUpDown_Prix_Sud1.Value, numericUpDown_Prix_Est1.Value, numericUpDown_Prix_Ouest1.Value, numericUpDown_Prix_Nord2.Value, numericUpDown_Prix_Sud2.Value, numericUpDown_Prix_Est2.Value, numericUpDown_Prix_Ouest2.Value }, prixTravaux, true);
                        // The tab is reloaded so the pending-works status and the locked inputs
                        // reflect the request just made.
                        initializeTabTribunes();
                    }
                    // sinon si on renvoi non
                    else if (reponse == false)
                    {
                        idequipe = idEquipe_Player;
                        // Same request with the last argument false. The tab is not reloaded
                        // afterwards.
                        Salle_SVC.simuAgrandissementSalleDemande(idequipe, new int[] { numericUpDown_Nord1.Value, numericUpDown_Sud1.Value, numericUpDown_Est1.Value, numericUpDown_Ouest1.Value, numericUpDown_Nord2.Value, numericUpDown_Sud2.Value, numericUpDown_Est2.Value, numericUpDown_Ouest2.Value }, new int[] { comboBox_Nord1.SelectedIndex, comboBox_Sud1.SelectedIndex, comboBox_Est1.SelectedIndex, comboBox_Ouest1.SelectedIndex, comboBox_Nord2.SelectedIndex, comboBox_Sud2.SelectedIndex, comboBox_Est2.SelectedIndex, comboBox_Ouest2.SelectedIndex }, new int[] { numericUpDown_Prix_Nord1.Value, numericUpDown_Prix_Sud1.Value, numericUpDown_Prix_Est1.Value, numericUpDown_Prix_Ouest1.Value, numericUpDown_Prix_Nord2.Value, numericUpDown_Prix_Sud2.Value, numericUpDown_Prix_Est2.Value, numericUpDown_Prix_Ouest2.Value }, prixTravaux, false);
                    }
                    else //on clique sur la croix de fermeture
                    {
                        // A null answer (the pop-up closed without a choice) reloads the stands
                        // through the cancel handler, discarding the edits.
                        button_Tribunes_Cancel_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in parsing, storing or calling the service is logged.
                Monitoring.Exception("Probleme pour valider les tribunes,", ex);
            }
        }

        /// <summary>
        /// Remet les données de l'onglet commerce à l'état initial
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Commerce_Cancel_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Refills the shop tab from salle. Any exception is discarded without logging.
                initializeTabCommerce();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sauvegarde les données de l'onglet commerce
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Commerce_Ok_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Every value is parsed with French culture, where the comma is the decimal
                // separator, so "2,5" becomes 2.5. Counts go through the same decimal conversion.
                salle.setNbBoutiques(Convert.ToDecimal(numericUpDown_Boutiques.Text, new CultureInfo("fr-FR")));
                salle.setBoutiquesPrixBallon(Convert.ToDecimal(numericUpDown_PrixBallon.Text, new CultureInfo("fr-FR")));
                salle.setBoutiquesPrixEcharpe(Convert.ToDecimal(numericUpDown_PrixEcharpe.Text, new CultureInfo("fr-FR")));
                salle.setBoutiquesPrixMaillot(Convert.ToDecimal(numericUpDown_PrixMaillot.Text, new CultureInfo("fr-FR")));
                salle.setBoutiquesPrixCasquette(Convert.ToDecimal(numericUpDown_PrixCasquette.Text, new CultureInfo("fr-FR")));
                salle.setNbBuvettes(Convert.ToDecimal(numericUpDown_Buvettes.Text, new CultureInfo("fr-FR")));
                salle.setBuvettePrixFrites(Convert.ToDecimal(numericUpDown_PrixFrites.Text, new CultureInfo("fr-FR")));
                salle.setBuvettePrixSoda(Convert.ToDecimal(numericUpDown_PrixSoda.Text, new CultureInfo("fr-FR")));
                salle.setBuvettePrixBiere(Convert.ToDecimal(numericUpDown_PrixBiere.Text, new CultureInfo("fr-FR")));
                salle.setBuvettePrixSandwich(Convert.ToDecimal(numericUpDown_PrixSandwich.Text, new CultureInfo("fr-FR")));
                // Sends the properties once all ten shop values are in salle.
                Salle_SVC.UpdateProprietes(salle.IdEquipe, salle.ProprietesStr, true);
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour valider les commerces,", ex);
            }
        }

        /// <summary>
        /// Shows the price for the selected cheerleader quality index. An index of -1 is passed as
        /// is when the list is cleared.
        /// </summary>
        private void comboBox_Cheerleaders_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            textBox_Cheerleaders.Text = Salles_CONSTANTES.getPrixCheerleaders(comboBox_Cheerleaders.SelectedIndex).ToString();
        }

        /// <summary>
        /// Shows the price for the selected speaker quality index.
        /// </summary>
        private void comboBox_Speaker_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            textBox_Speaker.Text = Salles_CONSTANTES.getPrixSpeaker(comboBox_Speaker.SelectedIndex).ToString();
        }

        /// <summary>
        /// Shows the price for the selected mascot quality index.
        /// </summary>
        private void comboBox_Mascotte_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            textBox_Mascotte.Text = Salles_CONSTANTES.getPrixMascotte(comboBox_Mascotte.SelectedIndex).ToString();
        }

        /// <summary>
        /// efface les données de l'onglet animations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Animations_Cancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Reloads the animation tab from salle, dropping unsaved changes.
            initializeTabAnimations();
        }

        /// <summary>
        /// Active le choix de la gamme des douches locales selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Locaux_Douches_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // The home shower level list is enabled only while the box is checked.
            comboBox_Locaux_Douches.IsEnabled = checkBox_Locaux_Douches.IsChecked.Value;
            if (checkBox_Locaux_Douches.IsChecked.Value)
            {
                // Checking preselects level 0, which makes computePrixTravaux_Infrastructures see
                // a change whenever the stored level differs.
                comboBox_Locaux_Douches.SelectedIndex = 0;
            }
            else
            {
                // Unchecking stores -1 as the level, which the facility save passes to
                // setVestiaireGammeDouches.
                comboBox_Locaux_Douches.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Active le choix de la gamme des douches visiteurs selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Visiteurs_Douches_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Same rule for visitor showers.
            comboBox_Visiteurs_Douches.IsEnabled = checkBox_Visiteurs_Douches.IsChecked.Value;
            if (checkBox_Visiteurs_Douches.IsChecked.Value)
            {
                comboBox_Visiteurs_Douches.SelectedIndex = 0;
            }
            else
            {
                comboBox_Visiteurs_Douches.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Active le choix de la gamme des casiers locaux selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Locaux_Casiers_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Same rule for home lockers.
            comboBox_Locaux_Casiers.IsEnabled = checkBox_Locaux_Casiers.IsChecked.Value;
            if (checkBox_Locaux_Casiers.IsChecked.Value)
            {
                comboBox_Locaux_Casiers.SelectedIndex = 0;
            }
            else
            {
                comboBox_Locaux_Casiers.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Active le choix de la gamme des casiers visiteurs selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Visiteurs_Casiers_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Same rule for visitor lockers.
            comboBox_Visiteurs_Casiers.IsEnabled = checkBox_Visiteurs_Casiers.IsChecked.Value;
            if (checkBox_Visiteurs_Casiers.IsChecked.Value)
            {
                comboBox_Visiteurs_Casiers.SelectedIndex = 0;
            }
            else
            {
                comboBox_Visiteurs_Casiers.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Active le choix de la gamme des tableaux locaux selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Locaux_Tableau_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Same rule for the home board.
            comboBox_Locaux_Tableau.IsEnabled = checkBox_Locaux_Tableau.IsChecked.Value;
            if (checkBox_Locaux_Tableau.IsChecked.Value)
            {
                comboBox_Locaux_Tableau.SelectedIndex = 0;
            }
            else
            {
                comboBox_Locaux_Tableau.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Active le choix de la gamme des tableaux visiteurs selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Visiteurs_Tableau_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the visitor board. The event argument here is declared as EventArgs.
            comboBox_Visiteurs_Tableau.IsEnabled = checkBox_Visiteurs_Tableau.IsChecked.Value;
            if (checkBox_Visiteurs_Tableau.IsChecked.Value)
            {
                comboBox_Visiteurs_Tableau.SelectedIndex = 0;
            }
            else
            {
                comboBox_Visiteurs_Tableau.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Active le choix de la gamme des jacuzzis locaux selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Locaux_Jacuzzis_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Same rule for home jacuzzis.
            comboBox_Locaux_Jacuzzis.IsEnabled = checkBox_Locaux_Jacuzzis.IsChecked.Value;
            if (checkBox_Locaux_Jacuzzis.IsChecked.Value)
            {
                comboBox_Locaux_Jacuzzis.SelectedIndex = 0;
            }
            else
            {
                comboBox_Locaux_Jacuzzis.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Active le choix de la gamme des jacuzzis visiteurs selon la case cochée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Visiteurs_Jacuzzis_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Same rule for visitor jacuzzis.
            comboBox_Visiteurs_Jacuzzis.IsEnabled = checkBox_Visiteurs_Jacuzzis.IsChecked.Value;
            if (checkBox_Visiteurs_Jacuzzis.IsChecked.Value)
            {
                comboBox_Visiteurs_Jacuzzis.SelectedIndex = 0;
            }
            else
            {
                comboBox_Visiteurs_Jacuzzis.SelectedIndex = -1;
            }
        }
        
        /// <summary>
        /// Validation des donnés d'infrastructure
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Infrastructures_Ok_Click(object sender, MouseButtonEventArgs e)
        {
            // Reads the cost from computePrixTravaux_Infrastructures. A non-integer text makes the
            // parse throw.
            int prixTravaux = int.Parse(textBox_Infrastructures_PrixTravaux.Text);
            // The budget is fetched from the service on each click, not cached.
            long budget = Equipes_SVC.RechercherEquipeParId(idEquipe_Player, false).Budget;
            // If the budget is below the cost (for example 50000 against a cost of 80000), a
            // message is shown, the tab is reset from salle, and nothing is written.
            if (budget < prixTravaux)
            {
                MessageBox.Show(Langue.GetStringFromResources("SALLE_BUDGET_IN"));
                button_Infrastructures_Cancel_Click(sender, e);
                return;
            }
            // The screen count and panel range are copied into salle before the facility flags.
            salle.setNbEcran(int.Parse(numericUpDown_Ecran.Text));
            salle.setPanneauGamme(comboBox_Panneau.SelectedIndex);

            // Presence flags for the four facilities on both sides are copied from the checkboxes.
            salle.setVestiairePresenceCasiers("locaux", checkBox_Locaux_Casiers.IsChecked.Value);
            salle.setVestiairePresenceDouches("locaux", checkBox_Locaux_Douches.IsChecked.Value);
            salle.setVestiairePresenceJacuzzis("locaux", checkBox_Locaux_Jacuzzis.IsChecked.Value);
            salle.setVestiairePresenceTableau("locaux", checkBox_Locaux_Tableau.IsChecked.Value);
            salle.setVestiairePresenceCasiers("visiteurs", checkBox_Visiteurs_Casiers.IsChecked.Value);
            salle.setVestiairePresenceDouches("visiteurs", checkBox_Visiteurs_Douches.IsChecked.Value);
            salle.setVestiairePresenceJacuzzis("visiteurs", checkBox_Visiteurs_Jacuzzis.IsChecked.Value);
            salle.setVestiairePresenceTableau("visiteurs", checkBox_Visiteurs_Tableau.IsChecked.Value);

            // Levels are copied as selected indices. An unchecked facility carries -1 from its
            // CheckedChanged handler.
            salle.setVestiaireGammeCasiers("locaux", comboBox_Locaux_Casiers.SelectedIndex);
            salle.setVestiaireGammeDouches("locaux", comboBox_Locaux_Douches.SelectedIndex);
            salle.setVestiaireGammeJacuzzis("locaux", comboBox_Locaux_Jacuzzis.SelectedIndex);
            salle.setVestiaireGammeTableau("locaux", comboBox_Locaux_Tableau.SelectedIndex);
            salle.setVestiaireGammeCasiers("visiteurs", comboBox_Visiteurs_Casiers.SelectedIndex);
            salle.setVestiaireGammeDouches("visiteurs", comboBox_Visiteurs_Douches.SelectedIndex);
            salle.setVestiaireGammeJacuzzis("visiteurs", comboBox_Visiteurs_Jacuzzis.SelectedIndex);
            salle.setVestiaireGammeTableau("visiteurs", comboBox_Visiteurs_Tableau.SelectedIndex);

            // The works cost is recorded as a transaction for the team before the properties are
            // sent. A cost of 0 is recorded too.
            Salle_SVC.enregistrerTransactionSalle(idEquipe_Player, prixTravaux, true);
            // Sends the updated properties.
            Salle_SVC.UpdateProprietes(salle.IdEquipe, salle.ProprietesStr, true);
        }

        /// <summary>
        /// remet l'onglet de gestion des infrastructures à l'état initial
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Infrastructures_Cancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Reloads facilities from salle and resets the works cost box to 0.
            initializeTabInfrastructures();
        }

        /// <summary>
        /// Compte le prix total des tribunes si on agrandi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void computePrixTravaux_Tribunes(object sender, SelectionChangedEventArgs e)
        {
            // The cost has two parts: new seats priced at their range, plus a range-change charge
            // on every seat of each stand.
            int prixTravaux = 0;
            int capacite;
            // Holds the number of seats added per stand. A stand that shrank or stayed the same
            // contributes 0.
            int Nord1 = 0, Nord2 = 0, Sud1 = 0, Sud2 = 0, Est1 = 0, Est2 = 0, Ouest1 = 0, Ouest2 = 0;
            //Total places à construire
            capacite = 0;
            // A negative entry is treated as 0 seats requested.
            if (numericUpDown_Nord1.Value > 0)
            {
                capacite = numericUpDown_Nord1.Value;
            }
            // The added seats are the requested count minus the stored count. For example, 150
            // requested over 100 stored gives 50.
            capacite = capacite - salle.getTribuneCapacite(1, "nord");
            //S'il n'y a pas d'agrandissement on affiche une capacité de 0 en forçant, sinon on affiche la capacité initiale
            if (capacite < 0)
            {
                // A reduction costs nothing, and the control is put back to the stored capacity.
                // So this path never leaves a stand below its current size.
                capacite = 0;
                numericUpDown_Nord1.Value = salle.getTribuneCapacite(1, "nord");
            }
            // North ring-one growth is kept for the range pricing below.
            Nord1 = capacite;

            capacite = 0;
            if (numericUpDown_Sud1.Value > 0)
            {
                capacite = numericUpDown_Sud1.Value;
            }
            capacite = capacite - salle.getTribuneCapacite(1, "sud");
            if (capacite < 0)
            {
                capacite = 0;
                numericUpDown_Sud1.Value = salle.getTribuneCapacite(1, "sud");
            }
            // Same growth rule for south.
            Sud1 = capacite;

            capacite = 0;
            if (numericUpDown_Est1.Value > 0)
            {
                capacite = numericUpDown_Est1.Value;
            }
            capacite = capacite - salle.getTribuneCapacite(1, "est");
            if (capacite < 0)
            {
                capacite = 0;
                numericUpDown_Est1.Value = salle.getTribuneCapacite(1, "est");
            }
            // Same growth rule for east.
            Est1 = capacite;

            capacite = 0;
            if (numericUpDown_Ouest1.Value > 0)
            {
                capacite = numericUpDown_Ouest1.Value;
            }
            capacite = capacite - salle.getTribuneCapacite(1, "ouest");
            if (capacite < 0)
            {
                capacite = 0;
                numericUpDown_Ouest1.Value = salle.getTribuneCapacite(1, "ouest");
            }
            // Same growth rule for west.
            Ouest1 = capacite;

            //pareil pour les tribunes n°2
            capacite = 0;
            // The second ring repeats the same growth rule for each stand.
            if (numericUpDown_Nord2.Value > 0)
            {
                capacite = numericUpDown_Nord2.Value;
            }
            capacite = capacite - salle.getTribuneCapacite(2, "nord");
            if (capacite < 0)
            {
                capacite = 0;
                numericUpDown_Nord2.Value = salle.getTribuneCapacite(2, "nord");
            }
            Nord2 = capacite;

            capacite = 0;
            if (numericUpDown_Sud2.Value > 0)
            {
                capacite = numericUpDown_Sud2.Value;
            }
            capacite = capacite - salle.getTribuneCapacite(2, "sud");
            if (capacite < 0)
            {
                capacite = 0;
                numericUpDown_Sud2.Value = salle.getTribuneCapacite(2, "sud");
            }
            Sud2 = capacite;

            capacite = 0;
            if (numericUpDown_Est2.Value > 0)
            {
                capacite = numericUpDown_Est2.Value;
            }
            capacite = capacite - salle.getTribuneCapacite(2, "est");
            if (capacite < 0)
            {
                capacite = 0;
                numericUpDown_Est2.Value = salle.getTribuneCapacite(2, "est");
            }
            Est2 = capacite;

            capacite = 0;
            if (numericUpDown_Ouest2.Value > 0)
            {
                // The west ring-two Value is passed through Convert.ToInt32 before use.
                capacite = Convert.ToInt32(numericUpDown_Ouest2.Value);
            }
            capacite = capacite - salle.getTribuneCapacite(2, "ouest");
            if (capacite < 0)
            {
                capacite = 0;
                numericUpDown_Ouest2.Value = salle.getTribuneCapacite(2, "ouest");
            }
            // West ring-two growth completes the eight counts.
            Ouest2 = capacite;


            //Net -> Gamme des Tribunes Sélectionnées
            int gamme = comboBox_Nord1.SelectedIndex;
            // The new seats are charged at the per-seat price of the range now selected. For
            // example, 50 new seats at a per-seat price of p add 50 × p.
            int prixParPlace = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(gamme);
            prixTravaux += Nord1 * prixParPlace;
            gamme = comboBox_Nord2.SelectedIndex;
            prixParPlace = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(gamme);
            prixTravaux += Nord2 * prixParPlace;

            gamme = comboBox_Sud1.SelectedIndex;
            prixParPlace = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(gamme);
            prixTravaux += Sud1 * prixParPlace;
            gamme = comboBox_Sud2.SelectedIndex;
            prixParPlace = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(gamme);
            prixTravaux += Sud2 * prixParPlace;

            gamme = comboBox_Est1.SelectedIndex;
            prixParPlace = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(gamme);
            prixTravaux += Est1 * prixParPlace;
            gamme = comboBox_Est2.SelectedIndex;
            prixParPlace = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(gamme);
            prixTravaux += Est2 * prixParPlace;

            gamme = comboBox_Ouest1.SelectedIndex;
            prixParPlace = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(gamme);
            prixTravaux += Ouest1 * prixParPlace;
            gamme = comboBox_Ouest2.SelectedIndex;
            prixParPlace = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(gamme);
            prixTravaux += Ouest2 * prixParPlace;

            /***************** PRIX GAMMES PAR PLACE EXISTANTE *************************/
            //Nord
            capacite = numericUpDown_Nord1.Value;
            // A zero capacity entry falls back to the stored capacity, so the range charge still
            // covers existing seats.
            if (capacite == 0)
            {
                capacite = salle.getTribuneCapacite(1, "nord");
            }
            // From here, gamme holds a per-seat price rather than a list index.
            gamme = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(comboBox_Nord1.SelectedIndex);
            int gammePersonalisee = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(salle.getTribuneConfort(1, "nord"));
            // Every seat is charged the absolute price difference between the selected and stored
            // ranges. For example, 150 seats moving from price b to a add 150 × |a − b|, and
            // keeping the same range adds nothing. A move to a cheaper range is charged too.
            prixTravaux += capacite * Math.Abs(gamme - gammePersonalisee);

            capacite = numericUpDown_Nord2.Value;
            if (capacite == 0)
            {
                capacite = salle.getTribuneCapacite(2, "nord");
            }
            gamme = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(comboBox_Nord2.SelectedIndex);
            gammePersonalisee = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(salle.getTribuneConfort(2, "nord"));
            prixTravaux += capacite * Math.Abs(gamme - gammePersonalisee);

            //Sud
            capacite = numericUpDown_Sud1.Value;
            if (capacite == 0)
            {
                capacite = salle.getTribuneCapacite(1, "sud");
            }
            gamme = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(comboBox_Sud1.SelectedIndex);
            gammePersonalisee = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(salle.getTribuneConfort(1, "sud"));
            prixTravaux += capacite * Math.Abs(gamme - gammePersonalisee);

            capacite = numericUpDown_Sud2.Value;
            // The price is looked up before the fallback here. The order does not change the
            // result, since the two values are independent.
            gamme = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(comboBox_Sud2.SelectedIndex);
            if (capacite == 0)
            {
                capacite = salle.getTribuneCapacite(2, "sud");
            }
            gammePersonalisee = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(salle.getTribuneConfort(2, "sud"));
            prixTravaux += capacite * Math.Abs(gamme - gammePersonalisee);

            //Est
            capacite = numericUpDown_Est1.Value;
            gamme = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(comboBox_Est1.SelectedIndex);
            if (capacite == 0)
            {
                capacite = salle.getTribuneCapacite(1, "est");
            }
            gammePersonalisee = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(salle.getTribuneConfort(1, "est"));
            prixTravaux += capacite * Math.Abs(gamme - gammePersonalisee);
            capacite = numericUpDown_Est2.Value;
            gamme = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(comboBox_Est2.SelectedIndex);
            if (capacite == 0)
            {
                capacite = salle.getTribuneCapacite(2, "est");
            }
            gammePersonalisee = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(salle.getTribuneConfort(2, "est"));
            prixTravaux += capacite * Math.Abs(gamme - gammePersonalisee);

            //Ouest
            capacite = Convert.ToInt32(numericUpDown_Ouest1.Value);
            gamme = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(comboBox_Ouest1.SelectedIndex);
            if (capacite == 0)
            {
                capacite = salle.getTribuneCapacite(1, "ouest");
            }
            gammePersonalisee = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(salle.getTribuneConfort(1, "ouest"));
            prixTravaux += capacite * Math.Abs(gamme - gammePersonalisee);
            capacite = Convert.ToInt32(numericUpDown_Ouest2.Value);
            gamme = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(comboBox_Ouest2.SelectedIndex);
            if (capacite == 0)
            {
                capacite = salle.getTribuneCapacite(2, "ouest");
            }
            gammePersonalisee = CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTribunes(salle.getTribuneConfort(2, "ouest"));
            prixTravaux += capacite * Math.Abs(gamme - gammePersonalisee);
            // The text written here is what button_Tribunes_Ok_Click parses to choose between
            // saving prices and requesting works.
            textBox_Tribunes_PrixTravaux.Text = prixTravaux.ToString();
        }

        /// <summary>
        /// compte le prix total si des modifs dans l'onglet infrastructures
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void computePrixTravaux_Infrastructures(object sender, SelectionChangedEventArgs e)
        {
            // Each change adds its cost, and unchanged items add nothing.
            int prixTravaux = 0;
            //Ecrans
            if (salle.getNbEcran() < int.Parse(numericUpDown_Ecran.Text))
            {
                // Each added screen costs 100000. Example: going from 2 screens to 3 gives 100000.
                prixTravaux += (int.Parse(numericUpDown_Ecran.Text) - salle.getNbEcran()) * Salles_CONSTANTES.prixEcran;
            }

            // indice1 holds the index now selected and indice2 the stored index for each item
            // below.
            int indice1 = 0, indice2 = 0;

            //Panneau
            indice1 = comboBox_Panneau.SelectedIndex;
            // The panel's stored range is compared with the selection.
            indice2 = salle.getPanneauGamme();
            // A change is charged the full price of the newly selected range, not a difference.
            // Going back to the stored range costs 0.
            if (indice1 != indice2)
            {
                prixTravaux += CONSTANTES.Equipes.Salles_CONSTANTES.getPrixPanneaux(indice1);
            }

            //Vestiaires locaux
            indice1 = comboBox_Locaux_Douches.SelectedIndex;
            // Home showers: a level that differs from the stored one costs the price of the
            // selected level.
            indice2 = salle.getVestiaireGammeDouches("locaux");
            if (indice1 != indice2)
            {
                prixTravaux += CONSTANTES.Equipes.Salles_CONSTANTES.getPrixDouches(indice1);
            }

            indice1 = comboBox_Locaux_Tableau.SelectedIndex;
            // Home board follows the same rule with the three-level prices.
            indice2 = salle.getVestiaireGammeTableau("locaux");
            if (indice1 != indice2)
            {
                prixTravaux += CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTableau(indice1);
            }

            indice1 = comboBox_Locaux_Casiers.SelectedIndex;
            // Home lockers follow the same rule.
            indice2 = salle.getVestiaireGammeCasiers("locaux");
            if (indice1 != indice2)
            {
                prixTravaux += CONSTANTES.Equipes.Salles_CONSTANTES.getPrixCasiers(indice1);
            }

            indice1 = comboBox_Locaux_Jacuzzis.SelectedIndex;
            // Home jacuzzis follow the same rule.
            indice2 = salle.getVestiaireGammeJacuzzis("locaux");
            if (indice1 != indice2)
            {
                prixTravaux += CONSTANTES.Equipes.Salles_CONSTANTES.getPrixJacuzzis(indice1);
            }


            //Visiteurs
            indice1 = comboBox_Visiteurs_Douches.SelectedIndex;
            // Visitor facilities are priced separately with the same rule, so changing both sides
            // counts twice.
            indice2 = salle.getVestiaireGammeDouches("visiteurs");
            if (indice1 != indice2)
            {
                prixTravaux += CONSTANTES.Equipes.Salles_CONSTANTES.getPrixDouches(indice1);
            }

            indice1 = comboBox_Visiteurs_Tableau.SelectedIndex;
            // Visitor board.
            indice2 = salle.getVestiaireGammeTableau("visiteurs");
            if (indice1 != indice2)
            {
                prixTravaux += CONSTANTES.Equipes.Salles_CONSTANTES.getPrixTableau(indice1);
            }

            indice1 = comboBox_Visiteurs_Casiers.SelectedIndex;
            // Visitor lockers.
            indice2 = salle.getVestiaireGammeCasiers("visiteurs");
            if (indice1 != indice2)
            {
                prixTravaux += CONSTANTES.Equipes.Salles_CONSTANTES.getPrixCasiers(indice1);
            }

            indice1 = comboBox_Visiteurs_Jacuzzis.SelectedIndex;
            // Visitor jacuzzis.
            indice2 = salle.getVestiaireGammeJacuzzis("visiteurs");
            if (indice1 != indice2)
            {
                prixTravaux += CONSTANTES.Equipes.Salles_CONSTANTES.getPrixJacuzzis(indice1);
            }

            // The total is the value button_Infrastructures_Ok_Click parses and compares with the
            // budget. For example, raising screens from 2 to 5 adds 3 × prixEcran before any
            // facility change.
            textBox_Infrastructures_PrixTravaux.Text = prixTravaux.ToString();
        }
        
        /// <summary>
        /// verifie la saisie du prix
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_Prix_Est2_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The box is taken from sender, so the same handler can serve any price box it is
            // attached to.
            TextBox tb = (TextBox)sender;
            try
            {
                // Only whole numbers pass. "12,5" or an empty box goes to the catch.
                int i = int.Parse(tb.Text);
                if (i < 0)
                {
                    // A negative price is replaced by 10. If writing Text raises this event again,
                    // "10" passes the checks, so it stops after one more pass.
                    tb.Text = "10";
                }
            }
            catch
            {
                // Text that is not a number is replaced by 10.
                tb.Text = "10";
            }
        }

        /// <summary>
        /// verifie la saisie du nombre de buvettes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_Buvettes_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The stall count is held between 1 and 8, and the build cost is updated at each
                // valid edit.
                int valeur = int.Parse(numericUpDown_Buvettes.Text);
                // Above 8, both the text and the working value are capped. For example, "12"
                // becomes "8", giving a cost of 4800.
                if (valeur > 8) //Cohérence avec la bdd
                {
                    numericUpDown_Buvettes.Text = "8";
                    valeur = 8;
                }
                // Below 1, both are raised to 1, so a shown count of 0 is turned into 1 whenever
                // this runs.
                if (valeur < 1) //Cohérence avec la bdd
                {
                    numericUpDown_Buvettes.Text = "1";
                    valeur = 1;
                }
                // The cost is the clamped count times 600, matching the figure used by
                // initializeTabCommerce.
                textBox_PrixBuvettes.Text = (valeur * 600).ToString(); // prix construction
            }
            catch
            {
                // Unparsable text, including an empty box, becomes "1". The cost box is updated
                // only if this event runs again on that text.
                numericUpDown_Buvettes.Text = "1";
            }
        }

        /// <summary>
        /// verifie la valeur contenue
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_Boutiques_ValueChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Same 1 to 8 clamp for shops.
                int valeur = int.Parse(numericUpDown_Boutiques.Text);
                if (valeur > 8) //Cohérence avec la bdd
                {
                    numericUpDown_Boutiques.Text = "8";
                    valeur = 8;
                }
                if (valeur < 1) //Cohérence avec la bdd
                {
                    numericUpDown_Boutiques.Text = "1";
                    valeur = 1;
                }
                // The shop cost is the clamped count times 500. For example, "0" becomes "1" and
                // shows 500.
                textBox_PrixBoutiques.Text = (valeur * 500).ToString(); //prix contruction //600/300
            }
            catch
            {
                // Unparsable text becomes "1".
                numericUpDown_Boutiques.Text = "1";
            }
        }

        /// <summary>
        /// verifie la saisie d'un prix décimal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_PrixBallon_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The box is taken from sender, so one handler can check several decimal price boxes.
            TextBox tb = (TextBox)sender;
            try
            {
                // A dot is turned into a comma so that "2.5" reads as 2,5 under French culture,
                // the same culture the shop save uses.
                tb.Text = tb.Text.Replace(".", ",");
                // Parsed as decimal in fr-FR, then widened to double only for the sign test.
                double valeur = (double)Convert.ToDecimal(tb.Text, new CultureInfo("fr-FR")); //Culture Info pour passer le "," en "."
                // Zero and negative prices are replaced by "5,0".
                if (valeur <= 0)
                {
                    tb.Text = "5,0";
                }
            }
            catch
            {
                // Text that cannot be parsed is replaced by "5,0".
                tb.Text = "5,0";
            }
        }

        /// <summary>
        /// Holds the screen count between 1 and 8, using the same text-based clamp as the shop
        /// counts.
        /// </summary>
        private void numericUpDown_Ecran_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Both checks test the parsed value, so the text is corrected at most once per
                // call.
                int valeur = int.Parse(numericUpDown_Ecran.Text);
                if (valeur < 1)
                {
                    numericUpDown_Ecran.Text = "1";
                }
                // A count above 8 is capped at "8". computePrixTravaux_Infrastructures then prices
                // at most the gap up to 8.
                if (valeur > 8)
                {
                    numericUpDown_Ecran.Text = "8";
                }
            }
            catch
            {
                // Unparsable text becomes "1".
                numericUpDown_Ecran.Text = "1";
            }
        }

        private void image_valider_Commerces_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }
    }
}

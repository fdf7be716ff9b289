/*
 * Runs the club's staff screen, which covers seven backroom posts and the team's financial
 * summary. Each post has a reputation level stored in DYN_staff. Mettreajour reads the team record
 * and the DYN_budget, DYN_qualifie_coupe_europe, DYN_centre_formation and DYN_staff tables through
 * one SQL Server Compact connection, then fills every label, link, portrait and extension button.
 * Clicking a post's hire or fire link runs that post's click handler, which puts the hire/fire
 * state in panel_offre.Tag, the role number in button_valider.Tag and the prorated compensation in
 * label_prime.Tag before opening the offer panel. button_valider_MouseDown reads those three Tags
 * back to update DYN_staff, adjust the budget and record a bank transaction, and then calls
 * Mettreajour again, so a link click must come before validation. From 16 to 28 June the extension
 * buttons appear, and button5_Click flags the chosen role in DYN_prolongement_staff.
 */
using System;
using System.Data;
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Equipes;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using WELVIVO;
using BPM2014.SVC;
using System.Windows.Input;
using System.Windows.Media;
using MemoireLangue;
using Memoire.Partie;
using CommonControls;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour staff.xaml
    /// </summary>
    public partial class staff : UserControl
    {
        /// <summary>
        /// Price tables are indexed by reputation level as stored in DYN_staff: 0 means the post is
        /// vacant and 1 to 5 are the levels shown in the combo box. Each table must keep six
        /// entries, because the level read from the database is used directly as an index.
        /// </summary>
        private int[] Prixkine = new[] { 0, 30000, 50000, 75000, 100000, 140000 };
        /// <summary>
        /// Fitness trainer prices, role 7. label_l_preparateur_Click reads this table for the
        /// compensation and the combo list. button_valider_MouseDown reads it when fonction is 7.
        /// Level 5 costs 140000 a year, the same as the physio's top level, but levels 2 and 4
        /// differ from the physio table.
        /// </summary>
        private int[] Prixpreparateur = new[] { 0, 30000, 45000, 75000, 95000, 140000 };
        /// <summary>
        /// One table shared by all three scout posts, roles 4, 5 and 6. Changing a value here
        /// reprices every scout at once, in the offer panel, in the salary text built by
        /// Mettreajour and in the salary stored at hiring.
        /// </summary>
        private int[] Prixscout = new[] { 0, 30000, 45000, 75000, 90000, 130000 };
        /// <summary>
        /// Doctor prices rise the most steeply. A level 5 doctor costs 250000 a year, more than
        /// eight times the 30000 of level 1. Roles 1 in Correspondance and in
        /// button_valider_MouseDown read this table.
        /// </summary>
        private int[] PrixMedecin = new[] { 0, 30000, 75000, 100000, 170000, 250000 };
        /// <summary>
        /// Assistant coach prices, role 3. This is the only table whose level 1 is below 30000. Its
        /// top level, 200000, sits between the doctor's and the other roles' top prices.
        /// </summary>
        private int[] Prixentraineur = new[] { 0, 24000, 50000, 100000, 150000, 200000 };
        /// <summary>
        /// Role index 1 to 7 matches the Tag of the extension buttons, the value written into
        /// button_valider.Tag by each click handler, and the column names in DYN_staff and
        /// DYN_prolongement_staff. Slot 0 is a placeholder so the role number can index the array
        /// directly.
        /// </summary>
        private String[] Correspondance = new[] { "", "medecin", "kine", "entraineur_adjoint", "scout1", "scout2", "scout3", "preparateur_physique" };
        /// <summary>
        /// Salary column for each role, in the same order as Correspondance. Both arrays must stay
        /// aligned, because they are concatenated into the same UPDATE statement.
        /// </summary>
        private String[] CorrespondanceSalaire = new[] { "", "s_medecin", "s_kine", "s_entraineur", "s_scout1", "s_scout2", "s_scout3", "s_preparateur" };

        /// <summary>
        /// Suffix added to the STAFF_LABEL resource key, so the intro text has a second variant
        /// when the game's sex setting is 1.
        /// </summary>
        private string femme = "";

        /// <summary>
        /// Builds the screen in a fixed order: XAML controls first, then the sex-dependent resource
        /// suffix, then the full data load, then button captions and role titles. Any exception
        /// along the way is logged, and the control keeps whatever state it had reached when the
        /// exception was thrown.
        /// </summary>
        public staff()
        {
            try
            {
                // InitializeComponent has to run first, because every later step writes to named
                // XAML controls such as label1, button1 or panel_offre, and those exist only once
                // it has run.
                InitializeComponent();
                // Only a sex setting of exactly 1 switches the suffix. Any other value keeps the
                // empty default, so the plain STAFF_LABEL key is used.
                if (MemoireService.getSexePartie() == 1)
                {
                    // Mettreajour reads femme to build the intro text key, so the suffix must be
                    // set before that call below. Setting it afterwards would leave the plain text
                    // on screen until the next refresh.
                    femme = "_1";
                }

                // Mettreajour runs before the extension buttons are initialised. It decides their
                // visibility from the game date and from which posts are vacant.
                Mettreajour();
                // All seven extension buttons get the same PROLONGER_CONTRAT caption. The role
                // each one stands for comes from its Tag, which button5_Click reads, and not from
                // this text.
                ressource_design.InitialiserBouton(this.button1, MemoireLangue.Langue.GetStringFromResources("PROLONGER_CONTRAT"));
                ressource_design.InitialiserBouton(this.button2, MemoireLangue.Langue.GetStringFromResources("PROLONGER_CONTRAT"));
                ressource_design.InitialiserBouton(this.button3, MemoireLangue.Langue.GetStringFromResources("PROLONGER_CONTRAT"));
                ressource_design.InitialiserBouton(this.button4, MemoireLangue.Langue.GetStringFromResources("PROLONGER_CONTRAT"));
                ressource_design.InitialiserBouton(this.button5, MemoireLangue.Langue.GetStringFromResources("PROLONGER_CONTRAT"));
                ressource_design.InitialiserBouton(this.button6, MemoireLangue.Langue.GetStringFromResources("PROLONGER_CONTRAT"));
                ressource_design.InitialiserBouton(this.button7, MemoireLangue.Langue.GetStringFromResources("PROLONGER_CONTRAT"));


                // The role titles are set only here, at construction. Mettreajour does not touch
                // these titre_ labels, so a refresh after a hire or a fire leaves them as they
                // are.
                this.titre_medecin.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_MEDECIN");
                this.titre_kine.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_KINE");
                this.titre_entraineur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_ENTRAINEUR");
                this.titre_scout1.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT1");
                this.titre_scout2.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT2");
                this.titre_scout3.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT3");
                this.titre_preparateur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PREPARATEUR");

                // The offer panel and its frame stay hidden until a hire or fire link is clicked.
                this.panel_offre.Visibility = Utils.GetVisibilityFromBool(false);
                // Border1 frames the offer panel. Everywhere in this class it is shown and hidden
                // together with panel_offre, so the two should be kept in step when either is
                // changed.
                this.Border1.Visibility = Utils.GetVisibilityFromBool(false);
            }
            catch (Exception ec)
            {
                // The log entry names the runtime type and the current method, here the
                // constructor. The control is still returned to its caller after logging.
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

        }

        /// <summary>
        /// Opens the offer panel for the doctor post. The label Tag is 1 when a doctor is employed,
        /// which makes this a firing, and "0" when the post is vacant, which makes it a hire. Every
        /// other role handler follows the same steps with its own price table and
        /// button_valider.Tag.
        /// </summary>
        private void label_l_medecin_Click(object sender, RoutedEventArgs e)
        {
            // Any failure in this handler, such as a level in label_r_medecin.Tag outside 0 to 5
            // that makes the price lookup throw, is logged by the catch below. The panel is then
            // left with whatever labels were filled before the failure.
            try
            {
                // The Tag is the int 1 set by Mettreajour's reset for a filled post, or the string
                // "0" written for a vacant one. Convert.ToInt32 accepts both forms, so etat is 1
                // or 0.
                int etat = Convert.ToInt32(this.label_l_medecin.Tag);
                // The panel Tag carries the hire/fire state to AfficherPanelOffre and to
                // button_valider_MouseDown, so it must be set before either of them runs.
                this.panel_offre.Tag = etat;
                // Role number 1 = medecin in Correspondance. The validate handler uses it to pick
                // the columns to update.
                this.button_valider.Tag = 1;
                // The panel is opened first. The type, reputation and amount labels below are then
                // overwritten for this role, replacing any text left by a previous role's click.
                AfficherPanelOffre();

                // The type label joins the STAFF_TYPE caption with the doctor's title. The
                // reputation label gets only its caption here; the level name is appended further
                // down, and only when firing.
                this.label_type.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_TYPE") + " :" + MemoireLangue.Langue.GetStringFromResources("STAFF_MEDECIN");
                this.label_renomme.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_RENOMMEE") + " :";

                // The game's current date drives the proration, not the system clock, so the same
                // game day always gives the same amount.
                DateTime date = Partie_Memoire.DateActuelle;
                int prime=0;
                // Compensation is the annual salary prorated over the days left until the next 1
                // July. From July onward the target is 1 July of the following year, and the days
                // are counted as the rest of this year plus the days into next year. Example: 1
                // August (day 213) gives 365 - 213 + 182 = 334 days, so a level 1 doctor costs
                // 30000 / 365.25 * 334 ≈ 27433.
                if (date.Month >= 7)
                {
                    // The DayOfYear of 1 July is 182 in a common year and 183 in a leap year. That
                    // value is the number of days from 1 January that the count below relies on.
                    DateTime? datefuture = new DateTime(date.Year + 1, 7, 1);
                    // Example: 31 December (day 365) gives 182 + 0 = 182 days. 1 July itself (day
                    // 182) gives 182 + 183 = 365 days, so an offer made on 1 July is prorated over
                    // almost a full year.
                    int jfuture = datefuture.Value.DayOfYear + (365 - date.DayOfYear);
                    // The salary comes from the price table at the current level, not from the
                    // stored s_medecin value. On a vacant post the level is 0, so the amount is 0.
                    double p3 = PrixMedecin[Convert.ToInt32(this.label_r_medecin.Tag)] / 365.25;

                    // Math.Round with no mode argument rounds exact halves to the nearest even
                    // number. Convert.ToInt32 then turns the rounded double into the int kept in
                    // prime.
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }
                else
                {
                    // Before July the target is 1 July of the same year. Example: 1 January (day
                    // 1) gives 182 - 1 = 181 days, so a level 3 doctor costs 100000 / 365.25 * 181
                    // ≈ 49555.
                    DateTime? datefuture = new DateTime(date.Year, 7, 1);
                    // Example: 30 June (day 181) gives 182 - 181 = 1 day, so even a level 5 doctor
                    // costs only 250000 / 365.25 ≈ 684 on that day.
                    int jfuture = datefuture.Value.DayOfYear - date.DayOfYear;
                    double p3 = PrixMedecin[Convert.ToInt32(this.label_r_medecin.Tag)] / 365.25;

                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }

                // When firing, no level can be chosen: the panel shows the compensation to be paid
                // and the current reputation.
                if (etat == 1)
                {
                    // The combo box is hidden because a firing keeps the current level. Only the
                    // compensation amount and the current reputation are shown.
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(false);

                    // Firing uses the STAFF_PRI caption, while hiring uses STAFF_PRIX. The amount
                    // goes through Calculs.Devise only for display; the Tag set at the end of the
                    // handler keeps the raw value.
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRI") + " :" + Utils.Pointf(Convert.ToInt32(Calculs.Devise(prime, 0))) + " " + Calculs.DeviseStrAbrev();
                    // The reputation name is looked up as STAFF_ plus the level, for example
                    // STAFF_3 for level 3. These are the same keys that label the combo items when
                    // hiring.
                    this.label_renomme.Text = this.label_renomme.Text + MemoireLangue.Langue.GetStringFromResources("STAFF_" + Convert.ToInt32(this.label_r_medecin.Tag).ToString());
                }
                else
                {
                    // When hiring, the combo box lists levels 1 to 5 with their annual salaries.
                    // Combo index i stands for level i + 1.
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(true);
                    // i first supplies the 0 shown in the fee label and is then reused as the loop
                    // counter below. Its starting value does not reach the combo items.
                    int i = 0;
                    // The amount shown starts at 0. Setting SelectedIndex below fires
                    // comboBox_r_SelectionChanged, which replaces it with the signing fee.
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRIX") + " :" + Utils.Pointf(Convert.ToInt32(Calculs.Devise(i, 0))) + " " + Calculs.DeviseStrAbrev();

                    // Clearing the items removes any previous selection. The SelectionChanged
                    // handler ignores the resulting -1 index, so no stale fee is written.
                    this.comboBox_r.Items.Clear();
                    // There are five entries, one per level. Level 0 is never offered because it
                    // marks a vacant post in DYN_staff.
                    string[] niveaux = new string[5];
                    for (i = 0; i <= 4; i++)
                    {
                        int j = i + 1;
                        // Each item joins the level name STAFF_j, the annual price PrixMedecin[j]
                        // passed through Calculs.Devise and Pointf, the currency abbreviation and
                        // the per-year suffix. As a result, item i always describes level i + 1.
                        niveaux[i] = MemoireLangue.Langue.GetStringFromResources("STAFF_" + j.ToString()) + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(PrixMedecin[j], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");

                    }
                    // The items are handed over in level order. button_valider_MouseDown relies on
                    // SelectedIndex + 1 being the level, so this order must not change.
                    ressource_design.InitialiserComboBox(this.comboBox_r, niveaux);
                    // Selecting the first item triggers the SelectionChanged handler, so the fee
                    // label is filled before the panel is used.
                    this.comboBox_r.SelectedIndex = 0;
                }

                // The compensation is stored for button_valider_MouseDown, which debits it when
                // firing. When hiring, that handler recomputes the amount from the chosen level.
                this.label_prime.Tag = prime;
            }
            catch (Exception ec)
            {
                // A failure anywhere in the handler ends here. The offer panel may already be
                // visible at that point, with button_valider.Tag set to 1.
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Shows the offer panel and sets its title. The title reads as firing when panel_offre.Tag
        /// is 1 and as hiring otherwise, so the caller must set the Tag first.
        /// </summary>
        private void AfficherPanelOffre()
        {
            try
            {
                // Both elements are made visible together. button_annuler_MouseDown and
                // button_valider_MouseDown hide both of them again.
                this.Border1.Visibility = Utils.GetVisibilityFromBool(true);
                this.panel_offre.Visibility = Utils.GetVisibilityFromBool(true);

                string titre = "";
                // Any Tag value other than 1 gives the hiring title, including the vacant-post
                // value 0.
                if (Convert.ToInt32(this.panel_offre.Tag) == 1)
                {
                    titre = MemoireLangue.Langue.GetStringFromResources("STAFF_VIRERMENT");
                }
                else
                {
                    titre = MemoireLangue.Langue.GetStringFromResources("STAFF_RECRUTEMENT");
                }
                this.titre_panel_offre.Text = titre;
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Same flow as the doctor handler, for the physio (role 2, Prixkine).
        /// </summary>
        private void label_l_kine_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The Tag is read the same way as for the doctor: it is 1 from Mettreajour's
                // reset, or "0" when the kine column of DYN_staff is 0.
                int etat = Convert.ToInt32(this.label_l_kine.Tag);
                this.panel_offre.Tag = etat;
                // Role 2 selects the kine and s_kine columns through Correspondance and
                // CorrespondanceSalaire when the offer is validated.
                this.button_valider.Tag = 2;
                AfficherPanelOffre();

                this.label_type.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_TYPE") + " : " + MemoireLangue.Langue.GetStringFromResources("STAFF_KINE");
                this.label_renomme.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_RENOMMEE") + " :";


                DateTime date = Partie_Memoire.DateActuelle;
                int prime=0;
                if (date.Month >= 7)
                {
                    DateTime? datefuture = new DateTime(date.Year + 1, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear + (365 - date.DayOfYear);
                    // Example: a level 4 physio costs 100000 / 365.25 ≈ 273.79 a day. On 1 October
                    // (day 274) the count is 182 + 91 = 273 days, so the compensation is about
                    // 74743.
                    double p3 = Prixkine[Convert.ToInt32(this.label_r_kine.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }
                else
                {
                    DateTime? datefuture = new DateTime(date.Year, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear - date.DayOfYear;
                    // Example: a level 1 physio on 1 March (day 60) gives 182 - 60 = 122 days, so
                    // 30000 / 365.25 * 122 ≈ 10021.
                    double p3 = Prixkine[Convert.ToInt32(this.label_r_kine.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }

                // A vacant physio post has level 0 and a compensation of 0. That case still takes
                // the hiring branch, because its link Tag is "0".
                if (etat == 1)
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(false);
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRI") + " :" + Utils.Pointf(Convert.ToInt32(Calculs.Devise(prime, 0))) + " " + Calculs.DeviseStrAbrev();
                    this.label_renomme.Text = this.label_renomme.Text + MemoireLangue.Langue.GetStringFromResources("STAFF_" + Convert.ToInt32(this.label_r_kine.Tag).ToString());
                }
                else
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(true);
                    int i = 0;
                    // This 0 amount is only a placeholder. It is replaced as soon as SelectedIndex
                    // is set below and the SelectionChanged handler runs.
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRIX") + " :" + Utils.Pointf(Convert.ToInt32(Calculs.Devise(i, 0))) + " " + Calculs.DeviseStrAbrev();
                    this.comboBox_r.Items.Clear();
                    string[] niveaux = new string[5];
                    for (i = 0; i <= 4; i++)
                    {
                        int j = i + 1;
                        // Item i shows Prixkine[i + 1] as the yearly price. This is the same table
                        // entry that button_valider_MouseDown reads when fonction is 2.
                        niveaux[i] = MemoireLangue.Langue.GetStringFromResources("STAFF_" + j.ToString()) + " : " + Utils.Pointf(Prixkine[j]) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                    }
                    ressource_design.InitialiserComboBox(this.comboBox_r, niveaux);
                    // Index 0 preselects level 1. If the user validates without changing it, a
                    // level 1 physio is hired for a signing fee of 8000.
                    this.comboBox_r.SelectedIndex = 0;
                }

                // On a hire this value is the compensation for level 0, which is 0, because the
                // vacant post's level Tag is 0.
                this.label_prime.Tag = prime;
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }


        /// <summary>
        /// Same flow as the doctor handler, for the assistant coach (role 3, Prixentraineur).
        /// </summary>
        private void label_l_entraineur_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The assistant coach link Tag is read the same way: 1 for a filled post and "0"
                // when entraineur_adjoint is 0.
                int etat = Convert.ToInt32(this.label_l_entraineur.Tag);
                this.panel_offre.Tag = etat;
                // Role 3 maps to the entraineur_adjoint and s_entraineur columns in the two
                // correspondence arrays.
                this.button_valider.Tag = 3;
                AfficherPanelOffre();

                this.label_type.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_TYPE") + " : " + MemoireLangue.Langue.GetStringFromResources("STAFF_ENTRAINEUR");
                this.label_renomme.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_RENOMMEE") + " : " ;


                DateTime date = Partie_Memoire.DateActuelle;
                int prime=0;
                if (date.Month >= 7)
                {
                    DateTime? datefuture = new DateTime(date.Year + 1, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear + (365 - date.DayOfYear);
                    // Example: firing a level 5 assistant coach on 15 August (day 227) gives 182 +
                    // 138 = 320 days, so 200000 / 365.25 * 320 ≈ 175222.
                    double p3 = Prixentraineur[Convert.ToInt32(this.label_r_entraineur.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }
                else
                {
                    DateTime? datefuture = new DateTime(date.Year, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear - date.DayOfYear;
                    // Example: a level 1 coach on 1 April (day 91) gives 182 - 91 = 91 days, so
                    // 24000 / 365.25 * 91 ≈ 5979.
                    double p3 = Prixentraineur[Convert.ToInt32(this.label_r_entraineur.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }
                // Only the exact value 1 opens the firing view. A "0" Tag, or any other number,
                // builds the hiring list.
                if (etat == 1)
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(false);
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRI") + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(prime, 0))) + " " + Calculs.DeviseStrAbrev();
                    // The reputation text is the STAFF_ key for the stored level. A level 2 coach
                    // therefore shows the STAFF_2 string next to the caption.
                    this.label_renomme.Text = this.label_renomme.Text + MemoireLangue.Langue.GetStringFromResources("STAFF_" + Convert.ToInt32(this.label_r_entraineur.Tag).ToString());
                }
                else
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(true);
                    int i = 0;
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRIX") + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(i, 0))) + " " + Calculs.DeviseStrAbrev();
                    this.comboBox_r.Items.Clear();
                    string[] niveaux = new string[5];
                    for (i = 0; i <= 4; i++)
                    {
                        int j = i + 1;
                        // Item i takes Prixentraineur[i + 1], so the list runs from 24000 for
                        // level 1 up to 200000 for level 5 before formatting.
                        niveaux[i] = MemoireLangue.Langue.GetStringFromResources("STAFF_" + j.ToString()) + " :  " + Utils.Pointf(Prixentraineur[j]) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                    }
                    ressource_design.InitialiserComboBox(this.comboBox_r, niveaux);
                    // Setting the index fires SelectionChanged, which shows the 8000 fee for level
                    // 1 straight away.
                    this.comboBox_r.SelectedIndex = 0;
                }

                // Whichever branch ran, the compensation for the current level stays on
                // label_prime.Tag until the next link click replaces it.
                this.label_prime.Tag = prime;
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Same flow as the doctor handler, for the first scout (role 4, Prixscout).
        /// </summary>
        private void label_l_scout1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The first scout's link Tag follows the same 1 or "0" convention set by
                // Mettreajour.
                int etat = Convert.ToInt32(this.label_l_scout1.Tag);
                this.panel_offre.Tag = etat;
                // Role 4 maps to scout1 and s_scout1. The three scout handlers differ only in this
                // number and in the labels they read.
                this.button_valider.Tag = 4;
                AfficherPanelOffre();

                this.label_type.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_TYPE") + " : " + MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT1");
                this.label_renomme.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_RENOMMEE") + " : ";


                DateTime date = Partie_Memoire.DateActuelle;
                int prime=0;
                if (date.Month >= 7)
                {
                    DateTime? datefuture = new DateTime(date.Year + 1, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear + (365 - date.DayOfYear);
                    // Example: a level 2 scout on 1 November (day 305) gives 182 + 60 = 242 days,
                    // so 45000 / 365.25 * 242 ≈ 29815.
                    double p3 = Prixscout[Convert.ToInt32(this.label_r_scout1.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }
                else
                {
                    DateTime? datefuture = new DateTime(date.Year, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear - date.DayOfYear;
                    // Example: a level 3 scout on 1 May (day 121) gives 182 - 121 = 61 days, so
                    // 75000 / 365.25 * 61 ≈ 12526.
                    double p3 = Prixscout[Convert.ToInt32(this.label_r_scout1.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }
                if (etat == 1)
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(false);
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRI") + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(prime, 0))) + " " + Calculs.DeviseStrAbrev();
                    // The level comes from label_r_scout1.Tag, which Mettreajour sets from the
                    // scout1 column on each refresh.
                    this.label_renomme.Text = this.label_renomme.Text + MemoireLangue.Langue.GetStringFromResources("STAFF_" + Convert.ToInt32(this.label_r_scout1.Tag).ToString());
                }
                else
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(true);
                    int i = 0;
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRIX") + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(i, 0))) + " " + Calculs.DeviseStrAbrev();
                    this.comboBox_r.Items.Clear();
                    string[] niveaux = new string[5];
                    for (i = 0; i <= 4; i++)
                    {
                        int j = i + 1;
                        // The list is built from Prixscout, the one table shared by all three
                        // scout posts, so the first, second and third scout offers show identical
                        // prices.
                        niveaux[i] = MemoireLangue.Langue.GetStringFromResources("STAFF_" + j.ToString()) + " :  " + Utils.Pointf(Prixscout[j]) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                    }
                    ressource_design.InitialiserComboBox(this.comboBox_r, niveaux);
                    this.comboBox_r.SelectedIndex = 0;
                }


                // Stored for validation, where a firing debits exactly this amount from the club
                // budget.
                this.label_prime.Tag = prime;
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Same flow as the doctor handler, for the second scout (role 5, Prixscout).
        /// </summary>
        private void label_l_scout2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The second scout's Tag uses the same convention as the other posts.
                int etat = Convert.ToInt32(this.label_l_scout2.Tag);
                this.panel_offre.Tag = etat;
                // Role 5 maps to scout2 and s_scout2 in both correspondence arrays.
                this.button_valider.Tag = 5;
                AfficherPanelOffre();

                this.label_type.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_TYPE") + " : " + MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT2");
                this.label_renomme.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_RENOMMEE") + " : ";

                DateTime date = Partie_Memoire.DateActuelle;
                int prime=0;
                if (date.Month >= 7)
                {
                    DateTime? datefuture = new DateTime(date.Year + 1, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear + (365 - date.DayOfYear);
                    // Example: a level 4 scout on 1 September (day 244) gives 182 + 121 = 303
                    // days, so 90000 / 365.25 * 303 ≈ 74661.
                    double p3 = Prixscout[Convert.ToInt32(this.label_r_scout2.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }
                else
                {
                    DateTime? datefuture = new DateTime(date.Year, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear - date.DayOfYear;
                    // Example: a level 5 scout on 1 June (day 152) gives 182 - 152 = 30 days, so
                    // 130000 / 365.25 * 30 ≈ 10678.
                    double p3 = Prixscout[Convert.ToInt32(this.label_r_scout2.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }
                if (etat == 1)
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(false);
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRI") + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(prime, 0))) + " " + Calculs.DeviseStrAbrev();
                    // label_r_scout2.Tag holds the level written by Mettreajour, so this shows the
                    // name for scout2's current level.
                    this.label_renomme.Text = this.label_renomme.Text + MemoireLangue.Langue.GetStringFromResources("STAFF_" + Convert.ToInt32(this.label_r_scout2.Tag).ToString());
                }
                else
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(true);
                    int i = 0;
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRIX") + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(i, 0))) + " " + Calculs.DeviseStrAbrev();
                    this.comboBox_r.Items.Clear();
                    string[] niveaux = new string[5];
                    for (i = 0; i <= 4; i++)
                    {
                        int j = i + 1;
                        // These are the same Prixscout prices as for the other scouts.
                        // button_valider_MouseDown also uses Prixscout for fonction 5.
                        niveaux[i] = MemoireLangue.Langue.GetStringFromResources("STAFF_" + j.ToString()) + " :  " + Utils.Pointf(Prixscout[j]) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");

                    }
                    ressource_design.InitialiserComboBox(this.comboBox_r, niveaux);
                    // Preselecting level 1 makes the fee label show 8000 before the user chooses
                    // anything.
                    this.comboBox_r.SelectedIndex = 0;
                }


                // The Tag is overwritten on every link click, so validation always uses the value
                // from the most recent click.
                this.label_prime.Tag = prime;
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Same flow as the doctor handler, for the third scout (role 6, Prixscout).
        /// </summary>
        private void label_l_scout3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The third scout's Tag is read like the others: 1 when filled, "0" when scout3 is
                // 0.
                int etat = Convert.ToInt32(this.label_l_scout3.Tag);
                this.panel_offre.Tag = etat;
                // Role 6 maps to scout3 and s_scout3. Validation prices it from Prixscout, like
                // roles 4 and 5.
                this.button_valider.Tag = 6;
                AfficherPanelOffre();

                this.label_type.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_TYPE") + " : " + MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT3");
                this.label_renomme.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_RENOMMEE") + " : ";


                DateTime date = Partie_Memoire.DateActuelle;
                int prime=0;
                if (date.Month >= 7)
                {
                    DateTime? datefuture = new DateTime(date.Year + 1, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear + (365 - date.DayOfYear);
                    // Example: a level 1 scout on 1 December (day 335) gives 182 + 30 = 212 days,
                    // so 30000 / 365.25 * 212 ≈ 17413.
                    double p3 = Prixscout[Convert.ToInt32(this.label_r_scout3.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }
                else
                {
                    DateTime? datefuture = new DateTime(date.Year, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear - date.DayOfYear;
                    // Example: a level 2 scout on 15 February (day 46) gives 182 - 46 = 136 days,
                    // so 45000 / 365.25 * 136 ≈ 16756.
                    double p3 = Prixscout[Convert.ToInt32(this.label_r_scout3.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }



                // A filled third scout post opens the firing view, with the combo box hidden.
                if (etat == 1)
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(false);
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRI") + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(prime, 0))) + " " + Calculs.DeviseStrAbrev();
                    // The level name is read from the STAFF_ key matching label_r_scout3.Tag.
                    this.label_renomme.Text = this.label_renomme.Text + MemoireLangue.Langue.GetStringFromResources("STAFF_" + Convert.ToInt32(this.label_r_scout3.Tag).ToString());
                }
                else
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(true);
                    int i = 0;
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRIX") + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(i, 0))) + " " + Calculs.DeviseStrAbrev();
                    this.comboBox_r.Items.Clear();
                    string[] niveaux = new string[5];
                    for (i = 0; i <= 4; i++)
                    {
                        int j = i + 1;
                        // Item i shows Prixscout[i + 1], the price button_valider_MouseDown
                        // stores, prorated, when fonction is 6.
                        niveaux[i] = MemoireLangue.Langue.GetStringFromResources("STAFF_" + j.ToString()) + " :  " + Utils.Pointf(Prixscout[j]) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                    }
                    ressource_design.InitialiserComboBox(this.comboBox_r, niveaux);
                    // Setting the index refreshes the fee label through SelectionChanged.
                    this.comboBox_r.SelectedIndex = 0;
                }
                // The compensation for the third scout's current level is kept for validation.
                this.label_prime.Tag = prime;
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Same flow as the doctor handler, for the fitness trainer (role 7, Prixpreparateur).
        /// </summary>
        private void label_l_preparateur_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The fitness trainer link Tag is 1 when the post is filled and "0" when
                // preparateur_physique is 0.
                int etat = Convert.ToInt32(this.label_l_preparateur.Tag);
                this.panel_offre.Tag = etat;
                // Role 7 maps to preparateur_physique and s_preparateur, the last slot in both
                // correspondence arrays.
                this.button_valider.Tag = 7;
                AfficherPanelOffre();

                this.label_type.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_TYPE") + " : " + MemoireLangue.Langue.GetStringFromResources("STAFF_PREPARATEUR");
                this.label_renomme.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_RENOMMEE") + " : ";

                DateTime date = Partie_Memoire.DateActuelle;
                // This starting value is always overwritten by one of the two branches below.
                int prime = Convert.ToInt32(this.label_prime.Tag);
                if (date.Month >= 7)
                {
                    DateTime? datefuture = new DateTime(date.Year + 1, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear + (365 - date.DayOfYear);
                    // Example: a level 3 fitness trainer on 1 July (day 182) gives 182 + 183 = 365
                    // days, so 75000 / 365.25 * 365 ≈ 74949.
                    double p3 = Prixpreparateur[Convert.ToInt32(this.label_r_preparateur.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }
                else
                {
                    DateTime? datefuture = new DateTime(date.Year, 7, 1);
                    int jfuture = datefuture.Value.DayOfYear - date.DayOfYear;
                    // Example: a level 4 fitness trainer on 15 January (day 15) gives 182 - 15 =
                    // 167 days, so 95000 / 365.25 * 167 ≈ 43436.
                    double p3 = Prixpreparateur[Convert.ToInt32(this.label_r_preparateur.Tag)] / 365.25;
                    prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                }

                if (etat == 1)
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(false);
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRI") + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(prime, 0))) + " " + Calculs.DeviseStrAbrev();
                    // The reputation name comes from the STAFF_ key for label_r_preparateur.Tag.
                    this.label_renomme.Text = this.label_renomme.Text + MemoireLangue.Langue.GetStringFromResources("STAFF_" + Convert.ToInt32(this.label_r_preparateur.Tag).ToString());
                }
                else
                {
                    this.comboBox_r.Visibility = Utils.GetVisibilityFromBool(true);
                    int i = 0;
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRIX") + " : " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(i, 0))) + " " + Calculs.DeviseStrAbrev();
                    this.comboBox_r.Items.Clear();
                    string[] niveaux = new string[5];
                    for (i = 0; i <= 4; i++)
                    {
                        int j = i + 1;
                        // Item i shows Prixpreparateur[i + 1], from 30000 for level 1 to 140000
                        // for level 5 before formatting.
                        niveaux[i] = MemoireLangue.Langue.GetStringFromResources("STAFF_" + j.ToString()) + " :  " + Utils.Pointf(Prixpreparateur[j]) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");

                    }
                    ressource_design.InitialiserComboBox(this.comboBox_r, niveaux);
                    // This preselects level 1, whose signing fee is 8000.
                    this.comboBox_r.SelectedIndex = 0;
                }

                // The compensation replaces whatever the Tag held from an earlier click, including
                // the value read at the start of this handler.
                this.label_prime.Tag = prime;
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Rebuilds the whole screen from the database: the budget figures, and for each role its
        /// level, salary, hire/fire link and extension button. It is called again after every hire
        /// or fire.
        /// </summary>
        private void Mettreajour()
        {
            try
            {

                // Every post is assumed filled, which means a firing. The staff loop resets the
                // Tag to "0" for vacant posts.
                this.label_l_entraineur.Tag = 1;
                this.label_l_kine.Tag = 1;
                this.label_l_medecin.Tag = 1;
                this.label_l_preparateur.Tag = 1;
                this.label_l_scout1.Tag = 1;
                this.label_l_scout2.Tag = 1;
                this.label_l_scout3.Tag = 1;

                // Each caption label gets its text followed by a colon. The matching amount
                // labels, label_p_ms, label_p_budget and label_p_restant, are filled further down
                // from the database.
                label_ms.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_MS") + " :";
                label_budget.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_BUDGET") + " :";
                label_restant.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_RESTANT") + " :";
                // The intro text key is STAFF_LABEL, or STAFF_LABEL_1 when the constructor set
                // femme for a sex setting of 1.
                label1.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_LABEL" + femme);

                // The portraits are reloaded on every refresh from images\decor\staff in the
                // folder of the running assembly.
                this.pictureBox_medecin.Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\staff\\medecin.bmp");
                this.pictureBox_kine.Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\staff\\kine.bmp");
                // All three scout posts share scout.bmp, while each of the other roles has its own
                // file.
                this.pictureBox_scout1.Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\staff\\scout.bmp");
                this.pictureBox_scout2.Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\staff\\scout.bmp");
                this.pictureBox_scout3.Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\staff\\scout.bmp");
                this.pictureBox_entraineur.Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\staff\\entraineur.bmp");
                this.pictureBox_preparateur.Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\staff\\preparateur.bmp");

                // A single connection is shared by all queries here and is passed to
                // ActiverProlonger, so it must stay open until the staff reader is done.
                try
                {
                    // rv holds the remaining funds. It starts at 0 and keeps that value if
                    // DYN_budget has no row for the team, in which case only the staff salaries
                    // are subtracted from it.
                    long rv = 0;
                    SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conne.Open();

                    /* On recherche la masse salariale */
                    Equipe equipe = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false);



                    /* Activer le menu Prolonger ou non*/
                    if (Partie_Memoire.DateActuelle.Day > 15 && Partie_Memoire.DateActuelle.Month == 6)
                    {
                        if (Partie_Memoire.DateActuelle.Day <= 28)
                        {
                            // This runs before the staff loop on purpose: ActiverProlonger shows
                            // every button, and the loop then hides the buttons of vacant posts.
                            // Reversing the order would offer extensions for posts with nobody in
                            // them.
                            ActiverProlonger(conne);
                        }
                    }

                    /* Recherche du budget */
                    long budget = 0;
                    // budget above accumulates the s_ salary columns of DYN_staff, while master
                    // holds the team payroll. The club's own budget comes from equipe.Budget.
                    long master = 0;

                    this.label_bu.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_BU") + " :";
                    // Convert.ToInt32 throws OverflowException for amounts outside the int range.
                    // The inner catch then logs the error, and the rest of the refresh is skipped.
                    this.label_p_bu.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(equipe.Budget, 0))) + " " + Calculs.DeviseStrAbrev();
                    Color couleur;
                    // Negative amounts are drawn in dark red; the same rule applies to the revenue
                    // and remaining figures.
                    if (equipe.Budget >= 0)
                    {
                        couleur = Colors.Black;
                    }
                    else
                    {
                        // The dark red is RGB 192, 0, 0, built through System.Drawing and
                        // converted to a WPF media color for the brush.
                        couleur = Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(192, 0, 0));
                    }
                    this.label_p_bu.Foreground = Utils.BrushFromColor(couleur);

                    // The team payroll is subtracted from the remaining funds along with the staff
                    // salaries summed below.
                    master = equipe.MasseSalariale;


                    // SELECT * is used and every column below is read by name, so the order of
                    // columns in DYN_budget does not matter.
                    SqlCeCommand sqlSommaire = new SqlCeCommand("SELECT * FROM DYN_budget WHERE id_equipe=@id_equipe", conne);
                    sqlSommaire.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                    IDataReader r = sqlSommaire.ExecuteReader();
                    // Only the last budget row for the team sets rv. If there is no row, rv stays
                    // 0 and the revenue label keeps its previous text.
                    while (r.Read())
                    {
                        // Revenue is sponsoring + sponsoring_collectivite + subventions +
                        // droits_tv. The columns are read as Int32, so each one must fit in an
                        // int.
                        long da = Convert.ToInt32(r["sponsoring"]) + Convert.ToInt32(r["sponsoring_collectivite"]) + Convert.ToInt32(r["subventions"]) + Convert.ToInt32(r["droits_tv"]);
                        // The revenue is shown with the same Devise and Pointf formatting as the
                        // other amounts.
                        this.label_p_budget.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(da, 0))) + " " + Calculs.DeviseStrAbrev();
                        if (da >= 0)
                        {
                            couleur = Colors.Black;
                        }
                        else
                        {
                            couleur = Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(192, 0, 0));
                        }

                        // montantMaintenance starts at 0 on each row and then collects the stadium
                        // cost and the three revenue shares.
                        int montantMaintenance = 0;
                        this.label_p_budget.Foreground = Utils.BrushFromColor(couleur);

                        // This nested query runs on the same connection while reader r is still
                        // open over DYN_budget.
                        SqlCeCommand sqlNbCoupeEuropeenne = new SqlCeCommand("SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=@id_equipe", conne);
                        sqlNbCoupeEuropeenne.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                        // COUNT(*) always returns a number, so nbCoupeEuropeenne is 0 or more and
                        // the conversion cannot see a null.
                        int nbCoupeEuropeenne = Convert.ToInt32(sqlNbCoupeEuropeenne.ExecuteScalar());

                        // The fixed stadium cost doubles only when the team has exactly one
                        // European-cup qualification row. Zero rows, or more than one, keep it at
                        // 100000.
                        int montantCreationStade = 100000;
                        if (nbCoupeEuropeenne == 1)
                        {
                            montantCreationStade = 200000;
                        }
                        montantMaintenance = montantMaintenance + montantCreationStade;
                        // Maintenance = fixed stadium cost + 39% + 5% + 17% of revenue, each share
                        // rounded separately. Example: revenue 1,000,000 with no cup row gives
                        // 100000 + 390000 + 50000 + 170000 = 710000.
                        decimal stade = Convert.ToDecimal(0.39 * da);
                        // Math.Round on a decimal rounds exact halves to even by default, so a
                        // share of 12.5 becomes 12 and 13.5 becomes 14.
                        int stade2 = Convert.ToInt32(Math.Round(stade, 0));
                        montantMaintenance = montantMaintenance + stade2;
                        decimal centre = Convert.ToDecimal(0.05 * da);
                        int centre2 = Convert.ToInt32(Math.Round(centre, 0));
                        montantMaintenance = montantMaintenance + centre2;
                        decimal busines = Convert.ToDecimal(0.17 * da);
                        int busines2 = Convert.ToInt32(Math.Round(busines, 0));
                        montantMaintenance = montantMaintenance + busines2;

                        // The argent column of the team's training-centre row is subtracted from
                        // the remaining funds below.
                        SqlCeCommand sqlCentreFormation = new SqlCeCommand("SELECT argent FROM DYN_centre_formation WHERE id_equipe=@id_equipe", conne);
                        sqlCentreFormation.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);

                        // ExecuteScalar returns null when there is no training-centre row, and
                        // Convert.ToInt32 turns that into 0.
                        int cf = Convert.ToInt32(sqlCentreFormation.ExecuteScalar());
                        // Remaining funds before staff = revenue - maintenance - training centre -
                        // payroll. The staff salaries are subtracted after the staff loop.
                        rv = da - montantMaintenance - cf - master;

                    }
                    // r is disposed before the staff reader opens. The connection itself stays
                    // open for the staff query and is closed at the end.
                    r.Dispose();

                    Color NoirO = Colors.Black;
                    // The staff payroll label is always drawn in black, because its sign is not
                    // checked the way budget, revenue and remaining funds are.
                    this.label_p_ms.Foreground = Utils.BrushFromColor(NoirO);

                    /* Debut du staff */
                    SqlCeCommand sql = new SqlCeCommand("SELECT * FROM DYN_staff WHERE id_equipe=@id_equipe", conne);
                    sql.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                    // If the team has several DYN_staff rows, each row rewrites the labels and
                    // adds its salaries. The last row then decides what is shown, while budget
                    // sums all rows.
                    IDataReader reader = sql.ExecuteReader();
                    while (reader.Read())
                    {

                        // Each role follows the same pattern. Level 0 shows the hire link, clears
                        // the salary and reputation, marks the post as vacant and hides its
                        // extension button. Levels 1 to 5 show the fire link, the salary from the
                        // price table and the reputation name. Any other value leaves the labels
                        // as they were.
                        int medecin = Convert.ToInt32(reader["medecin"]);
                        // medecin also serves as the index into PrixMedecin for the salary text in
                        // cases 1 to 5.
                        switch (medecin)
                        {
                            case 0:
                                // The link's inlines are cleared first. Without this, each refresh
                                // would append another hyperlink after the old one.
                                this.label_l_medecin.Inlines.Clear();
                                // GetXamlHyperlink receives the STAFF_ENGAGER caption and
                                // label_l_medecin_Click as the handler for the new link.
                                this.label_l_medecin.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_ENGAGER") }, new RoutedEventHandler[] { this.label_l_medecin_Click }, new[] { 0 }));
                                this.label_s_medecin.Text = "";
                                this.label_r_medecin.Text = "";
                                // The string "0" tells label_l_medecin_Click to open the hiring
                                // panel instead of the firing one.
                                this.label_l_medecin.Tag = "0";
                                this.button5.Visibility = Utils.GetVisibilityFromBool(false);
                                break;

                            // Cases 1 to 5 differ only in the reputation key: STAFF_R_LOCALE,
                            // REGIONALE, NATIONALE, CONTINENTALE and MONDIALE for levels 1 to 5.
                            case 1:

                                this.label_l_medecin.Inlines.Clear();
                                this.label_l_medecin.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_medecin_Click }, new[] { 0 }));
                                // The salary shown comes from the price table, but the amount
                                // added to the staff total below is the stored s_ column, which
                                // holds the prorated amount written at hiring.
                                this.label_s_medecin.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(PrixMedecin[medecin], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_medecin.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_LOCALE");
                                break;
                            case 2:
                                this.label_l_medecin.Inlines.Clear();
                                this.label_l_medecin.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_medecin_Click }, new[] { 0 }));
                                this.label_s_medecin.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(PrixMedecin[medecin], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_medecin.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_REGIONALE");
                                break;
                            case 3:
                                this.label_l_medecin.Inlines.Clear();
                                this.label_l_medecin.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_medecin_Click }, new[] { 0 }));
                                this.label_s_medecin.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(PrixMedecin[medecin], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_medecin.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_NATIONALE");
                                break;
                            case 4:
                                this.label_l_medecin.Inlines.Clear();
                                this.label_l_medecin.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_medecin_Click }, new[] { 0 }));
                                this.label_s_medecin.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(PrixMedecin[medecin], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_medecin.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_CONTINENTALE");
                                break;
                            case 5:
                                this.label_l_medecin.Inlines.Clear();
                                this.label_l_medecin.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_medecin_Click }, new[] { 0 }));
                                this.label_s_medecin.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(PrixMedecin[medecin], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_medecin.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_MONDIALE");
                                break;
                        }
                        // The level is kept in the Tag so the click handler can look up the
                        // compensation price.
                        this.label_r_medecin.Tag = medecin;
                        // s_medecin must hold a value. Convert.ToInt32 throws on a database NULL,
                        // and the inner catch would then skip every remaining role and the totals.
                        this.label_s_medecin.Tag = Convert.ToInt32(reader["s_medecin"]);
                        // The staff salary total is shown as the staff payroll and subtracted from
                        // the remaining funds.
                        budget = budget + Convert.ToInt32(reader["s_medecin"]);

                        // The fitness trainer's level column is preparateur_physique and its
                        // salary column is s_preparateur, matching slot 7 of both correspondence
                        // arrays.
                        int preparateur = Convert.ToInt32(reader["preparateur_physique"]);
                        switch (preparateur)
                        {
                            case 0:
                                this.label_s_preparateur.Text = "";
                                this.label_l_preparateur.Inlines.Clear();
                                this.label_l_preparateur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_ENGAGER") }, new RoutedEventHandler[] { this.label_l_preparateur_Click }, new[] { 0 }));
                                this.label_r_preparateur.Text = "";
                                this.label_l_preparateur.Tag = "0";
                                // For a vacant fitness trainer post, button4 is hidden, even if
                                // ActiverProlonger has just shown it.
                                this.button4.Visibility = Utils.GetVisibilityFromBool(false);
                                break;
                            case 1:
                                this.label_l_preparateur.Inlines.Clear();
                                this.label_l_preparateur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_preparateur_Click }, new[] { 0 }));
                                // Level 1 shows Prixpreparateur[1], which is 30000 before Devise,
                                // followed by the per-year suffix.
                                this.label_s_preparateur.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixpreparateur[preparateur], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_preparateur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_LOCALE");
                                break;
                            case 2:
                                this.label_l_preparateur.Inlines.Clear();
                                this.label_l_preparateur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_preparateur_Click }, new[] { 0 }));
                                this.label_s_preparateur.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixpreparateur[preparateur], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_preparateur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_REGIONALE");
                                break;
                            case 3:
                                this.label_l_preparateur.Inlines.Clear();
                                this.label_l_preparateur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_preparateur_Click }, new[] { 0 }));
                                this.label_s_preparateur.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixpreparateur[preparateur], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_preparateur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_NATIONALE");
                                break;
                            case 4:
                                this.label_l_preparateur.Inlines.Clear();
                                this.label_l_preparateur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_preparateur_Click }, new[] { 0 }));
                                this.label_s_preparateur.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixpreparateur[preparateur], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_preparateur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_CONTINENTALE");
                                break;
                            case 5:
                                this.label_l_preparateur.Inlines.Clear();
                                this.label_l_preparateur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_preparateur_Click }, new[] { 0 }));
                                this.label_s_preparateur.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixpreparateur[preparateur], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_preparateur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_MONDIALE");
                                break;
                        }
                        this.label_r_preparateur.Tag = preparateur;
                        this.label_s_preparateur.Tag = Convert.ToInt32(reader["s_preparateur"]);
                        // After this line budget holds s_medecin + s_preparateur from the current
                        // row, added to the totals of any earlier rows.
                        budget = budget + Convert.ToInt32(reader["s_preparateur"]);


                        // The assistant coach is read from entraineur_adjoint, and his salary from
                        // s_entraineur.
                        int entraineur = Convert.ToInt32(reader["entraineur_adjoint"]);
                        switch (entraineur)
                        {
                            case 0:
                                this.label_l_entraineur.Inlines.Clear();
                                this.label_l_entraineur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_ENGAGER") }, new RoutedEventHandler[] { this.label_l_entraineur_Click }, new[] { 0 }));
                                this.label_s_entraineur.Text = "";
                                this.label_r_entraineur.Text = "";
                                this.label_l_entraineur.Tag = "0";
                                // For a vacant assistant coach post, button7 is hidden.
                                this.button7.Visibility = Utils.GetVisibilityFromBool(false);
                                break;
                            case 1:
                                this.label_l_entraineur.Inlines.Clear();
                                this.label_l_entraineur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_entraineur_Click }, new[] { 0 }));
                                this.label_s_entraineur.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixentraineur[entraineur], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_entraineur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_LOCALE");
                                break;
                            case 2:
                                this.label_l_entraineur.Inlines.Clear();
                                this.label_l_entraineur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_entraineur_Click }, new[] { 0 }));
                                this.label_s_entraineur.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixentraineur[entraineur], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_entraineur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_REGIONALE");
                                break;
                            case 3:
                                this.label_l_entraineur.Inlines.Clear();
                                this.label_l_entraineur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_entraineur_Click }, new[] { 0 }));
                                this.label_s_entraineur.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixentraineur[entraineur], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_entraineur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_NATIONALE");
                                break;
                            case 4:
                                this.label_l_entraineur.Inlines.Clear();
                                this.label_l_entraineur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_entraineur_Click }, new[] { 0 }));
                                this.label_s_entraineur.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixentraineur[entraineur], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_entraineur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_CONTINENTALE");
                                break;
                            case 5:
                                this.label_l_entraineur.Inlines.Clear();
                                this.label_l_entraineur.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_entraineur_Click }, new[] { 0 }));
                                this.label_s_entraineur.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixentraineur[entraineur], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_entraineur.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_MONDIALE");
                                break;
                        }
                        this.label_r_entraineur.Tag = entraineur;
                        this.label_s_entraineur.Tag = Convert.ToInt32(reader["s_entraineur"]);
                        // Example: stored salaries of 27433 for the doctor, 0 for a vacant fitness
                        // trainer and 50000 for the coach give budget = 77433 at this point.
                        budget = budget + Convert.ToInt32(reader["s_entraineur"]);


                        // The physio's level comes from the kine column, which is also role 2's
                        // name in Correspondance.
                        int kine = Convert.ToInt32(reader["kine"]);
                        switch (kine)
                        {
                            case 0:
                                this.label_l_kine.Inlines.Clear();
                                this.label_l_kine.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_ENGAGER") }, new RoutedEventHandler[] { this.label_l_kine_Click }, new[] { 0 }));
                                this.label_s_kine.Text = "";
                                this.label_r_kine.Text = "";
                                this.label_l_kine.Tag = "0";
                                // For a vacant physio post, button6 is hidden.
                                this.button6.Visibility = Utils.GetVisibilityFromBool(false);
                                break;
                            case 1:
                                this.label_l_kine.Inlines.Clear();
                                this.label_l_kine.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_kine_Click }, new[] { 0 }));
                                this.label_s_kine.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixkine[kine], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_kine.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_LOCALE");
                                break;
                            case 2:
                                this.label_l_kine.Inlines.Clear();
                                this.label_l_kine.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_kine_Click }, new[] { 0 }));
                                this.label_s_kine.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixkine[kine], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_kine.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_REGIONALE");
                                break;
                            case 3:
                                this.label_l_kine.Inlines.Clear();
                                this.label_l_kine.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_kine_Click }, new[] { 0 }));
                                this.label_s_kine.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixkine[kine], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_kine.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_NATIONALE");
                                break;
                            case 4:
                                this.label_l_kine.Inlines.Clear();
                                this.label_l_kine.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_kine_Click }, new[] { 0 }));
                                this.label_s_kine.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixkine[kine], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_kine.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_CONTINENTALE");
                                break;
                            case 5:
                                this.label_l_kine.Inlines.Clear();
                                this.label_l_kine.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_kine_Click }, new[] { 0 }));
                                this.label_s_kine.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixkine[kine], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_kine.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_MONDIALE");
                                break;
                        }
                        this.label_r_kine.Tag = kine;
                        this.label_s_kine.Tag = Convert.ToInt32(reader["s_kine"]);
                        // The physio's stored prorated salary joins the staff total.
                        budget = budget + Convert.ToInt32(reader["s_kine"]);

                        // The first scout's level comes from the scout1 column and indexes
                        // Prixscout.
                        int scout1 = Convert.ToInt32(reader["scout1"]);
                        switch (scout1)
                        {
                            case 0:
                                this.label_l_scout1.Inlines.Clear();
                                this.label_l_scout1.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_ENGAGER") }, new RoutedEventHandler[] { this.label_l_scout1_Click }, new[] { 0 }));
                                this.label_s_scout1.Text = "";
                                this.label_r_scout1.Text = "";
                                this.label_l_scout1.Tag = "0";
                                // For a vacant first scout post, button3 is hidden.
                                this.button3.Visibility = Utils.GetVisibilityFromBool(false);
                                break;
                            case 1:
                                this.label_l_scout1.Inlines.Clear();
                                this.label_l_scout1.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout1_Click }, new[] { 0 }));
                                // All three scout switches price their salary text from the one
                                // Prixscout table.
                                this.label_s_scout1.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout1], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout1.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_LOCALE");
                                break;
                            case 2:
                                this.label_l_scout1.Inlines.Clear();
                                this.label_l_scout1.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout1_Click }, new[] { 0 }));
                                this.label_s_scout1.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout1], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout1.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_REGIONALE");
                                break;
                            case 3:
                                this.label_l_scout1.Inlines.Clear();
                                this.label_l_scout1.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout1_Click }, new[] { 0 }));
                                this.label_s_scout1.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout1], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout1.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_NATIONALE");
                                break;
                            case 4:
                                this.label_l_scout1.Inlines.Clear();
                                this.label_l_scout1.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout1_Click }, new[] { 0 }));
                                this.label_s_scout1.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout1], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout1.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_CONTINENTALE");
                                break;
                            case 5:
                                this.label_l_scout1.Inlines.Clear();
                                this.label_l_scout1.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout1_Click }, new[] { 0 }));
                                this.label_s_scout1.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout1], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout1.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_MONDIALE");
                                break;
                        }
                        this.label_r_scout1.Tag = scout1;
                        this.label_s_scout1.Tag = Convert.ToInt32(reader["s_scout1"]);
                        // The first scout's stored salary is added to the total.
                        budget = budget + Convert.ToInt32(reader["s_scout1"]);

                        // The second scout follows the same pattern, using Prixscout and the
                        // scout2 columns.
                        int scout2 = Convert.ToInt32(reader["scout2"]);
                        switch (scout2)
                        {
                            case 0:
                                this.label_l_scout2.Inlines.Clear();
                                this.label_l_scout2.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_ENGAGER") }, new RoutedEventHandler[] { this.label_l_scout2_Click }, new[] { 0 }));
                                this.label_s_scout2.Text = "";
                                this.label_r_scout2.Text = "";
                                this.label_l_scout2.Tag = "0";
                                // For a vacant second scout post, button2 is hidden.
                                this.button2.Visibility = Utils.GetVisibilityFromBool(false);
                                break;
                            case 1:
                                this.label_l_scout2.Inlines.Clear();
                                this.label_l_scout2.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout2_Click }, new[] { 0 }));
                                this.label_s_scout2.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout2], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout2.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_LOCALE");
                                break;
                            case 2:
                                this.label_l_scout2.Inlines.Clear();
                                this.label_l_scout2.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout2_Click }, new[] { 0 }));
                                this.label_s_scout2.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout2], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout2.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_REGIONALE");
                                break;
                            case 3:
                                this.label_l_scout2.Inlines.Clear();
                                this.label_l_scout2.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout2_Click }, new[] { 0 }));
                                this.label_s_scout2.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout2], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout2.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_NATIONALE");
                                break;
                            case 4:
                                this.label_l_scout2.Inlines.Clear();
                                this.label_l_scout2.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout2_Click }, new[] { 0 }));
                                this.label_s_scout2.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout2], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout2.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_CONTINENTALE");
                                break;
                            case 5:
                                this.label_l_scout2.Inlines.Clear();
                                this.label_l_scout2.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout2_Click }, new[] { 0 }));
                                this.label_s_scout2.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout2], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout2.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_MONDIALE");
                                break;
                        }
                        this.label_r_scout2.Tag = scout2;
                        this.label_s_scout2.Tag = Convert.ToInt32(reader["s_scout2"]);
                        // The second scout's stored salary is added to the total.
                        budget = budget + Convert.ToInt32(reader["s_scout2"]);

                        // The third scout is the last role read from each row.
                        int scout3 = Convert.ToInt32(reader["scout3"]);
                        switch (scout3)
                        {
                            case 0:
                                this.label_l_scout3.Inlines.Clear();
                                this.label_l_scout3.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_ENGAGER") }, new RoutedEventHandler[] { this.label_l_scout3_Click }, new[] { 0 }));
                                this.label_s_scout3.Text = "";
                                this.label_r_scout3.Text = "";
                                this.label_l_scout3.Tag = "0";
                                // For a vacant third scout post, button1 is hidden.
                                this.button1.Visibility = Utils.GetVisibilityFromBool(false);
                                break;
                            case 1:
                                this.label_l_scout3.Inlines.Clear();
                                this.label_l_scout3.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout3_Click }, new[] { 0 }));
                                this.label_s_scout3.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout3], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout3.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_LOCALE");
                                break;
                            case 2:
                                this.label_l_scout3.Inlines.Clear();
                                this.label_l_scout3.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout3_Click }, new[] { 0 }));
                                this.label_s_scout3.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout3], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout3.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_REGIONALE");
                                break;
                            case 3:
                                this.label_l_scout3.Inlines.Clear();
                                this.label_l_scout3.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout3_Click }, new[] { 0 }));
                                this.label_s_scout3.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout3], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout3.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_NATIONALE");
                                break;
                            case 4:
                                this.label_l_scout3.Inlines.Clear();
                                this.label_l_scout3.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout3_Click }, new[] { 0 }));
                                this.label_s_scout3.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout3], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout3.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_CONTINENTALE");
                                break;
                            case 5:
                                this.label_l_scout3.Inlines.Clear();
                                this.label_l_scout3.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { MemoireLangue.Langue.GetStringFromResources("STAFF_VIRER") }, new RoutedEventHandler[] { this.label_l_scout3_Click }, new[] { 0 }));
                                this.label_s_scout3.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(Prixscout[scout3], 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                                this.label_r_scout3.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_R_MONDIALE");
                                break;
                        }
                        this.label_r_scout3.Tag = scout3;
                        this.label_s_scout3.Tag = Convert.ToInt32(reader["s_scout3"]);
                        // After this line budget holds all seven s_ columns, summed over every
                        // DYN_staff row for the team.
                        budget = budget + Convert.ToInt32(reader["s_scout3"]);
                    }
                    // The staff reader is closed only after every row has been processed for all
                    // seven roles.
                    reader.Dispose();

                    // Final remaining funds = revenue - maintenance - training centre - payroll -
                    // staff salaries.
                    rv = rv - budget;
                    // Example: rv of 200000 before staff with a budget of 150000 shows 50000 in
                    // black; a budget of 250000 would show -50000 in dark red.
                    this.label_p_restant.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(rv, 0))) + " " + Calculs.DeviseStrAbrev();
                    if (rv >= 0)
                    {
                        couleur = Colors.Black;
                    }
                    else
                    {
                        couleur = Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(192, 0, 0));
                    }
                    this.label_p_restant.Foreground = Utils.BrushFromColor(couleur);
                    // The staff payroll label shows the summed s_ columns. A new hire therefore
                    // adds its prorated amount here, not the yearly price shown in the role row.
                    this.label_p_ms.Text = Utils.Pointf(Convert.ToInt32(Calculs.Devise(budget, 0))) + " " + Calculs.DeviseStrAbrev();

                    // The connection is closed only once the staff reader is done, since
                    // ActiverProlonger and every nested query used it.
                    conne.Close();
                    conne.Dispose();
                }
                catch (Exception ec)
                {
                    // Errors inside the database block are logged here with a fixed label. The
                    // outer catch only sees failures from the Tags, labels and portraits set up
                    // before it.
                    Monitoring.Exception(ec, "staff > MettreAJour");
                }
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }



        }

        /// <summary>
        /// Shows all seven extension buttons, then disables the ones whose role is already flagged
        /// 1 in DYN_prolongement_staff, so each role can be extended only once. Buttons of vacant
        /// posts are hidden afterwards by Mettreajour.
        /// </summary>
        private void ActiverProlonger(SqlCeConnection connev)
        {
            try
            {
                /* Activer tout le menu */
                this.button1.Visibility = Utils.GetVisibilityFromBool(true);
                // Only Visibility is set here. IsEnabled is never set back to true anywhere in
                // this class, so a button disabled earlier stays disabled for the life of the
                // control.
                this.button2.Visibility = Utils.GetVisibilityFromBool(true);
                this.button3.Visibility = Utils.GetVisibilityFromBool(true);
                this.button4.Visibility = Utils.GetVisibilityFromBool(true);
                this.button5.Visibility = Utils.GetVisibilityFromBool(true);
                this.button6.Visibility = Utils.GetVisibilityFromBool(true);
                this.button7.Visibility = Utils.GetVisibilityFromBool(true);

                // The query runs on the connection passed in by Mettreajour. This method neither
                // opens nor closes that connection.
                SqlCeCommand controle = new SqlCeCommand("SELECT * FROM DYN_prolongement_staff WHERE id_equipe=@id_equipe", connev);
                controle.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                // If the team has no row in DYN_prolongement_staff, the loop body never runs and
                // all seven buttons stay enabled.
                IDataReader readerc = controle.ExecuteReader();
                while (readerc.Read())
                {
                    // The button-to-role pairing follows the XAML Tags: button1 = scout3, button2
                    // = scout2, button3 = scout1, button4 = preparateur, button5 = medecin,
                    // button6 = kine, button7 = entraineur.
                    if (Convert.ToInt32(readerc["preparateur_physique"]) == 1)
                    {
                        this.button4.IsEnabled = false;
                    }
                    // Only the exact value 1 disables a button. A 0, or any other number, leaves
                    // it enabled.
                    if (Convert.ToInt32(readerc["kine"]) == 1)
                    {
                        this.button6.IsEnabled = false;
                    }
                    if (Convert.ToInt32(readerc["medecin"]) == 1)
                    {
                        this.button5.IsEnabled = false;
                    }
                    if (Convert.ToInt32(readerc["entraineur_adjoint"]) == 1)
                    {
                        this.button7.IsEnabled = false;
                    }
                    if (Convert.ToInt32(readerc["scout1"]) == 1)
                    {
                        this.button3.IsEnabled = false;
                    }
                    if (Convert.ToInt32(readerc["scout2"]) == 1)
                    {
                        this.button2.IsEnabled = false;
                    }
                    if (Convert.ToInt32(readerc["scout3"]) == 1)
                    {
                        this.button1.IsEnabled = false;
                    }

                }
                // The reader is disposed before returning, and the shared connection is left open
                // for the caller's staff query.
                readerc.Dispose();
                readerc = null;

            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

        }

        /// <summary>
        /// Shared click handler for all seven extension buttons. The button Tag (1 to 7) selects
        /// the role column to flag in DYN_prolongement_staff.
        /// </summary>
        private void button5_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The cast assumes the sender is a Button. Any other sender throws here, and the
                // exception is logged.
                Button bou = (Button)sender;
                // pso indexes Correspondance, so the button's Tag decides which column is flagged,
                // not its name.
                int pso = Convert.ToInt32(bou.Tag);
                // A fresh connection is opened for each click, separate from the one Mettreajour
                // uses.
                SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conne.Open();

                // The column name comes from Correspondance, so the Tag must stay within 1 to 7 or
                // the lookup throws before any SQL runs.
                SqlCeCommand up = new SqlCeCommand("UPDATE DYN_prolongement_staff SET " + Correspondance[pso] + "=1 WHERE id_equipe=@id_equipe", conne);
                up.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                // If the team has no DYN_prolongement_staff row, the UPDATE matches nothing and no
                // flag is stored, yet the button is still disabled and hidden below.
                up.ExecuteNonQuery();
                up.Dispose();
                up = null;

                conne.Close();

                // The button is both disabled and hidden, so the same role cannot be extended
                // twice during this visit. ActiverProlonger keeps it disabled on later visits.
                bou.IsEnabled = false;
                // Hiding the button also removes it from view until the next refresh, when
                // ActiverProlonger shows it again in its disabled state.
                bou.Visibility = Utils.GetVisibilityFromBool(false);
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// The signing fee is 8000 per level: the level 1 to 5 from combo index 0 to 4 gives a fee
        /// from 8000 to 40000. This must match the amount debited in button_valider_MouseDown.
        /// </summary>
        private void comboBox_r_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The guard skips the -1 index reported when nothing is selected, as happens after
                // Items.Clear in a click handler.
                if (this.comboBox_r.SelectedIndex > -1)
                {
                    // Example: index 2 is level 3, for a fee of 24000.
                    int prime = (this.comboBox_r.SelectedIndex + 1) * 8000;
                    // Only the label text changes here. label_prime.Tag keeps the compensation set
                    // by the click handler.
                    this.label_prime.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_PRIX") + " :" + Utils.Pointf(Convert.ToInt32(Calculs.Devise(prime, 0))) + " " + Calculs.DeviseStrAbrev();
                }
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Closing the panel leaves every Tag as it was and writes nothing to the database; the
        /// next link click sets the Tags again.
        /// </summary>
        private void button_annuler_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.panel_offre.Visibility = Utils.GetVisibilityFromBool(false);
                this.Border1.Visibility = Utils.GetVisibilityFromBool(false);
            }
            catch (Exception ec)
            {
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Applies the offer. Firing pays the prorated compensation and clears the post. Hiring
        /// stores the chosen level with a prorated salary and charges the signing fee. The screen
        /// is then rebuilt.
        /// </summary>
        private void button_valider_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                int etat = Convert.ToInt32(this.panel_offre.Tag); // 0=A engager, 1=A virer
                // fonction is the role number 1 to 7 set by the last link click. It indexes both
                // correspondence arrays for the UPDATE.
                int fonction = Convert.ToInt32(this.button_valider.Tag);
                // The panel is closed before the database work, so it also closes if the update
                // fails.
                this.panel_offre.Visibility = Utils.GetVisibilityFromBool(false);
                this.Border1.Visibility = Utils.GetVisibilityFromBool(false);
                // This is the compensation computed when the panel was opened, in the base amount
                // before any currency conversion is applied for display.
                int prime = Convert.ToInt32(this.label_prime.Tag);

                try
                {

                    // This connection is separate from the one Mettreajour opens. It is passed to
                    // MiseAJourBudgetEquipe so the budget update uses it.
                    SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conne.Open();


                    if (etat == 1)
                    {

                        // Firing: the level and salary columns are set to 0, the budget is debited
                        // by the compensation, and a transaction of type 2 is recorded with a
                        // negative amount.
                        long budget = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false).Budget;
                        // Example: a budget of 500000 and a compensation of 27433 leave 472567.
                        budget = budget - prime;
                        // The column names are concatenated from the arrays, and only id_equipe is
                        // passed as a parameter.
                        SqlCeCommand insertion = new SqlCeCommand("UPDATE DYN_staff SET " + Correspondance[fonction] + "=0," + CorrespondanceSalaire[fonction] + "=0 WHERE id_equipe=@id_equipe", conne);
                        insertion.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                        insertion.ExecuteNonQuery();
                        insertion.Dispose();

                        //on met a jour le budget

                        Equipes_SVC.MiseAJourBudgetEquipe(Partie_Memoire.Equipe_id, budget, conne);
                        prime = -prime; // Debit
                        // The amount recorded is the negated compensation, for example -27433 for
                        // the level 1 doctor fired on 1 August.
                        Banque_SVC.addTransaction(Partie_Memoire.Equipe_id, 2, Partie_Memoire.DateActuelle, prime, 1, true);

                    }
                    else
                    {


                        // Hiring: combo index 0 to 4 maps to level 1 to 5, which is also the index
                        // into the price table.
                        int tag = this.comboBox_r.SelectedIndex + 1;
                        // loi receives the annual price of the chosen level for the role picked by
                        // fonction.
                        int loi = 0;
                        // Roles 4, 5 and 6 all read Prixscout, while each other role has its own
                        // table.
                        switch (fonction)
                        {
                            case 1:
                                // Example: a level 3 doctor gives loi = 100000.
                                loi = PrixMedecin[tag];
                                break;
                            case 2:
                                loi = Prixkine[tag];
                                break;
                            case 3:
                                loi = Prixentraineur[tag];
                                break;
                            case 4:
                                loi = Prixscout[tag];
                                break;
                            case 5:
                                loi = Prixscout[tag];
                                break;
                            case 6:
                                loi = Prixscout[tag];
                                break;
                            case 7:
                                loi = Prixpreparateur[tag];
                                break;
                        }
                        // The salary stored for a new hire is the annual price prorated to the
                        // next 1 July, using the same day count as the compensation shown in the
                        // offer panel. Example: a level 2 physio hired on 1 January stores 50000 /
                        // 365.25 * 181 ≈ 24778.
                        DateTime date = Partie_Memoire.DateActuelle;
                        if (date.Month >= 7)
                        {
                            DateTime? datefuture = new DateTime(date.Year + 1, 7, 1);
                            int jfuture = datefuture.Value.DayOfYear + (365 - date.DayOfYear);
                            double p3 = loi / 365.25;
                            // Example: a level 3 doctor hired on 1 August stores 100000 / 365.25 *
                            // 334 ≈ 91444.
                            prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                        }
                        else
                        {
                            DateTime? datefuture = new DateTime(date.Year, 7, 1);
                            int jfuture = datefuture.Value.DayOfYear - date.DayOfYear;
                            double p3 = loi / 365.25;
                            // This is the same before-July count used by the click handlers, so
                            // the stored salary matches their proration.
                            prime = Convert.ToInt32(Math.Round(p3 * jfuture, 0));
                        }

                        // Hiring debits only the signing fee of 8000 per level, not the salary.
                        // For example, level 4 costs 32000, which is recorded as a transaction of
                        // type 1.
                        long budget = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false).Budget;
                        // The signing fee depends only on the level, not the role: a level 2
                        // doctor and a level 2 scout both cost 16000.
                        budget = budget - (8000 * tag);
                        // The level and the salary are passed as parameters; only the column names
                        // come from the arrays.
                        SqlCeCommand insertion = new SqlCeCommand("UPDATE DYN_staff SET " + Correspondance[fonction] + "=@niveau, " + CorrespondanceSalaire[fonction] + "=@salaire WHERE id_equipe=@id_equipe", conne);
                        insertion.Parameters.AddWithValue("@niveau", tag);
                        // prime here is the prorated salary computed above. The compensation read
                        // from label_prime.Tag has already been overwritten in this branch.
                        insertion.Parameters.AddWithValue("@salaire", prime);
                        insertion.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                        insertion.ExecuteNonQuery();
                        insertion.Dispose();

                        //on met a jour le budget             

                        Equipes_SVC.MiseAJourBudgetEquipe(Partie_Memoire.Equipe_id, budget, conne);
                        // prime is reused a second time, now for the negative signing fee passed
                        // to the bank.
                        prime = -(8000 * tag);
                        // A hire is recorded as transaction type 1, with the fee as a negative
                        // amount, for example -32000 for level 4.
                        Banque_SVC.addTransaction(Partie_Memoire.Equipe_id, 1, Partie_Memoire.DateActuelle, prime, 1, true);
                    }

                    // The screen is rebuilt so the new level, the links and the remaining funds
                    // reflect the update.
                    Mettreajour();

                    // This connection closes only after Mettreajour has finished with its own.
                    conne.Close();
                    conne.Dispose();
                }
                catch (Exception ec)
                {
                    // A database failure is logged with this fixed label. The panel stays closed,
                    // because it was hidden before the try began.
                    Monitoring.Exception(ec, "staff > button_valider_mouseDown");
                }
            }
            catch (Exception ec)
            {
                // This catch handles failures while reading the Tags, before the panel is hidden.
                Monitoring.Exception(ec, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}

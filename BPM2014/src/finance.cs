/*
 * Builds a team's finance panel: a grid of bank lines and projected charges for the current month
 * or season, plus three charts. Each list view reloads the current budget and calls SetBudget,
 * which fills the bottom figures and seeds SommeDebut with the season's resources. The view then
 * adds rows, and the non-debited amounts move SommeDebut, before SetPrevisionfin shows the
 * projected end balance. AAfficher and Mensuel hold the chosen view and period, so the period
 * buttons redraw the current view through a switch. List views hand their open connection to both
 * helpers; the chart methods open their own.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using System.Data.SqlServerCe;


using WELVIVO;
using BPM2014_METIER;

using System.Windows.Controls.DataVisualization.Charting;

using Memoire;
using Partie = Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour finance.xaml
    /// </summary>
    public partial class finance : UserControl
    {
        /// <summary>
        /// This number selects the current view: 0 for all lines, 1 for expenses, 2 for income, 3
        /// for staff, 4 for players, 5 for other costs, 6 for the evolution chart, 7 for the
        /// payroll history and 8 for the revenue split. The period buttons read it to redraw the
        /// same view.
        /// </summary>
        int AAfficher;
        /// <summary>
        /// A value of 0 means the monthly period; any other value means the season. It starts at 0.
        /// </summary>
        int Mensuel;

        /// <summary>
        /// The team loaded once by the constructor. It stays null when no team is selected. Its
        /// Sexe chooses the feminine wording and the player-salary view takes its Budget as the
        /// current budget. It is never reloaded, so later changes to the team in the database do
        /// not reach these two uses.
        /// </summary>
        BPM2014_METIER.Equipes.Equipe _me=null;

        /// <summary>
        /// This is the running projected balance, in the base unit, reset and refilled by every
        /// list view.
        /// </summary>
        long SommeDebut;
        /// <summary>
        /// The team's current budget in the base unit. Each list view loads it before calling
        /// SetBudget, which writes it to the top figure and colours it green for zero or more and
        /// red below zero. It passes through Calculs.Devise only when displayed.
        /// </summary>
        long BudgetAc;

        /// <summary>
        /// "_1" is appended to some resource keys to pick the feminine wording when the team's Sexe
        /// is 1.
        /// </summary>
        string femme = "";

        /// <summary>
        /// collection des finances
        /// </summary>
        public ObservableCollection<ListeFinance> _Data { get; set; }

        /// <summary>
        /// The constructor labels the controls and opens the first view only when a team is
        /// selected. With an Equipe_id of zero or less it hides the main grid and runs no query, so
        /// _me stays null and AAfficher and Mensuel keep 0.
        /// </summary>
        public finance()
        {
            // InitializeComponent creates the named controls from the XAML, so it must run before
            // any line below touches a button, the grid or a text block.
            InitializeComponent();

            // When no team is selected, the whole panel is hidden and no data is loaded.
            if (Partie.Partie_Memoire.Equipe_id > 0)
            {
                // The team is looked up by the id held in the game state. _me is read here for
                // Sexe and later for Budget in the player view.
                _me = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(Partie.Partie_Memoire.Equipe_id, false);

                // With Sexe equal to 1, a key such as FINANCE_S_J becomes FINANCE_S_J_1 and
                // FINANCE_3 becomes FINANCE_3_1. Any other value keeps the plain keys, since femme
                // starts empty.
                if (_me.Sexe == 1) femme = "_1";

                #region design
                // Each caption comes from a resource key through
                // ressource_design.InitialiserBouton. These four list buttons are other costs,
                // expenses, income and all, which open views 5, 1, 2 and 0 of AAfficher.
                ressource_design.InitialiserBouton(this.button_autre, Langue.GetStringFromResources("FINANCE_AUTRE"));
                ressource_design.InitialiserBouton(this.button_depense, Langue.GetStringFromResources("FINANCE_ACHAT"));
                ressource_design.InitialiserBouton(this.button_recette, Langue.GetStringFromResources("FINANCE_RECETTE"));
                ressource_design.InitialiserBouton(this.button_tout, Langue.GetStringFromResources("FINANCE_TOUT"));

                // The staff and player salary buttons open views 3 and 4. Only the player button's
                // caption takes the feminine suffix.
                ressource_design.InitialiserBouton(this.button_ss, Langue.GetStringFromResources("FINANCE_S_S"));
                ressource_design.InitialiserBouton(this.button_salaire, Langue.GetStringFromResources("FINANCE_S_J" + femme));

                // The three chart buttons open views 6, 7 and 8: the budget evolution, the payroll
                // history and the revenue split.
                ressource_design.InitialiserBouton(this.button_evol, Langue.GetStringFromResources("FINANCE_EVOL"));
                ressource_design.InitialiserBouton(this.button_e_ms, Langue.GetStringFromResources("FINANCE_E_MS"));
                ressource_design.InitialiserBouton(this.button_repartition, Langue.GetStringFromResources("FINANCE_REPARTITION"));

                // This marks the "all" button; the other buttons get no tag.
                this.button_tout.Tag = 1;

                // The period buttons set Mensuel to 0 or 1 and then redraw whichever view
                // AAfficher holds.
                ressource_design.InitialiserBouton(this.button_mensuel, Langue.GetStringFromResources("FINANCE_MENSUEL"));
                ressource_design.InitialiserBouton(this.button_annuel, Langue.GetStringFromResources("FINANCE_ANNUEL"));

                // The grid is styled through the shared ressource_design helper before any
                // collection is bound to it.
                ressource_design.InitialiserDataGrid(this.dataGrid1);

                // These three headings are set once from resource keys, and no other method in
                // this control changes them.
                this.textBlock3.Text = Langue.GetStringFromResources("FINANCE_STAT");
                this.textBlock2.Text = Langue.GetStringFromResources("FINANCE_AUT");
                this.textBlock1.Text = Langue.GetStringFromResources("FINANCE_DET");

                // The legend starts empty. The first list view fills it when it calls
                // SetPrevisionfin, and that happens right below through Tout_Afficher.
                this.textBlock_legende.Text = "";

                ressource_design.InitialiserBouton(this.button_salaire, Langue.GetStringFromResources("FINANCE_S_J" + femme));
                #endregion

                // The control opens on the full monthly list, because AAfficher and Mensuel both
                // start at 0.
                Tout_Afficher();
            }
            else
            {
                // Only the main grid is hidden. No query runs and no view method is called.
                this.grid_principal.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Shows the grid and its legend and hides the three charts, which share the same cell.
        /// </summary>
        private void AfficherDataGrid()
        {
            // The visibility values come from Utils.GetVisibilityFromBool, with true for the grid
            // and its legend, because the legend text written by SetPrevisionfin belongs to the
            // list views.
            this.dataGrid1.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
            this.textBlock_legende.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);

            // Hiding all three charts here lets each list view leave any chart view with this
            // single call, whichever chart was open before.
            this.grid_camembert.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.graphique_annuel.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.graphique_mensuel.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
        }

        /// <summary>
        /// Builds the full list. The period's bank lines come first, then seven computed forecast
        /// rows: training centre, player payroll, management, transfers, potential, the flat levy
        /// and staff. The seven computed rows are added in both periods and are always subtracted
        /// from SommeDebut. Bank rows count toward SommeDebut only when they are not yet debited.
        /// </summary>
        private void Tout_Afficher()
        {
            // AAfficher is set here and not in a button handler, so both the constructor's first
            // call and the all button record view 0.
            AfficherDataGrid();
            AAfficher = 0;           

            int Mois = (int)Partie.Partie_Memoire.DateActuelle.Month;
            int Annee = (int)Partie.Partie_Memoire.DateActuelle.Year;

            try
            {
                // The connection stays open for the whole method and is passed to SetBudget and
                // SetPrevisionfin, which run their own commands on it.
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();
                
                // récupération du budget actuel
                IDbCommand commandb = new SqlCeCommand("SELECT budget FROM DYN_equipe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                // The team's current budget from DYN_equipe. When no row matches, ExecuteScalar
                // returns null and Convert.ToInt64 turns it into 0.
                BudgetAc = Convert.ToInt64(commandb.ExecuteScalar());

                SommeDebut = 0;

                //On affiche le budget et la valeur des prévisions à la fin
                SetBudget(connev);

                // The grid source is removed before _Data is replaced, so the grid never shows a
                // list being refilled.
                this.dataGrid1.ItemsSource = null;
                // The control becomes its own DataContext, so bindings inside it resolve against
                // this instance.
                this.DataContext = this;
                this._Data = new ObservableCollection<ListeFinance>();

                IDbCommand commandcount;
                // Monthly mode selects only the bank lines whose mois and annee equal the current
                // date. For a date in March 2016 the filter is mois=3 and annee=2016.
                if (Mensuel == 0)
                {
                    commandcount = new SqlCeCommand("SELECT * FROM DYN_banque WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id + " AND mois=" + Partie.Partie_Memoire.DateActuelle.Month + " AND annee=" + Partie.Partie_Memoire.DateActuelle.Year, connev);
                }
                else
                {
                    // Debut is the season's starting year and Fin the following one. Both are
                    // whole years put straight into the SQL text.
                    int Debut = 0;

                    // The season runs from July to June and is named after the year it starts. For
                    // example, a date in March 2016 belongs to season 2015, and a date in
                    // September 2016 belongs to season 2016.
                    if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//2015 saison 15/16
                    {
                        Debut = Partie.Partie_Memoire.DateActuelle.Year;
                    }
                    else
                    {
                        Debut = Partie.Partie_Memoire.DateActuelle.Year - 1;
                    }

                    int Fin = Debut + 1;
                    // The season spans two calendar years: July to December are read with annee =
                    // Debut, and January to June with annee = Fin. For season 2015, that means
                    // Jul–Dec 2015 plus Jan–Jun 2016.
                    commandcount = new SqlCeCommand("SELECT * FROM DYN_banque WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id +
                                                                    " AND ( " +
                                                                    "( (mois=1 OR mois=2 OR mois=3 OR mois=4 OR mois=5 OR mois=6) AND annee="
                                                                    + Fin + ") OR ( " +
                                                                    "(mois=7 OR mois=8 OR mois=9 OR mois=10 OR mois=11 OR mois=12) AND annee="
                                                                    + Debut + "))", connev);

                }

                // The reader is read to the end and disposed before the next command runs on the
                // same connection.
                IDataReader readerin = commandcount.ExecuteReader();

                int count = 0;

                // Each bank row becomes one grid row, in the order the query returns them, with no
                // sorting.
                while (readerin.Read())
                {
                    string ChaineFait = "";
                    // A fait value of 1 marks a bank line as already debited. Any other value is
                    // shown as a forecast.
                    if (Convert.ToInt32(readerin["fait"]) == 1)
                        ChaineFait = Langue.GetStringFromResources("FINANCE_DEBITTE_ABREV");
                    else
                        ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");

                    // The label key is built from the row's numeric type, so type 5 gives
                    // FINANCE_5. That is the same key as the computed training-centre row below,
                    // so such a bank row shares its wording. The debited or forecast abbreviation
                    // follows after a space.
                    string Chaine = Langue.GetStringFromResources("FINANCE_" + Convert.ToInt32(readerin["type"])) + " " + ChaineFait;

                    long Valeur;
                    // prix keeps its sign: negative for money going out and zero or more for money
                    // coming in. The colour and the expense and income filters of the other views
                    // rely on this.
                    Valeur = Convert.ToInt64(readerin["prix"]);

                    // Only lines with fait = 0 (not yet debited) add to the projection, since
                    // debited amounts are assumed to be already included in the starting figure.
                    if (Convert.ToInt32(readerin["fait"]) == 0)
                    {
                        SommeDebut += Valeur;
                    }

                    Color Coul = new Color();
                    // Amounts of zero or more are shown in green, and negative amounts in orange.
                    if (Valeur >= 0)
                        Coul = Color.FromArgb(255, 108, 181, 144);
                    else
                        Coul = Color.FromArgb(255, 229, 122, 64);
                    // The amount is stored in the base unit and converted to the display currency
                    // only when the row is built; SommeDebut stays in the base unit.
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                }
                // The bank reader is released here, before the computed rows run their own
                // commands on this connection.
                readerin.Dispose();

                // In monthly mode, yearly charges are divided by 12. In season mode, they are
                // shown at their full yearly value, and monthly salaries are multiplied by 12.
                if (Mensuel == 0)
                {
                    // The training-centre amount is treated as a yearly figure: this monthly
                    // branch divides it by 12 and the season branch uses it whole. When no row
                    // exists, ExecuteScalar gives null, which becomes 0 and still produces a row
                    // of 0.
                    IDbCommand commandcf = new SqlCeCommand("SELECT argent FROM DYN_centre_formation WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);

                    // argent is read through Convert.ToInt64 here, so any value in the Int64 range
                    // is accepted before the division.
                    Int64 Valcf = Convert.ToInt64(commandcf.ExecuteScalar());
                    // Valcf / 12 is an integer division done before the cast, so the remainder is
                    // dropped and Math.Round has nothing to round. For example, 100000 gives 8333.
                    double Valcfdouble = (double)(Valcf / 12);
                    Valcfdouble = Math.Round(Valcfdouble, 0);

                    // Every computed row carries the forecast abbreviation. Each one is added to
                    // SommeDebut without the fait check that the bank rows go through.
                    string ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");

                    string Chaine = Langue.GetStringFromResources("FINANCE_5") + " " + ChaineFait;
                    // Charges are read as positive amounts and negated. A stored 24,000 thus
                    // becomes a row of -2,000 in monthly mode and is drawn in orange like any
                    // other outgoing row.
                    Int64 Valeur = -Convert.ToInt64(Valcfdouble);
                    SommeDebut += Valeur;

                    Color Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    Int64 Somme = 0;

                    // The payroll line is shown as 0 when the team has no players, without asking
                    // for the salary total.
                    if (BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(Partie.Partie_Memoire.Equipe_id, false).Listej.Count > 0)
                    {
                        // The salary total is treated as a monthly figure: it is used as it is
                        // here and multiplied by 12 in the season branch.
                        Somme = BPM2014.SVC.Equipes.Equipes_SVC.RechercherSalaireParEquipe(Partie.Partie_Memoire.Equipe_id, true);
                    }
                    
                    // The payroll label uses FINANCE_3 or FINANCE_3_1, depending on femme. A bank
                    // row of type 3 therefore shares its wording when femme is empty.
                    Chaine = Langue.GetStringFromResources("FINANCE_3" + femme) + " " + ChaineFait;

                    Valeur = -Somme;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    // This is the same July-to-June rule as the bank query. A date in June 2016
                    // gives season key 2015, and July 2016 gives 2016.
                    int aBudget = 0;
                    if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//2015 saison 15/16
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year;
                    }
                    else
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year - 1;
                    }

                    // Each DYN_budget row holds a team's four resource columns for one season. The
                    // management, transfer and potential charges below are fixed shares of their
                    // total.
                    commandb = new SqlCeCommand("SELECT * FROM DYN_budget WHERE saison=" + aBudget + " AND id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    IDataReader readerb = commandb.ExecuteReader();
                    Int64 TotalRessource = 0;
                    // When several budget rows exist for the season, only the last one read
                    // counts. With none, TotalRessource stays 0, which makes the management,
                    // transfer and potential rows all 0.
                    while (readerb.Read())
                    {
                        TotalRessource = Convert.ToInt64(readerb["sponsoring"])
                             + Convert.ToInt64(readerb["sponsoring_collectivite"])
                             + Convert.ToInt64(readerb["subventions"])
                             + Convert.ToInt64(readerb["droits_tv"]);
                    }
                    readerb.Dispose();

                    // The management charge is 5% of the season's resources, spread over 12
                    // months. For example, 1,200,000 gives 60,000 a year, which is 5,000 a month.
                    double PrixchrJ = 0.05 * TotalRessource;
                    PrixchrJ /= 12;
                    // Math.Round without a mode rounds half to even, so a share that lands on
                    // exactly .5 goes to the even neighbour. For example, 2,500.5 becomes 2,500.
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    // Together, the three shares take 61% of a season's resources. Monthly,
                    // 1,000,000 gives 4,167 for management, 14,167 for transfers and 32,500 for
                    // potential, which is 50,834 in all.
                    Int64 PrixChManagement = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_6") + " " + ChaineFait;
                    Valeur = -PrixChManagement;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    // The transfer charge is 17% of resources. For example, 1,200,000 gives
                    // 204,000 a year, which is 17,000 a month.
                    PrixchrJ = 0.17 * TotalRessource;
                    PrixchrJ /= 12;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChTransfert = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_7") + " " + ChaineFait;
                    Valeur = -PrixChTransfert;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    // The potential charge is 39% of resources. For example, 1,200,000 gives
                    // 468,000 a year, which is 39,000 a month.
                    PrixchrJ = 0.39 * TotalRessource;
                    PrixchrJ /= 12;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChPotentiel = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_9") + " " + ChaineFait;
                    Valeur = -PrixChPotentiel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    // This counts the team's European cup qualification rows. Only the count is
                    // used, never the content of the rows.
                    IDbCommand commandcge = new SqlCeCommand("SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    int QualifieCoupe = Convert.ToInt32(commandcge.ExecuteScalar());
                    // The flat levy is 100000 a year, or 200000 when the team has exactly one
                    // European cup qualification row. Any other count keeps the lower amount.
                    int valprel = 100000;
                    if (QualifieCoupe == 1)
                        valprel = 200000;

                    // valprel / 12 is an integer division, so 100000 becomes 8333 and 200000
                    // becomes 16666 before rounding.
                    double PrixprelJ = valprel / 12;
                    PrixprelJ = Math.Round(PrixprelJ, 0);
                    // The rounded levy is converted to Int64 and negated below, so the row reads
                    // -8,333 or -16,666 whatever the bank lines of the month are.
                    Int64 PrixPrel = Convert.ToInt64(PrixprelJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_8") + " " + ChaineFait;
                    Valeur = -PrixPrel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;


                    // Staff salaries come from DYN_staff, with one column per post. Here all seven
                    // posts are summed into a single row, while the staff view lists them one by
                    // one.
                    IDbCommand commandcs = new SqlCeCommand("SELECT * FROM DYN_staff WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    IDataReader readerin1 = commandcs.ExecuteReader();
                    // As with the budget, when several staff rows exist only the last row's sum is
                    // kept.
                    double chstaff = 0;
                    while (readerin1.Read())
                    {
                        // Each column goes through Convert.ToInt32, so a NULL value throws and the
                        // whole view ends in the catch, which logs it.
                        chstaff = Convert.ToInt32(readerin1["s_medecin"]) +
                            Convert.ToInt32(readerin1["s_preparateur"]) +
                            Convert.ToInt32(readerin1["s_entraineur"]) +
                            Convert.ToInt32(readerin1["s_kine"]) +
                            Convert.ToInt32(readerin1["s_scout1"]) +
                            Convert.ToInt32(readerin1["s_scout2"]) +
                            Convert.ToInt32(readerin1["s_scout3"]);
                    }
                    readerin1.Dispose();

                    // The staff salaries summed here are divided by 12 for the monthly view. For
                    // example, 120,000 gives 10,000.
                    chstaff /= 12;
                    chstaff = Math.Round(chstaff, 0);

                    // The rounded monthly staff figure becomes a whole Int64 before it is negated.
                    Int64 PrixStaff = Convert.ToInt64(chstaff);

                    Chaine = Langue.GetStringFromResources("FINANCE_4") + " " + ChaineFait;
                    Valeur = -PrixStaff;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                
                }//annuel fin
                else
                {
                    // This season branch adds the seven rows in the same order as the monthly
                    // branch, so switching period changes the amounts but not the order of the
                    // labels.
                    IDbCommand commandcf = new SqlCeCommand("SELECT argent FROM DYN_centre_formation WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);

                    // In the season view the training-centre amount is used as it is, with no
                    // division.
                    long frs = (Convert.ToInt32(commandcf.ExecuteScalar()));
                    // Rounding a value that came from a whole number leaves it unchanged, so the
                    // row equals the stored amount, negated.
                    double Valcfdouble = Math.Round(Convert.ToDouble(frs), 0);

                    string ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");

                    string Chaine = Langue.GetStringFromResources("FINANCE_5") + " " + ChaineFait;
                    // For example, a stored 100,000 gives a row of -100,000 and lowers SommeDebut
                    // by the same amount.
                    Int64 Valeur = -Convert.ToInt64(Valcfdouble);
                    SommeDebut += Valeur;

                    Color Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    long Somme = 0;
                    // The team is fetched again only to test whether it has players. An empty
                    // Listej keeps Somme at 0, so the row still appears with 0.
                    if (BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(Partie.Partie_Memoire.Equipe_id, false).Listej.Count > 0)
                    {
                        // Monthly payroll is multiplied by 12 to give a season figure. For
                        // example, 50,000 a month gives 600,000.
                        Somme = 12 * BPM2014.SVC.Equipes.Equipes_SVC.RechercherSalaireParEquipe(Partie.Partie_Memoire.Equipe_id, true);
                    }

                    Chaine = Langue.GetStringFromResources("FINANCE_3" + femme) + " " + ChaineFait;

                    Valeur = -Somme;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    // The season key follows the July rule again. A date in October 2015 gives
                    // 2015.
                    int aBudget = 0;
                    if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//2015 saison 15/16
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year;
                    }
                    else
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year - 1;
                    }

                    commandb = new SqlCeCommand("SELECT * FROM DYN_budget WHERE saison=" + aBudget + " AND id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    IDataReader readerb = commandb.ExecuteReader();

                    Int64 TotalRessource = 0;
                    while (readerb.Read())
                    {
                        TotalRessource = Convert.ToInt64(readerb["sponsoring"]) 
                            + Convert.ToInt64(readerb["sponsoring_collectivite"]) 
                            + Convert.ToInt64(readerb["subventions"])
                            + Convert.ToInt64(readerb["droits_tv"]);
                    }
                    readerb.Dispose();

                    // Over a season there is no division. With 2,000,000 of resources the three
                    // rows are -100,000, -340,000 and -780,000, which removes 1,220,000 from
                    // SommeDebut.
                    double PrixchrJ = 0.05 * TotalRessource;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChManagement = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_6") + " " + ChaineFait;
                    Valeur = -PrixChManagement;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    PrixchrJ = 0.17 * TotalRessource;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChTransfert = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_7") + " " + ChaineFait;
                    Valeur = -PrixChTransfert;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    PrixchrJ = 0.39 * TotalRessource;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChPotentiel = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_9") + " " + ChaineFait;
                    Valeur = -PrixChPotentiel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    // The same qualification rule applies as in the monthly branch: exactly one
                    // row doubles the levy.
                    IDbCommand commandcge = new SqlCeCommand("SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    int QualifieCoupe = Convert.ToInt32(commandcge.ExecuteScalar());
                    int valprel = 100000;
                    if (QualifieCoupe == 1)
                        valprel = 200000;
                    // In the season view the levy is the full 100000 or 200000, with no division.
                    double PrixprelJ = valprel;
                    PrixprelJ = Math.Round(PrixprelJ, 0);                    
                    Int64 PrixPrel = Convert.ToInt64(PrixprelJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_8") + " " + ChaineFait;
                    Valeur = -PrixPrel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;


                    IDbCommand commandcs = new SqlCeCommand("SELECT * FROM DYN_staff WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    IDataReader readerin1 = commandcs.ExecuteReader();
                    // Here the staff sum stays a whole number with no division, so 120,000 of
                    // salaries gives a row of -120,000.
                    Int64 chstaff = 0;
                    while (readerin1.Read())
                    {
                        chstaff = (Convert.ToInt32(readerin1["s_medecin"]) +
                            Convert.ToInt32(readerin1["s_preparateur"]) +
                            Convert.ToInt32(readerin1["s_entraineur"]) +
                            Convert.ToInt32(readerin1["s_kine"]) +
                            Convert.ToInt32(readerin1["s_scout1"]) +
                            Convert.ToInt32(readerin1["s_scout2"]) +
                            Convert.ToInt32(readerin1["s_scout3"]));
                    }
                    readerin1.Dispose();

                    Int64 PrixStaff = Convert.ToInt64(chstaff);

                    Chaine = Langue.GetStringFromResources("FINANCE_4") + " " + ChaineFait;
                    Valeur = -PrixStaff;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                }//mensuel
                // By this point SommeDebut holds the season's resources, plus every non-debited
                // bank line, minus the seven computed charges. For example, resources of
                // 1,000,000, one forecast line of -20,000 and charges totalling 90,000 give
                // 890,000.
                SetPrevisionfin(connev);

                // The connection is closed before the grid is bound, since no query runs after
                // this point.
                connev.Close();
                connev.Dispose();

                // When no line was added, a single "none" row with amount 0 keeps the grid from
                // being empty.
                if (_Data.Count == 0)
                {
                    // The placeholder has amount 0 and a white brush. It never touches SommeDebut,
                    // so the projected balance already written stays as it is.
                    _Data.Add(new ListeFinance(0, Langue.GetStringFromResources("FINANCE_AUCUNE"), Transverse.Helper.Utils.BrushFromColor(Colors.White)));
                }

                // The new collection is bound last, so the grid stays empty during the queries and
                // then shows the whole list at once.
                this.dataGrid1.ItemsSource = _Data;

            }
            catch (Exception e)
            {
                // Any failure is logged and the method returns. Because ItemsSource was cleared
                // earlier, a failure after that point leaves the grid empty, while the bottom
                // figures keep whatever was written before the error.
                Transverse.Helper.Monitoring.Exception("Pb afficher tout finances", e);
            }

        }

        /// <summary>
        /// Builds the expenses list: bank lines with a negative prix, then the same seven computed
        /// charges as the full list. Bank rows move SommeDebut only when they are not yet debited,
        /// and the computed rows always lower it.
        /// </summary>
        private void Afficher_Depenses()
        {
            // The grid is shown and every chart hidden before any query runs.
            AfficherDataGrid();

            int Mois = (int)Partie.Partie_Memoire.DateActuelle.Month;
            int Annee = (int)Partie.Partie_Memoire.DateActuelle.Year;

            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                // récupération du budget actuel
                IDbCommand commandb = new SqlCeCommand("SELECT budget FROM DYN_equipe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                // The current budget is reloaded on each call, so the top figure follows the
                // database and not _me.
                BudgetAc = Convert.ToInt64(commandb.ExecuteScalar());
                SommeDebut = 0;

                //On affiche le budget et la valeur des prévisions à la fin
                SetBudget(connev);

                this.dataGrid1.ItemsSource = null;
                this.DataContext = this;
                this._Data = new ObservableCollection<ListeFinance>();


                IDbCommand commandcount;
                // Monthly mode keeps only the current month and year, on top of the
                // negative-amount filter.
                if (Mensuel == 0)
                {
                    // The prix < 0 filter keeps only outgoing lines, so recorded income never
                    // shows in the expenses view.
                    commandcount = new SqlCeCommand("SELECT * FROM DYN_banque WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id + " AND prix<0 AND mois=" + Partie.Partie_Memoire.DateActuelle.Month + " AND annee=" + Partie.Partie_Memoire.DateActuelle.Year, connev);
                }
                else
                {
                    int Debut = 0;

                    // The season starts in July. A date in May 2016 gives Debut 2015 and Fin 2016.
                    if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//2015 saison 15/16
                    {
                        Debut = Partie.Partie_Memoire.DateActuelle.Year;
                    }
                    else
                    {
                        Debut = Partie.Partie_Memoire.DateActuelle.Year - 1;
                    }

                    int Fin = Debut + 1;
                    // The season version puts the prix<0 filter in front of the two half-year
                    // conditions. For season 2015 it returns the negative lines of July to
                    // December 2015 and of January to June 2016.
                    commandcount = new SqlCeCommand("SELECT * FROM DYN_banque WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id +
                                                                " AND prix<0 AND ( " +
                                                                "( (mois=1 OR mois=2 OR mois=3 OR mois=4 OR mois=5 OR mois=6) AND annee="
                                                                + Fin + ") OR ( " +
                                                                "(mois=7 OR mois=8 OR mois=9 OR mois=10 OR mois=11 OR mois=12) AND annee="
                                                                + Debut + "))", connev);

                }
                IDataReader readerin = commandcount.ExecuteReader();

                int count = 0;

                // The query returns only negative amounts, so every bank row here takes the orange
                // colour.
                while (readerin.Read())
                {
                    string ChaineFait = "";
                    if (Convert.ToInt32(readerin["fait"]) == 1)
                        ChaineFait = Langue.GetStringFromResources("FINANCE_DEBITTE_ABREV");
                    else
                        ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");

                    string Chaine = Langue.GetStringFromResources("FINANCE_" + Convert.ToInt32(readerin["type"])) + " " + ChaineFait;

                    long Valeur;
                    Valeur = Convert.ToInt64(readerin["prix"]);

                    // A forecast expense of -5,000 lowers SommeDebut by 5,000, while a debited one
                    // leaves it unchanged.
                    if (Convert.ToInt32(readerin["fait"]) == 0)
                    {
                        SommeDebut += Valeur;
                    }

                    Color Coul = new Color();
                    if (Valeur >= 0)
                        Coul = Color.FromArgb(255, 108, 181, 144);
                    else
                        Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                }
                readerin.Dispose();


                // The monthly charges are computed the same way as in the full list, so both views
                // show the same seven computed amounts for the same date.
                if (Mensuel == 0)
                {
                    IDbCommand commandcf = new SqlCeCommand("SELECT argent FROM DYN_centre_formation WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);

                    Int64 Valcf = Convert.ToInt64(commandcf.ExecuteScalar());
                    // For example, 50,000 of training-centre money gives 4,166, because the
                    // fraction is dropped before the cast to double.
                    double Valcfdouble = (double)(Valcf / 12);
                    Valcfdouble = Math.Round(Valcfdouble, 0);

                    string ChaineFait = "";
                    ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");

                    string Chaine = Langue.GetStringFromResources("FINANCE_5") + " " + ChaineFait;
                    // The value goes through Convert.ToInt32, so an amount beyond the Int32 range
                    // throws an exception and ends up in the catch.
                    Int64 Valeur = -Convert.ToInt32(Valcfdouble);
                    SommeDebut += Valeur;

                    Color Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    #region 05(2016) calcul du salaire cumulé
                    // Unlike the full view, payroll here is requested even when the team has no
                    // players.
                    Int64 Somme = BPM2014.SVC.Equipes.Equipes_SVC.RechercherSalaireParEquipe(Partie.Partie_Memoire.Equipe_id, true);

                    // The label key takes the feminine suffix when femme is set, exactly as in the
                    // full list.
                    Chaine = Langue.GetStringFromResources("FINANCE_3" + femme) + " " + ChaineFait;
                    Valeur = -Somme;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                    #endregion

                    #region 07(2016)prix management
                    //management
                    int aBudget = 0;
                    // This July rule decides which DYN_budget row supplies the resources. March
                    // 2016 reads season 2015.
                    if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//2015 saison 15/16
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year;
                    }
                    else
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year - 1;
                    }

                    // The budget query reuses the commandb variable that first read the current
                    // budget.
                    commandb = new SqlCeCommand("SELECT * FROM DYN_budget WHERE saison=" + aBudget + " AND id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);

                    IDataReader readerb = commandb.ExecuteReader();
                    Int64 TotalRessource = 0;
                    while (readerb.Read())
                    {
                        TotalRessource = Convert.ToInt64(readerb["sponsoring"])
                            + Convert.ToInt64(readerb["sponsoring_collectivite"])
                            + Convert.ToInt64(readerb["subventions"])
                            + Convert.ToInt64(readerb["droits_tv"]);
                    }
                    readerb.Dispose();

                    // For 600,000 of resources the monthly rows are -2,500, -8,500 and -19,500.
                    // These are 30,000, 102,000 and 234,000, each divided by 12.
                    double PrixchrJ = 0.05 * TotalRessource;
                    PrixchrJ /= 12;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChManagement = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_6") + " " + ChaineFait;
                    Valeur = -PrixChManagement;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    PrixchrJ = 0.17 * TotalRessource;
                    PrixchrJ /= 12;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChTransfert = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_7") + " " + ChaineFait;
                    Valeur = -PrixChTransfert;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    PrixchrJ = 0.39 * TotalRessource;
                    PrixchrJ /= 12;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChPotentiel = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_9") + " " + ChaineFait;
                    Valeur = -PrixChPotentiel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    // The count of qualification rows decides the levy: exactly one doubles it.
                    IDbCommand commandcge = new SqlCeCommand("SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    int QualifieCoupe = Convert.ToInt32(commandcge.ExecuteScalar());
                    int valprel = 100000;
                    if (QualifieCoupe == 1)
                        valprel = 200000;
                    // valprel / 12 is computed on ints before it is stored in the double, so
                    // 200,000 gives 16,666 and not 16,666.67.
                    double PrixprelJ = valprel / 12;
                    PrixprelJ = Math.Round(PrixprelJ, 0);
                    // The rounded levy goes through Convert.ToInt32 and is widened to Int64. Both
                    // 8,333 and 16,666 fit.
                    Int64 PrixPrel = Convert.ToInt32(PrixprelJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_8") + " " + ChaineFait;
                    Valeur = -PrixPrel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    // Staff salaries are summed into a single row here, while the staff view gives
                    // each post its own row.
                    IDbCommand commandcs = new SqlCeCommand("SELECT * FROM DYN_staff WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    IDataReader readerin1 = commandcs.ExecuteReader();
                    double chstaff = 0;
                    while (readerin1.Read())
                    {
                        chstaff = Convert.ToInt32(readerin1["s_medecin"]) +
                            Convert.ToInt32(readerin1["s_preparateur"]) +
                            Convert.ToInt32(readerin1["s_entraineur"]) +
                            Convert.ToInt32(readerin1["s_kine"]) +
                            Convert.ToInt32(readerin1["s_scout1"]) +
                            Convert.ToInt32(readerin1["s_scout2"]) +
                            Convert.ToInt32(readerin1["s_scout3"]);
                    }
                    readerin1.Dispose();

                    // Dividing the double keeps the fraction until Math.Round. For example,
                    // 100,000 becomes 8,333.33 and then 8,333.
                    chstaff /= 12;
                    chstaff = Math.Round(chstaff, 0);

                    Int64 PrixStaff = Convert.ToInt64(chstaff);

                    Chaine = Langue.GetStringFromResources("FINANCE_4") + " " + ChaineFait;
                    Valeur = -PrixStaff;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                    
                    #endregion
                }
                else
                {
                    // The season branch uses the training-centre money whole and, as in the full
                    // list, adds the seven rows in the monthly order.
                    IDbCommand commandcf = new SqlCeCommand("SELECT argent FROM DYN_centre_formation WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);

                    long Valcf = (Convert.ToInt64(commandcf.ExecuteScalar()));
                    double Valcfdouble = Math.Round(Convert.ToDouble(Valcf), 0);

                    string ChaineFait = "";
                    ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");

                    string Chaine = Langue.GetStringFromResources("FINANCE_5") + " " + ChaineFait;
                    Int64 Valeur = -Convert.ToInt32(Valcfdouble);
                    SommeDebut += Valeur;

                    Color Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    #region 05(2016) calcul du salaire cumulé
                    // The monthly total is multiplied by 12 with no player check. For example,
                    // 40,000 a month becomes 480,000.
                    long Somme = 12 * BPM2014.SVC.Equipes.Equipes_SVC.RechercherSalaireParEquipe(Partie.Partie_Memoire.Equipe_id, true);

                    Chaine = Langue.GetStringFromResources("FINANCE_3" + femme) + " " + ChaineFait;
                    Valeur = -Somme;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                    #endregion

                    #region 07(2016)prix management
                    //management
                    int aBudget = 0;
                    // The same July rule applies: August 2015 reads season 2015.
                    if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//saison 15/16
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year;
                    }
                    else
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year - 1;
                    }

                    commandb = new SqlCeCommand("SELECT * FROM DYN_budget WHERE saison=" + aBudget + " AND id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    IDataReader readerb = commandb.ExecuteReader();
                    Int64 TotalRessource = 0;
                    while (readerb.Read())
                    {
                        TotalRessource = Convert.ToInt64(readerb["sponsoring"])
                            + Convert.ToInt64(readerb["sponsoring_collectivite"])
                            + Convert.ToInt64(readerb["subventions"])
                            + Convert.ToInt64(readerb["droits_tv"]);
                    }
                    readerb.Dispose();

                    // For a full season there is no division. 600,000 of resources gives -30,000,
                    // -102,000 and -234,000.
                    double PrixchrJ = 0.05 * TotalRessource;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChManagement = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_6") + " " + ChaineFait;
                    Valeur = -PrixChManagement;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    PrixchrJ = 0.17 * TotalRessource;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChTransfert = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_7") + " " + ChaineFait;
                    Valeur = -PrixChTransfert;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    PrixchrJ = 0.39 * TotalRessource;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChPotentiel = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_9") + " " + ChaineFait;
                    Valeur = -PrixChPotentiel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    // The levy rule is the same: only a count of exactly one gives 200,000.
                    IDbCommand commandcge = new SqlCeCommand("SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    int QualifieCoupe = Convert.ToInt32(commandcge.ExecuteScalar());
                    int valprel = 100000;



                    if (QualifieCoupe == 1)
                        valprel = 200000;
                    // The levy is used whole, so the row is -100,000 or -200,000.
                    double PrixprelJ = valprel;
                    PrixprelJ = Math.Round(PrixprelJ, 0);
                    Int64 PrixPrel = Convert.ToInt64(PrixprelJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_8") + " " + ChaineFait;
                    Valeur = -PrixPrel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                    #endregion


                    // The staff total is summed from the last DYN_staff row read and used without
                    // division.
                    IDbCommand commandcs = new SqlCeCommand("SELECT * FROM DYN_staff WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    IDataReader readerin1 = commandcs.ExecuteReader();
                    long chstaff = 0;
                    while (readerin1.Read())
                    {
                        chstaff = (Convert.ToInt32(readerin1["s_medecin"]) +
                            Convert.ToInt32(readerin1["s_preparateur"]) +
                            Convert.ToInt32(readerin1["s_entraineur"]) +
                            Convert.ToInt32(readerin1["s_kine"]) +
                            Convert.ToInt32(readerin1["s_scout1"]) +
                            Convert.ToInt32(readerin1["s_scout2"]) +
                            Convert.ToInt32(readerin1["s_scout3"]));
                    }
                    readerin1.Dispose();

                    // A staff total of 90,000 gives a row of -90,000.
                    Int64 PrixStaff = Convert.ToInt64(chstaff);

                    Chaine = Langue.GetStringFromResources("FINANCE_4") + " " + ChaineFait;
                    Valeur = -PrixStaff;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                
                
                }//mensuel

                // The projected balance here is the season's resources, plus forecast expenses
                // (which are negative), minus the seven computed charges.
                SetPrevisionfin(connev);

                connev.Close();
                connev.Dispose();

                if (_Data.Count == 0)
                {
                    _Data.Add(new ListeFinance(0, Langue.GetStringFromResources("FINANCE_AUCUNE"), Transverse.Helper.Utils.BrushFromColor(Colors.White)));
                }

                // The grid is bound to the new collection only after the connection has been
                // closed.
                this.dataGrid1.ItemsSource = _Data;
            }
            catch (Exception e)
            {
                // Failures are logged with this view's name, and the grid keeps its cleared source
                // if the error came after the clearing.
                Transverse.Helper.Monitoring.Exception(e, "finance > AfficherDepenses");
            }
        }

        /// <summary>
        /// Builds the income list: only bank lines with a prix of zero or more. No computed charges
        /// are added, so the projected balance is the season's resources plus the income not yet
        /// received.
        /// </summary>
        private void Afficher_Recettes()
        {
            AfficherDataGrid();

            int Mois = (int)Partie.Partie_Memoire.DateActuelle.Month;
            int Annee = (int)Partie.Partie_Memoire.DateActuelle.Year;

            // Here the grid is cleared before the try, so even a failed connection leaves it
            // empty.
            this.dataGrid1.ItemsSource = null;
            this.DataContext = this;
            this._Data = new ObservableCollection<ListeFinance>();
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                //On réinitialise le solde
                SommeDebut = 0;

                // récupération du budget actuel
                IDbCommand commandb = new SqlCeCommand("SELECT budget FROM DYN_equipe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                // The current budget is read on every call, as in the other list views.
                BudgetAc = Convert.ToInt64(commandb.ExecuteScalar());

                //On affiche le budget et la valeur des prévisions à la fin
                SetBudget(connev);

                IDbCommand commandcount;
                // Monthly mode limits the income to the current month and year.
                if (Mensuel == 0)
                {
                    // The prix >= 0 filter keeps incoming lines, including those of zero.
                    commandcount = new SqlCeCommand("SELECT * FROM DYN_banque WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id + " AND prix>=0 AND mois=" + Partie.Partie_Memoire.DateActuelle.Month + " AND annee=" + Partie.Partie_Memoire.DateActuelle.Year, connev);
                }
                else
                {
                    int Debut = 0;

                    // A date in January 2016 belongs to season 2015.
                    if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//2015 saison 15/16
                    {
                        Debut = Partie.Partie_Memoire.DateActuelle.Year;
                    }
                    else
                    {
                        Debut = Partie.Partie_Memoire.DateActuelle.Year - 1;
                    }

                    int Fin = Debut + 1;
                    // For a date in November 2015 this selects season 2015, which is July to
                    // December 2015 plus January to June 2016, all with prix>=0.
                    commandcount = new SqlCeCommand("SELECT * FROM DYN_banque WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id +
                                                                " AND prix>=0 AND ( " +
                                                                "( (mois=1 OR mois=2 OR mois=3 OR mois=4 OR mois=5 OR mois=6) AND annee="
                                                                + Fin + ") OR ( " +
                                                                "(mois=7 OR mois=8 OR mois=9 OR mois=10 OR mois=11 OR mois=12) AND annee="
                                                                + Debut + "))", connev);
                }

                IDataReader readerin = commandcount.ExecuteReader();

                int count = 0;
                // Each income row gets the debited or forecast abbreviation from its fait value.
                while (readerin.Read())
                {
                    string ChaineFait = "";
                    if (Convert.ToInt32(readerin["fait"]) == 1)
                        ChaineFait = Langue.GetStringFromResources("FINANCE_DEBITTE_ABREV");
                    else
                        ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");

                    string Chaine = Langue.GetStringFromResources("FINANCE_" + Convert.ToInt32(readerin["type"])) + " " + ChaineFait;

                    long Valeur;
                    // prix is read through Convert.ToInt32 here, so an amount beyond the Int32
                    // range throws an exception and is caught below.
                    Valeur = Convert.ToInt32(readerin["prix"]);

                    // A forecast income of 30,000 raises SommeDebut by 30,000, while debited
                    // income is left out of the projection.
                    if (Convert.ToInt32(readerin["fait"]) == 0)
                    {
                        SommeDebut += Valeur;
                    }

                    Color Coul = new Color();
                    // Every row here is zero or more and so gets the green colour.
                    if (Valeur >= 0)
                        Coul = Color.FromArgb(255, 108, 181, 144);
                    else
                        Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                }
                readerin.Dispose();

                // For example, resources of 500,000 plus 30,000 of forecast income show 530,000 as
                // the projected end balance.
                SetPrevisionfin(connev);

                connev.Close();
                connev.Dispose();

                if (_Data.Count == 0)
                {
                    // The placeholder appears when the period has no income line at all.
                    _Data.Add(new ListeFinance(0, Langue.GetStringFromResources("FINANCE_AUCUNE"), Transverse.Helper.Utils.BrushFromColor(Colors.White)));
                }

                this.dataGrid1.ItemsSource = _Data;
            }
            catch (Exception e)
            {
                // Failures are logged with this view's name.
                Transverse.Helper.Monitoring.Exception(e, "finance > Afficher_Recettes");
            }
        }

        /// <summary>
        /// Builds the staff list: one row per paid post from DYN_staff, always at season value,
        /// because the monthly mode is switched away at the start. Rows are built only in the
        /// season branch.
        /// </summary>
        private void Afficher_Salaire_staff()
        {
            AfficherDataGrid();
            int Mois = (int)Partie.Partie_Memoire.DateActuelle.Month;
            int Annee = (int)Partie.Partie_Memoire.DateActuelle.Year;

            // The grid is cleared before the try, so a failure leaves it empty.
            this.dataGrid1.ItemsSource = null;
            this._Data = new ObservableCollection<ListeFinance>();
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                // récupération du budget actuel
                IDbCommand commandb = new SqlCeCommand("SELECT budget FROM DYN_equipe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                // The current budget is read before SetBudget, which needs it for the top figure.
                BudgetAc = Convert.ToInt64(commandb.ExecuteScalar());
                //On réinitialise le solde
                SommeDebut = 0;

                //On affiche le budget et la valeur des prévisions à la fin
                SetBudget(connev);

                int count = 0;

                // Staff salaries are only listed per season. In monthly mode this switches Mensuel
                // to 1 and calls itself again, so the per-season mode stays set for every view
                // shown afterwards. The second call takes the else branch, so the recursion stops
                // after one level.
                if (Mensuel == 0)
                {
                    // Mensuel must be changed before the call to itself, otherwise the method
                    // would keep recursing.
                    Mensuel = 1;
                    Afficher_Salaire_staff();
                }
                else
                {
                    // Every DYN_staff row of the team is read, and each adds its own posts. Two
                    // staff rows would therefore list each post twice, whereas the summed charge
                    // in the full list keeps only the last row.
                    IDbCommand commandin = new SqlCeCommand("SELECT * FROM DYN_staff WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);

                    IDataReader readerin = commandin.ExecuteReader();
                    // Every staff row is labelled as a forecast, and every amount lowers
                    // SommeDebut.
                    string ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");
                    while (readerin.Read())
                    {
                        #region staff

                        // A staff member is listed only when their salary is above zero, so posts
                        // paid nothing do not appear at all.
                        if (Convert.ToInt32(readerin["s_medecin"]) > 0)
                        {
                            string Chaine = Langue.GetStringFromResources("FINANCE_S_MEDECIN") + " " + ChaineFait;
                            // The salary is negated as a 32-bit value and then widened. A salary
                            // of 45,000 gives a row of -45,000 and lowers SommeDebut by the same.
                            Int64 Valeur = -Convert.ToInt32(readerin["s_medecin"]);
                            SommeDebut += Valeur;

                            Color Coul = Color.FromArgb(255, 229, 122, 64);
                            _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                            count++;
                        }

                        // The physical trainer's row follows the same rule: it is listed only when
                        // paid.
                        if (Convert.ToInt32(readerin["s_preparateur"]) > 0)
                        {
                            string Chaine = Langue.GetStringFromResources("FINANCE_S_PREPARATEUR") + " " + ChaineFait;
                            Int64 Valeur = -Convert.ToInt32(readerin["s_preparateur"]);
                            SommeDebut += Valeur;

                            Color Coul = Color.FromArgb(255, 229, 122, 64);
                            _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                            count++;
                        }

                        // The coach's salary is listed only when above zero.
                        if (Convert.ToInt32(readerin["s_entraineur"]) > 0)
                        {
                            string Chaine = Langue.GetStringFromResources("FINANCE_S_ENTRAINEUR") + " " + ChaineFait;
                            Int64 Valeur = -Convert.ToInt32(readerin["s_entraineur"]);
                            SommeDebut += Valeur;

                            Color Coul = Color.FromArgb(255, 229, 122, 64);
                            _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                            count++;
                        }

                        // The physiotherapist row follows the same rule.
                        if (Convert.ToInt32(readerin["s_kine"]) > 0)
                        {
                            string Chaine = Langue.GetStringFromResources("FINANCE_S_KINE") + " " + ChaineFait;
                            Int64 Valeur = -Convert.ToInt32(readerin["s_kine"]);
                            SommeDebut += Valeur;

                            Color Coul = Color.FromArgb(255, 229, 122, 64);
                            _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                            count++;
                        }

                        // The three scout posts are separate columns with their own keys, so each
                        // one appears as a row of its own.
                        if (Convert.ToInt32(readerin["s_scout1"]) > 0)
                        {
                            string Chaine = Langue.GetStringFromResources("FINANCE_S_SCOUT1") + " " + ChaineFait;
                            Int64 Valeur = -Convert.ToInt32(readerin["s_scout1"]);
                            SommeDebut += Valeur;

                            Color Coul = Color.FromArgb(255, 229, 122, 64);
                            _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                            count++;

                        }

                        if (Convert.ToInt32(readerin["s_scout2"]) > 0)
                        {
                            string Chaine = Langue.GetStringFromResources("FINANCE_S_SCOUT2") + " " + ChaineFait;
                            Int64 Valeur = -Convert.ToInt32(readerin["s_scout2"]);
                            SommeDebut += Valeur;

                            Color Coul = Color.FromArgb(255, 229, 122, 64);
                            _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                            count++;

                        }
                        if (Convert.ToInt32(readerin["s_scout3"]) > 0)
                        {
                            string Chaine = Langue.GetStringFromResources("FINANCE_S_SCOUT3") + " " + ChaineFait;
                            Int64 Valeur = -Convert.ToInt32(readerin["s_scout3"]);
                            SommeDebut += Valeur;

                            Color Coul = Color.FromArgb(255, 229, 122, 64);
                            _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                            count++;
                        }

                        #endregion
                    }
                    // The staff reader is released before SetPrevisionfin runs.
                    readerin.Dispose();
                }//mensuel

                // In the recursive case, the outer call continues here after the inner call
                // returns, using the outer call's own connection. It writes the projected balance
                // again from the SommeDebut left by the inner call, then binds the same collection
                // that the inner call built.
                SetPrevisionfin(connev);

                connev.Close();
                connev.Dispose();

                // The placeholder appears when no post has a salary above zero or when DYN_staff
                // has no row for the team.
                if (_Data.Count == 0)
                {
                    string Txt = Langue.GetStringFromResources("FINANCE_AUCUNE");
                    _Data.Add(new ListeFinance(0, Txt, Transverse.Helper.Utils.BrushFromColor(Colors.White)));
                }

                this.dataGrid1.ItemsSource = _Data;
            }
            catch (Exception e)
            {
                // Failures are logged with this view's name.
                Transverse.Helper.Monitoring.Exception(e, "finance > Afficher_Salaire_Staff");
            }
        }

        /// <summary>
        /// Builds the player list: one row per player with their current contract salary, used as
        /// it is in monthly mode and multiplied by 12 in season mode. No bank line or computed
        /// charge is added.
        /// </summary>
        private void Afficher_Salaire_joueur()
        {
            AfficherDataGrid();
            int Mois = (int)Partie.Partie_Memoire.DateActuelle.Month;
            int Annee = (int)Partie.Partie_Memoire.DateActuelle.Year;

            // The grid is cleared before the try, so a failed lookup leaves it empty.
            this.dataGrid1.ItemsSource = null;
            this._Data = new ObservableCollection<ListeFinance>();
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                //On réinitialise le solde
                SommeDebut = 0;

                // récupération du budget actuel
                IDbCommand commandb = new SqlCeCommand("SELECT budget FROM DYN_equipe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                // The current budget comes from the team loaded in the constructor, not from the
                // query built above, so it reflects the team as it was when this control was
                // created.
                BudgetAc = _me.Budget;

                //On affiche le budget et la valeur des prévisions à la fin
                SetBudget(connev);

                int count = 0;
                    string ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");
                    // The players come from the team service for the current team id. Their order
                    // in the list is the order of the rows.
                    List<BPM2014_METIER.Joueurs.Joueur> joueurs = BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueursEquipe(Partie.Partie_Memoire.Equipe_id,false);

                    // Each player gives exactly one row, even when the salary is 0.
                    for (int i = 0; i < joueurs.Count; i++)
                    {
                        // Each player's current salary is taken as a monthly figure; in season
                        // mode it is multiplied by 12.
                        long aa = BPM2014.SVC.Contrats.Contrats_SVC.RechercherSalaireEnCoursJoueur(((BPM2014_METIER.Joueurs.JoueurEtatCivil)joueurs[i].EtatCivil).IdJoueur);
                        if(Mensuel!=0)aa *= 12;

                        // The label is the text of FINANCE_NOM followed directly by the player's
                        // short name, then the forecast abbreviation. The cast to JoueurEtatCivil
                        // throws if EtatCivil holds another type, and the view then ends in the
                        // catch.
                        string Chaine = Langue.GetStringFromResources("FINANCE_NOM") + ((BPM2014_METIER.Joueurs.JoueurEtatCivil)joueurs[i].EtatCivil).NomCourt + " " + ChaineFait;
                        // For example, 8,000 a month becomes 96,000 in season mode, and the row
                        // reads -96,000.
                        Int64 Valeur = -aa;
                        SommeDebut += Valeur;

                        Color Coul = Color.FromArgb(255, 229, 122, 64);
                        _Data.Add(new ListeFinance( Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                        count++;
                    }

                // The projected balance is the season's resources minus all players' salaries for
                // the chosen period.
                SetPrevisionfin(connev);

                connev.Close();
                connev.Dispose();

                // A team without players shows only the placeholder, and the projected balance
                // then equals the season's resources.
                if (_Data.Count == 0)
                {
                    string Txt = Langue.GetStringFromResources("FINANCE_AUCUNE");
                    _Data.Add(new ListeFinance(0, Txt, Transverse.Helper.Utils.BrushFromColor(Colors.White)));
                }

                this.dataGrid1.ItemsSource = _Data;

            }
            catch (Exception e)
            {
                // Failures are logged with this view's name.
                Transverse.Helper.Monitoring.Exception(e, "finance > Afficher_Salaires_Joueurs");
            }
        }

        /// <summary>
        /// Builds the other-costs list. No bank rows are read, so SommeDebut moves only by the five
        /// computed charges.
        /// </summary>
        private void Afficher_Autres_frais()
        {
            AfficherDataGrid();
            int Mois = (int)Partie.Partie_Memoire.DateActuelle.Month;
            int Annee = (int)Partie.Partie_Memoire.DateActuelle.Year;

            // The grid is cleared before the try, as in the income view.
            this.dataGrid1.ItemsSource = null;
            this._Data = new ObservableCollection<ListeFinance>();
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                // récupération du budget actuel
                IDbCommand commandb = new SqlCeCommand("SELECT budget FROM DYN_equipe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                // The budget is reloaded before SetBudget draws it.
                BudgetAc = Convert.ToInt64(commandb.ExecuteScalar());
                //On réinitialise le solde
                SommeDebut = 0;

                //On affiche le budget et la valeur des prévisions à la fin
                SetBudget(connev);

                int count = 0;

                // "Other costs" lists the same fixed charges as the full view, without payroll or
                // staff.
                if (Mensuel == 0)
                {
                    IDbCommand commandchCenterFor = new SqlCeCommand("SELECT argent FROM DYN_centre_formation WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);

                    Int64 Valeurchcf = Convert.ToInt64(commandchCenterFor.ExecuteScalar());
                    // For example, 36,000 gives exactly 3,000, while 37,000 gives 3,083 because
                    // the remainder is dropped.
                    double Valcfdouble = (double)(Valeurchcf / 12);
                    Valcfdouble = Math.Round(Valcfdouble, 0);

                    string ChaineFait = "";
                    ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");

                    string Chaine = Langue.GetStringFromResources("FINANCE_5") + " " + ChaineFait;
                    // Convert.ToInt64 keeps any size of training-centre amount in this monthly
                    // branch.
                    Int64 Valeur = -Convert.ToInt64(Valcfdouble);
                    SommeDebut += Valeur;

                    Color Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    //management
                    int aBudget = 0;
                    // The July rule picks the budget season. April 2016 gives 2015.
                    if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//2015 saison 15/16
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year;
                    }
                    else
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year - 1;
                    }

                    // The resources are read from a command of their own on the same connection.
                    IDbCommand commandbud = new SqlCeCommand("SELECT * FROM DYN_budget WHERE saison=" + aBudget + " AND id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);

                    IDataReader readerbud = commandbud.ExecuteReader();
                    Int64 TotalRessource = 0;
                    while (readerbud.Read())
                    {
                        TotalRessource = Convert.ToInt64(readerbud["sponsoring"])
                            + Convert.ToInt64(readerbud["sponsoring_collectivite"])
                            + Convert.ToInt64(readerbud["subventions"])
                            + Convert.ToInt64(readerbud["droits_tv"]);
                    }
                    readerbud.Dispose();

                    // For example, 240,000 of resources gives monthly rows of -1,000, -3,400 and
                    // -7,800.
                    double PrixchrJ = 0.05 * TotalRessource;
                    PrixchrJ /= 12;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChManagement = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_6") + " " + ChaineFait;
                    Valeur = -PrixChManagement;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    PrixchrJ = 0.17 * TotalRessource;
                    PrixchrJ /= 12;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChTransfert = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_7") + " " + ChaineFait;
                    Valeur = -PrixChTransfert;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    PrixchrJ = 0.39 * TotalRessource;
                    PrixchrJ /= 12;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChPotentiel = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_9") + " " + ChaineFait;
                    Valeur = -PrixChPotentiel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    // This counts the qualification rows. Only a count of exactly one raises the
                    // levy.
                    IDbCommand commandcge = new SqlCeCommand("SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    int QualifieCoupe = Convert.ToInt32(commandcge.ExecuteScalar());
                    int valprel = 100000;
                    if (QualifieCoupe == 1)
                        valprel = 200000;

                    // The integer division turns 100,000 into 8,333 and 200,000 into 16,666.
                    double PrixprelJ = valprel / 12;
                    PrixprelJ = Math.Round(PrixprelJ, 0);
                    Int64 PrixPrel = Convert.ToInt64(PrixprelJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_8") + " " + ChaineFait;
                    Valeur = -PrixPrel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                }
                else
                {
                    // In season mode the five amounts are used whole and keep the monthly row
                    // order.
                    IDbCommand commandchCenterFor = new SqlCeCommand("SELECT argent FROM DYN_centre_formation WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);

                    long Valeurchcf = Convert.ToInt64(commandchCenterFor.ExecuteScalar());
                    // Rounding a whole number leaves it as it is.
                    double Valcfdouble = Math.Round(Convert.ToDouble(Valeurchcf), 0);

                    string ChaineFait = "";
                    ChaineFait = Langue.GetStringFromResources("FINANCE_PREVISION_ABREV");

                    string Chaine = Langue.GetStringFromResources("FINANCE_5") + " " + ChaineFait;
                    Int64 Valeur = -Convert.ToInt32(Valcfdouble);
                    SommeDebut += Valeur;

                    Color Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    //management
                    int aBudget = 0;
                    // The same July rule applies: September 2015 gives 2015.
                    if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//2015 saison 15/16
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year;
                    }
                    else
                    {
                        aBudget = Partie.Partie_Memoire.DateActuelle.Year - 1;
                    }

                    commandb = new SqlCeCommand("SELECT * FROM DYN_budget WHERE saison=" + aBudget + " AND id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    IDataReader readerb = commandb.ExecuteReader();
                    Int64 TotalRessource = 0;
                    while (readerb.Read())
                    {
                        TotalRessource = Convert.ToInt64(readerb["sponsoring"])
                            + Convert.ToInt64(readerb["sponsoring_collectivite"])
                            + Convert.ToInt64(readerb["subventions"])
                            + Convert.ToInt64(readerb["droits_tv"]);
                    }
                    readerb.Dispose();

                    // Over a season, 240,000 of resources gives -12,000, -40,800 and -93,600.
                    double PrixchrJ = 0.05 * TotalRessource;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChManagement = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_6") + " " + ChaineFait;
                    Valeur = -PrixChManagement;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    PrixchrJ = 0.17 * TotalRessource;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChTransfert = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_7") + " " + ChaineFait;
                    Valeur = -PrixChTransfert;
                    SommeDebut += Valeur;

                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    PrixchrJ = 0.39 * TotalRessource;
                    PrixchrJ = Math.Round(PrixchrJ, 0);
                    Int64 PrixChPotentiel = Convert.ToInt64(PrixchrJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_9") + " " + ChaineFait;
                    Valeur = -PrixChPotentiel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;

                    IDbCommand commandcge = new SqlCeCommand("SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                    int QualifieCoupe = Convert.ToInt32(commandcge.ExecuteScalar());
                    int valprel = 100000;
                    if (QualifieCoupe == 1)
                        valprel = 200000;
                    // The levy is used whole, so the row is -100,000 or -200,000.
                    double PrixprelJ = valprel;
                    PrixprelJ = Math.Round(PrixprelJ, 0);
                    Int64 PrixPrel = Convert.ToInt64(PrixprelJ);

                    Chaine = Langue.GetStringFromResources("FINANCE_8") + " " + ChaineFait;
                    Valeur = -PrixPrel;
                    SommeDebut += Valeur;
                    Coul = Color.FromArgb(255, 229, 122, 64);
                    _Data.Add(new ListeFinance(Convert.ToInt64(Calculs.Devise(Valeur)), Chaine, Transverse.Helper.Utils.BrushFromColor(Coul)));
                    count++;
                }//mensuel
                // For example, resources of 240,000, a training centre of 20,000, charges of
                // 146,400 and a levy of 100,000 leave a projected balance of -26,400, shown in
                // red.
                SetPrevisionfin(connev);

                connev.Close();
                connev.Dispose();

                if (_Data.Count == 0)
                {
                    string Txt = Langue.GetStringFromResources("FINANCE_AUCUNE");
                    _Data.Add(new ListeFinance(0, Txt, Transverse.Helper.Utils.BrushFromColor(Colors.White)));
                }

                this.dataGrid1.ItemsSource = _Data;
            }
            catch (Exception e)
            {
                // Failures are logged with this view's name.
                Transverse.Helper.Monitoring.Exception(e, "finance > AfficherAutresFrais");
            }
        }

        /// <summary>
        /// Writes the projected end balance from SommeDebut, so every list view must finish adding
        /// its rows before calling this. The colour turns red only when the value is below zero;
        /// exactly zero stays green.
        /// </summary>
        private void SetPrevisionfin(SqlCeConnection connev)
        {
            // The legend joins the two explanation strings with three spaces. It is written at the
            // end of every list view, after AfficherDataGrid has made it visible.
            textBlock_legende.Text = Langue.GetStringFromResources("FINANCE_DEBITTE_EXP") + "   " + Langue.GetStringFromResources("FINANCE_PREVISION_EXP");
            textBlock_previsions.Text = Langue.GetStringFromResources("FINANCE_FIN") + " :";
            // SommeDebut is in the base unit. It goes through Calculs.Devise, Convert.ToInt64 and
            // Utils.Pointf for display, with the currency abbreviation appended after a space.
            this.textBlock_previsions_prix.Text = Transverse.Helper.Utils.Pointf(Convert.ToInt64(Calculs.Devise(SommeDebut))) + " " + Calculs.DeviseStrAbrev();
            Color coul;
            if (SommeDebut >= 0)
                coul = Colors.Green;
            else
                coul = Color.FromArgb(255, 192, 0, 0);
            textBlock_previsions_prix.Foreground =  Transverse.Helper.Utils.BrushFromColor(coul);
        }

        /// <summary>
        /// Fills the three budget lines at the bottom: the current budget, this month's budget and
        /// the season's resources. It also overwrites SommeDebut, so callers must call it before
        /// adding any rows to the projection, never after.
        /// </summary>
        private void SetBudget(SqlCeConnection connev)
        {
            // The three labels are rewritten on every call from their resource keys.
            textBlock_budget_actuel_label.Text = Langue.GetStringFromResources("FINANCE_BA") + " :";
            textBlock_budget_mois_label.Text = Langue.GetStringFromResources("FINANCE_BM") + " :";
            textBlock_budget_debut_label.Text = Langue.GetStringFromResources("FINANCE_BMA") + " :";
            // BudgetAc must already be loaded by the caller, because this method does not query
            // it.
            this.textBlock_budget_actuel_prix.Text = Transverse.Helper.Utils.Pointf(Convert.ToInt64(Calculs.Devise(BudgetAc))) + " " + Calculs.DeviseStrAbrev();

            Color coul;
            if (BudgetAc >= 0)
                coul = Colors.Green;
            else
                coul = Color.FromArgb(255, 192, 0, 0);

            this.textBlock_budget_actuel_prix.Foreground = Transverse.Helper.Utils.BrushFromColor(coul);

            //2015 on va chercher le budget initial dans la nouvelle table budget_mois
            IDbCommand commandcf = new SqlCeCommand("SELECT budget FROM DYN_budget_mois WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id +
                " AND mois=" + Partie.Partie_Memoire.DateActuelle.Month + " AND annee=" + Partie.Partie_Memoire.DateActuelle.Year, connev);

            // When DYN_budget_mois has no row for this month, ExecuteScalar returns null and
            // Convert.ToInt64 turns it into 0.
            long BudgetMois = Convert.ToInt64(commandcf.ExecuteScalar());
            // SommeDebut takes this month's budget here, but a few lines down it is replaced by
            // the season's resources, and that second value is the one the list views build on.
            SommeDebut = BudgetMois;

            // This month's budget is displayed through the same conversion and formatting chain as
            // the other figures.
            this.textBlock_budget_mois_prix.Text = Transverse.Helper.Utils.Pointf(Convert.ToInt64(Calculs.Devise(BudgetMois))) + " " + Calculs.DeviseStrAbrev();

            Color coult;
            if (BudgetMois >= 0)
                coult = Colors.Green;
            else
                coult = Color.FromArgb(255, 192, 0, 0);
            textBlock_budget_mois_prix.Foreground = Transverse.Helper.Utils.BrushFromColor(coult);


            //budget plus globale, equipe
            IDbCommand commandb = new SqlCeCommand("SELECT * FROM DYN_budget WHERE saison=" + Calculs.GetAnneeDebut() + " AND id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);

            // The season key here comes from Calculs.GetAnneeDebut, while the list views work out
            // the season of their computed charges from DateActuelle with the July rule.
            IDataReader readerb = commandb.ExecuteReader();
            long TotalRessources = 0;
            // When several rows match, only the last one read is kept. When none match, the total
            // stays 0.
            while (readerb.Read())
            {
                TotalRessources = Convert.ToInt64(readerb["sponsoring"])
                     + Convert.ToInt64(readerb["sponsoring_collectivite"])
                         + Convert.ToInt64(readerb["subventions"])
                         + Convert.ToInt64(readerb["droits_tv"]);
            }
            readerb.Dispose();
            // This is the starting point of the projection: sponsoring, local-authority
            // sponsoring, subsidies and TV rights summed for the season.
            SommeDebut = TotalRessources;
            // The season's resources are shown in the third figure, and SommeDebut now holds the
            // same value.
            this.textBlock_budget_debut_prix.Text = Transverse.Helper.Utils.Pointf(Convert.ToInt64(Calculs.Devise(TotalRessources))) + " " + Calculs.DeviseStrAbrev();

            // The colour follows the sign of the resources: green for zero or more, red below
            // zero.
            if (TotalRessources >= 0)
                coult = Colors.Green;
            else
                coult = Color.FromArgb(255, 192, 0, 0);
            textBlock_budget_debut_prix.Foreground = Transverse.Helper.Utils.BrushFromColor(coult);

            
        }

        /// <summary>
        /// This button does not set AAfficher itself, because Tout_Afficher sets it to 0.
        /// </summary>
        private void button_tout_Click(object sender, RoutedEventArgs e)
        {
            Tout_Afficher();
        }

        /// <summary>
        /// When view 3 is selected, the monthly button has no lasting effect:
        /// Afficher_Salaire_staff sets Mensuel back to 1 before it lists anything.
        /// </summary>
        private void button_mensuel_Click(object sender, RoutedEventArgs e)
        {
            // Only the period changes; AAfficher keeps the chosen view, so the same view is
            // redrawn for the month.
            Mensuel = 0;
            // The cases 0 to 8 must match the values set by the view buttons below; an unknown
            // value redraws nothing.
            switch (AAfficher)
            {
                case 0:
                    Tout_Afficher();
                    break;

                case 1:
                    Afficher_Depenses();
                    break;

                case 2:
                    Afficher_Recettes();
                    break;

                case 3:
                    Afficher_Salaire_staff();
                    break;

                case 4:
                    Afficher_Salaire_joueur();
                    break;

                case 5:
                    Afficher_Autres_frais();
                    break;

                case 6:
                    Afficher_evolution();
                    break;

                case 7:
                    Afficher_e_ms();
                    break;

                case 8:
                    Afficher_repartition();
                    break;
            }
        }

        /// <summary>
        /// The season button sets Mensuel to 1 and redraws the current view with season values.
        /// </summary>
        private void button_annuel_Click(object sender, RoutedEventArgs e)
        {
            // Switches to the season period and redraws whichever view is currently selected.
            Mensuel = 1;
            switch (AAfficher)
            {
                case 0:
                    Tout_Afficher();
                    break;

                case 1:
                    Afficher_Depenses();
                    break;

                case 2:
                    Afficher_Recettes();
                    break;

                // In season mode the staff view goes straight to its listing branch with no
                // recursion.
                case 3:
                    Afficher_Salaire_staff();
                    break;

                case 4:
                    Afficher_Salaire_joueur();
                    break;

                case 5:
                    Afficher_Autres_frais();
                    break;

                case 6:
                    Afficher_evolution();
                    break;

                // View 7 sets Mensuel to 1 by itself, so both period buttons give the same payroll
                // chart.
                case 7:
                    Afficher_e_ms();
                    break;

                case 8:
                    Afficher_repartition();
                    break;
            }

        }

        /// <summary>
        /// Each view button stores its number in AAfficher before drawing, so the period buttons
        /// can redraw the same view later.
        /// </summary>
        private void button_depense_Click(object sender, RoutedEventArgs e)
        {
            AAfficher = 1;
            Afficher_Depenses();
        }

        /// <summary>
        /// The income view keeps the current period.
        /// </summary>
        private void button_recette_Click(object sender, RoutedEventArgs e)
        {
            AAfficher = 2;
            Afficher_Recettes();
        }

        /// <summary>
        /// Opening the staff view in monthly mode switches Mensuel to 1. That setting then applies
        /// to every later list view until the monthly button is pressed.
        /// </summary>
        private void button_ss_Click(object sender, RoutedEventArgs e)
        {
            AAfficher = 3;
            Afficher_Salaire_staff();
        }

        /// <summary>
        /// The player view uses the current period to decide whether salaries are multiplied by 12.
        /// </summary>
        private void button_salaire_Click(object sender, RoutedEventArgs e)
        {
            AAfficher = 4;
            Afficher_Salaire_joueur();
        }

        /// <summary>
        /// The other-costs view keeps the current period.
        /// </summary>
        private void button_autre_Click(object sender, RoutedEventArgs e)
        {
            AAfficher = 5;
            Afficher_Autres_frais();
        }

        /// <summary>
        /// The evolution view chooses its chart from the current period.
        /// </summary>
        private void button_evol_Click(object sender, RoutedEventArgs e)
        {
            AAfficher = 6;
            Afficher_evolution();
        }

        /// <summary>
        /// The payroll-history view switches the period to season.
        /// </summary>
        private void button_e_ms_Click(object sender, RoutedEventArgs e)
        {
            AAfficher = 7;
            Afficher_e_ms();
        }

        /// <summary>
        /// The revenue split ignores the period.
        /// </summary>
        private void button_repartition_Click(object sender, RoutedEventArgs e)
        {
            AAfficher = 8;
            Afficher_repartition();
        }

        /// <summary>
        /// Hides the grid, the legend, the pie and both charts, then shows only the chart that
        /// matches Mensuel and fills it.
        /// </summary>
        private void Afficher_evolution()
        {
            this.dataGrid1.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.textBlock_legende.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.grid_camembert.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.graphique_annuel.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.graphique_mensuel.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            // The monthly chart follows the July-to-June season; the season chart shows one point
            // per saved season.
            if (Mensuel == 0)
            {
                this.graphique_mensuel.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                CreateMensuel();
            }
            else
            {
                this.graphique_annuel.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                CreateAnnuel();
            }
        }

        ///<summary>
        ///Création du diagramme budget annuel
        ///</summary>
        public void CreateAnnuel()
        {
            // Creates a collection of DataPoints to be displayed in the graph
            List<KeyValuePair<DateTime, Int64>> list = new List<KeyValuePair<DateTime, Int64>>();

            // Any database failure is logged and leaves the chart with whatever was added before
            // the error.
            try
            {
                // Set data context
                ((Control)this.graphique_annuel).DataContext = list;

                // The list is set as the chart's DataContext before it is filled. The series
                // ItemsSource is given the same list after reading, once every point is in.
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                int aBudget = Calculs.GetAnneeDebut();

                // Every season row of the team is read in ascending saison order, so the points
                // come out in time order.
                IDbCommand commandb = new SqlCeCommand("SELECT * FROM DYN_budget WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id + " ORDER BY saison ASC", connev);
                IDataReader readerb = commandb.ExecuteReader();

                while (readerb.Read())
                {
                    long TotalRessource = Convert.ToInt64(readerb["sponsoring"])
                        + Convert.ToInt64(readerb["sponsoring_collectivite"])
                        + Convert.ToInt64(readerb["subventions"])
                        + Convert.ToInt64(readerb["droits_tv"]);

                    //On ajoute l'annee
                    DateTime dateajo = new DateTime(Convert.ToInt32(readerb["saison"]), 7, 1);
                    // Each point is dated 1 July of its season year. For example, season 2015
                    // gives 1 July 2015, with the four resources summed: 400,000 + 100,000 +
                    // 50,000 + 250,000 makes 800,000.
                    list.Add(new KeyValuePair<DateTime, Int64>(dateajo, TotalRessource));
                }
                readerb.Dispose();
                ((DataPointSeriesWithAxes)this.annuel_graph).ItemsSource = list;
                // The title uses the FINANCE_E_MS key, the same key as the payroll-history chart
                // that shares this control.
                this.graphique_annuel.Title = Langue.GetStringFromResources("FINANCE_E_MS");

                connev.Close();
                // The connection is closed only when every row has been read. An error jumps
                // straight to the catch.
                connev.Dispose();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e,"finance > CreateAnnuel");
            }
        }

        /// <summary>
        /// Création du graphique budget mensuel
        /// </summary>
        public void CreateMensuel()
        {
            // The monthly chart always gets twelve points, from July of the season's first year to
            // June of the next.
            List<KeyValuePair<DateTime, Int64>> list = new List<KeyValuePair<DateTime, Int64>>();

            try
            {
                ((Control)this.graphique_mensuel).DataContext = list;

                // The chart opens a connection of its own, since no list view is running.
                SqlCeConnection con = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                con.Open();

                // A date in February 2016 gives 2015, so the chart runs from July 2015 to June
                // 2016.
                int Annee = 0;
                if (Partie.Partie_Memoire.DateActuelle.Month >= 7)
                {
                    Annee = Partie.Partie_Memoire.DateActuelle.Year;
                }
                else
                {
                    Annee = Partie.Partie_Memoire.DateActuelle.Year - 1;
                }

                IDbCommand commandcount;
                IDataReader reader;
                // July to December are read in the starting year; the counter is then moved to the
                // next year for January to June.
                for (int i = 7; i <= 12; i++)
                {

                    // Each month is counted first, so that ExecuteScalar reads the budget only
                    // when a single row matches.
                    commandcount = new SqlCeCommand("SELECT COUNT(*) FROM DYN_budget_mois WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id +
                                                    " AND mois=" + i + " AND annee=" + Annee, con);
                    int count = Convert.ToInt32(commandcount.ExecuteScalar());

                    // A month is plotted only when exactly one row exists; a missing or duplicated
                    // month is plotted at 0, so the chart always has 12 points.
                    if (count == 1)
                    {
                        IDbCommand commandb = new SqlCeCommand("SELECT budget FROM DYN_budget_mois WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id +
                                                " AND mois=" + i + " AND annee=" + Annee, con);

                        DateTime datemois = new DateTime(Annee, i, 1);
                        // The monthly budget is plotted in the base unit, with no Calculs.Devise
                        // conversion, unlike the grid rows.
                        list.Add(new KeyValuePair<DateTime, Int64>(datemois, Convert.ToInt64(commandb.ExecuteScalar())));
                        commandb.Dispose();
                    }
                    else
                    {
                        DateTime datemois = new DateTime(Annee, i, 1);
                        list.Add(new KeyValuePair<DateTime, Int64>(datemois, 0));
                    }


                }
                // Moves from the autumn half of the season to the spring half, which falls in the
                // next calendar year.
                Annee++;
                // Months 1 to 6 of the following year complete the twelve points.
                for (int i = 1; i < 7; i++)
                {

                    commandcount = new SqlCeCommand("SELECT COUNT(*) FROM DYN_budget_mois WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id +
                                                   " AND mois=" + i + " AND annee=" + Annee, con);
                    int count = Convert.ToInt32(commandcount.ExecuteScalar());

                    if (count == 1)
                    {
                        IDbCommand commandb = new SqlCeCommand("SELECT budget FROM DYN_budget_mois WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id +
                                                " AND mois=" + i + " AND annee=" + Annee, con);



                        DateTime datemois = new DateTime(Annee, i, 1);
                        list.Add(new KeyValuePair<DateTime, Int64>(datemois, Convert.ToInt64(commandb.ExecuteScalar())));
                        commandb.Dispose();
                    }
                    else
                    {
                        DateTime datemois = new DateTime(Annee, i, 1);
                        list.Add(new KeyValuePair<DateTime, Int64>(datemois, 0));
                    }
                }

                ((DataPointSeriesWithAxes)this.mensuel_graph).ItemsSource = list;
                // The connection is closed after the series has been bound.
                con.Close();
                con.Dispose();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e,"finance > CreateMensuel");
            }

            // The title is set after the try block, so it appears even when reading failed.
            this.graphique_mensuel.Title = Langue.GetStringFromResources("FINANCE_EVOL");
        }

        /// <summary>
        /// The payroll history uses the season chart, so everything else is hidden and
        /// graphique_annuel is shown.
        /// </summary>
        private void Afficher_e_ms()
        {
            this.dataGrid1.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.textBlock_legende.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.grid_camembert.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.graphique_annuel.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
            this.graphique_mensuel.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            // Viewing the payroll history switches the period to the season, which affects the
            // next list view shown.
            Mensuel = 1;
            CreateMs();
        }

        /// <summary>
        /// Shows only the pie area and rebuilds the pie. It does not read or change Mensuel.
        /// </summary>
        private void Afficher_repartition()
        {
            this.dataGrid1.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.textBlock_legende.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.grid_camembert.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
            this.graphique_annuel.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            this.graphique_mensuel.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);

            CreateChart();
        }

        /// <summary>
        /// Fills the season chart with one point per DYN_budget row of the team, valued at its
        /// masse_salariale column and dated 1 July of the season. The title is set before any
        /// query, so it shows even if reading fails.
        /// </summary>
        public void CreateMs()
        {
            try
            {
                List<KeyValuePair<DateTime, Int64>> list = new List<KeyValuePair<DateTime, Int64>>();

                ((Control)this.graphique_annuel).DataContext = list;
                this.graphique_annuel.Title = Langue.GetStringFromResources("FINANCE_E_MS");

                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                int aBudget = 0;
                if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//2015 saison 15/16
                {
                    aBudget = Partie.Partie_Memoire.DateActuelle.Year;
                }
                else
                {
                    aBudget = Partie.Partie_Memoire.DateActuelle.Year - 1;
                }

                // All seasons of the team are read in ascending order, so the payroll points
                // follow the season years.
                IDbCommand commandb = new SqlCeCommand("SELECT * FROM DYN_budget WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id + " ORDER BY saison ASC", connev);
                IDataReader readerb = commandb.ExecuteReader();
                long ValeurMsA;
                while (readerb.Read())
                {
                    // The payroll history for each season comes from the masse_salariale column,
                    // one point per season row.
                    ValeurMsA = Convert.ToInt64(readerb["masse_salariale"]);

                    // For example, a row with saison 2014 and masse_salariale 900,000 becomes the
                    // point of 1 July 2014 at 900,000.
                    DateTime dateajo = new DateTime(Convert.ToInt32(readerb["saison"]), 7, 1);
                    list.Add(new KeyValuePair<DateTime, Int64>(dateajo, ValeurMsA));
                }
                readerb.Dispose();
                ((DataPointSeriesWithAxes)this.annuel_graph).ItemsSource = list;

                connev.Close();
                connev.Dispose();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour créer le graphique ms,", e);
            }
        }

        /// <summary>
        /// Builds a pie of the current season's four resource amounts from DYN_budget and places it
        /// in grid_camembert.
        /// </summary>
        public void CreateChart()
        {
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                int aBudget = 0;
                if (Partie.Partie_Memoire.DateActuelle.Month >= 7)//2015 saison 15/16
                {
                    aBudget = Partie.Partie_Memoire.DateActuelle.Year;
                }
                else
                {
                    aBudget = Partie.Partie_Memoire.DateActuelle.Year - 1;
                }

                // The season is chosen with the July rule from DateActuelle. In May 2016 it reads
                // season 2015.
                IDbCommand commandb = new SqlCeCommand("SELECT * FROM DYN_budget WHERE saison=" + aBudget + " AND id_equipe=" + Partie.Partie_Memoire.Equipe_id, connev);
                IDataReader readerb = commandb.ExecuteReader();
                // A new pie is built for each matching row and replaces the previous one, so with
                // duplicate rows the last one is displayed. With no row, the previous content
                // stays.
                while (readerb.Read())
                {
                    long sponsors = Convert.ToInt64(readerb["sponsoring"]);
                    long sponsorcoll = Convert.ToInt64(readerb["sponsoring_collectivite"]);
                    long subvention = Convert.ToInt64(readerb["subventions"]);
                    long droits = Convert.ToInt64(readerb["droits_tv"]);

                    // The slices are listed in this order: local-authority sponsoring, subsidies,
                    // sponsoring and TV rights. Amounts are passed as raw base-unit values turned
                    // into double.
                    List<Tuple<string, double>> ress = new List<Tuple<string, double>>();

                    ress.Add(new Tuple<string, double>(Langue.GetStringFromResources("FINANCE_COLLECTIVITE"), sponsorcoll));
                    ress.Add(new Tuple<string, double>(Langue.GetStringFromResources("FINANCE_SUBVENTION"), subvention));
                    ress.Add(new Tuple<string, double>(Langue.GetStringFromResources("FINANCE_SPONSORING"), sponsors));
                    ress.Add(new Tuple<string, double>(Langue.GetStringFromResources("FINANCE_DROIT"), droits));

                    // The pie receives a title from FINANCE_REPARTITION, an amount label from
                    // FINANCE_MONTANT, the slices and the currency abbreviation from
                    // Calculs.DeviseStrAbrev.
                    PieChartCustom.PieChart_UC pie = new PieChartCustom.PieChart_UC(Langue.GetStringFromResources("FINANCE_REPARTITION"), Langue.GetStringFromResources("FINANCE_MONTANT"), ress, Calculs.DeviseStrAbrev());
                    // The old pie must be removed first, otherwise charts would stack in the same
                    // grid.
                    this.grid_camembert.Children.Clear();
                    this.grid_camembert.Children.Add(pie);
                }
                // The budget reader is released before the connection is closed.
                readerb.Dispose();

                connev.Close();
                connev.Dispose();
            }
            catch (Exception ex)
            {
                // A failure is logged, and whatever the pie area held before stays on screen.
                Transverse.Helper.Monitoring.Exception("Probleme pour créer le camembert, ", ex);
            }
        }

    }
}

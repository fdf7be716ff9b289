/*
 * Builds a contract-offer form for one player on behalf of the team the game is played with, fills
 * it in, lists the scouting reports held on that player, and on a click checks the terms and saves
 * them as a pending contract. The constructor loads the player, translates every label and choice,
 * and computes the monthly wage budget left (ms_restante). It then prefills the terms from a
 * single pending offer, or from the player's current contract if he already plays for the team,
 * and adds the reports to the Observation panel. The click handler reads that same budget and the
 * femme key suffix back, validates each field, creates or updates the pending contract, and
 * schedules or postpones the event for the player's decision. The text-changed handlers keep the
 * salary and end-date boxes within bounds while the user types.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Data.SqlServerCe;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using System.IO;
using System.Data;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Contrats;
using Memoire;
using Partie = Memoire.Partie;
using BPM2014_METIER.Equipes;
using System.Windows.Threading;
using Transverse.Helper;
using System.Windows.Interop;
using System.Reflection;
using CommonControls;
using BPM2014.SVC.Contrats;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour Envoyer_contrat.xaml
    /// </summary>
    public partial class Envoyer_contrat : UserControl
    {

        /// <summary>
        /// Id of the player the offer is for; it is the key for the pending-contract lookups, the
        /// cleanup and the decision events.
        /// </summary>
        public int Idj;
        /// <summary>
        /// Contract type given to the constructor; it is passed into a new ContratJoueur and
        /// written into accepte when a pending offer is updated, and the value 3 also triggers the
        /// transfer lookup.
        /// </summary>
        public int Typec = 2;
        /// <summary>
        /// Salary budget of the team, read once in the constructor and used only to derive
        /// ms_restante.
        /// </summary>
        public long Masse;
        /// <summary>
        /// Monthly amount still free in the team budget, in base currency units; it is set once in
        /// the constructor and read by the click handler and the salary handler to cap the offered
        /// salary.
        /// </summary>
        double ms_restante;
        /// <summary>
        /// Salary total returned for the team; it is multiplied by 12 against the budget, so it is
        /// treated as a monthly figure.
        /// </summary>
        public long Saly;

        /// <summary>
        /// Player loaded at construction; it is only read to choose the femme suffix.
        /// </summary>
        private BPM2014_METIER.Joueurs.Joueur _mjp; // Joueur courant
        /// <summary>
        /// Set only when the contract type is 3; in every other case it stays 0. It is handed to
        /// the decision event created by the click handler.
        /// </summary>
        public int id_transfert;
        /// <summary>
        /// Suffix appended to several resource keys ("COMBO_6", "RAPPORT_SALAIRE",
        /// "CONTRAT_ERREUR_MS" and others) so the alternate wording is chosen when the player's
        /// Sexe is 1; otherwise it stays empty and the base keys are used.
        /// </summary>
        private string femme = "";
        // ====================================================================================
        // ==================================== C-TOR =========================================
        // ====================================================================================

        public Envoyer_contrat(int id_joueur, int Type)
        {
            // Idj and Typec are set before InitializeComponent so that they already hold their
            // values if anything runs while the XAML controls are being created.
            this.Idj = id_joueur;
            this.Typec = Type;
            InitializeComponent();

            // checkBox1 starts unchecked; it is checked later when the player is retired, and
            // again after an offer has been sent successfully.
            this.checkBox1.IsChecked = false;
            this.Idj = id_joueur;
            this._mjp = BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(id_joueur, false);
            this.label1.Text = "";
            this.textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("RAPPORT_OBSERVATION");
            ressource_design.InitialiserCheckBox(checkBox_europe, "");
            ressource_design.InitialiserCheckBox(checkBox_logement, "");
            ressource_design.InitialiserCheckBox(checkBox_relegation, "");
            ressource_design.InitialiserCheckBox(checkBox_voiture, "");
            this.label_fin.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_FIN") + " :";
            this.label_statut.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_STATUT") + " :";
            this.label_resp.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_RESP") + " :";
            this.label_temps.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_TEMPS") + " :";
            this.label_prime_champ.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_PRIME_CHAMP") + " :";
            this.label_prime_coupe.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_PRIME_COUPE") + " :";
            this.label_clause.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_CLAUSE") + " :";
            this.label_augmentation.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_AUGMENTATION") + " :";
            this.label_voiture.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_VOITURE") + " :";
            this.label_logement.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_LOGEMENT") + " :";
            this.label_relegation.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_RELEGATION") + " :";
            this.label_europe.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_EUROPE") + " :";
            // Default end date is 1 July of the year after the current game year; the click
            // handler falls back to the same values when a box is left empty.
            this.textBox_fin_jour.Text = "1";
            this.textBox_fin_mois.Text = "7";
            this.textBox_fin_annee.Text = (Partie.Partie_Memoire.DateActuelle.Year + 1).ToString();

            BPM2014_METIER.Joueurs.Joueur mjp = BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(id_joueur, false);
            // Sexe 1 switches the later resource keys to their "_1" variants.
            if (_mjp.EtatCivil.Sexe == 1)
                femme = "_1";

            // The position of each status in this array is its stored code: the click handler
            // saves SelectedIndex as statut and the prefill sets SelectedIndex from statut, so
            // reordering the array changes the meaning of saved contracts.
            string[] listStatuts = new string[] { MemoireLangue.Langue.GetStringFromResources("COMBO_STAR"),
                                                    MemoireLangue.Langue.GetStringFromResources("COMBO_TITULAIRE"),
                                                    MemoireLangue.Langue.GetStringFromResources("COMBO_TITU"),
                                                    MemoireLangue.Langue.GetStringFromResources("COMBO_6"+femme),
                                                    MemoireLangue.Langue.GetStringFromResources("COMBO_REMP"+femme),
                                                    MemoireLangue.Langue.GetStringFromResources("COMBO_ROT"),
                                                    MemoireLangue.Langue.GetStringFromResources("COMBO_ESP"+femme)};
            ressource_design.InitialiserComboBox(this.comboBox_statut, listStatuts);
            // Responsibilities are stored one above their index, so the first entry is saved as 1;
            // both prefills subtract 1 and the click handler adds 1.
            string[] listResponsabilites = new string[] { 
                                        MemoireLangue.Langue.GetStringFromResources("COMBO_LOF"),
                                            MemoireLangue.Langue.GetStringFromResources("COMBO_LS"),
                                            MemoireLangue.Langue.GetStringFromResources("COMBO_DEF"),
                                            MemoireLangue.Langue.GetStringFromResources("COMBO_ORG"),
                                            MemoireLangue.Langue.GetStringFromResources("COMBO_HOM"),
                                            MemoireLangue.Langue.GetStringFromResources("COMBO_PAR")};
            ressource_design.InitialiserComboBox(this.comboBox_resp, listResponsabilites);

            // The promise choice is stored as its index, so "PROMESSE_AUCUNE" at index 0 is saved
            // as 0.
            string[] listPromesses = new string[] { MemoireLangue.Langue.GetStringFromResources("PROMESSE_AUCUNE"),
                                            MemoireLangue.Langue.GetStringFromResources("PROMESSE_10"),
                                            MemoireLangue.Langue.GetStringFromResources("PROMESSE_15"),
                                            MemoireLangue.Langue.GetStringFromResources("PROMESSE_20"),
                                            MemoireLangue.Langue.GetStringFromResources("PROMESSE_25"),
                                            MemoireLangue.Langue.GetStringFromResources("PROMESSE_30"),
                                            MemoireLangue.Langue.GetStringFromResources("PROMESSE_35"),
                                            MemoireLangue.Langue.GetStringFromResources("PROMESSE_40")};
            ressource_design.InitialiserComboBox(this.comboBox_promesse, listPromesses);
            SqlCeConnection myCommandConnection;
            try
            {
                // A single connection serves every query of the constructor; all the work sits in
                // this try, so a failure at any step is logged and the form keeps whatever had
                // been filled in before it.
                myCommandConnection = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                myCommandConnection.Open();

                // masse salariale restante
                this.Saly = 0;


                // A retired player shows checkBox1 checked from the start.
                if (mjp.EtatCivil.Retraite == 1) checkBox1.IsChecked = true;

                // Récupération de l'id_transfert

                if (Type == 3)
                {
                    // Finds the transfer this team has issued for the player, skipping rows whose
                    // accepte is 4. ExecuteScalar yields the id of the first row, and when no row
                    // matches its null result converts to 0.
                    IDbCommand cmd = new SqlCeCommand("SELECT id FROM DYN_transfert WHERE idj=@idj AND idt_emet=@idt_emet AND accepte!=4", myCommandConnection);
                    cmd.Parameters.Add(new SqlCeParameter("@idj", mjp.EtatCivil.IdJoueur));
                    cmd.Parameters.Add(new SqlCeParameter("@idt_emet", Partie.Partie_Memoire.Equipe_id));
                    id_transfert = Convert.ToInt32(cmd.ExecuteScalar());
                    // Fermeture du cmd
                    cmd.Dispose();
                }

                // Masse and Saly are read fresh for the team each time the form is built.
                this.Masse = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(Partie.Partie_Memoire.Equipe_id, false).MasseSalariale;
                this.Saly = BPM2014.SVC.Equipes.Equipes_SVC.RechercherSalaireParEquipe(Partie.Partie_Memoire.Equipe_id,true);
                // Example: Masse 1,200,000 and Saly 80,000 give (1,200,000 − 960,000) / 12 =
                // 20,000 free per month. Dividing by 12d keeps the fraction in a double.
                this.ms_restante = (Masse - (12 * Saly)) / 12d;

                // A player already in the team gives back his current salary, because the new
                // contract replaces it. With 20,000 free and a current salary of 6,000, up to
                // 26,000 may be offered.
                if (mjp.EtatCivil.IdEquipe == Partie.Partie_Memoire.Equipe_id)
                    ms_restante = ms_restante + Contrats_SVC.RechercherSalaireEnCoursJoueur(mjp.EtatCivil.IdJoueur);

                // Amounts are kept in base units and turned into the chosen display currency by
                // Calculs.Devise; the click handler converts typed amounts back with
                // Calculs.ConversionDeviseBack.
                this.label_salaire.Text = MemoireLangue.Langue.GetStringFromResources("LABEL_SALAIRE") + " ( " + MemoireLangue.Langue.GetStringFromResources("LABEL_MS_DISPO") + " " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(ms_restante, 0))) + " " + Calculs.DeviseStrAbrev() + " ) :";
                this.textBox_salaire.Text = "4000";
                // The default offer is 5,000 base units, shown in display currency.
                this.textBox_salaire.Text = Calculs.Devise(5000, 0).ToString();


                // More than one pending offer from this team for this player: all of them are
                // deleted and the form keeps its defaults. Exactly one: the form is filled from
                // it. None, but the player is already in the team: the form is filled from his
                // current contract.
                List<BPM2014_METIER.Contrats.ContratJoueur> list = Contrats_SVC.rechercherContratsPendingsJoueurEquipe(this.Idj, Partie.Partie_Memoire.Equipe_id);
                if (list.Count > 1)
                {
                    Contrats_SVC.supprimerContratsPendingsJoueurEquipe(this.Idj, Partie.Partie_Memoire.Equipe_id);
                } 
                else if(list.Count == 1 || mjp.EtatCivil.IdEquipe == Partie.Partie_Memoire.Equipe_id)
                {
                    if (list.Count == 1)
                    {
                        // Salary and clause are stored in base units and converted for display; a
                        // salary of zero or less leaves the default in place.
                        long salaire = list[0].salaire;
                        if (salaire > 0) this.textBox_salaire.Text = Convert.ToInt32(Calculs.Devise(salaire,0)).ToString();

                        long duree = list[0].duree;
                        int temps_rest = 1;
                        if (temps_rest > 0) this.textBox_fin_jour.Text = temps_rest.ToString();

                        // End month and year are copied only when positive, so a blank stored
                        // value keeps the default end date.
                        int fin_mois = list[0].fin_mois;
                        if (fin_mois > 0) this.textBox_fin_mois.Text = fin_mois.ToString();

                        int fin_annee = list[0].fin_annee;
                        if (fin_annee > 0) this.textBox_fin_annee.Text = fin_annee.ToString();

                        this.comboBox_statut.SelectedIndex = list[0].statut;
                        // The stored responsibility is one above the combo index; see the list
                        // built above.
                        this.comboBox_resp.SelectedIndex = list[0].responsabilite - 1;
                        this.comboBox_promesse.SelectedIndex = list[0].promesse;

                        int prime_championnat = list[0].victoire_championnat;
                        // Bonuses of zero are shown, unlike the salary, because only negative
                        // values are skipped.
                        if (prime_championnat >= 0) this.textBox_prime_champ.Text = prime_championnat.ToString();

                        int prime_coupe = list[0].victoire_coupe; ;
                        if (prime_coupe >= 0) this.textBox_prime_coupe.Text = prime_coupe.ToString();

                        long clause = list[0].clause_liberatoire;
                        if (clause >= 0) this.textBox_clause.Text = Convert.ToInt32(Calculs.Devise(clause,0)).ToString();

                        int augment_anuelle = list[0].augmentation_annuelle;
                        if (augment_anuelle > 0) this.textBox_augmentation.Text = augment_anuelle.ToString();

                        // Each option flag is 1 when granted; any other value leaves the box
                        // unchecked. The click handler saves the reverse mapping.
                        int voiture = list[0].voiture;
                        if (voiture == 1)
                            this.checkBox_voiture.IsChecked = true;
                        else
                            this.checkBox_voiture.IsChecked = false;

                        int logement = list[0].logement;
                        if (logement == 1)
                            this.checkBox_logement.IsChecked = true;
                        else
                            this.checkBox_logement.IsChecked = false;

                        int europe = list[0].liberation_non_qualification_europe;
                        if (europe == 1)
                            this.checkBox_europe.IsChecked = true;
                        else
                            this.checkBox_europe.IsChecked = false;

                        int relegation = list[0].liberation_relegation;
                        if (relegation == 1)
                            this.checkBox_relegation.IsChecked = true;
                        else
                            this.checkBox_relegation.IsChecked = false;
                    }
                    else
                        if (mjp.EtatCivil.IdEquipe == Partie.Partie_Memoire.Equipe_id)
                        {
                            // Renewal case: every field is copied from the running contract, with
                            // no positivity checks, and the end year is raised by one so that, for
                            // example, a contract ending on 30/6 of year Y is proposed until 30/6
                            // of year Y+1.
                            BPM2014_METIER.Contrats.ContratJoueur contrat = Contrats_SVC.RechercherContratJoueurEnCours(id_joueur);
                            this.textBox_salaire.Text = Convert.ToInt32(Calculs.Devise(contrat.salaire, 0)).ToString();
                            long duree = contrat.duree;
                            this.textBox_fin_jour.Text = contrat.fin_jour.ToString();
                            this.textBox_fin_mois.Text = contrat.fin_mois.ToString();
                            this.textBox_fin_annee.Text = (contrat.fin_annee + 1).ToString();
                            this.comboBox_statut.SelectedIndex = contrat.statut;
                            this.comboBox_resp.SelectedIndex = contrat.responsabilite - 1;
                            this.comboBox_promesse.SelectedIndex = contrat.promesse;
                            this.textBox_prime_champ.Text = contrat.victoire_championnat.ToString();
                            this.textBox_prime_coupe.Text = contrat.victoire_coupe.ToString();
                            this.textBox_clause.Text = Convert.ToInt32(Calculs.Devise(contrat.clause_liberatoire, 0)).ToString();
                            this.textBox_augmentation.Text = contrat.augmentation_annuelle.ToString();
                            int voiture = contrat.voiture;
                            if (voiture == 1)
                                this.checkBox_voiture.IsChecked = true;
                            else
                                this.checkBox_voiture.IsChecked = false;

                            int logement = contrat.logement;
                            if (logement == 1)
                                this.checkBox_logement.IsChecked = true;
                            else
                                this.checkBox_logement.IsChecked = false;

                            int europe = contrat.liberation_non_qualification_europe;
                            if (europe == 1)
                                this.checkBox_europe.IsChecked = true;
                            else
                                this.checkBox_europe.IsChecked = false;

                            int relegation = contrat.liberation_relegation;
                            if (relegation == 1)
                                this.checkBox_relegation.IsChecked = true;
                            else
                                this.checkBox_relegation.IsChecked = false;
                        }

                }
                

                // Counts the reports this team holds on the player dated no later than the game
                // date; a count of zero shows the "no report" message instead of the report list.
                IDbCommand myCommand7 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_rapport_observer WHERE joueur_id=@joueur_id AND equipe_id=@equipe_id AND date<=@date", myCommandConnection);
                // ajout des paramètres
                myCommand7.Parameters.Add(new SqlCeParameter("@joueur_id", id_joueur));
                myCommand7.Parameters.Add(new SqlCeParameter("@equipe_id", Partie.Partie_Memoire.Equipe_id));
                SqlCeParameter paramDate7 = new SqlCeParameter("@date", SqlDbType.DateTime); paramDate7.Value = Partie.Partie_Memoire.DateActuelle;
                myCommand7.Parameters.Add(paramDate7);
                if (Convert.ToInt32(myCommand7.ExecuteScalar()) > 0)
                {
                    int id_observer = 0;
                    DateTime ddd = Partie.Partie_Memoire.DateActuelle;
                    DateTime dff = Partie.Partie_Memoire.DateActuelle;
                    // Reads the team's observation rows for this player; after the loop
                    // id_observer holds the id of the last row read, and it stays 0 if there are
                    // none.
                    IDbCommand myCommandp = new SqlCeCommand("SELECT * FROM DYN_observer WHERE joueur_id=@joueur_id AND equipe_id=@equipe_id", myCommandConnection);
                    myCommandp.Parameters.Add(new SqlCeParameter("@joueur_id", id_joueur));
                    myCommandp.Parameters.Add(new SqlCeParameter("@equipe_id", Partie.Partie_Memoire.Equipe_id));
                    IDataReader myReaderp = myCommandp.ExecuteReader();
                    while (myReaderp.Read())
                    {
                        id_observer = Convert.ToInt32(myReaderp["id"]);

                        DateTime date_debut = Convert.ToDateTime(myReaderp["date_debut"]);
                        DateTime date_fin = Convert.ToDateTime(myReaderp["date_fin"]);
                        int fin = Convert.ToInt32(myReaderp["fin"]);
                    }
                    myReaderp.Dispose();

                    // Vertical offset, inside Observation, of the next element added. It starts at
                    // 35 and grows by 65 for each salary report and by 35 for each rating row, so
                    // two salary reports and then one rating are placed at 35, 100 and 165.
                    int hauteurmini = 35;

                    //Rapport Argent :
                    IDbCommand myCommand5 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_rapport_observer WHERE id=@id AND type=1 AND date<=@date", myCommandConnection);
                    // ajout des paramètres
                    myCommand5.Parameters.Add(new SqlCeParameter("@id", id_observer));
                    SqlCeParameter paramDate5 = new SqlCeParameter("@date", SqlDbType.DateTime); paramDate5.Value = Partie.Partie_Memoire.DateActuelle;
                    myCommand5.Parameters.Add(paramDate5);
                    // Type 1 reports give the salary the player expects; they are listed only when
                    // at least one is dated up to the game date.
                    if (Convert.ToInt32(myCommand5.ExecuteScalar()) > 0)
                    {
                        IDbCommand myCommandf = new SqlCeCommand("SELECT * FROM DYN_rapport_observer WHERE id=@id AND type=1 AND date<=@date", myCommandConnection);
                        // ajout des paramètres
                        myCommandf.Parameters.Add(new SqlCeParameter("@id", id_observer));
                        SqlCeParameter paramDatef = new SqlCeParameter("@date", SqlDbType.DateTime); paramDatef.Value = Partie.Partie_Memoire.DateActuelle;
                        myCommandf.Parameters.Add(paramDatef);
                        IDataReader myReaderf = myCommandf.ExecuteReader();
                        while (myReaderf.Read())
                        {
                            int type = Convert.ToInt32(myReaderf["type"]);

                            TextBlock tb = new TextBlock();
                            tb.TextWrapping = TextWrapping.Wrap;
                            // The expected amount in info is stored in base units, so it is
                            // converted to display currency and framed by two resource strings.
                            tb.Text = MemoireLangue.Langue.GetStringFromResources("RAPPORT_SALAIRE" + femme) + " " +
                                      Utils.Pointf(Convert.ToInt32(Calculs.Devise(Convert.ToInt32(myReaderf["info"]), 0))) + " " + Calculs.DeviseStrAbrev() +
                                      MemoireLangue.Langue.GetStringFromResources("RAPPORT_SALAIRE_1");
                            tb.Margin = new Thickness(5, hauteurmini, 5, 0);
                            // Width is 5 less than the panel so that the wrapped text fits inside
                            // it together with the left margin.
                            tb.Width = Observation.Width - 5;
                            tb.VerticalAlignment = VerticalAlignment.Top;

                            Observation.Children.Add(tb);
                            hauteurmini = hauteurmini + 65;
                        }
                        myReaderf.Dispose();
                        myCommandf.Dispose();
                        //FIN Rapport Argent
                    }
                    myCommand5.Dispose();

                    //Rapport Etoile
                    IDbCommand myCommand6 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_rapport_observer WHERE id=@id AND type!=1 AND date<=@date", myCommandConnection);
                    // ajout des paramètres
                    myCommand6.Parameters.Add(new SqlCeParameter("@id", id_observer));
                    SqlCeParameter paramDate6 = new SqlCeParameter("@date", SqlDbType.DateTime); paramDate6.Value = Partie.Partie_Memoire.DateActuelle;
                    myCommand6.Parameters.Add(paramDate6);
                    // Every report type other than 1 is shown as a label followed by a star image.
                    if (Convert.ToInt32(myCommand6.ExecuteScalar()) > 0)
                    {
                        IDbCommand myCommandr = new SqlCeCommand("SELECT * FROM DYN_rapport_observer WHERE id=@id AND type!=1 AND date<=@date", myCommandConnection);
                        // ajout des paramètres
                        myCommandr.Parameters.Add(new SqlCeParameter("@id", id_observer));
                        SqlCeParameter paramDater = new SqlCeParameter("@date", SqlDbType.DateTime); paramDater.Value = Partie.Partie_Memoire.DateActuelle;
                        myCommandr.Parameters.Add(paramDater);
                        IDataReader myReaderr = myCommandr.ExecuteReader();
                        while (myReaderr.Read())
                        {
                            int type = Convert.ToInt32(myReaderr["type"]);
                            int info = Convert.ToInt32(myReaderr["info"]);

                            TextBlock tb = new TextBlock();

                            // Type 2 has its own key; any other type n uses "RAPPORT_I_" followed
                            // by n, for example "RAPPORT_I_5" for type 5.
                            if (type == 2)
                                tb.Text = MemoireLangue.Langue.GetStringFromResources("RAPPORT_BLE") + " :";
                            else
                                tb.Text = MemoireLangue.Langue.GetStringFromResources("RAPPORT_I_" + type) + " :";

                            tb.FontSize = 11;
                            tb.VerticalAlignment = VerticalAlignment.Top;
                            tb.Margin = new Thickness(5, hauteurmini, 5, 0);

                            Observation.Children.Add(tb);

                            Image img = new Image();
                            img.Stretch = Stretch.Uniform;
                            img.VerticalAlignment = VerticalAlignment.Top;
                            img.HorizontalAlignment = HorizontalAlignment.Left;
                            // The star file is chosen from the folder of the running assembly and
                            // from the star count that Utils.NbEtoilesPotentiel gives for info; a
                            // count of 3 loads images\decor\icones\etoile3.png.
                            img.Source = Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\etoile" + (Utils.NbEtoilesPotentiel(info)).ToString() + ".png");
                            // Left margin 100 places the stars to the right of the label on the
                            // same row; the top is 4 pixels higher to line the image up with the
                            // text.
                            img.Margin = new Thickness(100, hauteurmini - 4, 0, 0);

                            Observation.Children.Add(img);

                            hauteurmini = hauteurmini + 35;
                        }
                        myReaderr.Dispose();
                        myCommandr.Dispose();
                        //FIN Rapport Etoile
                    }
                    myCommand6.Dispose();



                }
                else
                {
                    // Shown when the team holds no report dated up to the game date; it uses the
                    // full panel width and sits lower than the first report would.
                    TextBlock tb = new TextBlock();

                    tb.Text = MemoireLangue.Langue.GetStringFromResources("RAPPORT_AUCUN" + femme);
                    tb.TextWrapping = TextWrapping.Wrap;
                    tb.TextAlignment = TextAlignment.Justify;
                    tb.VerticalAlignment = VerticalAlignment.Top;
                    tb.Width = Observation.Width;
                    tb.Margin = new Thickness(10, 60, 10, 0);

                    Observation.Children.Add(tb);
                }
                myCommand7.Dispose();


                myCommandConnection.Close();
                myCommandConnection.Dispose();
            }
            catch (Exception e_retouj)
            {
                // Any failure while building the form is only logged; no message is shown to the
                // user.
                Transverse.Helper.Monitoring.Exception("envoyer_contrat 11", e_retouj);
            }
        }




        // ====================================================================================
        // ================================ EVENEMENTS ========================================
        // ====================================================================================


        private void image_valider_MouseDown(object sender, MouseButtonEventArgs e)
        {

            // Reads the form, counts every rule broken in erreur, and saves only when the count is
            // zero: the budget check comes first and has its own message, and any other failure
            // gives the generic contract error.
            try
            {

                SqlCeConnection myCommandConnection;
                // A separate connection is opened for the Persist calls of this click.
                myCommandConnection = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                myCommandConnection.Open();

                int erreur = 0;

                // An empty salary box means 5,000; typed text is read as display currency,
                // converted back to base units and rounded.
                int salaire = 5000;

                if (this.textBox_salaire.Text.Length > 0)
                    salaire = Convert.ToInt32(Math.Round(Calculs.ConversionDeviseBack(Convert.ToInt32(this.textBox_salaire.Text)), 0));

                // Example: with 20,000 free per month, an offer of 25,000 leaves −5,000 and stops
                // here with the budget message.
                if (ms_restante - salaire < 0)
                    erreur++;

                if (erreur > 0)
                {

                    frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("CONTRAT_ERREUR_MS" + femme), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));

                }
                else
                {
                    // A salary of 800 or less is refused, but it is reported through the generic
                    // error message rather than a dedicated one.
                    if (salaire <= 800)
                        erreur++;


                    //Récupérations des infos :
                    // date d'envoi :
                    int em_jour = Partie.Partie_Memoire.DateActuelle.Day;
                    int em_mois = Partie.Partie_Memoire.DateActuelle.Month;
                    int em_annee = Partie.Partie_Memoire.DateActuelle.Year;


                    // End day, month and year fall back to the same defaults as the constructor
                    // when their boxes are empty.
                    int fin_jour = 1;
                    if (this.textBox_fin_jour.Text.Length > 0)
                        fin_jour = Convert.ToInt32(this.textBox_fin_jour.Text);


                    int fin_mois = 7;
                    if (this.textBox_fin_mois.Text.Length > 0)
                        fin_mois = Convert.ToInt32(this.textBox_fin_mois.Text);
                    // A month outside 1–12 is an error, even though the month box accepts 0 while
                    // typing.
                    if ((fin_mois < 1) || (fin_mois > 12)) erreur++;

                    int fin_annee = Partie.Partie_Memoire.DateActuelle.Year + 1;
                    if (this.textBox_fin_annee.Text.Length > 0)
                        fin_annee = Convert.ToInt32(this.textBox_fin_annee.Text);
                    // Only years earlier than the game year fail here; an end date earlier in the
                    // current year is caught by the duration check below.
                    if (fin_annee < Partie.Partie_Memoire.DateActuelle.Year) erreur++;

                    int duree = 12;

                    //Vérification que la date de fin est supérieur à la date d'envoi
                    try
                    {
                        
                        // new DateTime throws for impossible dates such as 31/4, and the catch
                        // counts that as an error. duree is the gap in months between the end date
                        // and the game date, so an end date not later than the game date is
                        // rejected.
                        DateTime Date = new DateTime(fin_annee, fin_mois, fin_jour);
                        duree = Utils.GetDifferenceBetweenDateTimeinMonths(Date, Partie.Partie_Memoire.DateActuelle);
                        if (duree <= 0) erreur++;
                    }
                    catch
                    {
                       erreur++;
                    }


                    // Combo indices are stored unchanged, apart from responsibility, which is
                    // stored one higher to match the stored numbering.
                    int statut = this.comboBox_statut.SelectedIndex;
                    int responsabilite = this.comboBox_resp.SelectedIndex + 1;
                    int promesse = this.comboBox_promesse.SelectedIndex;

                    if ((statut < 0) || (responsabilite < 0) || (promesse < 0)) erreur++;


                    // Bonuses and the annual raise default to 0 when empty, and negative entries
                    // are clamped to 0 rather than rejected.
                    int victory = 0;
                    if (this.textBox_prime_champ.Text.Length > 0)
                        victory = Convert.ToInt32(this.textBox_prime_champ.Text);

                    if (victory <= 0) victory = 0;


                    int cup_victory = 0;
                    if (this.textBox_prime_coupe.Text.Length > 0)
                        cup_victory = Convert.ToInt32(this.textBox_prime_coupe.Text);

                    if (cup_victory <= 0) cup_victory = 0;


                    int clause = 0;
                    if (this.textBox_clause.Text.Length > 0)
                        clause = Convert.ToInt32(Math.Round(Calculs.ConversionDeviseBack(Convert.ToInt32(this.textBox_clause.Text)), 0));

                    if (clause <= 0) clause = 0;


                    int augment_annuelle = 0;
                    if (this.textBox_augmentation.Text.Length > 0)
                        augment_annuelle = Convert.ToInt32(this.textBox_augmentation.Text);

                    if (augment_annuelle <= 0) augment_annuelle = 0;

                    // Checkboxes become 1/0 flags, the same mapping the constructor reads back.
                    int voiture = 0;
                    if (this.checkBox_voiture.IsChecked == true)
                        voiture = 1;

                    int logement = 0;
                    if (this.checkBox_logement.IsChecked == true)
                        logement = 1;


                    int europe = 0;
                    if (this.checkBox_europe.IsChecked == true)
                        europe = 1;

                    int relegation = 0;
                    if (this.checkBox_relegation.IsChecked == true)
                        relegation = 1;

                    // ================================================= 16/09/2009 Suppression de l'ancien contrat en attente d'une même équipe vs même joueur

                    if (Contrats_SVC.rechercherContratsPendingsJoueurEquipe(this.Idj, Partie.Partie_Memoire.Equipe_id).Count > 1)
                    {
                        Contrats_SVC.supprimerContratsPendingsJoueurEquipe(this.Idj, Partie.Partie_Memoire.Equipe_id);
                    }


                    if (erreur == 0)
                    {
                        // With no offer sent yet, a new contract is built with the game date as
                        // its sending date and Typec as its type; otherwise the first pending
                        // offer returned is overwritten and saved again.
                        if (!Contrats_SVC.isContractSentBetweenPlayerTeam(this.Idj, Partie.Partie_Memoire.Equipe_id))
                        {
                            // ============================== Création d'un nouveau contrat ==============================================
                            ContratJoueur contrat = new ContratJoueur(this.Idj, Partie.Partie_Memoire.Equipe_id, duree, em_jour, em_mois, em_annee, fin_jour, fin_mois, fin_annee, salaire, voiture, logement, statut, responsabilite, promesse, this.Typec, Partie.Partie_Memoire.DateActuelle.Day, Partie.Partie_Memoire.DateActuelle.Month, Partie.Partie_Memoire.DateActuelle.Year, 0, victory, cup_victory, clause, europe, relegation, augment_annuelle);

                            Contrats_SVC.Persist(contrat, myCommandConnection); 
                        }
                        else
                        {
                            //Update contract
                             List<ContratJoueur> list = Contrats_SVC.rechercherContratsPendingsJoueurEquipe(this.Idj, Partie.Partie_Memoire.Equipe_id);

                            // Every term is replaced, and the sending date is moved to the game
                            // date, so the updated offer counts as freshly sent.
                            list[0].duree = duree;
                            list[0].fin_jour = fin_jour;
                            list[0].fin_mois = fin_mois;
                            list[0].fin_annee = fin_annee;
                            list[0].salaire = salaire;

                            list[0].emission_jour = em_jour;
                            list[0].emission_mois = em_mois;
                            list[0].emission_annee  = em_annee;

                            list[0].statut = statut;
                            list[0].responsabilite = responsabilite;
                            list[0].promesse = promesse;

                            list[0].victoire_championnat = victory;
                            list[0].victoire_coupe = cup_victory;
                            list[0].clause_liberatoire = clause;

                            list[0].voiture = voiture;
                            list[0].logement = logement;
                            list[0].augmentation_annuelle = augment_annuelle;
                            list[0].liberation_non_qualification_europe = europe;
                            list[0].liberation_relegation = relegation;

                            // accepte takes the contract type again, which puts the updated offer
                            // back into the state of a newly sent one of this type.
                            list[0].accepte = Typec;

                            Contrats_SVC.Persist(list[0], myCommandConnection); 

                        }

                       

     
                        // One decision event per player: if none exists yet, a new one is
                        // scheduled; otherwise the existing one is postponed.
                        if (Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat", this.Idj).Count == 0)
                        {

                            Random rnd = new Random((int)System.DateTime.Now.Ticks);
                            DateTime evenement_date = Memoire.Partie.Partie_Memoire.DateActuelle;
                            // Random.Next(4, 7) excludes its upper bound, so the decision comes 4,
                            // 5 or 6 days after the game date; from a game date of 10/8 it falls
                            // between 14/8 and 16/8.
                            evenement_date = evenement_date.AddDays(rnd.Next(4, 7));
                            int evenement_jour = evenement_date.Day;
                            int evenement_mois = evenement_date.Month;
                            int evenement_annee = evenement_date.Year;

                            // The event carries the player id and id_transfert, which is 0 unless
                            // the contract type is 3.
                            BPM2014.SVC.Evenements_SVC.AjouterEvenement(0, evenement_jour, evenement_mois, evenement_annee, new BPM2014.Metier.Evenements.ChoisirContrat(), this.Idj, id_transfert, 0, 0, 0, 0, 0, 0, 0, "");
                        }
                        else
                        {
                            List<Evenement> levs = Evenement.rechercherEvenementsParArgIdEtFonction("choisir_contrat", this.Idj);
                            if (levs.Count > 0)
                            {
                                // The existing event is pushed back two days, but never before two
                                // days after the game date. Example: an event on 5/8 with a game
                                // date of 10/8 moves to 7/8, which is earlier than 10/8, so it is
                                // set to 12/8 instead.
                                DateTime ddd = new DateTime(levs[0].Date_annee, levs[0].Date_mois, levs[0].Date_jour);
                                ddd = ddd.AddDays(2);
                                if (ddd < Memoire.Partie.Partie_Memoire.DateActuelle)
                                    ddd = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(2);
                                levs[0].Date = ddd;
                                levs[0].Persist(myCommandConnection); 
                            }

                            //Suppression des limites de contrats si existe

                            Evenement.supprimerEvenementsParArgIdEtFonction("limite_envoi_contrat", this.Idj);
                        }

                        // checkBox1 is checked to show that an offer has been sent.
                        this.checkBox1.IsChecked = true;
                    }
                    else
                    {
                        // Covers every check except the budget check: salary, date, duration or a
                        // missing combo choice.
                        frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("ERREUR_CONTRAT"), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));

                    }

                    myCommandConnection.Close();
                    myCommandConnection.Dispose();

                }

            }
            catch (Exception e_mad38)
            {
                // Failures while saving are logged only; the form stays as the user left it.
                Monitoring.Exception("blabla", e_mad38);
            }


        }

        /// <summary>
        /// Live feedback on the salary box: once it holds three or more characters the amount is
        /// parsed, held at no less than 800, capped to the free budget, and shown as a yearly total
        /// in label1.
        /// </summary>
        private void textBox_salaire_TextChanged(object sender, EventArgs e)
        {
            if (textBox_salaire.Text.Length >= 3)
            {
                int j_s2 = 0;

                try
                {
                    // Text that does not parse resets the box to 100 base units in display
                    // currency; writing Text raises this handler again with that value, while j_s2
                    // stays 0 in the current pass.
                    j_s2 = Convert.ToInt32(Math.Round(Calculs.ConversionDeviseBack(Convert.ToInt32(textBox_salaire.Text)), 0));
                }
                catch
                {
                    textBox_salaire.Text = Convert.ToInt32(Calculs.Devise(100, 0)).ToString();
                }


                // Raising j_s2 to 800 affects only the yearly total shown here; the box keeps the
                // value the user typed.
                if (j_s2 <= 800) j_s2 = 800;

                if (ms_restante - j_s2 < 0)
                {
                    // Above the budget, the box is rewritten with the free amount rounded, for
                    // example 20,000 from 19,999.6, but only when that amount is at least 800;
                    // writing Text raises this handler again.
                    j_s2 = Convert.ToInt32(Math.Round(ms_restante, 0));
                    if (j_s2 >= 800)
                    {
                        this.textBox_salaire.Text = Convert.ToString(Convert.ToInt32(Calculs.Devise(j_s2, 0)));
                    }
                }

                if (j_s2 >= 0)
                {
                    // Monthly times 12 gives the yearly figure, for example 20,000 gives 240,000,
                    // converted for display.
                    int j_xx = j_s2 * 12;
                    this.label1.Text = "= " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(j_xx, 0))) + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                }

            }
            else
            {
                try
                {
                    // label1 is tested for null because the handler can run before every control
                    // has been assigned; in that case nothing is written.
                    if (this.label1 != null)
                        this.label1.Text = "= " + Utils.Pointf(0)  + " " + Calculs.DeviseStrAbrev() + MemoireLangue.Langue.GetStringFromResources("STAFF_PAR_AN");
                }
                catch { }
            }
        }

        /// <summary>
        /// The end-day box resets to "1" whenever its text does not parse, an empty box included;
        /// the range 0–31 is checked only once two digits are typed, so "45" becomes "1" while a
        /// single "4" is left alone.
        /// </summary>
        private void textBox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                int a = Convert.ToInt32(this.textBox_fin_jour.Text);

                if (this.textBox_fin_jour.Text.Length > 1)
                {

                    if (a < 0 || a > 31) this.textBox_fin_jour.Text = "1";
                }
            }
            catch { this.textBox_fin_jour.Text = "1"; }
        }

        /// <summary>
        /// Same pattern for the month: text that does not parse, or a two-digit value above 12 such
        /// as "13", resets the box to "1".
        /// </summary>
        private void textBox_fin_mois_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                int a = Convert.ToInt32(this.textBox_fin_mois.Text);

                if (this.textBox_fin_mois.Text.Length > 1)
                {

                    if (a < 0 || a > 12) this.textBox_fin_mois.Text = "1";
                }
            }
            catch { this.textBox_fin_mois.Text = "1"; }
        }

        /// <summary>
        /// The year is checked only once four digits are typed; a year before the game year, or
        /// text that does not parse, resets the box to the game year plus one.
        /// </summary>
        private void textBox_fin_annee_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                int a = Convert.ToInt32(this.textBox_fin_annee.Text);

                if (this.textBox_fin_annee.Text.Length > 3)
                {
                    if (a < 0 || a < Partie.Partie_Memoire.DateActuelle.Year) this.textBox_fin_annee.Text = (Partie.Partie_Memoire.DateActuelle.Year + 1).ToString();
                }
            }
            catch { this.textBox_fin_annee.Text = (Partie.Partie_Memoire.DateActuelle.Year + 1).ToString(); }
        }

        private void textBox_salaire_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            TextBox tb = new TextBox();
            try
            {
                Convert.ToInt32(tb.Text);
            }
            catch
            {
                tb.Text = "0";
            }
        }
    }
}

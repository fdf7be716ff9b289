/*
 * Shows a team's scouting screen. It reads the team's three scout slots, lists the players under
 * observation with whatever report values have been revealed so far, and lets the user assign a
 * scout to a player or cancel an observation. The constructor calls Remplir, which sets panel
 * visibility, the scout load labels and the combo boxes; a comboBox2 selection drives
 * RemplirDatagrid, which builds the grid from DYN_observer and DYN_rapport_observer, or from
 * DYN_rapport_espoir for the last entry. Validating the popup calls Nouvelle_Observation, which
 * writes the observation, five dated report rows and their game events, then calls Remplir again.
 * Remplir fills the scout1..scout3 and Tagscout1..Tagscout3 fields that the combo and click
 * handlers read, so it must run before those handlers act.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Data;
using System.Collections.ObjectModel;
using BPM2014_METIER.Joueurs;
using Joueur = BPM2014_METIER.Joueurs.Joueur;
using Classes;
using Transverse.Helper;
using Memoire;
using Partie = Memoire.Partie;
using WELVIVO;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour observer.xaml
    /// </summary>
    public partial class observer : UserControl
    {
        /// <summary>
        /// Number of filled scout slots counted by Remplir; zero hides all three panels.
        /// </summary>
        public int NBScout;
        /// <summary>
        /// Level of the scout in slot 1 as read from DYN_staff, where 0 means the slot is empty.
        /// The level also builds the "STAFF_" resource key and is passed to Nouvelle_Observation as
        /// the level that selects the error margin.
        /// </summary>
        public int scout1;
        public int scout2;
        public int scout3;        
        /// <summary>
        /// Number of open observations (fin=0) currently held by scout 1, out of a limit of 6 that
        /// the label and the handlers check.
        /// </summary>
        public int Tagscout1;
        public int Tagscout2;
        public int Tagscout3;
       
        /// <summary>
        /// Player offered for a new observation, kept so that the validate button and the event
        /// calls of Nouvelle_Observation can reach it after construction.
        /// </summary>
        public int JoueurId;

        /// <summary>
        /// Context menu shared by every row; dataGrid1_MouseLeftButtonUp reattaches and refills it
        /// on each click outside the delete column.
        /// </summary>
        public ContextMenu cmenuObserver;

        /// <summary>
        /// Rows of the grid, replaced with a new collection on every RemplirDatagrid call rather
        /// than cleared in place.
        /// </summary>
        public ObservableCollection<ObserverListe> _Data { get; set; }

        /// <summary>
        /// Suffix added to some resource keys; it becomes "_1" when MemoireService.getSexePartie()
        /// returns 1, so the texts for that game mode are picked.
        /// </summary>
        private string femme = "";

        /// <summary>
        /// newj greater than 0 asks Remplir to open the assignment popup for joueurid. The header
        /// setup and the suffix choice must come before Remplir, which reads femme.
        /// </summary>
        public observer(int newj, int joueurid)
        {
            InitializeComponent();

            cmenuObserver = new ContextMenu();

            JoueurId = joueurid;

            // Column 1 keeps the header from the markup. Column 7 gets an empty header because it
            // is the clickable delete column handled in dataGrid1_MouseLeftButtonUp.
            dataGrid1.Columns[0].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_NOM");
            dataGrid1.Columns[2].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_POT");
            dataGrid1.Columns[3].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_MOT");
            dataGrid1.Columns[4].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_BLE");
            dataGrid1.Columns[5].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_REG");
            dataGrid1.Columns[6].Header = MemoireLangue.Langue.GetStringFromResources("LISTE_SAL");
            dataGrid1.Columns[7].Header = "";
            label3.Text = "";

            if (MemoireService.getSexePartie() == 1)
            {
                femme = "_1";
            }
            
            textBlock_encours.Text = MemoireLangue.Langue.GetStringFromResources("OBSERVER_OBSERVATION" + femme);
            textBlock_rapport.Text = MemoireLangue.Langue.GetStringFromResources("OBSERVER_RAPPORT");
            textBlock_assigner.Text = MemoireLangue.Langue.GetStringFromResources("OBSERVER_ASSIGNER");


            Remplir(newj, joueurid);
            


        }
      
        /// <summary>
        /// Refreshes the scout counts, the panels, the popup and the three combo boxes from the
        /// database. Called with (0, 0) after any change, which skips the popup and fills comboBox3
        /// with nothing. Errors are logged through Monitoring and the screen is left as far as it
        /// got.
        /// </summary>
        private void Remplir(int newj, int joueurid)
        {
            try
            {
                             
                SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cn.Open();

                IDbCommand cmd;
                // A player who already has an open observation for this team cannot be assigned
                // again, so newj is cleared and the popup and the comboBox3 entries are skipped
                // below.
                if (newj > 0)
                {
                    cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_observer WHERE joueur_id=" + joueurid + " AND fin=0 AND equipe_id=" + Partie.Partie_Memoire.Equipe_id, cn);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) != 0)
                    {
                        newj = 0;
                    }
                }
                // nb de scout dispo

                label1.Text = MemoireLangue.Langue.GetStringFromResources("OBSERVER_NB_0") + " ";
                cmd = new SqlCeCommand("SELECT scout1, scout2, scout3 FROM DYN_staff WHERE id_equipe=" + Partie.Partie_Memoire.Equipe_id, cn);
                IDataReader dr = cmd.ExecuteReader();
                int nb = 0;
                // Each nonzero slot adds one to nb. If the team had several staff rows the last
                // row read would set the fields, while nb would add up over every row.
                while (dr.Read())
                {
                    scout1 = Convert.ToInt32(dr["scout1"]);
                    if (scout1 > 0) { nb++; }
                    scout2 = Convert.ToInt32(dr["scout2"]);
                    if (scout2 > 0) { nb++; }
                    scout3 = Convert.ToInt32(dr["scout3"]);
                    if (scout3 > 0) { nb++; }
                }
                dr.Dispose();
                label1.Text += nb.ToString();

                // With no scout at all, the assignment, in-progress and report panels are all
                // hidden.
                if (nb == 0)
                {
                    panel_assigner.Visibility = Visibility.Hidden;
                    panel_encours.Visibility = Visibility.Hidden;
                    panel_rapport.Visibility = Visibility.Hidden;
                  
                }
                else
                {
                    panel_assigner.Visibility = Visibility.Visible;
                    panel_encours.Visibility = Visibility.Visible;
                    panel_rapport.Visibility = Visibility.Visible;
                    
                }
                // Picks the plural or singular wording after the count, so 2 or 3 scouts use
                // OBSERVER_NB_2 and 0 or 1 use OBSERVER_NB_1.
                if (nb > 1)
                {
                    label1.Text += " " + MemoireLangue.Langue.GetStringFromResources("OBSERVER_NB_2");
                }
                else
                {
                    label1.Text += " " + MemoireLangue.Langue.GetStringFromResources("OBSERVER_NB_1");
                }
                NBScout = nb;



                IDbCommand cmd2;
                // The popup panel replaces the main page only when a player was proposed, was not
                // already under observation, and at least one scout exists.
                if (newj > 0 && nb > 0)
                {

                    panel1.Visibility = Visibility.Visible;
                    Page_observer.Visibility = Visibility.Hidden;
                    if (nb > 0)
                    {
                       
                        label2.Text = MemoireLangue.Langue.GetStringFromResources("OBSERVER_POPUP_0");
                        // Builds the popup text from the first name and then the last name, read
                        // with two scalar queries on the same command object.
                        cmd2 = new SqlCeCommand("SELECT joueur_prenom FROM DYN_joueur WHERE joueur_id=" + joueurid, cn);
                        label2.Text += " " + Convert.ToString(cmd2.ExecuteScalar());
                        cmd2.CommandText = "SELECT joueur_nom FROM DYN_joueur WHERE joueur_id=" + joueurid;
                        label2.Text += " " + Convert.ToString(cmd2.ExecuteScalar());
                        label2.Text += ". " + MemoireLangue.Langue.GetStringFromResources("OBSERVER_POPUP_1");
                        cmd2.Dispose();

                    }
                    else
                    {
                        label2.Text = MemoireLangue.Langue.GetStringFromResources("OBSERVER_POPUP_3");
                    }



                }
                label1.Text += " " + MemoireLangue.Langue.GetStringFromResources("OBSERVER_NB_3" + femme);

                
                // ax holds the slot names for comboBox1 and comboBox2. ax2 holds, for comboBox3,
                // each slot's name with its level text, or the "none" text when the slot is empty
                // or no player is proposed.
                cmd = new SqlCeCommand("", cn);
                string[] ax = new string[3];
                string[] ax2 = new string[3];

                // The same query feeds the "n/6" label and Tagscout1, so the load shown is the
                // load that comboBox3_SelectedIndexChanged and image_valider_MouseDown test
                // against the limit of 6.
                if (scout1 > 0)
                {
                    label_scout1.Visibility = Visibility.Visible;
                    cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_observer WHERE scout=1 AND fin=0 AND equipe_id=" + Partie.Partie_Memoire.Equipe_id, cn);
                    label_scout1.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT1") + " : " + Convert.ToString(cmd.ExecuteScalar()) + "/6";
                    ax[0] = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT1");
                    Tagscout1 = Convert.ToInt32(cmd.ExecuteScalar());
                    if (newj > 0)
                    {
                        ax2[0] = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT1") + "  " + MemoireLangue.Langue.GetStringFromResources("STAFF_" + scout1);
                    }
                    else
                    {

                        ax2[0] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                    }

                }
                else
                {
                    ax2[0] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                    ax[0] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                    label_scout1.Visibility = Visibility.Hidden;
                }

                // Same steps as slot 1, for scout 2.
                if (scout2 > 0)
                {
                    label_scout2.Visibility = Visibility.Visible;
                    cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_observer WHERE scout=2 AND fin=0 AND equipe_id=" + Partie.Partie_Memoire.Equipe_id, cn);
                    label_scout2.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT2") + " : " + Convert.ToString(cmd.ExecuteScalar()) + "/6";
                    ax[1] = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT2");
                    Tagscout2 = Convert.ToInt32(cmd.ExecuteScalar());
                    if (newj > 0)
                    {
                        ax2[1] = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT2") + "  " + MemoireLangue.Langue.GetStringFromResources("STAFF_" + scout2);
                    }
                    else
                    {

                        ax2[1] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                    }
                }
                else
                {
                    ax2[1] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                    ax[1] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                    label_scout2.Visibility = Visibility.Hidden;
                }

                // Same steps as slot 1, for scout 3.
                if (scout3 > 0)
                {
                    label_scout3.Visibility = Visibility.Visible;
                    cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_observer WHERE scout=3 AND fin=0 AND equipe_id=" + Partie.Partie_Memoire.Equipe_id, cn);
                    label_scout3.Text = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT3") + " : " + Convert.ToString(cmd.ExecuteScalar()) + "/6";

                    ax[2] = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT3");
                    Tagscout3 = Convert.ToInt32(cmd.ExecuteScalar());
                    if (newj > 0)
                    {
                        ax2[2] = MemoireLangue.Langue.GetStringFromResources("STAFF_SCOUT3") + "  " + MemoireLangue.Langue.GetStringFromResources("STAFF_" + scout3);
                    }
                    else
                    {

                        ax2[2] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                    }
                }
                else
                {
                    ax2[2] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                    ax[2] = MemoireLangue.Langue.GetStringFromResources("ENTRAINEMENT_AUCUN");
                    label_scout3.Visibility = Visibility.Hidden;
                }

                // comboBox2 order matters: index 0 is every scout, 1 to 3 are the scout slots, and
                // 4 is the prospect list. RemplirDatagrid uses the index directly as the scout
                // number and treats 4 as prospects.
                string[] lst = new string[5];
                lst[1] = ax[0];
                lst[2] = ax[1];
                lst[3] = ax[2];
                lst[0] = MemoireLangue.Langue.GetStringFromResources("SCOUT_TOUS");
                lst[4] = MemoireLangue.Langue.GetStringFromResources("SCOUT_ESPOIRS");
                ressource_design.InitialiserComboBox(comboBox2, lst);
                ressource_design.InitialiserComboBox(comboBox1, ax);
                // comboBox3 is only refilled when a popup is needed, so its entries keep their
                // order 0 to 2 matching scout slots 1 to 3.
                if (newj > 0)
                {
                    ressource_design.InitialiserComboBox(comboBox3, ax2);
                }


                cmd.Dispose();


                // Resets the filter to "all scouts"; RemplirDatagrid reads this index to choose
                // what the grid shows.
                comboBox2.SelectedIndex = 0;
                cmd.Dispose();
                cn.Close();
                cn.Dispose();

            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme remplir espoir,", ex);
            }
        }


        /// <summary>
        /// Starts an observation of player idj by scout slot scoutid (1 to 3) whose level is
        /// niveauscout. niveauscout indexes six-entry bias tables, so it must stay between 0 and 5.
        /// Writes one DYN_observer row, five DYN_rapport_observer rows with noisy values, one end
        /// event and five report events. Then the popup closes and Remplir(0, 0) reloads the
        /// counts.
        /// </summary>
        private void Nouvelle_Observation(int idj, int scoutid, int niveauscout)
        {
            try
            {
                // verifier que le joueur ne soit pas encours d'observation par ce staff
                SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cn.Open();


                IDbCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_observer WHERE joueur_id=" + idj + " AND fin=0 AND equipe_id=" + Partie.Partie_Memoire.Equipe_id, cn);
                // The check counts open observations of this player by the team with any scout,
                // not only by scoutid. If one exists, nothing is written and the popup just
                // closes.
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {

                    // Clears any earlier, finished observation of this player and its reports, so
                    // the player has at most one observation and one set of reports per team.
                    cmd = new SqlCeCommand("DELETE FROM DYN_observer WHERE equipe_id=" + Partie.Partie_Memoire.Equipe_id + " AND joueur_id=" + idj, cn);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "DELETE FROM DYN_rapport_observer WHERE joueur_id=" + idj + " AND equipe_id=" + Partie.Partie_Memoire.Equipe_id;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    // valeurs reelles
                    int potentiel_reel = 0;
                    int reg_reel = 0;
                    int frequence_reel = 0;
                    int sal_reel = 0;
                    int motivation_reel = 0;

                    int retraite = 0;

                    // The true values read here are the base that each report distorts. Salary is
                    // rounded to a whole number.
                    Joueur joueur = SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(idj);
                    potentiel_reel = joueur.Attributs.PotentielMatch;
                    reg_reel = joueur.Regularite;
                    frequence_reel = joueur.Attributs.FrequenceBlessureMatch;
                    sal_reel = Convert.ToInt32(Math.Round(joueur.Aptitudes.SalaireEstime, 0));
                    motivation_reel = joueur.Attributs.MotivationMatch;
                    retraite = joueur.EtatCivil.Retraite;


                    // A player whose Retraite is nonzero gets no new observation. The deletes
                    // above have already run, and the panels stay as they are.
                    if (retraite == 0)
                    {

                        int c = 0;
                        int type = 0;
                        int ix = 0;

                        // Seeded from the clock ticks, so each call gives a different spacing,
                        // report order and noise.
                        Random random = new Random((int)DateTime.Now.Ticks);

                        DateTime date_debut = Partie.Partie_Memoire.DateActuelle;
                        // Next(8, 15) gives 8 to 14 days between reports. With 10 days, the
                        // reports fall on days 10, 20, 30, 40 and 50 after today, and the end date
                        // is day 51.
                        int jour_espacement = random.Next(8, 15);

                        // One slot for each report type: 0 potential, 1 salary, 2 injury
                        // frequency, 3 motivation, 4 regularity. Each slot is set to -1 once it is
                        // used.
                        int[] liste = new int[5] { 0, 1, 2, 3, 4 };

                        DateTime date_fin = Partie.Partie_Memoire.DateActuelle;
                        date_fin = date_fin.AddDays((jour_espacement * 5) + 1);

                        // enregistre le nouveau scout dans la base de donnée
                        cmd = new SqlCeCommand("INSERT INTO DYN_observer (joueur_id, scout, date_debut, date_fin, fin, equipe_id) VALUES(" + idj + ", " + scoutid + ", @date, @date2, 0, " + Partie.Partie_Memoire.Equipe_id + ")", cn);
                        SqlCeParameter param = new SqlCeParameter("@date", SqlDbType.DateTime);
                        param.Value = date_debut;
                        cmd.Parameters.Add(param);
                        SqlCeParameter param2 = new SqlCeParameter("@date2", SqlDbType.DateTime);
                        param2.Value = date_fin;
                        cmd.Parameters.Add(param2);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();

                        // ajoute l evenement de fin d observation des le premier jour
                        IDbCommand cmd_identify = new SqlCeCommand("SELECT @@IDENTITY AS TEMPNAME", cn);
                        int evenement_id;
                        try
                        {
                            evenement_id = Convert.ToInt32(cmd_identify.ExecuteScalar());
                        }
                        catch
                        {
                            IDbCommand cmd_identify2 = new SqlCeCommand("SELECT id FROM DYN_observer ORDER BY id DESC", cn);
                            evenement_id = Convert.ToInt32(cmd_identify2.ExecuteScalar());
                            cmd_identify2.Dispose();

                        }

                        int[] biais = new int[6] { 0, 0, 0, 0, 0, 0 };
                        int resultat = 0;
                        // Next(0, 4) picks a starting type from 0 to 3. The loop then walks the
                        // types in order and wraps around, so ix = 2 gives the order 2, 3, 4, 0,
                        // 1.
                        ix = random.Next(0, 4);


                        IDbCommand cmd2 = new SqlCeCommand("");

                        // The end event is placed on date_fin, one day after the fifth report, and
                        // carries the observation id so that cancelling can find and delete it.
                        SVC.Evenements_SVC.AjouterEvenement(0, date_fin.Day, date_fin.Month, date_fin.Year, new Metier.Evenements.FinRapportObservation(), evenement_id, JoueurId, 0, 0, 0, 0, 0, 0, 0, "");


                        // Each pass uses one still-free slot, moves the date one spacing forward
                        // and increments c. The walk is sequential from ix with wraparound, so
                        // five passes visit each type once and end the loop.
                        while (c < 5)
                        {
                            if (liste[ix] >= 0)
                            {
                                type = liste[ix];
                                c++;
                                liste[ix] = -1;
                                date_debut = date_debut.AddDays(jour_espacement);
                                //evenement rentrer observation
                                SVC.Evenements_SVC.AjouterEvenement(0, date_debut.Day, date_debut.Month, date_debut.Year, new Metier.Evenements.NouveauRapportObservation(), evenement_id, JoueurId, niveauscout, 0, 0, 0, 0, 0, 0, "");

                                if (type == 1) // cas d'un salaire 
                                {
                                    // Salary noise depends on the level: level 1 is off by up to
                                    // 40000 and level 5 by up to 5000. Next(-b, b) yields -b to
                                    // b-1, and a negative result is floored to 0.
                                    biais = new int[6] { 0, 40000, 35000, 25000, 15000, 5000 };
                                    sal_reel = sal_reel + random.Next(-biais[niveauscout], biais[niveauscout]);
                                    if (sal_reel <= 0)
                                    {
                                        sal_reel = 0;
                                    }
                                    cmd2 = new SqlCeCommand("INSERT INTO DYN_rapport_observer (id, joueur_id, nb, date, type,info, equipe_id) VALUES(" + evenement_id + ", " + idj + ", " + c + ", @date, " + type + ", " + sal_reel + ", " + Partie.Partie_Memoire.Equipe_id + ")", cn);
                                    SqlCeParameter param3 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                    param3.Value = date_debut;
                                    cmd2.Parameters.Add(param3);
                                    cmd2.ExecuteNonQuery();
                                }
                                else
                                {
                                    // Attribute noise shrinks from ±7 at level 1 to ±2 at level 5.
                                    // For example, potential 15 at level 2 gives 15 plus a value
                                    // from -5 to 4, so 10 to 19, clamped to the 1..20 range.
                                    biais = new int[6] { 0, 7, 5, 4, 3, 2 };

                                    switch (type)
                                    {
                                        case 0:
                                            resultat = potentiel_reel;
                                            break;
                                        case 2:
                                            resultat = frequence_reel;
                                            break;
                                        case 3:
                                            resultat = motivation_reel;
                                            break;
                                        case 4:
                                            resultat = reg_reel;
                                            break;
                                    }

                                    // At level 0 the bias is 0 and Next(0, 0) returns 0, so the
                                    // true value is stored.
                                    resultat = resultat + random.Next(-biais[niveauscout], biais[niveauscout]);
                                    if (resultat <= 0)
                                    {
                                        resultat = 1;
                                    }
                                    else if (resultat > 20)
                                    {
                                        resultat = 20;
                                    }
                                    // nb is the report's order (1 to 5) and date is the day it
                                    // becomes visible; RemplirDatagrid shows info only once the
                                    // game date reaches that date.
                                    cmd2 = new SqlCeCommand("INSERT INTO DYN_rapport_observer (id, joueur_id, nb, date, type,info, equipe_id) VALUES(" + evenement_id + ", " + idj + ", " + c + ", @date, " + type + ", " + resultat + ", " + Partie.Partie_Memoire.Equipe_id + ")", cn);
                                    SqlCeParameter param4 = new SqlCeParameter("@date", SqlDbType.DateTime);
                                    param4.Value = date_debut;
                                    cmd2.Parameters.Add(param4);
                                    cmd2.ExecuteNonQuery();

                                }

                                ix++;
                                if (ix > 4)
                                {
                                    ix = 0;
                                }
                            }
                        }
                        cmd2.Dispose();
                        Page_observer.Visibility = Visibility.Visible;
                        panel1.Visibility = Visibility.Hidden;
                        // Reloads the scout loads so that the new observation counts toward its
                        // scout's limit of 6.
                        Remplir(0, 0);
                    }
                }
                else
                {
                    Page_observer.Visibility = Visibility.Visible;
                    panel1.Visibility = Visibility.Hidden;
                }

                cmd.Dispose();
                cn.Close();
                cn.Dispose();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Pb nouvelle observation,", ex);
            }
        }

      
     
        /// <summary>
        /// No selection logic is attached to comboBox1.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Index 0, 1 or 2 stands for scout slot 1, 2 or 3. The validate image appears only for a
        /// filled slot that has fewer than 6 open observations. A full slot shows the "too many"
        /// message and an empty slot shows neither.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBox3.SelectedIndex >= 0)
            {
              
                switch (comboBox3.SelectedIndex)
                {
                    case 0:
                        if (Tagscout1 < 6 && scout1 > 0)
                        {
                            label3.Visibility = Visibility.Hidden;
                            image_valider.Visibility = Visibility.Visible;
                        }
                        else if (scout1 == 0)
                        {
                            label3.Visibility = Visibility.Hidden;
                            image_valider.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            label3.Visibility = Visibility.Visible;
                            image_valider.Visibility = Visibility.Hidden;
                            label3.Text = MemoireLangue.Langue.GetStringFromResources("OBSERVER_SCOUT_TROP" + femme);
                        }
                        break;
                    case 1:

                        if (Tagscout2 < 6 && scout2 > 0)
                        {
                            label3.Visibility = Visibility.Hidden;
                            image_valider.Visibility = Visibility.Visible;
                        }
                        else if (scout2 == 0)
                        {
                            label3.Visibility = Visibility.Hidden;
                            image_valider.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            label3.Visibility = Visibility.Visible;
                            image_valider.Visibility = Visibility.Hidden;
                            label3.Text = MemoireLangue.Langue.GetStringFromResources("OBSERVER_SCOUT_TROP" + femme);
                        }
                        break;
                    case 2:

                        if (Tagscout3 < 6 && scout3 > 0)
                        {
                            label3.Visibility = Visibility.Hidden;
                            image_valider.Visibility = Visibility.Visible;
                        }
                        else if (scout3 == 0)
                        {
                            label3.Visibility = Visibility.Hidden;
                            image_valider.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            label3.Visibility = Visibility.Visible;
                            image_valider.Visibility = Visibility.Hidden;
                            label3.Text = MemoireLangue.Langue.GetStringFromResources("OBSERVER_SCOUT_TROP" + femme);
                        }
                        break;
                }


            }
        }


        /// <summary>
        /// Rebuilds the grid for the filter chosen in comboBox2. Index 4 lists finished prospect
        /// reports. The other indexes list this team's observations for one scout or for all, with
        /// each report value shown only once its date has passed. A failure is logged under
        /// "Observer combo2".
        /// </summary>
        private void RemplirDatagrid()
        {
            try
            {

            SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
            cn.Open();

            dataGrid1.ItemsSource = null;
            dataGrid1.Items.Clear();
            
            _Data = new ObservableCollection<ObserverListe>();

            // Prospect view: checkBox1 is ticked, and each finished DYN_rapport_espoir row becomes
            // a grid row, newest id first. Salary and regularity are passed as -1.
            if (comboBox2.SelectedIndex == 4)
            {
                checkBox1.IsChecked = true;

                IDbCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_rapport_espoir WHERE fini=1", cn);
                // The cast to int relies on COUNT(*) coming back as an Int32.
                if ((int)cmd.ExecuteScalar() > 0)
                {

                    IDbCommand cmd2 = new SqlCeCommand("SELECT DYN_rapport_espoir.id_espoir,DYN_rapport_espoir.potentiel, DYN_rapport_espoir.motivation, DYN_rapport_espoir.frequence FROM DYN_rapport_espoir WHERE DYN_rapport_espoir.fini=1 ORDER BY DYN_rapport_espoir.id DESC", cn);


                    IDataReader dr2 = cmd2.ExecuteReader();


                    while (dr2.Read())
                    {
                        int joueurid = Convert.ToInt32(dr2["id_espoir"]);
                        // Name and current potential come from the live player object; the three
                        // report columns come from the stored prospect report.
                        Joueur joueur = SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(joueurid);
                        string nom = ((JoueurEtatCivil)joueur.EtatCivil).Joueur_nom;
                        string prenom = ((JoueurEtatCivil)joueur.EtatCivil).Joueur_prenom;


                        int ps_connu = joueur.Attributs.PotentielMatch;

                        int pot_info2 = Convert.ToInt32(dr2["potentiel"]);
                        int mot_info2 = Convert.ToInt32(dr2["motivation"]);
                        int freq_info2 = Convert.ToInt32(dr2["frequence"]);

                        int reg_info2 = -1;
                        int sal_info2 = -1;

                        ObserverListe _Listes = new ObserverListe(joueurid, prenom, nom, ps_connu, pot_info2, mot_info2, freq_info2, sal_info2, reg_info2, joueurid, false);
                        _Data.Add(_Listes);
                    }
                    dr2.Dispose();
                    cmd2.Dispose();
                }
                cmd.Dispose();
                dataGrid1.ItemsSource = _Data;
                dataGrid1.UpdateLayout();
            }
            else
            {

                checkBox1.IsChecked = false;
                // If the chosen scout slot is empty, nothing is queried and the grid ends up
                // empty.
                if (!(comboBox2.SelectedIndex == 1 && scout1 == 0) && !(comboBox2.SelectedIndex == 2 && scout2 == 0) && !(comboBox2.SelectedIndex == 3 && scout3 == 0))
                {
                    int scoutid = 0;
                    string requete = "";
                    // Builds the scout filter: "=n" for one slot, or "<5", which matches every
                    // slot number from 1 to 3.
                    if (comboBox2.SelectedIndex != 0)
                    {
                        scoutid = comboBox2.SelectedIndex;
                        requete = "=" + scoutid;
                    }
                    else
                    {
                        requete = "<5";
                    }


                    IDbCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_observer WHERE scout" + requete + " AND equipe_id=" + Partie.Partie_Memoire.Equipe_id, cn);
                    if ((int)cmd.ExecuteScalar() > 0)
                    {

                        // Joins player, observation and country; a player whose nationality has no
                        // DYN_pays row is left out. Observations of every state, open or finished,
                        // are listed.
                        IDbCommand cmd2 = new SqlCeCommand("SELECT joueur_nom,DYN_joueur.joueur_id, joueur_prenom,DYN_pays.abreviation, DYN_observer.id, DYN_observer.fin FROM DYN_joueur, DYN_observer, DYN_pays WHERE DYN_observer.scout" + requete + " AND DYN_pays.id=DYN_joueur.nationalite AND DYN_joueur.joueur_id=DYN_observer.joueur_id AND DYN_observer.equipe_id=" + Partie.Partie_Memoire.Equipe_id, cn);


                        IDataReader dr2 = cmd2.ExecuteReader();


                        while (dr2.Read())
                        {
                            int joueurid = Convert.ToInt32(dr2["joueur_id"]);
                            string nom = Convert.ToString(dr2["joueur_nom"]);
                            string prenom = Convert.ToString(dr2["joueur_prenom"]);
                            int nationalite = ((JoueurEtatCivil)SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(joueurid).EtatCivil).Nationalite;

                            int idrapport = (int)dr2["id"];
                            int sal_reel = 0;

                            int i = 0;
                            // -1 marks a report value not yet revealed. Index i is the report
                            // type, so info[0] is potential, info[1] salary, info[2] frequency,
                            // info[3] motivation and info[4] regularity.
                            int[] info = new int[5] { -1, -1, -1, -1, -1 };
                            DateTime new_date = new DateTime();
                            // One query per report type. A report is revealed once its date is on
                            // or before the current game date. With reports on days 10, 20, 30, 40
                            // and 50 and today at day 25, two values show and three stay at -1.
                            for (i = 0; i <= 4; i++)
                            {
                                // Salary goes through Convert.ToInt32 and is kept in sal_reel; the
                                // other types cast info straight to int.
                                if (i == 1)
                                {
                                    IDbCommand cmd3 = new SqlCeCommand("SELECT * FROM DYN_rapport_observer WHERE id=" + idrapport + " AND type=" + i, cn);
                                    IDataReader dr3 = cmd3.ExecuteReader();
                                    while (dr3.Read())
                                    {
                                        new_date = Convert.ToDateTime(dr3["date"]);
                                        if (new_date.CompareTo(Partie.Partie_Memoire.DateActuelle) <= 0)
                                        {
                                            sal_reel = Convert.ToInt32(dr3["info"]);
                                            info[1] = sal_reel;
                                        }
                                    }
                                    dr3.Dispose();
                                    cmd3.Dispose();

                                }
                                else
                                {
                                    IDbCommand cmd3 = new SqlCeCommand("SELECT * FROM DYN_rapport_observer WHERE id=" + idrapport + " AND type=" + i, cn);
                                    IDataReader dr3 = cmd3.ExecuteReader();
                                    while (dr3.Read())
                                    {
                                        new_date = Convert.ToDateTime(dr3["date"]);
                                        if (new_date.CompareTo(Partie.Partie_Memoire.DateActuelle) <= 0)
                                        {
                                            info[i] = (int)dr3["info"];
                                        }
                                    }
                                    dr3.Dispose();
                                    cmd3.Dispose();
                                }
                            }
                            // Carries idrapport so that a click in the delete column can remove
                            // this observation and its events.
                            ObserverListe _Listes = new ObserverListe(joueurid, prenom, nom, nationalite, info[0], info[3], info[2], info[4], info[1], idrapport, true);
                            _Data.Add(_Listes);
                        }
                        dr2.Dispose();
                        cmd2.Dispose();
                    }
                    cmd.Dispose();
                }
                // The grid is detached and cleared before the new collection is bound, so that
                // binding does not collide with leftover items.
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                dataGrid1.ItemsSource = _Data;
                dataGrid1.UpdateLayout();

            }
           
            cn.Close();
            cn.Dispose();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Observer combo2", ex);
            }
        }

        /// <summary>
        /// Every change of the comboBox2 filter rebuilds the grid.
        /// </summary>
        private void comboBox2_SelectedIndexChanged_1(object sender, SelectionChangedEventArgs e)
        {
            RemplirDatagrid();
        }

        private void dataGrid1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
         
        }

        /// <summary>
        /// Gets a row's position from the grid's container generator. It expects the row to belong
        /// to a DataGrid.
        /// </summary>
        private int FindRowIndex(DataGridRow row)
        {
            DataGrid dataGrid = ItemsControl.ItemsControlFromItemContainer(row) as DataGrid;
            int index = dataGrid.ItemContainerGenerator.IndexFromContainer(row);

            return index;
        }
        /// <summary>
        /// Reads a cell's value through its column's binding path and TypeDescriptor, so it works
        /// for any bound row object. It expects a bound column with a Binding.
        /// </summary>
        private object ExtractBoundValue(DataGridRow row, DataGridCell cell)
        {
            DataGridBoundColumn dataGridBoundColumn = cell.Column as DataGridBoundColumn;
            Binding binding = dataGridBoundColumn.Binding as Binding;

            // Get the bound property
            string boundProperty = binding.Path.Path;

            // Get the bound object
            object data = row.Item;

            // Extract the property value
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(data);
            PropertyDescriptor property = properties[boundProperty];
            object value = property.GetValue(data);

            return value;
        }
        /// <summary>
        /// Walks up the visual tree from the clicked element to a cell or a column header and
        /// returns if neither is found. Header clicks do nothing more. A cell in display column 7
        /// cancels that row's observation; any other cell opens the player context menu.
        /// </summary>
        private void dataGrid1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            try
            {
                DependencyObject d = (DependencyObject)e.OriginalSource;
                while (!(d is DataGridCell) && !(d is System.Windows.Controls.Primitives.DataGridColumnHeader))
                {
                    d = System.Windows.Media.VisualTreeHelper.GetParent(d);
                    if (d == null)
                        return;
                }
                if (d is DataGridCell)
                {

                    DataGridCell c = d as DataGridCell;
                    // Continues upward from the cell to its row to get the bound ObserverListe.
                    while (d != null && !(d is DataGridRow))
                    {
                        d = VisualTreeHelper.GetParent(d);
                    }

                    DataGridRow dataGridRow = d as DataGridRow;


                    if (c.Column.DisplayIndex == 7)
                    {

                        try
                        {
                            SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                            cn.Open();

                            ObserverListe futur = (dataGridRow.Item as ObserverListe);

                            // Prospect rows delete their "rapport_espoir_fin" events and the
                            // report keyed by the player id. Other rows delete both event kinds
                            // tied to the observation id, then the observation row and its report
                            // rows.
                            if (futur.IsEspoir == true)
                            {
                                Evenement.supprimerEvenementsParArgIdEtFonction("rapport_espoir_fin", futur.Id);
                                IDbCommand cmd = new SqlCeCommand("DELETE FROM DYN_rapport_espoir WHERE id_espoir=" + futur.Id, cn);
                                cmd.ExecuteNonQuery();
                                cmd.Dispose();
                            }
                            else
                            {

                                Evenement.supprimerEvenementsParArgIdEtFonction("fin_rapport_observation", futur.IdRapport);
                                Evenement.supprimerEvenementsParArgIdEtFonction("nouveau_rapport_observation", futur.IdRapport);
                                IDbCommand cmd = new SqlCeCommand("DELETE FROM DYN_observer WHERE id=" + futur.IdRapport, cn);
                                cmd.ExecuteNonQuery();
                                cmd = new SqlCeCommand("DELETE FROM DYN_rapport_observer WHERE id=" + futur.IdRapport, cn);
                                cmd.ExecuteNonQuery();
                                cmd.Dispose();
                            }
                            // Remplir resets comboBox2 to 0, so the chosen filter is saved first
                            // and restored through the 0 and 1 steps. This forces selection
                            // changes before the grid is rebuilt explicitly.
                            Remplir(0, 0);
                            int index = comboBox2.SelectedIndex;
                            comboBox2.SelectedIndex = 0;
                            comboBox2.SelectedIndex = 1;
                            comboBox2.SelectedIndex = index;
                            RemplirDatagrid();

                            cn.Close();
                            cn.Dispose();
                        }
                        catch (Exception ex)
                        {
                            Monitoring.Exception("observer",ex);
                        }

                    }
                    else
                    {
                        // The shared menu is attached to the clicked row and filled for that
                        // player, whose id goes in frmSaisiesBoutons.Joueuri before setMenuItems
                        // reads it.
                        dataGridRow.ContextMenu = cmenuObserver;
                        frmSaisiesBoutons.Joueuri = (dataGridRow.Item as ObserverListe).Id;
                        cmenuObserver.Style = (Style)FindResource("StyleContext");

                        joueur_detail.setMenuItems(cmenuObserver, frmSaisiesBoutons._This.afficher_joueur_detail_liste, frmSaisiesBoutons._This.afficher_observer_liste, frmSaisiesBoutons._This.afficher_transfert_liste, SVC.Joueurs.Joueurs_SVC.RechercherSexeJoueur(frmSaisiesBoutons.Joueuri), frmSaisiesBoutons.Joueuri);
                        cmenuObserver.IsOpen = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme mousebuttonleftup observer,", ex);
            }
        }

        /// <summary>
        /// Closes the popup and shows the main page again; nothing is written.
        /// </summary>
        private void image_annuler_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                panel1.Visibility = Visibility.Hidden;
                Page_observer.Visibility = Visibility.Visible;
            }
            catch { }

        }

        /// <summary>
        /// Starts an observation of JoueurId with the slot chosen in comboBox3, under the same
        /// limit and filled-slot checks as comboBox3_SelectedIndexChanged. The slot number and the
        /// scout level go to Nouvelle_Observation.
        /// </summary>
        private void image_valider_MouseDown(object sender, MouseButtonEventArgs e)
        {

            try
            {

                if (comboBox3.SelectedIndex >= 0)
                {

                    switch (comboBox3.SelectedIndex)
                    {
                        case 0:
                            if (Tagscout1 < 6 && scout1 > 0)
                            {
                                Nouvelle_Observation(JoueurId, 1, scout1);
                            }
                            break;
                        case 1:
                            if (Tagscout2 < 6 && scout2 > 0)
                            {
                                Nouvelle_Observation(JoueurId, 2, scout2);
                            }
                            break;
                        case 2:
                            if (Tagscout3 < 6 && scout3 > 0)
                            {
                                Nouvelle_Observation(JoueurId, 3, scout3);
                            }

                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // After logging, the same slot check and dispatch run once more.
                Monitoring.Exception("Probleme pour valider une observation,", ex);
                if (comboBox3.SelectedIndex >= 0)
                {

                    switch (comboBox3.SelectedIndex)
                    {
                        case 0:
                            if (Tagscout1 < 6 && scout1 > 0)
                            {
                                Nouvelle_Observation(JoueurId, 1, scout1);
                            }
                            break;
                        case 1:
                            if (Tagscout2 < 6 && scout2 > 0)
                            {
                                Nouvelle_Observation(JoueurId, 2, scout2);
                            }
                            break;
                        case 2:
                            if (Tagscout3 < 6 && scout3 > 0)
                            {
                                Nouvelle_Observation(JoueurId, 3, scout3);
                            }

                            break;
                    }
                }
            }
        }
    }
}

/*
 * A user control for drafting a contract offer to a youth player from the current team and saving
 * it as a pending row in DYN_contrat_espoir, where accepte=2 marks an offer as pending. The
 * constructor loads the player, computes the wage budget left per month into ms_restante, fills
 * the combo boxes with localized text, pre-fills the form from an existing single pending offer
 * and lists the player's finished observation reports. The TextChanged handlers correct the salary
 * and end-date boxes as the user types. The validate click checks the form against ms_restante,
 * then inserts or updates the pending row and schedules or delays the Espoir_choix event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BPM2014.Metier.Evenements;
using BPM2014.SVC;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using WELVIVO;
using BPM2014_METIER;
using BPM2014_METIER.Joueurs;
using Memoire.Partie;
using MemoireLangue;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour Envoyer_contrat_espoir.xaml
    /// </summary>
    /// 
    public partial class Envoyer_contrat_espoir : UserControl
    {
        /// <summary>
        /// Id of the player the offer is for; it keys every DYN_contrat_espoir query and the
        /// Espoir_choix event lookup.
        /// </summary>
        public int Idj;
        /// <summary>
        /// Wage budget of the current team, read from its MasseSalariale in the constructor.
        /// </summary>
        public long Masse;
        /// <summary>
        /// Per-month budget left for this offer, computed once in the constructor and compared
        /// against the entered salary both while typing and on validation.
        /// </summary>
        private double ms_restante;
        /// <summary>
        /// Team wage figure from Equipes_SVC.RechercherSalaireParEquipe, multiplied by 12 and
        /// subtracted from Masse to get ms_restante.
        /// </summary>
        public long Saly;


        public int Typec = 2;

        /// <summary>
        /// Suffix appended to some resource keys; it becomes "_1" for a female player so that the
        /// alternate strings are looked up.
        /// </summary>
        private string femme = "";

        /// <summary>
        /// Player record loaded once by id; its sex and team are read in the constructor.
        /// </summary>
        private Joueur _joueur;

        
        /// <summary>
        /// Builds the form for player id_joueur; any exception inside the database block is logged
        /// and leaves the form only partly filled.
        /// </summary>
        public Envoyer_contrat_espoir(int id_joueur)
        {
            InitializeComponent();
            // checkBox1 starts unchecked and is set to true only after the validate click has
            // stored an offer.
            checkBox1.IsChecked = false;
            Idj = id_joueur;
            _joueur = Joueurs_SVC.RechercherJoueurParId(id_joueur, false);

            label1.Text = "";
            textBlock2.Text = Langue.GetStringFromResources("RAPPORT_OBSERVATION");

            ressource_design.InitialiserCheckBox(checkBox_europe, "");
            ressource_design.InitialiserCheckBox(checkBox_logement, "");
            ressource_design.InitialiserCheckBox(checkBox_relegation, "");
            ressource_design.InitialiserCheckBox(checkBox_voiture, "");

            label_fin.Text = Langue.GetStringFromResources("LABEL_FIN") + " :";
            label_statut.Text = Langue.GetStringFromResources("LABEL_STATUT") + " :";
            label_resp.Text = Langue.GetStringFromResources("LABEL_RESP") + " :";
            label_temps.Text = Langue.GetStringFromResources("LABEL_TEMPS") + " :";
            
            label_prime_champ.Text = Langue.GetStringFromResources("LABEL_PRIME_CHAMP") + " :";
            label_prime_coupe.Text = Langue.GetStringFromResources("LABEL_PRIME_COUPE") + " :";
            label_clause.Text = Langue.GetStringFromResources("LABEL_CLAUSE") + " :";
            label_augmentation.Text = Langue.GetStringFromResources("LABEL_AUGMENTATION") + " :";

            label_voiture.Text = Langue.GetStringFromResources("LABEL_VOITURE") + " :";
            label_logement.Text = Langue.GetStringFromResources("LABEL_LOGEMENT") + " :";
            label_relegation.Text = Langue.GetStringFromResources("LABEL_RELEGATION") + " :";
            label_europe.Text = Langue.GetStringFromResources("LABEL_EUROPE") + " :";

            // Default end date is 1 July of the year after the current game date, and it is used
            // unless a pending offer replaces it.
            textBox_fin_annee.Text = Convert.ToString(Partie_Memoire.DateActuelle.Year + 1);
            textBox_fin_jour.Text = "1";
            textBox_fin_mois.Text = "7";
            textBox_fin_annee.Text = (Partie_Memoire.DateActuelle.Year + 1).ToString();

            // The suffix must be set before the combo arrays are built, because several of their
            // keys and the no-report message append it.
            if (_joueur.EtatCivil.Sexe == CONSTANTES.Joueurs.Joueurs_CONSTANTES.SEXE_FEMININ)
            {
                femme = "_1";
            }

            // The position in this array becomes the statut value stored in the database, so the
            // order of entries must match the stored codes.
            String[] statut = new[]
                                  {
                                      Langue.GetStringFromResources("COMBO_STAR"),
                                      Langue.GetStringFromResources("COMBO_TITULAIRE"),
                                      Langue.GetStringFromResources("COMBO_TITU"), Langue.GetStringFromResources("COMBO_6" + femme),
                                      Langue.GetStringFromResources("COMBO_REMP" + femme), Langue.GetStringFromResources("COMBO_ROT"),
                                      Langue.GetStringFromResources("COMBO_ESP" + femme)
                                  };

            ressource_design.InitialiserComboBox(comboBox_statut, statut);

            // Responsibility is stored as the combo index plus one, so entry 0 here is stored as
            // 1; the constructor subtracts one when reading it back.
            String[] responsabilite = new[]
                                          {
                                              Langue.GetStringFromResources("COMBO_LOF"), Langue.GetStringFromResources("COMBO_LS"),
                                              Langue.GetStringFromResources("COMBO_DEF"),
                                              Langue.GetStringFromResources("COMBO_ORG" + femme),
                                              Langue.GetStringFromResources("COMBO_HOM"), Langue.GetStringFromResources("COMBO_PAR")
                                          };

            ressource_design.InitialiserComboBox(comboBox_resp, responsabilite);

            // The promise index is stored unchanged as the promesse column.
            String[] promesse = new[]
                                    {
                                        Langue.GetStringFromResources("PROMESSE_AUCUNE"), Langue.GetStringFromResources("PROMESSE_10"), Langue.GetStringFromResources("PROMESSE_15"),
                                        Langue.GetStringFromResources("PROMESSE_20"), Langue.GetStringFromResources("PROMESSE_25"), Langue.GetStringFromResources("PROMESSE_30"),
                                        Langue.GetStringFromResources("PROMESSE_35"), Langue.GetStringFromResources("PROMESSE_40")
                                    };

            ressource_design.InitialiserComboBox(comboBox_promesse, promesse);

            try
            {
                // The connection stays open for the whole constructor and is closed at the end of
                // the try block.
                var connection =
                    new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connection.Open();
                ////////////////////////////////////// masse salariale

                Masse = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false).MasseSalariale;
                Saly = Equipes_SVC.RechercherSalaireParEquipe(Partie_Memoire.Equipe_id, true);


                // Converts the yearly budget into a per-month remainder; for example, Masse
                // 1,200,000 and Saly 80,000 give (1,200,000 - 960,000) / 12 = 20,000.
                ms_restante = (Masse - 12 * Saly) / 12.0;
                // When the player already belongs to the current team, his current salary is added
                // back, since a new contract would replace it rather than add to the wage bill.
                if (_joueur.EtatCivil.IdEquipe == Partie_Memoire.Equipe_id)
                {
                    ms_restante += Contrats_SVC.RechercherSalaireEnCoursJoueur(_joueur.EtatCivil.IdJoueur);
                }

                // The remaining budget goes through Calculs.Devise before it is shown, the same
                // conversion used for every amount displayed in the salary and clause boxes.
                label_salaire.Text = Langue.GetStringFromResources("LABEL_SALAIRE") + " ( " + Langue.GetStringFromResources("LABEL_MS_DISPO") + " " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(ms_restante,0))) + " " + BPM2014.Calculs.DeviseStrAbrev() + " ) :";


                textBox_salaire.Text = "3000";
                textBox_salaire.Text = Convert.ToString((Calculs.Devise(2000, 0)));

                // Counts this team's pending offers for the player so that the form can be reset
                // or pre-filled.
                var command_requete_1 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_contrat_espoir WHERE id_joueur=@id_joueur AND id_equipe=@id_equipe AND accepte=2", connection);
                command_requete_1.Parameters.AddWithValue("@id_joueur", Idj);
                command_requete_1.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                // With more than one pending row, all of them are deleted and the form keeps its
                // defaults; the validate click will then insert a fresh row.
                if (Convert.ToInt32(command_requete_1.ExecuteScalar()) > 1)
                {
                    var command_requete_9 = new SqlCeCommand("DELETE FROM DYN_contrat_espoir WHERE id_joueur=@id_joueur AND id_equipe=@id_equipe AND accepte=2", connection);
                    command_requete_9.Parameters.AddWithValue("@id_joueur", Idj);
                    command_requete_9.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                    command_requete_9.ExecuteNonQuery();
                    command_requete_9.Dispose();

                }
                else if (Convert.ToInt32(command_requete_1.ExecuteScalar()) == 1)
                {
                    var command_requete_8 = new SqlCeCommand("SELECT * FROM DYN_contrat_espoir WHERE id_joueur=@id_joueur AND id_equipe=@id_equipe AND accepte=2", connection);
                    command_requete_8.Parameters.AddWithValue("@id_joueur", Idj);
                    command_requete_8.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                    IDataReader rq_8 = command_requete_8.ExecuteReader();
                    while (rq_8.Read())
                    {
                        // Direct casts to Int32 need these columns to be read back as Int32,
                        // otherwise the cast throws and the outer catch logs it.
                        var salaire = (Int32)rq_8["salaire"];

                        // A stored salary of zero or below leaves the default salary text in
                        // place.
                        if (salaire > 0)
                        {
                            textBox_salaire.Text = Calculs.Devise(salaire, 0).ToString();
                        }

                        var duree = Convert.ToInt32(rq_8["duree"]);

                        var debut_jour = 1;

                        if (debut_jour > 0)
                        {
                            textBox_fin_jour.Text = debut_jour.ToString();
                        }

                        var fin_mois = (Int32)rq_8["fin_mois"];

                        if (fin_mois > 0)
                        {
                            textBox_fin_mois.Text = fin_mois.ToString();
                        }

                        var fin_annee = (Int32)rq_8["fin_annee"];
                        if (fin_annee > 0)
                        {
                            textBox_fin_annee.Text = fin_annee.ToString();
                        }

                        // Combo indices come straight from the row; responsabilite is shifted down
                        // by one to undo the +1 applied when saving.
                        comboBox_statut.SelectedIndex = Convert.ToInt32(rq_8["statut"]);
                        comboBox_resp.SelectedIndex = Convert.ToInt32(rq_8["responsabilite"]) - 1;
                        comboBox_promesse.SelectedIndex = Convert.ToInt32(rq_8["promesse"]);

                        // Bonus amounts are shown as stored, while the release clause below goes
                        // through Calculs.Devise like the salary.
                        var prime_champ = (Int32)rq_8["victoire_championnat"];
                        if (prime_champ >= 0)
                        {
                            textBox_prime_champ.Text = prime_champ.ToString();
                        }

                        var prime_coupe = (Int32)rq_8["victoire_coupe"];
                        if (prime_coupe >= 0)
                        {
                            textBox_prime_coupe.Text = prime_coupe.ToString();
                        }

                        var clause = (Int32)rq_8["clause_liberatoire"];
                        if (clause >= 0)
                        {
                            textBox_clause.Text = Calculs.Devise(clause,0).ToString();
                        }

                        var augmentation_annuelle = (Int32)rq_8["augmentation_annuelle"];
                        if (augmentation_annuelle > 0)
                        {
                            textBox_augmentation.Text = augmentation_annuelle.ToString();
                        }

                        // Benefit flags are stored as 1 for checked and any other value as
                        // unchecked, matching the 0/1 written by the validate click.
                        var voiture = Convert.ToInt32(rq_8["voiture"]);
                        if (voiture == 1)
                        {
                            checkBox_voiture.IsChecked = true;
                        }
                        else
                        {
                            checkBox_voiture.IsChecked = false;
                        }

                        var logement = Convert.ToInt32(rq_8["logement"]);
                        if (logement == 1)
                        {
                            checkBox_logement.IsChecked = true;
                        }
                        else
                        {
                            checkBox_logement.IsChecked = false;
                        }

                        var europe = Convert.ToInt32(rq_8["liberation_non_qualification_europe"]);
                        if (europe == 1)
                        {
                            checkBox_europe.IsChecked = true;
                        }
                        else
                        {
                            checkBox_europe.IsChecked = false;
                        }

                        var relegation = Convert.ToInt32(rq_8["liberation_relegation"]);
                        if (relegation == 1)
                        {
                            checkBox_relegation.IsChecked = true;
                        }
                        else
                        {
                            checkBox_relegation.IsChecked = false;
                        }
                    }
                    rq_8.Dispose();
                }

                command_requete_1.Dispose();


                // PARTIE SUR LE BILAN OBSERVATION
                Observation.Children.Clear();
                // Only reports with fini=1 are shown; without any, a localized message takes the
                // panel instead.
                var command_requete_bil_obs = new SqlCeCommand("SELECT COUNT(*) FROM DYN_rapport_espoir WHERE id_espoir=@id_espoir AND fini=1",
                                                                      connection);
                command_requete_bil_obs.Parameters.AddWithValue("@id_espoir", id_joueur);
                if (Convert.ToInt32(command_requete_bil_obs.ExecuteScalar()) > 0)
                {
                    // Vertical offset in the Observation panel; each row's label sits at top, and
                    // its star image is 4 pixels higher at x=100.
                    var top = 50;

                    var command_requete_2 = new SqlCeCommand("SELECT * FROM DYN_rapport_espoir WHERE id_espoir=@id_espoir AND fini=1", connection);
                    command_requete_2.Parameters.AddWithValue("@id_espoir", id_joueur);
                    IDataReader rq_2 = command_requete_2.ExecuteReader();
                    while (rq_2.Read())
                    {
                        var Text_Potentiel = new TextBlock();
                        Text_Potentiel.Text = Langue.GetStringFromResources("RAPPORT_I_0") + " :";
                        Text_Potentiel.FontSize = 11;
                        Text_Potentiel.Margin = new Thickness(5, top, 5, 0);
                        Text_Potentiel.VerticalAlignment = VerticalAlignment.Top;
                        Observation.Children.Add(Text_Potentiel);

                        var Image_Potentiel = new Image();
                        Image_Potentiel.Stretch = Stretch.Uniform;
                        // The star picture is chosen by file name, built from the executable
                        // directory plus images\decor\icones\etoile, the count from
                        // Utils.NbEtoilesPotentiel and ".png".
                        Image_Potentiel.Source =
                            Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\images\decor\icones\etoile" + Utils.NbEtoilesPotentiel(Convert.ToInt32(rq_2["potentiel"])) + ".png");
                        Image_Potentiel.Margin = new Thickness(100, top - 4, 0, 0);
                        Image_Potentiel.VerticalAlignment = VerticalAlignment.Top;
                        Image_Potentiel.HorizontalAlignment = HorizontalAlignment.Left;
                        Observation.Children.Add(Image_Potentiel);

                        // Moves the next row 35 pixels down, for example from 50 to 85 for
                        // motivation and to 120 for injuries.
                        top += 35;

                        var Text_Motivation = new TextBlock();
                        Text_Motivation.Text = Langue.GetStringFromResources("RAPPORT_I_3") + " :";
                        Text_Motivation.Margin = new Thickness(5, top, 5, 0);
                        Text_Motivation.FontSize = 11;
                        Text_Motivation.VerticalAlignment = VerticalAlignment.Top;
                        Observation.Children.Add(Text_Motivation);

                        var Image_Motivation = new Image();
                        Image_Motivation.Stretch = Stretch.Uniform;
                        Image_Motivation.Source =
                            Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\images\decor\icones\etoile" + Utils.NbEtoilesPotentiel(Convert.ToInt32(rq_2["motivation"])) + ".png");
                        Image_Motivation.Margin = new Thickness(100, top - 4, 0, 0);
                        Image_Motivation.VerticalAlignment = VerticalAlignment.Top;
                        Image_Motivation.HorizontalAlignment = HorizontalAlignment.Left;
                        Observation.Children.Add(Image_Motivation);

                        top += 35;

                        var Text_Blessures = new TextBlock();
                        Text_Blessures.Text = Langue.GetStringFromResources("RAPPORT_BLE") + " :";
                        Text_Blessures.FontSize = 11;
                        Text_Blessures.Margin = new Thickness(5, top, 5, 0);
                        Text_Blessures.VerticalAlignment = VerticalAlignment.Top;
                        Observation.Children.Add(Text_Blessures);

                        var Image_Blessures = new Image();
                        Image_Blessures.Stretch = Stretch.Uniform;
                        Image_Blessures.Source =
                            Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\images\decor\icones\etoile" + Utils.NbEtoilesPotentiel(Convert.ToInt32(rq_2["frequence"])) + ".png");
                        Image_Blessures.Margin = new Thickness(100, top - 4, 0, 0);
                        Image_Blessures.VerticalAlignment = VerticalAlignment.Top;
                        Image_Blessures.HorizontalAlignment = HorizontalAlignment.Left;
                        Observation.Children.Add(Image_Blessures);
                    }
                    rq_2.Dispose();
                    command_requete_2.Dispose();
                }
                else
                {
                    // Shown when the player has no finished report; it is sized to the panel width
                    // minus 5 and wraps.
                    var tetb = new TextBlock();
                    tetb.Text = Langue.GetStringFromResources("RAPPORT_AUCUN" + femme);
                    tetb.TextWrapping = TextWrapping.Wrap;
                    tetb.Margin = new Thickness(10, 50, 10, 0);
                    tetb.VerticalAlignment = VerticalAlignment.Top;
                    tetb.Width = Observation.Width - 5;
                    tetb.Height = 100;

                    Observation.Children.Add(tetb);
                }

                command_requete_bil_obs.Dispose();

                connection.Close();
                connection.Dispose();
            }
            catch (Exception ex)
            {
                // Logs any failure in the database block under a fixed tag; the controls set
                // before the failure keep their values.
                Monitoring.Exception("envoyer contrat espoir 15", ex);
            }
        }

        /// <summary>
        /// Recomputes the yearly total shown in label1 as the salary is typed, capping the value at
        /// the remaining budget; shorter entries than three characters show a total of zero.
        /// </summary>
        private void textBox_salaire_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (textBox_salaire.Text.Length >= 3)
            {
                var test_stringtoint = 0;
                try
                {
                    // The typed amount is converted back with Calculs.ConversionDeviseBack and
                    // rounded to the units used by ms_restante.
                    test_stringtoint = Convert.ToInt32(Math.Round(Calculs.ConversionDeviseBack(Convert.ToInt32(textBox_salaire.Text)), 0));
                }
                catch
                {
                    // On non-numeric text the box is reset to the converted value of 100, which
                    // raises TextChanged again; in this pass test_stringtoint stays 0 and is
                    // raised to 800 below.
                    textBox_salaire.Text = Convert.ToInt32(Calculs.Devise(100, 0)).ToString();
                }


               
                // Values up to 799 are treated as 800 for the total only, and the text itself is
                // not changed.
                if (test_stringtoint <= 799)
                {
                    test_stringtoint = 800;


                }

                // A salary above the remaining budget is capped to it; for example, 1,500 against
                // ms_restante 1,200 becomes 1,200.
                if ((ms_restante - test_stringtoint) < 0)
                {
                    test_stringtoint = Convert.ToInt32(Math.Round(ms_restante));

                    // The box is rewritten with the capped amount only when the cap is 1001 or
                    // more, and the rewrite raises TextChanged once more.
                    if (test_stringtoint >= 1001)
                    {
                        textBox_salaire.Text = Convert.ToString(Convert.ToInt32(Calculs.Devise(test_stringtoint,0)));
                    }
                }

                // A negative capped value, which happens when ms_restante is below zero, leaves
                // label1 unchanged.
                if (test_stringtoint >= 0)
                {
                    // Yearly total is twelve months of the value; 1,200 gives 14,400 before
                    // conversion with Calculs.Devise.
                    var totaltostring = test_stringtoint*12;
                    label1.Text = "= " + Utils.Pointf(Convert.ToInt32(Calculs.Devise(totaltostring,0))) +" "+ Calculs.DeviseStrAbrev() +
                                  Langue.GetStringFromResources("STAFF_PAR_AN");
                }
                
            }
            else
            {
                try
                {
                    // label1 is checked for null because this handler can run before that field is
                    // assigned.
                    if (label1 != null)
                    {
                        label1.Text = "= " + Utils.Pointf(0) + " " + Calculs.DeviseStrAbrev() + Langue.GetStringFromResources("STAFF_PAR_AN");
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Keeps the end-day box numeric; empty or non-numeric text (Convert.ToInt32 throws on
        /// both) is replaced by "1".
        /// </summary>
        private void textBox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                int test_stringtoint = Convert.ToInt32(textBox_fin_jour.Text);

                // The range check runs only from two characters on, so a single digit, including
                // 0, is accepted as typed.
                if (textBox_fin_jour.Text.Length > 1)
                {
                    if (test_stringtoint < 0 || test_stringtoint > 31)
                    {
                        textBox_fin_jour.Text = "1";

                    }
                }
            }
            catch
            {
                textBox_fin_jour.Text = "1";
            }
        }

        /// <summary>
        /// Same rule as the day box with an upper limit of 12; clearing the box puts "1" back.
        /// </summary>
        private void textBox_fin_mois_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                var test_stringtoint = Convert.ToInt32(textBox_fin_mois.Text);

                if (textBox_fin_mois.Text.Length > 1)
                {
                    if (test_stringtoint < 0 || test_stringtoint > 12)
                    {
                        textBox_fin_mois.Text = "1";

                    }
                }
            }
            catch
            {
                textBox_fin_mois.Text = "1";
            }
        }

        /// <summary>
        /// Only four or more digits are checked, so partial years can be typed; a year before the
        /// current game year is replaced by the next year, and the current year itself is kept.
        /// </summary>
        private void textBox_fin_annee_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                var test_stringtoint = Convert.ToInt32(textBox_fin_annee.Text);

                if (textBox_fin_annee.Text.Length > 3)
                {
                    if (test_stringtoint < 0 || test_stringtoint < Partie_Memoire.DateActuelle.Year)
                    {
                        textBox_fin_annee.Text = (Partie_Memoire.DateActuelle.Year + 1).ToString();

                    }
                }
            }
            catch
            {
                textBox_fin_annee.Text = (Partie_Memoire.DateActuelle.Year + 1).ToString();
            }
        }

        /// <summary>
        /// Validates the form and stores the offer as the single pending row for this player and
        /// team, then schedules or delays the Espoir_choix event.
        /// </summary>
        private void image_valider_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var connection =
                    new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connection.Open();


                // Counts failed checks; the budget check shows its own message, and all later
                // checks share one generic error message.
                var nb_erreur = 0;


                // Used when the salary box is empty; like the typed value, it is in the units of
                // ms_restante.
                Int32 salaire_base = 5000;


                if (textBox_salaire.Text.Length > 0)
                {
                    salaire_base = Convert.ToInt32(Math.Round(Calculs.ConversionDeviseBack(Convert.ToInt32(textBox_salaire.Text)),0));

                }


                // A salary above the remaining budget stops the whole validation here with the
                // budget message.
                if ((ms_restante - salaire_base) < 0)
                {
                    nb_erreur += 1;

                }

               

                if (nb_erreur > 0)
                {
                    frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("CONTRAT_ERREUR_MS" + femme),
                                                      Langue.GetStringFromResources("POPUP_ERREUR"));

                }
                else
                {
                    // Salaries up to 799 count as an error here, while the typing handler only
                    // raises them to 800 for display.
                    if (salaire_base <= 799)
                    {
                        nb_erreur += 1;

                    }

                    var duree = 12;
                    // Start and issue dates are both the current game date.
                    var debut_jour = Partie_Memoire.DateActuelle.Day;
                    var debut_mois = Partie_Memoire.DateActuelle.Month;
                    var debut_annee = Partie_Memoire.DateActuelle.Year;

                    var fin_jour = 1;

                    if (textBox_fin_jour.Text.Length > 0)
                    {
                        // Non-numeric text in any numeric box throws here, and the exception
                        // reaches the outer catch, which logs it and shows no message.
                        fin_jour = Convert.ToInt32(textBox_fin_jour.Text);
                    }

                    var fin_mois = 7;

                    if (textBox_fin_mois.Text.Length > 0)
                    {
                        fin_mois = Convert.ToInt32(textBox_fin_mois.Text);
                    }

                    if (fin_mois < 1 || fin_mois > 12)
                    {
                        nb_erreur += 1;
                    }




                    var fin_annee = Partie_Memoire.DateActuelle.Year + 1;

                    if (textBox_fin_annee.Text.Length > 0)
                    {
                        fin_annee = Convert.ToInt32(textBox_fin_annee.Text);
                    }

                    var fin_annee_test = fin_annee;

                    if (fin_annee_test < Partie_Memoire.DateActuelle.Year)
                    {
                        nb_erreur += 1;

                    }

                    try
                    {

                        // The DateTime constructor throws for impossible dates such as 31
                        // February, and the catch counts that as an error.
                        var test_date = new DateTime(fin_annee, fin_mois, fin_jour);
                        // The duration is the value returned by
                        // Utils.GetDifferenceBetweenDateTimeinMonths for the end date and the
                        // current date, and it must be above zero.
                        duree = Utils.GetDifferenceBetweenDateTimeinMonths(test_date, Partie_Memoire.DateActuelle);

                        if (duree <= 0)
                        {
                            nb_erreur += 1;

                        }
                    }
                    catch
                    {
                        nb_erreur += 1;
                    }

                    var Statut = comboBox_statut.SelectedIndex;
                    // Stored with a +1 offset, mirroring the -1 applied when the constructor reads
                    // the row back.
                    var Responsabilite = comboBox_resp.SelectedIndex + 1;
                    var Promesse = comboBox_promesse.SelectedIndex;

                    if (Statut < 0 || Responsabilite < 0 || Promesse < 0)
                    {
                        nb_erreur += 1;

                    }

                    var Champ = 0;

                    if (textBox_prime_champ.Text.Length > 0)
                    {
                        Champ = Convert.ToInt32(textBox_prime_champ.Text);
                    }

                    // Zero or negative bonus amounts are stored as 0.
                    if (Champ <= 0)
                    {
                        Champ = 0;
                    }

                    var Coupe = 0;

                    if (textBox_prime_coupe.Text.Length > 0)
                    {
                        Coupe = Convert.ToInt32(textBox_prime_coupe.Text);
                    }
                    if (Coupe <= 0)
                    {
                        Coupe = 0;
                    }

                    var Clause = 0;

                    if (textBox_clause.Text.Length > 0)
                    {
                        // The release clause is converted back like the salary, while the two
                        // bonus amounts are stored as typed.
                        Clause = Convert.ToInt32(Math.Round(Calculs.ConversionDeviseBack(Convert.ToInt32(textBox_clause.Text)),0));

                    }
                    if (Clause <= 0)
                    {
                        Clause = 0;
                    }

                    var Augmentation = 0;

                    if (textBox_augmentation.Text.Length > 0)
                    {
                        Augmentation = Convert.ToInt32(textBox_augmentation.Text);
                    }
                    if (Augmentation <= 0)
                    {
                        Augmentation = 0;
                    }

                    var Voiture = 0;

                    // IsChecked is a nullable bool, so only an explicit true gives 1.
                    if (checkBox_voiture.IsChecked == true)
                    {
                        Voiture = 1;
                    }

                    var Logement = 0;

                    if (checkBox_logement.IsChecked == true)
                    {
                        Logement = 1;
                    }

                    var Europe = 0;

                    if (checkBox_europe.IsChecked == true)
                    {
                        Europe = 1;
                    }

                    var Relegation = 0;

                    if (checkBox_relegation.IsChecked == true)
                    {
                        Relegation = 1;
                    }


                    // Counts pending rows again so that the stored data is left with at most one
                    // pending row for this player and team.
                    var command_requete_1 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_contrat_espoir WHERE id_joueur=@id_joueur AND id_equipe=@id_equipe AND accepte=2", connection);
                    command_requete_1.Parameters.AddWithValue("@id_joueur", Idj);
                    command_requete_1.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                    // Several pending rows are deleted before the insert check, so the re-count
                    // below returns 0 and a new row is created.
                    if (Convert.ToInt32(command_requete_1.ExecuteScalar()) > 1)
                    {
                        var command_requete_9 = new SqlCeCommand("DELETE FROM DYN_contrat_espoir WHERE id_joueur=@id_joueur AND id_equipe=@id_equipe AND accepte=2", connection);
                        command_requete_9.Parameters.AddWithValue("@id_joueur", Idj);
                        command_requete_9.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                        command_requete_9.ExecuteNonQuery();
                        command_requete_9.Dispose();

                    }
                    if (nb_erreur == 0)
                    {
                        // A row is inserted only when exactly one pending offer does not already
                        // exist. The literal values are placeholders with accepte=2, and the two
                        // UPDATEs below overwrite every field they set.
                        if (Convert.ToInt32(command_requete_1.ExecuteScalar()) != 1)
                        {
                            var command_requete_2 = new SqlCeCommand("INSERT INTO DYN_contrat_espoir (id_joueur,id_equipe, duree, debut_jour,debut_mois, debut_annee, fin_jour, fin_mois, fin_annee, salaire, voiture, logement, statut, responsabilite, promesse, accepte, emission_jour, emission_mois, emission_annee, prime, victoire_championnat, victoire_coupe, clause_liberatoire, liberation_non_qualification_europe, liberation_relegation, augmentation_annuelle) VALUES(@id_joueur, @id_equipe,12, 1,1,7,2010,1,7,2011,5000,0,0,4,6,2,1,1,7,2010,0,0,0,0,0,0)", connection);
                            command_requete_2.Parameters.AddWithValue("@id_joueur", Idj);
                            command_requete_2.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                            command_requete_2.ExecuteNonQuery();
                            command_requete_2.Dispose();
                        }

                        // Both UPDATEs filter on player, team and accepte=2, so they rewrite only
                        // the pending offer of this player with this team.
                        var command_requete_3 = new SqlCeCommand("UPDATE DYN_contrat_espoir SET salaire=@salaire, duree=@duree" +
                                       ", debut_jour=@debut_jour, debut_mois=@debut_mois, debut_annee=@debut_annee" +
                                       ", fin_jour=@fin_jour, fin_mois=@fin_mois, fin_annee=@fin_annee, emission_jour=@emission_jour" +
                                       ", emission_mois=@emission_mois, emission_annee=@emission_annee, statut=@statut" +
                                       ", responsabilite=@responsabilite, promesse=@promesse" +
                                       " WHERE id_joueur=@id_joueur AND id_equipe=@id_equipe AND accepte=2", connection);
                        // Both the start and issue dates take the current date values computed
                        // above.
                        command_requete_3.Parameters.AddWithValue("@salaire", salaire_base);
                        command_requete_3.Parameters.AddWithValue("@duree", duree);
                        command_requete_3.Parameters.AddWithValue("@debut_jour", debut_jour);
                        command_requete_3.Parameters.AddWithValue("@debut_mois", debut_mois);
                        command_requete_3.Parameters.AddWithValue("@debut_annee", debut_annee);
                        command_requete_3.Parameters.AddWithValue("@fin_jour", fin_jour);
                        command_requete_3.Parameters.AddWithValue("@fin_mois", fin_mois);
                        command_requete_3.Parameters.AddWithValue("@fin_annee", fin_annee);
                        command_requete_3.Parameters.AddWithValue("@emission_jour", debut_jour);
                        command_requete_3.Parameters.AddWithValue("@emission_mois", debut_mois);
                        command_requete_3.Parameters.AddWithValue("@emission_annee", debut_annee);
                        command_requete_3.Parameters.AddWithValue("@statut", Statut);
                        command_requete_3.Parameters.AddWithValue("@responsabilite", Responsabilite);
                        command_requete_3.Parameters.AddWithValue("@promesse", Promesse);
                        command_requete_3.Parameters.AddWithValue("@id_joueur", Idj);
                        command_requete_3.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                        command_requete_3.ExecuteNonQuery();
                        command_requete_3.Dispose();

                        // accepte stays 2, so the row remains pending after this update.
                        var command_requete_4 = new SqlCeCommand("UPDATE DYN_contrat_espoir SET victoire_championnat=@victoire_championnat" +
                                      ", victoire_coupe=@victoire_coupe, clause_liberatoire=@clause_liberatoire" +
                                      ", augmentation_annuelle=@augmentation_annuelle, voiture=@voiture, logement=@logement" +
                                      ", liberation_non_qualification_europe=@europe, liberation_relegation=@relegation" +
                                      ", accepte=2 WHERE id_joueur=@id_joueur AND id_equipe=@id_equipe AND accepte=2", connection);
                        command_requete_4.Parameters.AddWithValue("@victoire_championnat", Champ);
                        command_requete_4.Parameters.AddWithValue("@victoire_coupe", Coupe);
                        command_requete_4.Parameters.AddWithValue("@clause_liberatoire", Clause);
                        command_requete_4.Parameters.AddWithValue("@augmentation_annuelle", Augmentation);
                        command_requete_4.Parameters.AddWithValue("@voiture", Voiture);
                        command_requete_4.Parameters.AddWithValue("@logement", Logement);
                        command_requete_4.Parameters.AddWithValue("@europe", Europe);
                        command_requete_4.Parameters.AddWithValue("@relegation", Relegation);
                        command_requete_4.Parameters.AddWithValue("@id_joueur", Idj);
                        command_requete_4.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);
                        command_requete_4.ExecuteNonQuery();
                        command_requete_4.Dispose();

                        // When no Espoir_choix event exists for this player, a new one is created
                        // 6 to 8 days after the current date, because Random.Next excludes its
                        // upper bound of 9.
                        if (Evenement.rechercherEvenementsParArgIdEtFonction("Espoir_choix",Idj).Count == 0)
                        {
                            // Seeded from the clock ticks cast to int, so each click draws a new
                            // delay.
                            var rnd = new Random((int) DateTime.Now.Ticks);
                            DateTime dt = Partie_Memoire.DateActuelle;
                            dt = dt.AddDays(rnd.Next(6, 9));

                            Evenements_SVC.AjouterEvenement(0, dt.Day, dt.Month, dt.Year, new EspoirChoix(), Idj, 0, 0, 0, 0,
                                                            0, 0, 0, 0, "");
                        }
                        else
                        {
                            List<Evenement> ListeEvenements = Evenement.rechercherEvenementsParArgIdEtFonction(
                                "Espoir_choix", Idj);

                            if (ListeEvenements.Count > 0)
                            {
                                // Only the first matching event is moved, to two days after its
                                // current date.
                                DateTime evenement = new DateTime(ListeEvenements[0].Date_annee,
                                                                  ListeEvenements[0].Date_mois,
                                                                  ListeEvenements[0].Date_jour);

                                evenement = evenement.AddDays(2);

                                // A new date still before today is replaced by today plus two
                                // days; for example, an event on the 10th with today the 15th
                                // moves to the 17th instead of the 12th.
                                if ((evenement < Partie_Memoire.DateActuelle))
                                {
                                   

                                    evenement = Partie_Memoire.DateActuelle.AddDays(2);
                                }

                                ListeEvenements[0].Date = evenement;
                                // Saved through the same open connection before it is closed
                                // below.
                                ListeEvenements[0].Persist(connection);

                            }
                        }


                        

                        // Set only after the row and the event have been stored.
                        checkBox1.IsChecked = true;

                    }
                    else
                    {
                        // Any failed check after the budget test ends here with the generic error,
                        // and nothing is written for the offer.
                        frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("ERREUR_CONTRAT"),
                                                          Langue.GetStringFromResources("POPUP_ERREUR"));
                    }
                }


                connection.Close();
                connection.Dispose();
            }
            catch (Exception ex)
            {
                // Logs any failure in the validation or database work; the popup is not shown in
                // that case.
                Monitoring.Exception("blabla", ex);
            }
        }

        /// <summary>
        /// Tries to parse the text of a new, empty TextBox and sets that TextBox to "0" when
        /// parsing fails.
        /// </summary>
        private void textBox_salaire_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            var toto = new TextBox();

            try
            {
                Convert.ToInt32(toto.Text);
            }
            catch
            {
                toto.Text = "0";
            }
        }

    }
}

/*
 * Runs the pre-season meeting screen: only while the game date is July 1 to 9, the player confirms
 * or raises the league-ranking objective and splits the team budget. The constructor loads the
 * team, its objective and the championship rules, builds the objective choices, and fills the
 * sliders and cost labels while `stop` blocks the event handlers. Each step the objective is
 * raised adds 250000 to the working `Budget`; each slider change recomputes every cost line and
 * the money left. `button1_Click` then saves the objective, budget, ms amount and academy funding,
 * and updates `DYN_messages`.
 */
using BPM2014_METIER.Equipes;
using WELVIVO;
using Memoire;
using Memoire.Partie;
using System;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Transverse;
using MemoireLangue;
using Transverse.Helper;
using SVC = BPM2014.SVC;
using BPM2014_METIER.Championnats;


namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour reunion_depart.xaml
    /// </summary>
    public partial class reunion_depart : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Index of the objective currently chosen in `comboBox1`, used as the baseline when
        /// `comboBox1_SelectionChanged` works out how many steps the choice moved.
        /// </summary>
        int Selected;
        /// <summary>
        /// Working budget: it starts from the team's stored budget, grows or shrinks by 250000 per
        /// objective step, and is what `button1_Click` saves.
        /// </summary>
        long Budget;
        int EquipeId;
        /// <summary>
        /// Running total of the budget change caused by objective steps, starting at 0, shown in
        /// `prix_augmentation`.
        /// </summary>
        int PrixBudget;
        /// <summary>
        /// Index of the objective tier first proposed; `button1_Click` writes the objective only
        /// when the final choice differs from it.
        /// </summary>
        int SelectedBefore;
        int PromuNb;
        /// <summary>
        /// Ranking objective loaded from the team, stored as `Initial_championnat` whenever a new
        /// objective is saved.
        /// </summary>
        int LastPosition;
        int PlayoffNb;
        int RelegueNb;
        int NombreEquipe;
        Objectif _objectif;
        Equipe _me;
        /// <summary>
        /// While 1, all three change handlers do nothing, so slider and combo assignments made
        /// during setup do not trigger recomputation or database access. If the constructor returns
        /// early it stays 1 for good.
        /// </summary>
        int stop;
        /// <summary>
        /// Builds the screen in three phases. First it sets fixed texts, and hides everything and
        /// stops if the date is outside July 1 to 9. Then, under `stop = 1`, it loads data, chooses
        /// the objective options and shows the starting figures. Last, it clears `stop` and nudges
        /// each control so the handlers fill in their labels.
        /// </summary>
        public reunion_depart()
        {
            // Set before `InitializeComponent`, because XAML may assign initial slider and combo
            // values that would otherwise fire the handlers before `Budget` and the team are
            // loaded.
            stop = 1;
            InitializeComponent();
            textBlock1.Text = Langue.GetStringFromResources("OBJECTIFS");
            textBlock2.Text = Langue.GetStringFromResources("REPARTITION_BUDGET");
            ressource_design.InitialiserBouton(button1, Langue.GetStringFromResources("VALIDER"));
            EquipeId = Partie_Memoire.Equipe_id;

            //On teste si la date est avant le 10 juillet
            if (Partie_Memoire.DateActuelle.Month != 7 || Partie_Memoire.DateActuelle.Day >= 10)
            {
                // Outside July 1 to 9 (for example July 10, or any day in August) the whole grid
                // is hidden. Because of the early return, `stop` is never cleared and the controls
                // stay inert.
                grid_totale.Visibility = Visibility.Hidden;
                return;
            }

            
            
            try
            {
                SqlCeConnection connexion = new System.Data.SqlServerCe.SqlCeConnection(Connexion_Bdd.ConnexionString);
                connexion.Open();

                // `_me` and `_objectif` are kept in fields so that `button1_Click` can modify and
                // persist the same objective object later.
                _me = SVC.Equipes.Equipes_SVC.RechercherEquipeParId(EquipeId, false);
                _objectif = _me.Objectifs;
                Championnat champ = SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(_me.ChampionnatId, false);
                RelegueNb = champ.regles.relegue_nb;
                PlayoffNb = champ.regles.playoff_nb_equipe;
                PromuNb = champ.regles.promu_nb;
                // `Ini` is the ranking position the team is currently expected to reach; a smaller
                // number means a higher ambition.
                int Ini = _objectif.Obj_championnat;
                NombreEquipe = SVC.Equipes.Equipes_SVC.RechercherEquipeParChampionnat(_me.ChampionnatId, false).Count;
                LastPosition = Ini;

                //On met 25% pour le gros et 75% pour le petit ne pas se fier au nom des variables 
                int budgetMaxi = Convert.ToInt32(Math.Round(NombreEquipe * 0.25, 0));
                int budgetMini = Convert.ToInt32(Math.Round(NombreEquipe * 0.75, 0));

                // The wording depends on where `Ini` falls among the teams: the top quarter, the
                // bottom quarter or between. With 16 teams the bounds are 4 and 12, so `Ini` 3
                // gets the big-budget text, 13 the small one and 8 the middle one. `Math.Round` on
                // a double rounds halves to even, so with 10 teams the bounds are 2 and 8.
                if (Ini <= budgetMaxi)
                {
                    label1.Text = Langue.GetStringFromResources("REUNION_GROS_BUDGET");
                }
                else if (Ini >= budgetMini)
                {
                    label1.Text = Langue.GetStringFromResources("REUNION_PETIT_BUDGET");
                }
                else
                {
                    label1.Text = Langue.GetStringFromResources("REUNION_MOYEN_BUDGET");
                }

                // The option list always runs from the most ambitious objective down to the tier
                // that matches `Ini`, and `Selected` points at that last entry. The player can
                // therefore only keep or raise the objective. The promotion entry is present only
                // when `PromuNb > 0`, which shifts every later index by one. `button1_Click`
                // decodes the index with the same two layouts.
                Selected = 0;

                string[] liste;

                // Branches are tested in order, from the highest tier down. For example, with
                // `PromuNb` 2, `PlayoffNb` 8, 16 teams and 3 relegated, an `Ini` of 6 skips
                // promotion (2 < 6) and top 4, then matches playoff (8 >= 6). That gives four
                // entries with `Selected = 3`.
                if (PromuNb == 0 && Ini == 1)
                {
                    liste = new string[] { Langue.GetStringFromResources("REUNION_COMBO_VICTOIRE") };
                    Selected = 0;
                    label1.Text += " " + Langue.GetStringFromResources("REUNION_VICTOIRE");
                }
                else if (PromuNb >= Ini)
                {
                    liste = new string[] { Langue.GetStringFromResources("REUNION_COMBO_VICTOIRE"), Langue.GetStringFromResources("REUNION_COMBO_PROMU") };
                    Selected = 1;
                    label1.Text += " " + Langue.GetStringFromResources("REUNION_PROMU");
                }
                else if (4 >= Ini)
                {
                    if (PromuNb > 0)
                    {
                        liste = new string[] { Langue.GetStringFromResources("REUNION_COMBO_VICTOIRE"), Langue.GetStringFromResources("REUNION_COMBO_PROMU"), Langue.GetStringFromResources("REUNION_COMBO_TOP4") };
                        Selected = 2;
                        label1.Text += " " + Langue.GetStringFromResources("REUNION_TOP4");
                    }
                    else
                    {
                        liste = new string[] { Langue.GetStringFromResources("REUNION_COMBO_VICTOIRE"), Langue.GetStringFromResources("REUNION_COMBO_TOP4") };
                        Selected = 1;
                        label1.Text += " " + Langue.GetStringFromResources("REUNION_TOP4");
                    }
                }
                else if (PlayoffNb >= Ini)
                {
                    if (PromuNb > 0)
                    {
                        liste = new string[] { Langue.GetStringFromResources("REUNION_COMBO_VICTOIRE"), Langue.GetStringFromResources("REUNION_COMBO_PROMU"), Langue.GetStringFromResources("REUNION_COMBO_TOP4"), Langue.GetStringFromResources("REUNION_COMBO_PLAYOFF") };
                        Selected = 3;
                        label1.Text += " " + Langue.GetStringFromResources("REUNION_PLAYOFF");
                    }
                    else
                    {
                        liste = new string[] { Langue.GetStringFromResources("REUNION_COMBO_VICTOIRE"), Langue.GetStringFromResources("REUNION_COMBO_TOP4"), Langue.GetStringFromResources("REUNION_COMBO_PLAYOFF") };
                        Selected = 2;
                        label1.Text += " " + Langue.GetStringFromResources("REUNION_PLAYOFF");
                    }
                }
                else if ((NombreEquipe - RelegueNb - 2) <= Ini)
                {
                    if (PromuNb > 0)
                    {
                        liste = new string[] { Langue.GetStringFromResources("REUNION_COMBO_VICTOIRE"), Langue.GetStringFromResources("REUNION_COMBO_PROMU"), Langue.GetStringFromResources("REUNION_COMBO_TOP4"), Langue.GetStringFromResources("REUNION_COMBO_PLAYOFF"), Langue.GetStringFromResources("REUNION_COMBO_VENTREMOU"), Langue.GetStringFromResources("REUNION_COMBO_MAINTIEN") };
                        Selected = 5;
                        label1.Text += " " + Langue.GetStringFromResources("REUNION_MAINTIEN");
                    }
                    else
                    {
                        liste = new string[] { Langue.GetStringFromResources("REUNION_COMBO_VICTOIRE"), Langue.GetStringFromResources("REUNION_COMBO_TOP4"), Langue.GetStringFromResources("REUNION_COMBO_PLAYOFF"), Langue.GetStringFromResources("REUNION_COMBO_VENTREMOU"), Langue.GetStringFromResources("REUNION_COMBO_MAINTIEN") };
                        Selected = 4;
                        label1.Text += " " + Langue.GetStringFromResources("REUNION_MAINTIEN");
                    }
                }
                else if (PromuNb > 0)
                {
                    liste = new string[] { Langue.GetStringFromResources("REUNION_COMBO_VICTOIRE"), Langue.GetStringFromResources("REUNION_COMBO_PROMU"), Langue.GetStringFromResources("REUNION_COMBO_TOP4"), Langue.GetStringFromResources("REUNION_COMBO_PLAYOFF"), Langue.GetStringFromResources("REUNION_COMBO_VENTREMOU") };
                    Selected = 4;
                    label1.Text += " " + Langue.GetStringFromResources("REUNION_VENTREMOU");
                }
                else
                {
                    liste = new string[] { Langue.GetStringFromResources("REUNION_COMBO_VICTOIRE"), Langue.GetStringFromResources("REUNION_COMBO_TOP4"), Langue.GetStringFromResources("REUNION_COMBO_PLAYOFF"), Langue.GetStringFromResources("REUNION_COMBO_VENTREMOU") };
                    Selected = 3;
                    label1.Text += " " + Langue.GetStringFromResources("REUNION_VENTREMOU");
                }

               

                label_objectif.Text = Langue.GetStringFromResources("REUNION_OBJECTIF") + " :";
                ressource_design.InitialiserComboBox(comboBox1, liste);
                // Sets the proposed tier while `stop` is still 1, so this selection adds nothing
                // to `Budget`.
                comboBox1.SelectedIndex = Selected;

                label2.Text = Langue.GetStringFromResources("REUNION_REVUE");
                label3.Text = Langue.GetStringFromResources("REUNION_REPARTITION");
                label5.Text = Langue.GetStringFromResources("REUNION_REPARTITION2");
                label_impots.Text = Langue.GetStringFromResources("REUNION_PREVISION_IMPOTS") + " :";
                label_augmentation.Text = Langue.GetStringFromResources("REUNION_PREVISION_BUDGET") + " :";
                label4.Text = Langue.GetStringFromResources("REUNION_PREVISION_ADMINISTRATIF") + " :";
                label_deplacement.Text = Langue.GetStringFromResources("REUNION_PREVISION_DEPLACEMENT") + " :";
                label_fonctionnement.Text = Langue.GetStringFromResources("REUNION_PREVISION_FONCTIONNEMENT") + " :";
                label_budget_restant.Text = Langue.GetStringFromResources("REUNION_PREVISION_RESTANT") + " :";
                label_ms.Text = Langue.GetStringFromResources("REUNION_PREVISION_MS") + " :";
                label_formation.Text = Langue.GetStringFromResources("REUNION_PREVISION_FORMATION") + " :";
                label_initial.Text = Langue.GetStringFromResources("REUNION_PREVISION_INITIAL") + " :";

                // Every cost line below is derived from this value, so it must be loaded before
                // the sliders are shown.
                Budget = _me.Budget;
                // These slider assignments are made while `stop` is 1, so no label is computed
                // from them here.
                trackBar1.Value = 100000;
                trackBar1.Value = 200000;
                trackBar_ms.Value = 35;
                trackBar_ms.Value = 37;

                // Converts the academy slider bounds into the display currency used by
                // `Calculs.Devise`; the value is converted back with `ConversionDeviseBack` before
                // it is subtracted or saved.
                trackBar1.Maximum = Calculs.Devise(trackBar1.Maximum, 0);
                trackBar1.Minimum = Calculs.Devise(trackBar1.Minimum, 0);

                //On verifie si un centre de formation existe déjà
                SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_centre_formation WHERE id_equipe=@id_equipe", connexion);
                cmd.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);

                // The stored academy amount is reused only when exactly one row exists for the
                // team. `button1_Click` deletes before inserting so that the table keeps one row
                // per team.
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 1)
                {
                    SqlCeCommand cmd1 = new SqlCeCommand("SELECT argent FROM DYN_centre_formation WHERE id_equipe=@id_equipe", connexion);
                    cmd1.Parameters.AddWithValue("@id_equipe", Partie_Memoire.Equipe_id);

                    try
                    {
                        // The stored amount is in base currency and is converted for display. The
                        // maximum is raised first if needed, so the slider value is not clamped
                        // below the stored amount.
                        double argent = Convert.ToDouble(Calculs.Devise(Convert.ToInt32(cmd1.ExecuteScalar()), 0));
                        if (trackBar1.Maximum < argent)
                        {
                            trackBar1.Maximum = argent;
                        }
                        trackBar1.Value = argent;
                    }
                    catch
                    {
                        // If the stored value cannot be read or converted, the slider falls back
                        // to its maximum.
                        trackBar1.Value = trackBar1.Maximum;
                    }



                }

                //On détermine le cout des deplacements

                SqlCeCommand cmd5 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=@id_equipe", connexion);
                cmd5.Parameters.AddWithValue("@id_equipe", EquipeId);
                // A team found in the European cup qualification table pays 200000 for travel
                // instead of 100000. This query is repeated in both slider handlers.
                int qualif = Convert.ToInt32(cmd5.ExecuteScalar());
                int cout = 100000;
                if (qualif == 1)
                {
                    cout = 200000;
                }
                prix_deplacement.Text = ((long)cout).Pointf() + " " + Calculs.DeviseStrAbrev();

                //On determine les impots
                decimal impots = Convert.ToDecimal(0.39 * Budget);
                // Fixed shares of the working budget: 39% taxes, 5% administration and 17%
                // operating costs. With a budget of 10,000,000 they come to 3,900,000, 500,000 and
                // 1,700,000.
                int imp = Convert.ToInt32(Math.Round(impots, 0));
                prix_impots.Text = ((long)imp).Pointf() + " " + Calculs.DeviseStrAbrev();

                decimal admin = Convert.ToDecimal(0.05 * Budget);
                int ad = Convert.ToInt32(Math.Round(admin, 0));
                prix_label4.Text = ((long)Convert.ToInt32(Calculs.Devise((int)ad))).Pointf() + " " + Calculs.DeviseStrAbrev();
                prix_initial.Text = ((long)Convert.ToInt32(Calculs.Devise(Budget))).Pointf() + " " + Calculs.DeviseStrAbrev();

                
                decimal budget = Convert.ToDecimal(0.17 * Budget);
                int bu = Convert.ToInt32(Math.Round(budget, 0));
                prix_fonctionnement.Text = ((long)Convert.ToInt32(Calculs.Devise((int)bu))).Pointf() + " " + Calculs.DeviseStrAbrev();

                // Money left = budget − travel − taxes − admin − operating − academy − ms share,
                // where the ms share is the slider's percentage of the budget. With a budget of
                // 10,000,000, travel 100,000, academy 200,000 and 37%, the result is 10,000,000 −
                // 100,000 − 3,900,000 − 500,000 − 1,700,000 − 200,000 − 3,700,000 = −100,000. The
                // same formula appears in both handlers and all three copies must change together.
                long it = (long)Budget - cout - (long)imp - (long)ad - (long)bu - Convert.ToInt32(Math.Round(trackBar1.Value, 0)) - Convert.ToInt32(Math.Round(Convert.ToDecimal(trackBar_ms.Value * Budget / 100), 0));

                System.Windows.Media.BrushConverter converter = new System.Windows.Media.BrushConverter();

                // A negative remainder is shown in red and zero or more in the other colour.
                if (it < 0)
                {
                    System.Windows.Media.Brush background = converter.ConvertFromString("Red") as System.Windows.Media.Brush;
                    prix_restant.Foreground = background;
                }
                else
                {
                    System.Windows.Media.Brush backgroundNumeric = converter.ConvertFromString("#FF00C800") as System.Windows.Media.Brush;
                    prix_restant.Foreground = backgroundNumeric;
                }

                prix_restant.Text = Convert.ToInt64(Calculs.Devise(it, 0)).Pointf() + " " + Calculs.DeviseStrAbrev();
                // Records the proposed tier so that `button1_Click` can tell whether the player
                // changed it.
                SelectedBefore = Selected;

                connexion.Close();
                connexion.Dispose();

            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "reunion_depart > constructeur");
            }
           

            // Cleared after the try block, so the handlers are enabled even if loading failed part
            // way through.
            stop = 0;

            //Hack css
            int mese = comboBox1.SelectedIndex;
            // Going to −1 and back fires `comboBox1_SelectionChanged` twice with effects that
            // cancel. From `Selected` 3, the move to −1 adds 4 × 250000 and the move back
            // subtracts the same amount. `Budget` ends unchanged, but the ms handler has now run
            // once.
            comboBox1.SelectedIndex = -1;
            comboBox1.SelectedIndex = mese;
            // Moving each slider one step away and back fires its handler with `stop` at 0, which
            // fills every price label for the first time.
            trackBar_ms.Value += 1;
            trackBar_ms.Value -= 1;
            trackBar1.Value += 1;
            trackBar1.Value -= 1;

        }

        /// <summary>
        /// Recomputes every cost line and the remainder after a change to the ms percentage. It
        /// opens its own connection only for the European cup check.
        /// </summary>
        private void trackBar_ms_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (stop == 0)
            {
                try
                {
                     SqlCeConnection connexion = new System.Data.SqlServerCe.SqlCeConnection(Connexion_Bdd.ConnexionString);
                     connexion.Open();
                     // The ms amount is the slider value taken as a percentage of the working
                     // budget: 37 on 10,000,000 gives 3,700,000.
                     prix_ms.Text = ((long)Convert.ToInt32(Math.Round(Convert.ToDecimal(trackBar_ms.Value * Budget / 100), 0))).Pointf() + " " + Calculs.DeviseStrAbrev();

                     //On change le prix des deplacements pour avoir un ordre d'idée concret normalement pas utile mais il semble que ca peut etre interressant
                     SqlCeCommand cmd5 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=@id_equipe", connexion);
                     cmd5.Parameters.AddWithValue("@id_equipe", EquipeId);
                     int qualif = Convert.ToInt32(cmd5.ExecuteScalar());
                     int cout = 100000;
                     if (qualif == 1)
                     {
                         cout = 200000;
                     }
                     prix_deplacement.Text = ((long)Convert.ToInt32(Calculs.Devise((int)cout))).Pointf() + " " + Calculs.DeviseStrAbrev();

                     decimal impots = Convert.ToDecimal(0.39 * Budget);
                     int imp = Convert.ToInt32(Math.Round(impots, 0));
                     prix_impots.Text = ((long)Convert.ToInt32(Calculs.Devise((int)imp))).Pointf() + " " + Calculs.DeviseStrAbrev();

                     decimal admin = Convert.ToDecimal(0.05 * Budget);
                     int ad = Convert.ToInt32(Math.Round(admin, 0));
                     prix_label4.Text = ((long)Convert.ToInt32(Calculs.Devise((int)ad))).Pointf() + " " + Calculs.DeviseStrAbrev();

                     prix_initial.Text = Convert.ToInt64(Calculs.Devise(Budget)).Pointf() +" "+ Calculs.DeviseStrAbrev();
                     decimal budget = Convert.ToDecimal(0.17 * Budget);
                     int bu = Convert.ToInt32(Math.Round(budget, 0));
                     prix_fonctionnement.Text = ((long)Convert.ToInt32(Calculs.Devise((int)bu))).Pointf() + " " + Calculs.DeviseStrAbrev();

                     // The academy slider holds display currency, so it is converted back to base
                     // currency before being subtracted like the other base-currency amounts.
                     long it = (long)Budget - cout - (long)imp - (long)ad - (long)bu - Convert.ToInt32(Math.Round(Calculs.ConversionDeviseBack(trackBar1.Value), 0)) - Convert.ToInt32(Math.Round(Convert.ToDecimal(trackBar_ms.Value * Budget / 100), 0));
                     System.Windows.Media.BrushConverter converter = new System.Windows.Media.BrushConverter();

                     if (it < 0)
                     {
                         System.Windows.Media.Brush background = converter.ConvertFromString("Red") as System.Windows.Media.Brush;
                         prix_restant.Foreground = background;
                     }
                     else
                     {
                         System.Windows.Media.Brush backgroundNumeric = converter.ConvertFromString("#FF00C800") as System.Windows.Media.Brush;
                         prix_restant.Foreground = backgroundNumeric;
                     }
                     prix_restant.Text = Convert.ToInt64(Calculs.Devise(it, 0)).Pointf() + " " + Calculs.DeviseStrAbrev();
                     connexion.Close();
                     connexion.Dispose();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception(ex, "reunion_depart > trackbar_ms_changed");
                }
            }
        }

        /// <summary>
        /// Same recomputation as the ms handler, triggered by the academy slider; it also refreshes
        /// the academy amount label.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (stop == 0)
            {
                try
                {

                    SqlCeConnection connexion = new System.Data.SqlServerCe.SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connexion.Open();

                    // Converts the slider's display-currency value back to base currency for the
                    // label and the remainder.
                    double truc = Calculs.ConversionDeviseBack(trackBar1.Value);
                    prix_formation.Text = ((long)Convert.ToInt32(Math.Round(truc, 0))).Pointf() + " " + Calculs.DeviseStrAbrev();

                    //On change le prix des deplacements pour avoir un ordre d'idée concret normalement pas utile mais il semble que ca peut etre interressant
                    SqlCeCommand cmd5 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_qualifie_coupe_europe WHERE id_equipe=@id_equipe", connexion);
                    cmd5.Parameters.AddWithValue("@id_equipe", EquipeId);
                    int qualif = Convert.ToInt32(cmd5.ExecuteScalar());
                    int cout = 100000;
                    if (qualif == 1)
                    {
                        cout = 200000;
                    }
                    prix_deplacement.Text = ((long)Convert.ToInt32(Calculs.Devise((int)cout))).Pointf() + " " + Calculs.DeviseStrAbrev();

                    decimal impots = Convert.ToDecimal(0.39 * Budget);
                    int imp = Convert.ToInt32(Math.Round(impots, 0));
                    prix_impots.Text = ((long)Convert.ToInt32(Calculs.Devise((int)imp))).Pointf() + " " + Calculs.DeviseStrAbrev();

                    decimal admin = Convert.ToDecimal(0.05 * Budget);
                    int ad = Convert.ToInt32(Math.Round(admin, 0));
                    prix_label4.Text = ((long)Convert.ToInt32(Calculs.Devise((int)ad))).Pointf() + " " + Calculs.DeviseStrAbrev();
                    prix_initial.Text = Convert.ToInt64(Calculs.Devise(Budget)).Pointf() + " " + Calculs.DeviseStrAbrev();
              
                    decimal budget = Convert.ToDecimal(0.17 * Budget);
                    int bu = Convert.ToInt32(Math.Round(budget, 0));                
                    prix_fonctionnement.Text = ((long)Convert.ToInt32(Calculs.Devise((int)bu))).Pointf()+" "+Calculs.DeviseStrAbrev();

                    long it = (long)Budget - cout - (long)imp - (long)ad - (long)bu - Convert.ToInt32(Math.Round(Calculs.ConversionDeviseBack(trackBar1.Value), 0)) - Convert.ToInt64(Math.Round(Convert.ToDecimal(trackBar_ms.Value * Budget / 100), 0));

                    System.Windows.Media.BrushConverter converter = new System.Windows.Media.BrushConverter();

                    if (it < 0)
                    {
                        System.Windows.Media.Brush background = converter.ConvertFromString("Red") as System.Windows.Media.Brush;
                        prix_restant.Foreground = background;
                    }
                    else
                    {
                        System.Windows.Media.Brush backgroundNumeric = converter.ConvertFromString("#FF00C800") as System.Windows.Media.Brush;
                        prix_restant.Foreground = backgroundNumeric;
                    }

                    prix_restant.Text = Convert.ToInt64(Calculs.Devise(it, 0)).Pointf() + " " + Calculs.DeviseStrAbrev();

                    connexion.Close();
                    connexion.Dispose();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception(ex, "reunion_depart > trackBar1_ValueChanged");
                }
            }
        }

        /// <summary>
        /// Saves the meeting's outcome on one connection, in this order: the objective (only if
        /// changed), budget and ms amount, academy funding replacement, then the `DYN_messages`
        /// update. Any exception is logged and skips the remaining steps and the check mark.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SqlCeConnection connexion = new System.Data.SqlServerCe.SqlCeConnection(Connexion_Bdd.ConnexionString);
                connexion.Open();
                #region parametrage de l'objectif

                // Nothing is written when the player keeps the proposed tier. The objective's
                // initial ranking is set only when a new target is saved.
                if (comboBox1.SelectedIndex != SelectedBefore)
                {
                    // Decodes the index with the two layouts built by the constructor. With
                    // promotion, indexes 0 to 5 mean 1, `PromuNb`, 4, `PlayoffNb`, N−R−2 and N−R.
                    // Without promotion, indexes 0 to 4 mean 1, 4, `PlayoffNb`, N−R−2 and N−R.
                    // Here N is the team count and R the relegated count; with 16 teams and 3
                    // relegated, N−R−2 is 11 and N−R is 13.
                    switch (comboBox1.SelectedIndex)
                    {
                        case 0:
                            _objectif.Initial_championnat = LastPosition;
                            _objectif.Obj_championnat = 1;
                            break;

                        case 1:
                            if (PromuNb > 0)
                            {
                                _objectif.Initial_championnat = LastPosition;
                                _objectif.Obj_championnat = PromuNb;
                            }
                            else
                            {
                                _objectif.Initial_championnat = LastPosition;
                                _objectif.Obj_championnat = 4;
                            }
                            break;

                        case 2:
                            if (PromuNb > 0)
                            {
                                _objectif.Initial_championnat = LastPosition;
                                _objectif.Obj_championnat = 4;
                            }
                            else
                            {
                                _objectif.Initial_championnat = LastPosition;
                                _objectif.Obj_championnat = PlayoffNb;
                            }
                            break;

                        case 3:
                            if (PromuNb > 0)
                            {
                                _objectif.Initial_championnat = LastPosition;
                                _objectif.Obj_championnat = PlayoffNb;
                            }
                            else
                            {
                                _objectif.Initial_championnat = LastPosition;
                                _objectif.Obj_championnat = NombreEquipe - RelegueNb - 2;
                            }
                            break;

                        case 4:
                            if (PromuNb > 0)
                            {
                                _objectif.Initial_championnat = LastPosition;
                                _objectif.Obj_championnat = NombreEquipe - RelegueNb - 2;
                            }
                            else
                            {
                                _objectif.Initial_championnat = LastPosition;
                                _objectif.Obj_championnat = NombreEquipe - RelegueNb;
                            }
                            break;

                        case 5:
                            _objectif.Initial_championnat = LastPosition;
                            _objectif.Obj_championnat = NombreEquipe - RelegueNb;
                            break;
                    }

                    _objectif.Persist(connexion);
                }
                #endregion

                // Uses the same percentage-of-budget rule as the preview, so the saved ms amount
                // matches the figure on screen.
                long msValue = Convert.ToInt64(Math.Round(Convert.ToDecimal(trackBar_ms.Value * Budget / 100), 0));

                //Mise a jour du budget
                SVC.Equipes.Equipes_SVC.MiseAJourBudgetEquipe(EquipeId, Budget, connexion);
                SVC.Equipes.Equipes_SVC.MiseAJourMsEquipe(EquipeId, msValue, connexion);

                #region Reformation

                SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_centre_formation WHERE id_equipe=@id_equipe", connexion);
                cmd.Parameters.AddWithValue("@id_equipe", EquipeId);

                // Removing any existing row before inserting keeps a single academy row per team,
                // which the constructor's count-of-one check relies on. It also lets repeated
                // clicks replace the amount instead of duplicating it.
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    SqlCeCommand cmd1 = new SqlCeCommand("DELETE FROM DYN_centre_formation WHERE id_equipe=@id_equipe", connexion);
                    cmd1.Parameters.AddWithValue("@id_equipe", EquipeId);
                    cmd1.ExecuteNonQuery();
                    cmd1.Dispose();
                }

                SqlCeCommand cmd2 = new SqlCeCommand("INSERT INTO DYN_centre_formation(id_equipe, argent) VALUES(@id_equipe, @argent)", connexion);
                cmd2.Parameters.AddWithValue("@id_equipe", EquipeId);
                // The academy amount is stored in base currency; the constructor converts it back
                // to the display currency of the slider.
                cmd2.Parameters.AddWithValue("@argent", Convert.ToInt32(Math.Round(Calculs.ConversionDeviseBack(trackBar1.Value), 0)));
                cmd2.ExecuteNonQuery();
                cmd2.Dispose();
                #endregion

                // Applies to every message of type 1, not only those for this team.
                SqlCeCommand cmd3 = new SqlCeCommand("UPDATE DYN_messages SET info2=1 WHERE type=1", connexion);
                cmd3.ExecuteNonQuery();
                cmd3.Dispose();

                connexion.Close();
                connexion.Dispose();
                
                // Ticked only after all writes succeed.
                checkBox1.IsChecked = true;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Clic bouton reunion depart,", ex);
            }
        }

        /// <summary>
        /// Adjusts the working budget by 250000 per step the objective moves, then forces the ms
        /// handler to run so every figure reflects the new budget.
        /// </summary>
        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (stop == 0)
            {
                // Because the list runs from the most ambitious objective down, a positive
                // difference means the objective was raised. Going from index 4 to 1 gives 3 and
                // adds 750,000; going back from 1 to 4 gives −3 and removes it again. `PrixBudget`
                // tracks the same net change.
                int mess = Selected - comboBox1.SelectedIndex;
                if (mess > 0)
                {
                    Budget += (mess * 250000);
                    Selected = comboBox1.SelectedIndex;
                    PrixBudget += (mess * 250000);
                    prix_augmentation.Text = Convert.ToInt64(Calculs.Devise(PrixBudget, 0)).Pointf() + " " + Calculs.DeviseStrAbrev();

                    //Petite sauce maison pour que l'affcihage soit à jour
                    int paul = Convert.ToInt32(Math.Round(trackBar_ms.Value, 0));
                    // Jumping to 40 and back changes `trackBar_ms.Value`, which fires
                    // `trackBar_ms_ValueChanged` and recomputes every label with the updated
                    // `Budget`.
                    trackBar_ms.Value = 40;
                    trackBar_ms.Value = paul;
                }
                else
                {
                    Budget += (mess * 250000);
                    Selected = comboBox1.SelectedIndex;
                    PrixBudget += (mess * 250000);
                    prix_augmentation.Text = Convert.ToInt64(Calculs.Devise(PrixBudget, 0)).Pointf() + " " + Calculs.DeviseStrAbrev();
                    //Son pour que l'affcihage soit à jour
                    int paul = Convert.ToInt32(Math.Round(trackBar_ms.Value, 0));
                    trackBar_ms.Value = 40;
                    trackBar_ms.Value = paul;
                }                
            }
        }
    }
}

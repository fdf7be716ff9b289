/*
 * Shows the regular-season championship awards of the current league for one period: a match day
 * (type 0), a month (type 2) or a season (type 3), read from the DYN_recompenses table. The
 * constructor collects the name labels into arrays, sets the headings, builds the period menu and
 * then runs GetVariables followed by Remplir. The back and forward arrows and the period menu each
 * change type_actuel or date and then repeat that same pair of calls. GetVariables turns date into
 * the journee and phase keys that Remplir puts into its query. Player names become hyperlinks, and
 * photos carry player ids, whose clicks go to handlers owned by the parent
 * recompenses_championnat.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Memoire.Partie;
using BPM2014_METIER.Joueurs;
using Transverse.Helper;
using System.Data.SqlServerCe;
using WELVIVO;
using BPM2014.SVC;
using System.Globalization;
using BPM2014.SVC.Joueurs;

namespace BPM2014
{
    public partial class recompenses_championnat_regulier : UserControl
    {
        /// <summary>
        /// Parent control: it supplies the league through _ligue.cp, which gives the id, the match
        /// spacing rule and the query key, and it owns the click handlers used for photos and
        /// hyperlinks.
        /// </summary>
        recompenses_championnat _rc;
        /// <summary>
        /// Each array holds the TextBlocks for one award. These one-element placeholders are
        /// replaced in the constructor by the real labels, so Remplir can index them by u or i.
        /// </summary>
        private TextBlock[] NomMVP = new TextBlock[1];
        private TextBlock[] NomMVPEtranger = new TextBlock[1];
        private TextBlock[] NomDefenseur = new TextBlock[1];
        private TextBlock[] NomJeune = new TextBlock[1];
        /// <summary>
        /// Five slots per team, filled from columns cinq_1 to cinq_5 (first team) and cinq2_1 to
        /// cinq2_5 (second team). The constructor's order maps label45 to column 1 down to label41
        /// for column 5, and likewise for label55 to label51.
        /// </summary>
        private TextBlock[] NomCinq_1 = new TextBlock[5];
        private TextBlock[] NomCinq_2 = new TextBlock[5];

        /// <summary> 0 : journee, 1 : semaine, 2 : mois, 3 : annee </summary>
        private int type_actuel;
        /// <summary> dans championnats reguliers phase sert pour trouver info derniere journee </summary>
        private int phase;
        /// <summary>
        /// Together with phase, the period key computed by GetVariables: a match day number for
        /// type 0, the month number 1 to 12 for type 2 and 0 for type 3.
        /// </summary>
        private int journee;

        /// <summary>
        /// Reference date moved by the arrows and the menu. Remplir also derives the query's annee
        /// from it through Calculs.GetAnneeDebut.
        /// </summary>
        private DateTime date;
        /// <summary>
        /// Suffix appended to most resource keys. It is "_1" when getSexePartie returns 1 and
        /// otherwise empty, so the base keys are used.
        /// </summary>
        private string femme = "";

        public recompenses_championnat_regulier(recompenses_championnat rc)
        {
            _rc = rc;
            // Must run before the label arrays are built, because the named labels are only
            // created by InitializeComponent.
            this.InitializeComponent();
            if (MemoireService.getSexePartie() == 1)
            {
                femme = "_1";
            }

            NomMVP = new TextBlock[] { label_1 };
            NomMVPEtranger = new TextBlock[] { label15 };
            NomDefenseur = new TextBlock[] { label25 };
            NomJeune = new TextBlock[] { label35 };
            NomCinq_1 = new TextBlock[] { label45, label44, label43, label42, label41 };
            NomCinq_2 = new TextBlock[] { label55, label54, label53, label52, label51 };

            //initialisations des titres
            ressource_design.InitialiserBouton(button3, MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE"));

            // These headings are overwritten by Remplir at the end of the constructor. Here
            // textBlock7 uses its key without the suffix, while Remplir appends it.
            textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_MVP_NAT" + femme);
            textBlock3.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_MVP_ETRANGER" + femme);
            textBlock4.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_DEFENSEUR" + femme);
            textBlock5.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_JEUNE" + femme);
            textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ1" + femme);
            textBlock7.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ2");

            //initialisation de la recherche
            type_actuel = 0;
            // The screen opens on type 0 at the current game date.
            date = Partie_Memoire.DateActuelle;

            // Photo clicks go to the parent's handler. Remplir stores the shown player's id in
            // each picture's Tag.
            pictureBox2.MouseDown += _rc._clicImageJoueur;
            pictureBox3.MouseDown += _rc._clicImageJoueur;
            pictureBox4.MouseDown += _rc._clicImageJoueur;
            pictureBox5.MouseDown += _rc._clicImageJoueur;

            // The menu is built first. GetVariables must precede Remplir, because the query reads
            // journee and phase, which GetVariables sets.
            RemplirContexte();
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// The type argument only selects the headings, while the query filters on the type_actuel
        /// field. Every caller passes type_actuel, so the two agree.
        /// </summary>
        private void Remplir(int type)
        {
            try
            {
                //met à jour le nom du type
                switch (type)
                {
                    case 0:
                        // Heading for a match day: the localized label followed by the journee
                        // number computed by GetVariables.
                        textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + journee + "    ";
                        textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_MVP_JOURNEE" + femme);
                        textBlock3.Text = "";
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ1_JOURNEE" + femme);
                        textBlock7.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ2_JOURNEE" + femme);
                        break;

                    case 2:
                        // The "y" format gives the year-month pattern of the current culture, for
                        // example "March 2015" under en-US.
                        textBlock1.Text = date.ToString("y", CultureInfo.CurrentCulture);
                        textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_MVP_MOIS" + femme);
                        textBlock3.Text = "";
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ1_MOIS" + femme);
                        textBlock7.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ2_MOIS" + femme);
                        break;

                    case 3:
                        // Season heading built from the start year and the next one. If
                        // GetAnneeDebut returns 2014, the text ends in "2014/2015".
                        textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("CARRIERE_0") + "  " + Calculs.GetAnneeDebut(date) + "/" + (Calculs.GetAnneeDebut(date) + 1);
                        textBlock2.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_MVP_NAT" + femme);
                        textBlock3.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_MVP_ETRANGER" + femme);
                        textBlock4.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_DEFENSEUR" + femme);
                        textBlock5.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_JEUNE" + femme);
                        textBlock6.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ1" + femme);
                        textBlock7.Text = MemoireLangue.Langue.GetStringFromResources("RECOMPENSES_CINQ2" + femme);
                        // No case handles type 1, so the headings keep whatever the previous call
                        // set.
                        break;
                }

                //lance la recherche
                SqlCeConnection sqlcon = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                sqlcon.Open();
                // Selects the award rows matching the league id, the journee and phase keys, the
                // season start year and the current type code.
                SqlCeCommand sqlcmd = new SqlCeCommand("SELECT * FROM DYN_recompenses WHERE journee=@journee AND idl=@idl"
                    + " AND phase=@phase AND annee=@annee AND type=@type", sqlcon);
                sqlcmd.Parameters.AddWithValue("@journee", journee);
                sqlcmd.Parameters.AddWithValue("@idl", _rc._ligue.cp.id);
                sqlcmd.Parameters.AddWithValue("@phase", phase);
                sqlcmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut(date));
                sqlcmd.Parameters.AddWithValue("@type", type_actuel);
                var dtrcmd = sqlcmd.ExecuteReader();

                // Row marker checked after the loop: it stays 0 only when the reader returned no
                // row.
                int u = 0;
                while (dtrcmd.Read())
                {
                    // Reset on every row, so the single-label arrays are always indexed at 0 and
                    // each row overwrites what the previous row displayed. After the loop u is 1
                    // if any row was read.
                    u = 0;
                    Joueur j = null;
                    // The foreign MVP, defender and young player awards are shown only for the
                    // season type. For the other types their panels are hidden.
                    if (type_actuel == 3)//mvp etranger
                    {
                        // Each award has its own try block, so any exception, such as an invalid
                        // cast when the column holds DBNull, hides only that award's panel and
                        // leaves the others untouched.
                        try
                        {
                            j = Joueurs_SVC.RechercherJoueurParId((int)dtrcmd["mvp_etranger"], false);
                            NomMVPEtranger[u].Inlines.Clear();
                            // The link shows the player's short name and carries the player id in
                            // Tag. Its Click is forwarded to the parent's handler, and the label's
                            // Tag receives the same id.
                            Hyperlink temp = new Hyperlink();
                            temp.IsEnabled = true;
                            temp.Click += _rc._clicHyperlinkJoueur.Invoke;
                            temp.Inlines.Add(j.EtatCivil.NomCourt);
                            temp.Tag = j.EtatCivil.IdJoueur;
                            ressource_design.InitialiserHyperLink(temp);
                            NomMVPEtranger[u].Inlines.Add(temp);
                            NomMVPEtranger[u].Tag = j.EtatCivil.IdJoueur;
                            // The photo is loaded from the path that RechercherLienPhoto returns
                            // for this player id.
                            pictureBox3.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(j.EtatCivil.IdJoueur));
                            pictureBox3.Tag = j.EtatCivil.IdJoueur;
                            panel3.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            panel3.Visibility = Utils.GetVisibilityFromBool(false);
                        }
                    }
                    else
                    {
                        panel3.Visibility = Utils.GetVisibilityFromBool(false);
                    }
                    //mvp
                    try
                    {
                        // The mvp_nat column is read for every type. Only the heading in
                        // textBlock2 changes with the period.
                        j = Joueurs_SVC.RechercherJoueurParId((int)dtrcmd["mvp_nat"], false);
                        NomMVP[u].Inlines.Clear();
                        Hyperlink temp2 = new Hyperlink();
                        temp2.IsEnabled = true;
                        temp2.Tag = j.EtatCivil.IdJoueur;
                        temp2.Click += _rc._clicHyperlinkJoueur.Invoke;
                        temp2.Inlines.Add(j.EtatCivil.NomCourt);
                        ressource_design.InitialiserHyperLink(temp2);
                        NomMVP[u].Inlines.Add(temp2);
                        NomMVP[u].Tag = j.EtatCivil.IdJoueur;
                        pictureBox2.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(j.EtatCivil.IdJoueur));
                        pictureBox2.Tag = j.EtatCivil.IdJoueur;
                        panel2.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch
                    {
                        panel2.Visibility = Utils.GetVisibilityFromBool(false);
                    }
                    if (type_actuel == 3)//defenseur et jeune
                    {
                        try
                        {
                            // Defender award: same link, photo and Tag pattern as the MVP, written
                            // to label25 and pictureBox4.
                            j = Joueurs_SVC.RechercherJoueurParId((int)dtrcmd["defenseur"], false);
                            NomDefenseur[u].Inlines.Clear();
                            Hyperlink temp2 = new Hyperlink();
                            temp2.IsEnabled = true;
                            temp2.Tag = j.EtatCivil.IdJoueur;
                            temp2.Click += _rc._clicHyperlinkJoueur.Invoke;
                            temp2.Inlines.Add(j.EtatCivil.NomCourt);
                            ressource_design.InitialiserHyperLink(temp2);
                            NomDefenseur[u].Inlines.Add(temp2);
                            NomDefenseur[u].Tag = j.EtatCivil.IdJoueur;
                            pictureBox4.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(j.EtatCivil.IdJoueur));
                            pictureBox4.Tag = j.EtatCivil.IdJoueur;
                            panel4.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            panel4.Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        try
                        {
                            // Young player award: same pattern again, written to label35 and
                            // pictureBox5.
                            j = Joueurs_SVC.RechercherJoueurParId((int)dtrcmd["jeune"], false);
                            NomJeune[u].Inlines.Clear();
                            Hyperlink temp2 = new Hyperlink();
                            temp2.IsEnabled = true;
                            temp2.Tag = j.EtatCivil.IdJoueur;
                            temp2.Click += _rc._clicHyperlinkJoueur.Invoke;
                            temp2.Inlines.Add(j.EtatCivil.NomCourt);
                            ressource_design.InitialiserHyperLink(temp2);
                            NomJeune[u].Inlines.Add(temp2);
                            NomJeune[u].Tag = j.EtatCivil.IdJoueur;
                            pictureBox5.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(j.EtatCivil.IdJoueur));
                            pictureBox5.Tag = j.EtatCivil.IdJoueur;
                            panel5.Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            panel5.Visibility = Utils.GetVisibilityFromBool(false);
                        }
                    }
                    else
                    {
                        panel5.Visibility = Utils.GetVisibilityFromBool(false);
                        panel4.Visibility = Utils.GetVisibilityFromBool(false);
                    }
                    //cinq_1 & 2
                    try
                    {
                        // Fills the five first-team slots in order. A failure on any player hides
                        // the whole of panel6, but the slots filled before the failure keep their
                        // new links.
                        for (int i = 0; i < 5; i++)
                        {
                            j = Joueurs_SVC.RechercherJoueurParId((int)dtrcmd["cinq_" + (i + 1)], false);
                            NomCinq_1[i].Inlines.Clear();
                            Hyperlink temp2 = new Hyperlink();
                            temp2.IsEnabled = true;
                            temp2.Tag = j.EtatCivil.IdJoueur;
                            temp2.Click += _rc._clicHyperlinkJoueur.Invoke;
                            temp2.Inlines.Add(j.EtatCivil.NomCourt);
                            ressource_design.InitialiserHyperLink(temp2);
                            NomCinq_1[i].Inlines.Add(temp2);
                            NomCinq_1[i].Tag = j.EtatCivil.IdJoueur;
                        }
                        panel6.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch
                    {
                        panel6.Visibility = Utils.GetVisibilityFromBool(false);
                    }
                    try
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            // Same as the first team, using the cinq2_ columns and panel7.
                            j = Joueurs_SVC.RechercherJoueurParId((int)dtrcmd["cinq2_" + (i + 1)], false);
                            NomCinq_2[i].Inlines.Clear();
                            Hyperlink temp2 = new Hyperlink();
                            temp2.IsEnabled = true;
                            temp2.Tag = j.EtatCivil.IdJoueur;
                            temp2.Click += _rc._clicHyperlinkJoueur.Invoke;
                            temp2.Inlines.Add(j.EtatCivil.NomCourt);
                            ressource_design.InitialiserHyperLink(temp2);
                            NomCinq_2[i].Inlines.Add(temp2);
                            NomCinq_2[i].Tag = j.EtatCivil.IdJoueur;
                        }
                        panel7.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch
                    {
                        panel7.Visibility = Utils.GetVisibilityFromBool(false);
                    }
                    //affiche der top
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(true);
                    u++;
                }
                dtrcmd.Dispose();

                //si pas data
                if (u == 0)
                {
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(false);
                }

                sqlcon.Close();
            }
            catch (Exception e)
            {
                // Any failure outside the per-award blocks, for example opening the connection or
                // running the query, is logged. Headings already changed stay as they are.
                Monitoring.Exception("Probleme pour remplir récompenses championnats reguliers,", e);
            }
        }

        /// <summary>
        /// Converts date into the journee and phase keys. For type 0,
        /// Calendrier_SVC.GetAvancementFini returns a list whose items 0 and 1 become journee and
        /// phase. Type 1 leaves both values unchanged.
        /// </summary>
        private void GetVariables(int type)
        {
            if (type == 0)//journee
            {
                var l = Calendrier_SVC.GetAvancementFini(_rc._ligue.cp.id, date);
                journee = l[0];
                phase = l[1];
            }
            else if (type == 1)
            {

            }
            else if (type == 2)
            {
                // For a month both keys come from the date: 2015-03-10 gives journee 3 and phase
                // 2015.
                journee = date.Month;
                phase = date.Year;
            }
            else if (type == 3)
            {
                // For a season both keys are 0, so the rows are told apart only by the annee that
                // Remplir passes.
                journee = 0;
                phase = 0;
            }
        }

        /// <summary>
        /// Moves date back by one period, then recomputes the keys and redisplays. For a match day
        /// the step is the league rule ecart_match in days, so a value of 3 moves the date back
        /// three days.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    date = date.AddDays(-_rc._ligue.cp.regles.ecart_match);
                    break;
                case 1:
                    date = date.AddDays(-7);
                    break;
                case 2:
                    date = date.AddMonths(-1);
                    break;
                case 3:
                    date = date.AddYears(-1);
                    break;

            }
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Mirror of the back arrow: it moves date forward by the same period length, then runs
        /// GetVariables and Remplir.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    date = date.AddDays(_rc._ligue.cp.regles.ecart_match);
                    break;
                case 1:
                    date = date.AddDays(7);
                    break;
                case 2:
                    date = date.AddMonths(1);
                    break;
                case 3:
                    date = date.AddYears(1);
                    break;

            }
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Builds the period menu. The s and si arrays are parallel, so item i shows label s[i]
        /// with type code si[i] in its Tag, and both arrays must keep the same length and order.
        /// Type 1 is not offered.
        /// </summary>
        private void RemplirContexte()
        {
            try
            {
                context1.Items.Clear();
                // Styles come from the resources of frmSaisiesBoutons._This. A lookup failure is
                // caught and logged, which leaves the menu partly built.
                context1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
                string[] s = { MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE_TOP_JOURNEE"),
                                   MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE_TOP_MOIS"),
                                   MemoireLangue.Langue.GetStringFromResources("LIGUE_TYPE_TOP_ANNEE")};
                int[] si = { 0, 2, 3 };
                for (int i = 0; i < s.Length; i++)
                {
                    MenuItem mi = new MenuItem();
                    mi.Tag = si[i];
                    mi.Header = s[i];
                    mi.Click += new RoutedEventHandler(mi1_Click);
                    mi.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    context1.Items.Add(mi);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le contexte menu récompenses championnats,", e);
            }
        }

        /// <summary>
        /// Switching the period resets date to the current game date. For the month type it then
        /// steps back one month, so 2015-03-10 becomes 2015-02-10 and GetVariables yields journee 2
        /// and phase 2015.
        /// </summary>
        private void mi1_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            type_actuel = Convert.ToInt32(mi.Tag);
            date = Partie_Memoire.DateActuelle;
            if (type_actuel == 2)
            {
                date = date.AddMonths(-1);
            }
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        /// <summary>
        /// Opens the period menu under the button. PointToScreen gives the button's top-left corner
        /// in screen coordinates, and the placement rectangle there is 14 wide and one pixel
        /// shorter than the button, with both offsets set to zero.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                button3.ContextMenu = context1;
                ContextMenuService.SetPlacement(button3.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
                Point p = button3.PointToScreen(new Point(0, 0));
                ContextMenuService.SetPlacementRectangle(button3.ContextMenu, new Rect(p.X, p.Y, 14, button3.ActualHeight - 1));
                ContextMenuService.SetHorizontalOffset(button3.ContextMenu, 0);
                ContextMenuService.SetVerticalOffset(button3.ContextMenu, 0);
                context1.IsOpen = true;
            }
            catch (Exception s)
            {
                Monitoring.Exception(s, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

    }
}

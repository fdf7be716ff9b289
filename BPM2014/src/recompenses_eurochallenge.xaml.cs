/*
 * WPF user control that shows awards stored in DYN_recompenses under idl 50, by matchday, by month
 * or by season. Its state is the view type, a date and a journee/phase pair. The arrows and the
 * context menu change that state, GetVariables turns it into query keys, and Remplir sets the
 * headings and fills player hyperlinks, photos and panels from the matching row. The owning
 * recompenses_championnat supplies the league id and the click handlers for player names and
 * pictures. Every handler calls GetVariables and then Remplir, in that order.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Data.SqlServerCe;
using WELVIVO;
using MemoireLangue;
using System.Windows.Documents;
using BPM2014.SVC.Joueurs;
using Memoire.Partie;
using BPM2014.SVC;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for recompenses_eurochallenge.xaml
    /// </summary>
    public partial class recompenses_eurochallenge : UserControl
    {

        /// <summary>
        /// One-slot placeholders; the constructor replaces them with arrays of the XAML TextBlocks,
        /// and Remplir only ever writes index 0 of the single-award arrays.
        /// </summary>
        TextBlock[] NomMVP = new TextBlock[1];
        TextBlock[] NomMVPEtranger = new TextBlock[1];
        TextBlock[] NomDefenseur = new TextBlock[1];
        TextBlock[] NomJeune = new TextBlock[1];
        /// <summary>
        /// Five labels per team, filled in order from columns cinq_1..cinq_5 and cinq2_1..cinq2_5.
        /// </summary>
        TextBlock[] NomCinq_1 = new TextBlock[5];
        TextBlock[] NomCinq_2 = new TextBlock[5];

        recompenses_championnat _rc;
        /// <summary>
        /// View type: 0 matchday, 2 month, 3 season. Case 1 is handled by the arrows and
        /// GetVariables, but the menu does not offer it.
        /// </summary>
        private int type_actuel;

        /// <summary>
        /// Query keys. In the matchday view phase is 0 or 1 and journee is 1..6. In the month view
        /// journee holds the month and phase the year. In the season view both are 0.
        /// </summary>
        private int phase;
        private int journee;
        private DateTime date;

        /// <summary>
        /// Suffix appended to every award resource key; it becomes "_1" when getSexePartie returns
        /// 1, which selects the alternate strings.
        /// </summary>
        private string femme = "";

        public recompenses_eurochallenge(recompenses_championnat rc)
        {
            _rc = rc;
            InitializeComponent();

            if (MemoireService.getSexePartie() == 1) femme = "_1";

            // Must come after InitializeComponent, because the label controls only exist once the
            // XAML has been loaded.
            NomMVP = new TextBlock[] { label_1 };
            NomDefenseur = new TextBlock[] { label25 };
            NomJeune = new TextBlock[] { label35 };
            NomCinq_1 = new TextBlock[] { label45, label44, label43, label42, label41 };
            NomCinq_2 = new TextBlock[] { label55, label54, label53, label52, label51 };
            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("LIGUE_TYPE"));

            // Season headings set up front; for the starting matchday view, Remplir overwrites
            // them straight away.
            textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_NAT"+femme);
            textBlock4.Text = Langue.GetStringFromResources("RECOMPENSES_DEFENSEUR" + femme);
            textBlock5.Text = Langue.GetStringFromResources("RECOMPENSES_JEUNE" + femme);
            textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1" + femme);
            textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2" + femme);

            type_actuel = 0;
            date = Partie_Memoire.DateActuelle;

            // Clicks on the three photos go to the owner's handler; Remplir puts the player id in
            // each picture's Tag.
            pictureBox2.MouseDown += rc._clicImageJoueur;
            pictureBox4.MouseDown += rc._clicImageJoueur;
            pictureBox5.MouseDown += rc._clicImageJoueur;

            // tab[0] becomes journee and tab[1] phase for the league at the current date.
            int[] tab = Calendrier_SVC.GetAvancementFini(rc._ligue.cp.id, date);
            journee = tab[0];
            phase = tab[1];
            // Si il y a eu une phase, on ne peut que aller jusqu'au top16
            if (phase > 1)
            {
                // Only phases 0 and 1 can be browsed, so anything later is shown as the last
                // matchday of phase 1. For example, tab {3, 2} gives phase 1, journee 6. A start
                // at phase 0, journee 0 is moved to matchday 1.
                phase = 1;
                journee = 6;
            }
            else if (phase == 0 && journee == 0) journee = 1;
            // GetVariables does nothing for type 0, so Remplir queries with the journee and phase
            // worked out above.
            RemplirContexte();
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }


        /// <summary>
        /// Sets the headings for the type, then reads the matching award row. The query filters on
        /// type_actuel rather than the parameter; every caller passes type_actuel, so the two
        /// agree.
        /// </summary>
        private void Remplir(int type)
        {
            try
            {
                switch (type)
                {
                    case 0:
                        // A phase other than 0 or 1 leaves the previous heading in place before
                        // the matchday number is appended.
                        if(phase==0)textBlock1.Text = Langue.GetStringFromResources("REGULIERE");
                        else if(phase==1)textBlock1.Text=Langue.GetStringFromResources("EUROLEAGUE_TOP16");
                        textBlock1.Text += "       " + Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + journee + "    ";
                        textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_JOURNEE" + femme);        
                        // Defender and young-player headings are blank outside the season view,
                        // because only season rows fill those panels.
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1_JOURNEE" + femme);
                        textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2_JOURNEE" + femme);
                        break;
                    case 2:
                        // Culture year-month pattern; in en-US, March 2014 shows as "March 2014".
                        textBlock1.Text = date.ToString("y", System.Globalization.CultureInfo.CurrentCulture);
                        textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_MOIS" + femme);                        
                        textBlock4.Text = "";
                        textBlock5.Text = "";
                        textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1_MOIS" + femme);
                        textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2_MOIS" + femme);
                        break;
                    case 3:
                        // The season shows as start year and start year plus one; if GetAnneeDebut
                        // gives 2013, the heading reads "2013/2014".
                        textBlock1.Text = Langue.GetStringFromResources("CARRIERE_0" )+"  " + Calculs.GetAnneeDebut(date) + "/" + (Calculs.GetAnneeDebut(date)+1);
                        textBlock2.Text = Langue.GetStringFromResources("RECOMPENSES_MVP_ANNEE" + femme);
                        textBlock4.Text = Langue.GetStringFromResources("RECOMPENSES_DEFENSEUR" + femme);
                        textBlock5.Text = Langue.GetStringFromResources("RECOMPENSES_JEUNE" + femme);
                        textBlock6.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ1" + femme);
                        textBlock7.Text = Langue.GetStringFromResources("RECOMPENSES_CINQ2" + femme);
                        break;
                    // Type 1 falls here and leaves the headings unchanged.
                    default:
                        break;
                }
            
                // A new connection is opened on each call and closed after the reader is disposed.
                SqlCeConnection connexion = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connexion.Open();
                SqlCeCommand cmd=new SqlCeCommand("SELECT * FROM DYN_recompenses WHERE journee=@journee AND idl=50 AND phase=@phase AND annee=@annee AND type=@type", connexion);
                cmd.Parameters.AddWithValue("@journee", journee);
                cmd.Parameters.AddWithValue("@phase", phase);
                // The season start year of date is a key for every view, so the month and matchday
                // views also stay inside one season.
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut(date));
                cmd.Parameters.AddWithValue("@type", type_actuel);
                IDataReader reader = cmd.ExecuteReader();
                // nb is reset at the start of each row and incremented at its end, so it is 1
                // after any row and 0 only when none matched. With several rows, each one
                // overwrites the same labels and the last one wins.
                int nb = 0;
                while (reader.Read())
                {
                    nb = 0;
                    try
                    {
                        // The int cast throws when the column is DBNull, and the catch then hides
                        // the MVP panel; a failed name or photo lookup has the same effect.
                        int id_mvp=(int)reader["mvp_nat"];
                        NomMVP[nb].Inlines.Clear();
                        Hyperlink hy = new Hyperlink();
                        hy.IsEnabled = true;
                        hy.Tag = id_mvp;
                        // The hyperlink's Tag carries the player id, which the owner's click
                        // handler receives through the sender.
                        hy.Click += _rc._clicHyperlinkJoueur.Invoke;
                        hy.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_mvp, false));
                        ressource_design.InitialiserHyperLink(hy);
                        NomMVP[nb].Inlines.Add(hy);
                        NomMVP[nb].Tag = id_mvp;
                        // The photo comes from the player's stored photo link and gets the same id
                        // in its Tag, for the picture click handler.
                        pictureBox2.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id_mvp));
                        pictureBox2.Tag = id_mvp;
                        panel2.Visibility = Utils.GetVisibilityFromBool(true);

                    }
                    catch
                    {
                        
                        panel2.Visibility = Utils.GetVisibilityFromBool(false);
                    }


                    // Defender and young-player awards are read only in the season view.
                    if (type_actuel == 3)
                    {
                        try // Defenseur
                        {
                            int id_defenseur = (int)reader["defenseur"];
                            NomDefenseur[nb].Inlines.Clear();
                            Hyperlink hy = new Hyperlink();
                            hy.IsEnabled = true;
                            hy.Tag = id_defenseur;
                            hy.Click += _rc._clicHyperlinkJoueur.Invoke;
                            hy.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_defenseur, false));
                            ressource_design.InitialiserHyperLink(hy);
                            NomDefenseur[nb].Inlines.Add(hy);
                            NomDefenseur[nb].Tag = id_defenseur;
                            pictureBox4.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id_defenseur));
                            pictureBox4.Tag = id_defenseur;
                            panel4.Visibility = Utils.GetVisibilityFromBool(true);
                            
                        }
                        catch
                        {
                            panel4.Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        try // Jeune
                        {
                            int id_joueur = (int)reader["jeune"];
                            NomJeune[nb].Inlines.Clear();
                            Hyperlink hy = new Hyperlink();
                            hy.IsEnabled = true;
                            hy.Tag = id_joueur;
                            hy.Click += _rc._clicHyperlinkJoueur.Invoke;
                            hy.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_joueur, false));
                            ressource_design.InitialiserHyperLink(hy);
                            NomJeune[nb].Inlines.Add(hy);
                            NomJeune[nb].Tag = id_joueur;
                            pictureBox5.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(id_joueur));
                            pictureBox5.Tag = id_joueur;
                            panel5.Visibility = Utils.GetVisibilityFromBool(true);
                                
                        }
                        catch
                        {
                            panel5.Visibility = Utils.GetVisibilityFromBool(false);
                        }
                    }
                    else
                    {
                        // Other views hide both panels, so values from an earlier season view are
                        // not left on screen.
                        panel5.Visibility = Utils.GetVisibilityFromBool(false);
                        panel4.Visibility = Utils.GetVisibilityFromBool(false);
                    }

                    //RECOMPENSES_CINQ1
                    try
                    {
                        // If any of the five columns fails, the whole panel is hidden, although
                        // the labels before the failing one were already rewritten.
                        for (int i = 0; i < 5; i++)
                        {
                            int id_cinq = (int)reader["cinq_" + (i + 1)];
                            NomCinq_1[i].Inlines.Clear();
                            Hyperlink hy = new Hyperlink();
                            hy.IsEnabled = true;
                            hy.Tag = id_cinq;
                            hy.Click += _rc._clicHyperlinkJoueur.Invoke;
                            hy.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_cinq, false));
                            ressource_design.InitialiserHyperLink(hy);
                            NomCinq_1[i].Inlines.Add(hy);
                            NomCinq_1[i].Tag = id_cinq;
                        }
                        panel6.Visibility = Utils.GetVisibilityFromBool(true);
                    }
                    catch
                    {
                        panel6.Visibility = Utils.GetVisibilityFromBool(false);
                    }
                    //RECOMPENSES_CINQ2
                    try
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            // Same filling for the second team, from the cinq2_ columns.
                            int id_cinq = (int)reader["cinq2_" + (i + 1)];
                            NomCinq_2[i].Inlines.Clear();
                            Hyperlink hy = new Hyperlink();
                            hy.IsEnabled = true;
                            hy.Tag = id_cinq;
                            hy.Click += _rc._clicHyperlinkJoueur.Invoke;
                            hy.Inlines.Add(Joueurs_SVC.RechercherNomCourtJoueur(id_cinq, false));
                            ressource_design.InitialiserHyperLink(hy);
                            NomCinq_2[i].Inlines.Add(hy);
                            NomCinq_2[i].Tag = id_cinq;
                        }
                        panel7.Visibility = Utils.GetVisibilityFromBool(true);

                    }
                    catch
                    {
                        panel7.Visibility = Utils.GetVisibilityFromBool(false);
                    }
                    // At least one row was read, so the content area is shown.
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(true);
                    nb++;
                }
                reader.Dispose();
                if (nb == 0)
                {
                    // With no matching row, all the award content is hidden, and labels from an
                    // earlier query stay hidden with it.
                    contenu_tops.Visibility = Utils.GetVisibilityFromBool(false);
                }
                connexion.Close();
            }
            catch (Exception e)
            { Transverse.Helper.Monitoring.Exception("Probleme pour remplir récompenses eurochallenge,", e); }
        }
        /// <summary>
        /// Turns the view type into the journee/phase pair used as query keys. For the month view
        /// the month of date is used: with date March 2014 this gives journee 3 and phase 2014.
        /// Types 0 and 1 keep the values already set.
        /// </summary>
        private void GetVariables(int type)
        {
            switch (type)
            {
                case 0:
                    return;
                case 1:
                    return;
                case 2:
                    journee = date.Month;
                    phase = date.Year;
                    break;
                // The season view keys on journee 0 and phase 0, so only annee picks the season.
                case 3:
                    journee = 0;
                    phase = 0;
                    break;
            }
        }
        #region Evenement sur les images

        /// <summary>
        /// Left arrow. The matchday view steps back one matchday, and below 1 it drops a phase but
        /// restarts at journee 1: phase 1, journee 1 goes to phase 0, journee 1, and phase 0,
        /// journee 1 stays put. The other views move date back a week, a month or a year.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    journee--;
                    if (journee <= 0)
                    {
                        journee = 1;
                        phase--;
                        if (phase <= 0) phase = 0;
                    }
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
            // Rebuilds the query keys from the new date or matchday before refilling.
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }
        

        /// <summary>
        /// Right arrow. In phase 0, matchday 6 rolls over to phase 1, matchday 1, and phase 1 stops
        /// at matchday 6. Both phases are capped at six matchdays.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (type_actuel)
            {
                case 0:
                    if (phase == 0)
                    {
                        if (journee < 6) journee++;
                        else
                        {
                            journee = 1;
                            phase = 1;
                        }
                    }
                    else if(phase == 1)
                        if (journee < 6) journee++;
                    break;
                case 1:
                    date = date.AddDays(7);
                    break;
                case 2:
                    date = date.AddMonths(+1);
                    break;
                case 3:
                    date = date.AddYears(1);
                    break;
            }
            GetVariables(type_actuel);
            Remplir(type_actuel);
        }

        #endregion


        #region CONTEXTE
        /// <summary>
        /// Builds the view menu: three entries that share the mi1_Click handler and take their
        /// styles from frmSaisiesBoutons._This resources.
        /// </summary>
        private void RemplirContexte()
        {
            try
            {
                context1.Items.Clear();
                context1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
                string[] txt = { Langue.GetStringFromResources("LIGUE_TYPE_TOP_JOURNEE"),
                                   Langue.GetStringFromResources("LIGUE_TYPE_TOP_MOIS"), Langue.GetStringFromResources("LIGUE_TYPE_TOP_ANNEE") };
                // View types that match the entries of txt, position by position; each one is
                // stored in its item's Tag.
                int[] mod = { 0, 2, 3 };

                for (int i = 0; i < txt.Length; i++)
                {
                    MenuItem mi = new MenuItem();
                    mi.Tag = mod[i];
                    mi.Header = txt[i];
                    mi.Click += new RoutedEventHandler(mi1_Click);
                    mi.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    context1.Items.Add(mi);
                }
            }
            catch (Exception e)
            { Transverse.Helper.Monitoring.Exception("Probleme pour remplir le contexte menu récompenses eurochallenge,", e); ; }
        }
        void mi1_Click(object sender, RoutedEventArgs e)
        {
            // The item's Tag holds the view type chosen in RemplirContexte.
            MenuItem mi = (MenuItem)sender;
            type_actuel = Convert.ToInt32(mi.Tag);
            // Picking a view always resets to the current game date, discarding any arrow
            // navigation; the matchday view starts again from the last finished matchday.
            date = Partie_Memoire.DateActuelle;

            // The month view starts one month back, on the last month whose awards are stored.
            if (type_actuel == 2) date = date.AddMonths(-1);
            if (type_actuel == 0)
            {
                // The matchday view recomputes journee and phase from the reset date, with the
                // same clamp the constructor uses.
                int[] tab = Calendrier_SVC.GetAvancementFini(_rc._ligue.cp.id, date);
                journee = tab[0];
                phase = tab[1];
                if (phase > 1)
                {
                    phase = 1;
                    journee = 6;
                }
                else if (phase == 0 && journee == 0) journee = 1;
            }
            GetVariables(type_actuel);
            Remplir(type_actuel);

        }
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Attaches the menu, then places it below a rectangle 14 wide and one pixel
                // shorter than the button, built from the button's on-screen position.
                button3.ContextMenu = context1;
                ContextMenuService.SetPlacement(button3.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
                Point point = button3.PointToScreen(new Point(0, 0));
                ContextMenuService.SetPlacementRectangle(button3.ContextMenu, new Rect(point.X, point.Y, 14, button3.ActualHeight - 1));
                ContextMenuService.SetHorizontalOffset(button3.ContextMenu, 0);
                ContextMenuService.SetVerticalOffset(button3.ContextMenu, 0);
                context1.IsOpen = true;

            }
            catch (Exception ex)
            {
                // Failures while placing or opening the menu are logged and the menu stays closed.
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }

        }
        #endregion
    }
}

/*
 * Shows, for one league, the leading player in each of six categories (evaluation, points, passes,
 * rebounds, interceptions, blocks) over a matchday, a month or a season. The constructor binds the
 * label arrays to the XAML controls, fills the context menu, then calls GetVariables and Remplir
 * in that order. Every later change, from an arrow or a menu choice, repeats that same pair.
 * GetVariables turns the current type and date into the journee/phase keys. Remplir then reads the
 * matching DYN_recompenses row through SQL Server Compact and resolves each player id through
 * Joueurs_SVC. Clicks on photos and name links go to handlers held by the parent tops_championnat
 * instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Effects;

using System.Data;
using System.Data.SqlServerCe;
using WELVIVO;
using MemoireLangue;
using BPM2014_METIER.Joueurs;
using System.Windows.Documents;
using BPM2014.SVC.Joueurs;
using BPM2014_METIER.Calendrier;
using Transverse.Helper;
using BPM2014_DAO;
using BPM2014.SVC;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour tops_championnat_regulier.xaml
    /// </summary>
    public partial class tops_championnat_regulier : UserControl
    {
        /// <summary>
        /// Parent control: it supplies the league (_ligue.cp, whose id and match spacing are read
        /// here) and the click handlers for photos and name hyperlinks.
        /// </summary>
        tops_championnat _tc;

        //variables du module
        int type_actuel;
        /// <summary>
        /// Together with league id, season year and type, journee and phase form the
        /// DYN_recompenses key. Their meaning depends on the type: calendar matchday and phase for
        /// type 0, month number and year for type 2, both zero for type 3.
        /// </summary>
        int phase;
        int journee;
        /// <summary>
        /// Reference date of the displayed period; it starts at the game's current date, is shifted
        /// by the arrow handlers and gives the season start year used in the query.
        /// </summary>
        DateTime date;

        /// <summary>
        /// Placeholder one-element arrays, replaced in the constructor by arrays holding the XAML
        /// name labels (Nom*) and value labels (Valeur*); Remplir only ever writes index 0.
        /// </summary>
        TextBlock[] NomEval = new TextBlock[1];
        TextBlock[] NomPts = new TextBlock[1];
        TextBlock[] NomPasses = new TextBlock[1];
        TextBlock[] NomRebonds = new TextBlock[1];
        TextBlock[] NomInt = new TextBlock[1];
        TextBlock[] NomContre = new TextBlock[1];
        TextBlock[] ValeurEval = new TextBlock[1];
        TextBlock[] ValeurPts = new TextBlock[1];
        TextBlock[] ValeurPasses = new TextBlock[1];
        TextBlock[] ValeurRebonds = new TextBlock[1];
        TextBlock[] ValeurInt = new TextBlock[1];
        TextBlock[] ValeurContre = new TextBlock[1];

        public tops_championnat_regulier(tops_championnat tc)
        {
            // _tc must be assigned before the picture box subscriptions below, since the handlers
            // are read from it.
            _tc = tc;

            // InitializeComponent must run before the label arrays are built, otherwise label_1,
            // label1 and the others are still null.
            InitializeComponent();
            this.NomEval = new TextBlock[] { label_1 }; this.ValeurEval = new TextBlock[] { label1 };
            this.NomPts = new TextBlock[] { label15 }; this.ValeurPts = new TextBlock[] { label10 };
            this.NomPasses = new TextBlock[] { label25 }; this.ValeurPasses = new TextBlock[] { label20 };
            this.NomRebonds = new TextBlock[] { label35 }; this.ValeurRebonds = new TextBlock[] {  label30 };
            this.NomInt = new TextBlock[] { label45 }; this.ValeurInt = new TextBlock[] {  label40 };
            this.NomContre = new TextBlock[] { label55 }; this.ValeurContre = new TextBlock[] {  label50 };

            //initialisation des contrôles
            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("LIGUE_TYPE"));

            this.textBlock2.Text = Langue.GetStringFromResources("DERNIERE_EVAL");
            this.textBlock3.Text = Langue.GetStringFromResources("CLASSEMENT_POINTS");
            this.textBlock4.Text = Langue.GetStringFromResources("CARRIERE_T_9");
            this.textBlock5.Text = Langue.GetStringFromResources("CARRIERE_T_7");
            this.textBlock6.Text = Langue.GetStringFromResources("CARRIERE_T_8");
            this.textBlock7.Text = Langue.GetStringFromResources("CARRIERE_T_10");

            // The control opens in matchday mode on the game's current date.
            this.type_actuel = 0;
            this.date = Memoire.Partie.Partie_Memoire.DateActuelle;

            // Each picture box's Tag is set to the displayed player's id in Remplir, so all six
            // share one handler.
            this.pictureBox2.MouseDown += this._tc._clicImageJoueur; this.pictureBox3.MouseDown += this._tc._clicImageJoueur;
            this.pictureBox4.MouseDown += this._tc._clicImageJoueur; this.pictureBox5.MouseDown += this._tc._clicImageJoueur;
            this.pictureBox6.MouseDown += this._tc._clicImageJoueur; this.pictureBox7.MouseDown += this._tc._clicImageJoueur;

            //on remplit le contexte et toutes les variables de base
            this.RemplirContexte();
            // GetVariables must run first: the query in Remplir uses the journee and phase it
            // computes.
            this.GetVariables(this.type_actuel);
            this.Remplir(this.type_actuel);
        }

        //fonction de remplissage des données
        void Remplir(int type)
        {
            try
            {
                // Only the title depends on the type; a type with no case here (such as 1) leaves
                // textBlock1 unchanged.
                switch (type)
                {
                    case 0:
                        //titre
                        this.textBlock1.Text = Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + this.journee + "    ";

                        break;
                    // Previous month in the current culture with its first letter upper-cased,
                    // e.g. a date in March 2015 under fr-FR gives "février 2015", shown as
                    // "Février 2015".
                    case 2:
                        //titre
                        this.textBlock1.Text = this.date.AddMonths(-1).ToString("y", System.Globalization.CultureInfo.CurrentCulture).Substring(0, 1).ToUpper() + this.date.AddMonths(-1).ToString("y", System.Globalization.CultureInfo.CurrentCulture).Substring(1);
                        break;
                    // Season label, e.g. GetAnneeDebut returning 2014 gives the resource text
                    // followed by "  2014/2015".
                    case 3:
                        //titre
                        this.textBlock1.Text = Langue.GetStringFromResources("CARRIERE_0") + "  " + Calculs.GetAnneeDebut(this.date) + "/" + (Calculs.GetAnneeDebut(this.date) + 1);
                        break;
                }
                // A new connection is opened on each refresh and closed at the end of the try
                // block.
                SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cnn.Open();
                // Every row read is written to the same labels, so if several rows match, the last
                // one read is what stays on screen.
                SqlCeCommand cmdd = new SqlCeCommand("SELECT * FROM DYN_recompenses WHERE journee=@journee AND idl=@idl" +
                                                   " AND phase=@phase AND annee=@annee AND type=@type", cnn);
                cmdd.Parameters.AddWithValue("@journee", this.journee);
                cmdd.Parameters.AddWithValue("@idl", this._tc._ligue.cp.id);
                cmdd.Parameters.AddWithValue("@phase", this.phase);
                cmdd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut(this.date));
                // The query uses the field type_actuel rather than the parameter; callers pass the
                // value GetVariables has just stored there.
                cmdd.Parameters.AddWithValue("@type", this.type_actuel);
                IDataReader dtrr = cmdd.ExecuteReader();
                // b is reset at the start of each row, so writes always go to index 0; after the
                // loop it is 1 if any row was read and 0 otherwise.
                int b = 0;
                while (dtrr.Read())
                {
                    b = 0;
                    //points
                    Joueur JoueurPts = Joueurs_SVC.RechercherJoueurParId((int)dtrr["points"], false);
                    // Clearing first stops hyperlinks from piling up across refreshes.
                    this.NomPts[b].Inlines.Clear();
                    Hyperlink hspts = new Hyperlink(); hspts.IsEnabled = true; hspts.Tag = ((JoueurEtatCivil)JoueurPts.EtatCivil).IdJoueur;
                    // Binding Invoke subscribes the delegate currently stored in _tc, so replacing
                    // that field later does not affect links already built.
                    hspts.Click += this._tc._clicHyperlinkJoueur.Invoke;
                    hspts.Inlines.Add(((JoueurEtatCivil)JoueurPts.EtatCivil).NomCourt);
                    ressource_design.InitialiserHyperLink(hspts);
                    NomPts[b].Inlines.Add(hspts); NomPts[b].Tag = ((JoueurEtatCivil)JoueurPts.EtatCivil).IdJoueur;
                    // Averages are rounded to one decimal, e.g. 17.46 becomes 17.5, then formatted
                    // with the current culture.
                    ValeurPts[b].Text = Math.Round((double)dtrr["points_moyenne"], 1).ToString();
                    // The photo path returned by the service is turned into an image source; the
                    // Tag keeps the player id for the click handler.
                    pictureBox3.Source = Transverse.Helper.Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(((JoueurEtatCivil)JoueurPts.EtatCivil).IdJoueur));
                    pictureBox3.Tag = ((JoueurEtatCivil)JoueurPts.EtatCivil).IdJoueur;

                    //Eval
                    Joueur JoueurEval = Joueurs_SVC.RechercherJoueurParId((int)dtrr["eval"], false);
                    this.NomEval[b].Inlines.Clear();
                    Hyperlink hsEval = new Hyperlink(); hsEval.IsEnabled = true; hsEval.Tag = ((JoueurEtatCivil)JoueurEval.EtatCivil).IdJoueur;
                    hsEval.Click += this._tc._clicHyperlinkJoueur.Invoke;
                    hsEval.Inlines.Add(((JoueurEtatCivil)JoueurEval.EtatCivil).NomCourt);
                    ressource_design.InitialiserHyperLink(hsEval);
                    NomEval[b].Inlines.Add(hsEval); NomEval[b].Tag = ((JoueurEtatCivil)JoueurEval.EtatCivil).IdJoueur;
                    ValeurEval[b].Text = Math.Round((double)dtrr["eval_moyenne"], 1).ToString();
                    pictureBox2.Source = Transverse.Helper.Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(((JoueurEtatCivil)JoueurEval.EtatCivil).IdJoueur));
                    pictureBox2.Tag = ((JoueurEtatCivil)JoueurEval.EtatCivil).IdJoueur;

                    //passe
                    Joueur JoueurPasses = Joueurs_SVC.RechercherJoueurParId((int)dtrr["passes"], false);
                    this.NomPasses[b].Inlines.Clear();
                    Hyperlink hsPasses = new Hyperlink(); hsPasses.IsEnabled = true; hsPasses.Tag = ((JoueurEtatCivil)JoueurPasses.EtatCivil).IdJoueur;
                    hsPasses.Click += this._tc._clicHyperlinkJoueur.Invoke;
                    hsPasses.Inlines.Add(((JoueurEtatCivil)JoueurPasses.EtatCivil).NomCourt);
                    ressource_design.InitialiserHyperLink(hsPasses);
                    NomPasses[b].Inlines.Add(hsPasses); NomPasses[b].Tag = ((JoueurEtatCivil)JoueurPasses.EtatCivil).IdJoueur;
                    ValeurPasses[b].Text = Math.Round((double)dtrr["passes_moyenne"], 1).ToString();
                    pictureBox4.Source = Transverse.Helper.Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(((JoueurEtatCivil)JoueurPasses.EtatCivil).IdJoueur));
                    pictureBox4.Tag = ((JoueurEtatCivil)JoueurPasses.EtatCivil).IdJoueur;

                    //rebonds
                    Joueur JoueurRebonds = Joueurs_SVC.RechercherJoueurParId((int)dtrr["rebonds"], false);
                    this.NomRebonds[b].Inlines.Clear();
                    Hyperlink hsRebonds = new Hyperlink(); hsRebonds.IsEnabled = true; hsRebonds.Tag = ((JoueurEtatCivil)JoueurRebonds.EtatCivil).IdJoueur;
                    hsRebonds.Click += this._tc._clicHyperlinkJoueur.Invoke;
                    hsRebonds.Inlines.Add(((JoueurEtatCivil)JoueurRebonds.EtatCivil).NomCourt);
                    ressource_design.InitialiserHyperLink(hsRebonds);
                    NomRebonds[b].Inlines.Add(hsRebonds); NomRebonds[b].Tag = ((JoueurEtatCivil)JoueurRebonds.EtatCivil).IdJoueur;
                    ValeurRebonds[b].Text = Math.Round((double)dtrr["rebonds_moyenne"], 1).ToString();
                    pictureBox5.Source = Transverse.Helper.Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(((JoueurEtatCivil)JoueurRebonds.EtatCivil).IdJoueur));
                    pictureBox5.Tag = ((JoueurEtatCivil)JoueurRebonds.EtatCivil).IdJoueur;

                    //int
                    Joueur JoueurInt = Joueurs_SVC.RechercherJoueurParId((int)dtrr["interceptions"], false);
                    this.NomInt[b].Inlines.Clear();
                    Hyperlink hsInt = new Hyperlink(); hsInt.IsEnabled = true;
                    hsInt.IsEnabled = true; hsInt.Tag = ((JoueurEtatCivil)JoueurInt.EtatCivil).IdJoueur;
                    hsInt.Click += this._tc._clicHyperlinkJoueur.Invoke;
                    hsInt.Inlines.Add(((JoueurEtatCivil)JoueurInt.EtatCivil).NomCourt);
                    ressource_design.InitialiserHyperLink(hsInt);
                    NomInt[b].Inlines.Add(hsInt); NomInt[b].Tag = ((JoueurEtatCivil)JoueurInt.EtatCivil).IdJoueur;
                    ValeurInt[b].Text = Math.Round((double)dtrr["interceptions_moyenne"], 1).ToString();
                    pictureBox6.Source = Transverse.Helper.Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(((JoueurEtatCivil)JoueurInt.EtatCivil).IdJoueur));
                    pictureBox6.Tag = ((JoueurEtatCivil)JoueurInt.EtatCivil).IdJoueur;

                    //contre
                    Joueur JoueurContre = Joueurs_SVC.RechercherJoueurParId((int)dtrr["contres"], false);
                    this.NomContre[b].Inlines.Clear();
                    Hyperlink hsContre = new Hyperlink(); hsContre.IsEnabled = true;
                    hsContre.IsEnabled = true; hsContre.Tag = ((JoueurEtatCivil)JoueurContre.EtatCivil).IdJoueur;
                    hsContre.Click += this._tc._clicHyperlinkJoueur.Invoke;
                    hsContre.Inlines.Add(((JoueurEtatCivil)JoueurContre.EtatCivil).NomCourt);
                    ressource_design.InitialiserHyperLink(hsContre);
                    NomContre[b].Inlines.Add(hsContre); NomContre[b].Tag = ((JoueurEtatCivil)JoueurContre.EtatCivil).IdJoueur;
                    // This category's average column is named contres_moyennes, unlike the
                    // *_moyenne pattern of the others.
                    ValeurContre[b].Text = Math.Round((double)dtrr["contres_moyennes"], 1).ToString();
                    pictureBox7.Source = Transverse.Helper.Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(((JoueurEtatCivil)JoueurContre.EtatCivil).IdJoueur));
                    pictureBox7.Tag = ((JoueurEtatCivil)JoueurContre.EtatCivil).IdJoueur;

                    // The panel is shown as soon as one row has been applied.
                    this.contenu_tops.Visibility = Utils.GetVisibilityFromBool(true); 
                    b++;
                }
                // The reader is disposed before the visibility check; if an exception occurs
                // earlier, neither the reader nor the connection is released here.
                dtrr.Dispose();
                // With no matching row, the whole panel is hidden, while the labels keep the
                // values of the last period that had data.
                if (b == 0)
                {
                    this.contenu_tops.Visibility = Utils.GetVisibilityFromBool(false);
                }
                cnn.Close();
            }
            catch (Exception e)
            {
                // Any failure in the database, the player lookup or a cast is logged, and the
                // control keeps whatever was filled before it.
                Monitoring.Exception("Probleme pour remplir tops championnats reguliers,", e);
            }
        }

        /// <summary>
        /// Computes the lookup keys for the given type from this.date and records the type; type 1
        /// keeps the previous journee and phase.
        /// </summary>
        void GetVariables(int type)
        {
            if (type == 0)
            {
                // Asks the calendar service for the latest finished progress of the league at this
                // date: index 0 is the matchday, index 1 the phase.
                int[] tab = Calendrier_SVC.GetAvancementFini(_tc._ligue.cp.id, this.date);
                this.journee = tab[0]; this.phase = tab[1];
            }
            else if (type == 1)
            {
            }
            else if (type == 2)
            {
                // Keys for the previous month: a date in March 2015 gives journee 2 and phase
                // 2015; a date in January 2015 gives journee 12 and phase 2014.
                this.journee = this.date.AddMonths(-1).Month; this.phase = this.date.AddMonths(-1).Year;
            }
            else if (type == 3)
            {
                // A season is identified only by its start year in the query, so both keys are
                // zero.
                this.journee = 0; this.phase = 0;
            }
            this.type_actuel = type;
        }

        //Changement d'affichage à gauche (retour)
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            // Steps one period back: the league's match spacing in days for type 0, one week for
            // type 1, one month for type 2 and one year for type 3. The keys are then recomputed
            // and the panel refilled.
            switch (this.type_actuel)
            {
                case 0:
                    this.date = this.date.AddDays(-_tc._ligue.cp.regles.ecart_match);
                    break;
                case 1:
                    this.date = this.date.AddDays(-7);
                    break;
                case 2:
                    this.date = this.date.AddMonths(-1);
                    break;
                case 3:
                    this.date = this.date.AddYears(-1);
                    break;
            }
            this.GetVariables(this.type_actuel);
            this.Remplir(this.type_actuel);
        }
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (this.type_actuel)
            {
                case 0:
                    // Mirror of the left arrow: moves the date one period forward before the same
                    // recompute-and-refill pair.
                    this.date = this.date.AddDays(_tc._ligue.cp.regles.ecart_match);
                    break;
                case 1:
                    this.date = this.date.AddDays(7);
                    break;
                case 2:
                    this.date = this.date.AddMonths(1);
                    break;
                case 3:
                    this.date = this.date.AddYears(1);
                    break;
            }
            this.GetVariables(this.type_actuel);
            this.Remplir(this.type_actuel);
        }

        //gestion context menu
        private void RemplirContexte()
        {
            try
            {
                // Cleared first so that repeated calls do not duplicate the items.
                this.context1.Items.Clear();
                // Styles are looked up on frmSaisiesBoutons._This; FindResource throws if a key is
                // missing, and that is logged by the catch below.
                context1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                string[] noms = new string[] { Langue.GetStringFromResources("LIGUE_TYPE_TOP_JOURNEE"), Langue.GetStringFromResources("LIGUE_TYPE_TOP_MOIS"), Langue.GetStringFromResources("LIGUE_TYPE_TOP_ANNEE") };
                // Type values parallel to noms, carried in each item's Tag; type 1 is not offered
                // in the menu.
                int[] noms_b = new int[] { 0, 2, 3 };
                for (int a = 0; a < noms.Length; a++)
                {
                    var mi1 = new MenuItem { Tag = noms_b[a], Header = noms[a] };
                    mi1.Click += this.mi1_Click;
                    mi1.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    this.context1.Items.Add(mi1);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir le contexte menu tops championnats,", e);
            }
        }
        private void mi1_Click(object sender, RoutedEventArgs e)
        {
            // Choosing a type resets the date to the game's current date, so any arrow navigation
            // done before is dropped.
            MenuItem mi = (MenuItem)sender;
            // The Tag holds a boxed int from RemplirContexte, and Convert.ToInt32 turns it back
            // into a type value.
            this.type_actuel = Convert.ToInt32(mi.Tag);
            this.date = Memoire.Partie.Partie_Memoire.DateActuelle;
            this.GetVariables(this.type_actuel);
            this.Remplir(this.type_actuel);
        }
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Attaches the menu to the button and places it below the rectangle starting at
                // the button's screen origin, 14 units wide and one less than the button's height.
                this.button3.ContextMenu = this.context1;
                ContextMenuService.SetPlacement(this.button3.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
                var p = this.button3.PointToScreen(new System.Windows.Point(0, 0));
                ContextMenuService.SetPlacementRectangle(this.button3.ContextMenu, new Rect(p.X, p.Y, 14, this.button3.ActualHeight - 1));
                ContextMenuService.SetHorizontalOffset(this.button3.ContextMenu, 0); ContextMenuService.SetVerticalOffset(this.button3.ContextMenu, 0);
                // Setting IsOpen shows the menu on a normal click instead of waiting for a right
                // click.
                this.context1.IsOpen = true;
            }
            catch (Exception exp)
            { Monitoring.Exception(exp, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod()); }
        }
    }
}

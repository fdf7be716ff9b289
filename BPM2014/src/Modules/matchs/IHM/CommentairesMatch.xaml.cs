/*
 * Shows a match's running comments in a one-column grid, newest first. The constructor stores the
 * match and a team index, loads the XAML, blanks the column header and calls RemplirDatagrid.
 * RemplirDatagrid binds the grid to a new, empty ObservableCollection. AddComment then inserts
 * into that same collection, and the collection's change notifications put each comment at the top
 * of the grid. AddComment depends on RemplirDatagrid having run, and calling RemplirDatagrid again
 * discards every comment shown so far. The constructor and both public methods log exceptions
 * through Monitoring.Exception and do not rethrow.
 */
using System;
using BPM2014_METIER;
using BPM2014_METIER.Matchs.Joue;
using MemoireLangue;
using Transverse.Helper;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BPM2014.Modules.matchs.IHM
{
    /// <summary>
    /// Interaction logic for CommentairesMatch.xaml
    /// </summary>
    public partial class CommentairesMatch : UserControl
    {
        /// <summary>
        /// Team position given by the caller, stored as passed with no range check.
        /// </summary>
        private int _indexEquipe = 0;
        /// <summary>
        /// Reference to the caller's match object, kept as passed in.
        /// </summary>
        private MatchJoue _M;
        
        /// <summary>
        /// Public field that becomes the grid's ItemsSource. It stays null until RemplirDatagrid
        /// runs and is replaced by a new collection on every call. Outside code holding an older
        /// instance would add to a list the grid no longer shows.
        /// </summary>
        public ObservableCollection<Commentaire> _Data;


        /// <summary>
        /// Everything here runs inside one try, so a failure while loading the XAML or filling the
        /// grid is logged, and the control is still created but may show no rows.
        /// </summary>
        public CommentairesMatch(int index_equipe, MatchJoue M)
        {
            
            try{
                _M = M;
                _indexEquipe = index_equipe;
                InitializeComponent();
                Langue.GetStringFromResources("LISTE_AFFICHAGE_NOM");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_AGE");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_POSTE");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_TAILLE");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_EQUIPE");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_VALEUR");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_2PTS");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_LF");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_DINT");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_DEXT");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_INT");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_RDEF");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_ROFF");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_DRI");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_PAS");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_PEN");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_CON");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_TINT");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_COL");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_SF");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_PLA");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_INF");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_VIT");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_END");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_DET");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_PUI");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_EXP");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_CRE");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_PLO");
                Langue.GetStringFromResources("LISTE_AFFICHAGE_ACC");
                Langue.GetStringFromResources("COMPOSITION_MORAL");
                Langue.GetStringFromResources("FATIGUE");

                Langue.GetStringFromResources("LISTE_COLONNE_NOM");
                Langue.GetStringFromResources("LISTE_COLONNE_AGE");
                Langue.GetStringFromResources("LISTE_COLONNE_NAT");
                Langue.GetStringFromResources("LISTE_COLONNE_POSTE");
                Langue.GetStringFromResources("LISTE_COLONNE_TAILLE");
                Langue.GetStringFromResources("LISTE_COLONNE_EQUIPE");
                Langue.GetStringFromResources("LISTE_COLONNE_VALEUR");
                Langue.GetStringFromResources("LISTE_COLONNE_3PTS");
                Langue.GetStringFromResources("LISTE_COLONNE_2PTS");
                Langue.GetStringFromResources("LISTE_COLONNE_LF");
                Langue.GetStringFromResources("LISTE_COLONNE_DINT");
                Langue.GetStringFromResources("LISTE_COLONNE_DEXT");
                Langue.GetStringFromResources("LISTE_COLONNE_INT");
                Langue.GetStringFromResources("LISTE_COLONNE_RDEF");
                Langue.GetStringFromResources("LISTE_COLONNE_ROFF");
                Langue.GetStringFromResources("LISTE_COLONNE_DRI");
                Langue.GetStringFromResources("LISTE_COLONNE_PAS");
                Langue.GetStringFromResources("LISTE_COLONNE_PEN");
                Langue.GetStringFromResources("LISTE_COLONNE_CON");
                Langue.GetStringFromResources("LISTE_COLONNE_TINT");
                Langue.GetStringFromResources("LISTE_COLONNE_COL");
                Langue.GetStringFromResources("LISTE_COLONNE_SF");
                Langue.GetStringFromResources("LISTE_COLONNE_PLA");
                Langue.GetStringFromResources("LISTE_COLONNE_INF");
                Langue.GetStringFromResources("LISTE_COLONNE_VIT");
                Langue.GetStringFromResources("LISTE_COLONNE_END");
                Langue.GetStringFromResources("LISTE_COLONNE_DET");
                Langue.GetStringFromResources("LISTE_COLONNE_PUI");
                Langue.GetStringFromResources("LISTE_COLONNE_EXP");
                Langue.GetStringFromResources("LISTE_COLONNE_CRE");
                Langue.GetStringFromResources("LISTE_COLONNE_PLO");
                Langue.GetStringFromResources("LISTE_COLONNE_ACC");
                Langue.GetStringFromResources("COMPOSITION_MORAL");
                Langue.GetStringFromResources("FATIGUE");
                // This is the only column declared in the XAML. It shows each comment's
                // TexteDuCommentaire under an empty header.
                this.dataGrid1.Columns[0].Header = "";

                // On rempli le grid
                RemplirDatagrid();
            }
            catch (Exception ex){
                // Logs the control's type plus the constructor signature obtained by reflection.
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// On ajoute un commentaire
        /// </summary>
        /// <param name="com"></param>
        public void AddComment(Commentaire com)
        {
            // Inserting at index 0 puts the newest comment first, above every earlier one. If
            // _Data is still null because RemplirDatagrid has not run or failed, this throws
            // NullReferenceException; the catch logs it and the comment is lost.
            try  
            {
                // On le met dans la liste 
                _Data.Insert(0, com);
            }
            catch (Exception e){
                // The failure is only logged, so callers receive no sign that the comment was not
                // added.
                Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
 
 
        /// <summary>
        /// Rempli le datagrid des commentaires
        /// </summary>
        public void RemplirDatagrid()
        {
            // ItemsSource is cleared before Items.Clear because WPF throws
            // InvalidOperationException when Items is modified while ItemsSource is set. The new
            // collection is attached last, so later inserts through AddComment reach the grid.
            try {
                // On met le Datacontext en mode remplissage auto
                DataContext = this;
                
                // on debind ...
                dataGrid1.ItemsSource = null;


                // On vide la liste
                dataGrid1.Items.Clear();

                // on reinit l'ensemble de la liste
                _Data = new ObservableCollection<Commentaire>();

                // on rebind
                dataGrid1.ItemsSource = _Data;

                // Curseur
                dataGrid1.Cursor = Cursors.Hand;
            }
            catch (Exception e){
                // Any failure here may leave the grid unbound and _Data either null or pointing to
                // a collection that was never attached.
                Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        
        /// <summary>
        /// on focus l'enfant en entrant dans le texte 
        /// pour que ça réponde bien
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_MouseEnter(object sender, MouseEventArgs e)
        {
            // On le focus
            dataGrid1.Focus();   
        }
    }
}

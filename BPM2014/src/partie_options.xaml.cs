/*
 * Shows the options label of the main screen and, when the label is clicked, opens one of two
 * context menus built once in the constructor. The home menu has credits, options, tutorial and
 * quit entries; the game menu has only tutorial and quit. Update stores the current mode in NB,
 * which the click handler reads: mode 0 opens the home menu, and any other mode opens the game
 * menu only when no simulation thread is running, otherwise it shows a pop-up.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour partie_options.xaml
    /// </summary>

    public partial class partie_options : UserControl
    {
        public ContextMenu cmenuAccueil;
        public ContextMenu cmenuJeu;
        /// <summary>
        /// Mode set by Update; 0 means home, and any other value is treated as in game.
        /// </summary>
        public int NB;

        public partie_options()
        {
            try
            {
                InitializeComponent();
                text_option.Text = MemoireLangue.Langue.GetStringFromResources("OPTION");
                // The style comes from the dictionary of the chosen design; if this lookup or a
                // resource lookup throws, the catch logs it and the menus stay partly filled.
                text_option.Style = frmSaisiesBoutons.dictionary[frmSaisiesBoutons.DesignChoisi]["TextOption"] as Style;

                cmenuJeu = new ContextMenu();
                cmenuAccueil = new ContextMenu();

                cmenuJeu.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
                cmenuAccueil.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                MenuItem item1 = new MenuItem();
                item1.Header = MemoireLangue.Langue.GetStringFromResources("CREDITS_MENU");

                MenuItem item2 = new MenuItem();
                item2.Header = MemoireLangue.Langue.GetStringFromResources("OPTION_MENU");


                MenuItem item4 = new MenuItem();
                item4.Header = MemoireLangue.Langue.GetStringFromResources("TUTORIEL");

                MenuItem item5 = new MenuItem();
                item5.Header = MemoireLangue.Langue.GetStringFromResources("QUIT");


                cmenuAccueil.Items.Add(item1);
                cmenuAccueil.Items.Add(item2);
                cmenuAccueil.Items.Add(item4);
                cmenuAccueil.Items.Add(item5);

                // A WPF element can have only one logical parent, so the game menu gets its own
                // tutorial and quit items instead of reusing item4 and item5.
                MenuItem item6 = new MenuItem();
                item6.Header = MemoireLangue.Langue.GetStringFromResources("TUTORIEL");


                MenuItem item7 = new MenuItem();
                item7.Header = MemoireLangue.Langue.GetStringFromResources("QUIT");

                cmenuJeu.Items.Add(item6);
                cmenuJeu.Items.Add(item7);
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        public void Update(int nb)
        {
            NB = nb;
            // The search element is shown only in mode 1.
            if (nb == 1)
            {
                recherche.Visibility = Visibility.Visible;
            }
            else
            {
                recherche.Visibility = Visibility.Hidden;
            }
        }

        private void text_option_MouseDown(object sender, MouseButtonEventArgs e)
        {

            if (NB == 0)
            {
                this.ContextMenu = cmenuAccueil;
                // The menu is given the control's width so it lines up with the panel it drops
                // from.
                cmenuAccueil.Width = this.Width;
                ContextMenuService.SetPlacement(this.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);

                Point point = text_option.PointToScreen(new Point(0, 0));
                // The placement rectangle starts at the label's top-left corner converted to
                // screen coordinates, 10 wide and as tall as the label; with Bottom placement the
                // menu opens under it.
                ContextMenuService.SetPlacementRectangle(this.ContextMenu, new Rect(point.X, point.Y, 10, text_option.Height));
                ContextMenuService.SetHorizontalOffset(this.ContextMenu, 0);
                ContextMenuService.SetVerticalOffset(this.ContextMenu, 0);

                cmenuAccueil.IsOpen = true;
            }
            else
            {
                // Because && binds tighter than ||, the menu opens when all four thread fields are
                // null, or when none of the four threads is alive.
                if (frmSaisiesBoutons.thread1 == null && frmSaisiesBoutons.thread2 == null
                    && frmSaisiesBoutons.thread3 == null && frmSaisiesBoutons.thread4 == null
                    || !frmSaisiesBoutons.thread1.IsAlive && !frmSaisiesBoutons.thread2.IsAlive
                    && !frmSaisiesBoutons.thread3.IsAlive && !frmSaisiesBoutons.thread4.IsAlive)
                {
                    this.ContextMenu = cmenuJeu;
                    cmenuJeu.Width = this.Width;
                    ContextMenuService.SetPlacement(this.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);

                    Point point = text_option.PointToScreen(new Point(0, 0));
                    ContextMenuService.SetPlacementRectangle(this.ContextMenu, new Rect(point.X, point.Y, 10, text_option.Height));
                    ContextMenuService.SetHorizontalOffset(this.ContextMenu, 0);
                    ContextMenuService.SetVerticalOffset(this.ContextMenu, 0);

                    cmenuJeu.IsOpen = true;
                }
                else
                    frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("SIMULATION_ENCOURS"), MemoireLangue.Langue.GetStringFromResources("SIMULATION"));
            }
        }
    }
}

/*
 * Drives the two progress bars Avancement and Avancement2: show them with a range, step them by
 * one and hide them. The static *Delegate methods let other threads do this. Each one calls
 * Dispatcher.Invoke on frmSaisiesBoutons._This, which blocks the caller until the UI thread has
 * run the matching instance method on frmSaisiesBoutons.PartieAvancement. Callers should call the
 * Init method before stepping; otherwise the bar counts within whatever range it last had.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Transverse.Helper;

#endregion

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour partie_avancement.xaml
    /// </summary>
    public partial class partie_avancement : UserControl
    {
        /// <summary>
        /// Both bars start hidden and only appear after their Initialise method sets a range.
        /// </summary>
        public partie_avancement()
        {
            InitializeComponent();
            CacherAvancement();
            CacherAvancement2();
        }

        #region Actions Partie Avancement

        /// <summary>
        /// Sets the range and puts the bar at its minimum, then makes it visible.
        /// </summary>
        public void InitialiseAvancement(int min, int max)
        {
            Avancement.Minimum = min;
            Avancement.Maximum = max;
            Avancement.Value = min;
            Avancement.Visibility = Visibility.Visible;
            frmSaisiesBoutons.DoEvents();
        }

        public void CacherAvancement()
        {
            Avancement.Visibility = Visibility.Hidden;
            frmSaisiesBoutons.DoEvents();
        }

        /// <summary>
        /// Wraps instead of stopping at the end. With min 0 and max 3, successive calls give 1, 2,
        /// 3, then 1, because the value is reset to 0 and then incremented. The exact Equals on a
        /// double works because the value only moves in steps of 1 from an integer start.
        /// </summary>
        public void AvancementPlus1()
        {
            lock (Avancement)
            {
                if (Avancement.Value.Equals(Avancement.Maximum))
                {
                    Avancement.Value = 0;
                }
                Avancement.Value += 1;
                frmSaisiesBoutons.DoEvents();
            }
        }

        #endregion

        #region Actions Partie Avancement2

        public void InitialiseAvancement2(int min, int max)
        {
            Avancement2.Minimum = min;
            Avancement2.Maximum = max;
            Avancement2.Value = min;
            Avancement2.Visibility = Visibility.Visible;
            frmSaisiesBoutons.DoEvents();
        }

        public void CacherAvancement2()
        {
            Avancement2.Visibility = Visibility.Hidden;
            frmSaisiesBoutons.DoEvents();
        }

        /// <summary>
        /// Uses the same wrap rule as AvancementPlus1, but calls frmSaisiesBoutons.DoEvents only
        /// when the new value is a multiple of 30 (30, 60, 90, …), not on every step.
        /// </summary>
        public void Avancement2Plus1()
        {
            lock (Avancement2)
            {
                if (Avancement2.Value.Equals(Avancement2.Maximum))
                {
                    Avancement2.Value = 0;
                }
                Avancement2.Value += 1;

                if (Avancement2.Value%30 == 0)
                {
                    frmSaisiesBoutons.DoEvents();
                }
            }
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Blocks until the UI thread has performed the step. When called from the UI thread
        /// itself, Dispatcher.Invoke runs the delegate directly.
        /// </summary>
        public static void AvancementPlus1Delegate()
        {
            // Invoke
            frmSaisiesBoutons._This.Dispatcher.Invoke(
                DispatcherPriority.Normal, new Action(
                                               delegate { frmSaisiesBoutons.PartieAvancement.AvancementPlus1(); }));
        }

        public static void AvancementPlus2Delegate()
        {
            // Invoke
            frmSaisiesBoutons._This.Dispatcher.Invoke(
                DispatcherPriority.Normal, new Action(
                                               delegate { frmSaisiesBoutons.PartieAvancement.Avancement2Plus1(); }));
        }

        public static void InitAvancementDelegate(int min, int max)
        {
            // Invoke
            frmSaisiesBoutons._This.Dispatcher.Invoke(
                DispatcherPriority.Normal, new Action(
                                               delegate { frmSaisiesBoutons.PartieAvancement.InitialiseAvancement(min, max); }));
        }

        public static void InitAvancement2Delegate(int min, int max)
        {
            // Invoke
            frmSaisiesBoutons._This.Dispatcher.Invoke(
                DispatcherPriority.Normal, new Action(
                                               delegate { frmSaisiesBoutons.PartieAvancement.InitialiseAvancement2(min, max); }));
        }

        public static void CacherAvancement2Delegate()
        {
            // Invoke
            frmSaisiesBoutons._This.Dispatcher.Invoke(
                DispatcherPriority.Normal, new Action(
                                               delegate { frmSaisiesBoutons.PartieAvancement.CacherAvancement2(); }));
        }

        public static void CacherAvancementDelegate()
        {
            // Invoke
            frmSaisiesBoutons._This.Dispatcher.Invoke(
                DispatcherPriority.Normal, new Action(
                                               delegate { frmSaisiesBoutons.PartieAvancement.CacherAvancement(); }));
        }

        /// <summary>
        /// The visibility is read on the UI thread because WPF controls are bound to the thread
        /// that owns them. Because Invoke waits for the read, the Visible default is always
        /// replaced before it is returned.
        /// </summary>
        public static Visibility GetVisibilityAvancement2()
        {
            Visibility vi = Visibility.Visible;
            frmSaisiesBoutons._This.Dispatcher.Invoke(
                DispatcherPriority.Normal, new Action(
                                               delegate
                                                   {
                                                       vi =
                                                           frmSaisiesBoutons.PartieAvancement.Avancement2.Visibility;
                                                   }));
            return vi;
        }

        #endregion
    }
}

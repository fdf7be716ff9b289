/*
 * A WPF user control whose static helpers prepare other controls: they set captions as content,
 * fill combo boxes, and take styles and header templates from frmSaisiesBoutons.dictionary under
 * the key frmSaisiesBoutons.DesignChoisi. That dictionary must already hold an entry for the
 * chosen design before the resource-based helpers run. The control's delete button handler turns
 * its command parameter into a tab number and passes it to reseau.supprimerOnglet.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Transverse.Helper;
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Media;
using CommonControls;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour ressource_design.xaml
    /// </summary>
    public partial class ressource_design : UserControl
    {
        #region Initialization


        public ressource_design()
        {
            InitializeComponent();

        }
        #endregion
        #region Methods

        #endregion
        #region CustomControls

        public static void InitialiserBouton(Button b, string caption)
        {
            b.Content = caption;
        }

        public static void InitialiserCheckBox(CheckBox c, string caption)
        {
            c.Content = caption;
        }

        public static void InitialiserRadioButton(RadioButton c, string caption)
        {
            c.Content = caption;
        }

        /// <summary>
        /// Captions are matched to tabs by position, so captions needs at least t.Items.Count
        /// entries and every item must be a TabItem; a null array leaves the headers unchanged.
        /// </summary>
        public static void InitialiserTabControl(TabControl t, string[] captions, string[] ToolTips = null)
        {
            if (captions != null)
            {
                for (int i = 0; i < t.Items.Count; i++)
                {
                    TabItem ti = t.Items[i] as TabItem;
                    ti.Header = captions[i];
                }
            }

        }

        public static void InitialiserComboBox(ComboBox c, string[] captions = null)
        {
            // Clearing first makes a repeated call replace the list instead of appending to it;
            // with null captions the box ends up empty.
            c.Items.Clear();
            if (captions != null)
            {
                for (int i = 0; i < captions.Length; i++)
                {
                    ComboBoxItem cbi = new ComboBoxItem();
                    cbi.Content = captions[i];
                    c.Items.Add(cbi);
                }
            }

        }

        public static void InitialiserHyperLink(Hyperlink hp)
        {
            // The style comes from the currently chosen design, and the as cast yields null if the
            // stored resource is not a Style.
            hp.Style = frmSaisiesBoutons.dictionary[frmSaisiesBoutons.DesignChoisi][(object)"HyperlinkStyle"] as Style;
        }

        public static void InitialiserContextMenu(ContextMenu cm)
        {
        }


        /// <summary>
        /// The path is built from the folder of the running assembly, so the images folder must sit
        /// beside the executable.
        /// </summary>
        public static void InitialiserMoinsImage(Image i)
        {
            // The minus icon of the other lists (liste, search): without a source the image stays empty and can't be clicked
            i.Source = Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\design\\moins.png");
        }
        internal static void InitialiserComboBox(System.Windows.Controls.ComboBox c, List<System.Drawing.Color> captions)
        {
            c.Items.Clear();
            if (captions != null)
            {
                BrushConverter bc = new BrushConverter();
                for (int i = 0; i < captions.Count; i++)
                {
                    ComboBoxItem cbi = new ComboBoxItem();
                    cbi.Content = captions[i].Name;
                    // Each item is drawn in the color it names; for example, a color named Red
                    // gives the text "Red" in a red brush.
                    cbi.Foreground = bc.ConvertFromString(captions[i].Name) as Brush;
                    c.Items.Add(cbi);
                }
            }
        }


        public static void InitialiserProgressBar(ProgressBar p)
        {
            BrushConverter bc = new BrushConverter();
            // A new brush is parsed on every call from a fixed ARGB hex string.
            Brush br = bc.ConvertFromString("#FFFAD800") as Brush;
            p.Foreground = br;
        }
        public static void InitialiserDataGrid(DataGrid d)
        {

        }

        public static void InitialiserTabItem(TabItem ti, Onglet og)
        {
            ti.Header = og.Nom;
            // The Id goes into both Name and Tag, so the tab can later be found either by its
            // "tab_" name or by its tag.
            ti.Name = "tab_" + og.Id;
            ti.Tag = og.Id;
            // Only CYCLEDEVIE and VUE_CHAT tabs use the plain header; every other type gets the
            // header template with a delete control.
            if (og.Type == typeOnglet.CYCLEDEVIE || og.Type == typeOnglet.VUE_CHAT)
            {
                ti.HeaderTemplate = frmSaisiesBoutons.dictionary[frmSaisiesBoutons.DesignChoisi][(object)"TabHeader"] as DataTemplate;
            }
            else
            {
                ti.HeaderTemplate = frmSaisiesBoutons.dictionary[frmSaisiesBoutons.DesignChoisi][(object)"TabHeaderDelete"] as DataTemplate;
            }
        }

        public static void InitialiserNotif(Image i)
        {
            i.Style = frmSaisiesBoutons.dictionary[frmSaisiesBoutons.DesignChoisi][(object)"ImageNotif"] as Style;

        }
        

        
        #endregion

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string p = ((Button)sender).CommandParameter.ToString();
                // The first four characters are dropped, so a parameter such as "tab_12" gives tab
                // number 12.
                int numOnglet = Convert.ToInt32(p.Substring(4));
                reseau.supprimerOnglet(numOnglet);
            }
            catch (Exception ex)
            {
                // A missing, short or non-numeric parameter, or a failure while deleting, is
                // logged here instead of reaching the UI thread.
                Monitoring.Exception("Probleme pour supprimer un onglet,", ex);
            }
        }

   
        







    }
}

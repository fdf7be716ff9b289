using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using BPM2014;
using WELVIVO;
using BPM2014_DAO;
using BPM2014_METIER;
using Transverse;
using Helper = Transverse.Helper;
using Transverse.Helper;

using System.Collections.ObjectModel;
using System.Windows.Data;

namespace BPM2014
{
    ///<summary>
    /// Logique d'interaction pour messagerie.xaml
    ///</summary>
    public partial class messagerie : UserControl
    {
        /// <summary>
        /// Visibility flag per message type, indexed by the "type" column: 1 shows the type, 0
        /// hides it. Valid types are 0..103; any other value throws IndexOutOfRangeException when
        /// the list is read.
        /// </summary>
        public int[] Arr;

        public int stop;

        public ObservableCollection<ListeMessage> _Data { get; set; }

        public messagerie()
        {
            InitializeComponent();

            Arr = new int[104];

            // The loop starts at 1, so Arr[0] stays 0 and type 0 messages are never listed. Types
            // 14 and 101 are set here and no check box changes them, so they are always shown.
            for (int i = 1; i < Arr.Length; i++)
            {
                Arr[i] = 1; 
            }

            this.linkLabel_message.Inlines.Clear();

            this.linkLabel_message.Inlines.Add(astuces.getRandomHint());

            label_sujet.Text = MemoireLangue.Langue.GetStringFromResources("ASTUCE");
            // The panel first shows a tip, so date and author are left blank.
            label_le.Text = "";
            label_de.Text = "";

            // The grid must already declare at least two columns, sender and subject, or this
            // indexing throws.
            dataGrid1.Columns[0].Header = MemoireLangue.Langue.GetStringFromResources("MESSAGE_DE");

            dataGrid1.Columns[1].Header = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET");

            ressource_design.InitialiserCheckBox(checkBox1, MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_RUMEUR"));

            ressource_design.InitialiserCheckBox(checkBox2, MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_SIGNATURE"));

            ressource_design.InitialiserCheckBox(checkBox3, MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_CALENDRIER3"));

            ressource_design.InitialiserCheckBox(checkBox4, MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_BLESSURE"));

            ressource_design.InitialiserCheckBox(checkBox5, MemoireLangue.Langue.GetStringFromResources("OBSERVER_RAPPORT"));

            ressource_design.InitialiserCheckBox(checkBox6, MemoireLangue.Langue.GetStringFromResources("MESSAGE_INFO_ADMIN"));

            ressource_design.InitialiserDataGrid(dataGrid1);

            // While stop is 1, RemplirListView and UpdateListView do nothing. Setting IsChecked
            // below raises each Checked handler, and without this guard each one would reload the
            // list, six reloads in all.
            stop = 1;

            checkBox1.IsChecked = true;
            checkBox2.IsChecked = true;
            checkBox3.IsChecked = true;
            checkBox4.IsChecked = true;
            checkBox5.IsChecked = true;
            checkBox6.IsChecked = true;

            // The guard is cleared before the single explicit load that follows.
            stop = 0;
            

            RemplirListView();

            dataGrid1.UnselectAll();

        }

        public void RemplirListView()
        {
            if (stop == 0)
            {
                dataGrid1.Items.Clear();
                
                // The control is its own DataContext so that XAML bindings can reach _Data.
                this.DataContext = this;
                _Data = new ObservableCollection<ListeMessage>();

                try
                {

                    SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    cnn.Open();
                    // Highest id first.
                    IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_messages ORDER BY id DESC", cnn);
                    IDataReader rdr = cmd.ExecuteReader();
                    int NbNonLu = 0;
                    int test = 0;


                    while (rdr.Read())
                    {

                        int type = Convert.ToInt32(rdr["type"]);


                        // A row whose type has no slot in Arr, or whose columns fail to convert,
                        // is logged and skipped; the other rows still load.
                        try
                        {
                            if (Arr[type] == 1)
                            {

                                int lu = Convert.ToInt32(rdr["lu"]);
                                bool Lu = true;

                                // Only lu == 0 counts as unread; any other value counts as read.
                                if (lu == 0)
                                {
                                    Lu = false;
                                    // Only rows that pass the type filter are counted, so the
                                    // unread badge follows the ticked boxes.
                                    NbNonLu++;
                                }


                                string auteurMessage = Convert.ToString(rdr["auteur"]);

                                int id = Convert.ToInt32(rdr["id"]);

                                string titreMessage = Convert.ToString(rdr["sujet"]);

                                DateTime dateMessage = Convert.ToDateTime(rdr["date"]);

                                // The message body is not loaded for the list; Texte is empty.
                                ListeMessage message = new ListeMessage(auteurMessage, titreMessage, "", dateMessage, Lu, id, type);


                                _Data.Add(message);

                                test++;


                            }
                        }
                        catch (Exception e)
                        {
                            Helper.Monitoring.Exception("Probleme messagerie type=" + type + ", ", e);
                        }


                    }

                    rdr.Dispose();

                    // The unread count is sent after the whole reader has been consumed, so it
                    // covers every displayed row.
                    frmSaisiesBoutons.BouttonsHaut.SetNbNonLu(NbNonLu);

                    dataGrid1.ItemsSource = _Data;

                    cnn.Close();
                    cnn.Dispose();
                    
                }
                catch (Exception e)
                {
                    Helper.Monitoring.Exception("Remplir messagerie erreur,", e);
                }
            }
        }


        public void UpdateListView()
        {
            if (stop == 0)
            {
                // With no selection (-1), the first row is selected after the reload.
                int index = dataGrid1.SelectedIndex;
                if (index == -1)
                {
                    index = 0;
                }
                // ItemsSource must be null before Items.Clear, because an ItemsControl throws
                // InvalidOperationException when its Items collection is changed while ItemsSource
                // is set.
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                
                _Data = new ObservableCollection<ListeMessage>();

                try
                {

                    SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    cnn.Open();
                    IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_messages ORDER BY id DESC", cnn);
                    IDataReader rdr = cmd.ExecuteReader();
                    int NbNonLu = 0;
                    int test = 0;

                    while (rdr.Read())
                    {
                        // There is no per-row catch here, unlike RemplirListView. One row whose
                        // type is outside 0..103 ends the reading and goes to the outer catch.
                        if (Arr[Convert.ToInt32(rdr["type"])] == 1)
                        {
                            int lu = Convert.ToInt32(rdr["lu"]);
                            bool Lu = true;

                            if (lu == 0)
                            {
                                Lu = false;
                                NbNonLu++;
                            }

                            string auteurMessage = Convert.ToString(rdr["auteur"]);

                            int id = Convert.ToInt32(rdr["id"]);

                            int type = Convert.ToInt32(rdr["type"]);

                            string titreMessage = Convert.ToString(rdr["sujet"]);

                            DateTime dateMessage = Convert.ToDateTime(rdr["date"]);

                            ListeMessage message = new ListeMessage(auteurMessage, titreMessage, "", dateMessage, Lu, id, type);
                            
                            _Data.Add(message);
                            
                            test++;

                        }
                    }

                    rdr.Dispose();

                    frmSaisiesBoutons.BouttonsHaut.SetNbNonLu(NbNonLu);

                    dataGrid1.ItemsSource = null;
                    dataGrid1.Items.Clear();
                   
                    dataGrid1.ItemsSource = _Data;
                    dataGrid1.SelectedIndex = index;
                    dataGrid1.UpdateLayout();
                    cnn.Close();
                    cnn.Dispose();

                    
                }
                catch (Exception e)
                {
                    Helper.Monitoring.Exception("Remplir messagerie erreur,", e);
                }
            }
        }


        private void auteur_sujet_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The set of indexes here must stay the same as in checkBox6_Unchecked, or toggling the
        /// box twice would not restore the list.
        /// </summary>
        private void checkBox6_Checked(object sender, RoutedEventArgs e)
        {

            Arr[1] = 1;
            Arr[4] = 1;
            Arr[18] = 1;
            Arr[95] = 1;

            Arr[24] = 1;
            Arr[25] = 1;
            Arr[26] = 1;
            Arr[27] = 1;
            Arr[28] = 1;
            Arr[29] = 1;
            Arr[30] = 1;
            Arr[31] = 1;
            Arr[32] = 1;
            Arr[33] = 1;
            Arr[34] = 1;
            Arr[79] = 1;
            
            Arr[54] = 1;
            Arr[55] = 1;
            Arr[56] = 1;
            Arr[57] = 1;
            Arr[58] = 1;
            Arr[59] = 1;
            Arr[60] = 1;
            Arr[61] = 1;
            Arr[62] = 1;
            Arr[63] = 1;
            Arr[64] = 1;
            Arr[65] = 1;
            Arr[66] = 1;
            Arr[67] = 1;
            Arr[68] = 1;
            Arr[69] = 1;
            Arr[70] = 1;
            Arr[71] = 1;
            Arr[72] = 1;
            Arr[73] = 1;
            Arr[74] = 1;
            Arr[75] = 1;
            Arr[76] = 1;
            Arr[77] = 1;
            Arr[78] = 1;
            
            Arr[82] = 1;
            Arr[83] = 1;
            Arr[84] = 1;
            Arr[85] = 1;
            Arr[90] = 1;
            Arr[93] = 1;
            Arr[94] = 1;

            UpdateListView();

        }

        /// <summary>
        /// The same indexes as in checkBox6_Checked, in a different order.
        /// </summary>
        private void checkBox6_Unchecked(object sender, RoutedEventArgs e)
        {
            Arr[1] = 0;
            Arr[4] = 0;
            Arr[18] = 0;
            Arr[95] = 0;

            Arr[24] = 0;
            Arr[25] = 0;
            Arr[79] = 0;

            Arr[26] = 0;
            Arr[27] = 0;
            Arr[28] = 0;
            Arr[29] = 0;
            Arr[30] = 0;
            Arr[31] = 0;
            Arr[32] = 0;
            Arr[33] = 0;
            Arr[34] = 0;

            Arr[54] = 0;
            Arr[55] = 0;
            Arr[56] = 0;
            Arr[57] = 0;
            Arr[58] = 0;
            Arr[59] = 0;
            Arr[60] = 0;
            Arr[61] = 0;
            Arr[62] = 0;
            Arr[63] = 0;
            Arr[64] = 0;
            Arr[65] = 0;
            Arr[66] = 0;
            Arr[67] = 0;
            Arr[68] = 0;
            Arr[69] = 0;
            Arr[70] = 0;
            Arr[71] = 0;
            Arr[72] = 0;
            Arr[73] = 0;
            Arr[74] = 0;
            Arr[75] = 0;
            Arr[76] = 0;
            Arr[77] = 0;
            Arr[78] = 0;

            Arr[82] = 0;
            Arr[83] = 0;
            Arr[84] = 0;
            Arr[85] = 0;
            Arr[90] = 0;
            Arr[93] = 0;
            Arr[94] = 0;


            UpdateListView();

        }

        /// <summary>
        /// Check box 1 controls only type 11.
        /// </summary>
        private void checkBox1_Unchecked(object sender, RoutedEventArgs e)
        {
            Arr[11] = 0;

            UpdateListView();

        }

        private void checkBox1_Checked(object sender, RoutedEventArgs e)
        {
            Arr[11] = 1;

            UpdateListView();

        }

        /// <summary>
        /// The set of indexes here must stay the same as in checkBox2_Unchecked.
        /// </summary>
        private void checkBox2_Checked(object sender, RoutedEventArgs e)
        {
            Arr[37] = 1;
            Arr[38] = 1;
            Arr[39] = 1;
            Arr[40] = 1;
            Arr[41] = 1;
            Arr[42] = 1;
            Arr[43] = 1;
            Arr[44] = 1;
            Arr[45] = 1;
            Arr[46] = 1;
            Arr[47] = 1;
            Arr[48] = 1;
            Arr[49] = 1;
            Arr[50] = 1;
            Arr[51] = 1;
            Arr[52] = 1;
            Arr[53] = 1;
            Arr[80] = 1;
            Arr[81] = 1;
            Arr[86] = 1;
            Arr[87] = 1;
            Arr[88] = 1;
            Arr[89] = 1;
            Arr[91] = 1;
            Arr[92] = 1;
            Arr[96] = 1;
            Arr[97] = 1;
            Arr[98] = 1;
            Arr[99] = 1;
            Arr[100] = 1;
            Arr[102] = 1;
            Arr[103] = 1;
            Arr[10] = 1;
            Arr[9] = 1;
            Arr[8] = 1;
            Arr[7] = 1;

            UpdateListView();
        }

        private void checkBox2_Unchecked(object sender, RoutedEventArgs e)
        {

            Arr[10] = 0;
            Arr[9] = 0;
            Arr[8] = 0;
            Arr[7] = 0;
            Arr[37] = 0;
            Arr[38] = 0;
            Arr[39] = 0;
            Arr[40] = 0;
            Arr[41] = 0;
            Arr[42] = 0;
            Arr[43] = 0;
            Arr[44] = 0;
            Arr[45] = 0;
            Arr[46] = 0;
            Arr[47] = 0;
            Arr[48] = 0;
            Arr[49] = 0;
            Arr[50] = 0;
            Arr[51] = 0;
            Arr[52] = 0;
            Arr[53] = 0;
            Arr[80] = 0;
            Arr[81] = 0;
            Arr[86] = 0;
            Arr[87] = 0;
            Arr[88] = 0;
            Arr[89] = 0;
            Arr[91] = 0;
            Arr[92] = 0;
            Arr[96] = 0;
            Arr[97] = 0;
            Arr[98] = 0;
            Arr[99] = 0;
            Arr[100] = 0;
            Arr[102] = 0;
            Arr[103] = 0;

            UpdateListView();

        }

        private void checkBox3_Unchecked(object sender, RoutedEventArgs e)
        {
            Arr[2] = 0;
            Arr[3] = 0;
            Arr[15] = 0;
            Arr[16] = 0;
            Arr[17] = 0;
            Arr[35] = 0;
            Arr[36] = 0;

            UpdateListView();
        }

        private void checkBox3_Checked(object sender, RoutedEventArgs e)
        {

            Arr[2] = 1;
            Arr[3] = 1;
            Arr[15] = 1;
            Arr[16] = 1;
            Arr[17] = 1;
            Arr[35] = 1;
            Arr[36] = 1;

            UpdateListView();

        }

        private void checkBox4_Checked(object sender, RoutedEventArgs e)
        {
            Arr[19] = 1;
            Arr[20] = 1;
            Arr[21] = 1;
            Arr[22] = 1;
            Arr[23] = 1;

            UpdateListView();
        }

        private void checkBox4_Unchecked(object sender, RoutedEventArgs e)
        {
            Arr[19] = 0;
            Arr[20] = 0;
            Arr[21] = 0;
            Arr[22] = 0;
            Arr[23] = 0;

            UpdateListView();
        }

        private void checkBox5_Unchecked(object sender, RoutedEventArgs e)
        {
            Arr[5] = 0;
            Arr[6] = 0;
            Arr[12] = 0;
            Arr[13] = 0;

            UpdateListView();
        }

        private void checkBox5_Checked(object sender, RoutedEventArgs e)
        {

            Arr[5] = 1;
            Arr[6] = 1;
            Arr[12] = 1;
            Arr[13] = 1;
            UpdateListView();

        }

        /// <summary>
        /// id, handlers and type are parallel arrays; handlers and type must be at least as long as
        /// id. If id is null, the grid is only emptied.
        /// </summary>
        public void SetImages(int[] id, RoutedEventHandler[] handlers, int[] type)
        {
            
            grid2.Children.Clear();

            if (id != null)
            {
                for (int i = 0; i < id.Length; i++)
                {
                    // An entry with id <= 0 or type < 0 is skipped, but later entries keep column
                    // i. For example, if id = {5, 0, 7}, buttons go in columns 0 and 2, and column
                    // 1 stays empty.
                    if (id[i] > 0 && type[i] >= 0)
                    {
                        grid_info gridBoutton = new grid_info(id[i], handlers[i], type[i]);

                        grid2.Children.Add(gridBoutton);

                        Grid.SetColumn(gridBoutton, i);

                    }
                }

            }


        }

    }


    #region ListeMessage

    ///<summary>
    /// Ligne de message affichée dans la messagerie
    ///</summary>
    public class ListeMessage
    {
        private string _auteurMessage;

        private string _titreMessage;

        private string _texteMessage;

        private DateTime _dateMessage;

        private bool _lu;
        private int _id;
        private int _type;
        /// <summary>
        /// The font weight shown in the grid, derived from _lu: bold when unread, normal when read.
        /// </summary>
        private FontWeight _luBis;
        


        public ListeMessage(string aAuteur, string aTitre, string aTexte, DateTime aDate, bool alu, int aId, int aType)
        {
            _id = aId;
            _auteurMessage = aAuteur;
            _titreMessage = aTitre;
            _texteMessage = aTexte;
            _dateMessage = aDate;
            _lu = alu;
            _type = aType;

            // Unread messages are drawn in bold.
            if (alu)
            {
                _luBis = FontWeights.Normal;

            }
            else
            {
                _luBis = FontWeights.Bold;
            }


        }

        public string Auteur
        {
            get
            {
                return _auteurMessage;
            }
            set
            {
                _auteurMessage = value;

            }
        }

        public string Titre
        {
            get
            {
                return _titreMessage;
            }
            set
            {
                _titreMessage = value;
            }
        }

        public string Texte
        {
            get
            {
                return _texteMessage;
            }
            set
            {
                _texteMessage = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return _dateMessage;
            }
            set
            {
                _dateMessage = value;
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public bool Lu
        {
            get
            {
                return _lu;
            }
            // LuBis is updated here so that the weight keeps matching Lu. Setting LuBis directly
            // can make the two disagree.
            set
            {
                _lu = value;

                if (_lu)
                {
                    _luBis = FontWeights.Normal;

                }
                else
                {
                    _luBis = FontWeights.Bold;
                }
            }


        }

        public Int32 Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public FontWeight LuBis
        {
            get { return _luBis; }
            set { _luBis = value; }
        }



    }
    #endregion

    

    #region HighlightConverter

    ///<summary>
    /// Retourne une police en gras si la valeur est vraie
    ///</summary>
    public class HighlightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // System.Convert is written in full because this method is itself named Convert. A
            // null value converts to false and so gives Normal.
            var isnew = System.Convert.ToBoolean(value);

            if (isnew.Equals(true))
            {
                return FontWeights.Bold;

            }

            return FontWeights.Normal;
        }

        /// <summary>
        /// The conversion is used one way only; any value converts back to Bold.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return FontWeights.Bold;
        }
    }
    #endregion


}

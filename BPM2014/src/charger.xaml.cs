/*
 * Lists saved games found as .sdf files in the save folder, lets the user delete or load one, and
 * reads each save's summary from its own database. remplir builds the grid source by calling
 * ChercherInfosPartie for each file name, which opens that save, reads the user-controlled coach,
 * its team and the game date, and returns a ListePartie or null. Deleting removes the save and its
 * sy_ companion file, then lists again. Loading points Connexion_Bdd at the chosen save and checks
 * that it holds exactly one user-controlled coach.
 */
#region

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WELVIVO;
using MemoireLangue;
using Transverse.Helper;
using Binding = System.Windows.Data.Binding;
using DataGridTextColumn = System.Windows.Controls.DataGridTextColumn;

#endregion

// BPM2014
namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour charger.xaml
    /// </summary>

    public partial class charger
    {
        #region Fields

        /// <summary>
        /// Set to 1 by the load button when the chosen save does not have exactly one coach with
        /// attribut_controle_user=1; this class does not set it back to 0.
        /// </summary>
        public int Erreur;

        #endregion

        #region Constructors and Destructors

        public charger()
        {
            InitializeComponent();

            ressource_design.InitialiserBouton(button2, Langue.GetStringFromResources("VALEUR_BOUTON_CHARGER"));
            ressource_design.InitialiserBouton(button1, Langue.GetStringFromResources("NEWSYS_SUPPRIMER"));
            textBlock1.Text = Langue.GetStringFromResources("CHARGER_PARTIE_TITRE");

            ressource_design.InitialiserDataGrid(dataGrid1);

            remplir();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Grid source, replaced by a new collection on every remplir call.
        /// </summary>
        public ObservableCollection<ListePartie> _Data { get; set; }

        #endregion

        #region Methods

        private void remplir()
        {
            try
            {
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                // Bindings on this control resolve against its own properties, such as _Data.
                DataContext = this;
                _Data = new ObservableCollection<ListePartie>();

                // Only .sdf files directly in the save folder are listed; if GetFiles throws, the
                // catch below reports it through Monitoring and the grid stays empty.
                String[] list = Directory.GetFiles(Connexion_Bdd.DossierSauvegarde, "*.sdf");

                Int32 tmp = list.Length;
                String[] inter = new String[tmp];

                int i2 = 0;
                for (int i = 0; i < list.Length; i++)
                {
                    // Splitting on backslashes and dots leaves the file name without its extension
                    // in the second-to-last part: ...\Saves\Partie1.sdf gives "Partie1".
                    string[] s = list[i].Split('\\', '.');

                    // Skips the base database, the "Load" file and any name starting with "sy",
                    // which holds the companion file of a save; a one-character name is listed.
                    if (s[s.Length - 2] != "BM_database" && s[s.Length - 2] != "Load" && !s[s.Length - 2].StartsWith("sy", StringComparison.Ordinal))
                    {
                        inter[i2] = s[s.Length - 2];
                        ListePartie LP = ChercherInfosPartie(inter[i2]);

                        // Saves whose summary could not be read, or whose coach or team name is
                        // empty, are left out of the grid without a message.
                        if (LP != null && LP.NomCoach.Length > 0 && LP.NomEquipe.Length > 0)
                            _Data.Add(LP);
                        i2++;
                    }
                }

                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                dataGrid1.ItemsSource = _Data;
                // Selects the first row, so the buttons act on it without a click.
                dataGrid1.SelectedIndex = 0;
                dataGrid1.UpdateLayout();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour lister les parties à charger", e);
            }
        }

        /// <summary>
        /// Opens the save named nomPartie through Connexion_Bdd.ProvisoireDocument and reads its
        /// summary; any exception, such as a missing table, yields null. Example: a save with no
        /// coach row gives empty names and team id 0, because Convert turns a null scalar into ""
        /// and 0; the team then shows the COACH_LIBRE text, but the method still returns null
        /// because the names are empty.
        /// </summary>
        public static ListePartie ChercherInfosPartie(string nomPartie)
        {
            ListePartie lp = null;

            try
            {
                SqlCeConnection sqlConn;

                sqlConn = new SqlCeConnection(Connexion_Bdd.ProvisoireDocument(nomPartie));
                sqlConn.Open();

                string Nom = "";
                string prenom = "";
                int id_equipe = 0;
                string equipe = "";
                int jour = 0;
                int mois = 0;
                int annee = 0;

                IDbCommand command = new SqlCeCommand("SELECT nom FROM DYN_coach WHERE attribut_controle_user=1", sqlConn);
                Nom = Convert.ToString(command.ExecuteScalar());

                command = new SqlCeCommand("SELECT prenom FROM DYN_coach WHERE attribut_controle_user=1", sqlConn);
                prenom = Convert.ToString(command.ExecuteScalar());

                command = new SqlCeCommand("SELECT equipe_id FROM DYN_coach WHERE attribut_controle_user=1", sqlConn);
                id_equipe = Convert.ToInt32(command.ExecuteScalar());

                // A team id of 0 or below means the coach has no team, shown with the localized
                // COACH_LIBRE text instead of a team name.
                if (id_equipe > 0)
                {
                    SqlCeCommand equipeCommand = new SqlCeCommand("SELECT nom_court_equipe FROM DYN_equipe WHERE id_equipe=@id_equipe", sqlConn);
                    equipeCommand.Parameters.AddWithValue("@id_equipe", id_equipe);
                    command = equipeCommand;
                    equipe = Convert.ToString(command.ExecuteScalar());
                }
                else
                {
                    equipe = Langue.GetStringFromResources("COACH_LIBRE");
                }
                
                command = new SqlCeCommand("SELECT * FROM DYN_date", sqlConn);
                
                IDataReader reader = command.ExecuteReader();
                // If DYN_date has several rows the last one read wins; with none, day, month and
                // year stay 0, the DateTime constructor below throws, and the method returns null.
                while (reader.Read())
                {
                    jour = Convert.ToInt32(reader["date_jour"]);
                    mois = Convert.ToInt32(reader["date_mois"]);
                    annee = Convert.ToInt32(reader["date_annee"]);
                }
                reader.Dispose();
                command.Dispose();

                DateTime date = new DateTime(annee, mois, jour);
                // Both first name and surname must be non-empty; the list shows them as the first
                // name followed by the surname.
                if (Nom.Length > 0 && prenom.Length > 0)
                    lp = new ListePartie(nomPartie, prenom + " " + Nom, equipe, date, id_equipe,
                        Connexion_Bdd.ProvisoireDocument(nomPartie));

                sqlConn.Close();
            }
            catch
            {
                lp = null;
            }
            return lp;
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the selected save and its companion file without asking for confirmation, then
        /// rebuilds the list; File.Delete does not throw when a file is absent, and I/O errors are
        /// not caught here.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
                if (dataGrid1.SelectedIndex >= 0)
                {
                    ICollectionView view =
                        CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
                    view.MoveCurrentToPosition(dataGrid1.SelectedIndex);
                    // Get the Current item
                    ListePartie cpt = (ListePartie) view.CurrentItem;
                    
                    string nom = cpt.nomPartie;
                    string Dossier = Connexion_Bdd.DossierSauvegarde;

                    string dest = Dossier + "\\" + nom + ".sdf";

                    File.Delete(dest);

                    // The companion file has the same name with an sy_ prefix.
                    dest = Dossier + "\\sy_" + nom + ".sdf";

                    File.Delete(dest);
                    remplir();
                }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            if (dataGrid1.SelectedIndex >= 0)
            {
                ICollectionView view =
                    CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
                    view.MoveCurrentToPosition(dataGrid1.SelectedIndex);
                    // Get the Current item
                    ListePartie cpt = (ListePartie) view.CurrentItem;
                    // The save name is stored in frmSaisiesBoutons.info_db and handed to
                    // Connexion_Bdd.MettreString before Connexion_Bdd.ConnexionString is opened
                    // below.
                    frmSaisiesBoutons.info_db = cpt.nomPartie;

                    Connexion_Bdd.MettreString(frmSaisiesBoutons.info_db);

                try
                {
                        SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                        // checkBox1 is cleared before the query and checked only after the count
                        // has run without an exception, so it stays unchecked when the open or the
                        // query fails.
                        checkBox1.IsChecked = false;
                        cn.Open();
                        IDbCommand c = new SqlCeCommand(
                            "SELECT COUNT(*) AS NBR FROM DYN_coach WHERE attribut_controle_user=1", cn);
                        int n = Convert.ToInt32(c.ExecuteScalar());

                        // With zero or several user-controlled coaches the save is flagged by
                        // Erreur = 1, but checkBox1 is still checked afterwards.
                        if (n != 1)
                        {
                            Erreur = 1;
                        }

                        checkBox1.IsChecked = true;

                        cn.Close();
                        cn.Dispose();
                }
                catch (Exception exc)
                {
                    Monitoring.Exception("Probleme chargement partie, charger.xaml, ", exc);
                }
            }
        }
        #endregion
    }

    public class ListePartie
    {
        #region Fields

        private string _nomPartie;
        private string _nomCoach;
        private string _nomEquipe;
        private string _infos;
        private string _datePartie;
        private int _id_equipe;
        private string _str_connexion;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The date is kept as short-date text in the current culture, and Infos is built once here
        /// as "Coach ( Team ) ", so later changes to NomCoach or NomEquipe do not update Infos.
        /// </summary>
        public ListePartie(string anomPartie, string anomCoach, string anomEquipe, DateTime adatePartie, int id_equipe, string astrConnexion)
        {
            _nomPartie = anomPartie;
            _nomEquipe = anomEquipe;
            _nomCoach = anomCoach;
            _datePartie = adatePartie.ToString("d", CultureInfo.CurrentCulture);
            _infos = NomCoach + " ( " + _nomEquipe + " ) ";
            _id_equipe = id_equipe;
            _str_connexion = astrConnexion;
        }
        #endregion

        #region Properties

        public string StrConnexion { get { return _str_connexion; } set { _str_connexion = value; } }
        public int IdEquipe { get { return _id_equipe; } set { _id_equipe = value; } }
        public string nomPartie { get { return _nomPartie; } set { _nomPartie = value; } }
        public string NomCoach { get { return _nomCoach; } set { _nomCoach = value; } }
        public string NomEquipe { get { return _nomEquipe; } set { _nomEquipe = value; } }
        public string datePartie { get { return _datePartie; } set { _datePartie = value; } }
        public string Infos { get { return _infos; } set { _infos = value; } }


        #endregion
    }
}

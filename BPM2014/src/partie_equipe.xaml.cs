/*
 * Fills the team panel from the coach controlled by the user and publishes identifiers that other
 * controls read. RemplirEquipe reads that coach's row in DYN_coach on a connection the caller
 * supplies. It stores the team and coach ids in Memoire.Partie.Partie_Memoire and
 * frmSaisiesBoutons.Coachi. When the team id is positive, it then loads the team's logo, short
 * name and championship abbreviation and sets frmSaisiesBoutons.LigueJoueur, which
 * partie_classement uses to choose its standings query. Each label's font is shrunk until its text
 * measures at most 120 units wide.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Data;
using System.Data.SqlServerCe;
using WELVIVO;
using BPM2014_DAO;
using BPM2014_METIER;
using System.IO;
using System.Reflection;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour partie_equipe.xaml
    /// </summary>
    public partial class partie_equipe : UserControl
    {
        public partie_equipe()
        {
            InitializeComponent();
            titre_equipe.Text = MemoireLangue.Langue.GetStringFromResources("ONGLET_EQUIPE");
        }

        private static IDbCommand CreerCommande(string requete, SqlCeConnection connexion, params object[] valeurs)
        {
            SqlCeCommand commande = new SqlCeCommand(requete, connexion);
            for (int i = 0; i < valeurs.Length; i++)
            {
                commande.Parameters.AddWithValue("@p" + i, valeurs[i]);
            }
            return commande;
        }

        /// <summary>
        /// Zero shows only the welcome panel; any other value shows the title, team panel, game
        /// panel and icon instead.
        /// </summary>
        public void Update(int nb)
        {
            if (nb == 0)
            {
                titre_equipe.Visibility = Visibility.Hidden;
                VisibiliteEquipe.Visibility = Visibility.Hidden;
                Jeu.Visibility = Visibility.Hidden;
                Accueil.Visibility = Visibility.Visible;
                icone.Visibility = Visibility.Hidden;
            }
            else
            {
                titre_equipe.Visibility = Visibility.Visible;
                VisibiliteEquipe.Visibility = Visibility.Visible;
                Jeu.Visibility = Visibility.Visible;
                Accueil.Visibility = Visibility.Hidden;
                icone.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// connev must already be open: it is used as is and is never opened or closed here.
        /// </summary>
        public void RemplirEquipe(SqlCeConnection connev)
        {
            try
            {
                // Team and coach ids come from two separate scalar queries with the same
                // attribut_controle_user=1 filter. If no coach matches, Convert.ToInt32 turns the
                // null result into 0, which sends the method to the free-coach branch.
                IDbCommand sqlCommand = new SqlCeCommand("SELECT equipe_id FROM DYN_coach WHERE attribut_controle_user=1", connev);
                int equipeId = Convert.ToInt32(sqlCommand.ExecuteScalar());
                Memoire.Partie.Partie_Memoire.Equipe_id = equipeId;

                sqlCommand = new SqlCeCommand("SELECT id_coach FROM DYN_coach WHERE attribut_controle_user=1", connev);
                Memoire.Partie.Partie_Memoire.Coach_id = Convert.ToInt32(sqlCommand.ExecuteScalar());

                sqlCommand.Dispose();

                IDbCommand sqlCommandNames = new SqlCeCommand("SELECT nom, prenom,id_coach FROM DYN_coach WHERE attribut_controle_user=1", connev);
                IDataReader readerNames = sqlCommandNames.ExecuteReader();
                // If several coaches match, each row overwrites the label and Coachi, so the last
                // row read wins.
                while (readerNames.Read())
                {
                    Coach_nom.Text = Convert.ToString(readerNames["prenom"]) + " " + Convert.ToString(readerNames["nom"]);
                    frmSaisiesBoutons.Coachi = Convert.ToInt32(readerNames["id_coach"]);
                }
                readerNames.Dispose();
                sqlCommandNames.Dispose();
                Coach_nom.Cursor = Cursors.Hand;
                int nbDecalageIci = 0;
                string Nom_equipe = Coach_nom.Text;
                Typeface tf = new System.Windows.Media.Typeface("Verdana");
                FormattedText TexteDAffichagePropre = new FormattedText(Nom_equipe, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, tf, 12, System.Windows.Media.Brushes.Red);
                // Shrinks the font one point at a time until the Verdana measurement fits in 120
                // units. The first pass re-measures at 12, so a name 150 wide at 12 points goes to
                // 12, 11, 10 and then 9, where it measures about 112. FontSize is written only
                // inside the loop, so a name that fits at 12 leaves the current size as it is, and
                // the loop stops after size 1.
                while (TexteDAffichagePropre.Width > 120 && (12 - nbDecalageIci) > 0)
                {
                    TexteDAffichagePropre = new FormattedText(Nom_equipe, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, tf, (12 - nbDecalageIci), System.Windows.Media.Brushes.Red);
                    Coach_nom.FontSize = (12 - nbDecalageIci);
                    nbDecalageIci = nbDecalageIci + 1;
                }
                Coach_nom.Tag = frmSaisiesBoutons.Coachi;
                //*********************************************************************Si c'est un coach libre********************************
                if (Memoire.Partie.Partie_Memoire.Equipe_id > 0)
                {
                    sqlCommandNames = CreerCommande("SELECT abrev_logo,championnat_id,nom_court_equipe FROM DYN_equipe WHERE id_equipe=@p0", connev, equipeId);
                    IDataReader reader = sqlCommandNames.ExecuteReader();
                    string logo_name = "";
                    int ligueId = 0;
                    // Without a matching DYN_equipe row, logo_name stays empty, ligueId stays 0
                    // and LigueJoueur is not updated here.
                    while (reader.Read())
                    {
                        logo_name = reader.GetString(0);
                        ligueId = reader.GetInt32(1);
                        equipe_nom.Text = Convert.ToString(reader["nom_court_equipe"]);
                        frmSaisiesBoutons.LigueJoueur = ligueId;
                    }
                    reader.Dispose();
                    sqlCommandNames.Dispose();

                    try
                    {
                        // The logo path is built from the executable's folder and the team
                        // abbreviation. If loading throws, a transparent image is shown instead
                        // and the hand cursor and tag are left unset.
                        image1.Source = Transverse.Helper.Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\logos\\Clubs\\" + logo_name + ".png");
                        image1.Cursor = Cursors.Hand;
                        image1.Tag = Memoire.Partie.Partie_Memoire.Equipe_id;
                    }
                    catch
                    {
                        image1.Source = Transverse.Helper.Utils.GetImageSourceFromString(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png");
                    }

                    nbDecalageIci = 0;
                    Nom_equipe = equipe_nom.Text;
                    tf = new System.Windows.Media.Typeface("Verdana");
                    TexteDAffichagePropre = new FormattedText(Nom_equipe, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, tf, 12, System.Windows.Media.Brushes.Red);
                    while (TexteDAffichagePropre.Width > 120 & (12 - nbDecalageIci) > 0)
                    {
                        TexteDAffichagePropre = new FormattedText(Nom_equipe, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, tf, (12 - nbDecalageIci), System.Windows.Media.Brushes.Red);
                        equipe_nom.FontSize = (12 - nbDecalageIci);
                        nbDecalageIci = nbDecalageIci + 1;
                    }
                    equipe_nom.Tag = Memoire.Partie.Partie_Memoire.Equipe_id;
                    equipe_nom.Cursor = Cursors.Hand;

                    // The championship abbreviation is looked up by the league id read above and
                    // gets the same shrink loop, starting at 11 points.
                    IDbCommand sqlCommandlogo = CreerCommande("SELECT abreviation_championnat FROM DYN_championnat WHERE id=@p0", connev, ligueId);
                    champ_nom.Text = Convert.ToString(sqlCommandlogo.ExecuteScalar());
                    sqlCommandlogo.Dispose();
                    nbDecalageIci = 0;
                    Nom_equipe = champ_nom.Text;
                    tf = new System.Windows.Media.Typeface("Verdana");
                    TexteDAffichagePropre = new FormattedText(Nom_equipe, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, tf, 11, System.Windows.Media.Brushes.Red);
                    while (TexteDAffichagePropre.Width > 120 && (11 - nbDecalageIci) > 0)
                    {
                        TexteDAffichagePropre = new FormattedText(Nom_equipe, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, tf, (11 - nbDecalageIci), System.Windows.Media.Brushes.Red);
                        champ_nom.FontSize = (11 - nbDecalageIci);
                        nbDecalageIci = nbDecalageIci + 1;
                    }
                    champ_nom.Cursor = Cursors.Hand;
                    champ_nom.Tag = ligueId;
                }
                else
                {
                    // Free coach: no championship text, a localized label in place of the team
                    // name, and LigueJoueur reset to 0 instead of keeping a previous team's
                    // league.
                    champ_nom.Text = "";
                    equipe_nom.Text = MemoireLangue.Langue.GetStringFromResources("COACH_LIBRE");
                    frmSaisiesBoutons.LigueJoueur = 0;
                }




            }
            catch (Exception ex)
            {
                // Logged and swallowed; labels and ids set before the failure stay as they are.
                Monitoring.Exception("Probleme pour remplir Equipe, " , ex);
            }

        }

        private void champ_nom_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void equipe_nom_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }


        private void Coach_nom_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

    }
}

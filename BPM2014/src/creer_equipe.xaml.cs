using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WELVIVO;
using MemoireLangue;
using BPM2014.SVC.Joueurs;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour creer_equipe.xaml
    /// Creating one's own club at a new career: the club takes the place of the league's club with
    /// the lowest budget (equipeid). The window's creer_team_MouseDown reads the fields and writes
    /// the club when image_valider is clicked.
    /// </summary>
    public partial class creer_equipe : UserControl
    {
        /// <summary>Club whose row is taken over, 0 until a league is chosen.</summary>
        public int equipeid = 0;
        public int championnatId = 0;
        /// <summary>Colours offered by comboBox3 (home) and comboBox4 (away), by index.</summary>
        public List<System.Drawing.Color> liste = new List<System.Drawing.Color>() {
            System.Drawing.Color.White, System.Drawing.Color.Black, System.Drawing.Color.Red, System.Drawing.Color.DarkRed,
            System.Drawing.Color.Blue, System.Drawing.Color.Navy, System.Drawing.Color.SkyBlue, System.Drawing.Color.Green,
            System.Drawing.Color.DarkGreen, System.Drawing.Color.Yellow, System.Drawing.Color.Gold, System.Drawing.Color.Orange,
            System.Drawing.Color.Purple, System.Drawing.Color.Gray };
        /// <summary>Team ids of the rival combos (comboBox1, comboBox2) by index; index 0 is "no rival".</summary>
        public List<int> ListeEquipe = new List<int>();

        private List<int> _championnats = new List<int>();

        public creer_equipe()
        {
            InitializeComponent();
            textBlock_titre.Text = Langue.GetStringFromResources("CREER_EQUIPE_TITRE");
            label_championnat.Text = Langue.GetStringFromResources("RECHERCHER_CLUB_NOM_CHAMPIONNAT");
            label0.Text = Langue.GetStringFromResources("EQUIPE_NOM_COMPLET");
            label1.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_NOM_COURT");
            label2.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_ABREVIATION");
            label3.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_VILLE");
            label4.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_PRESIDENT");
            label5.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_ENNEMIE");
            label6.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_RIVAL");
            label7.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_COULEUR_DOM");
            label8.Text = Langue.GetStringFromResources("EQUIPE_DETAIL_COULEUR_EXT");
            label_defaut.Text = Langue.GetStringFromResources("CREER_EQUIPE_DEFAUT");

            foreach (System.Drawing.Color c in liste)
            {
                comboBox3.Items.Add(new Border() { Width = 80, Height = 14, Background = new SolidColorBrush(Color.FromArgb(c.A, c.R, c.G, c.B)) });
                comboBox4.Items.Add(new Border() { Width = 80, Height = 14, Background = new SolidColorBrush(Color.FromArgb(c.A, c.R, c.G, c.B)) });
            }

            try
            {
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();
                IDbCommand cmd = new SqlCeCommand("SELECT id, nom_championnat FROM DYN_championnat WHERE type=0 AND id IN (SELECT championnat_id FROM DYN_equipe) ORDER BY nom_championnat ASC", conn);
                IDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    _championnats.Add(Convert.ToInt32(r["id"]));
                    comboBox_championnat.Items.Add(Convert.ToString(r["nom_championnat"]));
                }
                r.Dispose();
                cmd.Dispose();
                conn.Close();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour lister les championnats de la creation d'equipe", ex);
            }
            if (comboBox_championnat.Items.Count > 0)
                comboBox_championnat.SelectedIndex = 0;
        }

        /// <summary>
        /// Choosing a league picks the club to take over and fills the rival combos with the other
        /// clubs of that league.
        /// </summary>
        private void comboBox_championnat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBox_championnat.SelectedIndex < 0) return;
            championnatId = _championnats[comboBox_championnat.SelectedIndex];
            equipeid = 0;
            ListeEquipe = new List<int>() { 0 };
            comboBox1.Items.Clear();
            comboBox2.Items.Clear();
            comboBox1.Items.Add("-");
            comboBox2.Items.Add("-");
            try
            {
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT id_equipe FROM DYN_equipe WHERE championnat_id=@championnat ORDER BY budget ASC", conn);
                cmd.Parameters.AddWithValue("@championnat", championnatId);
                equipeid = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                cmd = new SqlCeCommand("SELECT id_equipe, nom_equipe FROM DYN_equipe WHERE championnat_id=@championnat AND id_equipe<>@idequipe ORDER BY nom_equipe ASC", conn);
                cmd.Parameters.AddWithValue("@championnat", championnatId);
                cmd.Parameters.AddWithValue("@idequipe", equipeid);
                IDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    ListeEquipe.Add(Convert.ToInt32(r["id_equipe"]));
                    comboBox1.Items.Add(Convert.ToString(r["nom_equipe"]));
                    comboBox2.Items.Add(Convert.ToString(r["nom_equipe"]));
                }
                r.Dispose();
                cmd.Dispose();
                conn.Close();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour lister les equipes de la creation d'equipe", ex);
            }
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;
        }

        /// <summary>
        /// The created club starts with no player (its players were released); this fills its
        /// squad with generated players, as a youth squad is completed, up to 15. Nothing is in
        /// memory yet at a new career, so the game's date (the one entering the game will read back
        /// from DYN_date: 1 July of the start year, at 01:00), and the leagues, countries, clubs and
        /// players the generator reads are set first.
        /// </summary>
        public static void GenererJoueursDefauts(int equipeid)
        {
            try
            {
                Memoire.Partie.Partie_Memoire.DateActuelle = new DateTime(frmSaisiesBoutons.AnneeDebut, 7, 1, 1, 0, 0);
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT championnat_id FROM DYN_equipe WHERE id_equipe=@idequipe", conn);
                cmd.Parameters.AddWithValue("@idequipe", equipeid);
                int idc = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                cmd = new SqlCeCommand("SELECT sexe FROM DYN_championnat WHERE id=@idc", conn);
                cmd.Parameters.AddWithValue("@idc", idc);
                int sexe = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                MemoireService.ChargerChampionnats(conn);
                MemoireService.ChargerPays(conn);
                MemoireService.ChargerEquipe(conn);
                MemoireService.ChargerJoueurs(conn);
                Espoirs_SVC.CreerEspoirs(conn, equipeid, idc, 1, sexe, new Random((int)DateTime.Now.Ticks));
                // Loading the players started the ratings thread, which entering the game starts
                // again: this one stops. Entering the game loads the clubs again and puts the
                // players on them only when no player is in memory, so once the thread has ended
                // the memory is freed.
                BPM2014.Modules.Services.ThreadMajNotes._isThreadFini = true;
                if (MemoireService._majNotesJoueurs != null)
                    MemoireService._majNotesJoueurs.Join();
                MemoireService.LibererMemoire();
                conn.Close();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour generer les joueurs de l'equipe creee", ex);
            }
        }
    }
}

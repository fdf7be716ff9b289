/*
 * Shows a short standings excerpt around the player's team in a WPF user control, along with the
 * row type its grids bind to. Update stores in NB whether a game is loaded and switches between
 * the welcome panel and the game panel. RemplirClassement reads NB, so it must run after Update;
 * it returns early when NB is zero. It then reads the team id and league from shared static state
 * (Memoire.Partie.Partie_Memoire.Equipe_id, frmSaisiesBoutons.LigueJoueur), queries the SQL Server
 * Compact database and fills _Data with ClassementGauche rows. Division or conference standings go
 * to dataGrid2, and a single championship table goes to dataGrid1.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Data;
using System.Data.SqlServerCe;
using WELVIVO;
using BPM2014_DAO;
using BPM2014_METIER;
using System.Threading;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour partie_classement.xaml
    /// </summary>
    public partial class partie_classement : UserControl
    {
        public partie_classement()
        {
            InitializeComponent();
            titre_classement.Text = MemoireLangue.Langue.GetStringFromResources("ONGLET_CLASSEMENT");
        }

        /// <summary>
        /// Last value passed to Update. Zero, which is also the default before any Update call,
        /// makes RemplirClassement hide dataGrid1 and stop before touching the database.
        /// </summary>
        public int NB;

        /// <summary>
        /// Rows for the grid currently shown. Each RemplirClassement call that gets past the early
        /// returns replaces it with a new collection and sets it as that grid's ItemsSource.
        /// </summary>
        public ObservableCollection<ClassementGauche> _Data { get; set; }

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
        /// With nb zero, hides the standings title, game panel and icon and shows the welcome
        /// panel; any other value does the reverse.
        /// </summary>
        public void Update(int nb)
        {
            NB = nb;
            if (nb == 0)
            {
                titre_classement.Visibility = Visibility.Hidden;
                Jeu.Visibility = Visibility.Hidden;
                Accueil.Visibility = Visibility.Visible;
                icone.Visibility = Visibility.Hidden;
                // Picks which of the two welcome images to show by comparing the current culture's
                // English name with that of the neutral culture "de". A regional culture such as
                // de-DE has a different English name ("German (Germany)" against "German") and so
                // falls into the else branch.
                System.Globalization.CultureInfo czechCultureInfo = new System.Globalization.CultureInfo("de");
                if (Thread.CurrentThread.CurrentCulture.EnglishName == czechCultureInfo.EnglishName)
                {
                    image2_basketballdirekt.Visibility = Visibility.Visible;
                    image2_basketstore.Visibility = Visibility.Hidden;
                }
                else
                {
                    image2_basketballdirekt.Visibility = Visibility.Hidden;
                    image2_basketstore.Visibility = Visibility.Visible;
                }
            }
            else
            {
                titre_classement.Visibility = Visibility.Visible;
                Jeu.Visibility = Visibility.Visible;
                Accueil.Visibility = Visibility.Hidden;
                icone.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Rebuilds _Data with up to five rows around the player's team and binds it to the grid
        /// that suits the team's championship. NB must already be set by Update, since it decides
        /// whether anything is loaded.
        /// </summary>
        public void RemplirClassement()
        {
            if (NB == 0)
            {
                dataGrid1.Visibility = Visibility.Hidden;
                return;
            }
            // A team id of zero hides both grids. partie_equipe treats an id that is not positive
            // as a coach without a team.
            if (Memoire.Partie.Partie_Memoire.Equipe_id == 0)
            {
                dataGrid1.Visibility = Visibility.Hidden;
                dataGrid2.Visibility = Visibility.Hidden;
                return;
            }
            // The connection is closed after the catch, so it is closed whether or not the queries
            // inside the try throw.
            SqlCeConnection conne = new SqlCeConnection(Connexion_Bdd.ConnexionString); conne.Open();
            // Grid visibility follows the championship looked up from the team id. The query
            // branch below follows frmSaisiesBoutons.LigueJoueur, which partie_equipe sets from
            // the same team's championnat_id column.
            if (BPM2014.SVC.Equipes.Equipes_SVC.RechercherChampionnatIdFromEquipe(Memoire.Partie.Partie_Memoire.Equipe_id, false) == Championnats_CONSTANTES.ID_NBA)
            {
                dataGrid1.Visibility = Visibility.Hidden;
                // ItemsSource must be cleared before Items.Clear, because WPF throws
                // InvalidOperationException when Items is modified while an ItemsSource is set.
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();//efface le datagrid principal
                dataGrid2.Visibility = Visibility.Visible;
                dataGrid2.ItemsSource = null;
                dataGrid2.Items.Clear();
                this.DataContext = this;
            }
            else if (BPM2014.SVC.Equipes.Equipes_SVC.RechercherChampionnatIdFromEquipe(Memoire.Partie.Partie_Memoire.Equipe_id, false) == Championnats_CONSTANTES.ID_NCAA)
            {
                dataGrid1.Visibility = Visibility.Hidden;
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();//efface le datagrid principal
                dataGrid2.Visibility = Visibility.Visible;
                dataGrid2.ItemsSource = null;
                dataGrid2.Items.Clear();
                this.DataContext = this;
            }
            else
            {
                dataGrid1.Visibility = Visibility.Visible;
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();//efface le datagrid principal
                dataGrid2.Visibility = Visibility.Hidden;
                dataGrid2.ItemsSource = null;
                dataGrid2.Items.Clear();
                this.DataContext = this;
            }

            // A fresh collection on each call, so rows from a previous team or league never mix
            // with the new ones.
            _Data = new ObservableCollection<ClassementGauche>();

            try
            {
                // Division standings: the team's division number comes from STA_equipe_division
                // and its rank within that division from DYN_classement_divisions.
                if (frmSaisiesBoutons.LigueJoueur == Championnats_CONSTANTES.ID_NBA)
                {
                    IDbCommand sqlCommand = CreerCommande("SELECT division FROM STA_equipe_division WHERE idl=@p0  AND idt=@p1", conne, frmSaisiesBoutons.LigueJoueur, Memoire.Partie.Partie_Memoire.Equipe_id);//Pour avoir la division de l'équipe
                    // Convert.ToInt32 turns a null scalar (no matching row) into 0, so a team
                    // missing from the table gets division or position 0 instead of an exception.
                    int division = Convert.ToInt32(sqlCommand.ExecuteScalar());//division contient le numero de la division...

                    sqlCommand = CreerCommande("SELECT position_div FROM DYN_classement_divisions WHERE idt=@p0 AND division=@p1", conne, Memoire.Partie.Partie_Memoire.Equipe_id, division);//Pour avoir la position de l'équipe
                    int position_mon_equipe = Convert.ToInt32(sqlCommand.ExecuteScalar());

                    int idLigueEquipe = frmSaisiesBoutons.LigueJoueur;

                    // Counts teams ranked below ours in the same division. This count and the one
                    // above it decide how far the five-row window shifts at the ends of the table.
                    sqlCommand = CreerCommande("SELECT COUNT(*) FROM DYN_classement_divisions WHERE idl=@p0 AND division=@p1 AND  position_div>@p2", conne, idLigueEquipe, division, position_mon_equipe);//Pour avoir le nb d'équipes divisions en dessous de nous
                    int nb_equipes_derriere_nous = Convert.ToInt32(sqlCommand.ExecuteScalar());

                    int nbEquipeDerriere = 0;
                    int nbEquipeDevant = 0;

                    // Fewer than two teams below pulls the window up: 0 below gives +2, 1 below
                    // gives +1, and two or more leave it centred.
                    switch (nb_equipes_derriere_nous)
                    {
                        case 0: nbEquipeDevant = 2; break;
                        case 1: nbEquipeDevant = 1; break;
                        default: nbEquipeDevant = 0; break;
                    }

                    sqlCommand = CreerCommande("SELECT COUNT(*) FROM DYN_classement_divisions WHERE idl=@p0 AND division=@p1 AND position_div<@p2", conne, idLigueEquipe, division, position_mon_equipe);
                    int nb_equipes_devant_nous = Convert.ToInt32(sqlCommand.ExecuteScalar());

                    // Fewer than two teams above pushes the window down: 0 above gives -2, 1 above
                    // gives -1.
                    switch (nb_equipes_devant_nous)
                    {
                        case 0: nbEquipeDerriere = -2; break;
                        case 1: nbEquipeDerriere = -1; break;
                        default: nbEquipeDerriere = 0; break;
                    }


                    // Rows are read in position order and counted by nb from 1. The window test
                    // therefore compares the team's position with the row's ordinal, which matches
                    // only when positions run 1, 2, 3 without gaps.
                    sqlCommand = CreerCommande("SELECT position_div, victoire, defaite, points, nom_court_equipe, DYN_equipe.id_equipe FROM DYN_classement_divisions,DYN_equipe WHERE DYN_classement_divisions.idl=@p0 AND DYN_classement_divisions.division=@p1 AND  DYN_equipe.id_equipe=DYN_classement_divisions.idt ORDER BY position_div ASC", conne, idLigueEquipe, division);//affiche le classement
                    IDataReader reader = sqlCommand.ExecuteReader();
                    int nb = 1;
                    while (reader.Read())
                    {
                        // Keeps row nb when it lies between position_mon_equipe - 2 - offset and
                        // position_mon_equipe + 2 - offset, where offset is nbEquipeDevant +
                        // nbEquipeDerriere. With 10 teams, 1st place has offset -2 and keeps rows
                        // 1 to 5, 5th has offset 0 and keeps rows 3 to 7, and 10th has offset +2
                        // and keeps rows 6 to 10.
                        if (position_mon_equipe - nb <= 2 + nbEquipeDevant + nbEquipeDerriere && position_mon_equipe - nb >= -2 + nbEquipeDevant + nbEquipeDerriere)
                        {
                            //on affiche les -2 et +2 de part et d'autre de l'équipe courante
                            int position = (Int32)reader["position_div"];
                            string equipe_nom = Convert.ToString(reader["nom_court_equipe"]);
                            // The direct (Int32) casts require these columns to come back as int.
                            // Any other type throws, and the catch below logs it, leaving _Data
                            // partly filled.
                            int equipe_id = (Int32)reader["id_equipe"];
                            int victoire = (Int32)reader["victoire"];
                            int defaite = (Int32)reader["defaite"];
                            int points = (Int32)reader["points"];
                            ClassementGauche lineQuick = new ClassementGauche(equipe_nom, position, victoire, defaite, points, equipe_id);
                            _Data.Add(lineQuick);
                        }
                        nb++;
                    }
                    reader.Dispose();
                    dataGrid2.ItemsSource = null;
                    dataGrid2.Items.Clear();//efface le datagrid principal
                    dataGrid2.ItemsSource = _Data;
                    dataGrid2.UpdateLayout();

                }
                else if (frmSaisiesBoutons.LigueJoueur == Championnats_CONSTANTES.ID_NCAA)
                {
                    IDbCommand sqlCommand = CreerCommande("SELECT division FROM STA_equipe_division WHERE idl=@p0  AND idt=@p1", conne, frmSaisiesBoutons.LigueJoueur, Memoire.Partie.Partie_Memoire.Equipe_id);

                    // Conference standings use the same window logic as the division branch, but
                    // rank by position_conf within the conference number returned by Ncaa_SVC.
                    int num_conf = BPM2014.SVC.Championnats.Ncaa_SVC.getConferenceNCAAByEquipe(Memoire.Partie.Partie_Memoire.Equipe_id);
                    sqlCommand = CreerCommande("SELECT position_conf FROM DYN_classement_divisions WHERE idt=@p0 AND conf=@p1", conne, Memoire.Partie.Partie_Memoire.Equipe_id, num_conf);//Pour avoir la position de l'équipe
                    int position_mon_equipe = Convert.ToInt32(sqlCommand.ExecuteScalar());

                    int idLigueEquipe = frmSaisiesBoutons.LigueJoueur;

                    sqlCommand = CreerCommande("SELECT COUNT(*) FROM DYN_classement_divisions WHERE idl=@p0 AND conf=@p1 AND  position_conf>@p2", conne, idLigueEquipe, num_conf, position_mon_equipe);//Pour avoir le nb d'équipes divisions en dessous de nous
                    int nb_equipes_derriere_nous = Convert.ToInt32(sqlCommand.ExecuteScalar());

                    int nbEquipeDerriere = 0;
                    int nbEquipeDevant = 0;

                    switch (nb_equipes_derriere_nous)
                    {
                        case 0: nbEquipeDevant = 2; break;
                        case 1: nbEquipeDevant = 1; break;
                        default: nbEquipeDevant = 0; break;
                    }

                    sqlCommand = CreerCommande("SELECT COUNT(*) FROM DYN_classement_divisions WHERE idl=@p0 AND conf=@p1 AND position_conf<@p2", conne, idLigueEquipe, num_conf, position_mon_equipe);
                    int nb_equipes_devant_nous = Convert.ToInt32(sqlCommand.ExecuteScalar());

                    switch (nb_equipes_devant_nous)
                    {
                        case 0: nbEquipeDerriere = -2; break;
                        case 1: nbEquipeDerriere = -1; break;
                        default: nbEquipeDerriere = 0; break;
                    }


                    sqlCommand = CreerCommande("SELECT position_conf, victoire, defaite, points, nom_court_equipe, DYN_equipe.id_equipe FROM DYN_classement_divisions,DYN_equipe WHERE DYN_classement_divisions.idl=@p0 AND DYN_classement_divisions.conf=@p1 AND  DYN_equipe.id_equipe=DYN_classement_divisions.idt ORDER BY position_conf ASC", conne, idLigueEquipe, num_conf);//affiche le classement
                    IDataReader reader = sqlCommand.ExecuteReader();
                    int nb = 1;
                    while (reader.Read())
                    {
                        // Same window test as the division branch, applied to the conference
                        // ordering.
                        if (position_mon_equipe - nb <= 2 + nbEquipeDevant + nbEquipeDerriere && position_mon_equipe - nb >= -2 + nbEquipeDevant + nbEquipeDerriere)
                        {
                            //on affiche les -2 et +2 de part et d'autre de l'équipe courante
                            int position = (Int32)reader["position_conf"];
                            string equipe_nom = Convert.ToString(reader["nom_court_equipe"]);
                            int equipe_id = (Int32)reader["id_equipe"];
                            int victoire = (Int32)reader["victoire"];
                            int defaite = (Int32)reader["defaite"];
                            int points = (Int32)reader["points"];
                            ClassementGauche lineQuick = new ClassementGauche(equipe_nom, position, victoire, defaite, points, equipe_id);
                            _Data.Add(lineQuick);
                        }
                        nb++;
                    }
                    reader.Dispose();
                    dataGrid2.ItemsSource = null;
                    dataGrid2.Items.Clear();//efface le datagrid principal
                    dataGrid2.ItemsSource = _Data;
                    dataGrid2.UpdateLayout();
                }
                else
                {
                    // Any other league uses one championship table, DYN_classement. It is keyed by
                    // the championship looked up from the team rather than by LigueJoueur, and
                    // shown in dataGrid1.
                    int championnatIdLeJoueur = BPM2014.SVC.Equipes.Equipes_SVC.RechercherChampionnatIdFromEquipe(Memoire.Partie.Partie_Memoire.Equipe_id, false);
                    IDbCommand sqlCommand = CreerCommande("SELECT position FROM DYN_classement WHERE id_champ=@p0 AND id_equipe=@p1", conne, championnatIdLeJoueur, Memoire.Partie.Partie_Memoire.Equipe_id);
                    int position_mon_equipe = Convert.ToInt32(sqlCommand.ExecuteScalar());
                    sqlCommand = CreerCommande("SELECT COUNT(*) FROM DYN_classement WHERE id_champ=@p0 AND  position>@p1", conne, championnatIdLeJoueur, position_mon_equipe);//Pour avoir le nb d'équipes derriere moi
                    int nb_equipes_derriere_nous = Convert.ToInt32(sqlCommand.ExecuteScalar());
                    int nbEquipeDerriere = 0;
                    int nbEquipeDevant = 0;

                    switch (nb_equipes_derriere_nous)
                    {
                        case 0: nbEquipeDevant = 2; break;
                        case 1: nbEquipeDevant = 1; break;
                        default: nbEquipeDevant = 0; break;
                    }

                    sqlCommand = CreerCommande("SELECT COUNT(*) FROM DYN_classement WHERE id_champ=@p0 AND position<@p1", conne, championnatIdLeJoueur, position_mon_equipe);
                    int nb_equipes_devant_nous = Convert.ToInt32(sqlCommand.ExecuteScalar());

                    switch (nb_equipes_devant_nous)
                    {
                        case 0: nbEquipeDerriere = -2; break;
                        case 1: nbEquipeDerriere = -1; break;
                        default: nbEquipeDerriere = 0; break;
                    }

                    sqlCommand = CreerCommande("SELECT position, victoire, defaite, points, nom_court_equipe, DYN_equipe.id_equipe FROM DYN_classement,DYN_equipe WHERE id_champ=@p0 AND DYN_equipe.id_equipe=DYN_classement.id_equipe ORDER BY position ASC", conne, championnatIdLeJoueur);

                    IDataReader reader = sqlCommand.ExecuteReader();
                    int nb = 1;
                    while (reader.Read())
                    {
                        // Same five-row window, here measured against DYN_classement.position.
                        if (position_mon_equipe - nb <= 2 + nbEquipeDevant + nbEquipeDerriere && position_mon_equipe - nb >= -2 + nbEquipeDevant + nbEquipeDerriere)
                        {
                            //on affiche les -2 et +2 de part et d'autre de l'équipe courante
                            int position = (Int32)reader["position"];
                            string equipe_nom = Convert.ToString(reader["nom_court_equipe"]);
                            int victoire = (Int32)reader["victoire"];
                            int defaite = (Int32)reader["defaite"];
                            int equipe_id = (Int32)reader["id_equipe"];
                            int points = (Int32)reader["points"];
                            ClassementGauche lineQuick = new ClassementGauche(equipe_nom, position, victoire, defaite, points, equipe_id);
                            _Data.Add(lineQuick);
                        }
                        nb++;
                    }
                    reader.Dispose();
                    dataGrid1.ItemsSource = null;
                    dataGrid1.Items.Clear();//efface le datagrid principal
                    dataGrid1.ItemsSource = _Data;
                    dataGrid1.UpdateLayout();
                }
                // Reset only when every query and binding above has completed. An exception jumps
                // past it, so the flag keeps its previous value.
                frmSaisiesBoutons.Classement_a_change = 0;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller gets no signal that the
                // grid may be empty or partial.
                Transverse.Helper.Monitoring.Exception("Erreur MAJ Classement ", ex);
            }
            conne.Close();
        }
    }
    /// <summary>
    /// One standings row for grid binding. Wins and points are exposed as localized display
    /// strings, losses and position as numbers, and the foreground colour depends on whether the
    /// row is the player's team.
    /// </summary>
    public class ClassementGauche
    {
        private string _nomEquipe;
        private int _position;
        private int _victoires;
        private string _victoiresStr;
        private int _defaites;
        private int _points;
        private string _pointsStr;
        private int _id;
        private Brush _brush;

        public ClassementGauche(string anomEquipe, int pos, int vic, int def, int pts, int aid)
        {
            this._nomEquipe = anomEquipe;
            this._position = pos;
            this._victoires = vic;
            // Victoires and Points return these preformatted strings, while the raw _victoires and
            // _defaites are kept for Pourcentage.
            this._victoiresStr = vic + " " + MemoireLangue.Langue.GetStringFromResources("VICTOIRE_CLASSEMENT");
            this._defaites = def;
            this._points = pts;
            this._pointsStr = pts + " " + MemoireLangue.Langue.GetStringFromResources("PTS_CLASSEMENT");
            this._id = aid;
            // The highlight is decided once, at construction, from the current Equipe_id; rows
            // built earlier keep their colour if that id changes later.
            if (Memoire.Partie.Partie_Memoire.Equipe_id == aid)
            {
                BrushConverter bc = new BrushConverter();
                this._brush = bc.ConvertFromString("#FF746B") as Brush;
            }
            else
            {
                BrushConverter bc = new BrushConverter();
                this._brush = bc.ConvertFromString("#545454") as Brush;
            }
        }



        public string NomEquipe
        {
            get { return _nomEquipe; }
            set { _nomEquipe = value; }
        }


        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// Setting Victoires replaces only the display string; _victoires, and therefore
        /// Pourcentage, keeps the constructor value.
        /// </summary>
        public string Victoires
        {
            get { return _victoiresStr; }
            set { _victoiresStr = value; }
        }
        public int Defaites
        {
            get { return _defaites; }
            set { _defaites = value; }
        }
        public string Points
        {
            get { return _pointsStr; }
            set { _pointsStr = value; }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Brush CouleurForeground
        {
            get { return _brush; }
            set { _brush = value;}
        }
        /// <summary>
        /// Win percentage rounded to a whole number with Math.Round's default round-half-to-even. A
        /// 7-3 record gives 70, 2-1 gives 66.67 and then 67, and 1-7 gives 12.5 and then 12. With
        /// no games played it returns 0 instead of dividing by zero.
        /// </summary>
        public double Pourcentage
        {
            get {
                if ((_victoires + _defaites) != 0)
                {
                    return Math.Round( (100.0 * _victoires) / (_victoires + _defaites),0);
                }
                else
                {
                    return 0;
                }
            }
        }
        public string PourcentageStr
        {
            get
            {
                // The double is formatted with the current culture, so 67 becomes "67 %".
                return Pourcentage + " %";
            }
        }


    }
}

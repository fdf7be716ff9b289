using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Serialization;
using MemoireLangue;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using CONSTANTES.Systemes;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour new_systeme.xaml
    /// The plays editor. A play gives each of the five players (1 PG to 5 C) a sequence of
    /// actions, each ending at a point of the half court clicked on the canvas. Validating writes
    /// the play to tactiques\systemes\&lt;Nom&gt;.xml and its row in DYN_systemes.
    /// </summary>
    public partial class new_systeme : UserControl
    {
        private static readonly Brush[] COULEURS_JOUEURS = new Brush[] { Brushes.Transparent, Brushes.Red, Brushes.Blue, Brushes.Green, Brushes.Orange, Brushes.Purple };

        private Systeme _systeme;
        private List<WELVIVO.DYN_systemes> _systemesBdd = new List<WELVIVO.DYN_systemes>();

        public ObservableCollection<ListeSystemeActions> _Data { get; set; }

        public new_systeme()
        {
            InitializeComponent();
            textBlock_titre.Text = Langue.GetStringFromResources("NEWSYS_CREER_TITRE");
            label_nom.Text = Langue.GetStringFromResources("NEWSYS_NOM_SYSTEME");
            label_formation.Text = Langue.GetStringFromResources("NEWSYS_FORMATION");
            label_terrain.Text = Langue.GetStringFromResources("NEWSYS_CLICTERRAIN");
            ressource_design.InitialiserBouton(button_nouveau, Langue.GetStringFromResources("NEWSYS_CREER"));
            ressource_design.InitialiserBouton(button_valider, Langue.GetStringFromResources("NEWSYS_VALIDER"));

            // The match's two formations (FormationDepart 0 and 1), named as the tactics screen names them.
            foreach (string f in new string[] { "TACTIQUE_FORMATION_MODERNE", "TACTIQUE_FORMATION_1" + (MemoireService.getSexePartie() == 1 ? "_1" : "") })
                comboBox_formation.Items.Add(Langue.GetStringFromResources(f));
            foreach (string d in DefensesSysteme.Textes)
                comboBox_defense.Items.Add(Langue.GetStringFromResources(d));
            foreach (string p in new string[] { "ABREV_MENEUR", "ABREV_ARRIERE", "ABREV_AILIER", "ABREV_INTERIEUR", "ABREV_PIVOT" })
                comboBox_joueur.Items.Add(Langue.GetStringFromResources(p));
            // The actions offered, by index; each label is the element's own text.
            foreach (Fondamental f in ActionsSysteme.Nouvelles(null))
                comboBox_action.Items.Add(f.ToString());

            RemplirListeSystemes();
            Nouveau();
        }

        private void RemplirListeSystemes()
        {
            listBox_systemes.Items.Clear();
            try
            {
                _systemesBdd = new BPM2014_DAO.Systemes.Systemes_DAO().RechercherTousLesSystemes();
                foreach (WELVIVO.DYN_systemes s in _systemesBdd)
                    listBox_systemes.Items.Add(s.nom);
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour lister les systemes", ex);
            }
        }

        private void Nouveau()
        {
            _systeme = new Systeme();
            textBox_nom.Text = "";
            comboBox_formation.SelectedIndex = 0;
            comboBox_defense.SelectedIndex = 0;
            comboBox_joueur.SelectedIndex = 0;
            comboBox_action.SelectedIndex = 0;
            Dessiner();
        }

        private int JoueurChoisi
        {
            get { return comboBox_joueur.SelectedIndex + 1; }
        }

        /// <summary>
        /// Draws each player's path: a numbered point per action, linked in order.
        /// </summary>
        private void Dessiner()
        {
            canvas_terrain.Children.Clear();
            for (int j = 1; j <= 5; j++)
            {
                Point? precedent = null;
                foreach (ObjectifARealiser o in _systeme.ListeSequencesSysteme.ObjectifsJoueurs[j])
                {
                    Point p = new Point(o.PositionAAtteindre.X + 11, o.PositionAAtteindre.Y + 11);
                    if (precedent.HasValue)
                        canvas_terrain.Children.Add(new Line() { X1 = precedent.Value.X, Y1 = precedent.Value.Y, X2 = p.X, Y2 = p.Y, Stroke = COULEURS_JOUEURS[j], StrokeThickness = 2 });
                    Ellipse e = new Ellipse() { Width = 12, Height = 12, Fill = COULEURS_JOUEURS[j] };
                    Canvas.SetLeft(e, p.X - 6);
                    Canvas.SetTop(e, p.Y - 6);
                    canvas_terrain.Children.Add(e);
                    precedent = p;
                }
            }
            RemplirActions();
        }

        private void RemplirActions()
        {
            _Data = new ObservableCollection<ListeSystemeActions>();
            if (JoueurChoisi >= 1)
            {
                List<ObjectifARealiser> objectifs = _systeme.ListeSequencesSysteme.ObjectifsJoueurs[JoueurChoisi];
                for (int i = 0; i < objectifs.Count; i++)
                    _Data.Add(new ListeSystemeActions(objectifs[i].ElementDESystemeAAccomplir, i, i == objectifs.Count - 1));
            }
            dataGrid_actions.ItemsSource = _Data;
        }

        private void canvas_terrain_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (JoueurChoisi < 1 || comboBox_action.SelectedIndex < 0) return;
            Point p = e.GetPosition(canvas_terrain);
            // Positions are the top-left corner of the player's image (22 units wide).
            Position position = new Position(p.X - 11, p.Y - 11);
            if (!Position.IsPositionSurLeTerrain(position)) return;
            _systeme.AjouterObjectifToJoueur(JoueurChoisi, ActionsSysteme.Objectif(comboBox_action.SelectedIndex, position));
            Dessiner();
        }

        // The "X" of the last action removes it.
        private void dataGrid_actions_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ListeSystemeActions l = dataGrid_actions.SelectedItem as ListeSystemeActions;
            if (l != null && l.Suppr == "X")
            {
                _systeme.SupprimerLastObjectif(JoueurChoisi);
                Dessiner();
            }
        }

        private void comboBox_joueur_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_systeme != null) RemplirActions();
        }

        private void button_nouveau_Click(object sender, RoutedEventArgs e)
        {
            listBox_systemes.SelectedIndex = -1;
            Nouveau();
        }

        /// <summary>
        /// A play needs a name and at least one action per player; it is saved as its XML file
        /// and as its DYN_systemes row (updated if the name exists).
        /// </summary>
        private void button_valider_Click(object sender, RoutedEventArgs e)
        {
            bool complet = textBox_nom.Text.Trim().Length > 0 && textBox_nom.Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
            for (int j = 1; j <= 5; j++)
                complet = complet && _systeme.ListeSequencesSysteme.ObjectifsJoueurs[j].Count > 0;
            if (!complet)
            {
                frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("POPUP_CHAMP_VIDE"), Langue.GetStringFromResources("POPUP_ERREUR"));
                return;
            }
            try
            {
                _systeme.Nom = textBox_nom.Text.Trim();
                _systeme.FormationDepart = comboBox_formation.SelectedIndex;
                _systeme.TypeDeDefense = DefensesSysteme.Defenses[comboBox_defense.SelectedIndex];
                // DYN_systemes.id is given by the caller: a play keeps its row's id (found by name,
                // as the DAO matches it), a new one takes the next free id.
                WELVIVO.DYN_systemes existant = _systemesBdd.Find(x => x.nom == _systeme.Nom);
                int idMax = 0;
                foreach (WELVIVO.DYN_systemes x in _systemesBdd)
                    idMax = Math.Max(idMax, x.id);
                _systeme.IdSysteme = (existant != null) ? existant.id : idMax + 1;
                _systeme.SaveToXML();
                new BPM2014_DAO.Systemes.Systemes_DAO().PersisterUnSysteme(_systeme);
                RemplirListeSystemes();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour enregistrer le systeme", ex);
            }
        }

        // Opening a saved play reads its XML file back.
        private void listBox_systemes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listBox_systemes.SelectedIndex < 0) return;
            string nom = Convert.ToString(listBox_systemes.SelectedItem);
            try
            {
                string fichier = "tactiques\\systemes\\" + nom + ".xml";
                if (!File.Exists(fichier)) return;
                using (StreamReader r = new StreamReader(fichier))
                {
                    _systeme = (Systeme)new XmlSerializer(typeof(Systeme)).Deserialize(r);
                }
                textBox_nom.Text = _systeme.Nom;
                comboBox_formation.SelectedIndex = Math.Max(0, Math.Min(1, _systeme.FormationDepart));
                comboBox_defense.SelectedIndex = DefensesSysteme.Ligne(_systeme.TypeDeDefense);
                Dessiner();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour charger le systeme " + nom, ex);
            }
        }
    }

    /// <summary>
    /// Les actions de la liste de l'éditeur de systèmes, dans son ordre, et l'objectif qu'un clic sur
    /// le terrain donne au joueur choisi : un déplacement va au point cliqué, à vitesse normale, comme
    /// ceux des systèmes livrés (le match lit sa cible et sa vitesse, la durée du système en vient) ;
    /// une attente, avec ou sans le ballon, ou un écran dure 1 000 ms, pour que l'action dessinée après
    /// vienne avant le tir du système ; une attente plus longue se dessine en plusieurs.
    /// </summary>
    public static class ActionsSysteme
    {
        public static Fondamental[] Nouvelles(Position cible)
        {
            return new Fondamental[] { new DeplacementOffensifSansBallon { PositionAAtteindre = cible, VitesseDeDeplacement = Systemes_CONSTANTES.VITESSE_DEPLACEMENT_NORMALE },
                new DeplacementOffensifAvecBallon { PositionAAtteindre = cible, VitesseDeDeplacement = Systemes_CONSTANTES.VITESSE_DEPLACEMENT_NORMALE },
                new AttendreSansBallon { DureeAttenteEnMs = 1000 }, new AttendreAvecBallon { DureeAttenteEnMs = 1000 }, new FaireEcran { DureeAttenteEnMs = 1000 }, new Tir(), new Penetration() };
        }

        public static ObjectifARealiser Objectif(int action, Position position)
        {
            return new ObjectifARealiser { PositionAAtteindre = position, ElementDESystemeAAccomplir = Nouvelles(position)[action] };
        }
    }

    /// <summary>
    /// Les défenses de la liste de l'éditeur de systèmes, dans son ordre : la constante de défense
    /// (TypeDeDefense, celle que le match et les systèmes livrés lisent) de chaque ligne, et son
    /// texte, ceux des menus de systèmes du match.
    /// </summary>
    public static class DefensesSysteme
    {
        public static readonly int[] Defenses = { Defenses_CONSTANTES.DEFENSE_INDIV_DEMI_TERRAIN, Defenses_CONSTANTES.DEFENSE_INDIV_TOUT_TERRAIN,
            Defenses_CONSTANTES.DEFENSE_ZONE_2_3, Defenses_CONSTANTES.DEFENSE_ZONE_3_2, Defenses_CONSTANTES.DEFENSE_ZONE_1_3_1, Defenses_CONSTANTES.DEFENSE_ZONE_PRESS };
        public static readonly string[] Textes = { "NEWSYS_INDIV_DEMI", "NEWSYS_INDIV_TOUT", "NEWSYS_ZONE_23", "NEWSYS_ZONE_32", "NEWSYS_ZONE_131", "ZONE_PRESS" };

        /// <summary>
        /// La ligne de la liste d'une constante de défense (la première pour une défense inconnue).
        /// </summary>
        public static int Ligne(int defense)
        {
            return Math.Max(0, Array.IndexOf(Defenses, defense));
        }
    }
}

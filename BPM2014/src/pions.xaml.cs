/*
 * Draws a player token: a filled shape (pion) with the jersey number (maillot) on top, both held
 * in grid_pion. Every change to the number or to either color goes through AfficherCouleur, which
 * repaints the fill, the outline and the text together. A non-empty name adds one tooltip to both
 * the shape and the number.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for pions.xaml
    /// </summary>
    public partial class pions : UserControl
    {
        private string _numero_maillot;
        private Color couleur1;
        private Color couleur2;
        private int _home;
        private int tailleHauteur = 22;
        private string _nom;

        public int IdJoueur
        { get; set; }

        /// <summary>
        /// Token with a black fill, a white outline and the number "0". home -1 instead gives a
        /// 12-pixel dark orange token with the number hidden.
        /// </summary>
        public pions(int home)
        {
            InitializeComponent();
            _numero_maillot = "0";
            _home = home;
            _nom = "";
            couleur1 = Colors.Black;
            couleur2 = Colors.White;
            AfficherCouleur();

            tailleHauteur = 22;
            this.Width = 22;
            this.pion.Height = 22;
            this.pion.Width = 22;

            // This runs after AfficherCouleur, so the orange fill stays. A later Maillot, Couleur1
            // or Couleur2 set repaints the shape with couleur1, which is still black.
            if (home == -1)
            {
                this.maillot.Visibility = Visibility.Collapsed; 
                SetSize(12);
                this.pion.Fill = Utils.BrushFromColor(Colors.DarkOrange);
            }
        }

        /// <summary>
        /// Stores IdJoueur, sizes the token to 22 pixels, adds a tooltip when nom is non-empty,
        /// then paints. nom must not be null because its Length is read.
        /// </summary>
        public pions(int home, Color c1, Color c2, string num_maillot, string nom, int id_joueur)
        {
            InitializeComponent();

            IdJoueur = id_joueur;

            _numero_maillot = num_maillot;
            _home = home;
            _nom = nom;
            couleur1 = c1;
            couleur2 = c2;

            // Par défaut : moyenne
            SetSize(22);

            if (nom.Length > 0)
            {
                ToolTip tooltip = new ToolTip();
                tooltip.Content = nom;
                ToolTipService.SetToolTip(this.maillot, tooltip);
                ToolTipService.SetToolTip(this.pion, tooltip);
            }

            AfficherCouleur();
        }

        /// <summary>
        /// Valeur en pixel de la hauteur des pions
        /// </summary>
        public void SetSize(int size)
        {
            // Only the control's width and both sides of pion follow size. The control's height is
            // left to layout.
            tailleHauteur = size;
            this.Width = size;
            this.pion.Height = size;
            this.pion.Width = size;
        }

        private void AfficherCouleur()
        {
            pion.Fill = Utils.BrushFromColor(couleur1);
            pion.Stroke = Utils.BrushFromColor(couleur2);
            maillot.Foreground = Utils.BrushFromColor(couleur2);

            maillot.Text = _numero_maillot.ToString();
        }

        public System.Windows.Controls.Grid Pion
        {
            get { return grid_pion; }
        }

        public String Maillot
        {
            get { return _numero_maillot; }
            set
            {
                _numero_maillot = value;
                AfficherCouleur();
            }
        }

        public Color Couleur1
        {
            get { return couleur1; }
            set 
            {
                couleur1 = value;
                AfficherCouleur();
            }
        }
        public Color Couleur2
        {
            get { return couleur2; }
            set 
            {
                couleur2 = value;
                AfficherCouleur();
            }
        }

        public string Nom
        {
            get { return _nom; }
            set
            {
                _nom = value;
                // An empty name leaves any earlier tooltip in place, and a null value throws on
                // Length.
                if (_nom.Length > 0)
                {
                    ToolTip tooltip = new ToolTip();
                    tooltip.Content = _nom;
                    ToolTipService.SetToolTip(this.maillot, tooltip);
                    ToolTipService.SetToolTip(this.pion, tooltip);
                }
            }
        }
    }
}

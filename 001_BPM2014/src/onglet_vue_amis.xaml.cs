#region usings

using System.Windows;
using System.Windows.Controls;

#endregion


namespace BPM2014
{
    public partial class onglet_vue_amis : UserControl
    {

        Classes.Joueur _j;
        public onglet_vue_amis(Classes.Joueur j)
        {
            _j = j;
            InitializeComponent();

        }
        /// <summary>
        /// This does nothing; the player passed in is only stored.
        /// </summary>
        public void Update() { }

    }
}

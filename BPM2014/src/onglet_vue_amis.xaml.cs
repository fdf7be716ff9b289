#region usings

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Classes;

#endregion


namespace BPM2014
{
    public partial class onglet_vue_amis : UserControl
    {

        /// <summary>
        /// Code of the request for one player's data, as in onglet_vue_notifications.
        /// </summary>
        private const int CLIENT_DEMANDE_JOUEUR = 6;

        Classes.Joueur _j;
        public onglet_vue_amis(Classes.Joueur j)
        {
            _j = j;
            InitializeComponent();
            Update();
        }
        /// <summary>
        /// One link per friend of the player, each followed by a line break. Each friend's data is
        /// asked of the server, as onglet_vue_notifications does; the link opens the friend's profile.
        /// </summary>
        public void Update()
        {
            try
            {
                textblock_amis.Inlines.Clear();
                for (int ii = 0; ii < _j.Amis.Count; ii++)
                {
                    ClientServices.envoyerMessage(new SerialisationString(CLIENT_DEMANDE_JOUEUR, 0, _j.Amis[ii] + ""));
                    Serialisation s = ClientServices.recevoirMessage();
                    if (s is SerialisationJoueur)
                    {
                        Hyperlink hp = new Hyperlink();
                        hp.Inlines.Add(((SerialisationJoueur)s).j.Pseudo);
                        hp.Tag = ((SerialisationJoueur)s).j;
                        hp.Click += new RoutedEventHandler(hp_Click);
                        textblock_amis.Inlines.Add(hp);
                        textblock_amis.Inlines.Add(new LineBreak());
                    }
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour mettre à jour la liste d'amis,", ex);
            }
        }

        private void hp_Click(object sender, RoutedEventArgs e)
        {
            reseau.ajouterOnglet(new Onglet(new onglet_vue_joueur((Classes.Joueur)((Hyperlink)sender).Tag)));
        }

    }
}

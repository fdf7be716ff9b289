/*
 * Lists the connected players as clickable names, one per line, read from reseau.infosConnectes
 * while holding its mutex. Clicking a name opens that player's profile in a new tab.
 */
#region usings

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Classes;

#endregion


namespace BPM2014
{
    public partial class onglet_vue_enligne : UserControl
    {
        public onglet_vue_enligne()
        {
            InitializeComponent();
            Update();
        }
        public void Update()
        {
            Hyperlink hp;
            // The mutex is held while the list is walked and released in finally, so an exception
            // while building links does not leave it held.
            reseau.MutexInfosConnectes.WaitOne();
            try
            {
            textblock_en_ligne.Inlines.Clear();
            for (int ii = 0; ii < reseau.infosConnectes._connectes.Count; ii++)
            {
                hp = new Hyperlink();
                hp.Inlines.Add(reseau.infosConnectes._connectes[ii].Pseudo);
                hp.Tag = reseau.infosConnectes._connectes[ii];
                hp.Click += new RoutedEventHandler(hp_Click);
                textblock_en_ligne.Inlines.Add(hp);
                textblock_en_ligne.Inlines.Add(new LineBreak());
            }
            }
            finally
            {
                reseau.MutexInfosConnectes.ReleaseMutex();
            }
        }

        private void hp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Hyperlink h = (Hyperlink)sender;
                Classes.Joueur j = (Classes.Joueur)h.Tag;
                // A link with no player in Tag opens nothing; any exception from the casts is
                // swallowed.
                if (j != null)
                {
                    reseau.ajouterOnglet(new Onglet(new onglet_vue_joueur(j)));
                }
            } catch { }
        }
    }
}

/*
 * Shows a music player panel that plays the .mp3 and then .aac files found under sound\music in a
 * loop, with buttons for pause, play, previous and next. The constructor fills the playlist
 * through ChargerMusiques, picks a random starting index and then calls MusiqueSuivante, which
 * advances the index before it plays anything. Navigation methods change index_lecture and
 * player.Source, and playback is driven by assigning player.LoadedBehavior. Only the pair
 * MettreEnPauseAvantMatch and MettreEnLectureApresMatch uses SaveElement, so they are meant to be
 * called in that order around a match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour partie_musique.xaml
    /// </summary>
    public partial class partie_musique : UserControl
    {
        /// <summary>
        /// Lecteur de musique
        /// </summary>
        private MediaElement player;

        /// <summary>
        /// Playback state saved by MettreEnPauseAvantMatch and put back by
        /// MettreEnLectureApresMatch; until the first save it holds the enum's default value.
        /// </summary>
        private MediaState SaveElement;

        /// <summary>
        /// Liste des musiques trouvées pour le lecteur
        /// </summary>
        private List<string> musiques;
        /// <summary>
        /// index de lecture courante
        /// </summary>
        private int index_lecture;

        /// <summary>
        /// Constructeur du composant déssiné dans le design choisi
        /// </summary>
        public partie_musique()
        {
            InitializeComponent();
            musiques = new List<string>();
            titre_musique.Text = MemoireLangue.Langue.GetStringFromResources("ONGLET_MUSIQUE");
            //Remplir la playlist
            ChargerMusiques();
            //Initialiser avec une musique aléatoire
            Random r = new Random((int)DateTime.Now.Ticks);
            // MusiqueSuivante adds one before playing, so with 4 tracks and a draw of 3 the first
            // song played is index 0; with an empty list Next(0, 0) returns 0.
            index_lecture = r.Next(0, this.musiques.Count);

            player = new MediaElement();
            // Manual leaves playback under code control, so each later assignment of Play, Pause
            // or Stop decides what the player does.
            player.LoadedBehavior = MediaState.Manual;
            player.MediaEnded += new RoutedEventHandler(player_MediaEnded);
            //Démarrer la lecture du media
            MusiqueSuivante();
            // The MediaElement is created in code, so it has to be added to the visual tree here
            // to take part in the control.
            grid_musique.Children.Add(player);
        }


        /// <summary>
        /// The title always stays visible; only the icon depends on nb, hidden for 0 and shown for
        /// any other value.
        /// </summary>
        public void Update(int nb)
        {
            if (nb == 0)
            {
                titre_musique.Visibility = Visibility.Visible;
                icone_musique.Visibility = Visibility.Hidden;
            }
            else
            {
                titre_musique.Visibility = Visibility.Visible;
                icone_musique.Visibility = Visibility.Visible;
            }
        }


        /// <summary>
        /// Chargée toutes les musiques pour le brasseur
        /// </summary>
        private void ChargerMusiques()
        {
            try
            {
                // Both folders are created when absent, so GetFiles below finds an empty folder on
                // a first run instead of a missing one.
                if (!Directory.Exists("sound"))
                    Directory.CreateDirectory("sound");
                if (!Directory.Exists("sound\\music"))
                    Directory.CreateDirectory("sound\\music");
                String[] trouver;
                trouver = Directory.GetFiles("sound\\music\\", "*.mp3");
                foreach (String a in trouver)
                    this.musiques.Add(a);

                // The .aac files are appended after all the .mp3 files, so the playlist order is
                // grouped by extension.
                trouver = Directory.GetFiles("sound\\music\\", "*.aac");
                foreach (String a in trouver)
                    this.musiques.Add(a);
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
                // Any failure empties the playlist, so a partial list is never kept and the other
                // methods fall back on their empty-list paths.
                this.musiques = new List<string>();
            }
        }

        #region Commandes diverses
        /// <summary>
        /// Gérer la fin d'une chanson dans le player
        /// </summary>
        public void player_MediaEnded(object sender, RoutedEventArgs e)
        {
            MusiqueSuivante();
        }

        private void button_pause_Click(object sender, RoutedEventArgs e)
        {
            this.MettreEnPause();
        }

        private void button_lecture_Click(object sender, RoutedEventArgs e)
        {
            this.MettreEnLecture();
        }

        private void button_precedent_Click(object sender, RoutedEventArgs e)
        {
            this.MusiquePrecedente();
        }

        private void button_suivant_Click(object sender, RoutedEventArgs e)
        {
            this.MusiqueSuivante();
        }
        /// <summary>
        /// Affiche en overlay la chanson
        /// </summary>
        private void AfficherTitre()
        {
            // The index check guards the indexer below, and an empty list clears the overlay text.
            if (musiques.Count == 0 || index_lecture >= musiques.Count)
            {
                this.textBlock1.Text = "";
                return;
            }

            FileInfo f = new FileInfo(musiques[index_lecture]);
            // For a path like sound\music\song.mp3, splitting on backslashes gives "song.mp3" at
            // position 2, and splitting that on dots keeps "song".
            this.textBlock1.Text = musiques[index_lecture].Split('\\')[2].Split('.')[0];
        }

        /// <summary>
        /// permet de passer à la musique suivante si elle existe
        /// </summary>
        public void MusiqueSuivante()
        {
            if (musiques.Count() != 0)
            {
                // The player is stopped before its source changes; MettreEnLecture then restarts
                // it on the new file.
                this.player.LoadedBehavior = MediaState.Stop;
                // The modulo wraps the end of the list: with 3 tracks, index 2 becomes 0.
                index_lecture = (index_lecture + 1) % musiques.Count;
                if (File.Exists(musiques[index_lecture]))
                {
                    player.Source = Transverse.Helper.Utils.GetMusiqueSourceFromString(musiques[index_lecture]);
                    this.MettreEnLecture();
                    this.AfficherTitre();
                }
                else if (musiques.Any(m => File.Exists(m)))
                    this.MusiqueSuivante();
            }
            else
                this.AfficherTitre();
        }

        /// <summary>
        /// permet de passer à la musique précédante si elle existe
        /// </summary>
        public void MusiquePrecedente()
        {
            if (musiques.Count() != 0)
            {
                this.player.LoadedBehavior = MediaState.Stop;

                // In C# the remainder keeps the sign of the dividend, so from index 0 with 3
                // tracks this gives -1 and the next line turns it into 2.
                index_lecture = (index_lecture - 1) % musiques.Count;
                if (index_lecture < 0)
                    index_lecture = musiques.Count - 1;
                player.Source = Transverse.Helper.Utils.GetMusiqueSourceFromString(@"\" + musiques[index_lecture]);
                this.AfficherTitre();
                this.MettreEnLecture();
            }
        }

        public void MettreEnPause()
        {
            try
            {
                player.LoadedBehavior = MediaState.Pause;
            }
            catch
            {
            }
        }

        public void MettreEnPauseAvantMatch()
        {
            try
            {
                SaveElement = player.LoadedBehavior;
                player.LoadedBehavior = MediaState.Pause;
            }
            catch
            {
            }
        }

        public void MettreEnLectureApresMatch()
        {
            try
            {
                // If restoring the saved state throws, the player is left paused.
                player.LoadedBehavior = SaveElement;
            }
            catch
            {
                player.LoadedBehavior = MediaState.Pause;
            }
        }

        public void MettreEnLecture()
        {
            try
            {
                player.LoadedBehavior = MediaState.Play;
            }
            catch
            {
            }
        }
        #endregion
    }
}

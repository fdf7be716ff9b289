/*
 * Renders one asset card inside an Equipe_trade column. The card is a traded player, a traded
 * draft pick, or an empty slot showing an add button. The constructor loads the player or pick and
 * its receiving team from the TradeJoueur_NBA entry, then remplir shows exactly one of three
 * panels. The card is tinted with a color of the receiving team. Its buttons edit the shared
 * Trade_NBA and then ask the top-level envoyer_trade, reached through the parent column, to
 * rebuild everything, which also rebuilds this card.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using BPM2014.SVC.Joueurs;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats.NBA;
using BPM2014_METIER.Contrats;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Championnats;
using WELVIVO;

namespace BPM2014
{
    public partial class joueur_trade : UserControl
    {
        /// <summary>
        /// Same trade object as the parent column; removals edit its ListeJoueurs directly.
        /// </summary>
        private Trade_NBA _trade;

        private Joueur _mj;

        private DYN_draft_pick _draftpick;

        /// <summary>
        /// Entry this card represents; all ids 0 denotes the add-player slot.
        /// </summary>
        private TradeJoueur_NBA _tradeJoueur;

        private Equipe_trade _reference;

        /// <summary>
        /// Team receiving the asset; it sets the card's color and destination label and is only
        /// loaded when the entry has a player or a pick.
        /// </summary>
        private Equipe _meRecep;

        public joueur_trade( Trade_NBA trade,TradeJoueur_NBA tj, Equipe_trade refere)
        {         
            InitializeComponent();

            _tradeJoueur = tj;
            _trade = trade;
            _reference = refere;
            if (_tradeJoueur.Idj > 0)
            {
                _mj = Joueurs_SVC.RechercherJoueurParId(_tradeJoueur.Idj);
                _meRecep = Equipes_SVC.RechercherEquipeParId(_tradeJoueur.IdtRecep);
            }
            if (_tradeJoueur.IdDraft > 0)
            {
                _draftpick = Nba_SVC.rechercherDraftPickById(_tradeJoueur.IdDraft);
                _meRecep = Equipes_SVC.RechercherEquipeParId(_tradeJoueur.IdtRecep);
            }
            remplir();
        }

      
        /// <summary>
        /// Hides all three panels and then shows one. A player takes precedence over a pick, and an
        /// entry with neither shows the add button.
        /// </summary>
        private void remplir()
        {
            DraftPick.Visibility = Visibility.Hidden;
            AjouterJoueur.Visibility = Visibility.Hidden;
            InfoJoueur.Visibility = Visibility.Hidden;

            if (this._mj != null)
            {
                InfoJoueur.Visibility = Visibility.Visible;
                remplirInfosJoueur();
                // Picks a readable color. The home color is used unless the average of its RGB
                // channels exceeds 200, then the away color, then black. For example, home white
                // (255,255,255) averages 255, so an away color of (0,0,128), averaging about 43,
                // is used.
                System.Windows.Media.Color couleur = Transverse.Helper.Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(_meRecep.couleur_home));

                double liminosite = ((double)couleur.B + (double)couleur.G + (double)couleur.R) / 3;
                if (liminosite > 200) { couleur = Transverse.Helper.Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(_meRecep.couleur_away)); }
                liminosite = ((double)couleur.B + (double)couleur.G + (double)couleur.R) / 3;
                if (liminosite > 200) { couleur = Colors.Black; }

                this.Bordure.BorderBrush = Transverse.Helper.Utils.BrushFromColor(couleur);
                // Same color at alpha 30 out of 255 gives a faint tint behind the card.
                this.Bordure.Background = Transverse.Helper.Utils.BrushFromColor(System.Windows.Media.Color.FromArgb(30, couleur.R, couleur.G, couleur.B));
                this.EquipeDestination.Foreground = Transverse.Helper.Utils.BrushFromColor(couleur);
                this.EquipeDestination.Text = _meRecep.NomCourtEquipe;
            }
            else
            {
                if (_draftpick != null)
                {
                    DraftPick.Visibility = Visibility.Visible;
                    System.Windows.Media.Color couleur = Transverse.Helper.Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(_meRecep.couleur_home));

                    double liminosite = ((double)couleur.B + (double)couleur.G + (double)couleur.R) / 3;

                    if (liminosite > 200) { couleur = Transverse.Helper.Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(_meRecep.couleur_away)); }
                    liminosite = ((double)couleur.B + (double)couleur.G + (double)couleur.R) / 3;
                    if (liminosite > 200) { couleur = Colors.Black; }

                    this.Bordure.BorderBrush = Transverse.Helper.Utils.BrushFromColor(couleur);
                    this.Bordure.Background = Transverse.Helper.Utils.BrushFromColor(System.Windows.Media.Color.FromArgb(30, couleur.R, couleur.G, couleur.B));

                    this.EquipeDestinationPick.Foreground = Transverse.Helper.Utils.BrushFromColor(couleur);
                    this.EquipeDestinationPick.Text = _meRecep.NomCourtEquipe;

                    remplirInfosDraft();
                }
                else
                {
                    AjouterJoueur.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Fills the pick panel with year, round and original owner. A pick with no idt_initiale
        /// throws on .Value; this is caught and logged, and the remove button is then never shown.
        /// </summary>
        private void remplirInfosDraft()
        {
            try
            {
                textBlock2.Text =  MemoireLangue.Langue.GetStringFromResources("TRADE_PICK");

                label_info_pick.Text = "Année " + _draftpick.annee;
                label_info_pick.Inlines.Add(new LineBreak());
                label_info_pick.Inlines.Add("Tour " + _draftpick.tour);
                label_info_pick.Inlines.Add(new LineBreak());
                label_info_pick.Inlines.Add("(" + Equipes_SVC.RechercherNomCourtEquipe(_draftpick.idt_initiale.Value) + ")");
               
                ressource_design.InitialiserMoinsImage(moinsPick);
                moinsPick.Visibility = Visibility.Visible;

            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour remplir les infos d'un pick dans un trade,", ex);
            }
        }

        /// <summary>
        /// Fills the player panel from the player record and the current contract. Remaining years
        /// are counted from the game's current date. If anything throws (for example, no current
        /// contract), the rest of the panel and its remove button stay unset.
        /// </summary>
        private void remplirInfosJoueur()
        {
            try
            {
                photo.Source = Transverse.Helper.Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(_mj.EtatCivil.IdJoueur));
                this.textBlock1.Text = this._mj.EtatCivil.NomCourt;
                this.EtoilesJoueur.Source = Transverse.Helper.Utils.GetImageSourceFromString(_mj.getEtoilesSources());
              
                this.label_poste.Text = Joueurs_SVC.GetPosteTextuelString(_mj.Aptitudes, _mj.EtatCivil.Sexe);
                this.label_age.Text = _mj.EtatCivil.Age + " " + MemoireLangue.Langue.GetStringFromResources("GENERAL_ANS");

                ContratJoueur contratJ = Contrats_SVC.RechercherContratJoueurEnCours(_mj.EtatCivil.IdJoueur);
                this.label_salaire.Text = Joueurs_SVC.AfficherValeur(contratJ.SalaireAnnuel);
                this.label_annees.Text = contratJ.AnneeRestante(Memoire.Partie.Partie_Memoire.DateActuelle) + " " + MemoireLangue.Langue.GetStringFromResources("GENERAL_ANS");

                ressource_design.InitialiserMoinsImage(moins);
                moins.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            { Transverse.Helper.Monitoring.Exception("Probleme pour remplir les infos du joueur,", ex);}
        }

        /// <summary>
        /// Add button of the empty slot. Adding a player needs at least one partner team in slot 2
        /// or 3; otherwise an error pop-up asks for a team first. The request goes to envoyer_trade
        /// with the id of this column's team.
        /// </summary>
        private void ValeurPlus_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_trade.Idt2 > 0 || _trade.Idt3 > 0)
            {
                _reference._reference.ajouterJoueur(_reference._me.IdEquipe);
            }
            else
            {
                frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("TRADE_AJOUTER_EQUIPE"), MemoireLangue.Langue.GetStringFromResources("POPUP_ERREUR"));
            }
            
        }

        /// <summary>
        /// Removes every trade entry with this card's player id, then rebuilds all columns from the
        /// edited trade.
        /// </summary>
        private void moins_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                {
                    if (_trade.ListeJoueurs[i].Idj == _tradeJoueur.Idj)
                    {
                        _trade.ListeJoueurs.RemoveAt(i);
                    }
                }

                _reference._reference.remplir();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour supprimer un choix de l'ihm dans les trade, ",ex);
            }
        }

        /// <summary>
        /// Same as moins_MouseDown but matches on the draft pick id, since pick entries carry no
        /// player id.
        /// </summary>
        private void moinsPick_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                {
                    if (_trade.ListeJoueurs[i].IdDraft == _tradeJoueur.IdDraft)
                    {
                        _trade.ListeJoueurs.RemoveAt(i);
                    }
                }

                _reference._reference.remplir();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour supprimer un choix pick de l'ihm dans les trade, ",ex);
            }
        }

    }
}

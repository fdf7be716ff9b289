/*
 * Builds one team column of an NBA trade screen. The column shows either a picker for adding a
 * team or that team's side of the trade. The parent envoyer_trade creates it with a column index,
 * and remplir resolves which team belongs to that index. With no team, the column lists the NBA
 * teams not already in the trade; otherwise it shows the team's adjusted payroll and roster size
 * and one joueur_trade control per outgoing asset. After any change (team picked, team removed,
 * asset added or removed), the parent's remplir is called so every column is rebuilt from the
 * shared Trade_NBA.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Contrats;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Championnats.NBA;
using BPM2014_METIER.Contrats;
using BPM2014.Comparaisons;
using CONSTANTES.Championnats;

namespace BPM2014
{
    public partial class Equipe_trade : UserControl
    {
        /// <summary>
        /// Trade shared with the parent and the child joueur_trade controls; every edit goes
        /// through this object, so all columns see the same state.
        /// </summary>
        private Trade_NBA _trade;

        /// <summary>
        /// True when the column holds a team other than the player's own; only then can the minus
        /// button remove the team from the trade.
        /// </summary>
        private bool _suppr;

        /// <summary>
        /// Team shown in this column, or null while the column is still waiting for a team to be
        /// chosen.
        /// </summary>
        public Equipe _me = null;

        /// <summary>
        /// Owning screen; its remplir is called to redraw every column after a change, and
        /// joueur_trade reaches it through this field to add players.
        /// </summary>
        public envoyer_trade _reference; 

        /// <summary>
        /// Column position; 1 maps to Trade_NBA.Idt2 and 2 to Idt3, and any other value keeps the
        /// team passed to the constructor.
        /// </summary>
        private int _index;

        /// <summary>
        /// Teams offered in comboBox1, kept in the same order as listeEquipeComboString so that
        /// comboBox1.SelectedIndex indexes straight into this list.
        /// </summary>
        List<Equipe> listeEquipesCombo = new List<Equipe>();

        List<string> listeEquipeComboString = new List<string>();

        public Equipe_trade(Trade_NBA t, int idt, int index, envoyer_trade refer)
        {
            _index = index;
            _reference = refer;
            _trade = t;
     
            // First estimate of _suppr from idt; remplir recomputes it from the resolved team.
            _suppr = idt != Memoire.Partie.Partie_Memoire.Equipe_id && idt > 0;
            _me = null;
            if (idt > 0)
            {
                _me = Equipes_SVC.RechercherEquipeParId(idt);
            }
          
            InitializeComponent();

            ressource_design.InitialiserMoinsImage(moins);
            if (!_suppr)
            {
                moins.Visibility = Visibility.Hidden;
            }

            label_ms.Text = MemoireLangue.Langue.GetStringFromResources("REUNION_PREVISION_MS") + " :";

            // remplir needs the controls created by InitializeComponent, so it must run after it.
            remplir();
            }

        /// <summary>
        /// Rebuilds the column from _trade. It first resolves _me from the column index, then shows
        /// either the team picker or the team view. Any exception is logged rather than thrown, so
        /// a failed refresh leaves the column partly drawn.
        /// </summary>
        public void remplir()
        {
            try
            {
                if (_index == 1)
                {
                    int id1 = ((Trade_NBA)_trade).Idt2;
                    if (id1 > 0) { _me = Equipes_SVC.RechercherEquipeParId(id1); }
                    else { _me = null; }
                }
                else if (_index == 2)
                {
                    int id1 = ((Trade_NBA)_trade).Idt3;
                    if (id1 > 0) { _me = Equipes_SVC.RechercherEquipeParId(id1); }
                    else { _me = null; }
                }
 
                // The own team (and an empty column) can never be removed, so the minus button is
                // hidden for them.
                _suppr = _me != null && _me.IdEquipe != Memoire.Partie.Partie_Memoire.Equipe_id;
                if (!_suppr)
                {
                    moins.Visibility = Visibility.Hidden;
                }
                else { moins.Visibility = Visibility.Visible;  }

                // Cleared on both paths so no stale player cards remain after the team changes or
                // is removed.
                ConteneurJoueurs.Children.Clear();
                if (_me == null)
                {
                    ListeJoueurs.Visibility = System.Windows.Visibility.Hidden;
                    InfosEquipe.Visibility = System.Windows.Visibility.Hidden;
                    ChoixEquipe.Visibility = System.Windows.Visibility.Visible;

                    listeEquipeComboString = new List<string>();
                    listeEquipesCombo = new List<Equipe>();
                    List<Equipe> l = Equipes_SVC.RechercherEquipeParChampionnat(Championnats_CONSTANTES.ID_NBA);
                    // Ids already used by the trade's three slots; an empty slot is presumably 0
                    // and matches no real team id.
                    int[] tableauIdt = new int[]{((Trade_NBA)_trade).Idt1, ((Trade_NBA)_trade).Idt2, ((Trade_NBA)_trade).Idt3};
                    for (int i = 0; i < l.Count; i++)
                    {
                        bool ajout = true;
                        if (l[i].IdEquipe == tableauIdt[0] || l[i].IdEquipe == tableauIdt[1] || l[i].IdEquipe == tableauIdt[2])
                        {
                            ajout = false;
                        }
                        if (ajout)
                        {
                            listeEquipesCombo.Add(l[i]);
                        }
                    }

                    // Sorting after filtering keeps the string list built below in the same order,
                    // which valider_equipe_MouseDown relies on.
                    listeEquipesCombo.Sort(ComparaisonEquipes.TrierEquipesParNomCourtAsc);
                    for (int i = 0; i < listeEquipesCombo.Count; i++)
                    {
                        listeEquipeComboString.Add(listeEquipesCombo[i].NomCourtEquipe);
                    }
                    ressource_design.InitialiserComboBox(comboBox1, listeEquipeComboString.ToArray());
                }
                else
                {
                    
                    afficherMasseSalariale();

                    ListeJoueurs.Visibility = System.Windows.Visibility.Visible;
                    InfosEquipe.Visibility = System.Windows.Visibility.Visible;
                    ChoixEquipe.Visibility = System.Windows.Visibility.Hidden;


                    try
                    {
                        // A missing or unreadable logo only hides the image instead of aborting
                        // the whole refresh.
                        logo_equipe.Source = Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(_me.abrev_logo));
                    }
                    catch { logo_equipe.Visibility = Visibility.Hidden; }

                    nom_equipe.Text = ((Equipe)_me).NomCourtEquipe;

                    // Cards are stacked by top margin: the first sits at 2 and each next one 125
                    // lower, e.g. the third at 252.
                    int h = 2;
                    for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                    {
                        // Only assets this team sends are listed here; what it receives appears in
                        // the other teams' columns.
                        if (_trade.ListeJoueurs[i].IdtEmet == ((Equipe)_me).IdEquipe)
                        {
                            joueur_trade contact = new joueur_trade(_trade, _trade.ListeJoueurs[i], this);
                            contact.Margin = new Thickness(0, h, 0, 0);
                            contact.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                            contact.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                            // ActualWidth is 0 before the first layout pass, so the width is only
                            // forced once the container has been measured.
                            if (this.ConteneurJoueurs.ActualWidth > 0)
                                contact.Width = this.ConteneurJoueurs.ActualWidth-25;
                            ConteneurJoueurs.Children.Add(contact);
                            h += 125;
                        }
                        
                        
                    }

                    // A trailing empty entry (all ids 0) makes joueur_trade show its add-player
                    // button below the listed assets.
                    joueur_trade updateContact = new joueur_trade(_trade, new TradeJoueur_NBA(0,0,0,0,0), this);
                    updateContact.Margin = new Thickness(0, h, 0, 0);
                    updateContact.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    updateContact.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                    if (this.ConteneurJoueurs.ActualWidth > 0)
                        updateContact.Width = this.ConteneurJoueurs.ActualWidth-25;
                    ConteneurJoueurs.Children.Add(updateContact);
                }
            }
          catch (Exception ex)
          {
              Transverse.Helper.Monitoring.Exception("Probleme pour remplir equipe_trade,", ex);   
          }
        }

        /// <summary>
        /// Shows the team's remaining cap after the trade. It starts from MasseSalariale minus the
        /// current salary total times 12, adds back twelve times each outgoing player's current
        /// salary and subtracts it for each incoming one. The roster count moves the same way.
        /// Example: cap 100, salaries 8 → 4; sending a 2 player → 28; receiving a 3 player → -8,
        /// shown as "- 8" in red.
        /// </summary>
        private void afficherMasseSalariale()
        {
            if (_me != null)
            {
                long ms = _me.MasseSalariale - (Equipes_SVC.RechercherSalaireParEquipe(_me.IdEquipe, true) * (long)12);
               
                // Pre-trade value, kept to judge whether the trade worsens the cap position.
                long msB = ms;

                int nb = _me.Listej.Count;
                for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                {
                    if (_trade.ListeJoueurs[i].IdtEmet == _me.IdEquipe)
                    {
                        // Draft picks have Idj 0 and so affect neither payroll nor roster size.
                        if (_trade.ListeJoueurs[i].Idj > 0)
                        {
                            ms += Contrats_SVC.RechercherSalaireEnCoursJoueur(_trade.ListeJoueurs[i].Idj) * 12;
                            nb -= 1;
                        }
                    }
                }

                for (int i = 0; i < _trade.ListeJoueurs.Count; i++)
                {
                    if (_trade.ListeJoueurs[i].IdtRecep == _me.IdEquipe)
                    {
                        if (_trade.ListeJoueurs[i].Idj > 0)
                        {
                            ms -= Contrats_SVC.RechercherSalaireEnCoursJoueur(_trade.ListeJoueurs[i].Idj) * 12;
                            nb += 1;
                        }
                    }
                }

                string plus = "";

                if (ms < 0)
                {
                    plus = "- ";
                }

                valeur_ms.Text = plus + Joueurs_SVC.AfficherValeur(Math.Abs(ms)) + " " + Calculs.DeviseStrAbrev();

                // Red only when the result is negative and worse than before; a trade that lowers
                // an already negative value is still red, while one that improves it stays green.
                if (ms < 0 && ms < msB)
                {
                    valeur_ms.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);

                }
                else
                {
                    valeur_ms.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
                }

                label_nb_joueurs.Text = MemoireLangue.Langue.GetStringFromResources("TRADE_TAILLE_EFFECTIF").Replace("#x", nb.ToString());

                // Green marks a roster of 10 to 15 players after the trade; any other size is red.
                if (nb >= 10 && nb <= 15)
                {
                    label_nb_joueurs.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
                }
                else
                {
                    label_nb_joueurs.Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
                }

            }
        }

        /// <summary>
        /// Confirms the team picked in the combo box. A SelectedIndex of -1 makes the list lookup
        /// throw, which is caught and logged. The parent then redraws every column so the new team
        /// drops out of the other pickers.
        /// </summary>
        private void valider_equipe_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                _me = listeEquipesCombo[comboBox1.SelectedIndex];
                _trade.UpdateEquipeFromIndex(_index, _me);
                _reference.remplir();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour valider l'équipe,", ex);
            }
        }

        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
        /// <summary>
        /// Removes this column's team from the trade, but only when _suppr allows it, then redraws
        /// all columns.
        /// </summary>
        private void moins_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_suppr)
            {
                _trade.SupprimerEquipe(_index);
                _me = null;
                _reference.remplir();
            }
            
        }
    }
}

/*
 * Displays one year's draft picks for a championship as a grid of rows, each showing round, pick
 * position, player link, team link, the player's flag and the team logo. The constructor stores
 * the championship id, the year and the click handlers, gathers the XAML controls into parallel
 * arrays, writes localized column headers and the championship logo, then calls Remplir. Remplir
 * collapses every data row, fetches that year's picks through Nba_SVC and hands each one by index
 * to RemplirUneLigne, which reopens and fills the matching row. The two arrow handlers change
 * _year by one within bounds and rerun Remplir, so the displayed year is the only state that
 * changes after construction. Failures are logged through Monitoring rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using BPM2014.SVC.Championnats;
using Memoire.Partie;
using Transverse.Helper;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.PaysSVC;
using System.Windows.Media.Media3D;

using BPM2014.SVC;
using WELVIVO;


namespace BPM2014.Modules.championnat.NBA.draft
{
    /// <summary>
    /// Interaction logic for ResumeDraft_UC.xaml
    /// </summary>
    public partial class ResumeDraft_UC : UserControl
    {
        /// <summary>
        /// The two image arrays start at index 0 for the first data row and list 60 controls each,
        /// whereas the TextBlock arrays below keep a header cell at index 0, so data row i uses
        /// image index i but text index i + 1.
        /// </summary>
        private Image[] logo_equipe;
        private Image[] pays_joueurs;
        /// <summary>
        /// Each TextBlock array lists 61 controls: the header cell at index 0 followed by 60 data
        /// rows.
        /// </summary>
        private TextBlock[] nom_tour;
        private TextBlock[] nom_position;
        private TextBlock[] nom_Equipe;
        private TextBlock[] nom_Joueur;

        /// <summary>
        /// Handlers supplied by the caller; the player and team handlers are attached to the
        /// hyperlinks that RemplirUneLigne builds for each row.
        /// </summary>
        public System.Windows.RoutedEventHandler _clicEquipeRouted;
        public System.Windows.RoutedEventHandler _clicJoueurRouted;
        public System.Windows.Input.MouseButtonEventHandler _clicImageEquipe;

        #region CONSTRUCTEUR
        /// <summary>
        /// _idl is the championship id used for the logo and the draft query; _year is the
        /// displayed year, moved by the arrow handlers and read by Remplir.
        /// </summary>
        private int _idl,_year;

        /// <summary>
        /// Permet d'afficher le résumé de la draft pour un championnat donné.
        /// </summary>
        /// <param name="id_championnat">Id championnat</param>
        /// <param name="annee">Annee à afficher</param>
        /// <param name="HyperlinkJoueur">Event pour les joueurs</param>
        /// <param name="HyperlinkEquipe">Event pour les équipes</param>
        /// <param name="ClicImageEquipe">Event pour les équipes</param>
        public ResumeDraft_UC(int id_championnat,int annee, RoutedEventHandler HyperlinkJoueur,
            RoutedEventHandler HyperlinkEquipe, MouseButtonEventHandler ClicImageEquipe)
        {
            InitializeComponent();
            try
            {
                _idl = id_championnat;
                _year = annee;

                _clicEquipeRouted = HyperlinkEquipe;
                _clicJoueurRouted = HyperlinkJoueur;
                _clicImageEquipe = ClicImageEquipe;

                // Element order decides which grid row each control belongs to: entry k here must
                // sit in the same row as entry k of logo_equipe and entry k + 1 of the text
                // arrays. All arrays must be filled before Remplir runs at the end of the
                // constructor, because it indexes them.
                pays_joueurs = new Image[] { pays_joueur_13, pays_joueur_14, pays_joueur_15, pays_joueur_16, pays_joueur_17, pays_joueur_18, 
                pays_joueur_19,  pays_joueur_20,  pays_joueur_21,  pays_joueur_22,  pays_joueur_303,  pays_joueur_304,  pays_joueur_305,  pays_joueur_306, 
                 pays_joueur_307,  pays_joueur_308,  pays_joueur_309,  pays_joueur_400,  pays_joueur_401,  pays_joueur_402,  pays_joueur_403,  pays_joueur_404, 
                 pays_joueur_405,  pays_joueur_406,  pays_joueur_407,  pays_joueur_408,  pays_joueur_409,  pays_joueur_500,  pays_joueur_501,  pays_joueur_502,  
                 pays_joueur_503,  pays_joueur_504, pays_joueur_505,  pays_joueur_506,  pays_joueur_507,  pays_joueur_508,  pays_joueur_509,  pays_joueur_600, 
                 pays_joueur_601,  pays_joueur_602,  pays_joueur_603,  pays_joueur_604,  pays_joueur_605,  pays_joueur_606,  pays_joueur_607,  pays_joueur_608,
                pays_joueur_609,  pays_joueur_700,  pays_joueur_701,  pays_joueur_702, pays_joueur_703,  pays_joueur_704,  pays_joueur_705,  pays_joueur_706,
                  pays_joueur_707,  pays_joueur_708,  pays_joueur_709, pays_joueur_800,  pays_joueur_801,  pays_joueur_12};

                logo_equipe = new Image[] {image13, image14, image15, image16, image17, image18, image19, image20, image21, image22, image303, image304, 
                image305, image306, image307, image308, image309, image400, image401, image402, image403, image404, image405, image406, image407, image408, 
                image409, image500, image501, image502, image503, image504, image505, image506, image507, image508, image509, image600, image601, image602, 
                image603, image604, image605, image606, image607, image608, image609, image700, image701, image702, image703, image704, image705, image706, 
                image707, image708, image709, image800, image801, image12};

                nom_position = new TextBlock[] {textBlockPosition2,textBlockPosition3,textBlockPosition4,textBlockPosition5,textBlockPosition6,textBlockPosition7,
                textBlockPosition8,textBlockPosition9,textBlockPosition10,textBlockPosition11,textBlockPosition12,textBlockPosition36,textBlockPosition37,textBlockPosition38,
                textBlockPosition39,textBlockPosition40,textBlockPosition41,textBlockPosition42,textBlockPosition43,textBlockPosition44,textBlockPosition45,textBlockPosition46,
                textBlockPosition47,textBlockPosition48,textBlockPosition49,textBlockPosition50,textBlockPosition51,textBlockPosition52,textBlockPosition53,textBlockPosition54,
                textBlockPosition55,textBlockPosition56,textBlockPosition57,textBlockPosition58,textBlockPosition59,textBlockPosition60,textBlockPosition61,textBlockPosition62,
                textBlockPosition63,textBlockPosition64,textBlockPosition65,textBlockPosition66,textBlockPosition67,textBlockPosition68,textBlockPosition69,textBlockPosition70,
                textBlockPosition71,textBlockPosition72,textBlockPosition73,textBlockPosition74,textBlockPosition75,textBlockPosition76,textBlockPosition77,textBlockPosition78,
                textBlockPosition79,textBlockPosition80,textBlockPosition81,textBlockPosition82,textBlockPosition83,textBlockPosition84,textBlockPosition85};

                nom_tour = new TextBlock[] {textBlockTour2,textBlockTour3,textBlockTour4,textBlockTour5,textBlockTour6,textBlockTour7,textBlockTour8,textBlockTour9,
                textBlockTour10,textBlockTour11,textBlockTour12,textBlockTour36,textBlockTour37,textBlockTour38,textBlockTour39,textBlockTour40,textBlockTour41,textBlockTour42,
                textBlockTour43,textBlockTour44,textBlockTour45,textBlockTour46,textBlockTour47,textBlockTour48,textBlockTour49,textBlockTour50,textBlockTour51,textBlockTour52,
                textBlockTour53,textBlockTour54,textBlockTour55,textBlockTour56,textBlockTour57,textBlockTour58,textBlockTour59,textBlockTour60,textBlockTour61,textBlockTour62,
                textBlockTour63,textBlockTour64,textBlockTour65,textBlockTour66,textBlockTour67,textBlockTour68,textBlockTour69,textBlockTour70,textBlockTour71,textBlockTour72,
                textBlockTour73,textBlockTour74,textBlockTour75,textBlockTour76,textBlockTour77,textBlockTour78,textBlockTour79,textBlockTour80,textBlockTour81,textBlockTour82,
                textBlockTour83,textBlockTour84,textBlockTour85};

                nom_Equipe = new TextBlock[] {textBlockNomEquipe13,textBlockNomEquipe14,textBlockNomEquipe15,textBlockNomEquipe16,textBlockNomEquipe17,textBlockNomEquipe18,
                textBlockNomEquipe19,textBlockNomEquipe20,textBlockNomEquipe21,textBlockNomEquipe22,textBlockNomEquipe23,textBlockNomEquipe306,textBlockNomEquipe307,textBlockNomEquipe308,
                textBlockNomEquipe309,textBlockNomEquipe400,textBlockNomEquipe401,textBlockNomEquipe402,textBlockNomEquipe403,textBlockNomEquipe404,textBlockNomEquipe405,textBlockNomEquipe406,
                textBlockNomEquipe407,textBlockNomEquipe408,textBlockNomEquipe409,textBlockNomEquipe500,textBlockNomEquipe501,textBlockNomEquipe502,textBlockNomEquipe503,textBlockNomEquipe504,
                textBlockNomEquipe505,textBlockNomEquipe506,textBlockNomEquipe507,textBlockNomEquipe508,textBlockNomEquipe509,textBlockNomEquipe600,textBlockNomEquipe601,textBlockNomEquipe602,
                textBlockNomEquipe603,textBlockNomEquipe604,textBlockNomEquipe605,textBlockNomEquipe606,textBlockNomEquipe607,textBlockNomEquipe608,textBlockNomEquipe609,textBlockNomEquipe700,
                textBlockNomEquipe701,textBlockNomEquipe702,textBlockNomEquipe703,textBlockNomEquipe704,textBlockNomEquipe705,textBlockNomEquipe706,textBlockNomEquipe707,textBlockNomEquipe708,
                textBlockNomEquipe709,textBlockNomEquipe800,textBlockNomEquipe801,textBlockNomEquipe802,textBlockNomEquipe803,textBlockNomEquipe804,textBlockNomEquipe805};

                nom_Joueur = new TextBlock[]{textBlockNomJoueur24,textBlockNomJoueur25,textBlockNomJoueur26,textBlockNomJoueur27,textBlockNomJoueur28,textBlockNomJoueur29,textBlockNomJoueur30,
                textBlockNomJoueur31,textBlockNomJoueur32,textBlockNomJoueur33,textBlockNomJoueur34,textBlockNomJoueur3006,textBlockNomJoueur3007,textBlockNomJoueur3008,textBlockNomJoueur3009,
                textBlockNomJoueur4000,textBlockNomJoueur4001,textBlockNomJoueur4002,textBlockNomJoueur4003,textBlockNomJoueur4004,textBlockNomJoueur4005,textBlockNomJoueur4006,textBlockNomJoueur4007,
                textBlockNomJoueur4008,textBlockNomJoueur4009,textBlockNomJoueur5000,textBlockNomJoueur5001,textBlockNomJoueur5002,textBlockNomJoueur5003,textBlockNomJoueur5004,textBlockNomJoueur5005,
                textBlockNomJoueur5006,textBlockNomJoueur5007,textBlockNomJoueur5008,textBlockNomJoueur5009,textBlockNomJoueur6000,textBlockNomJoueur6001,textBlockNomJoueur6002,textBlockNomJoueur6003,
                textBlockNomJoueur6004,textBlockNomJoueur6005,textBlockNomJoueur6006,textBlockNomJoueur6007,textBlockNomJoueur6008,textBlockNomJoueur6009,textBlockNomJoueur7000,textBlockNomJoueur7001,
                textBlockNomJoueur7002,textBlockNomJoueur7003,textBlockNomJoueur7004,textBlockNomJoueur7005,textBlockNomJoueur7006,textBlockNomJoueur7007,textBlockNomJoueur7008,textBlockNomJoueur7009,
                textBlockNomJoueur8000,textBlockNomJoueur8001,textBlockNomJoueur8002,textBlockNomJoueur8003,textBlockNomJoueur8004,textBlockNomJoueur8005};
                // Index 0 of each text array is the header row, so it receives a localized column
                // label instead of pick data.
                nom_Joueur[0].Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_NOM_JOUEUR");
                nom_Equipe[0].Text = MemoireLangue.Langue.GetStringFromResources("RECHERCHER_CLUB_NOM_EQUIPE");
                nom_position[0].Text = MemoireLangue.Langue.GetStringFromResources("TRADE_DRAFT_POSITION_TOOL");
                nom_tour[0].Text = MemoireLangue.Langue.GetStringFromResources("TRADE_DRAFT_TOUR");
                this.textBlock35.Text = MemoireLangue.Langue.GetStringFromResources("TITRE_MESSAGE_99_0");
                // A failure while loading the championship logo only hides that image; the inner
                // catch keeps it from skipping the call to Remplir below.
                try
                {
                    this.image_logo.Source = Utils.GetImageSourceFromString(Championnats_SVC.GetLienLogo(this._idl));
                }
                catch
                {
                    this.image_logo.Visibility = Visibility.Hidden;
                }

                Remplir();
            }
            catch (Exception ex)
            {
                // Any other failure during setup is logged and swallowed, so the control is still
                // created, possibly with no rows filled.
                Monitoring.Exception(ex, "ResumeDraft_UC > Constructeur");

            }
        }
        #endregion CONSTRUCTEUR

        #region METHODES PRIVES

        /// <summary>
        /// Cette méthode sert à remplir tous les choix de draft pour une année donnée
        /// </summary>
        private void Remplir()
        {
            try
            {
                this.journe.Text = _year.ToString();
                // Collapsing every data row first removes the previous year's picks from view,
                // since RemplirUneLigne only reopens rows for the picks it fills; their old text
                // stays in the collapsed rows but is not visible.
                CacherToutesLesLignes();
                List<WELVIVO.DYN_draft_pick> list_DYN_draft_pick = Nba_SVC.RechercherDraftPicks(_idl, _year);

                // List index j maps to grid row j + 1. An empty list leaves only the header row
                // visible.
                for (int j = 0; j < list_DYN_draft_pick.Count; j++)
                {
                    RemplirUneLigne(j, list_DYN_draft_pick[j]);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, "ResumeDraft_UC > remplir()");
            }
        }

        /// <summary>
        /// Permet de remplir une ligne (correspondant à un choix de draft)
        /// </summary>
        /// <param name="i">indice de la ligne</param>
        /// <param name="ddp">choix de draft à afficher</param>
        private void RemplirUneLigne(int i, DYN_draft_pick ddp)
        {

            try
            {
                #region Grilles Tours - Position 

                // Only picks with a chosen player id above zero are shown; when joueur_choisi has
                // no value the lifted comparison with zero is already false. Any other pick keeps
                // its row at height zero, so a gap in the list produces no visible empty line.
                if (ddp.joueur_choisi > 0 && ddp.joueur_choisi != null)
                {
                    // Row 0 is the header, so pick i reopens row i + 1 at 36 units. The text
                    // arrays have 61 slots, so a pick at i = 60 or beyond runs past them; that
                    // exception falls into the catch below and is logged instead of being shown.
                    liste_matchs_sr.RowDefinitions[i + 1].Height = new GridLength(36);

                    // tour and position are read through Value, so a pick without one of them
                    // throws here and the rest of the row is left unfilled.
                    this.nom_tour[i + 1].Text = ddp.tour.Value.ToString();
                    this.nom_position[i + 1].Text = ddp.position.Value.ToString();
                    #endregion Grilles Tours - Position 


                    // Clearing the inlines before adding keeps links from an earlier year from
                    // piling up when the same row is filled again.
                    this.nom_Joueur[i + 1].Inlines.Clear();
                    // The hyperlink text is the player's full name from Joueurs_SVC, and the
                    // player id travels with _clicJoueurRouted so the handler can tell which
                    // player was clicked.
                    this.nom_Joueur[i + 1].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new String[] {
                        Joueurs_SVC.RechercherNomCompletJoueur(ddp.joueur_choisi.Value,false) },
                        new RoutedEventHandler[] { this._clicJoueurRouted }, new int[] { ddp.joueur_choisi.Value }));


                    // Same pattern for the team: its short name from Equipes_SVC, its idt as the
                    // carried id and _clicEquipeRouted as the handler.
                    this.nom_Equipe[i + 1].Inlines.Clear();
                    this.nom_Equipe[i + 1].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new String[] {
                        Equipes_SVC.RechercherNomCourtEquipe(ddp.idt.Value,false) }, new RoutedEventHandler[] { this._clicEquipeRouted }, new int[] { ddp.idt.Value }));

                    // The flag comes from the nationality in the player's civil status record,
                    // resolved to an image link by Pays_SVC; image arrays have no header slot, so
                    // index i is used here.
                    this.pays_joueurs[i].Source = Utils.GetImageSourceFromString(
                        Pays_SVC.GetDrapeauLink(Joueurs_SVC.RechercherJoueurEtatCivil(ddp.joueur_choisi.Value, false).Nationalite));
                    // A logo that cannot be loaded hides just that image and lets the row finish,
                    // instead of jumping to the outer catch.
                    try
                    {
                        this.logo_equipe[i].Source = Utils.GetImageSourceFromString(
                            Equipes_SVC.RechercherAbrevLogoEquipe(ddp.idt.Value, false));
                    }
                    catch
                    {
                        this.logo_equipe[i].Visibility = Visibility.Hidden;
                    }

                    // The team id is stored on the logo image's Tag, so code reading that image
                    // can recover which team it shows.
                    this.logo_equipe[i].Tag = ddp.idt.Value;
                }
            }
            catch (Exception ex)
            {
                // A failure in one row is logged and swallowed, so the loop in Remplir moves on to
                // the next pick; the failing row may stay open and only partly filled.
                Monitoring.Exception(ex, "ResumeDraft_UC > RemplirUneLigne");
            }
        }

        /// <summary>
        /// Cache les lignes correspondant aux choix de draft
        /// </summary>
        private void CacherToutesLesLignes()
        {
            // Starting at 1 keeps the header row visible while every data row is collapsed to
            // height zero.
            for (int i = 1; i < liste_matchs_sr.RowDefinitions.Count; i++)
            {
                liste_matchs_sr.RowDefinitions[i].Height = new GridLength(0);
            }
        }
        #endregion METHODES PRIVES

        #region EVENTS
        /// <summary>
        /// Méthode permettant d'aller à l'année précédente
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            // The year cannot go below 2000: with 2001 displayed a click shows 2000, and with 2000
            // displayed the click does nothing.
            if (this._year > 2000)
            {
                try
                {
                    this._year--;
                    Remplir();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception(ex, "ResumeDraft_UC > ellipse_gauche_Click");
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'aller à l'année suivante
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            // The upper bound is the year of the current game date: if that date falls in 2015 and
            // 2014 is displayed, a click shows 2015, and further clicks do nothing.
            if (_year < Partie_Memoire.DateActuelle.Year)
            {
                try
                {
                    this._year++;
                    Remplir();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception(ex, "ResumeDraft_UC > ellipse_droite_MouseDown()");
                }
            }
        }

        /// <summary>
        /// Permet de mettre le focus sur le volet central pour éviter des bugs avec l'ascenseur
        /// </summary>
        private void ScrollViewer_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Focus();
        }
        #endregion EVENTS

    }
}

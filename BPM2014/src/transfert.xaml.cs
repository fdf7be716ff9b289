/*
 * Shows one player's profile and embeds the offer form that fits their situation: a contract form,
 * a youth contract form or a transfer form. The constructor loads the player once into _j and
 * fills the photo, injury icon, flags, club link, position, height and birth details. It then
 * chooses a branch from retirement, loan status, club, Statut, signed contracts, contract end date
 * and the team's rows in DYN_transfert, and records the branch in TypeContrat, which sets the
 * title. Each embedded form's checkBox1 Checked event is routed to checkBox1_CheckedChanged, which
 * ticks checkBox2. Exceptions in the offer section are logged and leave the page partly filled.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using Transverse.Helper;
using System.Data.SqlServerCe;
using System.Globalization;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.PaysSVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Contrats;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour transfert.xaml
    /// </summary>
    public partial class transfert : UserControl
    {
        /// <summary>
        /// Set to 0 for a player of the team in Memoire.Partie.Partie_Memoire.Equipe_id or a free
        /// agent, 1 when the current contract ends within three months, and 2 when a transfer is
        /// proposed; the youth branch and the one-signed-contract pro branch leave it at its
        /// default 0.
        /// </summary>
        public int TypeContrat;
        /// <summary>
        /// Only the form built by the constructor's chosen branch is assigned; the other two of
        /// these fields stay null.
        /// </summary>
        public Envoyer_contrat EnvoyerContrat;
        public Envoyer_contrat_espoir EnvoyerContratEspoir;
        public envoyer_transfert EnvoyerTransfert;
        /// <summary>
        /// Loaded in the constructor and read by VerifCompo and RemplirGraphique, so both must run
        /// after it is set.
        /// </summary>
        private BPM2014_METIER.Joueurs.Joueur _j;
        /// <summary>
        /// Kept so the club hyperlink can call it with the club's id when clicked.
        /// </summary>
        private RoutedEventHandler _clicequipeRouted;

        /// <summary>
        /// Replaced with a new collection on each RemplirGraphique call rather than cleared.
        /// </summary>
        public ObservableCollection<GraphiqueValeurs> _DataGraph
        {
            get;
            set;
        }

        /// <summary>
        /// Warns only when the player is not already on the current team, one of the championship's
        /// foreign or USA counts is at its limit, and neither of the player's nationalities matches
        /// the team's country; e.g. a limit of 2, nbEtrangers 2 and two foreign nationalities show
        /// the popup, and nothing blocks the signing here.
        /// </summary>
        public void VerifCompo()
        {
            String sexe = "";
            // The key suffix comes from the game-wide sex setting, unlike the constructor, which
            // uses the player's own Sexe.
            if (BPM2014.MemoireService.getSexePartie() == 1)
            {
                sexe = "_1";
            }

            BPM2014_METIER.Equipes.Equipe Equipe = Equipes_SVC.RechercherEquipeParId(Memoire.Partie.Partie_Memoire.Equipe_id, false);

            if (_j.EtatCivil.IdEquipe != Memoire.Partie.Partie_Memoire.Equipe_id)
            {
                if (Equipe.nbEtrangers >= Championnats_SVC.RechercherEtrangerMaxFromIdc(Equipe.ChampionnatId, 0) || Equipe.nbUSA >= Championnats_SVC.RechercherUSAMaxFromIdc(Equipe.ChampionnatId, 0))
                {
                    if (_j.EtatCivil.Nationalite != Equipe.pays_id && _j.EtatCivil.Nationalite_bis != Equipe.pays_id)
                    {
                        // Déjà plein !
                        frmSaisiesBoutons.Afficher_pop_up(1, MemoireLangue.Langue.GetStringFromResources("PROBLEME_QUOTA_RECRUTEMENT" + sexe), MemoireLangue.Langue.GetStringFromResources("POPUP_INFO"));
                    }
                }
            }
        }

        private void RemplirGraphique()
        {
            // Clearing ItemsSource first makes the chart rebind to the new collection instead of
            // keeping the old binding.
            colonnes.ItemsSource = null;
            _DataGraph = new ObservableCollection<GraphiqueValeurs>();
            // Each label is the first three characters of the resource plus a dot, so each
            // resource string needs at least three characters or Substring throws, which the
            // constructor's catch then logs.
            _DataGraph.Add(new GraphiqueValeurs(_j.Attributs.GetMoyenneAttaque(), MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_ATTAQUE").Substring(0, 3) + "."));
            _DataGraph.Add(new GraphiqueValeurs(_j.Attributs.GetMoyenneDefense(), MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_DEFENSE").Substring(0, 3) + "."));
            _DataGraph.Add(new GraphiqueValeurs(_j.Attributs.GetMoyenneMental(), MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_MENTAL").Substring(0, 3) + "."));
            _DataGraph.Add(new GraphiqueValeurs(_j.Attributs.GetMoyennePhysique(), MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_PHYSIQUE").Substring(0, 3) + "."));
            colonnes.ItemsSource = _DataGraph;
            colonnes.UpdateLayout();
        }

        public transfert(int IdJoueur, RoutedEventHandler clicequipeRouted)
        {
            _clicequipeRouted = clicequipeRouted;
            // Must run before any named element such as checkBox2 or photo is used below.
            InitializeComponent();

            // The player is fetched once here; every later check reads this snapshot.
            _j = Joueurs_SVC.RechercherJoueurParId(IdJoueur, false);

            checkBox2.IsChecked = false;
            label_contrat.Text = "";

            frmSaisiesBoutons.Joueuri = IdJoueur;

            photo.Source = Transverse.Helper.Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(IdJoueur));

            try
            {
                // If looking up the injury image throws, the icon is hidden instead of aborting
                // the page.
                pictureBox3.Source = Transverse.Helper.Utils.GetImageSourceFromString(Blessures_SVC.RechercherSourceImageBlesse(_j.Blesse));
            }
            catch
            {
                pictureBox3.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
            }

            pays1.Source = Transverse.Helper.Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_j.EtatCivil.Nationalite));
            // The second flag is shown only for a positive Nationalite_bis; zero or less hides it.
            if (_j.EtatCivil.Nationalite_bis > 0)
            {
                pays2.Source = Transverse.Helper.Utils.GetImageSourceFromString(Pays_SVC.GetDrapeauLink(_j.EtatCivil.Nationalite_bis));
            }
            else { pays2.Visibility = Visibility.Hidden; }
            

            // A retired player's form area is hidden, and the branch below shows the retirement
            // message in its place.
            if (_j.EtatCivil.Retraite == 1)
            {
                grid_contenu.Visibility = Visibility.Hidden;
            }

            // Le club
            label_equipe.Inlines.Clear();
            if (_j.EtatCivil.IdEquipe > 0)
            {
                // Only a player with a club gets a clickable club name that passes the club id to
                // the handler; otherwise a plain text label is shown.
                frmSaisiesBoutons.Equipei = _j.EtatCivil.IdEquipe;
                label_equipe.Inlines.Clear();
                label_equipe.Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdefg", new String[] { "abcdefg" }, new String[] { Equipes_SVC.RechercherNomCourtEquipe(_j.EtatCivil.IdEquipe, false) }, new RoutedEventHandler[] { _clicequipeRouted }, new Int32[] { _j.EtatCivil.IdEquipe }));
            }
            else
            {
                // Tag 0 marks the label as having no club.
                label_equipe.Tag = 0;
                if (_j.EtatCivil.Retraite == 1) {label_equipe.Text = MemoireLangue.Langue.GetStringFromResources("JOUEUR_DETAIL_RETRAITE");}
                else {label_equipe.Text = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_AGENT_LIBRE");}
            }

            label_poste.Text = Joueurs_SVC.GetPosteTextuelString(_j.Aptitudes, _j.EtatCivil.Sexe);
            label_taille.Text = Joueurs_SVC.GetTailleString(_j.EtatCivil.Taille);
            DateTime dateNaissance = _j.EtatCivil.DateNaissance;
            // The birth date uses a fixed dd/MM/yyyy pattern, while contract dates below use the
            // current culture's short date.
            label_naissance.Text = MemoireLangue.Langue.GetStringFromResources("DATE_NAISSANCE_NE") + " " + dateNaissance.ToString("dd/MM/yyyy");
            label_naissance.Text += " (" + _j.EtatCivil.Age + " " + MemoireLangue.Langue.GetStringFromResources("GENERAL_ANS") + ")";
            if (_j.EtatCivil.Lieu_naissance.Length > 0)
            {
                label_naissance.Text += " " + MemoireLangue.Langue.GetStringFromResources("DATE_NAISSANCE_A") + " " + _j.EtatCivil.Lieu_naissance;
            }

            // Sexe
            String sexe = "";
            // Here the suffix follows the player's own sex, so message keys end in "_1" when Sexe
            // is 1.
            if (_j.EtatCivil.Sexe == 1)
            {
                sexe = "_1";
            }

            // On check qu'il ne s'agit pas d'un joueur prêté
            try
            {
                // Retirement is checked before loan status; both cases only set an error text, so
                // no form is embedded, the title is not set and the chart and quota check are
                // skipped.
                if (_j.EtatCivil.Retraite == 1)
                {
                    textBlock_erreur.Text = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_RETRAITE" + sexe);
                }
                else if (Contrats_SVC.IsJoueurPrete(_j.EtatCivil.IdEquipe, _j.EtatCivil.IdJoueur))
                {
                    textBlock_erreur.Text = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_ERREUR_PRET" + sexe);
                }
                else
                {
                    // One connection serves both the removal of duplicate contracts and the
                    // DYN_transfert queries, and it is closed when the using block ends.
                    using (SqlCeConnection connection = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString))
                    {
                    connection.Open();

                    // Own team or no club (IdEquipe 0): a plain contract offer, with no end-date
                    // or transfer checks.
                    if (_j.EtatCivil.IdEquipe == Memoire.Partie.Partie_Memoire.Equipe_id || _j.EtatCivil.IdEquipe == 0)
                    {
                        TypeContrat = 0;
                        label_contrat.Text = "";
                        // on supprime les contrats multiples
                        if (Contrats_SVC.rechercherContratsSignesJoueur(IdJoueur).Count > 1)
                        {
                            // With several signed contracts, they are removed and the list is
                            // queried again, so the next check may find zero and show the contract
                            // form.
                            Contrats_SVC.supprimerContratsSignesJoueur(IdJoueur, connection);
                        }
                        List<BPM2014_METIER.Contrats.ContratJoueur> joueurs = Contrats_SVC.rechercherContratsSignesJoueur(IdJoueur);
                        // Exactly one signed contract produces a message naming its team and start
                        // date and embeds no form.
                        if (joueurs.Count == 1)
                        {
                            String tt = String.Empty;
                            for (int i = 0; i < joueurs.Count; i++)
                            {
                                // Built from the stored parts, so an invalid day or month makes
                                // the constructor throw and the catch log it.
                                DateTime dateDebut = new DateTime(joueurs[i].debut_annee, joueurs[i].debut_mois, joueurs[i].debut_jour);
                                tt += MemoireLangue.Langue.GetStringFromResources("ERREUR_CONTRAT_SIGNE_1" + sexe) + " " + Equipes_SVC.RechercherNomCourtEquipe(joueurs[i].id_equipe, false) + " " + MemoireLangue.Langue.GetStringFromResources("ERREUR_CONTRAT_SIGNE_2") + " " + dateDebut.ToString("d", CultureInfo.CurrentCulture);
                            }
                            textBlock_erreur.Text = tt;
                        }
                        else
                        {
                            EnvoyerContrat = new Envoyer_contrat(IdJoueur, 2);
                            grid_contenu.Children.Clear();
                            EnvoyerContrat.checkBox1.Checked += checkBox1_CheckedChanged;
                            grid_contenu.Children.Add(EnvoyerContrat);
                        }
                    }
                    else
                    {
                        // Espoir
                        if (_j.Statut == 1)
                        {
                            // A player with Statut 1 gets the youth contract form straight away,
                            // without the end-date or signed-contract checks.
                            EnvoyerContratEspoir = new Envoyer_contrat_espoir(IdJoueur);
                            EnvoyerContratEspoir.checkBox1.Checked += checkBox1_CheckedChanged;
                            grid_contenu.Children.Clear();
                            grid_contenu.Children.Add(EnvoyerContratEspoir);
                        }
                        // Pro
                        else
                        {
                            // Recherche la date de fin de contrat en cours                        
                            DateTime dateFin = Contrats_SVC.RechercherContratJoueurEnCours(_j.EtatCivil.IdJoueur).GetDateFinContrat();
                            // Holds the current game date plus three months; e.g. with a current
                            // date of 15 January, the limit is 15 April.
                            DateTime DateMoins3mois = Memoire.Partie.Partie_Memoire.DateActuelle.AddMonths(3);

                            // on supprime les contrats multiples
                            if (Contrats_SVC.rechercherContratsSignesJoueur(IdJoueur).Count > 1)
                            {
                                Contrats_SVC.supprimerContratsSignesJoueur(IdJoueur, connection);
                            }
                            List<BPM2014_METIER.Contrats.ContratJoueur> joueurs = Contrats_SVC.rechercherContratsSignesJoueur(IdJoueur);
                            if (joueurs.Count == 1)
                            {
                                // The headline message comes first, and each signed contract adds
                                // a line naming its team and start date.
                                textBlock_erreur.Text = MemoireLangue.Langue.GetStringFromResources("ERREUR_CONTRAT_SIGNE" + sexe);
                                for (int i = 0; i < joueurs.Count; i++)
                                {
                                    DateTime dateDebut = new DateTime(joueurs[i].debut_annee, joueurs[i].debut_mois, joueurs[i].debut_jour);
                                    BPM2014_METIER.Equipes.Equipe eq = Equipes_SVC.RechercherEquipeParId(joueurs[i].id_equipe, false);
                                    textBlock_erreur.Text += MemoireLangue.Langue.GetStringFromResources("ERREUR_CONTRAT_SIGNE_1" + sexe) + " " + eq.NomCourtEquipe + " " + MemoireLangue.Langue.GetStringFromResources("ERREUR_CONTRAT_SIGNE_2") + " " + dateDebut.ToString("d", CultureInfo.CurrentCulture);
                                }
                            }
                            else if (dateFin.CompareTo(DateMoins3mois) <= 0)
                            {
                                // < 3 mois -> on propose un nouveau contrat
                                TypeContrat = 1;
                                label_contrat.Text = MemoireLangue.Langue.GetStringFromResources("CONTRAT_2") + " " + MemoireLangue.Langue.GetStringFromResources("C_LE") + " " + dateFin.ToString("d", CultureInfo.CurrentCulture);

                                EnvoyerContrat = new Envoyer_contrat(IdJoueur, 2);
                                EnvoyerContrat.checkBox1.Checked += checkBox1_CheckedChanged;
                                grid_contenu.Children.Clear();
                                grid_contenu.Children.Add(EnvoyerContrat);
                            }
                            else
                            {
                                // on propose un transfert
                                TypeContrat = 2;
                                label_contrat.Text = MemoireLangue.Langue.GetStringFromResources("CONTRAT_2") + " " + MemoireLangue.Langue.GetStringFromResources("C_LE") + " " + dateFin.ToString("d", CultureInfo.CurrentCulture);

                                // Counts this team's offers for the player whose accepte is not 4.
                                SqlCeCommand sqlce = new SqlCeCommand("SELECT COUNT(*) FROM DYN_transfert WHERE idj=@idj AND accepte!=4 AND idt_emet=@idt", connection);
                                sqlce.Parameters.AddWithValue("@idj", IdJoueur);
                                sqlce.Parameters.AddWithValue("@idt", Memoire.Partie.Partie_Memoire.Equipe_id);
                                int Transactions = 0;
                                if (Convert.ToInt32(sqlce.ExecuteScalar()) > 0)
                                {
                                    // ExecuteScalar returns the first row, so with id DESC this
                                    // reads accepte from the newest matching offer.
                                    SqlCeCommand sqlce_05 = new SqlCeCommand("SELECT accepte FROM DYN_transfert WHERE idj=@idj AND accepte!=4 AND idt_emet=@idt ORDER BY id DESC", connection);
                                    sqlce_05.Parameters.AddWithValue("@idj", IdJoueur);
                                    sqlce_05.Parameters.AddWithValue("@idt", Memoire.Partie.Partie_Memoire.Equipe_id);
                                    Transactions = Convert.ToInt32(sqlce_05.ExecuteScalar());
                                    sqlce_05.Dispose();
                                }
                                sqlce.Dispose();

                                // Transactions is 0 when no matching offer exists or the newest
                                // one has accepte 0, and then a new transfer form is shown; any
                                // other value shows the contract form built with 3.
                                if (Transactions == 0 || Transactions == 4)
                                {
                                    // pas de transfert a ce moment la
                                    EnvoyerTransfert = new envoyer_transfert(IdJoueur, checkBox1_CheckedChanged);
                                    EnvoyerTransfert.checkBox1.Checked += checkBox1_CheckedChanged;
                                    grid_contenu.Children.Clear();
                                    grid_contenu.Children.Add(EnvoyerTransfert);
                                }
                                else
                                {
                                    EnvoyerContrat = new Envoyer_contrat(IdJoueur, 3);
                                    EnvoyerContrat.checkBox1.Checked += checkBox1_CheckedChanged;
                                    grid_contenu.Children.Clear();
                                    grid_contenu.Children.Add(EnvoyerContrat);
                                }                                
                            }
                        }
                    }

                    // Titre
                    String TypeTransfert = "";
                    // Values 0 and 1 title the page as a contract offer and 2 as a transfer offer.
                    if (TypeContrat == 0 || TypeContrat == 1)
                    {
                        TypeTransfert = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_OFFRE_CONTRAT");
                    }
                    else
                    {
                        TypeTransfert = MemoireLangue.Langue.GetStringFromResources("TRANSFERT_OFFRE_TRANSFERT");
                    }
                    textBlock1.Text = _j.EtatCivil.NomComplet + " : " + TypeTransfert;

                    // The chart and quota warning run only on this path, after an offer branch has
                    // finished without throwing.
                    RemplirGraphique();
                    VerifCompo();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging instead of rethrowing keeps the control on screen, with whatever was
                // filled before the failure.
                Monitoring.Exception("Probleme pour charger la page des transferts, ", ex);
            }
        }

        /// <summary>
        /// Only ticks checkBox2 and never unticks it; it is attached to the Checked event alone, so
        /// unchecking the form's box changes nothing here.
        /// </summary>
        public void checkBox1_CheckedChanged(object sender, RoutedEventArgs e)
        {
            checkBox2.IsChecked = true;
        }

    }
}

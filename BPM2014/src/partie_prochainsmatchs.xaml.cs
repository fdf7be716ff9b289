/*
 * Shows the next matches of the managed team in a side panel. Update switches between the home
 * view and the in-game view and stores the mode in NB. RemplirCalendrier reads NB and the team id
 * from game memory, asks the calendar service for the team's matches, keeps up to five dated from
 * the current game date onward, and binds them to dataGrid1 as CalendrierGauche rows. Each row
 * holds the opponent's short name, the date as day and month, a competition label and the
 * opponent's id.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using BPM2014_METIER.Calendrier;
using System.Data.SqlServerCe;

namespace BPM2014
{
    public partial class partie_prochainsmatchs : UserControl
    {
        /// <summary>
        /// Mode stored by Update and read by RemplirCalendrier; 0 is the home view.
        /// </summary>
        public int NB;
        public ObservableCollection<CalendrierGauche> _Data { get; set; }

        public partie_prochainsmatchs(): base()
        {
            InitializeComponent();
            titre_prochainsmatchs.Text = MemoireLangue.Langue.GetStringFromResources("ONGLET_PROCHAIN");            
        }

        public void Update(int nb)
        {
            NB = nb;
            if (nb == 0)
            {
                titre_prochainsmatchs.Visibility = Visibility.Hidden;
                Accueil.Visibility = Visibility.Visible;
                Jeu.Visibility = Visibility.Hidden;
                icone.Visibility = Visibility.Hidden;
            }
            else
            {
                titre_prochainsmatchs.Visibility = Visibility.Visible;
                Jeu.Visibility = Visibility.Visible;
                Accueil.Visibility = Visibility.Hidden;
                icone.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Remplir le calendrier donné par les prochains matchs de l'équipe conçernée
        /// </summary>
        /// <param name="connev">Connection pour accèder au calendrier généré</param>
        public void RemplirCalendrier(SqlCeConnection connev)
        {
            // On the home view, or when no team is set (id 0), the grid is hidden and left as it
            // was.
            if (NB == 0)
            {
                dataGrid1.Visibility = Visibility.Hidden;
                return;
            }
            if (Memoire.Partie.Partie_Memoire.Equipe_id == 0)
            { 
                dataGrid1.Visibility = Visibility.Hidden;
                return;
            }
            dataGrid1.Visibility = Visibility.Visible;
            dataGrid1.ItemsSource = null;
            // WPF allows Items.Clear only while ItemsSource is null, which is why ItemsSource is
            // reset just before it.
            dataGrid1.Items.Clear();


            //Ajout des elements
            int ext = 0;
            // The control is its own data context, so XAML bindings resolve against this instance.
            this.DataContext = this;
            _Data = new ObservableCollection<CalendrierGauche>();
            try
            {
                // Matches are filtered again below by date, so results earlier than the current
                // date are simply skipped.
                List<CalendrierMatch> resultscalendrier = BPM2014.SVC.Calendrier_SVC.RechercherMatchPlusVieuxEquipe(Memoire.Partie.Partie_Memoire.DateActuelle, Memoire.Partie.Partie_Memoire.Equipe_id);
                for (int i = 0; i < resultscalendrier.Count; i++)
                {
                    if (resultscalendrier[i] != null)
                    {
                        DateTime rec_date = resultscalendrier[i].date;
                        // The date test uses >=, so a match on the current game date is kept, and
                        // ext counts rows added from 0 to 4, which caps the list at five; later
                        // results are read but not added.
                        if (rec_date.CompareTo(Memoire.Partie.Partie_Memoire.DateActuelle) >= 0 && ext <= 4)
                        {                            
                            int equipehome = resultscalendrier[i].equipeHome;
                            int equipeaway = resultscalendrier[i].equipeAway;
                            int champid = resultscalendrier[i].competitionId;
                            int coupe = resultscalendrier[i].coupe;

                            String equipeAutre = "";
                            int idt = 0;

                            // When the team plays at home the opponent is the away side; otherwise
                            // the home side's name gets an "@ " prefix to mark an away match.
                            if (equipehome == Memoire.Partie.Partie_Memoire.Equipe_id)
                            {
                                equipeAutre = BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(equipeaway, false);
                                idt = equipeaway;
                            }
                            else
                            {
                                equipeAutre = "@ " + BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(equipehome, false);
                                idt = equipehome;
                            }

                            String nom_champ = "";
                            // A friendly is a match with competition id 0 and type 2; any other
                            // match with a positive cup value is labelled as a cup; everything
                            // else takes the championship's abbreviation from its id.
                            if (champid == 0 && resultscalendrier[i].type == 2)
                                nom_champ = MemoireLangue.Langue.GetStringFromResources(("AMICAL_ABREV"));
                            else if (coupe > 0)
                                nom_champ = MemoireLangue.Langue.GetStringFromResources("COUPE");
                            else
                                nom_champ = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(champid, false).Abrev_champ;

                            CalendrierGauche domi = new CalendrierGauche(equipeAutre, rec_date, nom_champ, idt);
                            _Data.Add(domi);
                            ext++;
                        }
                    }
                }
                // The source is cleared before rebinding so the grid drops the old rows and takes
                // the new collection.
                this.dataGrid1.ItemsSource = null;
                this.dataGrid1.Items.Clear();
                this.dataGrid1.ItemsSource = _Data; this.dataGrid1.UpdateLayout();
            }
            catch (Exception ex)
            {
                // On failure the exception is logged, and the grid stays visible with the rows it
                // was given before the error.
                Transverse.Helper.Monitoring.Exception("Remplir calendrier,", ex);
            }
        }
    }

    /// <summary>
    /// Row model for the next-matches grid; its values are fixed when it is built and read through
    /// the properties.
    /// </summary>
    public class CalendrierGauche
    {
        private String _equipeautre;
        private String _date;
        private String _championnat;
        private int _idt;


        public CalendrierGauche(String aequipe, DateTime adate, String championnat, int aidt)
        {
            this._equipeautre = aequipe;
            this._championnat = championnat;
            // The date is stored already formatted, so 5 March becomes "05/03" and the year is
            // dropped.
            this._date = adate.ToString("dd/MM");
            this._idt = aidt;
        }

        public String EquipeAutre
        {
            get { return _equipeautre; }
            set { _equipeautre = value; }
        }

        public String Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public String Championnat
        {
            get { return _championnat; }
            set { _championnat = value; }
        }

        /// <summary>
        /// Id of the opposing team, whether it plays at home or away.
        /// </summary>
        public int Idt
        {
            get { return _idt; }
            set { _idt = value; }
        }
    }
}

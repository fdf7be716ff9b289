/*
 * A user control that shows the managed team's season objective as text and its supporters' and
 * directors' satisfaction as two progress bars. The constructor loads the control, sets the two
 * localized bar titles and then calls remplir. remplir looks up the team and its championship,
 * turns the objective rank into a localized label and copies both satisfaction values into the
 * bars. When no team is selected, the main grid is hidden instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Championnats;
using BPM2014_DAO.Equipes;
using MemoireLangue;
using Memoire.Partie;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;

namespace BPM2014
{
    /// <summary>
    /// le gestionnaire de satisfaction !
    /// </summary>
    public partial class IHM_satisfaction : UserControl
    {
        public IHM_satisfaction()
        {
            InitializeComponent();
            textBlock_satisfaction_supporters.Text = Langue.GetStringFromResources("SATISFACTION_TITRE_SUPPORTERS");
            textBlock_satisfaction_dirigeants.Text = Langue.GetStringFromResources("SATISFACTION_TITRE_DIRIGEANTS");
            // remplir writes to named controls, so it has to run after InitializeComponent.
            remplir();
        }

        /// <summary>
        /// rempli avec les infos des dirigeants et des supporters
        /// </summary>
        private void remplir()
        {
            try
            {
                // An Equipe_id of zero or less means no team is being managed, so the main grid is
                // hidden.
                if (Partie_Memoire.Equipe_id > 0)
                {
                    this.textBlock_objectif.Text = Langue.GetStringFromResources("REUNION_OBJECTIF") + " : ";
                    Equipe e = Equipes_SVC.RechercherEquipeParId(Memoire.Partie.Partie_Memoire.Equipe_id);
                    Championnat c = Championnats_SVC.RechercherChampionnatParId(e.ChampionnatId);
                    // verification de l'objectif
                    int promu_nb = c.regles.promu_nb;

                    // The first test that matches wins, so the order matters. Example: with 20
                    // teams, 3 relegated and 2 promoted, a target of 17 shows "maintien", 2 shows
                    // "promu", 3 falls through to "top 4", and a rank above both 4 and the playoff
                    // count shows "ventre mou". When promu_nb is 0, the promotion test is skipped.
                    if (e.Objectifs.Obj_championnat == 1)
                        this.textBlock_objectif.Text += Langue.GetStringFromResources("REUNION_VICTOIRE");
                    else if (e.Objectifs.Obj_championnat == c.ListEquipes.Count - c.regles.relegue_nb)
                        this.textBlock_objectif.Text += Langue.GetStringFromResources("REUNION_MAINTIEN");
                    else if (promu_nb > 0 && e.Objectifs.Obj_championnat <= promu_nb)
                        this.textBlock_objectif.Text += Langue.GetStringFromResources("REUNION_PROMU");
                    else if (e.Objectifs.Obj_championnat <= 4)
                        this.textBlock_objectif.Text += Langue.GetStringFromResources("REUNION_COMBO_TOP4");
                    else if (e.Objectifs.Obj_championnat <= c.regles.playoff_nb_equipe)
                        this.textBlock_objectif.Text += Langue.GetStringFromResources("REUNION_PLAYOFF");
                    else
                        this.textBlock_objectif.Text += Langue.GetStringFromResources("REUNION_VENTREMOU");

                    //progressbarre
                    progressbar_dirigeants.Value = e.Satisfaction.Satisfaction_dirigeants;
                    progressbar_supporters.Value = e.Satisfaction.Satisfaction_supporters;
                }
                else
                {
                    GridPrincipale.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception e)
            {
                // Any exception raised while filling is logged, and the control keeps whatever it
                // had already set.
                Transverse.Helper.Monitoring.Exception("Probleme pour remplir l'ihm de satisfaction,", e);
            }
        }
    }
}

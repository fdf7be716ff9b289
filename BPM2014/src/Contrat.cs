/*
 * Scores one contract offer to a player, producing a numeric total in calcul and a refusal code in
 * refus. The constructor loads the player and team, derives a coefficient from the current game
 * date, then sums points from each contract term; the coefficient must be set first because Statut
 * and Salaire use it. SignaturesJoueursNBA runs after the sum so it can replace the total with
 * -1000. Statut sets refus to 1, while Salaire and the NBA rules set 2. InsererBDD stores the
 * contract over its own SQL CE connection, while the base class only holds the shared fields and
 * an empty persist hook.
 */
using System;
using System.Data.SqlServerCe;
using Memoire.Partie;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Contrats;
using WELVIVO;
using Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014
{
    public class ContratChoix
    {
        public BPM2014_METIER.Equipes.Equipe _equipe;

        /// <summary>
        /// One Random per instance, used for the NBA refusal draws and the NBA salary factor.
        /// </summary>
        protected Random _r;

        /// <summary>
        /// 0 means no refusal; Statut sets 1 when the offered status is below what the player's
        /// average earns; Salaire and the NBA rules set 2.
        /// </summary>
        public Int32 refus;
        public double calcul;

        /// <summary>
        /// Neutral value until CreateCoeffTemporel replaces it.
        /// </summary>
        public Double coeff_temporel = 1;

        public ContratChoix()
        {
            _r = new Random();
        }

        /// <summary>
        /// Empty here; ContratChoixJoueur overrides it to store its contract.
        /// </summary>
        public virtual void InsererBDD()
        {
        }

    }

    public class ContratChoixJoueur : ContratChoix
    {
        public BPM2014_METIER.Joueurs.Joueur _joueur;

        private ContratJoueur _contrat;
        public ContratJoueur Contrat { get { return _contrat; } set { _contrat = value; } }
        public ContratChoixJoueur(int id_joueur, ContratJoueur _mc, Boolean espoir)
        {
            _contrat = _mc;
            _joueur = BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurParId(id_joueur, false);
            _equipe = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(_contrat.id_equipe, false);
            
            // Must run before Calcul, which reads coeff_temporel in Statut and Salaire.
            CreateCoeffTemporel();
            Calcul();
        }

        private void CreateCoeffTemporel()
        {
            // Because && binds tighter than ||, each test is one window, checked in order with the
            // first match winning: 20 June gives 1.4, 20 July gives 1, 10 August gives 0.8, and
            // dates before 15 June or after August give 0.35.
            if (Partie_Memoire.DateActuelle.Day >= 15 && Partie_Memoire.DateActuelle.Month == 6 || (Partie_Memoire.DateActuelle.Day <= 15 && Partie_Memoire.DateActuelle.Month == 7))
                coeff_temporel = 1.4;
            else if (Partie_Memoire.DateActuelle.Day >= 16 && Partie_Memoire.DateActuelle.Month == 7 || (Partie_Memoire.DateActuelle.Day <= 1 && Partie_Memoire.DateActuelle.Month == 8))
                coeff_temporel = 1;
            else if (Partie_Memoire.DateActuelle.Day >= 2 && Partie_Memoire.DateActuelle.Month == 8 || (Partie_Memoire.DateActuelle.Day <= 15 && Partie_Memoire.DateActuelle.Month == 8))
                coeff_temporel = 0.8;
            else if (Partie_Memoire.DateActuelle.Day >= 16 && Partie_Memoire.DateActuelle.Month == 8 || (Partie_Memoire.DateActuelle.Day <= 30 && Partie_Memoire.DateActuelle.Month == 8))
                coeff_temporel = 0.6;
            else
                coeff_temporel = 0.35;

        }

        private void Calcul()
        {
            double calcul = 0;
            int temp_pays = Pays();
            int temp_pays2 = Pays2();

            // The player may be null; every term that reads him checks this first, and a player
            // already at the offering team earns 400.
            if(_joueur != null && _joueur.EtatCivil.IdEquipe == _contrat.id_equipe)
                calcul += 400;
            // Status points are weighted by 2 - coeff: a 300-point status adds 180 at 1.4 and 495
            // at 0.35.
            calcul += (2 - coeff_temporel) * Statut();
            // Housing points grow with matching nationalities: logement 2 with one match gives 2 *
            // 10 * (1 + 1) = 40.
            calcul += (_contrat.logement * 10) * (temp_pays + temp_pays2 + 1);
            calcul += (_contrat.voiture * 10) * (temp_pays + temp_pays2 + 1);
            calcul += Augmentation();
            calcul += LiberationEurope();
            calcul += LiberationDescente();
            calcul += ClauseLiberatoire();
            calcul += Primechampionnat();
            calcul += Primecoupe();
            calcul += PromesseJeu();
            calcul += Duree();
            calcul += BudgetEquipe();
            calcul += Salaire();
            // The nationality also counts on its own, 60 for the first and 30 for the second.
            calcul += temp_pays * 60;
            calcul += temp_pays2 * 30;
            this.calcul = calcul;

            // Runs after the total is stored so its -1000 replaces the whole sum.
            SignaturesJoueursNBA();
        }

        private void SignaturesJoueursNBA()
        {
            try
            {
                // These rules apply only to teams outside the NBA league and to players with at
                // least one NBA year.
                if (_equipe.ChampionnatId != Championnats_CONSTANTES.ID_NBA)
                {
                    if (_joueur.EtatCivil.Nb_annee_nba > 0)
                    {

                        //cas d'un joueur non américain ou ayant déjà joué en NBA
                        if (_joueur.EtatCivil.Nb_annee_nba > 4)
                        {
                            // Over 4 NBA years: refused in June, July or August; otherwise Next(0,
                            // 4) gives 0 to 3, so 3 draws in 4 refuse.
                            if (Partie_Memoire.DateActuelle.Month == 6 || Partie_Memoire.DateActuelle.Month == 7 || Partie_Memoire.DateActuelle.Month == 8)
                            {
                                this.calcul = -1000;
                                refus = 2;//ce is pas la offseason, donc pas de signature
                            }
                            else if (_r.Next(0, 4) < 3)
                            {
                                this.calcul = -1000;
                                refus = 2;      //le joueur ne veut pas signer si le calcul aléatoire est trop faible
                            }
                        }
                        else if (_joueur.EtatCivil.Nb_annee_nba > 2)
                        {
                            // 3 or 4 years: refused in June to August; otherwise Next(0, 3) < 2
                            // refuses 2 draws in 3.
                            if (Partie_Memoire.DateActuelle.Month == 6 || Partie_Memoire.DateActuelle.Month == 7 || Partie_Memoire.DateActuelle.Month == 8)
                            {
                                this.calcul = -1000;
                                refus = 2;//ce is pas la offseason, donc pas de signature
                            }
                            else if (_r.Next(0, 3) < 2)
                            {
                                this.calcul = -1000;
                                refus = 2;      //le joueur ne veut pas signer si le calcul aléatoire est trop faible
                            }
                        }
                        else if (_joueur.EtatCivil.Nb_annee_nba >= 1)
                        {
                            // 1 or 2 years: refused only in June or July; otherwise half the draws
                            // refuse.
                            if (Partie_Memoire.DateActuelle.Month == 6 || Partie_Memoire.DateActuelle.Month == 7)
                            {
                                this.calcul = -1000;
                                refus = 2;//ce is pas la offseason, donc pas de signature
                            }
                            else if (_r.Next(0, 4) < 2)
                            {
                                this.calcul = -1000;
                                refus = 2;      //le joueur ne veut pas signer si le calcul aléatoire est trop faible
                            }
                        }

                        // A player still accepting, with a non-negative total, only signs with
                        // first-division teams.
                        if (this.calcul >= 0 && refus == 0)
                        {
                            Championnat ch = BPM2014.SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(_equipe.ChampionnatId, false);

                            //le joueur ne fait faire que des propositions au club de son niveau (sauf NBA)
                            if (ch.Division != 1)
                            {
                                this.calcul = -1000;
                                refus = 2;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, calcul and refus keep whatever was set before it.
                Monitoring.Exception(ex, "Contrats > SignaturesJoueursNBA");
            }
        }

        private int Statut()
        {
            int statut_calcul = 0;

            // Status 6 scores 100 for an unknown or under-23 player and 0 otherwise, with no
            // refusal check.
            if (_contrat.statut == 6)
            {
                if (_joueur == null || _joueur.EtatCivil.Age < 23)
                    statut_calcul = 100;
                else
                    statut_calcul = 0;
            }
            else
            {
                // Lower numbers are higher statuses and score more; values outside 0 to 5 score 0.
                switch (_contrat.statut)
                {
                    case 0:
                        statut_calcul = 300;
                        break;
                    case 1:
                        statut_calcul = 245;
                        break;
                    case 2:
                        statut_calcul = 190;
                        break;
                    case 3:
                        statut_calcul = 120;
                        break;
                    case 4:
                        statut_calcul = 60;
                        break;
                    case 5:
                        statut_calcul = 10;
                        break;
                }

                // Refuses a status below what the player earns: an average of 13.5 earns 1, so an
                // offer of 3 is refused and scores 0, while 0 or 1 is kept.
                if (ComparaisonStatut() < _contrat.statut)
                {
                    refus = 1;
                    statut_calcul = 0;
                }
            }

            return statut_calcul;
        }

        private int Pays()
        {
            // 1 when the team's country is the player's main nationality, else 0; also 0 without a
            // player.
            return (_joueur != null && _equipe.pays_id == _joueur.EtatCivil.Nationalite) ? 1 : 0;
        }

        private int Pays2()
        {
            // Same test for the second nationality, skipped when it is 0 or less.
            return (_joueur != null && _joueur.EtatCivil.Nationalite_bis > 0 && _equipe.pays_id == _joueur.EtatCivil.Nationalite_bis) ? 1 : 0;
        }

        private int Augmentation()
        {
            // The yearly raise counts only for durations over 20, at 6 points per unit.
            return (_contrat.duree > 20) ? (_contrat.augmentation_annuelle * 6) : 0;
        }

        private int ComparaisonStatut()
        {
            // 5 is the default, also for an unknown player, and never triggers a refusal in
            // Statut; 0 and 4 are never returned.
            int statut = 5;

            if (_joueur != null)
            {
                double moyenne = _joueur.Moyenne;

                if (moyenne > 13)
                    statut = 1;
                else if (moyenne > 12)
                    statut = 2;
                else if (moyenne > 11)
                    statut = 3;
            }

            return statut;
        }

        private int LiberationEurope()
        {
            // 40 points when the release-on-no-Europe clause is set to 1.
            return (_contrat.liberation_non_qualification_europe == 1) ? 40 : 0;
        }

        private int LiberationDescente()
        {
            // 40 points when the release-on-relegation clause is set to 1.
            return (_contrat.liberation_relegation == 1) ? 40 : 0;
        }

        private int ClauseLiberatoire()
        {
            if (_joueur != null && _contrat.duree > 20)
            {
                long valeur = _joueur.Aptitudes.Valeur;

                // A release clause of at least the player's value minus 200000 earns 40: a value
                // of 1,000,000 needs a clause of 800,000 or more.
                return ((valeur - 200000) <= _contrat.clause_liberatoire) ? 40 : 0;
            }
            else
                return 0;
        }

        private int Primecoupe()
        {
            // About 14 points per 10000 of cup-win bonus, rounded to a whole count.
            float valeur = _contrat.victoire_coupe / 10000;

            return (Convert.ToInt32(Math.Round(valeur, 0)) * 14);
        }

        private int Primechampionnat()
        {
            // Same scale for the league-win bonus.
            float valeur = _contrat.victoire_championnat / 10000;

            return (Convert.ToInt32(Math.Round(valeur, 0)) * 14);
        }

        private int PromesseJeu()
        {
            int promesse = 0;

            // Promises 0 to 7 map to rising points up to 70; any other value scores 0.
            switch (_contrat.promesse)
            {
                case 0:
                    promesse = 0;
                    break;
                case 1:
                    promesse = 5;
                    break;
                case 2:
                    promesse = 8;
                    break;
                case 3:
                    promesse = 14;
                    break;
                case 4:
                    promesse = 25;
                    break;
                case 5:
                    promesse = 35;
                    break;
                case 6:
                    promesse = 50;
                    break;
                case 7:
                    promesse = 70;
                    break;
            }

            return promesse;
        }

        private int Duree()
        {
            int duree = 0;

            // Checked in ascending order so the longer tier overwrites: over 34 gives 120, over 22
            // gives 70.
            if (_contrat.duree > 22)
                duree = 70;

            if (_contrat.duree > 34)
                duree = 120;

            return duree;
        }

        private int BudgetEquipe()
        {
            int budget_calcul = 0;

            try
            {
                long masseSalariale = _equipe.MasseSalariale;

                // Each higher payroll tier overwrites the last: 2,600,000 gives 25 and anything
                // over 4,000,000 gives 45.
                if (masseSalariale > 1000000)
                    budget_calcul = 10;
                if (masseSalariale > 1500000)
                    budget_calcul = 15;
                if (masseSalariale > 2000000)
                    budget_calcul = 20;
                if (masseSalariale > 2500000)
                    budget_calcul = 25;
                if (masseSalariale > 3000000)
                    budget_calcul = 30;
                if (masseSalariale > 3500000)
                    budget_calcul = 35;
                if (masseSalariale > 4000000)
                    budget_calcul = 45;
            }
            catch
            {
                // Any failure reading the payroll, such as a missing team, scores 0.
                budget_calcul = 0;
            }

            return budget_calcul;
        }

        private long Salaire()
        {
            long prix_aptitude2k = 0;
            if (_joueur != null)
            {
                long aptitude = _joueur.Aptitudes.Valeur;

                // Expected monthly price is value / 13 / 12, with the first division done on
                // integers: a value of 1,560,000 gives 120,000 then 10,000.
                double temp = aptitude / 13;
                temp /= 12;

                if (_equipe.ChampionnatId == Championnats_CONSTANTES.ID_NBA)   //Si on est à la NBA, le prix de base des joueurs est plus eleve 70%/90%
                {
                    if (_joueur.EtatCivil.Nb_annee_nba <= 2)
                        temp *= _r.Next(140, 155) / 100.0;
                    else
                        temp *= _r.Next(150, 165) / 100.0;
                }

                // A lower date coefficient lowers the expected price, so the same salary scores
                // higher late in the window.
                temp *= coeff_temporel;
                // Positive when the offer exceeds the expected price.
                double prix_aptitudeEx = _contrat.salaire - temp;

                // Polynomial of the salary gap, almost linear for small gaps: a gap of 0 gives
                // 101.715, rounded to 102; a gap of -1500 gives about -48.
                double refus_calcul = (-9.516982E-21 * prix_aptitudeEx * prix_aptitudeEx * prix_aptitudeEx) - (1.196613E-12 * (prix_aptitudeEx * prix_aptitudeEx)) + (0.1000009 * prix_aptitudeEx) + 101.715;
                refus_calcul = Math.Round(refus_calcul, 0);
                prix_aptitude2k = Convert.ToInt64(refus_calcul);

                // The rounded score is also the returned points; below -40 (for example -48) the
                // player refuses, while exactly -40 does not.
                if (refus_calcul < -40)
                {
                    refus = 2;
                }
            }

            return prix_aptitude2k;
        }

        public override void InsererBDD()
        {
            try
            {
                // A dedicated connection is opened for the single Persist call; failures are
                // logged and not rethrown.
                SqlCeConnection _maConnexion = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                _maConnexion.Open();

                SVC.Contrats.Contrats_SVC.Persist(_contrat, _maConnexion);

                _maConnexion.Close();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour insérer le contrat dans la BDD,", ex);
            }
        }
    }
}

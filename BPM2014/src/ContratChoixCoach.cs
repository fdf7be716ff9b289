/*
 * Scores a coach's contract offer. The constructor loads the offering team and the coach, sets a
 * seasonal coefficient from the current game date, then adds weighted parts into the inherited
 * calcul field. CreateCoeffTemporel must run before Calcul, because Salaire reads coeff_temporel.
 * Salaire may also set the inherited refus to 2. InsererBDD writes the contract through its own
 * SQL Server CE connection.
 */
using System;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Coachs;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Contrats;

namespace BPM2014
{
    public class ContratChoixCoach : ContratChoix
    {
        #region DATA CONTEXT
        public Coach _coach;
        private ContratCoach _contrat;
        public int id_coach;
        public ContratCoach Contrat { get { return _contrat; } set { _contrat = value; } }
        #endregion
        #region INIT
        public ContratChoixCoach(int id_coach,ContratCoach _mc)
        {
            this.id_coach = id_coach;
            _contrat = _mc;
            // _equipe comes from the contract's team id, not from the coach's current team.
            _equipe = SVC.Equipes.Equipes_SVC.RechercherEquipeParId(_contrat.id_equipe, false);
            _coach = Coachs_SVC.RechercherCoachParId(id_coach);
            CreateCoeffTemporel();
            Calcul();
        }
        private void CreateCoeffTemporel()
        {
            // && binds tighter than ||, so each side pairs one day bound with one month: June 15
            // through July 15 gives 1.4.
            if (Memoire.Partie.Partie_Memoire.DateActuelle.Day >= 15 && Memoire.Partie.Partie_Memoire.DateActuelle.Month == 6 || Memoire.Partie.Partie_Memoire.DateActuelle.Day <= 15 && Memoire.Partie.Partie_Memoire.DateActuelle.Month == 7)
            {
                coeff_temporel = 1.4;
            }
            else if (Memoire.Partie.Partie_Memoire.DateActuelle.Day >= 16 && Memoire.Partie.Partie_Memoire.DateActuelle.Month == 7 || Memoire.Partie.Partie_Memoire.DateActuelle.Day <= 1 && Memoire.Partie.Partie_Memoire.DateActuelle.Month == 8)
            {
                // July 16 through August 1 lands here.
                coeff_temporel = 1;
            }
            else if (Memoire.Partie.Partie_Memoire.DateActuelle.Day >= 2 && Memoire.Partie.Partie_Memoire.DateActuelle.Month == 8 || Memoire.Partie.Partie_Memoire.DateActuelle.Day <= 15 && Memoire.Partie.Partie_Memoire.DateActuelle.Month == 8)
            {
                coeff_temporel = 0.8;
            }
            else if (Memoire.Partie.Partie_Memoire.DateActuelle.Day >= 16 && Memoire.Partie.Partie_Memoire.DateActuelle.Month == 8 || Memoire.Partie.Partie_Memoire.DateActuelle.Day <= 30 && Memoire.Partie.Partie_Memoire.DateActuelle.Month == 8)
            {
                coeff_temporel = 0.6;
            }
            else
            {
                // Dates matching no window, such as September or early June, get 0.35.
                coeff_temporel = 0.35;
            }
        }
        #endregion
        #region Calcul
        private void Calcul()
        {
            double result = 0;

            int pays = Pays();

            // A coach already at the offering team earns a flat 400.
            if (_coach != null && _coach.equipe_id == _contrat.id_equipe)
            {
                result += 400;
            }

            result += Primechampionnat();
            result += Primecoupe();
            result += Duree();
            result += BudgetEquipe();
            result += Salaire();
            // Pays returns 0 or 1, so a shared nationality adds 60.
            result += pays * 60;
            calcul = result;
        }

        private int Pays()
        {
            if (_coach != null && _equipe.pays_id == _coach.nationalite_id)
            {
                return 1;
            }
            return 0;
        }
        private int Primecoupe()
        {
            // Each 10,000 of cup bonus is worth 14 points, e.g. 50,000 gives 5 * 14 = 70.
            float yo = _contrat.victoire_coupe / 10000;
            int yomama = Convert.ToInt32(Math.Round(yo, 0)) * 14;
            return yomama;
        }
        private int Primechampionnat()
        {
            // Same scale as Primecoupe, applied to the championship bonus.
            float yo = _contrat.victoire_championnat / 10000;
            int yomama = Convert.ToInt32(Math.Round(yo, 0)) * 14;
            return yomama;
        }
        private int Duree()
        {
            int result = 0;
            // The second test overwrites the first, so a duration of 40 gives 120, 30 gives 70 and
            // 22 gives 0.
            if (_contrat.duree > 22)
            {
                result = 70;
            }
            if (_contrat.duree > 34)
            {
                result = 120;
            }
            return result;
        }
        private int BudgetEquipe()
        {
            int result = 0;
            try
            {
                // Thresholds rise, so the last one passed wins: 2,200,000 gives 20, and anything
                // over 4,000,000 gives 45. Any exception leaves 0.
                long budget = _equipe.MasseSalariale;
                if (budget > 1000000) { result = 10; }
                if (budget > 1500000) { result = 15; }
                if (budget > 2000000) { result = 20; }
                if (budget > 2500000) { result = 25; }
                if (budget > 3000000) { result = 30; }
                if (budget > 3500000) { result = 35; }
                if (budget > 4000000) { result = 45; }
            }
            catch
            {
            }
            return result;
        }
        private long Salaire()
        {
            long result = 0;
            if (_coach != null)
            {
                double valeur = _coach.Valeur;
                // A lower coefficient shrinks the coach's value, so the same salary scores higher
                // later in the season, e.g. a value of 100,000 becomes 140,000 at 1.4.
                valeur *= coeff_temporel;
                double x = _contrat.salaire - valeur;
                // The curve is close to 0.1 x + 101.7 for small x: x = 0 gives 102, and x = -1,500
                // gives about -48.
                double calcul = -9.516982E-21 * x * x * x -1.196613E-12 * x * x + 1.000009E-01 * x + 1.01715E+02;
                calcul = Math.Round(calcul, 0);
                result = Convert.ToInt64(calcul);
                // Tests the rounded local calcul, not the field; a result below -40, e.g. the -48
                // above, sets refus to 2.
                if (calcul < -40) { refus = 2; }
            }
            return result;
        }
        #endregion

        public override void InsererBDD()
        {
            try
            {
                // Any failure is logged through Monitoring and swallowed, so callers never see an
                // exception.
                System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                connection.Open();
                Contrats_SVC.Persist(_contrat, connection);
                connection.Close();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour insérer le contrat du coach dans la BDD,", e);
            }
        }
    }
}

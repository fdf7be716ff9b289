using System;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Equipes;

namespace BPM2014_METIER.Matchs.Simule
{
    public class EquipeMatchSimule : EquipeMatch
    {
        #region Attributs

        private JoueurMatchSimule[] _joueurs;
        //Moyenne jeu
        public double Moyennej;

        public double EcartMoyen;

        public int NbFaute;

        public int NbLf;

        public int NbBP;

        public int NbContre;

        public int NbInt;

        public int NbReb;

        public int nb_etranger;

        public int nb_usa;

        #endregion

        public JoueurMatchSimule[] Joueurs
        {
            get
            {
                return _joueurs;
            }

            set
            {
                _joueurs = value;
            }
        }

        public bool continuer = true;

        public EquipeMatchSimule(Equipe _equipe, Coach _coach, Calendrier.CalendrierMatch _cm)
            : base(_equipe, _coach)
        {

        }

        /// <summary>
        /// Moyennej is the plain mean of the players' averages over NbJoueur. With NbJoueur at 0
        /// the double division gives NaN rather than an exception, so nothing is logged. EcartMoyen
        /// is the mean of the absolute differences from Moyennej.
        /// </summary>
        public override void CalculerMoyenne()
        {
            try
            {
                //Calcul de la moyenne du groupe de joueur pendant le match
                double moyenne = 0;

                int i;

                for (i = 0; i < NbJoueur; i++)
                {
                    moyenne += Joueurs[i].ObjetJoueur.Moyenne;
                }

                double res = moyenne / NbJoueur;

                Moyennej = res;

                //Calcul de l'écart
                i = 0;

                moyenne = 0;

                for (i = 0; i < NbJoueur; i++)
                {
                    double difference = Math.Abs(Joueurs[i].ObjetJoueur.Moyenne - Moyennej);
                    moyenne += difference;
                }

                EcartMoyen = moyenne / NbJoueur;

            }

            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        public override void CalculerEvaluation(bool victoire)
        {
            // The team evaluation is reset before the sum, so calling this again does not count
            // players twice.
            Stats._Eval = 0;

            for (int j = 0; j < NbJoueur; j++)
            {

                _joueurs[j].CalculerEvaluation();

                //Ajout des couillonitudes à l'équipe
                Stats._Eval += Joueurs[j].Stats.Eval;
                // The man-of-the-match value is multiplied after the player's evaluation is
                // computed, and it is multiplied again on every call with victoire set.
                if (victoire) _joueurs[j].Stats.valeurHommeDuMatch *= 1.75;

            }

        }

        //Calcul les stats générales de l'équipe en additionant celle des joueurs
        public override void CalculerStat()
        {
            try
            {
                // A fresh StatsEquipes is created each time so the totals are not added onto an
                // earlier call's. Players with null stats are skipped.
                Stats = new StatsEquipes();
                for (int j = 0; j < NbJoueur; j++)
                {
                    if (_joueurs[j].Stats != null)
                        AddStat(_joueurs[j].Stats);
                }
            }

            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
    }
}

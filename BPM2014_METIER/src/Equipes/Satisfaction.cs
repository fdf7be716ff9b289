/*
 * Holds one team's supporter and management satisfaction scores, linked to the team by Id_equipe.
 * An instance is built either from raw values or from a data row, and the class is marked
 * serializable.
 */
using System;
using System.Data;
namespace BPM2014_METIER.Equipes
{
    [Serializable]
    public class Satisfaction
    {
        private int _id;
        private int _id_equipe;
        private double _satisfaction_supporters;
        private double _satisfaction_dirigeants;


        public int Id { get { return _id; } set { _id = value; } }
        public int Id_equipe { get { return _id_equipe; } set { _id_equipe = value; } }
        public double Satisfaction_supporters { get { return _satisfaction_supporters; } set { _satisfaction_supporters = value; } }
        public double Satisfaction_dirigeants { get { return _satisfaction_dirigeants; } set { _satisfaction_dirigeants = value; } }

        /// <summary>
        /// Id is never set here and stays 0. The argument order is supporters, then management,
        /// then team.
        /// </summary>
        public Satisfaction(double supporter, double dirigeants, int id_equipe)
        {
            _satisfaction_supporters = supporter;
            _satisfaction_dirigeants = dirigeants;
            _id_equipe = id_equipe;
        }

        public Satisfaction(IDataReader r)
        {
            // A failing column is logged and not rethrown. Properties read before it keep their
            // values and later ones stay at 0, so the caller gets a partly filled object.
            try
            {
                Id = Convert.ToInt32(r["id"]);
                Id_equipe = Convert.ToInt32(r["id_equipe"]);
                Satisfaction_dirigeants = Convert.ToDouble(r["satisfaction_dirigeants"]);
                Satisfaction_supporters = Convert.ToDouble(r["satisfaction_supporters"]);
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour charger l'objet satisfaction depuis la base de données,", ex);
            }
        }
    }
}

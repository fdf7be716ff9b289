/*
 * Holds the match-time data for a team's hall: a link to its SalleXML, which is left out of
 * serialization, and a noise percentage that starts at 50.
 */
using System;
using System.Reflection;
using BPM2014_METIER.Equipes.Salle;
using Helper = Transverse.Helper;

namespace BPM2014_METIER.Matchs.Joue
{
    [Serializable]
    public class SalleMatch
    {
        /// <summary>
        /// This field is skipped on serialization, so after deserialization it is null.
        /// </summary>
        [NonSerialized]
        private SalleXML _salle;

        public int PourcentageBruit
        {
            get { return _pourcentageBruit; }
            set { _pourcentageBruit = value; }
        }

        private int _pourcentageBruit = 50;

        public SalleMatch(SalleXML salle)
        {
            try
            {
                _salle = salle;
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}

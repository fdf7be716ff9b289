/*
 * Holds one finished match for display in a newspaper issue, with both teams' ids, short names and
 * scores, and formats it as a three-part result line.
 */
using System;

namespace BPM2014
{
    public class JournalResultat
    {
        public int id_match;
        public int id_equipe_domicile;
        public string nom_court_equipe_domicile;
        public int score_equipe_domicile;
        public int score_equipe_exterieure;
        public int id_equipe_exterieure;
        public string nom_court_equipe_exterieure;
        public DateTime date;

        /// <summary>
        /// Leaves every field at its default, so callers can fill the public fields themselves.
        /// </summary>
        public JournalResultat() { }

        public JournalResultat(int id_equipe_domicile, int id_equipe_exterieure,
            int score_equipe_domicile, int score_equipe_exterieure,
            String nom_court_equipe_domicile, String nom_court_equipe_exterieure, int id_match, DateTime date)
        {
            this.id_equipe_domicile = id_equipe_domicile;
            this.id_equipe_exterieure = id_equipe_exterieure;
            this.score_equipe_domicile = score_equipe_domicile;
            this.score_equipe_exterieure = score_equipe_exterieure;
            this.nom_court_equipe_domicile = nom_court_equipe_domicile;
            this.nom_court_equipe_exterieure = nom_court_equipe_exterieure;
            this.id_match = id_match;
            this.date = date;
        }

        /// <summary>
        /// Returns home short name, score text and away short name, in that order. Scores 85 and 78
        /// give the middle element "85 - 78", with the home score first.
        /// </summary>
        public string[] getStringResultat()
        {
            string resultat="";
            resultat = string.Format("{0} - {1}", score_equipe_domicile, score_equipe_exterieure);

            return new string[3] { nom_court_equipe_domicile, resultat, nom_court_equipe_exterieure };
        }

        
    }
}

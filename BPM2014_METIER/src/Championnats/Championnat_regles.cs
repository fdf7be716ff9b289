using System;
using System.Data;
using System.Data.SqlServerCe;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Contrats;
using Transverse;
using Helper = Transverse.Helper;


namespace BPM2014_METIER.Championnats
{
    public class Championnat_regles
    {
        /// <summary>
        /// Objet qui récupère les règles du championnat
        /// </summary>
        /// <param name="r"></param>
        public Championnat_regles(IDataReader r)
        {
            // A failing column after the date is logged and leaves later fields at 0.
            try
            {
                try
                {
                    // A missing or unreadable start date falls back to 1 October 2011, the same as
                    // the default rules in Championnat.
                    debut_championnat = Convert.ToDateTime(r["debut_championnat"]);

                }
                catch
                {
                    debut_championnat = new DateTime(2011, 10, 1);
                }
                // Direct int casts throw if the column holds another numeric type, unlike the
                // Convert calls used for the promotion types.
                ecart_match = (int)r["ecart_match"];
                type_promu3 = Convert.ToInt32(r["type_promu3"]);
                type_promu2 = Convert.ToInt32(r["type_promu2"]);
                type_promu1 = Convert.ToInt32(r["type_promu1"]);
                playoff_finale_lieu = (int)r["playoff_finale_lieu"];
                playoff_finale = (int)r["playoff_finale"];
                playoff_match = (int)r["playoff_match"];
                sous_ligue = (int)r["sous_ligue"];
                match_nb = (int)r["match_nb"];
                relegue_nb = (int)r["relegue_nb"];
                promu_nb = (int)r["promu_nb"];
                playoff_nb_equipe = (int)r["playoff_nb_equipe"];
                etranger_max = (int)r["etranger_max"];
                usa_max = (int)r["usa_max"];
                faute_max = (int)r["faute_max"];
                quart_temps = (int)r["quart_temps"];
                ligue_id = (int)r["ligue_id"];
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Probleme constructeur règles", e);
            }
        }
        /// <summary>
        /// Parameter order differs from field order; check positions when calling, since every
        /// argument is an int.
        /// </summary>
        public Championnat_regles(	int ligue_id,
				int quart_temps,
				int faute_max,
				int usa_max,
				int etranger_max,
				int playoff_nb_equipe,
				int promu_nb,
				int relegue_nb,
				int match_nb,
				int sous_ligue,
				int playoff_match,
				int playoff_finale,
				int playoff_finale_lieu,
				int type_promu1,
				int type_promu2,
				int type_promu3, int ecart_match, DateTime debut_championnat)
        {
            this.debut_championnat = debut_championnat;
            this.ecart_match = ecart_match;
            this.type_promu3 = type_promu3;
            this.type_promu2 = type_promu2;
            this.type_promu1 = type_promu1;
            this.playoff_finale_lieu = playoff_finale_lieu;
            this.playoff_finale = playoff_finale;
            this.playoff_match = playoff_match;
            this.sous_ligue = sous_ligue;
            this.match_nb = match_nb;
            this.relegue_nb = relegue_nb;
            this.promu_nb = promu_nb;
            this.playoff_nb_equipe = playoff_nb_equipe;
            this.etranger_max = etranger_max;
            this.usa_max = usa_max;
            this.faute_max = faute_max;
            this.quart_temps = quart_temps;
            this.ligue_id = ligue_id;
        }
        #region variables

        /// <summary>
        /// id du championnat dans lequel on récupère ses Règles
        /// </summary>
        public int ligue_id;

        public int quart_temps;

        public int faute_max;
        public int usa_max;
        public int etranger_max;
        /// <summary>
        /// Le nombre maximum d'équipes qui peut rentrer en playoff
        /// </summary>
        public int playoff_nb_equipe;

        /// <summary>
        /// Le nombre d'équipes montantes
        /// </summary>
        public int promu_nb;
        /// <summary>
        /// Le nombre de places qui permettent de rester dans la ligue
        /// </summary>
        public int relegue_nb;
        /// <summary>
        /// Le montant total de match du championnat
        /// </summary>
        public int match_nb;

        public int sous_ligue;
        /// <summary>
        /// Indique si il y a des Matchs de Playoff. 0=non 1=Oui
        /// </summary>
        public int playoff_match;
        /// <summary>
        /// Si il y a des matchs de finale en playoff
        /// </summary>
        public int playoff_finale;
        /// <summary>
        /// La semaine à laquelle toutes les équipes jouent à la maison. 0=jamais 1=finales 2=toujours
        /// </summary>
        public int playoff_finale_lieu;
        /// <summary>
        /// le championnat d'où sont promus les équipes (Pro,Espoir ou Junior)
        /// </summary>
        public int type_promu1;
        /// <summary>
        /// le championnat d'où sont promus les équipes (Pro,Espoir ou Junior)
        /// </summary>
        public int type_promu2;
        /// <summary>
        /// le championnat d'où sont promus les équipes (Pro,Espoir ou Junior)
        /// </summary>
        public int type_promu3;
        /// <summary>
        /// Ecart à une Journée pour tous les matches
        /// </summary>
        public int ecart_match;
        /// <summary>
        /// Date à laquelle le championnat commence ou peut commencer
        /// </summary>
        public DateTime debut_championnat;
        #endregion
    }
}

/*
 * Holds one match commentary line with its display time and team index, and formats that time as
 * minutes and seconds.
 */
using System;

namespace BPM2014_METIER.Matchs.Joue
{
    [Serializable]
    public class Commentaire
    {
        /// <summary>
        /// Texte du Commentaire
        /// </summary>
        public string TexteDuCommentaire { get; set; }

        public int EnCoursBalleDebut { get; set; }

        public int HeureDAffichageDuCommentaire { get; set; }

        /// <summary>
        /// Rang de l'equipe concernee par le commentaire
        /// </summary>
        public int EquipeConcerneeParLeCommentaire { get; set; }

        public string _MinuteStr
        {
            get
            {
                string retour = "";

                // Treats HeureDAffichageDuCommentaire as milliseconds: 125500 gives minute 2 and
                // seconde (125500 - 120000) / 1000 = 5 by integer division, shown as "2 : 05".
                int minute = Convert.ToInt32(Math.Floor(HeureDAffichageDuCommentaire / new decimal(60000)));
                int seconde = (HeureDAffichageDuCommentaire - (minute * 60000)) / 1000;

                if (seconde < 10)
                {
                    retour = minute + " : 0" + seconde;
                }
                else
                {
                    retour = minute + " : " + seconde;
                }

                return retour;
            }
        }
    }
}

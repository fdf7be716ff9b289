using System;
using System.Windows;
using Transverse.Helper;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs.Reqs;

namespace BPM2014_METIER.Systemes.ElementsSystemes
{
    using System.Xml.Serialization;
    [XmlRootAttribute("FondamentalOffensif", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    [XmlInclude(typeof(Attaque.FaireEcran))]
    [XmlInclude(typeof(Attaque.Tir))]
    [XmlInclude(typeof(Attaque.ReceptionPasse))]
    [XmlInclude(typeof(Attaque.Penetration))]
    [XmlInclude(typeof(Attaque.DeplacementOffensifSansBallon))]
    [XmlInclude(typeof(Attaque.AttendreAvecBallon))]
    [XmlInclude(typeof(Attaque.AttendreSansBallon))]
    [XmlInclude(typeof(Attaque.DeplacementOffensifAvecBallon))]
    [XmlInclude(typeof(Attaque.ReceptionPasse))]
    [XmlInclude(typeof(Attaque.Passe))]
    [Serializable]
    public class FondamentalOffensif : Fondamental
    {
        #region les accesseurs
        [XmlIgnore]
        public Boolean IsMonteeDeBalle { get; set; }
        #endregion

        #region le constructeur
        public FondamentalOffensif()
        {

        }
        #endregion
        #region les méthodes
        /// <summary>
        /// Méthode permettant d'arrêter un fondamental offensif pendant son exécution afin de changer d'objectif et de fondamentaux
        /// Args on le met pas un if car ça evite d'avoir un pblm si le fondamental demande un pour son param et d'un antre coté ou un seul
        /// de ces fondamentaux override cette méthode. Au lieu d'un else ddans la méthode FaitTonBoulot de tous les fondamentaux, cette
        /// méthode sera appelée quand elle est nécessaire.
        /// </summary>
        /// <param name="req"></param>
        /// <param name="rep"></param>
        /// <returns></returns>
        public virtual Boolean ChangerDObjectifSurLaProchaineAction(ReqFaitTonBoulot req, RepFaitTonBoulot rep)
        {
            return false;
        }
        #endregion
    }
}

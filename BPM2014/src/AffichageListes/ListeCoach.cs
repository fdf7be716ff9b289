/*
 * Wraps a Coach for display in a list, copying its id and full name and building a star-icon file
 * path from its average when constructed. Team name and flag link are not stored; each read calls
 * a service with values from the kept Coach, so they reflect the service's current answer.
 */
using System.IO;
using System.Reflection;

namespace BPM2014.AffichageListes
{
    public class ListeCoach
    {
        private string _nomCoach;
        private int _id;
        private string _niveau;
        private BPM2014_METIER.Coachs.Coach _me;
        
        public ListeCoach(BPM2014_METIER.Coachs.Coach me)
        {
            _me = me;
            _id = me.id_coach;
            _nomCoach = me.NomComplet;
            // The path is the running assembly's folder plus the icon file whose number is the
            // star count from Moyenne; if NbEtoiles returns 3, the file is "etoile3.png".
            _niveau = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\etoile" + Transverse.Helper.Utils.NbEtoiles(me.Moyenne) + ".png";
        }

        public string NomCoach
        {
            get { return _nomCoach; }
            set { _nomCoach = value; }
        }

        public string NomEquipe
        {
            get { return BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParCoach(_me.id_coach).NomEquipe; }
        }

        public string PaysSource
        {
            get
            {
                return BPM2014.SVC.PaysSVC.Pays_SVC.GetDrapeauLink(_me.nationalite_id);
            }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        public string Niveau
        {
            get { return _niveau; }
            set { _niveau = value; }
        }
    }
}

/*
 * Wraps an Equipe for display in a league list. Id, short name, logo link and star-icon path are
 * computed once in the constructor, so they keep those values even if the team changes later.
 * Championship name and flag link are looked up through services on every read, using the kept
 * Equipe.
 */
using System.IO;
using System.Reflection;

namespace BPM2014.AffichageListes
{
    public class ListeEquipeLigue
    {
        private string _imgsource;
        private string _NomEquipe;
        private int _id;
        private string _niveau;
        private BPM2014_METIER.Equipes.Equipe _me;
        
        public ListeEquipeLigue(BPM2014_METIER.Equipes.Equipe me)
        {
            _me = me;
            _id = me.IdEquipe;
            _NomEquipe = me.NomCourtEquipe;
            _imgsource = SVC.Equipes.Equipes_SVC.GetLinkLogo(me.abrev_logo);
            // The star count comes from the team average returned by RechercherMoyenneEquipe, not
            // from a field of the Equipe; the path is the assembly folder plus "etoile", that
            // count and ".png".
            _niveau = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\etoile" + Transverse.Helper.Utils.NbEtoiles(BPM2014.SVC.Equipes.Equipes_SVC.RechercherMoyenneEquipe(me.IdEquipe, false)) + ".png";
        }

        public string NomEquipe
        {
            get { return _NomEquipe; }
            set { _NomEquipe = value; }
        }

        public string NomChampionnat
        {
            // Each read runs a new championship lookup by ChampionnatId, so every binding or
            // refresh repeats the call.
            get { return SVC.Championnats.Championnats_SVC.RechercherChampionnatParId(_me.ChampionnatId, false).NomChampionnat; }
        }

        public string imgsource
        {
            get { return _imgsource; }
            set { _imgsource = value; }
        }

        public string PaysSource
        {
            get { return BPM2014.SVC.PaysSVC.Pays_SVC.GetDrapeauLink(_me.pays_id); }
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

/*
 * Wraps one system element with an id and a deletion flag, exposing text built from the element, a
 * deletion marker and the element itself as properties.
 */
namespace BPM2014
{
    public class ListeSystemeActions
    {
        private BPM2014_METIER.Systemes.ElementsSystemes.Fondamental _element;
        private int _action;
        private int _id;
        private bool _suppr;

        public ListeSystemeActions(BPM2014_METIER.Systemes.ElementsSystemes.Fondamental element, int id, bool Suppression)
        {
            this._element = element;
            this._id = id;
            this._suppr = Suppression;
        }

        public string Texte
        {
            get
            {
                // Stays empty unless the element must hold the ball, so otherwise the text ends
                // with a bare trailing space.
                string bd = "";
                if(this._element.DoitPossederLaBalle)
                    bd =  MemoireLangue.Langue.GetStringFromResources("NEWSYS_BB");
                return this._element.ToString() + " " + bd;
            }
        }
        public int Id
        {
            get{ return this._id; }
        set{ this._id = value;}
        }       
        public string Suppr
        {
            // Gives "X" only when deletion was allowed at construction and the element is neither
            // a Passe nor a ReceptionPasse, which always get an empty marker.
            get{ if(this._suppr && !(this._element is BPM2014_METIER.Systemes.ElementsSystemes.Attaque.Passe) && !(this._element is BPM2014_METIER.Systemes.ElementsSystemes.Attaque.ReceptionPasse)) return "X";
            return "";
            }
        }
        public BPM2014_METIER.Systemes.ElementsSystemes.Fondamental Element
        {
            get { return this._element; }
        }
    }
}

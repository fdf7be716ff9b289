/*
 * Abstract base for event functions: the shown subclasses set Nom in their constructor and
 * implement Init, Start and Stop, each mapping a ReqEvenement to a RepEvenement.
 */
namespace BPM2014.Metier.Evenements
{
    public abstract class FonctionEvenement
    {
        #region Propriétés
        public string Nom { get; set; }
        #endregion

        protected FonctionEvenement() { }

        public abstract RepEvenement Init(ReqEvenement req);

        public abstract RepEvenement Start(ReqEvenement req);

        public abstract RepEvenement Stop(ReqEvenement req);
    }
}

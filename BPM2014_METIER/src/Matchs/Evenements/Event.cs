using BPM2014_METIER.Matchs.Joue;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.Evenements
{
    /// <summary>
    /// Event du match, effectue une action
    /// </summary>
    [System.Serializable]
    public class Event
    {
        /// <summary>
        ///  Tick sur lequel l'event s'applique
        /// </summary>
        public int TickSurLequelJeMApplique { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        public Event()
        {

        }

        /// <summary>
        /// Applique l'event
        /// </summary>
        public virtual void AppliquerLEvenement(MatchJoue match)
        {
            // Ne touche à rien, a l'air con mais sert à caster l'objet, en gros si j'applique un Evenemnt.AppliquerLEvenement(MatchJoue match),
            //il va appeler un des AppliquerLEvenement de ses enfants
            
        }
    }
}

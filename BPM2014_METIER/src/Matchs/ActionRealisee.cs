/*
 * Serializable pair of a Position and a Fondamental system element, both set from outside.
 */
using System;
using BPM2014_METIER.Systemes.ElementsSystemes;

namespace BPM2014_METIER.Matchs
{
    [Serializable]
    public class ActionRealisee
    {
        public ActionRealisee()
        {
        }


        public Position Position { get; set; }

        public BPM2014_METIER.Systemes.ElementsSystemes.Fondamental ElementSysteme { get; set; }
    }
}

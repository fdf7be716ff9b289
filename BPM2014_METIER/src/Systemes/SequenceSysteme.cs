/*
 * Holds, for one sequence of a play system, a list of objectives for each player position plus a
 * flag marking whether the sequence was run, in a form that XmlSerializer can read and write.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Defense;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;

namespace BPM2014_METIER.Systemes
{
    [ Serializable ]
    [ XmlRoot(ElementName = "SequenceSysteme", Namespace = "BPM2014_METIER.Systemes", IsNullable = false) ]
    public class SequenceSysteme
    {
        public SequenceSysteme()
        {
            // All five lists start out empty, so none of them is null until it is replaced through
            // a setter.
            ObjectifC = new List<ObjectifARealiser>();
            ObjectifPF = new List<ObjectifARealiser>();
            ObjectifPG = new List<ObjectifARealiser>();
            ObjectifSF = new List<ObjectifARealiser>();
            ObjectifSG = new List<ObjectifARealiser>();

            SequenceEffectuee = false;
        }

        /// <summary>
        /// The short element names are what appears in the XML, so renaming any of them stops
        /// previously saved data from being read into that property.
        /// </summary>
        [ XmlElement(ElementName = "o987") ]
        public List<ObjectifARealiser> ObjectifSG { get; set; }
        [ XmlElement(ElementName = "o986") ]
        public List<ObjectifARealiser> ObjectifPG { get; set; }
        [ XmlElement(ElementName = "o985") ]
        public List<ObjectifARealiser> ObjectifSF { get; set; }
        [ XmlElement(ElementName = "o984") ]
        public List<ObjectifARealiser> ObjectifPF { get; set; }
        [ XmlElement(ElementName = "o983") ]
        public List<ObjectifARealiser> ObjectifC { get; set; }

        [ XmlElement(ElementName = "se12345") ]
        public bool SequenceEffectuee { get; set; }

        public List<ObjectifARealiser>[] ObjectifsJoueurs
        {
            get
            {
                // Index 0 is null, so indices 1 to 5 map to PG, SG, SF, PF and C. A new array is
                // built on every get, but it holds the same list instances, so changes made
                // through it also change the properties.
                List<ObjectifARealiser>[] tableau = new List<ObjectifARealiser>[] { null, ObjectifPG, ObjectifSG, ObjectifSF, ObjectifPF, ObjectifC };
                return tableau;
            }
        }
    }
}

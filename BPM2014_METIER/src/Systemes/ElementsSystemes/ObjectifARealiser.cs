/*
 * Records a goal for a system element: a position to reach, the element to accomplish, and whether
 * the goal has been reached, with XML element names set explicitly. The copy constructor and
 * GetCopyObjectif give the copy a new Position instance, while Clone alone shares references.
 */
using System;
using System.Xml.Serialization;
using BPM2014_METIER.Systemes.ElementsSystemes;

namespace BPM2014_METIER.Systemes.ElementsSystemes
{
    [Serializable()]
    [XmlRoot("Ac", Namespace = "ns", IsNullable = false)]

    public class ObjectifARealiser : ICloneable
    {

        /// <summary>
        /// ElementDESystemeAAccomplir stays null until it is assigned.
        /// </summary>
        public ObjectifARealiser()
        {
            PositionAAtteindre = new Position();
            EstAtteint = false;
        }



        /// <summary>
        /// The position is copied into a new Position, but the element is shared by reference. A
        /// null argument throws ArgumentNullException.
        /// </summary>
        public ObjectifARealiser(ObjectifARealiser objectif)
        {
            if (objectif != null)
            {
                PositionAAtteindre =new Position(objectif.PositionAAtteindre) ;
                EstAtteint = objectif.EstAtteint;
                ElementDESystemeAAccomplir = objectif.ElementDESystemeAAccomplir;
            }
            else
            {
                throw new ArgumentNullException("objectif");
            }
        }

        [XmlElement("paa123")]
        public Position PositionAAtteindre

        {
            get;
            set;
        }


        [XmlElement("edsaa178")]
        public Fondamental ElementDESystemeAAccomplir
        {
            get;
            set;
        }


        [XmlElement("ea159")]
        public bool EstAtteint

        {
            get;
            set;
        }


        /// <summary>
        /// Clone shares references, so the position and the element are replaced with copies
        /// afterward. A null objectif or a null element throws NullReferenceException.
        /// </summary>
        public static ObjectifARealiser GetCopyObjectif(ObjectifARealiser objectif)
        {
            ObjectifARealiser copie = (ObjectifARealiser)objectif.Clone();
            copie.PositionAAtteindre = new Position(copie.PositionAAtteindre);
            copie.ElementDESystemeAAccomplir = copie.ElementDESystemeAAccomplir.Clone();

            return copie;
        }

        #region ICloneable Members

        public object Clone()
        {
            return MemberwiseClone(); 
        }

        #endregion
    }
}

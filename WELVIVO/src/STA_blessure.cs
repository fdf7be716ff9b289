/*
 * Maps the STA_blessure entity of BM_databaseModel as an int key plus two nullable int columns,
 * duree_min and duree_max. Each setter reports its change to the Entity Framework tracker around
 * the field write.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable, EdmEntityType(NamespaceName="BM_databaseModel", Name="STA_blessure"), DataContract(IsReference=true)]
    public class STA_blessure : EntityObject
    {
        private int _id;
        private int? _duree_min;
        /// <summary>
        /// The two bounds are independent: either can be null, and nothing here requires duree_min
        /// to be at most duree_max.
        /// </summary>
        private int? _duree_max;

        /// <summary>
        /// Only the key is set. For example, CreateSTA_blessure(4) gives id 4 with both bounds
        /// null.
        /// </summary>
        public static STA_blessure CreateSTA_blessure(int id)
        {
            return new STA_blessure { id = id };
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // The key setter reports only a real change; the two bound setters report on every
                // assignment.
                if (this._id != value)
                {
                    this.ReportPropertyChanging("id");
                    this._id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? duree_min
        {
            get
            {
                return this._duree_min;
            }
            set
            {
                this.ReportPropertyChanging("duree_min");
                this._duree_min = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("duree_min");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? duree_max
        {
            get
            {
                return this._duree_max;
            }
            set
            {
                this.ReportPropertyChanging("duree_max");
                this._duree_max = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("duree_max");
            }
        }
    }
}

/*
 * Holds one DYN_actualite_ligue row as an Entity Framework entity: a non-null int key id plus six
 * nullable columns, each exposed as a property that reports changes to the object context. Callers
 * build an instance through CreateDYN_actualite_ligue, which fills only the key, and then set the
 * other columns, which stay null until assigned. Each setter wraps the field write in
 * ReportPropertyChanging and ReportPropertyChanged, so change tracking sees the new value before
 * changes are saved.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so an entity
    /// reached twice in one graph is written once and referenced after that.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_actualite_ligue")]
    public class DYN_actualite_ligue : EntityObject
    {
        /// <summary>
        /// Only the key is set here; every other column keeps its default null, which the model
        /// allows because each is marked IsNullable=true.
        /// </summary>
        public static DYN_actualite_ligue CreateDYN_actualite_ligue(int id)
        {
            DYN_actualite_ligue dYN_actualite_ligue = new DYN_actualite_ligue();
            dYN_actualite_ligue.id = id;
            return dYN_actualite_ligue;
        }
        private int _id;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                // The equality test skips both notifications when the same key is assigned again,
                // so setting id to 5 on an entity whose id is already 5 leaves its tracked state
                // untouched.
                if (_id != value)
                {
                    this.ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }
        private Nullable<int> _ligue_id;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ligue_id
        {
            get
            {
                return _ligue_id;
            }
            set
            {
                // Unlike id, this setter and the other nullable ones report a change even when the
                // new value equals the old one, so assigning the same ligue_id again still fires
                // both notifications.
                this.ReportPropertyChanging("ligue_id");
                _ligue_id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ligue_id");
            }
        }
        private Nullable<int> _type;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> type
        {
            get
            {
                return _type;
            }
            set
            {
                this.ReportPropertyChanging("type");
                _type = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("type");
            }
        }
        private Nullable<int> _info1;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> info1
        {
            get
            {
                return _info1;
            }
            set
            {
                this.ReportPropertyChanging("info1");
                _info1 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info1");
            }
        }
        private Nullable<int> _info2;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> info2
        {
            get
            {
                return _info2;
            }
            set
            {
                this.ReportPropertyChanging("info2");
                _info2 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info2");
            }
        }
        private Nullable<int> _info3;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> info3
        {
            get
            {
                return _info3;
            }
            set
            {
                this.ReportPropertyChanging("info3");
                _info3 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("info3");
            }
        }
        /// <summary>
        /// The value is stored as given; SetValidValue for a nullable DateTime applies no range or
        /// kind check, and null stays null.
        /// </summary>
        private Nullable<System.DateTime> _date;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> date
        {
            get
            {
                return _date;
            }
            set
            {
                this.ReportPropertyChanging("date");
                _date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("date");
            }
        }
    }
}

/*
 * Represents the DYN_evenement entity of BM_databaseModel as an Entity Framework EntityObject. It
 * holds an integer key id, a date split into three nullable integer columns, a nullable string
 * fonction, nine nullable integer arguments arg_id to arg_id9 and a nullable string arg_id10.
 * CreateDYN_evenement returns an instance with only the key set, and every other column stays null
 * until it is assigned. Each setter calls its partial Changing hook, tells the change tracker
 * through ReportPropertyChanging, stores the value through StructuralObject.SetValidValue, and
 * then calls ReportPropertyChanged and the Changed hook, so the tracker always sees the old value
 * first. The class declares no navigation properties.
 */
#pragma warning disable 1591

using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_evenement")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_evenement : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_evenement object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_evenement CreateDYN_evenement(global::System.Int32 id)
        {
            // The key is set through the public setter, so hooks and notifications run for any id
            // except 0, which equals the default and is skipped.
            DYN_evenement dYN_evenement = new DYN_evenement();
            dYN_evenement.id = id;
            return dYN_evenement;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> date_jour
        {
            get
            {
                return _date_jour;
            }
            set
            {
                // Day, month and year are kept as three separate nullable integers with no
                // cross-check, so a day of 31 with a month of 2 is stored exactly as given.
                // Building a real date from them is left to the code that reads them.
                Ondate_jourChanging(value);
                ReportPropertyChanging("date_jour");
                // SetValidValue on a nullable Int32 accepts null and returns the value unchanged.
                _date_jour = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date_jour");
                Ondate_jourChanged();
            }
        }
        /// <summary>
        /// null here stands for a NULL column. Because default(int?) is null, a newly created event
        /// has no day.
        /// </summary>
        private Nullable<global::System.Int32> _date_jour;
        partial void Ondate_jourChanging(Nullable<global::System.Int32> value);
        partial void Ondate_jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> date_mois
        {
            get
            {
                return _date_mois;
            }
            set
            {
                // Each date part has its own setter, so writing a full date raises three separate
                // pairs of notifications, in whatever order the caller assigns the parts.
                Ondate_moisChanging(value);
                ReportPropertyChanging("date_mois");
                _date_mois = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date_mois");
                Ondate_moisChanged();
            }
        }
        private Nullable<global::System.Int32> _date_mois;
        partial void Ondate_moisChanging(Nullable<global::System.Int32> value);
        partial void Ondate_moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> date_annee
        {
            get
            {
                return _date_annee;
            }
            set
            {
                // No range is enforced on the year; any Int32, including negative values, is
                // accepted.
                Ondate_anneeChanging(value);
                ReportPropertyChanging("date_annee");
                _date_annee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date_annee");
                Ondate_anneeChanged();
            }
        }
        private Nullable<global::System.Int32> _date_annee;
        partial void Ondate_anneeChanging(Nullable<global::System.Int32> value);
        partial void Ondate_anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fonction
        {
            get
            {
                return _fonction;
            }
            set
            {
                // The hook sees the raw string before any validation runs, while _fonction still
                // holds the previous value.
                OnfonctionChanging(value);
                ReportPropertyChanging("fonction");
                // The true argument marks the value as nullable, so null is stored as null. With
                // false, SetValidValue throws a ConstraintException on null.
                _fonction = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("fonction");
                OnfonctionChanged();
            }
        }
        /// <summary>
        /// An empty string and null are separate values here, and both pass validation.
        /// </summary>
        private global::System.String _fonction;
        partial void OnfonctionChanging(global::System.String value);
        partial void OnfonctionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id
        {
            get
            {
                return _id;
            }
            set
            {
                // Only the key setter compares before writing, so reassigning the current id does
                // nothing at all.
                if (_id != value)
                {
                    OnidChanging(value);
                    // Entity Framework checks key changes during this call. On an entity that is
                    // already attached and not newly added, a different key value is refused
                    // there.
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        /// <summary>
        /// 0 is also the key of any instance created with new whose id has never been assigned.
        /// </summary>
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();

        #endregion
    
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> arg_id
        {
            get
            {
                return _arg_id;
            }
            set
            {
                // The arg_id setters all follow one pattern and differ only in the property name
                // and the backing field. When editing a copy, keep the string passed to
                // ReportPropertyChanging and ReportPropertyChanged equal to the property's own
                // name, or the tracker records or rejects the wrong member.
                Onarg_idChanging(value);
                ReportPropertyChanging("arg_id");
                _arg_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("arg_id");
                Onarg_idChanged();
            }
        }
        /// <summary>
        /// Starts as null on a new instance, as do the other eight integer argument fields.
        /// </summary>
        private Nullable<global::System.Int32> _arg_id;
        partial void Onarg_idChanging(Nullable<global::System.Int32> value);
        partial void Onarg_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> arg_id2
        {
            get
            {
                return _arg_id2;
            }
            set
            {
                // Assigning arg_id2 leaves arg_id and every other argument alone, because the nine
                // integer slots are independent of one another.
                Onarg_id2Changing(value);
                ReportPropertyChanging("arg_id2");
                _arg_id2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("arg_id2");
                Onarg_id2Changed();
            }
        }
        private Nullable<global::System.Int32> _arg_id2;
        partial void Onarg_id2Changing(Nullable<global::System.Int32> value);
        partial void Onarg_id2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> arg_id3
        {
            get
            {
                return _arg_id3;
            }
            set
            {
                // Null and 0 are different values: null writes NULL to the column, while 0 writes
                // the integer zero.
                Onarg_id3Changing(value);
                ReportPropertyChanging("arg_id3");
                _arg_id3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("arg_id3");
                Onarg_id3Changed();
            }
        }
        private Nullable<global::System.Int32> _arg_id3;
        partial void Onarg_id3Changing(Nullable<global::System.Int32> value);
        partial void Onarg_id3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> arg_id4
        {
            get
            {
                return _arg_id4;
            }
            set
            {
                // Every write is reported, even one that repeats the current value, so blindly
                // reassigning all arguments touches each of them in the tracker.
                Onarg_id4Changing(value);
                ReportPropertyChanging("arg_id4");
                _arg_id4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("arg_id4");
                Onarg_id4Changed();
            }
        }
        private Nullable<global::System.Int32> _arg_id4;
        partial void Onarg_id4Changing(Nullable<global::System.Int32> value);
        partial void Onarg_id4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> arg_id5
        {
            get
            {
                return _arg_id5;
            }
            set
            {
                // The Changing hook receives the proposed value while _arg_id5 still holds the old
                // one, so an implementation can compare the two.
                Onarg_id5Changing(value);
                ReportPropertyChanging("arg_id5");
                _arg_id5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("arg_id5");
                Onarg_id5Changed();
            }
        }
        private Nullable<global::System.Int32> _arg_id5;
        partial void Onarg_id5Changing(Nullable<global::System.Int32> value);
        partial void Onarg_id5Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> arg_id6
        {
            get
            {
                return _arg_id6;
            }
            set
            {
                // Any Int32 from -2147483648 to 2147483647 is stored without a range check.
                Onarg_id6Changing(value);
                ReportPropertyChanging("arg_id6");
                _arg_id6 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("arg_id6");
                Onarg_id6Changed();
            }
        }
        private Nullable<global::System.Int32> _arg_id6;
        partial void Onarg_id6Changing(Nullable<global::System.Int32> value);
        partial void Onarg_id6Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> arg_id7
        {
            get
            {
                return _arg_id7;
            }
            set
            {
                // ReportPropertyChanging comes before the field write so that the tracker can
                // record the original value first. Swapping these two lines would lose that value.
                Onarg_id7Changing(value);
                ReportPropertyChanging("arg_id7");
                _arg_id7 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("arg_id7");
                Onarg_id7Changed();
            }
        }
        private Nullable<global::System.Int32> _arg_id7;
        partial void Onarg_id7Changing(Nullable<global::System.Int32> value);
        partial void Onarg_id7Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> arg_id8
        {
            get
            {
                return _arg_id8;
            }
            set
            {
                // The Changed hook runs last, after the tracker has been told about the new value,
                // so it sees the entity in its updated state.
                Onarg_id8Changing(value);
                ReportPropertyChanging("arg_id8");
                _arg_id8 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("arg_id8");
                Onarg_id8Changed();
            }
        }
        private Nullable<global::System.Int32> _arg_id8;
        partial void Onarg_id8Changing(Nullable<global::System.Int32> value);
        partial void Onarg_id8Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> arg_id9
        {
            get
            {
                return _arg_id9;
            }
            set
            {
                // arg_id9 is the last integer slot; the tenth argument is a string.
                Onarg_id9Changing(value);
                ReportPropertyChanging("arg_id9");
                _arg_id9 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("arg_id9");
                Onarg_id9Changed();
            }
        }
        private Nullable<global::System.Int32> _arg_id9;
        partial void Onarg_id9Changing(Nullable<global::System.Int32> value);
        partial void Onarg_id9Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String arg_id10
        {
            get
            {
                return _arg_id10;
            }
            set
            {
                // arg_id10 holds text, unlike the nine integer arguments before it, so its setter
                // takes the string path.
                Onarg_id10Changing(value);
                ReportPropertyChanging("arg_id10");
                // Like fonction, this uses the string overload with the nullable flag set. Text
                // that looks numeric is not converted or checked here.
                _arg_id10 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("arg_id10");
                Onarg_id10Changed();
            }
        }
        /// <summary>
        /// A new instance starts with null here.
        /// </summary>
        private global::System.String _arg_id10;
        partial void Onarg_id10Changing(global::System.String value);
        partial void Onarg_id10Changed();

        #endregion

    }

    #endregion

    
}

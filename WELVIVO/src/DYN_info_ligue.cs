/*
 * Represents the DYN_info_ligue entity of BM_databaseModel as an Entity Framework EntityObject
 * whose key is info_id rather than id. Besides the key it holds ligue_id, type and date, plus nine
 * generic nullable integer slots info1 to info9. It declares no navigation properties, so any link
 * to a league rests only on the integer in ligue_id. CreateDYN_info_ligue sets only info_id, and
 * the other columns start null. Each setter runs the partial Changing hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged and the Changed hook in that order.
 * Only the key setter skips the work when the value is unchanged.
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
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_info_ligue")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_info_ligue : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_info_ligue object.
        /// </summary>
        /// <param name="info_id">Initial value of the info_id property.</param>
        public static DYN_info_ligue CreateDYN_info_ligue(global::System.Int32 info_id)
        {
            DYN_info_ligue dYN_info_ligue = new DYN_info_ligue();
            // A key of 0 matches the default backing value and raises no notifications. A key such
            // as 7 runs the full key setter once.
            dYN_info_ligue.info_id = info_id;
            return dYN_info_ligue;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ligue_id
        {
            get
            {
                return _ligue_id;
            }
            set
            {
                // ligue_id is a plain nullable integer. Nothing in this class checks that a
                // matching league exists.
                Onligue_idChanging(value);
                ReportPropertyChanging("ligue_id");
                _ligue_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ligue_id");
                Onligue_idChanged();
            }
        }
        private Nullable<global::System.Int32> _ligue_id;
        partial void Onligue_idChanging(Nullable<global::System.Int32> value);
        partial void Onligue_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> type
        {
            get
            {
                return _type;
            }
            set
            {
                // type carries a nullable integer code with no set of allowed values enforced
                // here.
                OntypeChanging(value);
                ReportPropertyChanging("type");
                _type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type");
                OntypeChanged();
            }
        }
        private Nullable<global::System.Int32> _type;
        partial void OntypeChanging(Nullable<global::System.Int32> value);
        partial void OntypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> date
        {
            get
            {
                return _date;
            }
            set
            {
                // The DateTime is stored through SetValidValue as given, and null clears the
                // column.
                OndateChanging(value);
                ReportPropertyChanging("date");
                _date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date");
                OndateChanged();
            }
        }
        private Nullable<global::System.DateTime> _date;
        partial void OndateChanging(Nullable<global::System.DateTime> value);
        partial void OndateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info1
        {
            get
            {
                return _info1;
            }
            set
            {
                // The Changing hook receives the proposed value while _info1 still holds the old
                // one, so an implementation can compare them.
                Oninfo1Changing(value);
                ReportPropertyChanging("info1");
                _info1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info1");
                Oninfo1Changed();
            }
        }
        private Nullable<global::System.Int32> _info1;
        partial void Oninfo1Changing(Nullable<global::System.Int32> value);
        partial void Oninfo1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info2
        {
            get
            {
                return _info2;
            }
            set
            {
                // info1 to info9 are independent slots. Setting one never changes another, and
                // each write raises its own pair of notifications.
                Oninfo2Changing(value);
                ReportPropertyChanging("info2");
                _info2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info2");
                Oninfo2Changed();
            }
        }
        private Nullable<global::System.Int32> _info2;
        partial void Oninfo2Changing(Nullable<global::System.Int32> value);
        partial void Oninfo2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info3
        {
            get
            {
                return _info3;
            }
            set
            {
                // Null and 0 differ: null stores NULL, and 0 stores the integer zero.
                Oninfo3Changing(value);
                ReportPropertyChanging("info3");
                _info3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info3");
                Oninfo3Changed();
            }
        }
        private Nullable<global::System.Int32> _info3;
        partial void Oninfo3Changing(Nullable<global::System.Int32> value);
        partial void Oninfo3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info4
        {
            get
            {
                return _info4;
            }
            set
            {
                // Every write is reported, even one that repeats the current value, so reassigning
                // all nine slots touches each of them in the tracker.
                Oninfo4Changing(value);
                ReportPropertyChanging("info4");
                _info4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info4");
                Oninfo4Changed();
            }
        }
        private Nullable<global::System.Int32> _info4;
        partial void Oninfo4Changing(Nullable<global::System.Int32> value);
        partial void Oninfo4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info5
        {
            get
            {
                return _info5;
            }
            set
            {
                // The name string passed to both Report calls must match the property name
                // exactly, because the tracker uses it to find the member.
                Oninfo5Changing(value);
                ReportPropertyChanging("info5");
                _info5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info5");
                Oninfo5Changed();
            }
        }
        private Nullable<global::System.Int32> _info5;
        partial void Oninfo5Changing(Nullable<global::System.Int32> value);
        partial void Oninfo5Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info6
        {
            get
            {
                return _info6;
            }
            set
            {
                // ReportPropertyChanging has to come before the field write so that the tracker
                // can capture the original value.
                Oninfo6Changing(value);
                ReportPropertyChanging("info6");
                _info6 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info6");
                Oninfo6Changed();
            }
        }
        private Nullable<global::System.Int32> _info6;
        partial void Oninfo6Changing(Nullable<global::System.Int32> value);
        partial void Oninfo6Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info7
        {
            get
            {
                return _info7;
            }
            set
            {
                // Any Int32 is accepted, including negative values; no range is applied.
                Oninfo7Changing(value);
                ReportPropertyChanging("info7");
                _info7 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info7");
                Oninfo7Changed();
            }
        }
        private Nullable<global::System.Int32> _info7;
        partial void Oninfo7Changing(Nullable<global::System.Int32> value);
        partial void Oninfo7Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info8
        {
            get
            {
                return _info8;
            }
            set
            {
                // The Changed hook runs last, so it sees the new value already stored and
                // reported.
                Oninfo8Changing(value);
                ReportPropertyChanging("info8");
                _info8 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info8");
                Oninfo8Changed();
            }
        }
        private Nullable<global::System.Int32> _info8;
        partial void Oninfo8Changing(Nullable<global::System.Int32> value);
        partial void Oninfo8Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info9
        {
            get
            {
                return _info9;
            }
            set
            {
                // info9 is the last generic slot, and the key setter follows.
                Oninfo9Changing(value);
                ReportPropertyChanging("info9");
                _info9 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info9");
                Oninfo9Changed();
            }
        }
        private Nullable<global::System.Int32> _info9;
        partial void Oninfo9Changing(Nullable<global::System.Int32> value);
        partial void Oninfo9Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 info_id
        {
            get
            {
                return _info_id;
            }
            set
            {
                // The key setter alone compares before writing, so assigning the current info_id
                // does nothing.
                if (_info_id != value)
                {
                    Oninfo_idChanging(value);
                    // Entity Framework checks key changes in this call. On an attached entity that
                    // is not newly added, a different info_id is refused here.
                    ReportPropertyChanging("info_id");
                    _info_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("info_id");
                    Oninfo_idChanged();
                }
            }
        }
        /// <summary>
        /// The default of 0 is the key of any instance created with new and never assigned.
        /// </summary>
        private global::System.Int32 _info_id;
        partial void Oninfo_idChanging(global::System.Int32 value);
        partial void Oninfo_idChanged();

        #endregion

    }

    #endregion

    
}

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
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_euroleague_top16")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_euroleague_top16 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_euroleague_top16 object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_euroleague_top16 CreateDYN_euroleague_top16(global::System.Int32 id)
        {
            // A fresh instance already has id 0, so passing 0 makes the setter's equality test
            // fail and no notifications are raised. Any other value, such as 5, goes through the
            // full notification path once.
            DYN_euroleague_top16 dYN_euroleague_top16 = new DYN_euroleague_top16();
            dYN_euroleague_top16.id = id;
            return dYN_euroleague_top16;
        }

        #endregion

        #region Primitive Properties
    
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
                if (_id != value)
                {
                    // The hook runs before the tracker is told anything, so a partial
                    // implementation that throws here stops the change before any state is
                    // touched.
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    // For an Int32, SetValidValue has nothing to check and returns the value as
                    // is.
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        /// <summary>
        /// If no other part of this partial class implements these hooks, C# removes the
        /// declarations and every call to them.
        /// </summary>
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                // Unlike the key, this setter has no equality check. Assigning the same value
                // again still runs both hooks and both notifications.
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_match");
                Onid_matchChanged();
            }
        }
        private Nullable<global::System.Int32> _id_match;
        partial void Onid_matchChanging(Nullable<global::System.Int32> value);
        partial void Onid_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> groupe
        {
            get
            {
                return _groupe;
            }
            set
            {
                OngroupeChanging(value);
                ReportPropertyChanging("groupe");
                // groupe is an Int16, so a value outside -32768 to 32767 has to be narrowed by the
                // caller before it can be assigned.
                _groupe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("groupe");
                OngroupeChanged();
            }
        }
        private Nullable<global::System.Int16> _groupe;
        partial void OngroupeChanging(Nullable<global::System.Int16> value);
        partial void OngroupeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> annee
        {
            get
            {
                return _annee;
            }
            set
            {
                OnanneeChanging(value);
                ReportPropertyChanging("annee");
                _annee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }

    #endregion

    
}

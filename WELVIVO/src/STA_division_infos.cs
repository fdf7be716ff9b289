/*
 * Entity Framework entity for STA_division_infos rows, keyed by an int id, with two nullable
 * integers (conference and idl) and a nullable string (nom). Every setter runs the same sequence:
 * Changing hook, change notification, field write, change notification, Changed hook. Only the id
 * setter returns early when the new value equals the current one.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="STA_division_infos")]
    [DataContract(IsReference=true)]
    public partial class STA_division_infos : EntityObject
    {
        #region Entity fields
    
        /// <summary>
        /// The key field. It holds 0 until assigned and is the only field in this class that cannot
        /// be null.
        /// </summary>
        private int _id;
        private global::System.Nullable<int> _conference;
        private global::System.Nullable<int> _idl;
        private global::System.String _nom;

        #endregion

    
        /// <summary>
        /// Create a new STA_division_infos object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static STA_division_infos CreateSTA_division_infos(global::System.Int32 id)
        {
            STA_division_infos sTA_division_infos = new STA_division_infos();
            // Goes through the setter, so with id 0 the equality check skips all notifications
            // because the field already holds 0.
            sTA_division_infos.id = id;
            return sTA_division_infos;
        }

        #region Entity Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Assigning the current id again does nothing. A different id on an entity that a
                // context already tracks is refused by Entity Framework.
                if (_id != value)
                {
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        partial void OnidChanging(int value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> conference
        {
            get
            {
                return _conference;
            }
            set
            {
                OnconferenceChanging(value);
                // Comes before the write so the tracker keeps the original conference value. Both
                // notifications fire even if the value is unchanged.
                ReportPropertyChanging("conference");
                _conference = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("conference");
                OnconferenceChanged();
            }
        }
        partial void OnconferenceChanging(global::System.Nullable<int> value);
        partial void OnconferenceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> idl
        {
            get
            {
                return _idl;
            }
            set
            {
                OnidlChanging(value);
                ReportPropertyChanging("idl");
                // Stored as any int or null; nothing in this class links it to another entity.
                _idl = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idl");
                OnidlChanged();
            }
        }
        partial void OnidlChanging(global::System.Nullable<int> value);
        partial void OnidlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nom
        {
            get
            {
                return _nom;
            }
            set
            {
                OnnomChanging(value);
                ReportPropertyChanging("nom");
                // Null is accepted because of the true argument; no trimming or length check is
                // done.
                _nom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nom");
                OnnomChanged();
            }
        }
        partial void OnnomChanging(global::System.String value);
        partial void OnnomChanged();

        #endregion

    
    }
}

/*
 * Maps the DYN_satisfaction entity of BM_databaseModel onto an Entity Framework EntityObject keyed
 * by id, with a nullable id_equipe and two nullable Double columns. It follows the same pattern as
 * DYN_salle_affluence: a factory that sets only the key, and setters that wrap each write in
 * ReportPropertyChanging and ReportPropertyChanged, so an attached context records the change.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_satisfaction")]
    public class DYN_satisfaction : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new DYN_satisfaction object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_satisfaction CreateDYN_satisfaction(global::System.Int32 id)
        {
            DYN_satisfaction dYN_satisfaction = new DYN_satisfaction();
            // Example: CreateDYN_satisfaction(3) yields id 3, with id_equipe and both satisfaction
            // values null.
            dYN_satisfaction.id = id;
            return dYN_satisfaction;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 id
        {
            get
            {
                return _id;
            }
            set
            {
                // Reassigning the current key is skipped, so it never reaches
                // ReportPropertyChanging, which rejects key changes on tracked entities.
                if (_id != value)
                {
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        private global::System.Int32 _id;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_equipe
        {
            get
            {
                return _id_equipe;
            }
            set
            {
                // id_equipe holds only a number; this class declares no navigation property that
                // resolves it to another entity.
                ReportPropertyChanging("id_equipe");
                _id_equipe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_equipe");
            }
        }
        private Nullable<global::System.Int32> _id_equipe;
    
        /// <summary>
        /// The two satisfaction columns are plain Double? values with no range applied here; null
        /// means unset, which differs from 0.0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> satisfaction_supporters
        {
            get
            {
                return _satisfaction_supporters;
            }
            set
            {
                ReportPropertyChanging("satisfaction_supporters");
                _satisfaction_supporters = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("satisfaction_supporters");
            }
        }
        private Nullable<global::System.Double> _satisfaction_supporters;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> satisfaction_dirigeants
        {
            get
            {
                return _satisfaction_dirigeants;
            }
            set
            {
                ReportPropertyChanging("satisfaction_dirigeants");
                _satisfaction_dirigeants = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("satisfaction_dirigeants");
            }
        }
        private Nullable<global::System.Double> _satisfaction_dirigeants;

        #endregion

    }
}

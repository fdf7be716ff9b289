/*
 * Represents one avancement_championnat row as an Entity Framework entity: a non-null int key id
 * plus nullable id_championnat and avancement columns. Createavancement_championnat builds an
 * instance with only the key set; the other two stay null until assigned, and every setter
 * notifies the context before and after writing its field.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="avancement_championnat")]
    public class avancement_championnat : EntityObject
    {
        /// <summary>
        /// No column other than id is required by the model, so the factory takes only the key.
        /// </summary>
        public static avancement_championnat Createavancement_championnat(int id)
        {
            avancement_championnat avancement_championnat = new avancement_championnat();
            avancement_championnat.id = id;
            return avancement_championnat;
        }
        private Nullable<int> _id_championnat;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> id_championnat
        {
            get
            {
                return _id_championnat;
            }
            set
            {
                // Notifications fire on every assignment here, whether or not the value changes.
                this.ReportPropertyChanging("id_championnat");
                _id_championnat = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_championnat");
            }
        }
        private Nullable<int> _avancement;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> avancement
        {
            get
            {
                return _avancement;
            }
            set
            {
                this.ReportPropertyChanging("avancement");
                _avancement = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("avancement");
            }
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
                // Reassigning the current key, such as 3 to an entity whose id is already 3, skips
                // both notifications, so nothing is marked as changed.
                if (_id != value)
                {
                    this.ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }
    }
}

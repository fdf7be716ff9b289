/*
 * Represents one avancement_coupe row as an Entity Framework entity: a non-null int key id plus
 * nullable id_pays and nb_tour columns. Createavancement_coupe returns an instance with just the
 * key set, and each property setter reports the change to the context around its field write.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="avancement_coupe")]
    public class avancement_coupe : EntityObject
    {
        /// <summary>
        /// Only id is non-nullable in the model, so it is the only value the factory needs; id_pays
        /// and nb_tour start as null.
        /// </summary>
        public static avancement_coupe Createavancement_coupe(int id)
        {
            avancement_coupe avancement_coupe = new avancement_coupe();
            avancement_coupe.id = id;
            return avancement_coupe;
        }
        private Nullable<int> _id_pays;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> id_pays
        {
            get
            {
                return _id_pays;
            }
            set
            {
                // There is no equality check here, so assigning the same id_pays again still
                // raises both notifications.
                this.ReportPropertyChanging("id_pays");
                _id_pays = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_pays");
            }
        }
        private Nullable<int> _nb_tour;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nb_tour
        {
            get
            {
                return _nb_tour;
            }
            set
            {
                this.ReportPropertyChanging("nb_tour");
                _nb_tour = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("nb_tour");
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
                // Assigning an id equal to the current one does nothing, for example 7 onto 7, so
                // an unchanged key is never reported to the context.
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

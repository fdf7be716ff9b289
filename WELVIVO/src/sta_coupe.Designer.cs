namespace WELVIVO
{
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="sta_coupe")]
    public class sta_coupe : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new sta_coupe object.
        /// </summary>
        /// <param name="id_coupe">Initial value of the id_coupe property.</param>
        public static sta_coupe Createsta_coupe(global::System.Int32 id_coupe)
        {
            global::WELVIVO.sta_coupe sta_coupe = new global::WELVIVO.sta_coupe();
            sta_coupe.id_coupe = id_coupe;
            return sta_coupe;
        }
        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 id_coupe
        {
            get
            {
                return _id_coupe;
            }
            set
            {
                if (_id_coupe != value)
                {
                    ReportPropertyChanging("id_coupe");
                    _id_coupe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_coupe");
                }
            }
        }
        private global::System.Int32 _id_coupe;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nb_equipe
        {
            get
            {
                return _nb_equipe;
            }
            set
            {
                ReportPropertyChanging("nb_equipe");
                _nb_equipe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nb_equipe");
            }
        }
        private global::System.Nullable<global::System.Int32> _nb_equipe;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> prime_finale
        {
            get
            {
                return _prime_finale;
            }
            set
            {
                ReportPropertyChanging("prime_finale");
                _prime_finale = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("prime_finale");
            }
        }
        private global::System.Nullable<global::System.Int32> _prime_finale;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nb_match
        {
            get
            {
                return _nb_match;
            }
            set
            {
                ReportPropertyChanging("nb_match");
                _nb_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nb_match");
            }
        }
        private global::System.Nullable<global::System.Int32> _nb_match;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nom_coupe
        {
            get
            {
                return _nom_coupe;
            }
            set
            {
                ReportPropertyChanging("nom_coupe");
                _nom_coupe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nom_coupe");
            }
        }
        private global::System.String _nom_coupe;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> lieu_finale
        {
            get
            {
                return _lieu_finale;
            }
            set
            {
                ReportPropertyChanging("lieu_finale");
                _lieu_finale = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("lieu_finale");
            }
        }
        private global::System.Nullable<global::System.Int32> _lieu_finale;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String final_nb_match
        {
            get
            {
                return _final_nb_match;
            }
            set
            {
                ReportPropertyChanging("final_nb_match");
                _final_nb_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("final_nb_match");
            }
        }
        private global::System.String _final_nb_match;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> pays_id
        {
            get
            {
                return _pays_id;
            }
            set
            {
                ReportPropertyChanging("pays_id");
                _pays_id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("pays_id");
            }
        }
        private global::System.Nullable<global::System.Int32> _pays_id;

        #endregion
    }
}

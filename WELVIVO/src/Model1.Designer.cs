using System;

namespace WELVIVO
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_eurochallenge_final4")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_eurochallenge_final4 : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_eurochallenge_final4 object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_eurochallenge_final4 CreateDYN_eurochallenge_final4(global::System.Int32 id)
        {
            DYN_eurochallenge_final4 dYN_eurochallenge_final4 = new DYN_eurochallenge_final4();
            dYN_eurochallenge_final4.id = id;
            return dYN_eurochallenge_final4;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> tour
        {
            get
            {
                return _tour;
            }
            set
            {
                OntourChanging(value);
                ReportPropertyChanging("tour");
                _tour = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tour");
                OntourChanged();
            }
        }
        private Nullable<global::System.Int32> _tour;
        partial void OntourChanging(Nullable<global::System.Int32> value);
        partial void OntourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_eurochallenge_playoffs")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_eurochallenge_playoffs : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_eurochallenge_playoffs object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_eurochallenge_playoffs CreateDYN_eurochallenge_playoffs(global::System.Int32 id)
        {
            DYN_eurochallenge_playoffs dYN_eurochallenge_playoffs = new DYN_eurochallenge_playoffs();
            dYN_eurochallenge_playoffs.id = id;
            return dYN_eurochallenge_playoffs;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> match
        {
            get
            {
                return _match;
            }
            set
            {
                OnmatchChanging(value);
                ReportPropertyChanging("match");
                _match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("match");
                OnmatchChanged();
            }
        }
        private Nullable<global::System.Int32> _match;
        partial void OnmatchChanging(Nullable<global::System.Int32> value);
        partial void OnmatchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> match_nb
        {
            get
            {
                return _match_nb;
            }
            set
            {
                Onmatch_nbChanging(value);
                ReportPropertyChanging("match_nb");
                _match_nb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("match_nb");
                Onmatch_nbChanged();
            }
        }
        private Nullable<global::System.Int32> _match_nb;
        partial void Onmatch_nbChanging(Nullable<global::System.Int32> value);
        partial void Onmatch_nbChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_eurochallenge_saison_reguliere")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_eurochallenge_saison_reguliere : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_eurochallenge_saison_reguliere object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_eurochallenge_saison_reguliere CreateDYN_eurochallenge_saison_reguliere(global::System.Int32 id)
        {
            DYN_eurochallenge_saison_reguliere dYN_eurochallenge_saison_reguliere = new DYN_eurochallenge_saison_reguliere();
            dYN_eurochallenge_saison_reguliere.id = id;
            return dYN_eurochallenge_saison_reguliere;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> groupe
        {
            get
            {
                return _groupe;
            }
            set
            {
                OngroupeChanging(value);
                ReportPropertyChanging("groupe");
                _groupe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("groupe");
                OngroupeChanged();
            }
        }
        private Nullable<global::System.Int32> _groupe;
        partial void OngroupeChanging(Nullable<global::System.Int32> value);
        partial void OngroupeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_eurochallenge_top16")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_eurochallenge_top16 : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_eurochallenge_top16 object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_eurochallenge_top16 CreateDYN_eurochallenge_top16(global::System.Int32 id)
        {
            DYN_eurochallenge_top16 dYN_eurochallenge_top16 = new DYN_eurochallenge_top16();
            dYN_eurochallenge_top16.id = id;
            return dYN_eurochallenge_top16;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> groupe
        {
            get
            {
                return _groupe;
            }
            set
            {
                OngroupeChanging(value);
                ReportPropertyChanging("groupe");
                _groupe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("groupe");
                OngroupeChanged();
            }
        }
        private Nullable<global::System.Int32> _groupe;
        partial void OngroupeChanging(Nullable<global::System.Int32> value);
        partial void OngroupeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_eurocup_playoffs")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_eurocup_playoffs : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_eurocup_playoffs object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_eurocup_playoffs CreateDYN_eurocup_playoffs(global::System.Int32 id)
        {
            DYN_eurocup_playoffs dYN_eurocup_playoffs = new DYN_eurocup_playoffs();
            dYN_eurocup_playoffs.id = id;
            return dYN_eurocup_playoffs;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> match
        {
            get
            {
                return _match;
            }
            set
            {
                OnmatchChanging(value);
                ReportPropertyChanging("match");
                _match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("match");
                OnmatchChanged();
            }
        }
        private Nullable<global::System.Int32> _match;
        partial void OnmatchChanging(Nullable<global::System.Int32> value);
        partial void OnmatchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> match_nb
        {
            get
            {
                return _match_nb;
            }
            set
            {
                Onmatch_nbChanging(value);
                ReportPropertyChanging("match_nb");
                _match_nb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("match_nb");
                Onmatch_nbChanged();
            }
        }
        private Nullable<global::System.Int32> _match_nb;
        partial void Onmatch_nbChanging(Nullable<global::System.Int32> value);
        partial void Onmatch_nbChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> tour
        {
            get
            {
                return _tour;
            }
            set
            {
                OntourChanging(value);
                ReportPropertyChanging("tour");
                _tour = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tour");
                OntourChanged();
            }
        }
        private Nullable<global::System.Int32> _tour;
        partial void OntourChanging(Nullable<global::System.Int32> value);
        partial void OntourChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_eurocup_saison_reguliere")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_eurocup_saison_reguliere : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_eurocup_saison_reguliere object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_eurocup_saison_reguliere CreateDYN_eurocup_saison_reguliere(global::System.Int32 id)
        {
            DYN_eurocup_saison_reguliere dYN_eurocup_saison_reguliere = new DYN_eurocup_saison_reguliere();
            dYN_eurocup_saison_reguliere.id = id;
            return dYN_eurocup_saison_reguliere;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _groupe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_eurocup_top16")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_eurocup_top16 : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_eurocup_top16 object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_eurocup_top16 CreateDYN_eurocup_top16(global::System.Int32 id)
        {
            DYN_eurocup_top16 dYN_eurocup_top16 = new DYN_eurocup_top16();
            dYN_eurocup_top16.id = id;
            return dYN_eurocup_top16;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _groupe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_euroleague_final4")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_euroleague_final4 : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_euroleague_final4 object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_euroleague_final4 CreateDYN_euroleague_final4(global::System.Int32 id)
        {
            DYN_euroleague_final4 dYN_euroleague_final4 = new DYN_euroleague_final4();
            dYN_euroleague_final4.id = id;
            return dYN_euroleague_final4;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> tour
        {
            get
            {
                return _tour;
            }
            set
            {
                OntourChanging(value);
                ReportPropertyChanging("tour");
                _tour = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tour");
                OntourChanged();
            }
        }
        private Nullable<global::System.Int32> _tour;
        partial void OntourChanging(Nullable<global::System.Int32> value);
        partial void OntourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_euroleague_playoffs")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_euroleague_playoffs : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_euroleague_playoffs object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_euroleague_playoffs CreateDYN_euroleague_playoffs(global::System.Int32 id)
        {
            DYN_euroleague_playoffs dYN_euroleague_playoffs = new DYN_euroleague_playoffs();
            dYN_euroleague_playoffs.id = id;
            return dYN_euroleague_playoffs;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> match
        {
            get
            {
                return _match;
            }
            set
            {
                OnmatchChanging(value);
                ReportPropertyChanging("match");
                _match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("match");
                OnmatchChanged();
            }
        }
        private Nullable<global::System.Int32> _match;
        partial void OnmatchChanging(Nullable<global::System.Int32> value);
        partial void OnmatchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> match_nb
        {
            get
            {
                return _match_nb;
            }
            set
            {
                Onmatch_nbChanging(value);
                ReportPropertyChanging("match_nb");
                _match_nb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("match_nb");
                Onmatch_nbChanged();
            }
        }
        private Nullable<global::System.Int32> _match_nb;
        partial void Onmatch_nbChanging(Nullable<global::System.Int32> value);
        partial void Onmatch_nbChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_euroleague_preliminaire")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_euroleague_preliminaire : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_euroleague_preliminaire object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_euroleague_preliminaire CreateDYN_euroleague_preliminaire(global::System.Int32 id)
        {
            DYN_euroleague_preliminaire dYN_euroleague_preliminaire = new DYN_euroleague_preliminaire();
            dYN_euroleague_preliminaire.id = id;
            return dYN_euroleague_preliminaire;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> tour
        {
            get
            {
                return _tour;
            }
            set
            {
                OntourChanging(value);
                ReportPropertyChanging("tour");
                _tour = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tour");
                OntourChanged();
            }
        }
        private Nullable<global::System.Int16> _tour;
        partial void OntourChanging(Nullable<global::System.Int16> value);
        partial void OntourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> serie_nb
        {
            get
            {
                return _serie_nb;
            }
            set
            {
                Onserie_nbChanging(value);
                ReportPropertyChanging("serie_nb");
                _serie_nb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("serie_nb");
                Onserie_nbChanged();
            }
        }
        private Nullable<global::System.Int16> _serie_nb;
        partial void Onserie_nbChanging(Nullable<global::System.Int16> value);
        partial void Onserie_nbChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_euroleague_saison_reguliere")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_euroleague_saison_reguliere : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_euroleague_saison_reguliere object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_euroleague_saison_reguliere CreateDYN_euroleague_saison_reguliere(global::System.Int32 id)
        {
            DYN_euroleague_saison_reguliere dYN_euroleague_saison_reguliere = new DYN_euroleague_saison_reguliere();
            dYN_euroleague_saison_reguliere.id = id;
            return dYN_euroleague_saison_reguliere;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            get
            {
                return _id_match;
            }
            set
            {
                Onid_matchChanging(value);
                ReportPropertyChanging("id_match");
                _id_match = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> groupe
        {
            get
            {
                return _groupe;
            }
            set
            {
                OngroupeChanging(value);
                ReportPropertyChanging("groupe");
                _groupe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("groupe");
                OngroupeChanged();
            }
        }
        private Nullable<global::System.Int32> _groupe;
        partial void OngroupeChanging(Nullable<global::System.Int32> value);
        partial void OngroupeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _annee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();

        #endregion
    
    }
}

using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;




[assembly: EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("BM_databaseModel", "clé_étrangère_equipe_NCAA", "DYN_equipe", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(WELVIVO.DYN_equipe), "STA_NCAA_Universites", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(WELVIVO.STA_NCAA_Universites))]
[assembly: EdmRelationshipAttribute("BM_databaseModel", "clé_étrangère_conférence", "STA_NCAA_conferences", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(WELVIVO.STA_NCAA_conferences), "STA_NCAA_Universites", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(WELVIVO.STA_NCAA_Universites))]

#endregion

namespace WELVIVO
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="STA_NCAA_conferences")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class STA_NCAA_conferences : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new STA_NCAA_conferences object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static STA_NCAA_conferences CreateSTA_NCAA_conferences(global::System.Int32 id)
        {
            STA_NCAA_conferences sTA_NCAA_conferences = new STA_NCAA_conferences();
            sTA_NCAA_conferences.id = id;
            return sTA_NCAA_conferences;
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> division
        {
            get
            {
                return _division;
            }
            set
            {
                OndivisionChanging(value);
                ReportPropertyChanging("division");
                _division = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("division");
                OndivisionChanged();
            }
        }
        private Nullable<global::System.Int32> _division;
        partial void OndivisionChanging(global::System.Nullable<global::System.Int32> value);
        partial void OndivisionChanged();
    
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
                _nom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nom");
                OnnomChanged();
            }
        }
        private global::System.String _nom;
        partial void OnnomChanging(global::System.String value);
        partial void OnnomChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nb_poule
        {
            get
            {
                return _nb_poule;
            }
            set
            {
                Onnb_pouleChanging(value);
                ReportPropertyChanging("nb_poule");
                _nb_poule = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nb_poule");
                Onnb_pouleChanged();
            }
        }
        private Nullable<global::System.Int32> _nb_poule;
        partial void Onnb_pouleChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnb_pouleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> tournoi_preliminaire
        {
            get
            {
                return _tournoi_preliminaire;
            }
            set
            {
                Ontournoi_preliminaireChanging(value);
                ReportPropertyChanging("tournoi_preliminaire");
                _tournoi_preliminaire = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tournoi_preliminaire");
                Ontournoi_preliminaireChanged();
            }
        }
        private Nullable<global::System.Boolean> _tournoi_preliminaire;
        partial void Ontournoi_preliminaireChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Ontournoi_preliminaireChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "clé_étrangère_conférence", "STA_NCAA_Universites")]
        public EntityCollection<STA_NCAA_Universites> STA_NCAA_Universites
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<STA_NCAA_Universites>("BM_databaseModel.clé_étrangère_conférence", "STA_NCAA_Universites");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<STA_NCAA_Universites>("BM_databaseModel.clé_étrangère_conférence", "STA_NCAA_Universites", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="STA_NCAA_Universites")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class STA_NCAA_Universites : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new STA_NCAA_Universites object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static STA_NCAA_Universites CreateSTA_NCAA_Universites(global::System.Int32 id)
        {
            STA_NCAA_Universites sTA_NCAA_Universites = new STA_NCAA_Universites();
            sTA_NCAA_Universites.id = id;
            return sTA_NCAA_Universites;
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> division
        {
            get
            {
                return _division;
            }
            set
            {
                OndivisionChanging(value);
                ReportPropertyChanging("division");
                _division = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("division");
                OndivisionChanged();
            }
        }
        private Nullable<global::System.Int32> _division;
        partial void OndivisionChanging(global::System.Nullable<global::System.Int32> value);
        partial void OndivisionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> conference
        {
            get
            {
                return _conference;
            }
            set
            {
                OnconferenceChanging(value);
                ReportPropertyChanging("conference");
                _conference = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("conference");
                OnconferenceChanged();
            }
        }
        private Nullable<global::System.Int32> _conference;
        partial void OnconferenceChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnconferenceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> poule
        {
            get
            {
                return _poule;
            }
            set
            {
                OnpouleChanging(value);
                ReportPropertyChanging("poule");
                _poule = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("poule");
                OnpouleChanged();
            }
        }
        private Nullable<global::System.Int32> _poule;
        partial void OnpouleChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnpouleChanged();
    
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
                _nom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nom");
                OnnomChanged();
            }
        }
        private global::System.String _nom;
        partial void OnnomChanging(global::System.String value);
        partial void OnnomChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> id_equipe
        {
            get
            {
                return _id_equipe;
            }
            set
            {
                Onid_equipeChanging(value);
                ReportPropertyChanging("id_equipe");
                _id_equipe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_equipe");
                Onid_equipeChanged();
            }
        }
        private Nullable<global::System.Int32> _id_equipe;
        partial void Onid_equipeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onid_equipeChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "clé_étrangère_equipe_NCAA", "DYN_equipe")]
        public DYN_equipe DYN_equipe
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_equipe>("BM_databaseModel.clé_étrangère_equipe_NCAA", "DYN_equipe").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_equipe>("BM_databaseModel.clé_étrangère_equipe_NCAA", "DYN_equipe").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_equipe> DYN_equipeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_equipe>("BM_databaseModel.clé_étrangère_equipe_NCAA", "DYN_equipe");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_equipe>("BM_databaseModel.clé_étrangère_equipe_NCAA", "DYN_equipe", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "clé_étrangère_conférence", "STA_NCAA_conferences")]
        public STA_NCAA_conferences STA_NCAA_conferences
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<STA_NCAA_conferences>("BM_databaseModel.clé_étrangère_conférence", "STA_NCAA_conferences").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<STA_NCAA_conferences>("BM_databaseModel.clé_étrangère_conférence", "STA_NCAA_conferences").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<STA_NCAA_conferences> STA_NCAA_conferencesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<STA_NCAA_conferences>("BM_databaseModel.clé_étrangère_conférence", "STA_NCAA_conferences");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<STA_NCAA_conferences>("BM_databaseModel.clé_étrangère_conférence", "STA_NCAA_conferences", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="STA_systemes_fonctionnement")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class STA_systemes_fonctionnement : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new STA_systemes_fonctionnement object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static STA_systemes_fonctionnement CreateSTA_systemes_fonctionnement(global::System.Int32 id)
        {
            STA_systemes_fonctionnement sTA_systemes_fonctionnement = new STA_systemes_fonctionnement();
            sTA_systemes_fonctionnement.id = id;
            return sTA_systemes_fonctionnement;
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
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> poste
        {
            get
            {
                return _poste;
            }
            set
            {
                OnposteChanging(value);
                ReportPropertyChanging("poste");
                _poste = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("poste");
                OnposteChanged();
            }
        }
        private Nullable<global::System.Int32> _poste;
        partial void OnposteChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnposteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> debut_x
        {
            get
            {
                return _debut_x;
            }
            set
            {
                Ondebut_xChanging(value);
                ReportPropertyChanging("debut_x");
                _debut_x = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("debut_x");
                Ondebut_xChanged();
            }
        }
        private Nullable<global::System.Int32> _debut_x;
        partial void Ondebut_xChanging(global::System.Nullable<global::System.Int32> value);
        partial void Ondebut_xChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> debut_y
        {
            get
            {
                return _debut_y;
            }
            set
            {
                Ondebut_yChanging(value);
                ReportPropertyChanging("debut_y");
                _debut_y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("debut_y");
                Ondebut_yChanged();
            }
        }
        private Nullable<global::System.Int32> _debut_y;
        partial void Ondebut_yChanging(global::System.Nullable<global::System.Int32> value);
        partial void Ondebut_yChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> fin_x
        {
            get
            {
                return _fin_x;
            }
            set
            {
                Onfin_xChanging(value);
                ReportPropertyChanging("fin_x");
                _fin_x = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("fin_x");
                Onfin_xChanged();
            }
        }
        private Nullable<global::System.Int32> _fin_x;
        partial void Onfin_xChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onfin_xChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> fin_y
        {
            get
            {
                return _fin_y;
            }
            set
            {
                Onfin_yChanging(value);
                ReportPropertyChanging("fin_y");
                _fin_y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("fin_y");
                Onfin_yChanged();
            }
        }
        private Nullable<global::System.Int32> _fin_y;
        partial void Onfin_yChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onfin_yChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ecran
        {
            get
            {
                return _ecran;
            }
            set
            {
                OnecranChanging(value);
                ReportPropertyChanging("ecran");
                _ecran = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ecran");
                OnecranChanged();
            }
        }
        private Nullable<global::System.Int32> _ecran;
        partial void OnecranChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnecranChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> shoot
        {
            get
            {
                return _shoot;
            }
            set
            {
                OnshootChanging(value);
                ReportPropertyChanging("shoot");
                _shoot = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("shoot");
                OnshootChanged();
            }
        }
        private Nullable<global::System.Int32> _shoot;
        partial void OnshootChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnshootChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> passe_to
        {
            get
            {
                return _passe_to;
            }
            set
            {
                Onpasse_toChanging(value);
                ReportPropertyChanging("passe_to");
                _passe_to = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("passe_to");
                Onpasse_toChanged();
            }
        }
        private Nullable<global::System.Int32> _passe_to;
        partial void Onpasse_toChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onpasse_toChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> wait
        {
            get
            {
                return _wait;
            }
            set
            {
                OnwaitChanging(value);
                ReportPropertyChanging("wait");
                _wait = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("wait");
                OnwaitChanged();
            }
        }
        private Nullable<global::System.Double> _wait;
        partial void OnwaitChanging(global::System.Nullable<global::System.Double> value);
        partial void OnwaitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> deplacement_temps
        {
            get
            {
                return _deplacement_temps;
            }
            set
            {
                Ondeplacement_tempsChanging(value);
                ReportPropertyChanging("deplacement_temps");
                _deplacement_temps = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("deplacement_temps");
                Ondeplacement_tempsChanged();
            }
        }
        private Nullable<global::System.Double> _deplacement_temps;
        partial void Ondeplacement_tempsChanging(global::System.Nullable<global::System.Double> value);
        partial void Ondeplacement_tempsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ordre
        {
            get
            {
                return _ordre;
            }
            set
            {
                OnordreChanging(value);
                ReportPropertyChanging("ordre");
                _ordre = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ordre");
                OnordreChanged();
            }
        }
        private Nullable<global::System.Int32> _ordre;
        partial void OnordreChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnordreChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> avant
        {
            get
            {
                return _avant;
            }
            set
            {
                OnavantChanging(value);
                ReportPropertyChanging("avant");
                _avant = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("avant");
                OnavantChanged();
            }
        }
        private Nullable<global::System.Double> _avant;
        partial void OnavantChanging(global::System.Nullable<global::System.Double> value);
        partial void OnavantChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> balle
        {
            get
            {
                return _balle;
            }
            set
            {
                OnballeChanging(value);
                ReportPropertyChanging("balle");
                _balle = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("balle");
                OnballeChanged();
            }
        }
        private Nullable<global::System.Int32> _balle;
        partial void OnballeChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnballeChanged();

        #endregion

    }

    #endregion

    
}

using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
[assembly: EdmSchemaAttribute()]

namespace WELVIVO
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_coach")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_coach : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_coach object.
        /// </summary>
        /// <param name="id_coach">Initial value of the id_coach property.</param>
        public static DYN_coach CreateDYN_coach(global::System.Int32 id_coach)
        {
            DYN_coach dYN_coach = new DYN_coach();
            dYN_coach.id_coach = id_coach;
            return dYN_coach;
        }

        #endregion
        #region Primitive Properties
    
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
        public global::System.String prenom
        {
            get
            {
                return _prenom;
            }
            set
            {
                OnprenomChanging(value);
                ReportPropertyChanging("prenom");
                _prenom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("prenom");
                OnprenomChanged();
            }
        }
        private global::System.String _prenom;
        partial void OnprenomChanging(global::System.String value);
        partial void OnprenomChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> jour_naissance
        {
            get
            {
                return _jour_naissance;
            }
            set
            {
                Onjour_naissanceChanging(value);
                ReportPropertyChanging("jour_naissance");
                _jour_naissance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("jour_naissance");
                Onjour_naissanceChanged();
            }
        }
        private Nullable<global::System.Int32> _jour_naissance;
        partial void Onjour_naissanceChanging(Nullable<global::System.Int32> value);
        partial void Onjour_naissanceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> mois_naissance
        {
            get
            {
                return _mois_naissance;
            }
            set
            {
                Onmois_naissanceChanging(value);
                ReportPropertyChanging("mois_naissance");
                _mois_naissance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("mois_naissance");
                Onmois_naissanceChanged();
            }
        }
        private Nullable<global::System.Int32> _mois_naissance;
        partial void Onmois_naissanceChanging(Nullable<global::System.Int32> value);
        partial void Onmois_naissanceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> annee_naissance
        {
            get
            {
                return _annee_naissance;
            }
            set
            {
                Onannee_naissanceChanging(value);
                ReportPropertyChanging("annee_naissance");
                _annee_naissance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee_naissance");
                Onannee_naissanceChanged();
            }
        }
        private Nullable<global::System.Int32> _annee_naissance;
        partial void Onannee_naissanceChanging(Nullable<global::System.Int32> value);
        partial void Onannee_naissanceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> age
        {
            get
            {
                return _age;
            }
            set
            {
                OnageChanging(value);
                ReportPropertyChanging("age");
                _age = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("age");
                OnageChanged();
            }
        }
        private Nullable<global::System.Int32> _age;
        partial void OnageChanging(Nullable<global::System.Int32> value);
        partial void OnageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nationalite_id
        {
            get
            {
                return _nationalite_id;
            }
            set
            {
                Onnationalite_idChanging(value);
                ReportPropertyChanging("nationalite_id");
                _nationalite_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nationalite_id");
                Onnationalite_idChanged();
            }
        }
        private Nullable<global::System.Int32> _nationalite_id;
        partial void Onnationalite_idChanging(Nullable<global::System.Int32> value);
        partial void Onnationalite_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> equipe_id
        {
            get
            {
                return _equipe_id;
            }
            set
            {
                Onequipe_idChanging(value);
                ReportPropertyChanging("equipe_id");
                _equipe_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("equipe_id");
                Onequipe_idChanged();
            }
        }
        private Nullable<global::System.Int32> _equipe_id;
        partial void Onequipe_idChanging(Nullable<global::System.Int32> value);
        partial void Onequipe_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> type_jeu
        {
            get
            {
                return _type_jeu;
            }
            set
            {
                Ontype_jeuChanging(value);
                ReportPropertyChanging("type_jeu");
                _type_jeu = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type_jeu");
                Ontype_jeuChanged();
            }
        }
        private Nullable<global::System.Int32> _type_jeu;
        partial void Ontype_jeuChanging(Nullable<global::System.Int32> value);
        partial void Ontype_jeuChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> attribut_mental
        {
            get
            {
                return _attribut_mental;
            }
            set
            {
                Onattribut_mentalChanging(value);
                ReportPropertyChanging("attribut_mental");
                _attribut_mental = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_mental");
                Onattribut_mentalChanged();
            }
        }
        private Nullable<global::System.Int32> _attribut_mental;
        partial void Onattribut_mentalChanging(Nullable<global::System.Int32> value);
        partial void Onattribut_mentalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> attribut_formation
        {
            get
            {
                return _attribut_formation;
            }
            set
            {
                Onattribut_formationChanging(value);
                ReportPropertyChanging("attribut_formation");
                _attribut_formation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_formation");
                Onattribut_formationChanged();
            }
        }
        private Nullable<global::System.Int32> _attribut_formation;
        partial void Onattribut_formationChanging(Nullable<global::System.Int32> value);
        partial void Onattribut_formationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> attribut_experience
        {
            get
            {
                return _attribut_experience;
            }
            set
            {
                Onattribut_experienceChanging(value);
                ReportPropertyChanging("attribut_experience");
                _attribut_experience = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_experience");
                Onattribut_experienceChanged();
            }
        }
        private Nullable<global::System.Int32> _attribut_experience;
        partial void Onattribut_experienceChanging(Nullable<global::System.Int32> value);
        partial void Onattribut_experienceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> attribut_coaching
        {
            get
            {
                return _attribut_coaching;
            }
            set
            {
                Onattribut_coachingChanging(value);
                ReportPropertyChanging("attribut_coaching");
                _attribut_coaching = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_coaching");
                Onattribut_coachingChanged();
            }
        }
        private Nullable<global::System.Int32> _attribut_coaching;
        partial void Onattribut_coachingChanging(Nullable<global::System.Int32> value);
        partial void Onattribut_coachingChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> attribut_entrainement
        {
            get
            {
                return _attribut_entrainement;
            }
            set
            {
                Onattribut_entrainementChanging(value);
                ReportPropertyChanging("attribut_entrainement");
                _attribut_entrainement = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_entrainement");
                Onattribut_entrainementChanged();
            }
        }
        private Nullable<global::System.Int32> _attribut_entrainement;
        partial void Onattribut_entrainementChanging(Nullable<global::System.Int32> value);
        partial void Onattribut_entrainementChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> attribut_sang_froid
        {
            get
            {
                return _attribut_sang_froid;
            }
            set
            {
                Onattribut_sang_froidChanging(value);
                ReportPropertyChanging("attribut_sang_froid");
                _attribut_sang_froid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_sang_froid");
                Onattribut_sang_froidChanged();
            }
        }
        private Nullable<global::System.Int32> _attribut_sang_froid;
        partial void Onattribut_sang_froidChanging(Nullable<global::System.Int32> value);
        partial void Onattribut_sang_froidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> attribut_controle_user
        {
            get
            {
                return _attribut_controle_user;
            }
            set
            {
                Onattribut_controle_userChanging(value);
                ReportPropertyChanging("attribut_controle_user");
                _attribut_controle_user = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_controle_user");
                Onattribut_controle_userChanged();
            }
        }
        private Nullable<global::System.Int32> _attribut_controle_user;
        partial void Onattribut_controle_userChanging(Nullable<global::System.Int32> value);
        partial void Onattribut_controle_userChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_coach
        {
            get
            {
                return _id_coach;
            }
            set
            {
                if (_id_coach != value)
                {
                    Onid_coachChanging(value);
                    ReportPropertyChanging("id_coach");
                    _id_coach = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_coach");
                    Onid_coachChanged();
                }
            }
        }
        private global::System.Int32 _id_coach;
        partial void Onid_coachChanging(global::System.Int32 value);
        partial void Onid_coachChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> sexe
        {
            get
            {
                return _sexe;
            }
            set
            {
                OnsexeChanging(value);
                ReportPropertyChanging("sexe");
                _sexe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("sexe");
                OnsexeChanged();
            }
        }
        private Nullable<global::System.Int32> _sexe;
        partial void OnsexeChanging(Nullable<global::System.Int32> value);
        partial void OnsexeChanged();
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_interview_DYN_coach", "DYN_interview")]
        public EntityCollection<DYN_interview> DYN_interview
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_interview>("BM_databaseModel.DYN_interview_DYN_coach", "DYN_interview");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_interview>("BM_databaseModel.DYN_interview_DYN_coach", "DYN_interview", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_composition")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_composition : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_composition object.
        /// </summary>
        /// <param name="poste">Initial value of the poste property.</param>
        /// <param name="i">Initial value of the i property.</param>
        public static DYN_composition CreateDYN_composition(global::System.Int32 poste, global::System.Int32 i)
        {
            DYN_composition dYN_composition = new DYN_composition();
            dYN_composition.poste = poste;
            dYN_composition.i = i;
            return dYN_composition;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id
        {
            get
            {
                return _id;
            }
            set
            {
                OnidChanging(value);
                ReportPropertyChanging("id");
                _id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id");
                OnidChanged();
            }
        }
        private Nullable<global::System.Int32> _id;
        partial void OnidChanging(Nullable<global::System.Int32> value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_joueur
        {
            get
            {
                return _id_joueur;
            }
            set
            {
                Onid_joueurChanging(value);
                ReportPropertyChanging("id_joueur");
                _id_joueur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_joueur");
                Onid_joueurChanged();
            }
        }
        private Nullable<global::System.Int32> _id_joueur;
        partial void Onid_joueurChanging(Nullable<global::System.Int32> value);
        partial void Onid_joueurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 poste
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
        private global::System.Int32 _poste;
        partial void OnposteChanging(global::System.Int32 value);
        partial void OnposteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_equipe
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
        partial void Onid_equipeChanging(Nullable<global::System.Int32> value);
        partial void Onid_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> tactique
        {
            get
            {
                return _tactique;
            }
            set
            {
                OntactiqueChanging(value);
                ReportPropertyChanging("tactique");
                _tactique = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tactique");
                OntactiqueChanged();
            }
        }
        private Nullable<global::System.Int32> _tactique;
        partial void OntactiqueChanging(Nullable<global::System.Int32> value);
        partial void OntactiqueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 i
        {
            get
            {
                return _i;
            }
            set
            {
                if (_i != value)
                {
                    OniChanging(value);
                    ReportPropertyChanging("i");
                    _i = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("i");
                    OniChanged();
                }
            }
        }
        private global::System.Int32 _i;
        partial void OniChanging(global::System.Int32 value);
        partial void OniChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "Equipe", "DYN_equipe")]
        public DYN_equipe DYN_equipe
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_equipe>("BM_databaseModel.Equipe", "DYN_equipe").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_equipe>("BM_databaseModel.Equipe", "DYN_equipe").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_equipe>("BM_databaseModel.Equipe", "DYN_equipe");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_equipe>("BM_databaseModel.Equipe", "DYN_equipe", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_composition_DYN_joueur", "DYN_joueur")]
        public DYN_joueur DYN_joueur
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_composition_DYN_joueur", "DYN_joueur").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_composition_DYN_joueur", "DYN_joueur").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_joueur> DYN_joueurReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_composition_DYN_joueur", "DYN_joueur");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_joueur>("BM_databaseModel.DYN_composition_DYN_joueur", "DYN_joueur", value);
                }
            }
        }

        #endregion
    }

    #endregion
}

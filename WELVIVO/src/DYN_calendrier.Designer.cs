using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WELVIVO
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_calendrier")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_calendrier : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_calendrier object.
        /// </summary>
        /// <param name="match_id">Initial value of the match_id property.</param>
        public static DYN_calendrier CreateDYN_calendrier(global::System.Int32 match_id)
        {
            DYN_calendrier dYN_calendrier = new DYN_calendrier();
            dYN_calendrier.match_id = match_id;
            return dYN_calendrier;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> competition_id
        {
            get
            {
                return _competition_id;
            }
            set
            {
                competition_idChanging(value);
                ReportPropertyChanging("competition_id");
                _competition_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("competition_id");
                competition_idChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _competition_id;
        partial void competition_idChanging(global::System.Nullable<global::System.Int32> value);
        partial void competition_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> equipe_home
        {
            get
            {
                return _equipe_home;
            }
            set
            {
                equipe_homeChanging(value);
                ReportPropertyChanging("equipe_home");
                _equipe_home = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("equipe_home");
                equipe_homeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _equipe_home;
        partial void equipe_homeChanging(global::System.Nullable<global::System.Int32> value);
        partial void equipe_homeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> equipe_away
        {
            get
            {
                return _equipe_away;
            }
            set
            {
                equipe_awayChanging(value);
                ReportPropertyChanging("equipe_away");
                _equipe_away = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("equipe_away");
                equipe_awayChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _equipe_away;
        partial void equipe_awayChanging(global::System.Nullable<global::System.Int32> value);
        partial void equipe_awayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> date
        {
            get
            {
                return _date;
            }
            set
            {
                dateChanging(value);
                ReportPropertyChanging("date");
                _date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date");
                dateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _date;
        partial void dateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void dateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> pays_id
        {
            get
            {
                return _pays_id;
            }
            set
            {
                pays_idChanging(value);
                ReportPropertyChanging("pays_id");
                _pays_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("pays_id");
                pays_idChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _pays_id;
        partial void pays_idChanging(global::System.Nullable<global::System.Int32> value);
        partial void pays_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 match_id
        {
            get
            {
                return _match_id;
            }
            set
            {
                if (_match_id != value)
                {
                    match_idChanging(value);
                    ReportPropertyChanging("match_id");
                    _match_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("match_id");
                    match_idChanged();
                }
            }
        }
        private global::System.Int32 _match_id;
        partial void match_idChanging(global::System.Int32 value);
        partial void match_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String attente_home
        {
            get
            {
                return _attente_home;
            }
            set
            {
                attente_homeChanging(value);
                ReportPropertyChanging("attente_home");
                _attente_home = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("attente_home");
                attente_homeChanged();
            }
        }
        private global::System.String _attente_home;
        partial void attente_homeChanging(global::System.String value);
        partial void attente_homeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String attente_away
        {
            get
            {
                return _attente_away;
            }
            set
            {
                attente_awayChanging(value);
                ReportPropertyChanging("attente_away");
                _attente_away = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("attente_away");
                attente_awayChanged();
            }
        }
        private global::System.String _attente_away;
        partial void attente_awayChanging(global::System.String value);
        partial void attente_awayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> coupe
        {
            get
            {
                return _coupe;
            }
            set
            {
                coupeChanging(value);
                ReportPropertyChanging("coupe");
                _coupe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("coupe");
                coupeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _coupe;
        partial void coupeChanging(global::System.Nullable<global::System.Int32> value);
        partial void coupeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> journe
        {
            get
            {
                return _journe;
            }
            set
            {
                journeChanging(value);
                ReportPropertyChanging("journe");
                _journe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("journe");
                journeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _journe;
        partial void journeChanging(global::System.Nullable<global::System.Int32> value);
        partial void journeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> archives
        {
            get
            {
                return _archives;
            }
            set
            {
                archivesChanging(value);
                ReportPropertyChanging("archives");
                _archives = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("archives");
                archivesChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _archives;
        partial void archivesChanging(global::System.Nullable<global::System.Int32> value);
        partial void archivesChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> type
        {
            get
            {
                return _type;
            }
            set
            {
                typeChanging(value);
                ReportPropertyChanging("type");
                _type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type");
                typeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _type;
        partial void typeChanging(global::System.Nullable<global::System.Int32> value);
        partial void typeChanged();
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "Mat", "DYN_stat")]
        public EntityCollection<DYN_stat> DYN_stat
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_stat>("BM_databaseModel.Mat", "DYN_stat");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_stat>("BM_databaseModel.Mat", "DYN_stat", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_resultat_DYN_calendrier", "DYN_resultat")]
        public DYN_resultat DYN_resultat
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_resultat>("BM_databaseModel.DYN_resultat_DYN_calendrier", "DYN_resultat").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_resultat>("BM_databaseModel.DYN_resultat_DYN_calendrier", "DYN_resultat").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_resultat> DYN_resultatReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_resultat>("BM_databaseModel.DYN_resultat_DYN_calendrier", "DYN_resultat");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_resultat>("BM_databaseModel.DYN_resultat_DYN_calendrier", "DYN_resultat", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_interview_DYN_calendrier", "DYN_interview")]
        public EntityCollection<DYN_interview> DYN_interview
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_interview>("BM_databaseModel.DYN_interview_DYN_calendrier", "DYN_interview");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_interview>("BM_databaseModel.DYN_interview_DYN_calendrier", "DYN_interview", value);
                }
            }
        }

        #endregion
    
    }

    #endregion
    
}

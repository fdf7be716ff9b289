/*
 * Models one row of the DYN_interview entity in BM_databaseModel as an Entity Framework
 * EntityObject, with an integer key, nullable scalar columns, and links to DYN_calendrier,
 * DYN_coach, DYN_joueur, DYN_presse_article and a collection of DYN_interview_question_reponse
 * rows. Each scalar setter runs the partial Changing hook, ReportPropertyChanging, the write
 * through StructuralObject.SetValidValue, ReportPropertyChanged and the partial Changed hook, in
 * that order. That order lets the change tracker and PropertyChanged listeners see every write
 * made through a property. Navigation properties hold no fields; each call asks the inherited
 * RelationshipManager for the end named by association and role strings, which must match the
 * model. CreateDYN_interview yields a detached instance with only its key set.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WELVIVO
{
    #region Contexts
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_interview")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_interview : EntityObject
    {
        /// <summary>
        /// Create a new DYN_interview object.
        /// </summary>
        /// <param name="id_interview">Initial value of the id_interview property.</param>
        public static DYN_interview CreateDYN_interview(global::System.Int32 id_interview)
        {
            // Only the key is demanded here because it is the one non-nullable property; every
            // other scalar starts as null and no relationship is set until the caller assigns one.
            DYN_interview dYN_interview = new DYN_interview();
            // Goes through the property so the hooks and change events run. The field starts at 0,
            // so passing 0 fails the setter's inequality test and the write is skipped with no
            // notifications, while passing 7 runs the full Changing/Changed sequence.
            dYN_interview.id_interview = id_interview;
            return dYN_interview;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_interview
        {
            // Entity key (EntityKeyProperty=true, IsNullable=false): the object state manager
            // identifies the tracked row by this value, so it is a plain Int32 that can never be
            // null.
            get
            {
                return _id_interview;
            }
            set
            {
                // Only the key setter checks for equality first, so reassigning the current id
                // produces no hooks and no change report; the other setters in this class report
                // every assignment, even of an unchanged value.
                if (_id_interview != value)
                {
                    Onid_interviewChanging(value);
                    // Must come before the field write so the change tracker can keep the current
                    // value as the original; ReportPropertyChanged after the write completes the
                    // pair, and writing the field without this pair leaves the tracker unaware of
                    // the change.
                    ReportPropertyChanging("id_interview");
                    // For a non-nullable Int32, SetValidValue has no null to reject and returns
                    // the value as given.
                    _id_interview = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_interview");
                    Onid_interviewChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key; code in this class that writes it directly skips both Report
        /// calls, so the tracker would not see the change.
        /// </summary>
        private global::System.Int32 _id_interview;
        /// <summary>
        /// If no other part of this partial class gives these hooks a body, the calls to them are
        /// dropped entirely; Changing receives the incoming value before the field is overwritten,
        /// and Changed runs after the notifications.
        /// </summary>
        partial void Onid_interviewChanging(global::System.Int32 value);
        partial void Onid_interviewChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String type_interview
        {
            // Nullable text column; the setter has no equality check, so assigning the same string
            // again still runs both hooks and both Report calls.
            get
            {
                return _type_interview;
            }
            set
            {
                Ontype_interviewChanging(value);
                ReportPropertyChanging("type_interview");
                // The second argument true allows null, so a null string is stored as given; with
                // false, SetValidValue would reject null with a ConstraintException.
                _type_interview = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("type_interview");
                Ontype_interviewChanged();
            }
        }
        private global::System.String _type_interview;
        partial void Ontype_interviewChanging(global::System.String value);
        partial void Ontype_interviewChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_article
        {
            // Nullable column where null means no value is stored. The setter code touches only
            // this field and the change reports, not the RelationshipManager that backs the
            // DYN_presse_article navigation property below.
            get
            {
                return _id_article;
            }
            set
            {
                Onid_articleChanging(value);
                ReportPropertyChanging("id_article");
                // For Nullable<Int32>, SetValidValue passes null through unchanged, matching
                // IsNullable=true in the attribute.
                _id_article = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_article");
                Onid_articleChanged();
            }
        }
        private Nullable<global::System.Int32> _id_article;
        partial void Onid_articleChanging(Nullable<global::System.Int32> value);
        partial void Onid_articleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_coach
        {
            // Same nullable pattern as id_article; this setter likewise leaves the DYN_coach
            // reference alone.
            get
            {
                return _id_coach;
            }
            set
            {
                Onid_coachChanging(value);
                ReportPropertyChanging("id_coach");
                _id_coach = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_coach");
                Onid_coachChanged();
            }
        }
        private Nullable<global::System.Int32> _id_coach;
        partial void Onid_coachChanging(Nullable<global::System.Int32> value);
        partial void Onid_coachChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_joueur
        {
            // Same pattern; the DYN_joueur navigation reference below is kept by the
            // RelationshipManager, not by this field.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> date
        {
            // Nullable DateTime; null is accepted, and because there is no equality check, setting
            // the same instant twice reports a change each time.
            get
            {
                return _date;
            }
            set
            {
                OndateChanging(value);
                ReportPropertyChanging("date");
                _date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date");
                OndateChanged();
            }
        }
        private Nullable<global::System.DateTime> _date;
        partial void OndateChanging(Nullable<global::System.DateTime> value);
        partial void OndateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_match
        {
            // Nullable integer; as with the other scalars, only this field and the change reports
            // are updated.
            get
            {
                return _id_match;
            }
            set
            {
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
        public global::System.String id_titre_interview
        {
            // Declared as String in spite of its id_ prefix, so it is written through the string
            // overload of SetValidValue with null allowed.
            get
            {
                return _id_titre_interview;
            }
            set
            {
                Onid_titre_interviewChanging(value);
                ReportPropertyChanging("id_titre_interview");
                _id_titre_interview = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("id_titre_interview");
                Onid_titre_interviewChanged();
            }
        }
        private global::System.String _id_titre_interview;
        partial void Onid_titre_interviewChanging(global::System.String value);
        partial void Onid_titre_interviewChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info1
        {
            // info1 through info4 share one shape: nullable Int32, no equality check, and the full
            // hook and report sequence on every assignment.
            get
            {
                return _info1;
            }
            set
            {
                Oninfo1Changing(value);
                ReportPropertyChanging("info1");
                _info1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info1");
                Oninfo1Changed();
            }
        }
        private Nullable<global::System.Int32> _info1;
        partial void Oninfo1Changing(Nullable<global::System.Int32> value);
        partial void Oninfo1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info2
        {
            get
            {
                return _info2;
            }
            set
            {
                Oninfo2Changing(value);
                ReportPropertyChanging("info2");
                _info2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info2");
                Oninfo2Changed();
            }
        }
        private Nullable<global::System.Int32> _info2;
        partial void Oninfo2Changing(Nullable<global::System.Int32> value);
        partial void Oninfo2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info3
        {
            get
            {
                return _info3;
            }
            set
            {
                Oninfo3Changing(value);
                ReportPropertyChanging("info3");
                _info3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info3");
                Oninfo3Changed();
            }
        }
        private Nullable<global::System.Int32> _info3;
        partial void Oninfo3Changing(Nullable<global::System.Int32> value);
        partial void Oninfo3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info4
        {
            get
            {
                return _info4;
            }
            set
            {
                Oninfo4Changing(value);
                ReportPropertyChanging("info4");
                // Same unconditional SetValidValue write as info1 to info3; a null value is stored
                // as is.
                _info4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info4");
                Oninfo4Changed();
            }
        }
        private Nullable<global::System.Int32> _info4;
        partial void Oninfo4Changing(Nullable<global::System.Int32> value);
        partial void Oninfo4Changed();

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_interview_DYN_calendrier", "DYN_calendrier")]
        public DYN_calendrier DYN_calendrier
        {
            // XmlIgnore and SoapIgnore keep the related object out of XML and SOAP output, while
            // DataMember keeps it in data-contract output; IsReference=true on the class lets that
            // serializer handle the two-way link with DYN_interview_question_reponse.
            get
            {
                // Looks up the EntityReference for this association and role on each call and
                // returns its Value, which may be null when no DYN_calendrier is related or the
                // reference has not been loaded; DYN_calendrierReference gives access to Load for
                // that case.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_calendrier>("BM_databaseModel.DYN_interview_DYN_calendrier", "DYN_calendrier").Value;
            }
            // Assigning Value changes the relationship held by the RelationshipManager; assigning
            // null removes the link from this side.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_calendrier>("BM_databaseModel.DYN_interview_DYN_calendrier", "DYN_calendrier").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_calendrier> DYN_calendrierReference
        {
            get
            {
                // Exposes the EntityReference itself, giving access to Load, IsLoaded and
                // EntityKey without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_calendrier>("BM_databaseModel.DYN_interview_DYN_calendrier", "DYN_calendrier");
            }
            set
            {
                // A null assignment is ignored rather than clearing anything; a non-null reference
                // is handed to InitializeRelatedReference, which wires an existing EntityReference
                // into this entity, as happens when the data-contract serializer restores this
                // DataMember property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_calendrier>("BM_databaseModel.DYN_interview_DYN_calendrier", "DYN_calendrier", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_interview_DYN_coach", "DYN_coach")]
        public DYN_coach DYN_coach
        {
            get
            {
                // Same reference pattern as DYN_calendrier, through the DYN_interview_DYN_coach
                // association; the id_coach scalar above is stored separately from this link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_coach>("BM_databaseModel.DYN_interview_DYN_coach", "DYN_coach").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_coach>("BM_databaseModel.DYN_interview_DYN_coach", "DYN_coach").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_coach> DYN_coachReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_coach>("BM_databaseModel.DYN_interview_DYN_coach", "DYN_coach");
            }
            set
            {
                // Null is ignored here as well; only a non-null reference is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_coach>("BM_databaseModel.DYN_interview_DYN_coach", "DYN_coach", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_interview_DYN_joueur", "DYN_joueur")]
        public DYN_joueur DYN_joueur
        {
            get
            {
                // Reference through the DYN_interview_DYN_joueur association; Value may be null
                // until related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_interview_DYN_joueur", "DYN_joueur").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_interview_DYN_joueur", "DYN_joueur").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_interview_DYN_joueur", "DYN_joueur");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_joueur>("BM_databaseModel.DYN_interview_DYN_joueur", "DYN_joueur", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_interview_DYN_presse_article", "DYN_presse_article")]
        public DYN_presse_article DYN_presse_article
        {
            get
            {
                // Reference through the DYN_interview_DYN_presse_article association; kept apart
                // from the id_article scalar field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_presse_article>("BM_databaseModel.DYN_interview_DYN_presse_article", "DYN_presse_article").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_presse_article>("BM_databaseModel.DYN_interview_DYN_presse_article", "DYN_presse_article").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_presse_article> DYN_presse_articleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_presse_article>("BM_databaseModel.DYN_interview_DYN_presse_article", "DYN_presse_article");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_presse_article>("BM_databaseModel.DYN_interview_DYN_presse_article", "DYN_presse_article", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_interview_question_reponse_DYN_interview", "DYN_interview_question_reponse")]
        public EntityCollection<DYN_interview_question_reponse> DYN_interview_question_reponse
        {
            get
            {
                // Returns the live EntityCollection of DYN_interview_question_reponse rows. Adding
                // to or removing from it changes the relationship, and each row's DYN_interview
                // reference is the other end of the same association, so both sides show the same
                // link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_interview_question_reponse>("BM_databaseModel.DYN_interview_question_reponse_DYN_interview", "DYN_interview_question_reponse");
            }
            set
            {
                 // As with the references, null is ignored; a non-null collection is attached with
                 // InitializeRelatedCollection, as when a serialized graph is read back.
                 if ((value != null))
                 {
                     ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_interview_question_reponse>("BM_databaseModel.DYN_interview_question_reponse_DYN_interview", "DYN_interview_question_reponse", value);
                 }
            }
        }

        #endregion

    }

    #endregion

}

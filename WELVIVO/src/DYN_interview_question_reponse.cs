/*
 * Models one DYN_interview_question_reponse row of BM_databaseModel as an Entity Framework
 * EntityObject, with an integer key, a nullable id_interview column, two string columns, four
 * nullable integers and a single reference back to its DYN_interview. Scalar setters follow the
 * same hook, report, SetValidValue, report, hook sequence as DYN_interview, so writes made through
 * properties reach the change tracker and PropertyChanged listeners. The DYN_interview navigation
 * property here and the DYN_interview_question_reponse collection on DYN_interview are the two
 * ends of one association, reached through the same association name.
 * CreateDYN_interview_question_reponse returns a detached instance with only the key set.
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
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_interview_question_reponse")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_interview_question_reponse : EntityObject
    {
        /// <summary>
        /// Create a new DYN_interview_question_reponse object.
        /// </summary>
        /// <param name="id_question_reponse">Initial value of the id_question_reponse property.</param>
        public static DYN_interview_question_reponse CreateDYN_interview_question_reponse(global::System.Int32 id_question_reponse)
        {
            // Only the key is required; the parent link and every other column start as null.
            DYN_interview_question_reponse dYN_interview_question_reponse = new DYN_interview_question_reponse();
            // Goes through the property, so a key of 0 equals the field's default and skips all
            // notifications, while any other value runs the full sequence.
            dYN_interview_question_reponse.id_question_reponse = id_question_reponse;
            return dYN_interview_question_reponse;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_question_reponse
        {
            // Entity key, non-nullable; the object state manager identifies the tracked row by it.
            get
            {
                return _id_question_reponse;
            }
            set
            {
                // Only this setter compares first, so reassigning the current key raises nothing;
                // every other setter here reports each assignment.
                if (_id_question_reponse != value)
                {
                    Onid_question_reponseChanging(value);
                    // Must run before the field write so the tracker can capture the original
                    // value; ReportPropertyChanged closes the pair after it.
                    ReportPropertyChanging("id_question_reponse");
                    _id_question_reponse = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_question_reponse");
                    Onid_question_reponseChanged();
                }
            }
        }
        /// <summary>
        /// Written directly, this field would change without any tracker notification.
        /// </summary>
        private global::System.Int32 _id_question_reponse;
        /// <summary>
        /// These hooks do nothing unless another part of this partial class defines them; Changing
        /// sees the new value before the write, Changed runs after.
        /// </summary>
        partial void Onid_question_reponseChanging(global::System.Int32 value);
        partial void Onid_question_reponseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_interview
        {
            // Nullable column; this setter updates only the field and the reports, not the
            // DYN_interview reference kept by the RelationshipManager.
            get
            {
                return _id_interview;
            }
            set
            {
                Onid_interviewChanging(value);
                ReportPropertyChanging("id_interview");
                _id_interview = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_interview");
                Onid_interviewChanged();
            }
        }
        private Nullable<global::System.Int32> _id_interview;
        partial void Onid_interviewChanging(Nullable<global::System.Int32> value);
        partial void Onid_interviewChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String id_question
        {
            get
            {
                return _id_question;
            }
            set
            {
                Onid_questionChanging(value);
                ReportPropertyChanging("id_question");
                // true allows null for this string column, so null is stored without a
                // ConstraintException.
                _id_question = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("id_question");
                Onid_questionChanged();
            }
        }
        private global::System.String _id_question;
        partial void Onid_questionChanging(global::System.String value);
        partial void Onid_questionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String id_reponse
        {
            // Same string pattern as id_question; unchanged values are still reported on each
            // assignment.
            get
            {
                return _id_reponse;
            }
            set
            {
                Onid_reponseChanging(value);
                ReportPropertyChanging("id_reponse");
                _id_reponse = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("id_reponse");
                Onid_reponseChanged();
            }
        }
        private global::System.String _id_reponse;
        partial void Onid_reponseChanging(global::System.String value);
        partial void Onid_reponseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> info1
        {
            // info1 to info4 are nullable integers with the same unconditional hook and report
            // sequence.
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
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_interview_question_reponse_DYN_interview", "DYN_interview")]
        public DYN_interview DYN_interview
        {
            get
            {
                // Parent DYN_interview; Value may be null until the reference is loaded or set,
                // and assigning it places this row in that interview's
                // DYN_interview_question_reponse collection on the other end of the association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_interview>("BM_databaseModel.DYN_interview_question_reponse_DYN_interview", "DYN_interview").Value;
            }
            // Assigning null removes the link from this side.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_interview>("BM_databaseModel.DYN_interview_question_reponse_DYN_interview", "DYN_interview").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_interview> DYN_interviewReference
        {
            get
            {
                // Exposes the EntityReference for Load, IsLoaded and EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_interview>("BM_databaseModel.DYN_interview_question_reponse_DYN_interview", "DYN_interview");
            }
            set
            {
                // Null assignments are ignored; non-null ones are wired in with
                // InitializeRelatedReference, as when a data-contract graph is read back.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_interview>("BM_databaseModel.DYN_interview_question_reponse_DYN_interview", "DYN_interview", value);
                }
            }
        }

        #endregion

    }

    #endregion

}

/*
 * Defines Entity Framework entity classes for the BM_databaseModel model, each deriving from
 * EntityObject so an ObjectContext can track its changes. Each scalar property keeps its value in
 * a private backing field and wraps every write in ReportPropertyChanging and
 * ReportPropertyChanged, which is how a tracking context learns of edits. Key setters skip both
 * calls when the value is unchanged. Static Create methods build an instance with only its key
 * set. Links between DYN_presse_article, DYN_presse_journal, DYN_interview and DYN_championnat
 * live in each entity's RelationshipManager rather than in fields, and are found by association
 * and role names.
 */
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
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_presse_article")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_presse_article : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_presse_article object.
        /// </summary>
        /// <param name="id_article">Initial value of the id_article property.</param>
        public static DYN_presse_article CreateDYN_presse_article(global::System.Int32 id_article)
        {
            // Only the key is assigned here: every nullable property stays null and both
            // navigation ends start empty. A new object's _id_article is already 0, so
            // CreateDYN_presse_article(0) finds no change in the setter and raises no
            // notifications, while CreateDYN_presse_article(7) runs through ReportPropertyChanging
            // and ReportPropertyChanged.
            DYN_presse_article dYN_presse_article = new DYN_presse_article();
            dYN_presse_article.id_article = id_article;
            // The returned object is detached and belongs to no ObjectContext until it is added or
            // attached, so the notifications raised while it was being built are not recorded by
            // any context.
            return dYN_presse_article;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_article
        {
            get
            {
                return _id_article;
            }
            set
            {
                // The equality check makes assigning the current key again a no-op. This matters
                // because Entity Framework refuses a key change inside ReportPropertyChanging when
                // the entity is already tracked as unchanged or modified, so a same-value
                // assignment would otherwise throw.
                if (_id_article != value)
                {
                    // The order is required: the changing notice must come before the field is
                    // written so the tracker can keep the original value, and the changed notice
                    // after, so it sees the new one. Dropping or swapping either call leaves a
                    // tracking context with a wrong picture of the entity.
                    ReportPropertyChanging("id_article");
                    // For an Int32, SetValidValue returns the value as given, so any integer,
                    // including 0 and negatives, is accepted as a key.
                    _id_article = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_article");
                }
            }
        }
        /// <summary>
        /// Written only through id_article. Assigning this field directly would skip both
        /// notifications and the change would go unnoticed by a tracking context.
        /// </summary>
        private global::System.Int32 _id_article;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> id_journal
        {
            get
            {
                return _id_journal;
            }
            set
            {
                // Unlike the key setter, there is no equality check here, so assigning the value
                // it already holds still raises both notifications.
                ReportPropertyChanging("id_journal");
                // Null is accepted and stored as an empty Nullable, in line with IsNullable=true
                // on the attribute.
                _id_journal = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_journal");
            }
        }
        /// <summary>
        /// Stays null on a new instance until id_journal is set. The setter writes only this field
        /// and does not touch the DYN_presse_journal reference declared below.
        /// </summary>
        private Nullable<global::System.Int32> _id_journal;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String id_titre
        {
            get
            {
                return _id_titre;
            }
            set
            {
                ReportPropertyChanging("id_titre");
                // The second argument, true, tells SetValidValue that null is allowed. With false,
                // a null string would be rejected with an exception instead of stored.
                _id_titre = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("id_titre");
            }
        }
        private global::System.String _id_titre;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> info1
        {
            get
            {
                return _info1;
            }
            set
            {
                // info1 through info4 share one pattern: each is an independent nullable Int32
                // with no range check, and each raises notifications on every write.
                ReportPropertyChanging("info1");
                _info1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info1");
            }
        }
        private Nullable<global::System.Int32> _info1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> info2
        {
            get
            {
                return _info2;
            }
            set
            {
                ReportPropertyChanging("info2");
                // No relation between info1, info2, info3 and info4 is enforced, so any mix of
                // null and set values can be stored.
                _info2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info2");
            }
        }
        private Nullable<global::System.Int32> _info2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> info3
        {
            get
            {
                return _info3;
            }
            set
            {
                ReportPropertyChanging("info3");
                _info3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info3");
            }
        }
        private Nullable<global::System.Int32> _info3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> info4
        {
            get
            {
                return _info4;
            }
            set
            {
                ReportPropertyChanging("info4");
                _info4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("info4");
            }
        }
        private Nullable<global::System.Int32> _info4;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String type_article
        {
            get
            {
                return _type_article;
            }
            set
            {
                ReportPropertyChanging("type_article");
                // Handled like id_titre: SetValidValue is told null is allowed, so a null
                // type_article is stored rather than refused.
                _type_article = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("type_article");
            }
        }
        private global::System.String _type_article;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> importance
        {
            get
            {
                return _importance;
            }
            set
            {
                ReportPropertyChanging("importance");
                // Any Int32 or null is stored as given. No range or ordering of importance values
                // is checked here.
                _importance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("importance");
            }
        }
        private Nullable<global::System.Int32> _importance;
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_presse_article_DYN_journal", "DYN_presse_journal")]
        public DYN_presse_journal DYN_presse_journal
        {
            get
            {
                // Reads the single journal at the far end of DYN_presse_article_DYN_journal
                // through the EntityReference held by the RelationshipManager. Value is null when
                // no journal is related or it has not been loaded. Whether reading it triggers a
                // load depends on the context's lazy-loading setting.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_presse_journal>("BM_databaseModel.DYN_presse_article_DYN_journal", "DYN_presse_journal").Value;
            }
            // Assigning a journal sets the relationship on both ends, so that journal's
            // DYN_presse_article collection gains this article. Assigning null ends the link to
            // the current journal.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_presse_journal>("BM_databaseModel.DYN_presse_article_DYN_journal", "DYN_presse_journal").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_presse_journal> DYN_presse_journalReference
        {
            get
            {
                // Returns the EntityReference itself rather than its Value, which gives callers
                // Load, IsLoaded and EntityKey without reading the related journal. The
                // association and role strings must match the navigation attribute and
                // DYN_presse_journal.DYN_presse_article exactly, or the RelationshipManager cannot
                // find the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_presse_journal>("BM_databaseModel.DYN_presse_article_DYN_journal", "DYN_presse_journal");
            }
            set
            {
                // A null assignment is ignored and the existing reference is kept. A non-null one
                // is handed to InitializeRelatedReference, which wires an externally built
                // reference object into this entity, as happens when a serializer rebuilds it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_presse_journal>("BM_databaseModel.DYN_presse_article_DYN_journal", "DYN_presse_journal", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_interview_DYN_presse_article", "DYN_interview")]
        public EntityCollection<DYN_interview> DYN_interview
        {
            get
            {
                // Returns the live collection on the DYN_interview end of
                // DYN_interview_DYN_presse_article. Adding or removing items changes the
                // relationship itself, and the collection holds nothing until items are attached
                // or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_interview>("BM_databaseModel.DYN_interview_DYN_presse_article", "DYN_interview");
            }
            set
            {
                // As with the journal reference, null is ignored. A non-null collection is
                // installed with InitializeRelatedCollection instead of replacing the relationship
                // contents item by item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_interview>("BM_databaseModel.DYN_interview_DYN_presse_article", "DYN_interview", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_presse_journal")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_presse_journal : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_presse_journal object.
        /// </summary>
        /// <param name="id_journal">Initial value of the id_journal property.</param>
        public static DYN_presse_journal CreateDYN_presse_journal(global::System.Int32 id_journal)
        {
            // Builds a journal with only id_journal set. id_championnat and date start null, and
            // the article collection starts empty.
            DYN_presse_journal dYN_presse_journal = new DYN_presse_journal();
            dYN_presse_journal.id_journal = id_journal;
            return dYN_presse_journal;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_journal
        {
            get
            {
                return _id_journal;
            }
            set
            {
                // Same guard as the article key. Here id_journal is the key, while
                // DYN_presse_article.id_journal is a plain nullable property, and neither setter
                // copies its value to the other.
                if (_id_journal != value)
                {
                    ReportPropertyChanging("id_journal");
                    _id_journal = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_journal");
                }
            }
        }
        private global::System.Int32 _id_journal;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> id_championnat
        {
            get
            {
                return _id_championnat;
            }
            set
            {
                // Kept alongside the DYN_championnat navigation property. This setter changes only
                // the field and leaves that reference as it was.
                ReportPropertyChanging("id_championnat");
                _id_championnat = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_championnat");
            }
        }
        private Nullable<global::System.Int32> _id_championnat;
    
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
                // For a nullable DateTime, SetValidValue passes the value through, so no rounding
                // or conversion happens before it is stored.
                ReportPropertyChanging("date");
                _date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date");
            }
        }
        /// <summary>
        /// Null on a new instance. Only the value given to the setter is ever stored here.
        /// </summary>
        private Nullable<global::System.DateTime> _date;
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_presse_article_DYN_journal", "DYN_presse_article")]
        public EntityCollection<DYN_presse_article> DYN_presse_article
        {
            get
            {
                // The many end of DYN_presse_article_DYN_journal, the same association that
                // DYN_presse_article.DYN_presse_journal reads from the other side. Adding an
                // article here therefore also sets that article's journal reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_presse_article>("BM_databaseModel.DYN_presse_article_DYN_journal", "DYN_presse_article");
            }
            set
            {
                // A null assignment leaves the current collection in place. A non-null one goes to
                // InitializeRelatedCollection, as when a serializer supplies the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_presse_article>("BM_databaseModel.DYN_presse_article_DYN_journal", "DYN_presse_article", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_presse_journal_DYN_championnat", "DYN_championnat")]
        public DYN_championnat DYN_championnat
        {
            get
            {
                // The single DYN_championnat at the far end of DYN_presse_journal_DYN_championnat.
                // It is null when the journal has no championnat or it has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_championnat>("BM_databaseModel.DYN_presse_journal_DYN_championnat", "DYN_championnat").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_championnat>("BM_databaseModel.DYN_presse_journal_DYN_championnat", "DYN_championnat").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_championnat> DYN_championnatReference
        {
            get
            {
                // Exposes the reference object so callers can call Load or read EntityKey without
                // fetching the championnat.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_championnat>("BM_databaseModel.DYN_presse_journal_DYN_championnat", "DYN_championnat");
            }
            set
            {
                // Null is ignored here too, so setting this property to null does not break the
                // link to a championnat.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_championnat>("BM_databaseModel.DYN_presse_journal_DYN_championnat", "DYN_championnat", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_pret")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_pret : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_pret object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_pret CreateDYN_pret(global::System.Int32 id)
        {
            // Only id is set. Every other property of a new instance starts null.
            DYN_pret dYN_pret = new DYN_pret();
            dYN_pret.id = id;
            return dYN_pret;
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
                // Skipping an unchanged key avoids the tracker's refusal of key edits on tracked
                // entities.
                if (_id != value)
                {
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        private global::System.Int32 _id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> idj
        {
            get
            {
                return _idj;
            }
            set
            {
                // idj, idt_emet and idt_recep are plain nullable Int32 values. This class declares
                // no navigation properties for them, so they hold raw values only.
                ReportPropertyChanging("idj");
                _idj = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idj");
            }
        }
        private Nullable<global::System.Int32> _idj;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> idt_emet
        {
            get
            {
                return _idt_emet;
            }
            set
            {
                ReportPropertyChanging("idt_emet");
                _idt_emet = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idt_emet");
            }
        }
        /// <summary>
        /// Backing field for idt_emet. It is independent of idt_recep, and the two may hold the
        /// same value.
        /// </summary>
        private Nullable<global::System.Int32> _idt_emet;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> idt_recep
        {
            get
            {
                return _idt_recep;
            }
            set
            {
                ReportPropertyChanging("idt_recep");
                _idt_recep = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idt_recep");
            }
        }
        private Nullable<global::System.Int32> _idt_recep;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> date_jour
        {
            get
            {
                return _date_jour;
            }
            set
            {
                // date_jour, date_mois and date_annee are three independent nullable Int32 values.
                // Nothing here checks that together they make a valid date, so for example 0 or -5
                // is stored as given, and one part may be null while the others are set.
                ReportPropertyChanging("date_jour");
                _date_jour = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date_jour");
            }
        }
        private Nullable<global::System.Int32> _date_jour;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> date_mois
        {
            get
            {
                return _date_mois;
            }
            set
            {
                ReportPropertyChanging("date_mois");
                _date_mois = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date_mois");
            }
        }
        private Nullable<global::System.Int32> _date_mois;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> date_annee
        {
            get
            {
                return _date_annee;
            }
            set
            {
                ReportPropertyChanging("date_annee");
                _date_annee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date_annee");
            }
        }
        private Nullable<global::System.Int32> _date_annee;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> accepte
        {
            get
            {
                return _accepte;
            }
            set
            {
                // Stored as a nullable Int32 rather than a bool, so null, 0, 1 and any other
                // integer are all distinct stored values. The setter does not limit them.
                ReportPropertyChanging("accepte");
                _accepte = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("accepte");
            }
        }
        private Nullable<global::System.Int32> _accepte;
    
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_qualifie_coupe_europe")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_qualifie_coupe_europe : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_qualifie_coupe_europe object.
        /// </summary>
        /// <param name="coupe_id">Initial value of the coupe_id property.</param>
        /// <param name="id_equipe">Initial value of the id_equipe property.</param>
        /// <param name="annee">Initial value of the annee property.</param>
        public static DYN_qualifie_coupe_europe CreateDYN_qualifie_coupe_europe(global::System.Int32 coupe_id, global::System.Int32 id_equipe, global::System.Int32 annee)
        {
            // All three key parts are required because together they form the entity key, while
            // prelim is left null. For example, (3, 12, 1) and (3, 12, 2) share coupe_id and
            // id_equipe but differ in annee, so they are separate entities.
            DYN_qualifie_coupe_europe dYN_qualifie_coupe_europe = new DYN_qualifie_coupe_europe();
            dYN_qualifie_coupe_europe.coupe_id = coupe_id;
            dYN_qualifie_coupe_europe.id_equipe = id_equipe;
            dYN_qualifie_coupe_europe.annee = annee;
            return dYN_qualifie_coupe_europe;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 coupe_id
        {
            get
            {
                return _coupe_id;
            }
            set
            {
                // Each of the three key setters has its own guard. On a tracked entity, changing
                // any single part of the composite key is refused, while re-assigning the same
                // value is not.
                if (_coupe_id != value)
                {
                    ReportPropertyChanging("coupe_id");
                    _coupe_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("coupe_id");
                }
            }
        }
        private global::System.Int32 _coupe_id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_equipe
        {
            get
            {
                return _id_equipe;
            }
            set
            {
                if (_id_equipe != value)
                {
                    ReportPropertyChanging("id_equipe");
                    _id_equipe = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_equipe");
                }
            }
        }
        private global::System.Int32 _id_equipe;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> prelim
        {
            get
            {
                return _prelim;
            }
            set
            {
                // prelim is the only non-key property of this entity. It accepts null or any Int32
                // and raises notifications on every write.
                ReportPropertyChanging("prelim");
                _prelim = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("prelim");
            }
        }
        private Nullable<global::System.Int32> _prelim;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 annee
        {
            get
            {
                return _annee;
            }
            set
            {
                // annee is the third part of the composite key and follows the same guarded
                // pattern as coupe_id and id_equipe.
                if (_annee != value)
                {
                    ReportPropertyChanging("annee");
                    _annee = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("annee");
                }
            }
        }
        private global::System.Int32 _annee;
    
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_raccourci")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_raccourci : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_raccourci object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_raccourci CreateDYN_raccourci(global::System.Int32 id)
        {
            // id is the key even though it is declared after texte and fonction. The key comes
            // from EntityKeyProperty=true on its attribute, not from declaration order.
            DYN_raccourci dYN_raccourci = new DYN_raccourci();
            dYN_raccourci.id = id;
            return dYN_raccourci;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String texte
        {
            get
            {
                return _texte;
            }
            set
            {
                ReportPropertyChanging("texte");
                // Null is allowed for texte. No length limit is checked here, so any length
                // reaching the database depends on the column.
                _texte = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("texte");
            }
        }
        private global::System.String _texte;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fonction
        {
            get
            {
                return _fonction;
            }
            set
            {
                ReportPropertyChanging("fonction");
                // Same handling as texte: a nullable string stored as given, with notifications on
                // every write.
                _fonction = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("fonction");
            }
        }
        private global::System.String _fonction;
    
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
                // The guard keeps a same-value key assignment from reaching ReportPropertyChanging
                // on a tracked entity.
                if (_id != value)
                {
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        private global::System.Int32 _id;
    
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_rapport_espoir")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_rapport_espoir : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_rapport_espoir object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_rapport_espoir CreateDYN_rapport_espoir(global::System.Int32 id)
        {
            // Only the key is set. id_espoir and the four integer measures start null.
            DYN_rapport_espoir dYN_rapport_espoir = new DYN_rapport_espoir();
            dYN_rapport_espoir.id = id;
            return dYN_rapport_espoir;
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
                // Identical key guard to the other entities, so an unchanged id raises no
                // notifications.
                if (_id != value)
                {
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        private global::System.Int32 _id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> id_espoir
        {
            get
            {
                return _id_espoir;
            }
            set
            {
                // A nullable Int32 with no navigation property declared for it. Only the value is
                // stored.
                ReportPropertyChanging("id_espoir");
                _id_espoir = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_espoir");
            }
        }
        private Nullable<global::System.Int32> _id_espoir;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> fini
        {
            get
            {
                return _fini;
            }
            set
            {
                // fini, potentiel, motivation and frequence are independent nullable Int32 values
                // with no range or consistency checks between them.
                ReportPropertyChanging("fini");
                _fini = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("fini");
            }
        }
        private Nullable<global::System.Int32> _fini;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> potentiel
        {
            get
            {
                return _potentiel;
            }
            set
            {
                ReportPropertyChanging("potentiel");
                _potentiel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("potentiel");
            }
        }
        private Nullable<global::System.Int32> _potentiel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> motivation
        {
            get
            {
                return _motivation;
            }
            set
            {
                ReportPropertyChanging("motivation");
                _motivation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("motivation");
            }
        }
        private Nullable<global::System.Int32> _motivation;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> frequence
        {
            get
            {
                return _frequence;
            }
            set
            {
                ReportPropertyChanging("frequence");
                // As with the other non-key setters, both notifications fire even when the stored
                // value does not change.
                _frequence = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("frequence");
            }
        }
        private Nullable<global::System.Int32> _frequence;
    
        #endregion

    }

    #endregion
    
}

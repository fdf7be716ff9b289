/*
 * Maps one row of the DYN_trade_joueur entity in the BM_databaseModel conceptual model to a
 * change-tracked Entity Framework object. The row has an int key, five nullable int columns and
 * one navigation to DYN_trade. Each scalar setter wraps its field write between
 * ReportPropertyChanging and ReportPropertyChanged so that an attached ObjectContext sees the
 * edit. The two navigation members keep no field of their own and go through the
 * RelationshipManager that the EntityObject base supplies. DataContract with IsReference=true
 * makes the DataContractSerializer write an instance once and refer back to it when the graph
 * reaches it again.
 */
namespace WELVIVO
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable, EdmEntityType(NamespaceName="BM_databaseModel", Name="DYN_trade_joueur"), DataContract(IsReference=true)]
    public class DYN_trade_joueur : EntityObject
    {
        /// <summary>
        /// Backing field for the entity key; it is zero until the factory or a query result assigns
        /// it.
        /// </summary>
        private int _id;
        /// <summary>
        /// Nullable backing fields: null stands for a NULL column, and a new instance starts with
        /// all five null.
        /// </summary>
        private int? _idj;
        private int? _id_draft;
        private int? _idt_emet;
        private int? _idt_recep;
        private int? _id_trade;

        /// <summary>
        /// Sets only the key. For example, CreateDYN_trade_joueur(7) gives id 7 with idj, id_draft,
        /// idt_emet, idt_recep and id_trade all null.
        /// </summary>
        public static DYN_trade_joueur CreateDYN_trade_joueur(int id)
        {
            return new DYN_trade_joueur { id = id };
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Only a different value is reported, so assigning the same key again raises no
                // notifications. The nullable setters below have no such check and notify on every
                // assignment.
                if (this._id != value)
                {
                    // Changing must come before the write and Changed after it. The string passed
                    // must be this property's own name so the tracker can match it to the mapped
                    // member.
                    this.ReportPropertyChanging("id");
                    this._id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? id_draft
        {
            get
            {
                return this._id_draft;
            }
            set
            {
                this.ReportPropertyChanging("id_draft");
                this._id_draft = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_draft");
            }
        }

        /// <summary>
        /// Kept as a plain scalar: neither this getter nor the DYN_trade navigation below reads the
        /// other's storage.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? id_trade
        {
            get
            {
                return this._id_trade;
            }
            set
            {
                this.ReportPropertyChanging("id_trade");
                this._id_trade = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_trade");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? idj
        {
            get
            {
                return this._idj;
            }
            set
            {
                this.ReportPropertyChanging("idj");
                this._idj = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("idj");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? idt_emet
        {
            get
            {
                return this._idt_emet;
            }
            set
            {
                this.ReportPropertyChanging("idt_emet");
                this._idt_emet = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("idt_emet");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? idt_recep
        {
            get
            {
                return this._idt_recep;
            }
            set
            {
                this.ReportPropertyChanging("idt_recep");
                this._idt_recep = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("idt_recep");
            }
        }

        /// <summary>
        /// Gets or sets the related DYN_trade through the relationship
        /// BM_databaseModel.DYN_TRADE_JOUEUR_DYN_TRADE and role DYN_trade, and yields null when no
        /// related entity is present. XmlIgnore and SoapIgnore leave it out of XML and SOAP output,
        /// while DataMember keeps it in data-contract output.
        /// </summary>
        [DataMember, SoapIgnore, XmlIgnore, EdmRelationshipNavigationProperty("BM_databaseModel", "DYN_TRADE_JOUEUR_DYN_TRADE", "DYN_trade")]
        public DYN_trade DYN_trade
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_trade>("BM_databaseModel.DYN_TRADE_JOUEUR_DYN_TRADE", "DYN_trade").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_trade>("BM_databaseModel.DYN_TRADE_JOUEUR_DYN_TRADE", "DYN_trade").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so callers can load it or read its key without going
        /// through Value. Browsable(false) hides it from designers and property grids.
        /// </summary>
        [DataMember, Browsable(false)]
        public EntityReference<DYN_trade> DYN_tradeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_trade>("BM_databaseModel.DYN_TRADE_JOUEUR_DYN_TRADE", "DYN_trade");
            }
            set
            {
                // A null assignment is ignored. A non-null reference, such as one rebuilt by
                // deserialization, is attached to this entity's relationship manager through
                // InitializeRelatedReference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_trade>("BM_databaseModel.DYN_TRADE_JOUEUR_DYN_TRADE", "DYN_trade", value);
                }
            }
        }
    }
}

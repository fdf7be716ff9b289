/*
 * Maps the DYN_transfert entity of BM_databaseModel as an int key plus five nullable int columns,
 * with no navigation properties. Every setter reports to the Entity Framework tracker before and
 * after writing its field, so an attached context marks that column modified and includes it when
 * saving. IsReference=true on the data contract keeps object identity when the instance is
 * serialized.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable, EdmEntityType(NamespaceName="BM_databaseModel", Name="DYN_transfert"), DataContract(IsReference=true)]
    public class DYN_transfert : EntityObject
    {
        /// <summary>
        /// Key field: an int, so it cannot hold null and defaults to zero.
        /// </summary>
        private int _id;
        private int? _idj;
        private int? _idt_emet;
        private int? _idt_recep;
        private int? _montant;
        /// <summary>
        /// accepte is a nullable int rather than a bool, so null and every int value are all
        /// storable; this class gives its values no meaning.
        /// </summary>
        private int? _accepte;

        /// <summary>
        /// Only the key is required. For example, CreateDYN_transfert(3) gives id 3 with montant,
        /// accepte, idj, idt_emet and idt_recep null.
        /// </summary>
        public static DYN_transfert CreateDYN_transfert(int id)
        {
            return new DYN_transfert { id = id };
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
                // Equal-value guard: reassigning the same key sends no change notifications,
                // unlike the nullable setters below.
                if (this._id != value)
                {
                    this.ReportPropertyChanging("id");
                    this._id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? accepte
        {
            get
            {
                return this._accepte;
            }
            set
            {
                // Both reports are raised even when the new value equals the old one.
                this.ReportPropertyChanging("accepte");
                this._accepte = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("accepte");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
        /// Any int, including zero or a negative number, is stored as given, because nothing in
        /// this class checks its range.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? montant
        {
            get
            {
                return this._montant;
            }
            set
            {
                this.ReportPropertyChanging("montant");
                this._montant = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("montant");
            }
        }
    }
}

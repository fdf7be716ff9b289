/*
 * Maps the DYN_trophe entity of BM_databaseModel as an int key and eight nullable int columns,
 * with no navigation properties. Any related row therefore has to be fetched separately by its
 * number. Each setter passes the value through StructuralObject.SetValidValue, bracketed by
 * ReportPropertyChanging and ReportPropertyChanged, which is the sequence the Entity Framework
 * change tracker expects from an EntityObject. The attributes map the class to the conceptual type
 * and include every scalar in data-contract serialization.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable, EdmEntityType(NamespaceName="BM_databaseModel", Name="DYN_trophe"), DataContract(IsReference=true)]
    public class DYN_trophe : EntityObject
    {
        /// <summary>
        /// Key field, zero until assigned.
        /// </summary>
        private int _id;
        /// <summary>
        /// Nullable fields; null maps to a NULL column and is distinct from zero.
        /// </summary>
        private int? _id_equipe;
        private int? _pays_id;
        private int? _coupe;
        private int? _id_championnat;
        /// <summary>
        /// saison_debut and saison_fin are independent: either may be null alone, and nothing here
        /// keeps saison_debut at or below saison_fin.
        /// </summary>
        private int? _saison_debut;
        private int? _saison_fin;
        private int? _position;
        private int? _id_coach;

        /// <summary>
        /// Sets only the key. For example, CreateDYN_trophe(12) gives id 12 and leaves all eight
        /// other columns null, so callers fill the rest before saving if they need values.
        /// </summary>
        public static DYN_trophe CreateDYN_trophe(int id)
        {
            return new DYN_trophe { id = id };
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
                // Skips the reports when the key is unchanged; on an attached entity the tracker
                // refuses an actual key change.
                if (this._id != value)
                {
                    // Changing, the write and Changed must stay in this order for the tracker to
                    // record the original and new values.
                    this.ReportPropertyChanging("id");
                    this._id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? id_championnat
        {
            get
            {
                return this._id_championnat;
            }
            set
            {
                // Nullable setters report on every assignment, including one that repeats the
                // current value.
                this.ReportPropertyChanging("id_championnat");
                this._id_championnat = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_championnat");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? id_coach
        {
            get
            {
                return this._id_coach;
            }
            set
            {
                this.ReportPropertyChanging("id_coach");
                this._id_coach = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_coach");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? id_equipe
        {
            get
            {
                return this._id_equipe;
            }
            set
            {
                this.ReportPropertyChanging("id_equipe");
                this._id_equipe = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_equipe");
            }
        }

        /// <summary>
        /// coupe is held as a nullable int like the other columns, and this class gives its values
        /// no meaning.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? coupe
        {
            get
            {
                return this._coupe;
            }
            set
            {
                this.ReportPropertyChanging("coupe");
                this._coupe = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("coupe");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? pays_id
        {
            get
            {
                return this._pays_id;
            }
            set
            {
                this.ReportPropertyChanging("pays_id");
                this._pays_id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("pays_id");
            }
        }

        /// <summary>
        /// Zero, negative and null all pass through unchanged, so any rule on allowed values lives
        /// with the callers.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? position
        {
            get
            {
                return this._position;
            }
            set
            {
                this.ReportPropertyChanging("position");
                this._position = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("position");
            }
        }

        /// <summary>
        /// Plain int with no conversion; saison_fin below is handled the same way.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? saison_debut
        {
            get
            {
                return this._saison_debut;
            }
            set
            {
                this.ReportPropertyChanging("saison_debut");
                this._saison_debut = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("saison_debut");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? saison_fin
        {
            get
            {
                return this._saison_fin;
            }
            set
            {
                this.ReportPropertyChanging("saison_fin");
                this._saison_fin = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("saison_fin");
            }
        }
    }
}

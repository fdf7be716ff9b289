/*
 * Maps the STA_calendrier_coupe entity of BM_databaseModel to a change-tracked Entity Framework
 * object with an int key and nine nullable int columns. Three of them, date_jour, date_mois and
 * date_annee, hold a calendar date split into separate parts. The key comes from the
 * EntityKeyProperty=true attribute on id, not from the order in which fields and properties are
 * declared. Each setter wraps its write in ReportPropertyChanging and ReportPropertyChanged so an
 * attached ObjectContext tracks that column. There are no navigation properties.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable, EdmEntityType(NamespaceName="BM_databaseModel", Name="STA_calendrier_coupe"), DataContract(IsReference=true)]
    public class STA_calendrier_coupe : EntityObject
    {
        /// <summary>
        /// Nullable column fields; each starts null on a new instance, and null maps to a NULL
        /// column.
        /// </summary>
        private int? _coupe_id;
        private int? _pays_id;
        private int? _tour_nb;
        /// <summary>
        /// The date is stored as three independent ints, so any part may be null on its own, and
        /// nothing here ties them to a real day. For example, date_jour 31 with date_mois 2 is
        /// accepted, so code building a DateTime from them has to handle that case and partial
        /// nulls.
        /// </summary>
        private int? _date_jour;
        private int? _date_mois;
        private int? _date_annee;
        /// <summary>
        /// Stored apart from the three date parts and not derived from them, so it can disagree
        /// with the date they form.
        /// </summary>
        private int? _semaine_jour;
        private int? _equipe_nb;
        private int? _n_match;
        /// <summary>
        /// Key field, declared last; its position has no effect on the mapping.
        /// </summary>
        private int _id;

        /// <summary>
        /// Only the key is set. For example, CreateSTA_calendrier_coupe(20) gives id 20 with every
        /// date part, counter and id column null.
        /// </summary>
        public static STA_calendrier_coupe CreateSTA_calendrier_coupe(int id)
        {
            return new STA_calendrier_coupe { id = id };
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? coupe_id
        {
            get
            {
                return this._coupe_id;
            }
            set
            {
                // Like every nullable setter here, this one reports even when the value is
                // unchanged.
                this.ReportPropertyChanging("coupe_id");
                this._coupe_id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("coupe_id");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? date_annee
        {
            get
            {
                return this._date_annee;
            }
            set
            {
                // Year, day and month have separate setters, so a date changed part by part passes
                // through partial states and is tracked as separate column changes.
                this.ReportPropertyChanging("date_annee");
                this._date_annee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("date_annee");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? date_jour
        {
            get
            {
                return this._date_jour;
            }
            set
            {
                this.ReportPropertyChanging("date_jour");
                this._date_jour = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("date_jour");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? date_mois
        {
            get
            {
                return this._date_mois;
            }
            set
            {
                this.ReportPropertyChanging("date_mois");
                this._date_mois = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("date_mois");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? equipe_nb
        {
            get
            {
                return this._equipe_nb;
            }
            set
            {
                // Stored as given, so a count of zero, a negative count or null is not rejected
                // here.
                this.ReportPropertyChanging("equipe_nb");
                this._equipe_nb = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("equipe_nb");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? n_match
        {
            get
            {
                return this._n_match;
            }
            set
            {
                this.ReportPropertyChanging("n_match");
                this._n_match = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("n_match");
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

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? semaine_jour
        {
            get
            {
                return this._semaine_jour;
            }
            set
            {
                this.ReportPropertyChanging("semaine_jour");
                this._semaine_jour = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("semaine_jour");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? tour_nb
        {
            get
            {
                return this._tour_nb;
            }
            set
            {
                this.ReportPropertyChanging("tour_nb");
                this._tour_nb = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("tour_nb");
            }
        }

        /// <summary>
        /// Entity key, marked EntityKeyProperty=true and IsNullable=false. Entity Framework
        /// identifies the object by it and refuses a change to it once the entity is attached.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Without this equal-value check, even assigning the same key to an attached
                // entity would pass through ReportPropertyChanging and its key-change check.
                if (this._id != value)
                {
                    this.ReportPropertyChanging("id");
                    this._id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }
    }
}

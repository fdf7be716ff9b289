/*
 * Entity Framework entity for the STA_coupe_europe type of the BM_databaseModel conceptual model.
 * Each instance holds one row keyed by coupe_id, plus nullable integer and string columns grouped
 * under the prefixes premier_tour_, deuxieme_tour_, troisieme_tour_, tournoi_add_ and final_.
 * Every property setter runs the same sequence: a partial Changing hook, then
 * ReportPropertyChanging so the change tracker can capture the old value, then the field write
 * through StructuralObject.SetValidValue, then ReportPropertyChanged, then a partial Changed hook.
 * Only the key setter skips the whole sequence when the value is unchanged. New instances come
 * from the static factory, which sets nothing but the key.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="STA_coupe_europe")]
    [DataContract(IsReference=true)]
    public partial class STA_coupe_europe : EntityObject
    {
        #region Entity fields
    
        /// <summary>
        /// Backing field for the entity key. As a plain int it starts at 0 until the factory or the
        /// setter assigns it, and it is the only field in this class that cannot hold null.
        /// </summary>
        private int _coupe_id;
        /// <summary>
        /// Every field from here on is a Nullable&lt;int&gt; or a string, so a freshly constructed
        /// object has all of them null. Code that reads them must check HasValue or null first.
        /// </summary>
        private global::System.Nullable<int> _nb_equipe_qualifie;
        private global::System.Nullable<int> _nb_equipe_tournoi_add;
        private global::System.Nullable<int> _nb_equipe_add_oui;
        /// <summary>
        /// String columns such as this one are written with SetValidValue(value, true), which
        /// accepts null. No length or content limit is checked in this class.
        /// </summary>
        private global::System.String _nom_coupe;
        /// <summary>
        /// The premier_tour_, deuxieme_tour_ and troisieme_tour_ groups each keep a _format string
        /// beside nullable integer counts. These are independent fields, and nothing in this class
        /// keeps one group consistent with another or with the top-level counts.
        /// </summary>
        private global::System.String _premier_tour_format;
        private global::System.Nullable<int> _premier_tour_nb_poule;
        private global::System.Nullable<int> _premier_tour_nb_match;
        private global::System.String _deuxieme_tour_format;
        private global::System.Nullable<int> _deuxieme_tour_nb_poule;
        private global::System.Nullable<int> _deuxieme_tour_nb_match;
        private global::System.String _troisieme_tour_format;
        private global::System.Nullable<int> _troisieme_tour_nb_poule;
        private global::System.Nullable<int> _troisieme_tour_nb_match;
        /// <summary>
        /// tournoi_add_nb_poule and tournoi_add_nb_match are strings, whereas the _nb_poule and
        /// _nb_match fields of the other groups are Nullable&lt;int&gt;. Callers therefore get text
        /// back from these two and must parse it themselves.
        /// </summary>
        private global::System.String _tournoi_add_nb_poule;
        private global::System.String _tournoi_add_nb_match;
        private global::System.Nullable<int> _premier_tour_poule_qualifie;
        private global::System.Nullable<int> _deuxieme_tour_poule_qualifie;
        private global::System.Nullable<int> _troisieme_tour_poule_qualifie;
        /// <summary>
        /// Separate _nb_equipe counts exist for the deuxieme_tour_, troisieme_tour_ and final_
        /// groups; the premier_tour_ group has none. nb_equipe_qualifie and nb_equipe_tournoi_add
        /// sit at the top level instead.
        /// </summary>
        private global::System.Nullable<int> _deuxieme_tour_nb_equipe;
        private global::System.Nullable<int> _troisieme_tour_nb_equipe;
        /// <summary>
        /// Each group splits its start into a _jour_debut integer and a _mois_debut integer. No
        /// range is checked, so any int, negative or zero included, is stored exactly as given.
        /// </summary>
        private global::System.Nullable<int> _tournoi_add_jour_debut;
        private global::System.Nullable<int> _tournoi_add_mois_debut;
        private global::System.Nullable<int> _premier_tour_jour_debut;
        private global::System.Nullable<int> _premier_tour_mois_debut;
        private global::System.Nullable<int> _deuxieme_tour_jour_debut;
        private global::System.Nullable<int> _deuxieme_tour_mois_debut;
        private global::System.Nullable<int> _troisieme_tour_jour_debut;
        private global::System.Nullable<int> _troisieme_tour_mois_debut;
        /// <summary>
        /// This field's name lacks the _add_ infix used by the other tournoi fields
        /// (tournoi_ecart_match, not tournoi_add_ecart_match). Search for both spellings when
        /// changing that group.
        /// </summary>
        private global::System.Nullable<int> _tournoi_ecart_match;
        /// <summary>
        /// The premier_tour_ field is spelled _jour_sabatiques with a trailing s, while the
        /// deuxieme_tour_, troisieme_tour_ and final_ fields use _jour_sabatique. The property
        /// names and the strings passed to the Report calls follow the same spellings.
        /// </summary>
        private global::System.Nullable<int> _premier_tour_jour_sabatiques;
        private global::System.Nullable<int> _premier_tour_ecart_match;
        private global::System.Nullable<int> _deuxieme_tour_jour_sabatique;
        private global::System.Nullable<int> _deuxieme_tour_ecart_match;
        private global::System.Nullable<int> _troisieme_tour_jour_sabatique;
        private global::System.Nullable<int> _troisieme_tour_ecart_match;
        /// <summary>
        /// The final_ group's format string is named final_nb_format, not final_format. It is a
        /// nullable string like the other _format fields.
        /// </summary>
        private global::System.String _final_nb_format;
        private global::System.Nullable<int> _final_nb_equipe;
        private global::System.Nullable<int> _final_nb_match;
        private global::System.Nullable<int> _final_ecart_match;
        private global::System.Nullable<int> _final_jour_sabatique;
        private global::System.Nullable<int> _final_jour_debut;
        private global::System.Nullable<int> _final_mois_debut;
        /// <summary>
        /// final_lieu is a Nullable&lt;int&gt;, like the counts, not a string.
        /// </summary>
        private global::System.Nullable<int> _final_lieu;

        #endregion

    
        /// <summary>
        /// Create a new STA_coupe_europe object.
        /// </summary>
        /// <param name="coupe_id">Initial value of the coupe_id property.</param>
        public static STA_coupe_europe CreateSTA_coupe_europe(global::System.Int32 coupe_id)
        {
            // Uses the parameterless constructor, so every nullable column starts as null and only
            // the key gets a value.
            STA_coupe_europe sTA_coupe_europe = new STA_coupe_europe();
            // Assigns through the coupe_id setter rather than the field. With coupe_id 0, the
            // equality guard sees 0 == 0 and skips the hooks and notifications. Any other value,
            // say 4, runs the full sequence while the object is still detached.
            sTA_coupe_europe.coupe_id = coupe_id;
            // The returned entity is not attached to any context; it is tracked only once the
            // caller adds it to one.
            return sTA_coupe_europe;
        }

        #region Entity Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int coupe_id
        {
            get
            {
                // Returns the backing field directly; reading calls neither the change tracker nor
                // any hook.
                return _coupe_id;
            }
            set
            {
                // This guard is what sets the key apart from the other properties. Assigning 12
                // when _coupe_id is already 12 does nothing, while changing 12 to 13 fires both
                // hooks and both notifications. Entity Framework refuses key changes on an entity
                // it already tracks (other than a newly added one), so set the key before
                // attaching.
                if (_coupe_id != value)
                {
                    // Runs before anything is reported, so an implementation that throws here
                    // leaves both the field and the change tracker untouched.
                    Oncoupe_idChanging(value);
                    // Must come before the write, because the tracker records the original value
                    // at this point. The string must match the mapped property name exactly for
                    // the notification to resolve.
                    ReportPropertyChanging("coupe_id");
                    // For an int, SetValidValue returns the value unchanged. The call keeps this
                    // setter uniform with the string setters, which do check nullability.
                    _coupe_id = StructuralObject.SetValidValue(value);
                    // Marks the property as changed on the tracker and raises PropertyChanged for
                    // bound observers. It runs only after the new value is stored.
                    ReportPropertyChanged("coupe_id");
                    // Runs last, so an implementation sees both the stored value and the tracker's
                    // updated state.
                    Oncoupe_idChanged();
                }
            }
        }
        /// <summary>
        /// Partial hook declarations. If no other part of this partial class implements them, the
        /// compiler removes the calls and their argument evaluation. An implementation receives the
        /// proposed value before it is stored.
        /// </summary>
        partial void Oncoupe_idChanging(int value);
        /// <summary>
        /// Takes no argument; read coupe_id inside an implementation to get the new value.
        /// </summary>
        partial void Oncoupe_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> nb_equipe_qualifie
        {
            get
            {
                return _nb_equipe_qualifie;
            }
            set
            {
                // Unlike coupe_id, this and every other non-key setter has no equality check.
                // Assigning the value already held, even null over null, still runs both hooks and
                // both notifications.
                Onnb_equipe_qualifieChanging(value);
                ReportPropertyChanging("nb_equipe_qualifie");
                // A null value is stored as null, so HasValue is false. SetValidValue does no
                // range check, so a count of -3 passes through unchanged.
                _nb_equipe_qualifie = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nb_equipe_qualifie");
                Onnb_equipe_qualifieChanged();
            }
        }
        /// <summary>
        /// Same contract as the coupe_id hooks, except that the Changing value may be null.
        /// </summary>
        partial void Onnb_equipe_qualifieChanging(global::System.Nullable<int> value);
        partial void Onnb_equipe_qualifieChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> nb_equipe_tournoi_add
        {
            get
            {
                return _nb_equipe_tournoi_add;
            }
            set
            {
                Onnb_equipe_tournoi_addChanging(value);
                ReportPropertyChanging("nb_equipe_tournoi_add");
                // Written with the same sequence; no other field is recalculated when this count
                // changes.
                _nb_equipe_tournoi_add = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nb_equipe_tournoi_add");
                Onnb_equipe_tournoi_addChanged();
            }
        }
        partial void Onnb_equipe_tournoi_addChanging(global::System.Nullable<int> value);
        partial void Onnb_equipe_tournoi_addChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> nb_equipe_add_oui
        {
            get
            {
                return _nb_equipe_add_oui;
            }
            set
            {
                Onnb_equipe_add_ouiChanging(value);
                ReportPropertyChanging("nb_equipe_add_oui");
                // Stored as any int or null; no other value is derived from it in this class.
                _nb_equipe_add_oui = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nb_equipe_add_oui");
                Onnb_equipe_add_ouiChanged();
            }
        }
        partial void Onnb_equipe_add_ouiChanging(global::System.Nullable<int> value);
        partial void Onnb_equipe_add_ouiChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nom_coupe
        {
            get
            {
                return _nom_coupe;
            }
            set
            {
                Onnom_coupeChanging(value);
                ReportPropertyChanging("nom_coupe");
                // The true argument tells SetValidValue that null is allowed. With false, a null
                // would raise a ConstraintException before the field is written.
                _nom_coupe = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nom_coupe");
                Onnom_coupeChanged();
            }
        }
        /// <summary>
        /// The Changing hook receives the incoming string, which may be null, before SetValidValue
        /// runs.
        /// </summary>
        partial void Onnom_coupeChanging(global::System.String value);
        partial void Onnom_coupeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String premier_tour_format
        {
            get
            {
                return _premier_tour_format;
            }
            set
            {
                Onpremier_tour_formatChanging(value);
                ReportPropertyChanging("premier_tour_format");
                // Text is stored exactly as given; SetValidValue neither trims nor normalizes it,
                // so "A" and "a " are different stored values.
                _premier_tour_format = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("premier_tour_format");
                Onpremier_tour_formatChanged();
            }
        }
        partial void Onpremier_tour_formatChanging(global::System.String value);
        partial void Onpremier_tour_formatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> premier_tour_nb_poule
        {
            get
            {
                return _premier_tour_nb_poule;
            }
            set
            {
                Onpremier_tour_nb_pouleChanging(value);
                ReportPropertyChanging("premier_tour_nb_poule");
                // The nullable overload returns its input unchanged, so 0 and null stay distinct
                // states: 0 has HasValue true, while null has it false.
                _premier_tour_nb_poule = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("premier_tour_nb_poule");
                Onpremier_tour_nb_pouleChanged();
            }
        }
        partial void Onpremier_tour_nb_pouleChanging(global::System.Nullable<int> value);
        partial void Onpremier_tour_nb_pouleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> premier_tour_nb_match
        {
            get
            {
                return _premier_tour_nb_match;
            }
            set
            {
                Onpremier_tour_nb_matchChanging(value);
                ReportPropertyChanging("premier_tour_nb_match");
                // No check ties this value to premier_tour_nb_poule; for example, 2 pools and 1
                // match are stored without complaint.
                _premier_tour_nb_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("premier_tour_nb_match");
                Onpremier_tour_nb_matchChanged();
            }
        }
        partial void Onpremier_tour_nb_matchChanging(global::System.Nullable<int> value);
        partial void Onpremier_tour_nb_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String deuxieme_tour_format
        {
            get
            {
                return _deuxieme_tour_format;
            }
            set
            {
                Ondeuxieme_tour_formatChanging(value);
                ReportPropertyChanging("deuxieme_tour_format");
                // Follows the premier_tour_format pattern; changing it does not reset any
                // deuxieme_tour_ count.
                _deuxieme_tour_format = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("deuxieme_tour_format");
                Ondeuxieme_tour_formatChanged();
            }
        }
        partial void Ondeuxieme_tour_formatChanging(global::System.String value);
        partial void Ondeuxieme_tour_formatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> deuxieme_tour_nb_poule
        {
            get
            {
                return _deuxieme_tour_nb_poule;
            }
            set
            {
                Ondeuxieme_tour_nb_pouleChanging(value);
                ReportPropertyChanging("deuxieme_tour_nb_poule");
                // Stored independently of premier_tour_nb_poule; neither value is derived from the
                // other.
                _deuxieme_tour_nb_poule = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("deuxieme_tour_nb_poule");
                Ondeuxieme_tour_nb_pouleChanged();
            }
        }
        partial void Ondeuxieme_tour_nb_pouleChanging(global::System.Nullable<int> value);
        partial void Ondeuxieme_tour_nb_pouleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> deuxieme_tour_nb_match
        {
            get
            {
                return _deuxieme_tour_nb_match;
            }
            set
            {
                Ondeuxieme_tour_nb_matchChanging(value);
                ReportPropertyChanging("deuxieme_tour_nb_match");
                _deuxieme_tour_nb_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("deuxieme_tour_nb_match");
                Ondeuxieme_tour_nb_matchChanged();
            }
        }
        partial void Ondeuxieme_tour_nb_matchChanging(global::System.Nullable<int> value);
        partial void Ondeuxieme_tour_nb_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String troisieme_tour_format
        {
            get
            {
                return _troisieme_tour_format;
            }
            set
            {
                Ontroisieme_tour_formatChanging(value);
                ReportPropertyChanging("troisieme_tour_format");
                // A new _format value leaves troisieme_tour_nb_poule and troisieme_tour_nb_match
                // as they were, so callers that change the format must update those counts
                // themselves.
                _troisieme_tour_format = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("troisieme_tour_format");
                Ontroisieme_tour_formatChanged();
            }
        }
        partial void Ontroisieme_tour_formatChanging(global::System.String value);
        partial void Ontroisieme_tour_formatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> troisieme_tour_nb_poule
        {
            get
            {
                return _troisieme_tour_nb_poule;
            }
            set
            {
                Ontroisieme_tour_nb_pouleChanging(value);
                ReportPropertyChanging("troisieme_tour_nb_poule");
                _troisieme_tour_nb_poule = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("troisieme_tour_nb_poule");
                Ontroisieme_tour_nb_pouleChanged();
            }
        }
        partial void Ontroisieme_tour_nb_pouleChanging(global::System.Nullable<int> value);
        partial void Ontroisieme_tour_nb_pouleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> troisieme_tour_nb_match
        {
            get
            {
                return _troisieme_tour_nb_match;
            }
            set
            {
                Ontroisieme_tour_nb_matchChanging(value);
                ReportPropertyChanging("troisieme_tour_nb_match");
                _troisieme_tour_nb_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("troisieme_tour_nb_match");
                Ontroisieme_tour_nb_matchChanged();
            }
        }
        partial void Ontroisieme_tour_nb_matchChanging(global::System.Nullable<int> value);
        partial void Ontroisieme_tour_nb_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tournoi_add_nb_poule
        {
            get
            {
                return _tournoi_add_nb_poule;
            }
            set
            {
                Ontournoi_add_nb_pouleChanging(value);
                ReportPropertyChanging("tournoi_add_nb_poule");
                // Because this count is a string, it goes through the string overload with nulls
                // allowed. A value like "4" is kept as text, and no parsing happens on write.
                _tournoi_add_nb_poule = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("tournoi_add_nb_poule");
                Ontournoi_add_nb_pouleChanged();
            }
        }
        partial void Ontournoi_add_nb_pouleChanging(global::System.String value);
        partial void Ontournoi_add_nb_pouleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tournoi_add_nb_match
        {
            get
            {
                return _tournoi_add_nb_match;
            }
            set
            {
                Ontournoi_add_nb_matchChanging(value);
                ReportPropertyChanging("tournoi_add_nb_match");
                // Same text handling as tournoi_add_nb_poule: any string, or null, is stored
                // without conversion.
                _tournoi_add_nb_match = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("tournoi_add_nb_match");
                Ontournoi_add_nb_matchChanged();
            }
        }
        partial void Ontournoi_add_nb_matchChanging(global::System.String value);
        partial void Ontournoi_add_nb_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> premier_tour_poule_qualifie
        {
            get
            {
                return _premier_tour_poule_qualifie;
            }
            set
            {
                Onpremier_tour_poule_qualifieChanging(value);
                ReportPropertyChanging("premier_tour_poule_qualifie");
                // No relation to premier_tour_nb_poule is enforced, so a value larger than that
                // count is accepted.
                _premier_tour_poule_qualifie = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("premier_tour_poule_qualifie");
                Onpremier_tour_poule_qualifieChanged();
            }
        }
        partial void Onpremier_tour_poule_qualifieChanging(global::System.Nullable<int> value);
        partial void Onpremier_tour_poule_qualifieChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> deuxieme_tour_poule_qualifie
        {
            get
            {
                return _deuxieme_tour_poule_qualifie;
            }
            set
            {
                Ondeuxieme_tour_poule_qualifieChanging(value);
                ReportPropertyChanging("deuxieme_tour_poule_qualifie");
                _deuxieme_tour_poule_qualifie = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("deuxieme_tour_poule_qualifie");
                Ondeuxieme_tour_poule_qualifieChanged();
            }
        }
        partial void Ondeuxieme_tour_poule_qualifieChanging(global::System.Nullable<int> value);
        partial void Ondeuxieme_tour_poule_qualifieChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> troisieme_tour_poule_qualifie
        {
            get
            {
                return _troisieme_tour_poule_qualifie;
            }
            set
            {
                Ontroisieme_tour_poule_qualifieChanging(value);
                ReportPropertyChanging("troisieme_tour_poule_qualifie");
                _troisieme_tour_poule_qualifie = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("troisieme_tour_poule_qualifie");
                Ontroisieme_tour_poule_qualifieChanged();
            }
        }
        partial void Ontroisieme_tour_poule_qualifieChanging(global::System.Nullable<int> value);
        partial void Ontroisieme_tour_poule_qualifieChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> deuxieme_tour_nb_equipe
        {
            get
            {
                return _deuxieme_tour_nb_equipe;
            }
            set
            {
                Ondeuxieme_tour_nb_equipeChanging(value);
                ReportPropertyChanging("deuxieme_tour_nb_equipe");
                // Assigned independently of the premier_tour_ fields. This class computes no
                // totals, so any value derived from earlier groups must be computed and assigned
                // by the caller.
                _deuxieme_tour_nb_equipe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("deuxieme_tour_nb_equipe");
                Ondeuxieme_tour_nb_equipeChanged();
            }
        }
        partial void Ondeuxieme_tour_nb_equipeChanging(global::System.Nullable<int> value);
        partial void Ondeuxieme_tour_nb_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> troisieme_tour_nb_equipe
        {
            get
            {
                return _troisieme_tour_nb_equipe;
            }
            set
            {
                Ontroisieme_tour_nb_equipeChanging(value);
                ReportPropertyChanging("troisieme_tour_nb_equipe");
                _troisieme_tour_nb_equipe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("troisieme_tour_nb_equipe");
                Ontroisieme_tour_nb_equipeChanged();
            }
        }
        partial void Ontroisieme_tour_nb_equipeChanging(global::System.Nullable<int> value);
        partial void Ontroisieme_tour_nb_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> tournoi_add_jour_debut
        {
            get
            {
                return _tournoi_add_jour_debut;
            }
            set
            {
                Ontournoi_add_jour_debutChanging(value);
                ReportPropertyChanging("tournoi_add_jour_debut");
                // No check that the pair with tournoi_add_mois_debut forms a real calendar value;
                // 31 with 2 is stored as given.
                _tournoi_add_jour_debut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tournoi_add_jour_debut");
                Ontournoi_add_jour_debutChanged();
            }
        }
        partial void Ontournoi_add_jour_debutChanging(global::System.Nullable<int> value);
        partial void Ontournoi_add_jour_debutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> tournoi_add_mois_debut
        {
            get
            {
                return _tournoi_add_mois_debut;
            }
            set
            {
                Ontournoi_add_mois_debutChanging(value);
                ReportPropertyChanging("tournoi_add_mois_debut");
                // Written on its own, so changing only this half of the pair leaves
                // tournoi_add_jour_debut untouched.
                _tournoi_add_mois_debut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tournoi_add_mois_debut");
                Ontournoi_add_mois_debutChanged();
            }
        }
        partial void Ontournoi_add_mois_debutChanging(global::System.Nullable<int> value);
        partial void Ontournoi_add_mois_debutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> premier_tour_jour_debut
        {
            get
            {
                return _premier_tour_jour_debut;
            }
            set
            {
                Onpremier_tour_jour_debutChanging(value);
                ReportPropertyChanging("premier_tour_jour_debut");
                // A separate setter call from premier_tour_mois_debut; setting both raises two
                // change notifications.
                _premier_tour_jour_debut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("premier_tour_jour_debut");
                Onpremier_tour_jour_debutChanged();
            }
        }
        partial void Onpremier_tour_jour_debutChanging(global::System.Nullable<int> value);
        partial void Onpremier_tour_jour_debutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> premier_tour_mois_debut
        {
            get
            {
                return _premier_tour_mois_debut;
            }
            set
            {
                Onpremier_tour_mois_debutChanging(value);
                ReportPropertyChanging("premier_tour_mois_debut");
                _premier_tour_mois_debut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("premier_tour_mois_debut");
                Onpremier_tour_mois_debutChanged();
            }
        }
        partial void Onpremier_tour_mois_debutChanging(global::System.Nullable<int> value);
        partial void Onpremier_tour_mois_debutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> deuxieme_tour_jour_debut
        {
            get
            {
                return _deuxieme_tour_jour_debut;
            }
            set
            {
                Ondeuxieme_tour_jour_debutChanging(value);
                ReportPropertyChanging("deuxieme_tour_jour_debut");
                _deuxieme_tour_jour_debut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("deuxieme_tour_jour_debut");
                Ondeuxieme_tour_jour_debutChanged();
            }
        }
        partial void Ondeuxieme_tour_jour_debutChanging(global::System.Nullable<int> value);
        partial void Ondeuxieme_tour_jour_debutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> deuxieme_tour_mois_debut
        {
            get
            {
                return _deuxieme_tour_mois_debut;
            }
            set
            {
                Ondeuxieme_tour_mois_debutChanging(value);
                ReportPropertyChanging("deuxieme_tour_mois_debut");
                _deuxieme_tour_mois_debut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("deuxieme_tour_mois_debut");
                Ondeuxieme_tour_mois_debutChanged();
            }
        }
        partial void Ondeuxieme_tour_mois_debutChanging(global::System.Nullable<int> value);
        partial void Ondeuxieme_tour_mois_debutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> troisieme_tour_jour_debut
        {
            get
            {
                return _troisieme_tour_jour_debut;
            }
            set
            {
                Ontroisieme_tour_jour_debutChanging(value);
                ReportPropertyChanging("troisieme_tour_jour_debut");
                _troisieme_tour_jour_debut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("troisieme_tour_jour_debut");
                Ontroisieme_tour_jour_debutChanged();
            }
        }
        partial void Ontroisieme_tour_jour_debutChanging(global::System.Nullable<int> value);
        partial void Ontroisieme_tour_jour_debutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> troisieme_tour_mois_debut
        {
            get
            {
                return _troisieme_tour_mois_debut;
            }
            set
            {
                Ontroisieme_tour_mois_debutChanging(value);
                ReportPropertyChanging("troisieme_tour_mois_debut");
                _troisieme_tour_mois_debut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("troisieme_tour_mois_debut");
                Ontroisieme_tour_mois_debutChanged();
            }
        }
        partial void Ontroisieme_tour_mois_debutChanging(global::System.Nullable<int> value);
        partial void Ontroisieme_tour_mois_debutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> tournoi_ecart_match
        {
            get
            {
                return _tournoi_ecart_match;
            }
            set
            {
                Ontournoi_ecart_matchChanging(value);
                ReportPropertyChanging("tournoi_ecart_match");
                // This field is reported under the name tournoi_ecart_match, so the notification
                // string here must not gain the _add_ infix.
                _tournoi_ecart_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tournoi_ecart_match");
                Ontournoi_ecart_matchChanged();
            }
        }
        partial void Ontournoi_ecart_matchChanging(global::System.Nullable<int> value);
        partial void Ontournoi_ecart_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> premier_tour_jour_sabatiques
        {
            get
            {
                return _premier_tour_jour_sabatiques;
            }
            set
            {
                Onpremier_tour_jour_sabatiquesChanging(value);
                ReportPropertyChanging("premier_tour_jour_sabatiques");
                // The string carries the trailing s of the property name. When copying this block
                // for another group, keep each string matched to its own property, or the
                // notification will not resolve.
                _premier_tour_jour_sabatiques = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("premier_tour_jour_sabatiques");
                Onpremier_tour_jour_sabatiquesChanged();
            }
        }
        partial void Onpremier_tour_jour_sabatiquesChanging(global::System.Nullable<int> value);
        partial void Onpremier_tour_jour_sabatiquesChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> premier_tour_ecart_match
        {
            get
            {
                return _premier_tour_ecart_match;
            }
            set
            {
                Onpremier_tour_ecart_matchChanging(value);
                ReportPropertyChanging("premier_tour_ecart_match");
                _premier_tour_ecart_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("premier_tour_ecart_match");
                Onpremier_tour_ecart_matchChanged();
            }
        }
        partial void Onpremier_tour_ecart_matchChanging(global::System.Nullable<int> value);
        partial void Onpremier_tour_ecart_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> deuxieme_tour_jour_sabatique
        {
            get
            {
                return _deuxieme_tour_jour_sabatique;
            }
            set
            {
                Ondeuxieme_tour_jour_sabatiqueChanging(value);
                ReportPropertyChanging("deuxieme_tour_jour_sabatique");
                // Spelled without the trailing s, matching the deuxieme_tour_jour_sabatique
                // property.
                _deuxieme_tour_jour_sabatique = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("deuxieme_tour_jour_sabatique");
                Ondeuxieme_tour_jour_sabatiqueChanged();
            }
        }
        partial void Ondeuxieme_tour_jour_sabatiqueChanging(global::System.Nullable<int> value);
        partial void Ondeuxieme_tour_jour_sabatiqueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> deuxieme_tour_ecart_match
        {
            get
            {
                return _deuxieme_tour_ecart_match;
            }
            set
            {
                Ondeuxieme_tour_ecart_matchChanging(value);
                ReportPropertyChanging("deuxieme_tour_ecart_match");
                // Stored as any int or null; no minimum gap between dates is checked here.
                _deuxieme_tour_ecart_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("deuxieme_tour_ecart_match");
                Ondeuxieme_tour_ecart_matchChanged();
            }
        }
        partial void Ondeuxieme_tour_ecart_matchChanging(global::System.Nullable<int> value);
        partial void Ondeuxieme_tour_ecart_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> troisieme_tour_jour_sabatique
        {
            get
            {
                return _troisieme_tour_jour_sabatique;
            }
            set
            {
                Ontroisieme_tour_jour_sabatiqueChanging(value);
                ReportPropertyChanging("troisieme_tour_jour_sabatique");
                _troisieme_tour_jour_sabatique = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("troisieme_tour_jour_sabatique");
                Ontroisieme_tour_jour_sabatiqueChanged();
            }
        }
        partial void Ontroisieme_tour_jour_sabatiqueChanging(global::System.Nullable<int> value);
        partial void Ontroisieme_tour_jour_sabatiqueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> troisieme_tour_ecart_match
        {
            get
            {
                return _troisieme_tour_ecart_match;
            }
            set
            {
                Ontroisieme_tour_ecart_matchChanging(value);
                ReportPropertyChanging("troisieme_tour_ecart_match");
                _troisieme_tour_ecart_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("troisieme_tour_ecart_match");
                Ontroisieme_tour_ecart_matchChanged();
            }
        }
        partial void Ontroisieme_tour_ecart_matchChanging(global::System.Nullable<int> value);
        partial void Ontroisieme_tour_ecart_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String final_nb_format
        {
            get
            {
                return _final_nb_format;
            }
            set
            {
                Onfinal_nb_formatChanging(value);
                ReportPropertyChanging("final_nb_format");
                // Null is accepted through the true argument, like the other _format strings.
                _final_nb_format = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("final_nb_format");
                Onfinal_nb_formatChanged();
            }
        }
        partial void Onfinal_nb_formatChanging(global::System.String value);
        partial void Onfinal_nb_formatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> final_nb_equipe
        {
            get
            {
                return _final_nb_equipe;
            }
            set
            {
                Onfinal_nb_equipeChanging(value);
                ReportPropertyChanging("final_nb_equipe");
                // No check relates this count to final_nb_match or to troisieme_tour_nb_equipe.
                _final_nb_equipe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("final_nb_equipe");
                Onfinal_nb_equipeChanged();
            }
        }
        partial void Onfinal_nb_equipeChanging(global::System.Nullable<int> value);
        partial void Onfinal_nb_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> final_nb_match
        {
            get
            {
                return _final_nb_match;
            }
            set
            {
                Onfinal_nb_matchChanging(value);
                ReportPropertyChanging("final_nb_match");
                _final_nb_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("final_nb_match");
                Onfinal_nb_matchChanged();
            }
        }
        partial void Onfinal_nb_matchChanging(global::System.Nullable<int> value);
        partial void Onfinal_nb_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> final_ecart_match
        {
            get
            {
                return _final_ecart_match;
            }
            set
            {
                Onfinal_ecart_matchChanging(value);
                ReportPropertyChanging("final_ecart_match");
                _final_ecart_match = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("final_ecart_match");
                Onfinal_ecart_matchChanged();
            }
        }
        partial void Onfinal_ecart_matchChanging(global::System.Nullable<int> value);
        partial void Onfinal_ecart_matchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> final_jour_sabatique
        {
            get
            {
                return _final_jour_sabatique;
            }
            set
            {
                Onfinal_jour_sabatiqueChanging(value);
                ReportPropertyChanging("final_jour_sabatique");
                // Spelled like the deuxieme_tour_ and troisieme_tour_ fields, without the trailing
                // s used by premier_tour_.
                _final_jour_sabatique = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("final_jour_sabatique");
                Onfinal_jour_sabatiqueChanged();
            }
        }
        partial void Onfinal_jour_sabatiqueChanging(global::System.Nullable<int> value);
        partial void Onfinal_jour_sabatiqueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> final_jour_debut
        {
            get
            {
                return _final_jour_debut;
            }
            set
            {
                Onfinal_jour_debutChanging(value);
                ReportPropertyChanging("final_jour_debut");
                _final_jour_debut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("final_jour_debut");
                Onfinal_jour_debutChanged();
            }
        }
        partial void Onfinal_jour_debutChanging(global::System.Nullable<int> value);
        partial void Onfinal_jour_debutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> final_mois_debut
        {
            get
            {
                return _final_mois_debut;
            }
            set
            {
                Onfinal_mois_debutChanging(value);
                ReportPropertyChanging("final_mois_debut");
                _final_mois_debut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("final_mois_debut");
                Onfinal_mois_debutChanged();
            }
        }
        partial void Onfinal_mois_debutChanging(global::System.Nullable<int> value);
        partial void Onfinal_mois_debutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> final_lieu
        {
            get
            {
                return _final_lieu;
            }
            set
            {
                Onfinal_lieuChanging(value);
                ReportPropertyChanging("final_lieu");
                // Last mapped column. Any added property needs a field, a property carrying the
                // same EdmScalarProperty and DataMember attributes, and its hook pair, all
                // following this same sequence.
                _final_lieu = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("final_lieu");
                Onfinal_lieuChanged();
            }
        }
        partial void Onfinal_lieuChanging(global::System.Nullable<int> value);
        partial void Onfinal_lieuChanged();

        #endregion

    
    }
}

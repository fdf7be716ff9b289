/*
 * Maps one row of the DYN_salle_affluence entity in the BM_databaseModel conceptual model onto an
 * Entity Framework EntityObject keyed by id_match, with every other column held as a nullable
 * Int32, Double or DateTime. Callers build an instance with CreateDYN_salle_affluence or the
 * parameterless constructor, then read and assign properties. Each setter wraps its write in
 * ReportPropertyChanging and ReportPropertyChanged, so an object context tracking the instance
 * records the change and saves it later. No member computes one column from another or checks a
 * value against a range; the class only stores and reports.
 */
namespace WELVIVO
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Serializable lets binary serialization copy the private backing fields. DataContract with
    /// IsReference=true makes the data-contract serializer write each instance once and refer back
    /// to it, so a graph that reaches the same entity twice, or loops, round-trips as one object
    /// rather than as copies. EdmEntityType binds the class to the conceptual type through the
    /// exact NamespaceName and Name strings, so renaming either here without renaming it in the
    /// model breaks the mapping.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_salle_affluence")]
    public class DYN_salle_affluence : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new DYN_salle_affluence object.
        /// </summary>
        /// <param name="id_match">Initial value of the id_match property.</param>
        public static DYN_salle_affluence CreateDYN_salle_affluence(global::System.Int32 id_match)
        {
            // The parameterless constructor leaves the key at 0 and every nullable column null, so
            // the factory only has to set the key. Example: CreateDYN_salle_affluence(12) returns
            // an object with id_match 12, and date, every count and every amount null until
            // assigned.
            DYN_salle_affluence dYN_salle_affluence = new DYN_salle_affluence();
            // Assigning through the property rather than the field runs the change reporting; on a
            // fresh object that no context tracks yet, this only stores the value.
            dYN_salle_affluence.id_match = id_match;
            return dYN_salle_affluence;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// EntityKeyProperty = true makes id_match the only key member of this type, so two tracked
        /// DYN_salle_affluence objects in one context cannot share a value. IsNullable = false
        /// matches the non-nullable Int32.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_match
        {
            // Getters return the backing field without notifying anything, so reading a property
            // has no effect on change tracking.
            get
            {
                return _id_match;
            }
            set
            {
                // The equality guard turns an assignment of the current value into a no-op.
                // Without it, reassigning the same key on an entity attached to a context would
                // still reach ReportPropertyChanging, which Entity Framework rejects for key
                // members of tracked entities by throwing InvalidOperationException.
                if (_id_match != value)
                {
                    // Changing must come before the write so the tracker can capture the old
                    // value, and Changed must come after it so the tracker and PropertyChanged
                    // listeners see the new one. Swapping the calls or dropping either one breaks
                    // that pairing.
                    ReportPropertyChanging("id_match");
                    _id_match = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_match");
                }
            }
        }
        /// <summary>
        /// This field backs the key. Its default of 0 is the key that an instance built without the
        /// factory carries until id_match is assigned.
        /// </summary>
        private global::System.Int32 _id_match;
    
        /// <summary>
        /// Non-key columns are declared IsNullable = true and typed Nullable&lt;T&gt;, so null
        /// means that no value is stored, which is a different state from a stored 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_equipe
        {
            get
            {
                return _id_equipe;
            }
            set
            {
                // Unlike the key setter, this setter has no equality guard. Every assignment,
                // including one that repeats the current value, raises both notifications, so
                // PropertyChanged listeners fire once per assignment.
                ReportPropertyChanging("id_equipe");
                _id_equipe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_equipe");
            }
        }
        private Nullable<global::System.Int32> _id_equipe;
    
        /// <summary>
        /// date is stored exactly as given. The setter neither changes its Kind nor trims the time
        /// part, so two values for the same day compare unequal when their times differ.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> date
        {
            get
            {
                return _date;
            }
            set
            {
                // The change tracker and PropertyChanged listeners identify the member by this
                // string. It is kept equal to the property name, so renaming a property means
                // updating both strings in its setter.
                ReportPropertyChanging("date");
                _date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date");
            }
        }
        private Nullable<global::System.DateTime> _date;
    
        /// <summary>
        /// total_affluence is a stored column, not a computed one: no member of the class adds the
        /// affluence_* values into it. Example: setting affluence_sud_1 to 100 and affluence_est_1
        /// to 50 leaves total_affluence at its last assigned value, which is null on a new object.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> total_affluence
        {
            get
            {
                return _total_affluence;
            }
            set
            {
                ReportPropertyChanging("total_affluence");
                _total_affluence = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("total_affluence");
            }
        }
        private Nullable<global::System.Int32> _total_affluence;
    
        /// <summary>
        /// total_recettes is likewise independent of every *_recettes column below. If it should
        /// equal their sum, the caller computes that sum and assigns it here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> total_recettes
        {
            get
            {
                return _total_recettes;
            }
            set
            {
                ReportPropertyChanging("total_recettes");
                _total_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("total_recettes");
            }
        }
        private Nullable<global::System.Double> _total_recettes;
    
        /// <summary>
        /// affluence_sud_1 starts a block of twenty Int32? columns, five each under sud, est, nord
        /// and ouest, numbered 1 to 5. All share the same getter and setter shape; only the names
        /// and name strings differ.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_sud_1
        {
            get
            {
                return _affluence_sud_1;
            }
            set
            {
                // When these values are summed with C# lifted operators, any null operand makes
                // the result null: 100 + null gives null. A caller that wants a number writes
                // (affluence_sud_1 ?? 0) for each term.
                ReportPropertyChanging("affluence_sud_1");
                _affluence_sud_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_sud_1");
            }
        }
        /// <summary>
        /// Backing fields hold the value between notifications. Writing one directly, instead of
        /// going through its property, skips both reports, so the tracker never sees that change
        /// and does not save it.
        /// </summary>
        private Nullable<global::System.Int32> _affluence_sud_1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_sud_2
        {
            get
            {
                return _affluence_sud_2;
            }
            set
            {
                ReportPropertyChanging("affluence_sud_2");
                // Summing five Int32 counts can pass Int32.MaxValue. In an unchecked context the
                // result wraps to a negative number; in a checked context it throws
                // OverflowException.
                _affluence_sud_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_sud_2");
            }
        }
        private Nullable<global::System.Int32> _affluence_sud_2;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_sud_3
        {
            get
            {
                return _affluence_sud_3;
            }
            set
            {
                ReportPropertyChanging("affluence_sud_3");
                _affluence_sud_3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_sud_3");
            }
        }
        private Nullable<global::System.Int32> _affluence_sud_3;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_sud_4
        {
            get
            {
                return _affluence_sud_4;
            }
            set
            {
                ReportPropertyChanging("affluence_sud_4");
                _affluence_sud_4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_sud_4");
            }
        }
        private Nullable<global::System.Int32> _affluence_sud_4;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_sud_5
        {
            get
            {
                return _affluence_sud_5;
            }
            set
            {
                ReportPropertyChanging("affluence_sud_5");
                _affluence_sud_5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_sud_5");
            }
        }
        private Nullable<global::System.Int32> _affluence_sud_5;
    
        /// <summary>
        /// The est group repeats the sud shape. Adding a sixth member to any group means adding
        /// both a property here and a matching member in the BM_databaseModel entity, because
        /// EdmScalarProperty refers to a member of that model.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_est_1
        {
            get
            {
                return _affluence_est_1;
            }
            set
            {
                ReportPropertyChanging("affluence_est_1");
                _affluence_est_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_est_1");
            }
        }
        private Nullable<global::System.Int32> _affluence_est_1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_est_2
        {
            get
            {
                return _affluence_est_2;
            }
            set
            {
                ReportPropertyChanging("affluence_est_2");
                _affluence_est_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_est_2");
            }
        }
        private Nullable<global::System.Int32> _affluence_est_2;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_est_3
        {
            get
            {
                return _affluence_est_3;
            }
            set
            {
                ReportPropertyChanging("affluence_est_3");
                _affluence_est_3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_est_3");
            }
        }
        private Nullable<global::System.Int32> _affluence_est_3;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_est_4
        {
            get
            {
                return _affluence_est_4;
            }
            set
            {
                ReportPropertyChanging("affluence_est_4");
                _affluence_est_4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_est_4");
            }
        }
        private Nullable<global::System.Int32> _affluence_est_4;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_est_5
        {
            get
            {
                return _affluence_est_5;
            }
            set
            {
                ReportPropertyChanging("affluence_est_5");
                _affluence_est_5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_est_5");
            }
        }
        private Nullable<global::System.Int32> _affluence_est_5;
    
        /// <summary>
        /// The nord group follows the same pattern; its five values are stored separately and are
        /// never combined in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_nord_1
        {
            get
            {
                return _affluence_nord_1;
            }
            set
            {
                ReportPropertyChanging("affluence_nord_1");
                _affluence_nord_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_nord_1");
            }
        }
        private Nullable<global::System.Int32> _affluence_nord_1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_nord_2
        {
            get
            {
                return _affluence_nord_2;
            }
            set
            {
                ReportPropertyChanging("affluence_nord_2");
                _affluence_nord_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_nord_2");
            }
        }
        private Nullable<global::System.Int32> _affluence_nord_2;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_nord_3
        {
            get
            {
                return _affluence_nord_3;
            }
            set
            {
                ReportPropertyChanging("affluence_nord_3");
                _affluence_nord_3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_nord_3");
            }
        }
        private Nullable<global::System.Int32> _affluence_nord_3;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_nord_4
        {
            get
            {
                return _affluence_nord_4;
            }
            set
            {
                ReportPropertyChanging("affluence_nord_4");
                _affluence_nord_4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_nord_4");
            }
        }
        private Nullable<global::System.Int32> _affluence_nord_4;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_nord_5
        {
            get
            {
                return _affluence_nord_5;
            }
            set
            {
                ReportPropertyChanging("affluence_nord_5");
                _affluence_nord_5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_nord_5");
            }
        }
        private Nullable<global::System.Int32> _affluence_nord_5;
    
        /// <summary>
        /// The ouest group closes the twenty sector columns. As with the others, an unset value
        /// stays null rather than 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_ouest_1
        {
            get
            {
                return _affluence_ouest_1;
            }
            set
            {
                ReportPropertyChanging("affluence_ouest_1");
                _affluence_ouest_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_ouest_1");
            }
        }
        private Nullable<global::System.Int32> _affluence_ouest_1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_ouest_2
        {
            get
            {
                return _affluence_ouest_2;
            }
            set
            {
                ReportPropertyChanging("affluence_ouest_2");
                _affluence_ouest_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_ouest_2");
            }
        }
        private Nullable<global::System.Int32> _affluence_ouest_2;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_ouest_3
        {
            get
            {
                return _affluence_ouest_3;
            }
            set
            {
                ReportPropertyChanging("affluence_ouest_3");
                _affluence_ouest_3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_ouest_3");
            }
        }
        private Nullable<global::System.Int32> _affluence_ouest_3;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_ouest_4
        {
            get
            {
                return _affluence_ouest_4;
            }
            set
            {
                ReportPropertyChanging("affluence_ouest_4");
                _affluence_ouest_4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_ouest_4");
            }
        }
        private Nullable<global::System.Int32> _affluence_ouest_4;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> affluence_ouest_5
        {
            get
            {
                return _affluence_ouest_5;
            }
            set
            {
                ReportPropertyChanging("affluence_ouest_5");
                _affluence_ouest_5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("affluence_ouest_5");
            }
        }
        private Nullable<global::System.Int32> _affluence_ouest_5;
    
        /// <summary>
        /// boutique_recettes starts the Double? columns named *_recettes. They hold binary
        /// floating-point values, so sums can differ from decimal arithmetic in the last digits;
        /// for example, 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> boutique_recettes
        {
            get
            {
                return _boutique_recettes;
            }
            set
            {
                ReportPropertyChanging("boutique_recettes");
                _boutique_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("boutique_recettes");
            }
        }
        private Nullable<global::System.Double> _boutique_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> buvette_recettes
        {
            get
            {
                return _buvette_recettes;
            }
            set
            {
                ReportPropertyChanging("buvette_recettes");
                _buvette_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("buvette_recettes");
            }
        }
        private Nullable<global::System.Double> _buvette_recettes;
    
        /// <summary>
        /// animations_recettes is not derived from animations_cheerleaders_recettes,
        /// animations_mascotte_recettes or animations_speaker_recettes; each of the four is
        /// assigned separately.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> animations_recettes
        {
            get
            {
                return _animations_recettes;
            }
            set
            {
                ReportPropertyChanging("animations_recettes");
                _animations_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("animations_recettes");
            }
        }
        private Nullable<global::System.Double> _animations_recettes;
    
        /// <summary>
        /// entretien_recettes stands alongside entretien_buvette_recettes,
        /// entretien_boutiques_recettes and entretien_tribunes_recettes with no code linking their
        /// values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> entretien_recettes
        {
            get
            {
                return _entretien_recettes;
            }
            set
            {
                ReportPropertyChanging("entretien_recettes");
                _entretien_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("entretien_recettes");
            }
        }
        private Nullable<global::System.Double> _entretien_recettes;
    
        /// <summary>
        /// boutique_ballons_recettes through boutique_bieres_recettes, plus
        /// boutique_echarpes_recettes at the end, sit alongside boutique_recettes and
        /// buvette_recettes, but no member here adds them into either.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> boutique_ballons_recettes
        {
            get
            {
                return _boutique_ballons_recettes;
            }
            set
            {
                ReportPropertyChanging("boutique_ballons_recettes");
                _boutique_ballons_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("boutique_ballons_recettes");
            }
        }
        private Nullable<global::System.Double> _boutique_ballons_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> boutique_maillots_recettes
        {
            get
            {
                return _boutique_maillots_recettes;
            }
            set
            {
                ReportPropertyChanging("boutique_maillots_recettes");
                _boutique_maillots_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("boutique_maillots_recettes");
            }
        }
        private Nullable<global::System.Double> _boutique_maillots_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> boutique_casquettes_recettes
        {
            get
            {
                return _boutique_casquettes_recettes;
            }
            set
            {
                ReportPropertyChanging("boutique_casquettes_recettes");
                _boutique_casquettes_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("boutique_casquettes_recettes");
            }
        }
        private Nullable<global::System.Double> _boutique_casquettes_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> boutique_sodas_recettes
        {
            get
            {
                return _boutique_sodas_recettes;
            }
            set
            {
                ReportPropertyChanging("boutique_sodas_recettes");
                _boutique_sodas_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("boutique_sodas_recettes");
            }
        }
        private Nullable<global::System.Double> _boutique_sodas_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> boutique_frites_recettes
        {
            get
            {
                return _boutique_frites_recettes;
            }
            set
            {
                ReportPropertyChanging("boutique_frites_recettes");
                _boutique_frites_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("boutique_frites_recettes");
            }
        }
        private Nullable<global::System.Double> _boutique_frites_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> boutique_sandwichs_recettes
        {
            get
            {
                return _boutique_sandwichs_recettes;
            }
            set
            {
                ReportPropertyChanging("boutique_sandwichs_recettes");
                _boutique_sandwichs_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("boutique_sandwichs_recettes");
            }
        }
        private Nullable<global::System.Double> _boutique_sandwichs_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> boutique_bieres_recettes
        {
            get
            {
                return _boutique_bieres_recettes;
            }
            set
            {
                ReportPropertyChanging("boutique_bieres_recettes");
                _boutique_bieres_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("boutique_bieres_recettes");
            }
        }
        private Nullable<global::System.Double> _boutique_bieres_recettes;
    
        /// <summary>
        /// Places_recettes keeps its capital P in the property, the field and both name strings.
        /// The model member must match this casing, because the mapping goes by name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Places_recettes
        {
            get
            {
                return _Places_recettes;
            }
            set
            {
                ReportPropertyChanging("Places_recettes");
                _Places_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Places_recettes");
            }
        }
        private Nullable<global::System.Double> _Places_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> entretien_buvette_recettes
        {
            get
            {
                return _entretien_buvette_recettes;
            }
            set
            {
                ReportPropertyChanging("entretien_buvette_recettes");
                _entretien_buvette_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("entretien_buvette_recettes");
            }
        }
        private Nullable<global::System.Double> _entretien_buvette_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> entretien_boutiques_recettes
        {
            get
            {
                return _entretien_boutiques_recettes;
            }
            set
            {
                ReportPropertyChanging("entretien_boutiques_recettes");
                _entretien_boutiques_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("entretien_boutiques_recettes");
            }
        }
        private Nullable<global::System.Double> _entretien_boutiques_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> entretien_tribunes_recettes
        {
            get
            {
                return _entretien_tribunes_recettes;
            }
            set
            {
                ReportPropertyChanging("entretien_tribunes_recettes");
                _entretien_tribunes_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("entretien_tribunes_recettes");
            }
        }
        private Nullable<global::System.Double> _entretien_tribunes_recettes;
    
        /// <summary>
        /// in_recettes and out_recettes are two separate columns; no balance or difference between
        /// them is computed here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> in_recettes
        {
            get
            {
                return _in_recettes;
            }
            set
            {
                ReportPropertyChanging("in_recettes");
                _in_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("in_recettes");
            }
        }
        private Nullable<global::System.Double> _in_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> out_recettes
        {
            get
            {
                return _out_recettes;
            }
            set
            {
                ReportPropertyChanging("out_recettes");
                _out_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("out_recettes");
            }
        }
        private Nullable<global::System.Double> _out_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> animations_cheerleaders_recettes
        {
            get
            {
                return _animations_cheerleaders_recettes;
            }
            set
            {
                ReportPropertyChanging("animations_cheerleaders_recettes");
                _animations_cheerleaders_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("animations_cheerleaders_recettes");
            }
        }
        private Nullable<global::System.Double> _animations_cheerleaders_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> animations_mascotte_recettes
        {
            get
            {
                return _animations_mascotte_recettes;
            }
            set
            {
                ReportPropertyChanging("animations_mascotte_recettes");
                _animations_mascotte_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("animations_mascotte_recettes");
            }
        }
        private Nullable<global::System.Double> _animations_mascotte_recettes;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> animations_speaker_recettes
        {
            get
            {
                return _animations_speaker_recettes;
            }
            set
            {
                ReportPropertyChanging("animations_speaker_recettes");
                _animations_speaker_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("animations_speaker_recettes");
            }
        }
        private Nullable<global::System.Double> _animations_speaker_recettes;
    
        /// <summary>
        /// total_places_salle is an Int32? with no relation enforced to total_affluence or the
        /// sector counts; any link between them is left to callers.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> total_places_salle
        {
            get
            {
                return _total_places_salle;
            }
            set
            {
                ReportPropertyChanging("total_places_salle");
                _total_places_salle = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("total_places_salle");
            }
        }
        private Nullable<global::System.Int32> _total_places_salle;
    
        /// <summary>
        /// boutique_echarpes_recettes is declared last, but declaration order has no effect on the
        /// mapping or on serialization membership, since both go by name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> boutique_echarpes_recettes
        {
            get
            {
                return _boutique_echarpes_recettes;
            }
            set
            {
                ReportPropertyChanging("boutique_echarpes_recettes");
                // Assigning null is allowed here and is reported like any other change, so an
                // attached entity sends the cleared value on its next save.
                _boutique_echarpes_recettes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("boutique_echarpes_recettes");
            }
        }
        private Nullable<global::System.Double> _boutique_echarpes_recettes;

        #endregion

    }
}

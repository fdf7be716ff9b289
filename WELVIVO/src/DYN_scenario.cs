/*
 * Defines DYN_scenario, an Entity Framework entity class whose instances an ObjectContext can
 * track and which data contract and runtime serialization can carry. A caller creates one with
 * CreateDYN_scenario, which fills the two non-nullable integers, and then assigns any of the
 * nullable integer columns through their properties. Setters run ReportPropertyChanging, the field
 * write and ReportPropertyChanged in that order, so an attached context sees the old value before
 * the write and the new one after it. Only the key setter skips this when the value is unchanged.
 * Getters just return the backing fields, which are the only state.
 */
namespace WELVIVO
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer back
    /// to it by id. An entity reached twice in one object graph therefore comes back as one object
    /// instead of two copies.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_scenario")]
    public class DYN_scenario : EntityObject
    {
        /// <summary>
        /// Builds a new, detached instance with the two values the model declares non-nullable and
        /// leaves every nullable column null. For example, CreateDYN_scenario(7, 3) gives
        /// id_scenario 7 and id_systeme 3, with duree, Pourcentage and all C-group columns null.
        /// </summary>
        public static DYN_scenario CreateDYN_scenario(global::System.Int32 id_scenario, global::System.Int32 id_systeme)
        {
            // A fresh object is attached to no context, so the change reports raised by the
            // setters below have no context to record them.
            DYN_scenario dYN_scenario = new DYN_scenario();
            // Going through the property rather than the field keeps the key setter's guard. When
            // id_scenario is 0, the field's default, the assignment changes nothing and no change
            // is reported, with the same end result.
            dYN_scenario.id_scenario = id_scenario;
            // Taken as a factory argument because the model forbids null for id_systeme, and a
            // plain int has no unset state to fall back on.
            dYN_scenario.id_systeme = id_systeme;
            // The caller attaches or adds the returned object to a context itself; nothing here
            // registers it.
            return dYN_scenario;
        }

        /// <summary>
        /// Backing field of the entity key; it holds 0 until a value is assigned through the
        /// factory or the setter.
        /// </summary>
        private global::System.Int32 _id_scenario;
        /// <summary>
        /// EntityKeyProperty=true makes id_scenario the whole key, so a context treats two objects
        /// with the same id_scenario as the same entity. IsNullable=false matches the plain int
        /// type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_scenario
        {
            get
            {
                // Reads the field directly; no context or database access happens on get.
                return _id_scenario;
            }
            set
            {
                // The key setter alone compares first, so reassigning the current key value skips
                // both change reports. The other setters report even when the new value equals the
                // old one.
                if (_id_scenario != value)
                {
                    // Must come before the write so an attached context can capture the value
                    // being replaced. The string must equal the property name in the model.
                    this.ReportPropertyChanging("id_scenario");
                    // SetValidValue returns an Int32 as is and adds no range check, so any int,
                    // zero or negative, is stored.
                    _id_scenario = StructuralObject.SetValidValue(value);
                    // Raised after the write so that listeners and the context see the new value
                    // when notified.
                    this.ReportPropertyChanged("id_scenario");
                }
            }
        }
    
        /// <summary>
        /// Required column kept outside the key. Because an int has no unset state, an instance
        /// built without the factory and never assigned here carries 0.
        /// </summary>
        private global::System.Int32 _id_systeme;
        /// <summary>
        /// IsNullable=false is why this property, unlike every one after it, is a plain int and a
        /// factory parameter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_systeme
        {
            get
            {
                // Returns 0 until assigned, which a reader cannot tell apart from an explicit 0.
                return _id_systeme;
            }
            set
            {
                // No equality guard, so assigning the current value still raises both reports and
                // a context is told of a change even when nothing differs.
                this.ReportPropertyChanging("id_systeme");
                _id_systeme = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("id_systeme");
            }
        }
    
        /// <summary>
        /// First of the nullable columns. It is null until assigned, and null can be assigned back
        /// later to clear it.
        /// </summary>
        private Nullable<global::System.Int32> _duree;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> duree
        {
            get
            {
                return _duree;
            }
            set
            {
                this.ReportPropertyChanging("duree");
                // SetValidValue passes a Nullable<int> through, null included, so clearing the
                // column with null goes through the same reports as setting a number.
                _duree = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("duree");
            }
        }
    
        /// <summary>
        /// Opens the first of five groups, C1 to C5, each with the same twelve nullable columns:
        /// 3pt, 2pt, Ins, Pen, Bp, Int, Fau and Lf, then 3pt_ctr, 2pt_ctr, Ins_ctr and Pen_ctr. A
        /// layout change to one group must be repeated in the other four if the groups are to stay
        /// alike.
        /// </summary>
        private Nullable<global::System.Int32> _C1_3pt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_3pt
        {
            get
            {
                return _C1_3pt;
            }
            set
            {
                // The literal must equal the property name exactly. When copying this block for a
                // new column, change the field, the property and both report strings, or an
                // attached context rejects the unknown member name.
                this.ReportPropertyChanging("C1_3pt");
                _C1_3pt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_3pt");
            }
        }
    
        /// <summary>
        /// Independent of C1_3pt: each column has its own field and its own change report, so
        /// assigning one never touches or reports the other.
        /// </summary>
        private Nullable<global::System.Int32> _C1_2pt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_2pt
        {
            get
            {
                // Returns null, not 0, for an unset column. Reading .Value on it then throws
                // InvalidOperationException, while GetValueOrDefault() yields 0.
                return _C1_2pt;
            }
            set
            {
                this.ReportPropertyChanging("C1_2pt");
                _C1_2pt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_2pt");
            }
        }
    
        /// <summary>
        /// Lifted arithmetic carries nulls through: if C1_Ins is 4 and C1_Pen is null, C1_Ins +
        /// C1_Pen is null rather than 4.
        /// </summary>
        private Nullable<global::System.Int32> _C1_Ins;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_Ins
        {
            get
            {
                return _C1_Ins;
            }
            set
            {
                this.ReportPropertyChanging("C1_Ins");
                _C1_Ins = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_Ins");
            }
        }
    
        /// <summary>
        /// A null here compares false with every number, so C1_Pen &gt; 0 and C1_Pen &lt;= 0 are
        /// both false when it is unset.
        /// </summary>
        private Nullable<global::System.Int32> _C1_Pen;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_Pen
        {
            get
            {
                return _C1_Pen;
            }
            set
            {
                this.ReportPropertyChanging("C1_Pen");
                _C1_Pen = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_Pen");
            }
        }
    
        /// <summary>
        /// DataMember without a Name makes the serialized member name C1_Bp itself, so renaming the
        /// property also changes the data contract seen by any serialized peer.
        /// </summary>
        private Nullable<global::System.Int32> _C1_Bp;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_Bp
        {
            get
            {
                return _C1_Bp;
            }
            set
            {
                this.ReportPropertyChanging("C1_Bp");
                _C1_Bp = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_Bp");
            }
        }
    
        /// <summary>
        /// Held only as a number; this class sets no bounds, so zero and negative values are stored
        /// exactly as given.
        /// </summary>
        private Nullable<global::System.Int32> _C1_Int;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_Int
        {
            get
            {
                return _C1_Int;
            }
            set
            {
                this.ReportPropertyChanging("C1_Int");
                _C1_Int = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_Int");
            }
        }
    
        /// <summary>
        /// The factory leaves this null. Only an explicit assignment gives it a value, and that
        /// assignment is reported even if it repeats the current one.
        /// </summary>
        private Nullable<global::System.Int32> _C1_Fau;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_Fau
        {
            get
            {
                return _C1_Fau;
            }
            set
            {
                this.ReportPropertyChanging("C1_Fau");
                _C1_Fau = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_Fau");
            }
        }
    
        /// <summary>
        /// Last of C1's eight plain columns; the four that follow carry the _ctr suffix.
        /// </summary>
        private Nullable<global::System.Int32> _C1_Lf;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_Lf
        {
            get
            {
                return _C1_Lf;
            }
            set
            {
                this.ReportPropertyChanging("C1_Lf");
                _C1_Lf = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_Lf");
            }
        }
    
        /// <summary>
        /// Nothing in this class links C1_3pt_ctr to C1_3pt. The shared prefix is naming only, and
        /// the two are stored, serialized and tracked separately.
        /// </summary>
        private Nullable<global::System.Int32> _C1_3pt_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_3pt_ctr
        {
            get
            {
                return _C1_3pt_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C1_3pt_ctr");
                _C1_3pt_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_3pt_ctr");
            }
        }
    
        /// <summary>
        /// Like the other columns, it maps to the model by its property name, so its position in
        /// the class has no effect on the mapping.
        /// </summary>
        private Nullable<global::System.Int32> _C1_2pt_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_2pt_ctr
        {
            get
            {
                return _C1_2pt_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C1_2pt_ctr");
                _C1_2pt_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_2pt_ctr");
            }
        }
    
        /// <summary>
        /// Assigning null after a number is a real change that the context is told about, and the
        /// field becomes null again.
        /// </summary>
        private Nullable<global::System.Int32> _C1_Ins_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_Ins_ctr
        {
            get
            {
                return _C1_Ins_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C1_Ins_ctr");
                _C1_Ins_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_Ins_ctr");
            }
        }
    
        /// <summary>
        /// Closes group C1; C2 below repeats the same twelve columns in the same order.
        /// </summary>
        private Nullable<global::System.Int32> _C1_Pen_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_Pen_ctr
        {
            get
            {
                return _C1_Pen_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C1_Pen_ctr");
                _C1_Pen_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_Pen_ctr");
            }
        }
    
        /// <summary>
        /// Group C2 keeps its values in fields separate from C1, so a column's group is fixed by
        /// which property is used; no index or lookup picks a group at run time.
        /// </summary>
        private Nullable<global::System.Int32> _C2_3pt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_3pt
        {
            get
            {
                return _C2_3pt;
            }
            set
            {
                this.ReportPropertyChanging("C2_3pt");
                _C2_3pt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_3pt");
            }
        }
    
        /// <summary>
        /// Summing one suffix across groups with C1_2pt as 3 and C2_2pt as null gives null for
        /// C1_2pt + C2_2pt. Calling GetValueOrDefault() on each term gives 3 instead.
        /// </summary>
        private Nullable<global::System.Int32> _C2_2pt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_2pt
        {
            get
            {
                return _C2_2pt;
            }
            set
            {
                this.ReportPropertyChanging("C2_2pt");
                _C2_2pt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_2pt");
            }
        }
    
        /// <summary>
        /// Writes go through SetValidValue, which leaves a Nullable&lt;int&gt; as it is, so the
        /// field always holds exactly what the caller assigned.
        /// </summary>
        private Nullable<global::System.Int32> _C2_Ins;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_Ins
        {
            get
            {
                return _C2_Ins;
            }
            set
            {
                this.ReportPropertyChanging("C2_Ins");
                _C2_Ins = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_Ins");
            }
        }
    
        /// <summary>
        /// Serialized twice over in effect: data contract serialization goes through this property,
        /// while runtime serialization copies the _C2_Pen field.
        /// </summary>
        private Nullable<global::System.Int32> _C2_Pen;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_Pen
        {
            get
            {
                return _C2_Pen;
            }
            set
            {
                this.ReportPropertyChanging("C2_Pen");
                _C2_Pen = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_Pen");
            }
        }
    
        /// <summary>
        /// As with every property after id_systeme, no value is needed for the model. An instance
        /// with all of these left null still fits their nullable columns.
        /// </summary>
        private Nullable<global::System.Int32> _C2_Bp;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_Bp
        {
            get
            {
                return _C2_Bp;
            }
            set
            {
                this.ReportPropertyChanging("C2_Bp");
                _C2_Bp = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_Bp");
            }
        }
    
        /// <summary>
        /// Reading it never triggers a change report; only the setter talks to the change tracker.
        /// </summary>
        private Nullable<global::System.Int32> _C2_Int;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_Int
        {
            get
            {
                return _C2_Int;
            }
            set
            {
                this.ReportPropertyChanging("C2_Int");
                _C2_Int = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_Int");
            }
        }
    
        /// <summary>
        /// Equal assignments are not filtered, so setting C2_Fau to 2 when it is already 2 still
        /// calls both reports.
        /// </summary>
        private Nullable<global::System.Int32> _C2_Fau;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_Fau
        {
            get
            {
                return _C2_Fau;
            }
            set
            {
                this.ReportPropertyChanging("C2_Fau");
                _C2_Fau = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_Fau");
            }
        }
    
        /// <summary>
        /// Eighth plain column of C2, in the same position as C1_Lf in its group; C2's _ctr columns
        /// follow.
        /// </summary>
        private Nullable<global::System.Int32> _C2_Lf;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_Lf
        {
            get
            {
                return _C2_Lf;
            }
            set
            {
                this.ReportPropertyChanging("C2_Lf");
                _C2_Lf = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_Lf");
            }
        }
    
        /// <summary>
        /// A _ctr column is an ordinary nullable int here; no value is derived from or checked
        /// against C2_3pt.
        /// </summary>
        private Nullable<global::System.Int32> _C2_3pt_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_3pt_ctr
        {
            get
            {
                return _C2_3pt_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C2_3pt_ctr");
                _C2_3pt_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_3pt_ctr");
            }
        }
    
        /// <summary>
        /// Stays null through CreateDYN_scenario. A column that was never set and one explicitly
        /// set to null look the same to a reader.
        /// </summary>
        private Nullable<global::System.Int32> _C2_2pt_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_2pt_ctr
        {
            get
            {
                return _C2_2pt_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C2_2pt_ctr");
                _C2_2pt_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_2pt_ctr");
            }
        }
    
        /// <summary>
        /// Because the Changing report comes before the write, a move from null to 5 lets the
        /// context see null as the value being replaced.
        /// </summary>
        private Nullable<global::System.Int32> _C2_Ins_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_Ins_ctr
        {
            get
            {
                return _C2_Ins_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C2_Ins_ctr");
                _C2_Ins_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_Ins_ctr");
            }
        }
    
        /// <summary>
        /// Ends group C2; the C3 block starting next has the same twelve columns.
        /// </summary>
        private Nullable<global::System.Int32> _C2_Pen_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_Pen_ctr
        {
            get
            {
                return _C2_Pen_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C2_Pen_ctr");
                _C2_Pen_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_Pen_ctr");
            }
        }
    
        /// <summary>
        /// Group C3 begins; its columns mirror C1 and C2 name for name apart from the prefix.
        /// </summary>
        private Nullable<global::System.Int32> _C3_3pt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_3pt
        {
            get
            {
                return _C3_3pt;
            }
            set
            {
                this.ReportPropertyChanging("C3_3pt");
                _C3_3pt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_3pt");
            }
        }
    
        /// <summary>
        /// No cross-field rule ties C3_2pt to any other column here, so any mix of numbers and
        /// nulls across a group can be stored.
        /// </summary>
        private Nullable<global::System.Int32> _C3_2pt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_2pt
        {
            get
            {
                return _C3_2pt;
            }
            set
            {
                this.ReportPropertyChanging("C3_2pt");
                _C3_2pt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_2pt");
            }
        }
    
        /// <summary>
        /// C3_Ins ?? 0 gives 0 when the column is unset and the stored number otherwise; for
        /// example, 6 stays 6.
        /// </summary>
        private Nullable<global::System.Int32> _C3_Ins;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_Ins
        {
            get
            {
                return _C3_Ins;
            }
            set
            {
                this.ReportPropertyChanging("C3_Ins");
                _C3_Ins = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_Ins");
            }
        }
    
        /// <summary>
        /// The base class's reports also raise the PropertyChanging and PropertyChanged events, so
        /// subscribers see each assignment to C3_Pen, even an unchanged one.
        /// </summary>
        private Nullable<global::System.Int32> _C3_Pen;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_Pen
        {
            get
            {
                return _C3_Pen;
            }
            set
            {
                this.ReportPropertyChanging("C3_Pen");
                _C3_Pen = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_Pen");
            }
        }
    
        /// <summary>
        /// Any Int32, from int.MinValue to int.MaxValue, can be stored; SetValidValue does not
        /// narrow the range.
        /// </summary>
        private Nullable<global::System.Int32> _C3_Bp;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_Bp
        {
            get
            {
                return _C3_Bp;
            }
            set
            {
                this.ReportPropertyChanging("C3_Bp");
                _C3_Bp = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_Bp");
            }
        }
    
        /// <summary>
        /// Carries the same attribute set as every group column: not part of the key, nullable, and
        /// a data member.
        /// </summary>
        private Nullable<global::System.Int32> _C3_Int;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_Int
        {
            get
            {
                return _C3_Int;
            }
            set
            {
                this.ReportPropertyChanging("C3_Int");
                _C3_Int = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_Int");
            }
        }
    
        /// <summary>
        /// Each setter call stands alone, so setting several C3 columns produces one Changing and
        /// Changed pair per property assigned.
        /// </summary>
        private Nullable<global::System.Int32> _C3_Fau;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_Fau
        {
            get
            {
                return _C3_Fau;
            }
            set
            {
                this.ReportPropertyChanging("C3_Fau");
                _C3_Fau = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_Fau");
            }
        }
    
        /// <summary>
        /// C3's last plain column. C3_Lf and C1_Lf are unrelated fields despite the shared suffix.
        /// </summary>
        private Nullable<global::System.Int32> _C3_Lf;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_Lf
        {
            get
            {
                return _C3_Lf;
            }
            set
            {
                this.ReportPropertyChanging("C3_Lf");
                _C3_Lf = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_Lf");
            }
        }
    
        /// <summary>
        /// First _ctr column of C3. Like all _ctr columns here, it is nullable and has no default
        /// other than null.
        /// </summary>
        private Nullable<global::System.Int32> _C3_3pt_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_3pt_ctr
        {
            get
            {
                return _C3_3pt_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C3_3pt_ctr");
                _C3_3pt_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_3pt_ctr");
            }
        }
    
        /// <summary>
        /// The getter returns whatever was last assigned and keeps no history of earlier values.
        /// </summary>
        private Nullable<global::System.Int32> _C3_2pt_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_2pt_ctr
        {
            get
            {
                return _C3_2pt_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C3_2pt_ctr");
                _C3_2pt_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_2pt_ctr");
            }
        }
    
        /// <summary>
        /// Reported as C3_Ins_ctr, which must stay identical to the property name declared in the
        /// model for an attached entity.
        /// </summary>
        private Nullable<global::System.Int32> _C3_Ins_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_Ins_ctr
        {
            get
            {
                return _C3_Ins_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C3_Ins_ctr");
                _C3_Ins_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_Ins_ctr");
            }
        }
    
        /// <summary>
        /// Closes group C3; C4 next follows the same order of twelve columns.
        /// </summary>
        private Nullable<global::System.Int32> _C3_Pen_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_Pen_ctr
        {
            get
            {
                return _C3_Pen_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C3_Pen_ctr");
                _C3_Pen_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_Pen_ctr");
            }
        }
    
        /// <summary>
        /// Group C4 opens with its fields in the same order as the earlier groups. This keeps the
        /// blocks easy to compare, though order has no effect on mapping.
        /// </summary>
        private Nullable<global::System.Int32> _C4_3pt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_3pt
        {
            get
            {
                return _C4_3pt;
            }
            set
            {
                this.ReportPropertyChanging("C4_3pt");
                _C4_3pt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_3pt");
            }
        }
    
        /// <summary>
        /// For an unset value, C4_2pt.HasValue is false; test it before reading .Value.
        /// </summary>
        private Nullable<global::System.Int32> _C4_2pt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_2pt
        {
            get
            {
                return _C4_2pt;
            }
            set
            {
                this.ReportPropertyChanging("C4_2pt");
                _C4_2pt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_2pt");
            }
        }
    
        /// <summary>
        /// C4_Ins == null is true only when no number is stored. A stored 0 is a number and makes
        /// it false.
        /// </summary>
        private Nullable<global::System.Int32> _C4_Ins;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_Ins
        {
            get
            {
                return _C4_Ins;
            }
            set
            {
                this.ReportPropertyChanging("C4_Ins");
                _C4_Ins = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_Ins");
            }
        }
    
        /// <summary>
        /// The write happens between the two reports, so a PropertyChanged handler that reads
        /// C4_Pen sees the new value.
        /// </summary>
        private Nullable<global::System.Int32> _C4_Pen;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_Pen
        {
            get
            {
                return _C4_Pen;
            }
            set
            {
                this.ReportPropertyChanging("C4_Pen");
                _C4_Pen = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_Pen");
            }
        }
    
        /// <summary>
        /// Like every column after id_systeme, it plays no part in the entity key, so changing it
        /// never changes which entity this object is.
        /// </summary>
        private Nullable<global::System.Int32> _C4_Bp;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_Bp
        {
            get
            {
                return _C4_Bp;
            }
            set
            {
                this.ReportPropertyChanging("C4_Bp");
                _C4_Bp = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_Bp");
            }
        }
    
        /// <summary>
        /// Lifted multiplication treats null like addition does: C4_Int * 2 is null when C4_Int is
        /// unset, and 10 when it is 5.
        /// </summary>
        private Nullable<global::System.Int32> _C4_Int;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_Int
        {
            get
            {
                return _C4_Int;
            }
            set
            {
                this.ReportPropertyChanging("C4_Int");
                _C4_Int = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_Int");
            }
        }
    
        /// <summary>
        /// Assignments through this property are what reach the context. A serializer that fills
        /// the private field directly bypasses both reports.
        /// </summary>
        private Nullable<global::System.Int32> _C4_Fau;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_Fau
        {
            get
            {
                return _C4_Fau;
            }
            set
            {
                this.ReportPropertyChanging("C4_Fau");
                _C4_Fau = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_Fau");
            }
        }
    
        /// <summary>
        /// C4's eighth plain column, followed by its four _ctr columns.
        /// </summary>
        private Nullable<global::System.Int32> _C4_Lf;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_Lf
        {
            get
            {
                return _C4_Lf;
            }
            set
            {
                this.ReportPropertyChanging("C4_Lf");
                _C4_Lf = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_Lf");
            }
        }
    
        /// <summary>
        /// Stored separately from C4_3pt, so setting one leaves the other's value and change
        /// reports untouched.
        /// </summary>
        private Nullable<global::System.Int32> _C4_3pt_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_3pt_ctr
        {
            get
            {
                return _C4_3pt_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C4_3pt_ctr");
                _C4_3pt_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_3pt_ctr");
            }
        }
    
        /// <summary>
        /// 0 and null are different here: 0 is kept as a number, and null as no value.
        /// </summary>
        private Nullable<global::System.Int32> _C4_2pt_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_2pt_ctr
        {
            get
            {
                return _C4_2pt_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C4_2pt_ctr");
                _C4_2pt_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_2pt_ctr");
            }
        }
    
        /// <summary>
        /// The Changing call precedes SetValidValue so the old value is still in the field when the
        /// context reads it.
        /// </summary>
        private Nullable<global::System.Int32> _C4_Ins_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_Ins_ctr
        {
            get
            {
                return _C4_Ins_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C4_Ins_ctr");
                _C4_Ins_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_Ins_ctr");
            }
        }
    
        /// <summary>
        /// Closes group C4; only C5 remains before Pourcentage and the dun columns.
        /// </summary>
        private Nullable<global::System.Int32> _C4_Pen_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_Pen_ctr
        {
            get
            {
                return _C4_Pen_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C4_Pen_ctr");
                _C4_Pen_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_Pen_ctr");
            }
        }
    
        /// <summary>
        /// Group C5, the last of the five, repeats the twelve-column pattern once more.
        /// </summary>
        private Nullable<global::System.Int32> _C5_3pt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_3pt
        {
            get
            {
                return _C5_3pt;
            }
            set
            {
                this.ReportPropertyChanging("C5_3pt");
                _C5_3pt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_3pt");
            }
        }
    
        /// <summary>
        /// Nothing here enumerates groups. Another group would mean twelve more properties like
        /// these plus matching model columns.
        /// </summary>
        private Nullable<global::System.Int32> _C5_2pt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_2pt
        {
            get
            {
                return _C5_2pt;
            }
            set
            {
                this.ReportPropertyChanging("C5_2pt");
                _C5_2pt = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_2pt");
            }
        }
    
        /// <summary>
        /// Same null rules as the earlier groups: C5_Ins.GetValueOrDefault() is 0 when the column
        /// is unset.
        /// </summary>
        private Nullable<global::System.Int32> _C5_Ins;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_Ins
        {
            get
            {
                return _C5_Ins;
            }
            set
            {
                this.ReportPropertyChanging("C5_Ins");
                _C5_Ins = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_Ins");
            }
        }
    
        /// <summary>
        /// Assigning from another nullable, as in C5_Pen = C4_Pen, copies null along when the
        /// source is unset.
        /// </summary>
        private Nullable<global::System.Int32> _C5_Pen;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_Pen
        {
            get
            {
                return _C5_Pen;
            }
            set
            {
                this.ReportPropertyChanging("C5_Pen");
                _C5_Pen = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_Pen");
            }
        }
    
        /// <summary>
        /// An unchanged reassignment still fires PropertyChanged for C5_Bp, so a handler cannot
        /// take the event as proof that the number differs.
        /// </summary>
        private Nullable<global::System.Int32> _C5_Bp;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_Bp
        {
            get
            {
                return _C5_Bp;
            }
            set
            {
                this.ReportPropertyChanging("C5_Bp");
                _C5_Bp = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_Bp");
            }
        }
    
        /// <summary>
        /// Two unset columns compare equal with ==, so C5_Int == C4_Int is true when both are null.
        /// With one null and the other 0, it is false.
        /// </summary>
        private Nullable<global::System.Int32> _C5_Int;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_Int
        {
            get
            {
                return _C5_Int;
            }
            set
            {
                this.ReportPropertyChanging("C5_Int");
                _C5_Int = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_Int");
            }
        }
    
        /// <summary>
        /// SetValidValue is a pass-through for this type, so any value a caller passes, null
        /// included, is stored.
        /// </summary>
        private Nullable<global::System.Int32> _C5_Fau;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_Fau
        {
            get
            {
                return _C5_Fau;
            }
            set
            {
                this.ReportPropertyChanging("C5_Fau");
                _C5_Fau = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_Fau");
            }
        }
    
        /// <summary>
        /// Eighth plain column of the last group; its four _ctr columns close the block.
        /// </summary>
        private Nullable<global::System.Int32> _C5_Lf;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_Lf
        {
            get
            {
                return _C5_Lf;
            }
            set
            {
                this.ReportPropertyChanging("C5_Lf");
                _C5_Lf = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_Lf");
            }
        }
    
        /// <summary>
        /// Independent of C5_3pt and of the other groups' 3pt_ctr columns; this class keeps no
        /// total across groups.
        /// </summary>
        private Nullable<global::System.Int32> _C5_3pt_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_3pt_ctr
        {
            get
            {
                return _C5_3pt_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C5_3pt_ctr");
                _C5_3pt_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_3pt_ctr");
            }
        }
    
        /// <summary>
        /// Both data contract and runtime serialization keep a null Nullable&lt;int&gt; as null, so
        /// a round trip keeps unset distinct from 0.
        /// </summary>
        private Nullable<global::System.Int32> _C5_2pt_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_2pt_ctr
        {
            get
            {
                return _C5_2pt_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C5_2pt_ctr");
                _C5_2pt_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_2pt_ctr");
            }
        }
    
        /// <summary>
        /// On a detached object, the value is simply stored, and it becomes the current value when
        /// the object is later added to a context.
        /// </summary>
        private Nullable<global::System.Int32> _C5_Ins_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_Ins_ctr
        {
            get
            {
                return _C5_Ins_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C5_Ins_ctr");
                _C5_Ins_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_Ins_ctr");
            }
        }
    
        /// <summary>
        /// Closes the last group; the five groups of twelve give sixty columns in total.
        /// </summary>
        private Nullable<global::System.Int32> _C5_Pen_ctr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_Pen_ctr
        {
            get
            {
                return _C5_Pen_ctr;
            }
            set
            {
                this.ReportPropertyChanging("C5_Pen_ctr");
                _C5_Pen_ctr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_Pen_ctr");
            }
        }
    
        /// <summary>
        /// Nullable int with no range check in this class, so any Int32, negatives included, is
        /// stored as given. Any bounds must be enforced outside this setter.
        /// </summary>
        private Nullable<global::System.Int32> _Pourcentage;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Pourcentage
        {
            get
            {
                return _Pourcentage;
            }
            set
            {
                this.ReportPropertyChanging("Pourcentage");
                _Pourcentage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Pourcentage");
            }
        }
    
        /// <summary>
        /// The five dun columns, one per group prefix, sit after Pourcentage rather than inside
        /// their groups. Placement has no effect, since they map by name like the rest.
        /// </summary>
        private Nullable<global::System.Int32> _C1_dun;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C1_dun
        {
            get
            {
                return _C1_dun;
            }
            set
            {
                this.ReportPropertyChanging("C1_dun");
                _C1_dun = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C1_dun");
            }
        }
    
        /// <summary>
        /// Belongs to no twelve-column block even though it shares the C2 prefix; setting it
        /// reports only C2_dun.
        /// </summary>
        private Nullable<global::System.Int32> _C2_dun;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C2_dun
        {
            get
            {
                return _C2_dun;
            }
            set
            {
                this.ReportPropertyChanging("C2_dun");
                _C2_dun = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C2_dun");
            }
        }
    
        /// <summary>
        /// Like the other dun columns, it is null until set and left null by the factory.
        /// </summary>
        private Nullable<global::System.Int32> _C3_dun;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C3_dun
        {
            get
            {
                return _C3_dun;
            }
            set
            {
                this.ReportPropertyChanging("C3_dun");
                _C3_dun = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C3_dun");
            }
        }
    
        /// <summary>
        /// A sum over the dun columns is null if any one of the five is null; for example, 1 + 2 +
        /// null + 4 + 5 is null.
        /// </summary>
        private Nullable<global::System.Int32> _C4_dun;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C4_dun
        {
            get
            {
                return _C4_dun;
            }
            set
            {
                this.ReportPropertyChanging("C4_dun");
                _C4_dun = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C4_dun");
            }
        }
    
        /// <summary>
        /// Last column of the class. A column added after it needs its own field, property, both
        /// attributes, matching report strings and a model entry.
        /// </summary>
        private Nullable<global::System.Int32> _C5_dun;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C5_dun
        {
            get
            {
                return _C5_dun;
            }
            set
            {
                this.ReportPropertyChanging("C5_dun");
                _C5_dun = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C5_dun");
            }
        }
    }
}

/*
 * Maps one row of the DYN_recompenses entity type in the BM_databaseModel model to an Entity
 * Framework EntityObject, so an ObjectContext can load, track and save it and a data contract
 * serializer can send it. The class holds a non-nullable integer key, id, and a set of nullable
 * columns: integer counters, Double columns beside several of them, and three groups of five cinq
 * slots. Each setter runs the same notify, store, notify sequence so the change tracker sees every
 * edit. CreateDYN_recompenses returns a new instance with its one required value filled in.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WELVIVO {
	#region Structured types and collections
	/// <summary>
	/// Serializable allows formatter serialization. DataContract with IsReference=true makes the
	/// data contract serializer write object references, so an entity reached twice in a graph is
	/// emitted once. EdmEntityTypeAttribute binds the class to the conceptual entity type of the
	/// same name, and that name and namespace must match the model for Entity Framework to map it.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
	[EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_recompenses")]
	public class DYN_recompenses : EntityObject {
		/// <summary>
		/// Sets only the key and leaves every other property null, which the model accepts because
		/// each of them is declared IsNullable=true. For example, CreateDYN_recompenses(7) yields
		/// id 7 with nulls elsewhere. The result is not attached to any context, so a caller must
		/// add it before it can be saved.
		/// </summary>
		public static DYN_recompenses CreateDYN_recompenses(global::System.Int32 id) {
			DYN_recompenses dYN_recompenses = new DYN_recompenses();
			dYN_recompenses.id = id;
			return dYN_recompenses;
		}
		/// <summary>
		/// Inside this class the field is written only through the setter below, so every change
		/// passes through the tracking calls; writing the field directly would leave the context
		/// unaware of the edit.
		/// </summary>
		private Nullable<Int32> _idl;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> idl {
			get { return _idl; }
			// The order of the calls matters. ReportPropertyChanging lets the context record the
			// original value before the field changes, and ReportPropertyChanged then marks the
			// property modified and raises the change event. Unlike the key setter there is no
			// equality check, so assigning the value already held still goes through change
			// tracking.
			set {
				ReportPropertyChanging("idl");
				// For a Nullable<Int32>, SetValidValue passes the value through unchanged,
				// including null.
				_idl = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("idl");
			}
		}

		/// <summary>
		/// Null is a valid stored state for this column. The class checks no range, so negative or
		/// large values are stored exactly as given.
		/// </summary>
		private Nullable<Int32> _journee;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<Int32> journee {
			get { return _journee; }
			set {
				ReportPropertyChanging("journee");
				_journee = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("journee");
			}
		}

		private Nullable<Int32> _phase;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> phase {
			get { return _phase; }
			set {
				ReportPropertyChanging("phase");
				_phase = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("phase");
			}
		}

		private Nullable<Int32> _annee;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> annee {
			get { return _annee; }
			set {
				ReportPropertyChanging("annee");
				_annee = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("annee");
			}
		}

		private Nullable<Int32> _eval;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> eval {
			get { return _eval; }
			set {
				ReportPropertyChanging("eval");
				_eval = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("eval");
			}
		}

		/// <summary>
		/// This is the first Nullable&lt;Double&gt; column. Each one sits beside an integer column
		/// with the same stem, such as eval and eval_moyenne. Nothing here derives one from the
		/// other: both are stored independently, so a caller that changes one must set the other
		/// itself if the two are meant to agree.
		/// </summary>
		private Nullable<Double> _eval_moyenne;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Double> eval_moyenne {
			get { return _eval_moyenne; }
			set {
				ReportPropertyChanging("eval_moyenne");
				_eval_moyenne = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("eval_moyenne");
			}
		}

		private Nullable<Int32> _passes;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> passes {
			get { return _passes; }
			set {
				ReportPropertyChanging("passes");
				_passes = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("passes");
			}
		}

		private Nullable<Double> _passes_moyenne;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Double> passes_moyenne {
			get { return _passes_moyenne; }
			set {
				ReportPropertyChanging("passes_moyenne");
				_passes_moyenne = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("passes_moyenne");
			}
		}

		private Nullable<Int32> _points;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> points {
			get { return _points; }
			set {
				ReportPropertyChanging("points");
				_points = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("points");
			}
		}

		private Nullable<Double> _points_moyenne;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Double> points_moyenne {
			get { return _points_moyenne; }
			set {
				ReportPropertyChanging("points_moyenne");
				_points_moyenne = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("points_moyenne");
			}
		}

		private Nullable<Int32> _rebonds;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> rebonds {
			get { return _rebonds; }
			set {
				ReportPropertyChanging("rebonds");
				_rebonds = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("rebonds");
			}
		}

		private Nullable<Double> _rebonds_moyenne;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Double> rebonds_moyenne {
			get { return _rebonds_moyenne; }
			set {
				ReportPropertyChanging("rebonds_moyenne");
				_rebonds_moyenne = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("rebonds_moyenne");
			}
		}

		private Nullable<Int32> _interceptions;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> interceptions {
			get { return _interceptions; }
			set {
				ReportPropertyChanging("interceptions");
				_interceptions = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("interceptions");
			}
		}

		private Nullable<Double> _interceptions_moyenne;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Double> interceptions_moyenne {
			get { return _interceptions_moyenne; }
			set {
				ReportPropertyChanging("interceptions_moyenne");
				_interceptions_moyenne = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("interceptions_moyenne");
			}
		}

		private Nullable<Int32> _contres;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> contres {
			get { return _contres; }
			set {
				ReportPropertyChanging("contres");
				_contres = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("contres");
			}
		}

		/// <summary>
		/// The string passed to ReportPropertyChanging and ReportPropertyChanged must equal the
		/// property name exactly, including the trailing s in contres_moyennes. A mismatch breaks
		/// change tracking for this column.
		/// </summary>
		private Nullable<Double> _contres_moyennes;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Double> contres_moyennes {
			get { return _contres_moyennes; }
			set {
				ReportPropertyChanging("contres_moyennes");
				_contres_moyennes = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("contres_moyennes");
			}
		}

		/// <summary>
		/// mvp_nat, mvp_etranger, defenseur, jeune and sixieme_homme are separate nullable
		/// integers. The class links none of them to another and does not check whether they hold
		/// distinct values.
		/// </summary>
		private Nullable<Int32> _mvp_nat;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<Int32> mvp_nat {
			get { return _mvp_nat; }
			set {
				ReportPropertyChanging("mvp_nat");
				_mvp_nat = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("mvp_nat");
			}
		}

		private Nullable<Int32> _mvp_etranger;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> mvp_etranger {
			get { return _mvp_etranger; }
			set {
				ReportPropertyChanging("mvp_etranger");
				_mvp_etranger = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("mvp_etranger");
			}
		}

		private Nullable<Int32> _defenseur;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> defenseur {
			get { return _defenseur; }
			set {
				ReportPropertyChanging("defenseur");
				_defenseur = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("defenseur");
			}
		}

		private Nullable<Int32> _jeune;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> jeune {
			get { return _jeune; }
			set {
				ReportPropertyChanging("jeune");
				_jeune = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("jeune");
			}
		}

		private Nullable<Int32> _sixieme_homme;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> sixieme_homme {
			get { return _sixieme_homme; }
			set {
				ReportPropertyChanging("sixieme_homme");
				_sixieme_homme = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("sixieme_homme");
			}
		}

		/// <summary>
		/// Fifteen nullable integers follow in three groups of five: cinq_1 to cinq_5, cinq2_1 to
		/// cinq2_5 and cinq3_1 to cinq3_5. They are separate columns, not an array, so code that
		/// walks a group must name each property. Adding a slot means adding a field, a property
		/// with both attributes, and a model column.
		/// </summary>
		private Nullable<Int32> _cinq_1;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> cinq_1 {
			get { return _cinq_1; }
			set {
				ReportPropertyChanging("cinq_1");
				_cinq_1 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq_1");
			}
		}

		private Nullable<Int32> _cinq_2;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<Int32> cinq_2 {
			get { return _cinq_2; }
			set {
				ReportPropertyChanging("cinq_2");
				_cinq_2 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq_2");
			}
		}

		private Nullable<Int32> _cinq_3;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> cinq_3 {
			get { return _cinq_3; }
			set {
				ReportPropertyChanging("cinq_3");
				_cinq_3 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq_3");
			}
		}

		private Nullable<Int32> _cinq_4;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> cinq_4 {
			get { return _cinq_4; }
			set {
				ReportPropertyChanging("cinq_4");
				_cinq_4 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq_4");
			}
		}

		private Nullable<Int32> _cinq_5;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> cinq_5 {
			get { return _cinq_5; }
			set {
				ReportPropertyChanging("cinq_5");
				_cinq_5 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq_5");
			}
		}

		private Nullable<Int32> _cinq2_1;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> cinq2_1 {
			get { return _cinq2_1; }
			set {
				ReportPropertyChanging("cinq2_1");
				_cinq2_1 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq2_1");
			}
		}

		private Nullable<Int32> _cinq2_2;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<Int32> cinq2_2 {
			get { return _cinq2_2; }
			set {
				ReportPropertyChanging("cinq2_2");
				_cinq2_2 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq2_2");
			}
		}

		private Nullable<Int32> _cinq2_3;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> cinq2_3 {
			get { return _cinq2_3; }
			set {
				ReportPropertyChanging("cinq2_3");
				_cinq2_3 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq2_3");
			}
		}

		private Nullable<Int32> _cinq2_4;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> cinq2_4 {
			get { return _cinq2_4; }
			set {
				ReportPropertyChanging("cinq2_4");
				_cinq2_4 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq2_4");
			}
		}

		private Nullable<Int32> _cinq2_5;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<Int32> cinq2_5 {
			get { return _cinq2_5; }
			set {
				ReportPropertyChanging("cinq2_5");
				_cinq2_5 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq2_5");
			}
		}

		private Nullable<Int32> _cinq3_1;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> cinq3_1 {
			get { return _cinq3_1; }
			set {
				ReportPropertyChanging("cinq3_1");
				_cinq3_1 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq3_1");
			}
		}

		private Nullable<Int32> _cinq3_2;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> cinq3_2 {
			get { return _cinq3_2; }
			set {
				ReportPropertyChanging("cinq3_2");
				_cinq3_2 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq3_2");
			}
		}

		private Nullable<Int32> _cinq3_3;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> cinq3_3 {
			get { return _cinq3_3; }
			set {
				ReportPropertyChanging("cinq3_3");
				_cinq3_3 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq3_3");
			}
		}

		private Nullable<Int32> _cinq3_4;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<Int32> cinq3_4 {
			get { return _cinq3_4; }
			set {
				ReportPropertyChanging("cinq3_4");
				_cinq3_4 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq3_4");
			}
		}

		private Nullable<Int32> _cinq3_5;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<Int32> cinq3_5 {
			get { return _cinq3_5; }
			set {
				ReportPropertyChanging("cinq3_5");
				_cinq3_5 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("cinq3_5");
			}
		}

		/// <summary>
		/// Like the others, type accepts any integer or null, and this class gives its values no
		/// meaning and no constraint.
		/// </summary>
		private Nullable<Int32> _type;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<Int32> type {
			get { return _type; }
			set {
				ReportPropertyChanging("type");
				_type = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("type");
			}
		}

		/// <summary>
		/// The field is not nullable, so an object built with the default constructor has id 0
		/// until the key is set.
		/// </summary>
		private Int32 _id;

		/// <summary>
		/// EntityKeyProperty=true makes id the value the context uses to identify the object. It
		/// must be unique among DYN_recompenses entities tracked in one context.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public Int32 id {
			get { return _id; }
			set {
				// Only the key setter compares before notifying, so assigning the value it already
				// holds does nothing. Entity Framework does not allow the key of a tracked object
				// to change, so set it before attaching, as the factory does.
				if (_id != value) {
					ReportPropertyChanging("id");
					_id = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("id");
				}
			}
		}
	}
	#endregion
}

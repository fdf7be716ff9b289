/*
 * Maps a row of the DYN_resultat entity type, keyed by id_match, with nullable home_score,
 * away_score and homme_match columns and a navigation to one related DYN_calendrier entity. The
 * scalar setters use the same notify, store, notify tracking sequence as the other entities. The
 * relationship is reached through the RelationshipManager under the association
 * BM_databaseModel.DYN_resultat_DYN_calendrier and the role DYN_calendrier.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WELVIVO {
	#region Structured types and collections
	[Serializable()]
	[DataContract(IsReference=true)]
	[EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_resultat")]
	public class DYN_resultat : EntityObject {
		/// <summary>
		/// Sets only the key. For example, CreateDYN_resultat(12) gives id_match 12 with both
		/// scores and homme_match null.
		/// </summary>
		public static DYN_resultat CreateDYN_resultat(global::System.Int32 id_match) {
			DYN_resultat dYN_resultat = new DYN_resultat();
			dYN_resultat.id_match = id_match;
			return dYN_resultat;
		}
		private Int32 _id_match;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public Int32 id_match {
			get { return _id_match; }
			set {
				if (_id_match != value) {
					ReportPropertyChanging("id_match");
					_id_match = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("id_match");
				}
			}
		}

		private Nullable<Int32> _home_score;

		[DataMember()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<Int32> home_score {
			get { return _home_score; }
			set {
				ReportPropertyChanging("home_score");
				_home_score = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("home_score");
			}
		}

		private Nullable<Int32> _away_score;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<Int32> away_score {
			get { return _away_score; }
			set {
				ReportPropertyChanging("away_score");
				_away_score = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("away_score");
			}
		}

		private Nullable<Int32> _homme_match;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<Int32> homme_match {
			get { return _homme_match; }
			set {
				ReportPropertyChanging("homme_match");
				_homme_match = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("homme_match");
			}
		}

		/// <summary>
		/// XmlIgnore and SoapIgnore leave the related object out of XML and SOAP output, while
		/// DataMember keeps it in data contract serialization. The getter returns null when nothing
		/// is related or the related entity has not been loaded.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_resultat_DYN_calendrier", "DYN_calendrier")]
		public DYN_calendrier DYN_calendrier {
			get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_calendrier>("BM_databaseModel.DYN_resultat_DYN_calendrier", "DYN_calendrier").Value; }
			set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_calendrier>("BM_databaseModel.DYN_resultat_DYN_calendrier", "DYN_calendrier").Value = value; }
		}

		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<DYN_calendrier> DYN_calendrierReference {
			get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_calendrier>("BM_databaseModel.DYN_resultat_DYN_calendrier", "DYN_calendrier"); }
			set {
				// A null assignment is ignored and the current reference stays. Otherwise the
				// given reference object is installed under the same association and role that the
				// getter reads.
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_calendrier>("BM_databaseModel.DYN_resultat_DYN_calendrier", "DYN_calendrier", value);
				}
			}
		}
	}
	#endregion
}
